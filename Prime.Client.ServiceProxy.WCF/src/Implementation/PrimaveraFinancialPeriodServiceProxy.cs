using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from PrimaveraFinancialPeriodBaseServiceProxy; this class only ties it to
	/// IPrimaveraFinancialPeriodService.
	/// </summary>
	[DebuggerStepThrough]
	public class PrimaveraFinancialPeriodServiceProxy : PrimaveraFinancialPeriodBaseServiceProxy, IPrimaveraFinancialPeriodService
	{
	}
}
