/*
 * A client proxy for the Excel time record summary month report template service. Three virtual
 * readers each hand the inherited Invoke a delegate. That delegate receives the service contract,
 * casts it to the base contract and calls the matching method with the captured arguments.
 * Whatever Invoke produces is returned to the caller. The class holds no state of its own.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Runtime.ExceptionServices;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

using Prime.ServiceContracts.Implementation;


using Prime.Messaging.Binary;
using Prime.DataObjects;



namespace Prime.Client.ServiceProxy.WCF.Base
{
    /// <summary>
    /// DebuggerStepThrough lets the debugger skip these pass-through bodies. The class exposes only
    /// the base contract, even though ClientProxyBase is typed on the implementation contract.
    /// </summary>
    [DebuggerStepThrough]
    public class ExcelTimeRecordSummaryMonthReportTemplateBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IExcelTimeRecordSummaryMonthReportTemplateService>, Prime.ServiceContracts.Base.IExcelTimeRecordSummaryMonthReportTemplateBaseService
    {
    
    
        /// <summary>
        /// The cast inside the delegate selects GetAll as declared on the base contract. An
        /// instance lacking that contract would make the cast throw InvalidCastException.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordSummaryMonthReportTemplateData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordSummaryMonthReportTemplateData>>(delegate (Prime.ServiceContracts.Implementation.IExcelTimeRecordSummaryMonthReportTemplateService service)
            {
                return ((Prime.ServiceContracts.Base.IExcelTimeRecordSummaryMonthReportTemplateBaseService)(service)).GetAll();
            }
            );
        }
    
    
        /// <summary>
        /// templateGuid travels to the service inside the closure, and this proxy neither checks
        /// nor changes it.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordSummaryMonthReportTemplateData> GetByTemplateGuid(System.Guid templateGuid)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordSummaryMonthReportTemplateData>>(delegate (Prime.ServiceContracts.Implementation.IExcelTimeRecordSummaryMonthReportTemplateService service)
            {
                return ((Prime.ServiceContracts.Base.IExcelTimeRecordSummaryMonthReportTemplateBaseService)(service)).GetByTemplateGuid(templateGuid);
            }
            );
        }
    
    
        /// <summary>
        /// Returns a single record instead of a list. The id is captured and forwarded unchanged.
        /// </summary>
        public virtual Prime.DataObjects.ExcelTimeRecordSummaryMonthReportTemplateData GetById(System.Guid id)
        {
            return this.Invoke<Prime.DataObjects.ExcelTimeRecordSummaryMonthReportTemplateData>(delegate (Prime.ServiceContracts.Implementation.IExcelTimeRecordSummaryMonthReportTemplateService service)
            {
                return ((Prime.ServiceContracts.Base.IExcelTimeRecordSummaryMonthReportTemplateBaseService)(service)).GetById(id);
            }
            );
        }
    }
}
