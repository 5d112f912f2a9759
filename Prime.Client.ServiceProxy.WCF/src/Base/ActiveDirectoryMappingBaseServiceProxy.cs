/*
 * Reads directory mappings: each method hands the inherited Invoke a lambda calling the matching
 * IActiveDirectoryMappingService operation and returns the typed value Invoke produces.
 */
using System.Diagnostics;
using System.ServiceModel;

using Prime.DataObjects;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;
using Prime.ServiceContracts.Base;
using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF.Base
{
	[DebuggerStepThrough]
	public class ActiveDirectoryMappingBaseServiceProxy : ClientProxyBase<IActiveDirectoryMappingService>, IActiveDirectoryMappingBaseService
	{
		public virtual BinarySerializableList<ActiveDirectoryMappingData> GetAll()
		{
			return Invoke<BinarySerializableList<ActiveDirectoryMappingData>>(service => service.GetAll());
		}

		/// <summary>
		/// The lookup key is a field name string, and the result is one record, not a list.
		/// </summary>
		public virtual ActiveDirectoryMappingData GetByEmployeefieldName(string employeefieldName)
		{
			return Invoke<ActiveDirectoryMappingData>(service => service.GetByEmployeefieldName(employeefieldName));
		}
	}
}
