/*
 * Adds nothing of its own; every call goes to TempZeiteintragBaseServiceProxy, and the class also
 * implements ITempZeiteintragService.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class TempZeiteintragServiceProxy : TempZeiteintragBaseServiceProxy, ITempZeiteintragService
	{
	}
}
