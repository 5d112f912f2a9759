/*
 * Client-side proxy for Excel employee report templates, with the same three queries as the other
 * report template proxies. Every call is wrapped in a lambda and run by the inherited Invoke.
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
    public class ExcelEmployeeReportTemplateBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IExcelEmployeeReportTemplateService>, IExcelEmployeeReportTemplateBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelEmployeeReportTemplateData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }

        /// <summary>
        /// Returns a list for the given templateGuid, in contrast to the single object returned by
        /// GetById.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelEmployeeReportTemplateData> GetByTemplateGuid(System.Guid templateGuid)
        {
            return this.Invoke(service => service.GetByTemplateGuid(templateGuid));
        }

        /// <summary>
        /// The id is a Guid, passed unchanged into the lambda. The proxy adds no caching or lookup
        /// of its own.
        /// </summary>
        public virtual Prime.DataObjects.ExcelEmployeeReportTemplateData GetById(System.Guid id)
        {
            return this.Invoke(service => service.GetById(id));
        }
    }
}
