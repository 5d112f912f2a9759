/*
 * Defines the WCF service contract for querying ZeitEintragArchivData records. Each operation
 * takes only filter values (ints, a Guid, a DateTime or a pair of them). It returns either a
 * BinarySerializableList of matching records or, for GetById, a single record. A client proxy
 * built from this interface sends the arguments to whichever class implements it. Errors declared
 * as PrimeServiceFault come back to the client as typed faults. No operation sets IsInitiating or
 * IsTerminating, so the operations can be called in any order even when a session is used.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// SessionMode.Allowed lets the contract run over bindings with or without a session. The
    /// Namespace becomes part of the contract's XML names and SOAP actions, so changing it breaks
    /// clients built against the current value.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.example", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IZeitEintragArchivBaseService
    {
        #region zeiteintrag_archiv

        #region by zeiteintrag_archiv

        /// <summary>
        /// WCF does not allow two operations with the same name in one contract, so each filter
        /// combination gets its own method name rather than an overload. Renaming a method changes
        /// its default action and breaks existing clients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByActivityTypeGuid(Guid activityTypeGuid);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByDeviceId(int deviceId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByPlaceId(int placeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByMitarbeiterId(int mitarbeiterId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByProjektId(int projektId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByTarifId(int tarifId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByVorgangId(int vorgangId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByDatumVorgangId(DateTime datum, int vorgangId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByAbteilungId(int abteilungId);

        /// <summary>
        /// GetByDatumMitarbeiterId and GetByMitarbeiterIdDatum take the same two values in opposite
        /// order, following the words of each name. Because DateTime and int differ, a swapped call
        /// fails to compile rather than querying wrong values.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByDatumMitarbeiterId(DateTime datum, int mitarbeiterId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByActivityTypeGuidDatum(Guid activityTypeGuid, DateTime datum);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByDatum(DateTime datum);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByFilialeId(int filialeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByKundeIdDatum(int kundeId, DateTime datum);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByKundeId(int kundeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByMAbteilungIdDatum(int mAbteilungId, DateTime datum);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByMFilialeIdDatum(int mFilialeId, DateTime datum);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByMitarbeiterIdDatum(int mitarbeiterId, DateTime datum);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragArchivData> GetByProjektIdDatum(int projektId, DateTime datum);

        /// <summary>
        /// The only operation here that returns a single ZeitEintragArchivData instead of a list,
        /// so callers handle one object rather than iterating.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ZeitEintragArchivData GetById(int id);

        #endregion

        #endregion
    }
}
