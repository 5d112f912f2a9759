/*
 * Declares a WCF contract for reading work free day records: all of them, those for one
 * mitarbeiterId, or the one record for a mitarbeiterId and a datum.
 */
using System;
using System.ServiceModel;

using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts.Base
{
    [ServiceContract(
        Namespace = "http://services.example",
        SessionMode = SessionMode.Allowed,
        ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IWorkFreeDayBaseService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<WorkFreeDayData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<WorkFreeDayData> GetByMitarbeiterId( int mitarbeiterId);

        /// <summary>
        /// The datum is a full DateTime; the contract does not restrict it to a date.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        WorkFreeDayData GetByMitarbeiterIdDatum( int mitarbeiterId,  DateTime datum);
    }
}
