/*
 * Client proxy for the IProjektZeitpunkteService contract. Each call is forwarded through the
 * inherited Invoke with a lambda that runs the same-named service operation.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using System.ServiceModel;
using Prime.ServiceContracts.Implementation;
using System.Diagnostics;

namespace Prime.Client.ServiceProxy.WCF.Base {
    [DebuggerStepThrough()]
    public class ProjektZeitpunkteBaseServiceProxy: ClientProxyBase<IProjektZeitpunkteService>, IProjektZeitpunkteBaseService {
    
        public virtual BinarySerializableList<ProjektZeitpunkteData> GetAll() {
            return this.Invoke((service) => service.GetAll());
        }
    
        /// <summary>
        /// The lookup by display order returns a single ProjektZeitpunkteData, not a list, exactly
        /// as Invoke returns it.
        /// </summary>
        public virtual ProjektZeitpunkteData GetByDisplayOrder(int displayOrder) {
            return this.Invoke((service) => service.GetByDisplayOrder(displayOrder));
        }
    
        public virtual ProjektZeitpunkteData GetById(int id) {
            return this.Invoke((service) => service.GetById(id));
        }
    }
}
