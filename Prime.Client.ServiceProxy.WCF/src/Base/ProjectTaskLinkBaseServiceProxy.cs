/*
 * Client proxy for project task links. Each method wraps the matching service operation in a
 * lambda, hands it to the inherited Invoke, and returns its result unchanged. Links can be queried
 * from either end, by predecessor or successor Guid, or by project id.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using System;
using System.ServiceModel;
using Prime.ServiceContracts.Implementation;
using System.Diagnostics;

namespace Prime.Client.ServiceProxy.WCF.Base {
    [DebuggerStepThrough()]
    public class ProjectTaskLinkBaseServiceProxy: ClientProxyBase<IProjectTaskLinkService>, IProjectTaskLinkBaseService {
    
        public virtual BinarySerializableList<ProjectTaskLinkData> GetAll() {
            return this.Invoke((service) => service.GetAll());
        }
    
        public virtual BinarySerializableList<ProjectTaskLinkData> GetByPredecessorGuid(System.Guid predecessorGuid) {
            return this.Invoke((service) => service.GetByPredecessorGuid(predecessorGuid));
        }
    
        public virtual BinarySerializableList<ProjectTaskLinkData> GetByProjectId(int projectId) {
            return this.Invoke((service) => service.GetByProjectId(projectId));
        }
    
        public virtual BinarySerializableList<ProjectTaskLinkData> GetBySuccessorGuid(System.Guid successorGuid) {
            return this.Invoke((service) => service.GetBySuccessorGuid(successorGuid));
        }
    
        /// <summary>
        /// The three arguments are passed to the service in the same order, and this lookup returns
        /// one ProjectTaskLinkData rather than a list.
        /// </summary>
        public virtual ProjectTaskLinkData GetByProjectIdPredecessorGuidSuccessorGuid(int projectId, System.Guid predecessorGuid, System.Guid successorGuid) {
            return this.Invoke((service) => service.GetByProjectIdPredecessorGuidSuccessorGuid(projectId, predecessorGuid, successorGuid));
        }
    }
}
