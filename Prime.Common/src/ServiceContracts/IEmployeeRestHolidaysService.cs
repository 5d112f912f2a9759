/*
 * Adds to IEmployeeRestHolidaysBaseService reads of rest-holiday records for one employee or for a
 * list of employees, saving a batch of changes, and an UpdateAll run that takes no input and
 * returns nothing.
 */
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using System.Net.Security;
using System.ServiceModel;

namespace Prime.ServiceContracts
{
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timerecording.example")]
    public interface IEmployeeRestHolidaysService : IEmployeeRestHolidaysBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BatchUpdateResult<EmployeeRestHolidaysData> BatchUpdate(BatchUpdateRequestBinarySerializable<EmployeeRestHolidaysData> message);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<EmployeeRestHolidaysData> GetAllByEmployeeId(int employeeId);

        /// <summary>
        /// This is request-reply by default, so the caller waits for the whole run and can still
        /// receive a fault despite the void return.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdateAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<EmployeeRestHolidaysData> GetAllByEmployeeIdList(BinarySerializableListBase<int> employeeId);
    }
}
