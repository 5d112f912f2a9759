/*
 * Reads the finished booking days of one employee, with or without archive, and finishes days for
 * a selection of employees in one call. FinishSelection takes a plain List of EmployeeDays plus a
 * force flag and reports back through a FinishDayResponse.
 */
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using System.Collections.Generic;
using System.Net.Security;
using System.ServiceModel;

namespace Prime.ServiceContracts
{
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timerecording.example")]
    public interface IFinishedDayService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<FinishedBookingDaysData> GetByEmployeeId(int id, bool withArchive);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        FinishDayResponse FinishSelection(List<EmployeeDays> requests, bool force);
    }
}
