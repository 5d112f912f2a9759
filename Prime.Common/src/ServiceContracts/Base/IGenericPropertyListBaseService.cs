using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for GenericPropertyListBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IGenericPropertyListBaseService
    {
        /// <summary>
        /// Gets all GenericPropertyList objects.
        /// </summary>
        /// <returns>List of GenericPropertyListData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<GenericPropertyListData> GetAll();
        /// <summary>
        /// Gets a GenericPropertyList with the given Id from the database.
        /// </summary>
        /// <param name="id">Id of GenericPropertyList.</param>
        /// <returns>GenericPropertyListData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        GenericPropertyListData GetById(int id);
    }
}
