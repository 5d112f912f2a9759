/*
 * Client-side proxy for Excel Ressources report templates. It lists all templates, lists them by
 * template Guid, or fetches one by id, and each call is delegated to the inherited Invoke with a
 * lambda.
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
    public class ExcelRessourcesReportTemplateBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IExcelRessourcesReportTemplateService>, IExcelRessourcesReportTemplateBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelRessourcesReportTemplateData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }

        /// <summary>
        /// Returns a list of entries for the given templateGuid, while GetById below returns
        /// exactly one object.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelRessourcesReportTemplateData> GetByTemplateGuid(System.Guid templateGuid)
        {
            return this.Invoke(service => service.GetByTemplateGuid(templateGuid));
        }

        /// <summary>
        /// The Guid reaches the service unchanged. The result of Invoke is passed back without any
        /// filtering.
        /// </summary>
        public virtual Prime.DataObjects.ExcelRessourcesReportTemplateData GetById(System.Guid id)
        {
            return this.Invoke(service => service.GetById(id));
        }
    }
}
