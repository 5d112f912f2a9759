namespace Prime.Client.ServiceProxy.WCF
{
    using Prime.ClientInterfaces;

    /// <summary>
    /// Defines the <see cref="ClientProxyNamedBase{T}" />
    /// </summary>
    /// <typeparam name="T">The interface the service implements</typeparam>
    public abstract class ClientProxyNamedBase<T> : ClientProxyBase<T>, IClientProxyNamedBase
        where T : class
    {
        /// <summary>
        /// Each concrete proxy supplies its own name, which satisfies IClientProxyNamedBase.
        /// </summary>
        public abstract string ServiceName { get; }
    }
}
