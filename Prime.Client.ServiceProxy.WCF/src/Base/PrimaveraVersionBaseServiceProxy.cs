/*
 * Client-side proxy with one read operation: GetAll hands a lambda to base.Invoke, which calls
 * GetAll on an IPrimaveraVersionService. It keeps no state of its own.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using Prime.Messaging.Binary;
    using Prime.DataObjects;
    using Prime.ServiceContracts;
    using Prime.ServiceContracts.Implementation;
    using Prime.ServiceContracts.Base;
    
    
    
    [DebuggerStepThroughAttribute()]
    public class PrimaveraVersionBaseServiceProxy : ClientProxyBase<IPrimaveraVersionService>, IPrimaveraVersionBaseService
    {
        
        /// <summary>
        /// Virtual, so a derived proxy can override it, for example to post-process the list.
        /// </summary>
        public virtual BinarySerializableList<Prime.DataObjects.PrimaveraVersionData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }
    }
}
