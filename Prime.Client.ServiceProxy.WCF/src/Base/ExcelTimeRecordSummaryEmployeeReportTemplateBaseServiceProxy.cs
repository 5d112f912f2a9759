/*
 * A client proxy for the Excel time record summary employee report template service. Each method
 * builds a delegate that casts the supplied service to the base contract and calls the method of
 * the same name. The delegate is handed to the inherited Invoke, whose result the method returns
 * directly. The class declares no fields, and none of its methods depend on call order.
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
    /// The generic argument ties Invoke to the implementation contract. The declared interface
    /// limits callers to the base readers below, and DebuggerStepThrough keeps the debugger out of
    /// them.
    /// </summary>
    [DebuggerStepThrough]
    public class ExcelTimeRecordSummaryEmployeeReportTemplateBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IExcelTimeRecordSummaryEmployeeReportTemplateService>, Prime.ServiceContracts.Base.IExcelTimeRecordSummaryEmployeeReportTemplateBaseService
    {
    
    
        /// <summary>
        /// Virtual so subclasses can intercept the call. No arguments are captured, so the delegate
        /// only performs the cast and the call.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordSummaryEmployeeReportTemplateData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordSummaryEmployeeReportTemplateData>>(delegate (Prime.ServiceContracts.Implementation.IExcelTimeRecordSummaryEmployeeReportTemplateService service)
            {
                return ((Prime.ServiceContracts.Base.IExcelTimeRecordSummaryEmployeeReportTemplateBaseService)(service)).GetAll();
            }
            );
        }
    
    
        /// <summary>
        /// templateGuid is captured by the anonymous delegate, so Invoke needs no knowledge of the
        /// parameter. This proxy applies no filtering of its own.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordSummaryEmployeeReportTemplateData> GetByTemplateGuid(System.Guid templateGuid)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordSummaryEmployeeReportTemplateData>>(delegate (Prime.ServiceContracts.Implementation.IExcelTimeRecordSummaryEmployeeReportTemplateService service)
            {
                return ((Prime.ServiceContracts.Base.IExcelTimeRecordSummaryEmployeeReportTemplateBaseService)(service)).GetByTemplateGuid(templateGuid);
            }
            );
        }
    
    
        /// <summary>
        /// Returns a single record rather than a list. The id is forwarded exactly as received.
        /// </summary>
        public virtual Prime.DataObjects.ExcelTimeRecordSummaryEmployeeReportTemplateData GetById(System.Guid id)
        {
            return this.Invoke<Prime.DataObjects.ExcelTimeRecordSummaryEmployeeReportTemplateData>(delegate (Prime.ServiceContracts.Implementation.IExcelTimeRecordSummaryEmployeeReportTemplateService service)
            {
                return ((Prime.ServiceContracts.Base.IExcelTimeRecordSummaryEmployeeReportTemplateBaseService)(service)).GetById(id);
            }
            );
        }
    }
}
