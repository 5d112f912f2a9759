using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for GenericPropertyCategoryBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IGenericPropertyCategoryBaseService
    {
        /// <summary>
        /// Gets all GenericPropertyCategory objects.
        /// </summary>
        /// <returns>List of GenericPropertyCategoryData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<GenericPropertyCategoryData> GetAll();
        /// <summary>
        /// Gets a GenericPropertyCategory with the given Id from the database.
        /// </summary>
        /// <param name="id">Id of GenericPropertyCategory.</param>
        /// <returns>GenericPropertyCategoryData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        GenericPropertyCategoryData GetById(int id);
    }
}
