/*
 * Adds to IHolidayBaseService two holiday reads: every holiday, or those of one federal state
 * selected by an int id, both returned as a BinarySerializableList<HolidayData>.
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
    public interface IHolidayService : IHolidayBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<HolidayData> GetAllHolidays();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<HolidayData> GetAllHolidaysByFederaStateId(int bundesLandId);
    }
}
