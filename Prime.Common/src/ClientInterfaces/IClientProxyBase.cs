using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Prime.ClientInterfaces
{
    /// <summary>
    ///     Proxy's base interface
    /// </summary>
    public interface IClientProxyBase
    {
        /// <summary>
        /// Set credentials here before the proxy opens its channel.
        /// </summary>
        ClientCredentials ClientCredentials { get; }

        /// <summary>
        /// The WCF state. A Faulted proxy must be aborted and recreated, not reused.
        /// </summary>
        CommunicationState State { get; }

        /// <summary>
        ///     Initialize service proxy with binding and remote address
        /// </summary>
        /// <param name="binding">Binding</param>
        /// <param name="remoteAddress">Service address</param>
        void Initialize(Binding binding, EndpointAddress remoteAddress);
    }
}
