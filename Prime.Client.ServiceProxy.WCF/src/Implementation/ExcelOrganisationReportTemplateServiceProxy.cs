using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ExcelOrganisationReportTemplateBaseServiceProxy; this class only ties it to
	/// IExcelOrganisationReportTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class ExcelOrganisationReportTemplateServiceProxy : ExcelOrganisationReportTemplateBaseServiceProxy, IExcelOrganisationReportTemplateService
	{
	}
}
