using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from ProtokollBaseServiceProxy; this class only ties it to
	/// IProtokollService.
	/// </summary>
	[DebuggerStepThrough]
	public class ProtokollServiceProxy : ProtokollBaseServiceProxy, IProtokollService
	{
	}
}
