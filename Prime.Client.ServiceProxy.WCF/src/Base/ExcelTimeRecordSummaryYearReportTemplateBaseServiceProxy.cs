/*
 * A client proxy for the Excel time record summary year report template service. For each call,
 * the method creates a delegate that casts the given service to the base contract and invokes the
 * same-named reader. The method passes that delegate to the inherited Invoke and returns Invoke's
 * result. The class has no fields, so every method is independent of the others.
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
    /// The implementation contract parameterises ClientProxyBase, while callers see only the base
    /// contract below. DebuggerStepThrough makes the debugger step over these methods.
    /// </summary>
    [DebuggerStepThrough]
    public class ExcelTimeRecordSummaryYearReportTemplateBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IExcelTimeRecordSummaryYearReportTemplateService>, Prime.ServiceContracts.Base.IExcelTimeRecordSummaryYearReportTemplateBaseService
    {
    
    
        /// <summary>
        /// Virtual, so derived proxies can change the call. The delegate captures nothing and only
        /// casts and calls.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordSummaryYearReportTemplateData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordSummaryYearReportTemplateData>>(delegate (Prime.ServiceContracts.Implementation.IExcelTimeRecordSummaryYearReportTemplateService service)
            {
                return ((Prime.ServiceContracts.Base.IExcelTimeRecordSummaryYearReportTemplateBaseService)(service)).GetAll();
            }
            );
        }
    
    
        /// <summary>
        /// The closure carries templateGuid into the delegate. No validation happens here, so
        /// Guid.Empty is forwarded like any other value.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordSummaryYearReportTemplateData> GetByTemplateGuid(System.Guid templateGuid)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordSummaryYearReportTemplateData>>(delegate (Prime.ServiceContracts.Implementation.IExcelTimeRecordSummaryYearReportTemplateService service)
            {
                return ((Prime.ServiceContracts.Base.IExcelTimeRecordSummaryYearReportTemplateBaseService)(service)).GetByTemplateGuid(templateGuid);
            }
            );
        }
    
    
        /// <summary>
        /// Returns a single record, not a list. The id is forwarded exactly as passed.
        /// </summary>
        public virtual Prime.DataObjects.ExcelTimeRecordSummaryYearReportTemplateData GetById(System.Guid id)
        {
            return this.Invoke<Prime.DataObjects.ExcelTimeRecordSummaryYearReportTemplateData>(delegate (Prime.ServiceContracts.Implementation.IExcelTimeRecordSummaryYearReportTemplateService service)
            {
                return ((Prime.ServiceContracts.Base.IExcelTimeRecordSummaryYearReportTemplateBaseService)(service)).GetById(id);
            }
            );
        }
    }
}
