/*
 * Client proxy for the user contract that forwards the user lookup by userName and the license
 * query through the inherited Invoke. Unlike the other proxies here, it has no DebuggerStepThrough
 * attribute.
 */
namespace Prime.Client.ServiceProxy.WCF
{
	using System;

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
	
	public class UserServiceProxy : ClientProxyBase<IUserService>, IUserService
	{
		public EmployeeData GetUserInfo(String userName)
		{
			return Invoke(service => service.GetUserInfo(userName));
		}
		
		public LicenseDetails GetPrimeLicenseDetails()
		{
			return Invoke(service => service.GetPrimeLicenseDetails());
		}
	}
}
