/*
 * Declares no members; every call goes to ZeitEintragProtokollBaseServiceProxy, and the class also
 * implements IZeitEintragProtokollService.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class ZeitEintragProtokollServiceProxy : ZeitEintragProtokollBaseServiceProxy, IZeitEintragProtokollService
	{
	}
}
