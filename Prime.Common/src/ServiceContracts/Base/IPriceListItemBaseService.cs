using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for PriceListItemBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IPriceListItemBaseService
    {
        /// <summary>
        /// Gets all PriceListItem objects.
        /// </summary>
        /// <returns>List of PriceListItemData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PriceListItemData> GetAll();
        /// <summary>
        /// Gets all priceListItems for one priceList
        /// </summary>
        /// <returns>List of PriceListItemData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<PriceListItemData> GetByPriceListGuid(Guid priceListGuid);
        /// <summary>
        /// Gets a PriceListItem with the given Guid from the database.
        /// </summary>
        /// <param name="guid">Guid of PriceListItem.</param>
        /// <returns>PriceListItemData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        PriceListItemData GetByGuid(Guid guid);
    }
}
