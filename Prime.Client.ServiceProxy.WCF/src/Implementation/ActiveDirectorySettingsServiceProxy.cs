/*
 * Client proxy for the Active Directory settings contracts. It declares no members, so every
 * interface member comes from the inherited base proxy, and the debugger steps over it.
 */
namespace Prime.Client.ServiceProxy.WCF.Implementation
{
	using System.Diagnostics;

	using Prime.Common;
    using Prime.Client.ServiceProxy;
    using Prime.ServiceContracts;
	using Prime.DataObjects;
	using Prime.Data;
	using Prime.Data.Reference;
	using Prime.ServiceContracts.Base;
	using Prime.Messaging.Binary;
	using Prime.Messaging;
	using Prime.ListObjects;
	
	[DebuggerStepThrough ]
	public class ActiveDirectorySettingsServiceProxy : Prime.Client.ServiceProxy.WCF.Base.ActiveDirectorySettingsBaseServiceProxy, Prime.ServiceContracts.Implementation.IActiveDirectorySettingsService, Prime.ServiceContracts.Base.IActiveDirectorySettingsBaseService
	{
	
	}
}
