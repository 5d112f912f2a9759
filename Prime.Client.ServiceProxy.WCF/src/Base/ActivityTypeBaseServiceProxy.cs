/*
 * Reads activity types: each method passes the inherited Invoke a lambda calling the same-named
 * IActivityTypeService operation and returns the result.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;

using Prime.DataObjects;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;
using Prime.Messaging.Binary;

namespace Prime.Client.ServiceProxy.WCF.Base
{
	[DebuggerStepThrough]
	public class ActivityTypeBaseServiceProxy : ClientProxyBase<IActivityTypeService>, IActivityTypeBaseService
	{
		public virtual BinarySerializableList<ActivityTypeData> GetAll()
		{
			return Invoke<BinarySerializableList<ActivityTypeData>>(service => service.GetAll());
		}

		/// <summary>
		/// Keyed by Guid rather than int, which is why System is imported.
		/// </summary>
		public virtual ActivityTypeData GetByGuid(Guid guid)
		{
			return Invoke<ActivityTypeData>(service => service.GetByGuid(guid));
		}
	}
}
