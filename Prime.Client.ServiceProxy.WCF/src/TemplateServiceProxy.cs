/*
 * Client proxy for user templates, in which each method wraps the matching template contract call
 * in a lambda for the inherited Invoke. It returns the bool or template data as received.
 */
using System;
using System.Diagnostics;
using Prime.ListObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.Client.ServiceProxy.WCF.Base;

namespace Prime.Client.ServiceProxy.WCF
{
    [DebuggerStepThrough]
    public class TemplateServiceProxy : TemplateBaseServiceProxy, ITemplateService
    {
        /// <summary>
        /// UpdateTemplate and CreateTemplate do not call CheckTemplateName first, so a caller
        /// wanting a name check must make that call itself.
        /// </summary>
        public bool UpdateTemplate(TemplateListData template)
        {
            return Invoke(service => service.UpdateTemplate(template));
        }

        public bool CreateTemplate(TemplateListData template)
        {
            return Invoke(service => service.CreateTemplate(template));
        }

        /// <summary>
        /// Templates are deleted by Guid, while the lookups below select by an int userId plus a
        /// string.
        /// </summary>
        public bool DeleteTemplate(Guid templateId)
        {
            return Invoke(service => service.DeleteTemplate(templateId));
        }

        public bool CheckTemplateName(TemplateListData template)
        {
            return Invoke(service => service.CheckTemplateName(template));
        }

        public BinarySerializableList<TemplateListData> GetTemplateByUserIdAndTemplateType(int userId, string templateType)
        {
            return Invoke(service => service.GetTemplateByUserIdAndTemplateType(userId, templateType));
        }

        public TemplateListData GetDefaultTemplate(int userId, string templateName)
        {
            return Invoke(service => service.GetDefaultTemplate(userId, templateName));
        }
    }
}
