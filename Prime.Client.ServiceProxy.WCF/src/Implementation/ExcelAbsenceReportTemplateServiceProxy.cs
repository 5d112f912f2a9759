using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ExcelAbsenceReportTemplateBaseServiceProxy; this class only ties it to
	/// IExcelAbsenceReportTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class ExcelAbsenceReportTemplateServiceProxy : ExcelAbsenceReportTemplateBaseServiceProxy, IExcelAbsenceReportTemplateService
	{
	}
}
