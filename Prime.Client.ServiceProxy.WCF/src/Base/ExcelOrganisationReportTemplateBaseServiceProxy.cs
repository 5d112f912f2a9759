/*
 * Client-side proxy for Excel organisation report templates. It lists all templates, lists them by
 * template Guid, or fetches one by id, and each call is forwarded through the inherited Invoke.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.Contracts;

    using Prime.Messaging.Binary;
    using Prime.Common;
    using Prime.ServiceContracts.Base;

    [DebuggerStepThrough()]
    public class ExcelOrganisationReportTemplateBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IExcelOrganisationReportTemplateService>, IExcelOrganisationReportTemplateBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelOrganisationReportTemplateData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }

        /// <summary>
        /// This list query is keyed on templateGuid, and several entries can come back in the
        /// returned list.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelOrganisationReportTemplateData> GetByTemplateGuid(System.Guid templateGuid)
        {
            return this.Invoke(service => service.GetByTemplateGuid(templateGuid));
        }

        /// <summary>
        /// Single-object lookup by Guid. Whatever Invoke returns, including a missing result, goes
        /// back to the caller as is.
        /// </summary>
        public virtual Prime.DataObjects.ExcelOrganisationReportTemplateData GetById(System.Guid id)
        {
            return this.Invoke(service => service.GetById(id));
        }
    }
}
