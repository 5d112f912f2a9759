using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ReportColumnTemplateViewBaseServiceProxy; this class only ties it to
	/// IReportColumnTemplateViewService.
	/// </summary>
	[DebuggerStepThrough]
	public class ReportColumnTemplateViewServiceProxy : ReportColumnTemplateViewBaseServiceProxy, IReportColumnTemplateViewService
	{
	}
}
