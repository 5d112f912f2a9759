/*
 * Adds no members; WorkTimesBaseServiceProxy serves every call, and the class also exposes
 * IWorkTimesService.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class WorkTimesServiceProxy : WorkTimesBaseServiceProxy, IWorkTimesService
	{
	}
}
