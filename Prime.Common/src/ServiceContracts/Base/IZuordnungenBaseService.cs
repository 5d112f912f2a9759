/*
 * Defines the WCF service contract for ZuordnungenData records: a full list, a list filtered by
 * createdBy, or one record looked up by its Guid zuordnungsId.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts.Base
{
    [ServiceContract(Namespace = "http://prime.example", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IZuordnungenBaseService
    {
        #region zuordnungen

        #region by zuordnungen

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZuordnungenData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZuordnungenData> GetByCreatedBy(int createdBy);

        /// <summary>
        /// Keyed by Guid rather than the int id the other Base contracts use for single-record
        /// lookups.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ZuordnungenData GetByZuordnungsId(Guid zuordnungsId);

        #endregion

        #endregion
    }
}
