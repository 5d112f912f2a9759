using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for NavisionSyncLogBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface INavisionSyncLogBaseService
    {
        /// <summary>
        /// Gets all NavisionSyncLog objects.
        /// </summary>
        /// <returns>List of NavisionSyncLogData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<NavisionSyncLogData> GetAll();
    }
}
