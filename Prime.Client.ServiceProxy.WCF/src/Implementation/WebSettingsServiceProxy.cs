/*
 * Declares nothing itself; calls reach WebSettingsBaseServiceProxy, and the class also implements
 * the IWebSettingsService contract.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class WebSettingsServiceProxy : WebSettingsBaseServiceProxy, IWebSettingsService
	{
	}
}
