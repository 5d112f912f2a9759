using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ExcelEmployeeReportTemplateBaseServiceProxy; this class only ties it to
	/// IExcelEmployeeReportTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class ExcelEmployeeReportTemplateServiceProxy : ExcelEmployeeReportTemplateBaseServiceProxy, IExcelEmployeeReportTemplateService
	{
	}
}
