/*
 * Client proxy that forwards each position read to the remote position service by handing a lambda
 * to the inherited Invoke helper.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using System.ServiceModel;
using Prime.ServiceContracts.Implementation;
using System.Diagnostics;

namespace Prime.Client.ServiceProxy.WCF.Base {
    /// <summary>
    /// Position rows for a synchronization run; GetBySynchronizationId takes the int id of the
    /// parent synchronization run.
    /// </summary>
    [DebuggerStepThrough()]
    public class RedMineSynchronizationPositionBaseServiceProxy: ClientProxyBase<IRedMineSynchronizationPositionService>, IRedMineSynchronizationPositionBaseService {
    
        /// <summary>
        /// Returns all position rows, not just one run's; use GetBySynchronizationId for a single
        /// run.
        /// </summary>
        public virtual BinarySerializableList<RedMineSynchronizationPositionData> GetAll() {
            return this.Invoke((service) => service.GetAll());
        }
    
        public virtual BinarySerializableList<RedMineSynchronizationPositionData> GetBySynchronizationId(int synchronizationId) {
            return this.Invoke((service) => service.GetBySynchronizationId(synchronizationId));
        }
    
        /// <summary>
        /// id is the position row's own key, not the run id; both are int, so swapping them still
        /// compiles.
        /// </summary>
        public virtual RedMineSynchronizationPositionData GetById(int id) {
            return this.Invoke((service) => service.GetById(id));
        }
    }
}
