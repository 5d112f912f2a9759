/*
 * Exposes queries over archived time entries to client code by forwarding each call, with its
 * arguments unchanged, to the service contract that the generic base class is bound to. Every
 * operation builds a lambda that captures its arguments and hands it to the inherited Invoke, then
 * returns that result as is. No method here filters, caches or converts data. The methods are
 * virtual, so a derived proxy can override single queries while the rest keep forwarding.
 */
#region using...
using Prime.Messaging.Binary;
using System;
#endregion

namespace Prime.Client.ServiceProxy.WCF.Base
{
	/// <summary>
	/// The attribute makes the debugger step over these forwarding bodies, so stepping into a query
	/// goes past this class instead of stopping on each one-line wrapper.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough()]
	public class ZeitEintragArchivBaseServiceProxy : ClientProxyBase<Prime.ServiceContracts.Implementation.IZeitEintragArchivService>, Prime.ServiceContracts.Base.IZeitEintragArchivBaseService
	{
		#region operations...
		/// <summary>
		/// The lambda receives the service instance as its parameter from Invoke, so this class
		/// never stores a service reference of its own.
		/// </summary>
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetAll()
		{
			return Invoke(service => service.GetAll());
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByActivityTypeGuid(Guid activityTypeGuid)
		{
			return Invoke(service => service.GetByActivityTypeGuid(activityTypeGuid));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByDeviceId(Int32 deviceId)
		{
			return Invoke(service => service.GetByDeviceId(deviceId));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByPlaceId(Int32 placeId)
		{
			return Invoke(service => service.GetByPlaceId(placeId));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByMitarbeiterId(Int32 mitarbeiterId)
		{
			return Invoke(service => service.GetByMitarbeiterId(mitarbeiterId));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByProjektId(Int32 projektId)
		{
			return Invoke(service => service.GetByProjektId(projektId));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByTarifId(Int32 tarifId)
		{
			return Invoke(service => service.GetByTarifId(tarifId));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByVorgangId(Int32 vorgangId)
		{
			return Invoke(service => service.GetByVorgangId(vorgangId));
		}
		/// <summary>
		/// The closure captures both arguments and passes them in the same order to the contract
		/// method. The date is not normalised, so any time part on datum reaches the service
		/// unchanged.
		/// </summary>
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByDatumVorgangId(DateTime datum, Int32 vorgangId)
		{
			return Invoke(service => service.GetByDatumVorgangId(datum, vorgangId));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByAbteilungId(Int32 abteilungId)
		{
			return Invoke(service => service.GetByAbteilungId(abteilungId));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByDatumMitarbeiterId(DateTime datum, Int32 mitarbeiterId)
		{
			return Invoke(service => service.GetByDatumMitarbeiterId(datum, mitarbeiterId));
		}
		/// <summary>
		/// Argument order is not uniform across these operations: this one and the KundeId, Projekt
		/// and Mitarbeiter date variants take the key first, while GetByDatumVorgangId and
		/// GetByDatumMitarbeiterId take the date first.
		/// </summary>
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByActivityTypeGuidDatum(Guid activityTypeGuid, DateTime datum)
		{
			return Invoke(service => service.GetByActivityTypeGuidDatum(activityTypeGuid, datum));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByDatum(DateTime datum)
		{
			return Invoke(service => service.GetByDatum(datum));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByFilialeId(Int32 filialeId)
		{
			return Invoke(service => service.GetByFilialeId(filialeId));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByKundeIdDatum(Int32 kundeId, DateTime datum)
		{
			return Invoke(service => service.GetByKundeIdDatum(kundeId, datum));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByKundeId(Int32 kundeId)
		{
			return Invoke(service => service.GetByKundeId(kundeId));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByMAbteilungIdDatum(Int32 mAbteilungId, DateTime datum)
		{
			return Invoke(service => service.GetByMAbteilungIdDatum(mAbteilungId, datum));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByMFilialeIdDatum(Int32 mFilialeId, DateTime datum)
		{
			return Invoke(service => service.GetByMFilialeIdDatum(mFilialeId, datum));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByMitarbeiterIdDatum(Int32 mitarbeiterId, DateTime datum)
		{
			return Invoke(service => service.GetByMitarbeiterIdDatum(mitarbeiterId, datum));
		}
		public virtual BinarySerializableList<Prime.DataObjects.ZeitEintragArchivData> GetByProjektIdDatum(Int32 projektId, DateTime datum)
		{
			return Invoke(service => service.GetByProjektIdDatum(projektId, datum));
		}
		/// <summary>
		/// This is the one operation that returns a single data object rather than a list. Whatever
		/// the service returns for an unknown id is passed straight back to the caller.
		/// </summary>
		public virtual Prime.DataObjects.ZeitEintragArchivData GetById(Int32 id)
		{
			return Invoke(service => service.GetById(id));
		}
		#endregion
	}
}
