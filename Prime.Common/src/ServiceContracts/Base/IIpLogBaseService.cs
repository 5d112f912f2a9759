using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// Base interface for IpLogBaseService.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IIpLogBaseService
    {
        /// <summary>
        /// Gets all IpLog objects.
        /// </summary>
        /// <returns>List of IpLogData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<IpLogData> GetAll();
    }
}
