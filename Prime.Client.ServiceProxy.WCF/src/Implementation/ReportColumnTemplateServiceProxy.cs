using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ReportColumnTemplateBaseServiceProxy; this class only ties it to
	/// IReportColumnTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class ReportColumnTemplateServiceProxy : ReportColumnTemplateBaseServiceProxy, IReportColumnTemplateService
	{
	}
}
