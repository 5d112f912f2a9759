/*
 * Declares no members, so TeamTemplateBaseServiceProxy serves every call; the class adds the
 * ITeamTemplateService contract.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class TeamTemplateServiceProxy : TeamTemplateBaseServiceProxy, ITeamTemplateService
	{
	}
}
