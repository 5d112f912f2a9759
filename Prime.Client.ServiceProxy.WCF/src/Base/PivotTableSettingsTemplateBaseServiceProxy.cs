/*
 * Client-side proxy for pivot table settings templates. Each method forwards to the same-named
 * IPivotTableSettingsTemplateService operation through the inherited Invoke helper and returns its
 * result unchanged.
 */
using System;
using System.Diagnostics;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base
{
    [DebuggerStepThrough()]
	public class PivotTableSettingsTemplateBaseServiceProxy : ClientProxyBase<IPivotTableSettingsTemplateService>, IPivotTableSettingsTemplateBaseService
	{
        public virtual BinarySerializableList<PivotTableSettingsTemplateData> GetAll()
        {
            return Invoke(service => service.GetAll());
        }

        public virtual BinarySerializableList<PivotTableSettingsTemplateData> GetByTemplateId(Guid templateId)
        {
            return Invoke(service => service.GetByTemplateId(templateId));
        }

        /// <summary>
        /// A template Guid on its own yields a list, while adding baseSheetKey narrows the call to
        /// one settings object. The string is forwarded with no local null or empty check.
        /// </summary>
        public virtual PivotTableSettingsTemplateData GetByTemplateIdBaseSheetKey(Guid templateId, String baseSheetKey)
        {
            return Invoke(service => service.GetByTemplateIdBaseSheetKey(templateId, baseSheetKey));
        }
	}
}
