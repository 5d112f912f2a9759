using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for PriceListBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IPriceListBaseService
    {
        /// <summary>
        /// Gets all PriceList objects.
        /// </summary>
        /// <returns>List of PriceListData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PriceListData> GetAll();
        /// <summary>
        /// Gets all pricelists for one customer.
        /// </summary>
        /// <returns>List of PriceListData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PriceListData> GetByCustomerId(int customerId);
        /// <summary>
        /// Gets a PriceList with the given Guid from the database.
        /// </summary>
        /// <param name="guid">Guid of PriceList.</param>
        /// <returns>PriceListData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        PriceListData GetByGuid(Guid guid);
    }
}
