/*
 * Declares no members; WebGridReportTreeTemplateBaseServiceProxy serves every call, and the class
 * also implements IWebGridReportTreeTemplateService.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class WebGridReportTreeTemplateServiceProxy : WebGridReportTreeTemplateBaseServiceProxy, IWebGridReportTreeTemplateService
	{
	}
}
