/*
 * Provides a client-side IProjectTaskTemplateService that forwards each template operation through
 * the inherited Invoke of ClientProxyBase, which is closed over the same contract interface. Reads
 * return the service's lists or data unchanged. Create, update, delete and rename return nothing,
 * so callers get no result from them to inspect.
 */
using System;
using System.Diagnostics;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;

namespace Prime.Client.ServiceProxy.WCF
{
    [DebuggerStepThrough]
    public class ProjectTaskTemplateServiceProxy : ClientProxyBase<IProjectTaskTemplateService>, IProjectTaskTemplateService
    {
        public BinarySerializableList<Prime.DataObjects.TaskTemplatesData> GetByUserId(int userId)
        {
            return Invoke(service => service.GetByUserId(userId));
        }

        public ProjectTaskTemplateData GetTemplate(Guid templateGuid)
        {
            return Invoke(service => service.GetTemplate(templateGuid));
        }

        public BinarySerializableList<Prime.DataObjects.TaskTemplatesTasksData> GetTemplateTasks(Guid templateGuid)
        {
            return Invoke(service => service.GetTemplateTasks(templateGuid));
        }

        public void CreateTemplate(ProjectTaskTemplateData request)
        {
            // Create and Update take the same ProjectTaskTemplateData type. The proxy does not
            // tell new templates from existing ones, so choosing the right call is up to the
            // caller.
            Invoke(service => service.CreateTemplate(request));
        }

        public void UpdateTemplate(ProjectTaskTemplateData request)
        {
            Invoke(service => service.UpdateTemplate(request));
        }

        public void DeleteTemplate(Guid templateGuid)
        {
            Invoke(service => service.DeleteTemplate(templateGuid));
        }

        public void RenameTemplate(Guid templateGuid, string newName)
        {
            // newName is forwarded unchecked, and the template is identified only by its guid.
            Invoke(service => service.RenameTemplate(templateGuid, newName));
        }
    }
}
