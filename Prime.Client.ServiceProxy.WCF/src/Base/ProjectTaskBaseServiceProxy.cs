/*
 * Client-side proxy for the IProjectTaskService contract. Each public method captures its
 * arguments in a lambda that calls the service operation of the same name. It passes that lambda
 * to the inherited Invoke and returns whatever Invoke yields. The class holds no state of its own,
 * and its methods need no particular call order. List queries return a BinarySerializableList of
 * ProjectTaskData, and single-record queries return one ProjectTaskData.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using System;
using System.ServiceModel;
using Prime.ServiceContracts;
using System.Diagnostics;

namespace Prime.Client.ServiceProxy.WCF.Base {
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these forwarding methods, so stopping
    /// inside one needs a breakpoint placed in it.
    /// </summary>
    [DebuggerStepThrough()]
    public class ProjectTaskBaseServiceProxy: ClientProxyBase<IProjectTaskService>, IProjectTaskBaseService {
    
        public virtual BinarySerializableList<ProjectTaskData> GetAll() {
            return this.Invoke((service) => service.GetAll());
        }
    
        public virtual BinarySerializableList<ProjectTaskData> GetByPriceListGuid(System.Guid priceListGuid) {
            return this.Invoke((service) => service.GetByPriceListGuid(priceListGuid));
        }
    
        public virtual BinarySerializableList<ProjectTaskData> GetByProjectId(int projectId) {
            return this.Invoke((service) => service.GetByProjectId(projectId));
        }
    
        public virtual BinarySerializableList<ProjectTaskData> GetByParentGuid(System.Guid parentGuid) {
            return this.Invoke((service) => service.GetByParentGuid(parentGuid));
        }
    
        public virtual BinarySerializableList<ProjectTaskData> GetByLastFgrgCreatorId(int lastFgrgCreatorId) {
            return this.Invoke((service) => service.GetByLastFgrgCreatorId(lastFgrgCreatorId));
        }
    
        public virtual ProjectTaskData GetById(int id) {
            return this.Invoke((service) => service.GetById(id));
        }
    
        public virtual ProjectTaskData GetByGuid(System.Guid guid) {
            return this.Invoke((service) => service.GetByGuid(guid));
        }
    
        /// <summary>
        /// The lambda captures all five arguments and passes them to the service in the same order.
        /// The active flag is a short, not a bool. The result is a single ProjectTaskData, unlike
        /// the list returned by the three-argument lookup below.
        /// </summary>
        public virtual ProjectTaskData GetByGuidProjectIdActiveChildCountIsHidden(System.Guid guid, int projectId, short active, int childCount, bool isHidden) {
            return this.Invoke((service) => service.GetByGuidProjectIdActiveChildCountIsHidden(guid, projectId, active, childCount, isHidden));
        }
    
        public virtual BinarySerializableList<ProjectTaskData> GetByGuidActiveIsHidden(System.Guid guid, short active, bool isHidden) {
            return this.Invoke((service) => service.GetByGuidActiveIsHidden(guid, active, isHidden));
        }
    
        public virtual BinarySerializableList<ProjectTaskData> GetByProjectIdParentGuidIsHiddenActiveGuid(int projectId, System.Guid parentGuid, bool isHidden, short active, System.Guid guid) {
            return this.Invoke((service) => service.GetByProjectIdParentGuidIsHiddenActiveGuid(projectId, parentGuid, isHidden, active, guid));
        }
    }
}
