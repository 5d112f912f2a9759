/*
 * Reads synchronization positions: each method passes the inherited Invoke a lambda calling the
 * matching IBlueAntSynchronizationPositionService operation and returns Invoke's typed result.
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
	public class BlueAntSynchronizationPositionBaseServiceProxy : ClientProxyBase<IBlueAntSynchronizationPositionService>, IBlueAntSynchronizationPositionBaseService
	{
		public virtual BinarySerializableList<BlueAntSynchronizationPositionData> GetAll()
		{
			return Invoke<BinarySerializableList<BlueAntSynchronizationPositionData>>(service => service.GetAll());
		}

		/// <summary>
		/// Returns all positions that belong to one synchronization run id, as a list that may be
		/// empty or hold several entries.
		/// </summary>
		public virtual BinarySerializableList<BlueAntSynchronizationPositionData> GetBySynchronizationId(int synchronizationId)
		{
			return Invoke<BinarySerializableList<BlueAntSynchronizationPositionData>>(service => service.GetBySynchronizationId(synchronizationId));
		}

		/// <summary>
		/// Fetches one position by its own id, not by the synchronization id used above.
		/// </summary>
		public virtual BlueAntSynchronizationPositionData GetById(int id)
		{
			return Invoke<BlueAntSynchronizationPositionData>(service => service.GetById(id));
		}
	}
}
