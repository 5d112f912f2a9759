/*
 * Adds no members; every call goes to WebGridTodoTemplateBaseServiceProxy, and the class also
 * exposes IWebGridTodoTemplateService.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class WebGridTodoTemplateServiceProxy : WebGridTodoTemplateBaseServiceProxy, IWebGridTodoTemplateService
	{
	}
}
