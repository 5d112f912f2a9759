/*
 * A client proxy for the Excel time record report template service. Each read method wraps its
 * arguments in an anonymous delegate and passes it to the inherited Invoke. Invoke gives the
 * delegate a service contract instance and returns the result, typed by its generic argument. The
 * class declares no fields, so any state comes from ClientProxyBase.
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
    /// DebuggerStepThrough makes the debugger step over these wrappers. The base type is bound to
    /// the implementation contract, but this class implements only the base contract's three
    /// readers.
    /// </summary>
    [DebuggerStepThrough]
    public class ExcelTimeRecordReportTemplateBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IExcelTimeRecordReportTemplateService>, Prime.ServiceContracts.Base.IExcelTimeRecordReportTemplateBaseService
    {
    
    
        /// <summary>
        /// Virtual, so a derived proxy can replace it. Inside the delegate, the explicit cast
        /// reaches GetAll through the base contract. If the instance that Invoke supplies does not
        /// implement that contract, the cast throws InvalidCastException.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordReportTemplateData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordReportTemplateData>>(delegate (Prime.ServiceContracts.Implementation.IExcelTimeRecordReportTemplateService service)
            {
                return ((Prime.ServiceContracts.Base.IExcelTimeRecordReportTemplateBaseService)(service)).GetAll();
            }
            );
        }
    
    
        /// <summary>
        /// The delegate captures templateGuid and forwards it unchanged. This proxy does not check
        /// it, so Guid.Empty is sent like any other value.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordReportTemplateData> GetByTemplateGuid(System.Guid templateGuid)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<Prime.DataObjects.ExcelTimeRecordReportTemplateData>>(delegate (Prime.ServiceContracts.Implementation.IExcelTimeRecordReportTemplateService service)
            {
                return ((Prime.ServiceContracts.Base.IExcelTimeRecordReportTemplateBaseService)(service)).GetByTemplateGuid(templateGuid);
            }
            );
        }
    
    
        /// <summary>
        /// Follows the same capture-and-forward pattern, but returns a single record instead of a
        /// list.
        /// </summary>
        public virtual Prime.DataObjects.ExcelTimeRecordReportTemplateData GetById(System.Guid id)
        {
            return this.Invoke<Prime.DataObjects.ExcelTimeRecordReportTemplateData>(delegate (Prime.ServiceContracts.Implementation.IExcelTimeRecordReportTemplateService service)
            {
                return ((Prime.ServiceContracts.Base.IExcelTimeRecordReportTemplateBaseService)(service)).GetById(id);
            }
            );
        }
    }
}
