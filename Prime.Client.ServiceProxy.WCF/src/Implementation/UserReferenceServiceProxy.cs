/*
 * Adds no members; calls go to UserReferenceBaseServiceProxy, and the class also exposes the
 * IUserReferenceService contract.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class UserReferenceServiceProxy : UserReferenceBaseServiceProxy, IUserReferenceService
	{
	}
}
