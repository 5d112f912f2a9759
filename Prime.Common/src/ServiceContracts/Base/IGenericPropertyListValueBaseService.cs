using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for GenericPropertyListValueBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IGenericPropertyListValueBaseService
    {
        /// <summary>
        /// Gets all GenericPropertyListValue objects.
        /// </summary>
        /// <returns>List of GenericPropertyListValueData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<GenericPropertyListValueData> GetAll();
        /// <summary>
        /// Gets all GenericPropertyListValue objects of one property list.
        /// </summary>
        /// <param name="propertyListId">PropertyListId of GenericPropertyListValue.</param>
        /// <returns>List of GenericPropertyListValueData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<GenericPropertyListValueData> GetByPropertyListId(int propertyListId);
        /// <summary>
        /// Gets a GenericPropertyListValue with the given Id from the database.
        /// </summary>
        /// <param name="propertyListId">PropertyListId of GenericPropertyListValue.</param>
        /// <param name="id">Id of GenericPropertyListValue.</param>
        /// <returns>GenericPropertyListValueData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        GenericPropertyListValueData GetByPropertyListIdId(int propertyListId, int id);
    }
}
