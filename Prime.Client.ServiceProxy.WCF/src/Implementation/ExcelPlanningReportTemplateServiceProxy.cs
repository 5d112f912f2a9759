using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ExcelPlanningReportTemplateBaseServiceProxy; this class only ties it to
	/// IExcelPlanningReportTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class ExcelPlanningReportTemplateServiceProxy : ExcelPlanningReportTemplateBaseServiceProxy, IExcelPlanningReportTemplateService
	{
	}
}
