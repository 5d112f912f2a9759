/*
 * Client-side proxy for the BlueAnt time entry service. Each public method builds a lambda that
 * calls the operation of the same name on IBlueAntTimeEntryService with the caller's arguments,
 * hands it to the inherited Invoke of ClientProxyBase, and returns whatever Invoke returns. The
 * proxy holds no state of its own and checks no arguments, so the service decides what an empty or
 * unknown key yields. DebuggerStepThrough makes the debugger step over these forwarding methods.
 */
using System;

using Prime.ServiceContracts.Base;

using Prime.Messaging.Binary;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.ServiceProxy.WCF.Base {

	// +------------------------------------------+
	// |   ########  BlueAntTimeEntryService  #####  |
	// +------------------------------------------+

	[System.Diagnostics.DebuggerStepThrough]
	public partial class BlueAntTimeEntryBaseServiceProxy : ClientProxyBase<IBlueAntTimeEntryService>, IBlueAntTimeEntryBaseService
	{
		/// <summary>
		/// Every method is virtual, so a subclass can override one call while leaving the others
		/// forwarding as they are.
		/// </summary>
		public virtual BinarySerializableList<Prime.DataObjects.BlueAntTimeEntryData> GetAll() {
			return Invoke((service) => { return service.GetAll(); });
		}

		public virtual BinarySerializableList<Prime.DataObjects.BlueAntTimeEntryData> GetByPrimeActivityId(System.Guid primeActivityId) {
			return Invoke((service) => { return service.GetByPrimeActivityId(primeActivityId); });
		}

		public virtual BinarySerializableList<Prime.DataObjects.BlueAntTimeEntryData> GetByPrimeCustomerId(int primeCustomerId) {
			return Invoke((service) => { return service.GetByPrimeCustomerId(primeCustomerId); });
		}

		public virtual BinarySerializableList<Prime.DataObjects.BlueAntTimeEntryData> GetByPrimeEmployeeId(int primeEmployeeId) {
			return Invoke((service) => { return service.GetByPrimeEmployeeId(primeEmployeeId); });
		}

		public virtual BinarySerializableList<Prime.DataObjects.BlueAntTimeEntryData> GetByPrimeProjectId(int primeProjectId) {
			return Invoke((service) => { return service.GetByPrimeProjectId(primeProjectId); });
		}

		/// <summary>
		/// This lookup returns a single record rather than a list, and it is keyed by a decimal id
		/// rather than an int or a Guid.
		/// </summary>
		public virtual Prime.DataObjects.BlueAntTimeEntryData GetByBlueAntId(decimal blueAntId) {
			return Invoke((service) => { return service.GetByBlueAntId(blueAntId); });
		}
	}
}
