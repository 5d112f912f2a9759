/*
 * Declares no members; WebGridTemplateBaseServiceProxy serves every call, and the class also
 * implements the IWebGridTemplateService contract.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class WebGridTemplateServiceProxy : WebGridTemplateBaseServiceProxy, IWebGridTemplateService
	{
	}
}
