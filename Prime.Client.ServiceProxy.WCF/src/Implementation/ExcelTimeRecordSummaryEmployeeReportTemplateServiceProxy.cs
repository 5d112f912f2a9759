using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ExcelTimeRecordSummaryEmployeeReportTemplateBaseServiceProxy; this class only ties it to
	/// IExcelTimeRecordSummaryEmployeeReportTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class ExcelTimeRecordSummaryEmployeeReportTemplateServiceProxy : ExcelTimeRecordSummaryEmployeeReportTemplateBaseServiceProxy, IExcelTimeRecordSummaryEmployeeReportTemplateService
	{
	}
}
