/*
 * Client-side proxy for Excel planning report templates. Its three queries each wrap the matching
 * contract call in a lambda and return the result of the inherited Invoke.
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
    public class ExcelPlanningReportTemplateBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IExcelPlanningReportTemplateService>, IExcelPlanningReportTemplateBaseService
    {
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelPlanningReportTemplateData> GetAll()
        {
            return this.Invoke(service => service.GetAll());
        }

        /// <summary>
        /// Returns a list for the given templateGuid, whereas GetById returns a single object.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelPlanningReportTemplateData> GetByTemplateGuid(System.Guid templateGuid)
        {
            return this.Invoke(service => service.GetByTemplateGuid(templateGuid));
        }

        /// <summary>
        /// The Guid is captured by the lambda exactly as passed in. This method does no validation.
        /// </summary>
        public virtual Prime.DataObjects.ExcelPlanningReportTemplateData GetById(System.Guid id)
        {
            return this.Invoke(service => service.GetById(id));
        }
    }
}
