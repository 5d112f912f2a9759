using System.Diagnostics;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	/// <summary>
	/// Adds no members: every call comes from TeamAssignmentBaseServiceProxy; this class only ties it to
	/// ITeamAssignmentService.
	/// </summary>
	[DebuggerStepThrough]
	public class TeamAssignmentServiceProxy : TeamAssignmentBaseServiceProxy, ITeamAssignmentService
	{
	}
}
