using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ExcelTimeRecordSummaryYearReportTemplateBaseServiceProxy; this class only ties it to
	/// IExcelTimeRecordSummaryYearReportTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class ExcelTimeRecordSummaryYearReportTemplateServiceProxy : ExcelTimeRecordSummaryYearReportTemplateBaseServiceProxy, IExcelTimeRecordSummaryYearReportTemplateService
	{
	}
}
