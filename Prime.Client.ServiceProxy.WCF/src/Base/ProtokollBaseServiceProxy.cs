/*
 * Client proxy for the IProtokollService contract. Every method wraps the same-named service
 * operation in a lambda, passes it to the inherited Invoke, and returns its result unchanged.
 * Lists come back as a BinarySerializableList of ProtokollData.
 */
using Prime.DataObjects;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;
using System.ServiceModel;
using Prime.ServiceContracts.Implementation;
using System.Diagnostics;

namespace Prime.Client.ServiceProxy.WCF.Base {
    [DebuggerStepThrough()]
    public class ProtokollBaseServiceProxy: ClientProxyBase<IProtokollService>, IProtokollBaseService {
    
        public virtual BinarySerializableList<ProtokollData> GetAll() {
            return this.Invoke((service) => service.GetAll());
        }
    
        public virtual BinarySerializableList<ProtokollData> GetByMitarbeiterId(int mitarbeiterId) {
            return this.Invoke((service) => service.GetByMitarbeiterId(mitarbeiterId));
        }
    
        /// <summary>
        /// The app and type filters take a byte, so these ids can only range from 0 to 255, and an
        /// int value must be cast before calling.
        /// </summary>
        public virtual BinarySerializableList<ProtokollData> GetByProtokollAppId(byte protokollAppId) {
            return this.Invoke((service) => service.GetByProtokollAppId(protokollAppId));
        }
    
        public virtual BinarySerializableList<ProtokollData> GetByProtokollTypId(byte protokollTypId) {
            return this.Invoke((service) => service.GetByProtokollTypId(protokollTypId));
        }
    
        public virtual ProtokollData GetById(int id) {
            return this.Invoke((service) => service.GetById(id));
        }
    }
}
