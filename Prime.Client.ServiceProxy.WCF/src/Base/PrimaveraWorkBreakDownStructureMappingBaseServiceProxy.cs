/*
 * Client-side reads of the mappings between Prime project data and Primavera work breakdown
 * structure entries. Every method wraps the matching
 * IPrimaveraWorkBreakDownStructureMappingService operation in a lambda and hands it to
 * base.Invoke. Arguments are captured by the lambdas and passed through unchanged. The class
 * itself stores nothing.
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
    /// Stepping into any of these methods in the debugger skips over them, because of
    /// DebuggerStepThrough.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    public class PrimaveraWorkBreakDownStructureMappingBaseServiceProxy : ClientProxyBase<IPrimaveraWorkBreakDownStructureMappingService>, IPrimaveraWorkBreakDownStructureMappingBaseService
    {
        
        public virtual BinarySerializableList<Prime.DataObjects.PrimaveraWorkBreakDownStructureMappingData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.PrimaveraWorkBreakDownStructureMappingData> GetByPrimeProjectTaskGuid(Guid primeProjectTaskGuid)
        {
            // Filters by a task Guid and returns a list, so one task can have several mapping
            // rows.
            return base.Invoke(service => service.GetByPrimeProjectTaskGuid(primeProjectTaskGuid));
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.PrimaveraWorkBreakDownStructureMappingData> GetByPrimeProjectId(Int32 primeProjectId)
        {
            // Filters by an integer project id. The result comes back as a BinarySerializableList,
            // as GetAll's does.
            return base.Invoke(service => service.GetByPrimeProjectId(primeProjectId));
        }
        
        public virtual Prime.DataObjects.PrimaveraWorkBreakDownStructureMappingData GetByPrimaveraWbsId(Int32 primaveraWbsId)
        {
            // This is the only lookup here that returns a single object rather than a list, keyed
            // by the Primavera WBS id.
            return base.Invoke(service => service.GetByPrimaveraWbsId(primaveraWbsId));
        }
    }
}
