using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for GenericPropertyBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IGenericPropertyBaseService
    {
        /// <summary>
        /// Gets all GenericProperty objects.
        /// </summary>
        /// <returns>List of GenericPropertyData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<GenericPropertyData> GetAll();
        /// <summary>
        /// Gets all GenericProperty objects of one property category.
        /// </summary>
        /// <param name="propertyCategoryId">GenericPropertyCategoryId of GenericProperty.</param>
        /// <returns>List of GenericPropertyData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<GenericPropertyData> GetByPropertyCategoryId(int propertyCategoryId);
        /// <summary>
        /// Gets all GenericProperty objects of one property list.
        /// </summary>
        /// <param name="propertyListsId">GenericPropertyListId of GenericProperty.</param>
        /// <returns>List of GenericPropertyData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<GenericPropertyData> GetByPropertyListsId(int propertyListsId);
        /// <summary>
        /// Gets a GenericProperty with the given Id from the database.
        /// </summary>
        /// <param name="id">Id of GenericProperty.</param>
        /// <returns>GenericPropertyData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        GenericPropertyData GetById(int id);
    }
}
