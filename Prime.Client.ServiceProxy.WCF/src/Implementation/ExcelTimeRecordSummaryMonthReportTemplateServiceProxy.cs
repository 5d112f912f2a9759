using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ExcelTimeRecordSummaryMonthReportTemplateBaseServiceProxy; this class only ties it to
	/// IExcelTimeRecordSummaryMonthReportTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class ExcelTimeRecordSummaryMonthReportTemplateServiceProxy : ExcelTimeRecordSummaryMonthReportTemplateBaseServiceProxy, IExcelTimeRecordSummaryMonthReportTemplateService
	{
	}
}
