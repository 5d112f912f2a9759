/*
 * Gives the client read access to change-set detail records by passing every request to
 * base.Invoke, with a lambda that calls the same-named operation on an
 * IPrimaveraChangeSetDetailService. The class holds no fields of its own. Anything Invoke does
 * around the call comes from ClientProxyBase.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using Prime.Messaging.Binary;
    using Prime.DataObjects;
    using Prime.ServiceContracts;
    using Prime.ServiceContracts.Implementation;
    using Prime.ServiceContracts.Base;
    
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these one-line forwarders when stepping
    /// into a call.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    public class PrimaveraChangeSetDetailBaseServiceProxy : ClientProxyBase<IPrimaveraChangeSetDetailService>, IPrimaveraChangeSetDetailBaseService
    {
        
        public virtual BinarySerializableList<Prime.DataObjects.PrimaveraChangeSetDetailData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.PrimaveraChangeSetDetailData> GetByChangeSetGuid(Guid changeSetGuid)
        {
            // The lambda captures changeSetGuid, so the value passed here is the one the service
            // operation sees when Invoke runs it.
            return base.Invoke(service => service.GetByChangeSetGuid(changeSetGuid));
        }
        
        public virtual Prime.DataObjects.PrimaveraChangeSetDetailData GetById(Int32 id)
        {
            // Unlike the two list methods, this returns a single PrimaveraChangeSetDetailData for
            // one integer key.
            return base.Invoke(service => service.GetById(id));
        }
    }
}
