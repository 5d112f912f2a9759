/*
 * Forwards client queries for ZeitEintragProtokollData records to a remote service. Each public
 * method hands the inherited Invoke a lambda that calls the same-named
 * IZeitEintragProtokollService operation, and returns Invoke's result unchanged. Arguments pass
 * through without checks or conversion, and the class declares no fields. Its members are virtual
 * so a subclass can override single operations, and DebuggerStepThrough hides them when stepping
 * in the debugger.
 */
namespace Prime.Client.ServiceProxy.WCF.Base
{
    using System;
    using System.Diagnostics;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;
    using Prime.ServiceContracts.Implementation;
    using Prime.DataObjects;

    /// <summary>
    /// Represents the Client Proxy implementation for IZeitEintragProtokollService interface
    /// <para>Do not modify this class</para>
    /// </summary>
    [DebuggerStepThrough]
    public class ZeitEintragProtokollBaseServiceProxy : ClientProxyBase<IZeitEintragProtokollService>, IZeitEintragProtokollBaseService
    {
        /// <summary>
        /// Service Operation IZeitEintragProtokollService.GetAll
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragProtokollData> GetAll()
        {
            // Returns every record the service sends back as one list; nothing here pages or
            // limits the result, so its size depends entirely on the service.
            return Invoke(service => service.GetAll());
        }
        /// <summary>
        /// Service Operation IZeitEintragProtokollService.GetByAbteilungId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragProtokollData> GetByAbteilungId(int abteilungId)
        {
            return Invoke(service => service.GetByAbteilungId(abteilungId));
        }
        /// <summary>
        /// Service Operation IZeitEintragProtokollService.GetByActivityTypeGuid
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragProtokollData> GetByActivityTypeGuid(Guid activityTypeGuid)
        {
            // Guid is a value type, so there is no null case; Guid.Empty is forwarded unchanged.
            return Invoke(service => service.GetByActivityTypeGuid(activityTypeGuid));
        }
        /// <summary>
        /// Service Operation IZeitEintragProtokollService.GetByFilialeId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragProtokollData> GetByFilialeId(int filialeId)
        {
            return Invoke(service => service.GetByFilialeId(filialeId));
        }
        /// <summary>
        /// Service Operation IZeitEintragProtokollService.GetByKundeId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragProtokollData> GetByKundeId(int kundeId)
        {
            return Invoke(service => service.GetByKundeId(kundeId));
        }
        /// <summary>
        /// Service Operation IZeitEintragProtokollService.GetByMitarbeiterId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragProtokollData> GetByMitarbeiterId(int mitarbeiterId)
        {
            // mitarbeiterId is forwarded with no range check, so zero or negative values reach the
            // service unchanged.
            return Invoke(service => service.GetByMitarbeiterId(mitarbeiterId));
        }
        /// <summary>
        /// Service Operation IZeitEintragProtokollService.GetByProjektId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragProtokollData> GetByProjektId(int projektId)
        {
            return Invoke(service => service.GetByProjektId(projektId));
        }
        /// <summary>
        /// Service Operation IZeitEintragProtokollService.GetByTarifId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragProtokollData> GetByTarifId(int tarifId)
        {
            // This proxy has no date-based lookups, unlike ZeitEintragBaseServiceProxy; every
            // filter takes one key.
            return Invoke(service => service.GetByTarifId(tarifId));
        }
        /// <summary>
        /// Service Operation IZeitEintragProtokollService.GetByVorgangId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragProtokollData> GetByVorgangId(int vorgangId)
        {
            return Invoke(service => service.GetByVorgangId(vorgangId));
        }
        /// <summary>
        /// Service Operation IZeitEintragProtokollService.GetById
        /// </summary>		
        public virtual ZeitEintragProtokollData GetById(int id)
        {
            // This is the only single-object operation in this proxy; the result for an unknown id
            // depends on Invoke and the service.
            return Invoke(service => service.GetById(id));
        }
    }
}
