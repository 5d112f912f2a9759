/*
 * Has an empty body; calls reach ZuordnungenBaseServiceProxy, and the class adds the
 * IZuordnungenService contract.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class ZuordnungenServiceProxy : ZuordnungenBaseServiceProxy, IZuordnungenService
	{
	}
}
