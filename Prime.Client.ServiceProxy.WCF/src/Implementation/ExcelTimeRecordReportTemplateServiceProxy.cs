using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ExcelTimeRecordReportTemplateBaseServiceProxy; this class only ties it to
	/// IExcelTimeRecordReportTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class ExcelTimeRecordReportTemplateServiceProxy : ExcelTimeRecordReportTemplateBaseServiceProxy, IExcelTimeRecordReportTemplateService
	{
	}
}
