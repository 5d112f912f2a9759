namespace Prime.ClientInterfaces
{
    /// <summary>
    /// Interface for data services
    /// </summary>
    public interface IClientProxyNamedBase : IClientProxyBase
    {
        /// <summary>
        /// Name of the data service this proxy talks to.
        /// </summary>
        string ServiceName { get; }
    }
}
