using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from GridColumnDetailsTemplateBaseServiceProxy; this class only ties it to
	/// IGridColumnDetailsTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class GridColumnDetailsTemplateServiceProxy : GridColumnDetailsTemplateBaseServiceProxy, IGridColumnDetailsTemplateService
	{
	}
}
