/*
 * Reads synchronization records: every method builds a lambda calling one
 * IBlueAntSynchronizationService operation, gives it to the inherited Invoke, and returns that
 * result as a list or a single record.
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
	public class BlueAntSynchronizationBaseServiceProxy : ClientProxyBase<IBlueAntSynchronizationService>, IBlueAntSynchronizationBaseService
	{
		public virtual BinarySerializableList<BlueAntSynchronizationData> GetAll()
		{
			return Invoke<BinarySerializableList<BlueAntSynchronizationData>>(service => service.GetAll());
		}

		/// <summary>
		/// Filters by the creating user's id; a list is returned, so zero or many matches are
		/// possible.
		/// </summary>
		public virtual BinarySerializableList<BlueAntSynchronizationData> GetByCreatedBy(int createdBy)
		{
			return Invoke<BinarySerializableList<BlueAntSynchronizationData>>(service => service.GetByCreatedBy(createdBy));
		}

		/// <summary>
		/// Single-record lookup by primary id; the argument is captured by the lambda and passed on
		/// unchanged.
		/// </summary>
		public virtual BlueAntSynchronizationData GetById(int id)
		{
			return Invoke<BlueAntSynchronizationData>(service => service.GetById(id));
		}
	}
}
