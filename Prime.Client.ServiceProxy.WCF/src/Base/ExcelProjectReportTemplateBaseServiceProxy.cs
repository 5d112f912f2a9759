/*
 * Client-side proxy for Excel project report templates. It offers a list-all query, a list by
 * template Guid and a single lookup by id, all routed through the inherited Invoke.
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
    public class ExcelProjectReportTemplateBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IExcelProjectReportTemplateService>, IExcelProjectReportTemplateBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelProjectReportTemplateData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }

        /// <summary>
        /// Keyed on templateGuid, this returns a list rather than the single object that GetById
        /// returns.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelProjectReportTemplateData> GetByTemplateGuid(System.Guid templateGuid)
        {
            return this.Invoke(service => service.GetByTemplateGuid(templateGuid));
        }

        /// <summary>
        /// The id goes straight to the service inside the lambda. The proxy keeps no state between
        /// calls.
        /// </summary>
        public virtual Prime.DataObjects.ExcelProjectReportTemplateData GetById(System.Guid id)
        {
            return this.Invoke(service => service.GetById(id));
        }
    }
}
