using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ExcelRessourcesReportTemplateBaseServiceProxy; this class only ties it to
	/// IExcelRessourcesReportTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class ExcelRessourcesReportTemplateServiceProxy : ExcelRessourcesReportTemplateBaseServiceProxy, IExcelRessourcesReportTemplateService
	{
	}
}
