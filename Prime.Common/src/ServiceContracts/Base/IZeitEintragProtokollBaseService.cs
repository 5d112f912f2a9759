/*
 * Defines the WCF service contract for reading ZeitEintragProtokollData records: all of them,
 * those matching one id or Guid, or one by id. It has no date filters, so no list query here takes
 * more than one value. Errors reach clients as PrimeServiceFault.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Shares its Namespace with the other Base contracts, so the interface name is what keeps
    /// their GetAll and GetById operations apart on the wire.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.example", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IZeitEintragProtokollBaseService
    {
        #region zeiteintrag_protokoll

        #region by zeiteintrag_protokoll

        /// <summary>
        /// Takes no filter and returns the full list in one reply.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragProtokollData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragProtokollData> GetByAbteilungId(int abteilungId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragProtokollData> GetByActivityTypeGuid(Guid activityTypeGuid);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragProtokollData> GetByFilialeId(int filialeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragProtokollData> GetByKundeId(int kundeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragProtokollData> GetByMitarbeiterId(int mitarbeiterId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragProtokollData> GetByProjektId(int projektId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragProtokollData> GetByTarifId(int tarifId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragProtokollData> GetByVorgangId(int vorgangId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ZeitEintragProtokollData GetById(int id);

        #endregion

        #endregion
    }
}
