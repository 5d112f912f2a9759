/*
 * Implements IProjectTaskService on the client by forwarding each task operation through the
 * Invoke inherited from ProjectTaskBaseServiceProxy. Each method passes its arguments unchanged to
 * the contract operation of the same name and returns the service's result. The class declares no
 * fields of its own.
 */
using System;
using System.Diagnostics;
using Prime.Common;
using Prime.DataContracts;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;

namespace Prime.Client.ServiceProxy.WCF
{
    [DebuggerStepThrough]
    public class ProjectTaskServiceProxy : Base.ProjectTaskBaseServiceProxy, IProjectTaskService
    {
        public Tuple<int,ProjectInsertResult> Update(ProjectTaskUpdateRequest updateRequest)
        {
            // Returns the service's pair as is, an int together with a ProjectInsertResult; the
            // pair is built by the service, not here.
            return Invoke(service => service.Update(updateRequest));
        }

        public TupleStringString GetProjectTaskDescriptions(int projectId, Guid projectTaskGuid)
        {
            return Invoke(service => service.GetProjectTaskDescriptions(projectId, projectTaskGuid));
        }

        public void UpdateProjectTaskDescriptions(Guid projectTaskGuid, TupleStringString data)
        {
            // Writing is keyed by projectTaskGuid alone, while reading also takes a projectId, so
            // a round trip through GetProjectTaskDescriptions and this method shares only the
            // guid.
            Invoke(service => service.UpdateProjectTaskDescriptions(projectTaskGuid, data));
        }

        public ProjectTaskControllerData GetProjectTaskControllerData(int projectId)
        {
            return Invoke(service => service.GetProjectTaskControllerData(projectId));
        }

        public BinarySerializableList<TaskEmployeeAssignmentDetail> GetMinMaxDatesOfEmployeeAssignmentsByProjectId(int projectId)
        {
            return Invoke(service => service.GetMinMaxDatesOfEmployeeAssignmentsByProjectId(projectId));
        }
    }
}
