using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from GridTemplateBaseServiceProxy; this class only ties it to
	/// IGridTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class GridTemplateServiceProxy : GridTemplateBaseServiceProxy, IGridTemplateService
	{
	}
}
