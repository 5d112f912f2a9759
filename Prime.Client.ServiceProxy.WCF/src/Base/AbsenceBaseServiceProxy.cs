/*
 * Absence lookups for the client: each method wraps one call to the absence service contract in a
 * lambda, hands it to the Invoke method inherited from ClientProxyBase, and returns whatever
 * Invoke yields. The contract type argument here is IAbsenceService from Prime.ServiceContracts,
 * while the interface this class implements comes from Prime.ServiceContracts.Base.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using Prime.DataObjects;
    using Prime.ServiceContracts.Base;
    using System;
    using System.Diagnostics;
    using System.ServiceModel;

    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these thin forwarding members instead of
    /// stopping inside them.
    /// </summary>
    [DebuggerStepThrough()]
    public class AbsenceBaseServiceProxy : ClientProxyBase<global::Prime.ServiceContracts.IAbsenceService>, global::Prime.ServiceContracts.Base.IAbsenceBaseService
    {
        /// <summary>
        /// Each method is virtual, so a derived proxy can replace a single lookup and keep the
        /// rest.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<AbsenceData> GetAll()
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<AbsenceData>>(service => service.GetAll());
        }
        public virtual Prime.Messaging.Binary.BinarySerializableList<AbsenceData> GetByType(int type)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<AbsenceData>>(service => service.GetByType(type));
        }
        public virtual Prime.Messaging.Binary.BinarySerializableList<AbsenceData> GetByAbsenceWorkflowId(int absenceWorkflowId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<AbsenceData>>(service => service.GetByAbsenceWorkflowId(absenceWorkflowId));
        }
        public virtual Prime.Messaging.Binary.BinarySerializableList<AbsenceData> GetByMitarbeiterId(int mitarbeiterId)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<AbsenceData>>(service => service.GetByMitarbeiterId(mitarbeiterId));
        }
        /// <summary>
        /// The lambda captures von and bis and passes them on unchanged; no check that von precedes
        /// bis is made here.
        /// </summary>
        public virtual Prime.Messaging.Binary.BinarySerializableList<AbsenceData> GetByMitarbeiterIdVonBis(int mitarbeiterId, System.DateTime von, System.DateTime bis)
        {
            return this.Invoke<Prime.Messaging.Binary.BinarySerializableList<AbsenceData>>(service => service.GetByMitarbeiterIdVonBis(mitarbeiterId, von, bis));
        }
        public virtual AbsenceData GetById(int id)
        {
            return this.Invoke<AbsenceData>(service => service.GetById(id));
        }
    }
}
