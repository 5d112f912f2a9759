/*
 * Has an empty body, so TimeRecordAccountingTemplateBaseServiceProxy handles every call, and the
 * class also exposes ITimeRecordAccountingTemplateService.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class TimeRecordAccountingTemplateServiceProxy : TimeRecordAccountingTemplateBaseServiceProxy, ITimeRecordAccountingTemplateService
	{
	}
}
