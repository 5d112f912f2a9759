using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from PivotTableSettingsTemplateBaseServiceProxy; this class only ties it to
	/// IPivotTableSettingsTemplateService.
	/// </summary>
	[DebuggerStepThrough]
	public class PivotTableSettingsTemplateServiceProxy : PivotTableSettingsTemplateBaseServiceProxy, IPivotTableSettingsTemplateService
	{
	}
}
