/*
 * Client proxy whose one operation, GetAll, hands a lambda over IProjectNumberDetailsService to
 * base.Invoke. It keeps no state of its own.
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
    public class ProjectNumberDetailsBaseServiceProxy : ClientProxyBase<IProjectNumberDetailsService>, IProjectNumberDetailsBaseService
    {
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectNumberDetailsData> GetAll()
        {
            // There is no filtered query here; callers that need a subset must filter the returned
            // list themselves.
            return base.Invoke(service => service.GetAll());
        }
    }
}
