/*
 * Has an empty body, so ZeitEintragArchivBaseServiceProxy handles every call, and the class adds
 * the IZeitEintragArchivService contract.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.Client.ServiceProxy.WCF.Base;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	[DebuggerStepThrough]
	public class ZeitEintragArchivServiceProxy : ZeitEintragArchivBaseServiceProxy, IZeitEintragArchivService
	{
	}
}
