/*
 * Client proxy for the IRedMineTimeEntryService contract. Each method captures its argument in a
 * lambda, calls the same-named service operation through the inherited Invoke, and returns the
 * result unchanged. Entries can be filtered by activity, customer, employee or project.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using System;
using System.ServiceModel;
using Prime.ServiceContracts.Implementation;
using System.Diagnostics;

namespace Prime.Client.ServiceProxy.WCF.Base {
    [DebuggerStepThrough()]
    public class RedMineTimeEntryBaseServiceProxy: ClientProxyBase<IRedMineTimeEntryService>, IRedMineTimeEntryBaseService {
    
        public virtual BinarySerializableList<RedMineTimeEntryData> GetAll() {
            return this.Invoke((service) => service.GetAll());
        }
    
        /// <summary>
        /// The activity id is a Guid, while the customer, employee and project filters below take
        /// int ids.
        /// </summary>
        public virtual BinarySerializableList<RedMineTimeEntryData> GetByPrimeActivityId(System.Guid primeActivityId) {
            return this.Invoke((service) => service.GetByPrimeActivityId(primeActivityId));
        }
    
        public virtual BinarySerializableList<RedMineTimeEntryData> GetByPrimeCustomerId(int primeCustomerId) {
            return this.Invoke((service) => service.GetByPrimeCustomerId(primeCustomerId));
        }
    
        public virtual BinarySerializableList<RedMineTimeEntryData> GetByPrimeEmployeeId(int primeEmployeeId) {
            return this.Invoke((service) => service.GetByPrimeEmployeeId(primeEmployeeId));
        }
    
        public virtual BinarySerializableList<RedMineTimeEntryData> GetByPrimeProjectId(int primeProjectId) {
            return this.Invoke((service) => service.GetByPrimeProjectId(primeProjectId));
        }
    
        /// <summary>
        /// The lookup by RedMine id returns one RedMineTimeEntryData rather than a list.
        /// </summary>
        public virtual RedMineTimeEntryData GetByRedMineId(int redMineId) {
            return this.Invoke((service) => service.GetByRedMineId(redMineId));
        }
    }
}
