/*
 * Forwards client queries for ZeitEintragData records to a remote service. Each public method
 * wraps one call to the matching IZeitEintragService operation in a lambda, passes it to the
 * inherited Invoke, and returns whatever Invoke returns. Arguments are captured by the lambda and
 * passed in the order given, with no validation, conversion or caching in this class, so behaviour
 * on unknown ids, empty results or failed calls is decided by Invoke and the service. Every member
 * is virtual, so a derived proxy can replace single operations. DebuggerStepThrough makes the
 * debugger step over these wrappers.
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
    /// Represents the Client Proxy implementation for IZeitEintragService interface
    /// <para>Do not modify this class</para>
    /// </summary>
    [DebuggerStepThrough]
    public class ZeitEintragBaseServiceProxy : ClientProxyBase<IZeitEintragService>, IZeitEintragBaseService
    {
        /// <summary>
        /// Service Operation IZeitEintragService.GetAll
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetAll()
        {
            // The service instance arrives as the lambda's parameter rather than from a field, and
            // this class declares no fields, so it holds no state of its own between calls.
            return Invoke(service => service.GetAll());
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByMAbteilungId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByMAbteilungId(int mAbteilungId)
        {
            // mAbteilungId is captured by the closure and read when Invoke runs the lambda; as a
            // value parameter it cannot change in between.
            return Invoke(service => service.GetByMAbteilungId(mAbteilungId));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByActivityTypeGuid
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByActivityTypeGuid(Guid activityTypeGuid)
        {
            // Guid is a value type, so there is no null case to guard; Guid.Empty is forwarded
            // like any other value.
            return Invoke(service => service.GetByActivityTypeGuid(activityTypeGuid));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByDeviceId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByDeviceId(int deviceId)
        {
            // deviceId gets no range check here, so zero or negative ids reach the service
            // unchanged.
            return Invoke(service => service.GetByDeviceId(deviceId));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByPlaceId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByPlaceId(int placeId)
        {
            return Invoke(service => service.GetByPlaceId(placeId));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByMFilialeId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByMFilialeId(int mFilialeId)
        {
            return Invoke(service => service.GetByMFilialeId(mFilialeId));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByFilialeId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByFilialeId(int filialeId)
        {
            // GetByFilialeId and GetByMFilialeId are separate operations; choosing the wrong one
            // compiles silently because both take a single int.
            return Invoke(service => service.GetByFilialeId(filialeId));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByKundeId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByKundeId(int kundeId)
        {
            return Invoke(service => service.GetByKundeId(kundeId));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByMitarbeiterId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByMitarbeiterId(int mitarbeiterId)
        {
            return Invoke(service => service.GetByMitarbeiterId(mitarbeiterId));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByProjektId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByProjektId(int projektId)
        {
            // Which records match a projektId is decided by the service; this wrapper only
            // forwards the value.
            return Invoke(service => service.GetByProjektId(projektId));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByVorgangId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByVorgangId(int vorgangId)
        {
            return Invoke(service => service.GetByVorgangId(vorgangId));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByTarifId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByTarifId(int tarifId)
        {
            return Invoke(service => service.GetByTarifId(tarifId));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByDatumVorgangId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByDatumVorgangId(System.DateTime datum, int vorgangId)
        {
            // datum comes first and vorgangId second, matching the contract; the types differ, so
            // a swapped call here would fail to compile.
            return Invoke(service => service.GetByDatumVorgangId(datum, vorgangId));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByDatumMitarbeiterId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByDatumMitarbeiterId(System.DateTime datum, int mitarbeiterId)
        {
            return Invoke(service => service.GetByDatumMitarbeiterId(datum, mitarbeiterId));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByActivityTypeGuidDatum
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByActivityTypeGuidDatum(Guid activityTypeGuid, System.DateTime datum)
        {
            // The Guid comes before the date here, while the IdDatum methods put the int id first,
            // so each signature has to be followed separately.
            return Invoke(service => service.GetByActivityTypeGuidDatum(activityTypeGuid, datum));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByErstelldatum
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByErstelldatum(System.DateTime erstelldatum)
        {
            // The DateTime is forwarded as is, including its time part and Kind; nothing here
            // truncates it to midnight or converts it to UTC.
            return Invoke(service => service.GetByErstelldatum(erstelldatum));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByAbteilungId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByAbteilungId(int abteilungId)
        {
            return Invoke(service => service.GetByAbteilungId(abteilungId));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByDatum
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByDatum(System.DateTime datum)
        {
            // With no truncation here, whether a datum with a time part matches a whole day or an
            // exact instant is decided by the service.
            return Invoke(service => service.GetByDatum(datum));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByFilialeIdDatum
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByFilialeIdDatum(int filialeId, System.DateTime datum)
        {
            return Invoke(service => service.GetByFilialeIdDatum(filialeId, datum));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByKundeIdDatum
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByKundeIdDatum(int kundeId, System.DateTime datum)
        {
            return Invoke(service => service.GetByKundeIdDatum(kundeId, datum));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByMAbteilungIdDatum
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByMAbteilungIdDatum(int mAbteilungId, System.DateTime datum)
        {
            return Invoke(service => service.GetByMAbteilungIdDatum(mAbteilungId, datum));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByMFilialeIdDatum
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByMFilialeIdDatum(int mFilialeId, System.DateTime datum)
        {
            return Invoke(service => service.GetByMFilialeIdDatum(mFilialeId, datum));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByMitarbeiterIdDatumProjektId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByMitarbeiterIdDatumProjektId(int mitarbeiterId, System.DateTime datum, int projektId)
        {
            // mitarbeiterId and projektId are both int, so swapping them would still compile but
            // query the wrong records; the order must match the contract.
            return Invoke(service => service.GetByMitarbeiterIdDatumProjektId(mitarbeiterId, datum, projektId));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByProjektIdDatum
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByProjektIdDatum(int projektId, System.DateTime datum)
        {
            return Invoke(service => service.GetByProjektIdDatum(projektId, datum));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetByVorgangIdDatumMitarbeiterId
        /// </summary>		
        public virtual BinarySerializableList<ZeitEintragData> GetByVorgangIdDatumMitarbeiterId(int vorgangId, System.DateTime datum, int mitarbeiterId)
        {
            // vorgangId and mitarbeiterId are both int, so their order here must match the
            // contract exactly, as no compile error would catch a swap.
            return Invoke(service => service.GetByVorgangIdDatumMitarbeiterId(vorgangId, datum, mitarbeiterId));
        }
        /// <summary>
        /// Service Operation IZeitEintragService.GetById
        /// </summary>		
        public virtual ZeitEintragData GetById(int id)
        {
            // This is the only operation in this proxy that returns a single ZeitEintragData
            // instead of a list; what comes back for an unknown id depends on Invoke and the
            // service.
            return Invoke(service => service.GetById(id));
        }
    }
}
