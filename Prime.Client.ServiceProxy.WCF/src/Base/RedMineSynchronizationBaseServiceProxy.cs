/*
 * Client proxy for the IRedMineSynchronizationService contract. Each query is forwarded through
 * the inherited Invoke with a lambda that calls the matching operation, and lists come back as a
 * BinarySerializableList.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using System.ServiceModel;
using Prime.ServiceContracts.Implementation;
using System.Diagnostics;

namespace Prime.Client.ServiceProxy.WCF.Base {
    [DebuggerStepThrough()]
    public class RedMineSynchronizationBaseServiceProxy: ClientProxyBase<IRedMineSynchronizationService>, IRedMineSynchronizationBaseService {
    
        public virtual BinarySerializableList<RedMineSynchronizationData> GetAll() {
            return this.Invoke((service) => service.GetAll());
        }
    
        /// <summary>
        /// createdBy is an integer id, captured by the lambda and passed unchanged to the service
        /// operation.
        /// </summary>
        public virtual BinarySerializableList<RedMineSynchronizationData> GetByCreatedBy(int createdBy) {
            return this.Invoke((service) => service.GetByCreatedBy(createdBy));
        }
    
        public virtual RedMineSynchronizationData GetById(int id) {
            return this.Invoke((service) => service.GetById(id));
        }
    }
}
