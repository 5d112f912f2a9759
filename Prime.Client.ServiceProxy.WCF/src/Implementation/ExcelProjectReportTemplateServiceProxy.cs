using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ExcelProjectReportTemplateBaseServiceProxy; this class only ties it to
	/// IExcelProjectReportTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class ExcelProjectReportTemplateServiceProxy : ExcelProjectReportTemplateBaseServiceProxy, IExcelProjectReportTemplateService
	{
	}
}
