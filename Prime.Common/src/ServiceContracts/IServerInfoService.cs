/*
 * Exposes one server-information query under WCF's default contract namespace, with no typed
 * fault.
 */
using System.ServiceModel;

using Prime.DataObjects;

namespace Prime.ServiceContracts
{
    [ServiceContract]
    public interface IServerInfoService
    {
        [OperationContract]
        ServerInfo GetServerInformation();
    }
}
