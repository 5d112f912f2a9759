/*
 * Client-side reads of assignments that link a project, an employee and an activity type. Every
 * method packs its arguments into a lambda over IProjectEmployeeActivityTypeService and returns
 * what base.Invoke gives back. Single-key and two-key lookups return lists. Only the three-key
 * lookup returns one ProjectEmployeeActivityTypeData. The class holds no state.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using Prime.Messaging.Binary;
    using Prime.DataObjects;
    using Prime.Common;
    using Prime.ServiceContracts;
    using Prime.ServiceContracts.Implementation;
    using Prime.ServiceContracts.Base;

    
    [DebuggerStepThroughAttribute()]
    public class ProjectEmployeeActivityTypeBaseServiceProxy : ClientProxyBase<IProjectEmployeeActivityTypeService>, IProjectEmployeeActivityTypeBaseService
    {
        
        public virtual BinarySerializableList<Prime.DataObjects.ProjectEmployeeActivityTypeData> GetAll()
        {
            return base.Invoke(service => service.GetAll());
        }
        
        public virtual BinarySerializableList<ProjectEmployeeActivityTypeData> GetByActivityTypeGuid(Guid activityTypeGuid)
        {
            // The activity type is keyed by a Guid, while project and employee use Int32 ids.
            return base.Invoke(service => service.GetByActivityTypeGuid(activityTypeGuid));
        }
        
        public virtual BinarySerializableList<ProjectEmployeeActivityTypeData> GetByEmployeeId(Int32 employeeId)
        {
            return base.Invoke(service => service.GetByEmployeeId(employeeId));
        }
        
        public virtual BinarySerializableList<ProjectEmployeeActivityTypeData> GetByProjectId(Int32 projectId)
        {
            return base.Invoke(service => service.GetByProjectId(projectId));
        }
        
        public virtual BinarySerializableList<ProjectEmployeeActivityTypeData> GetByProjectIdEmployeeId(Int32 projectId, Int32 employeeId)
        {
            // Filtering by project and employee together still returns a list, since several
            // activity types can match that pair.
            return base.Invoke(service => service.GetByProjectIdEmployeeId(projectId, employeeId));
        }
        
        public virtual ProjectEmployeeActivityTypeData GetByProjectIdEmployeeIdActivityTypeGuid(Int32 projectId, Int32 employeeId, Guid activityTypeGuid)
        {
            // Supplying all three keys narrows the result to a single object instead of a list.
            return base.Invoke(service => service.GetByProjectIdEmployeeIdActivityTypeGuid(projectId, employeeId, activityTypeGuid));
        }
    }
}
