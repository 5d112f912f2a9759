/*
 * Client reads of project status date records. Every method wraps the matching
 * IProjectStatusDatesService call in a lambda and returns the result of base.Invoke. Lookups on a
 * single id return lists, while the combined project and status lookup returns one record. No
 * state lives in the proxy.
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
    public class ProjectStatusDatesBaseServiceProxy : ClientProxyBase<IProjectStatusDatesService>, IProjectStatusDatesBaseService
    {
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectStatusDatesData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectStatusDatesData> GetByProjectId(Int32 projectId)
        {
            return base.Invoke(service => service.GetByProjectId(projectId));
        }
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectStatusDatesData> GetByProjectStatusId(Int32 projectStatusId)
        {
            // Filtering by status id alone returns rows across all projects that carry that
            // status.
            return base.Invoke(service => service.GetByProjectStatusId(projectStatusId));
        }
        
        public virtual Prime.DataObjects.ProjectStatusDatesData GetByProjectIdProjectStatusId(Int32 projectId, Int32 projectStatusId)
        {
            // Project id and status id are captured together in the lambda. Their pair identifies
            // one ProjectStatusDatesData, which is returned directly.
            return base.Invoke(service => service.GetByProjectIdProjectStatusId(projectId, projectStatusId));
        }
    }
}
