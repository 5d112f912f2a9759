/*
 * Exposes Primavera work breakdown structure reads to the client. Every method builds a lambda
 * over IPrimaveraWorkBreakdownStructureService and returns whatever base.Invoke yields for it.
 * Each parameter reaches the service operation unchanged, and the proxy has no fields of its own.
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
    
    
    
    [DebuggerStepThroughAttribute()]
    public class PrimaveraWorkBreakdownStructureBaseServiceProxy : ClientProxyBase<IPrimaveraWorkBreakdownStructureService>, IPrimaveraWorkBreakdownStructureBaseService
    {
        
        public virtual BinarySerializableList<Prime.DataObjects.PrimaveraWorkBreakdownStructureData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.PrimaveraWorkBreakdownStructureData> GetByChangeSetGuid(Guid changeSetGuid)
        {
            return base.Invoke(service => service.GetByChangeSetGuid(changeSetGuid));
        }
        
        /// <summary>
        /// Both keys are captured together by the lambda and sent in one service call. The result
        /// is a list, the same shape that GetByChangeSetGuid returns.
        /// </summary>
        public virtual BinarySerializableList<Prime.DataObjects.PrimaveraWorkBreakdownStructureData> GetByChangeSetGuidProjectId(Guid changeSetGuid, Int32 projectId)
        {
            return base.Invoke(service => service.GetByChangeSetGuidProjectId(changeSetGuid, projectId));
        }
        
        /// <summary>
        /// Returns one PrimaveraWorkBreakdownStructureData, selected by its own Guid rather than by
        /// a change set.
        /// </summary>
        public virtual Prime.DataObjects.PrimaveraWorkBreakdownStructureData GetByGuid(Guid guid)
        {
            return base.Invoke(service => service.GetByGuid(guid));
        }
    }
}
