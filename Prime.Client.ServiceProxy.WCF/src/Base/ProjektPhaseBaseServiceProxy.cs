/*
 * Client proxy for the IProjektPhaseService contract, exposing a full list and a lookup by integer
 * id. Both are forwarded through the inherited Invoke with a lambda that calls the same-named
 * operation.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using System.ServiceModel;
using Prime.ServiceContracts.Implementation;
using System.Diagnostics;

namespace Prime.Client.ServiceProxy.WCF.Base {
    [DebuggerStepThrough()]
    public class ProjektPhaseBaseServiceProxy: ClientProxyBase<IProjektPhaseService>, IProjektPhaseBaseService {
    
        public virtual BinarySerializableList<ProjektPhaseData> GetAll() {
            return this.Invoke((service) => service.GetAll());
        }
    
        public virtual ProjektPhaseData GetById(int id) {
            return this.Invoke((service) => service.GetById(id));
        }
    }
}
