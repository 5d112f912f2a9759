/*
 * Defines the WCF service contract for looking up ZeitEintragData records by one to three filter
 * values or by id. Each call is a separate request: the proxy serializes the int, Guid or DateTime
 * arguments and the implementing service runs the query. The reply is a BinarySerializableList, a
 * single record for GetById, or a PrimeServiceFault. IZeitEintragArchivBaseService lacks
 * GetByErstelldatum, GetByMFilialeId, GetByMAbteilungId, GetByFilialeIdDatum and both three-value
 * lookups, which this contract has. In turn, this contract lacks GetByMitarbeiterIdDatum, so code
 * switching between the two cannot assume a method exists in both.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts.Base
{
    /// <summary>
    /// No operation sets IsInitiating or IsTerminating. With a sessionful binding, any operation
    /// may therefore start or continue the session, and none ends it.
    /// </summary>
    [ServiceContract(Namespace = "http://prime.example", SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
    public interface IZeitEintragBaseService
    {
        #region zeiteintrag

        #region by zeiteintrag

        /// <summary>
        /// GetAll takes no filter, so its reply grows with the whole record set and is bounded only
        /// by the binding's message size limits.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetAll();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByMAbteilungId(int mAbteilungId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByActivityTypeGuid(Guid activityTypeGuid);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByDeviceId(int deviceId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByPlaceId(int placeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByMFilialeId(int mFilialeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByFilialeId(int filialeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByKundeId(int kundeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByMitarbeiterId(int mitarbeiterId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByProjektId(int projektId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByVorgangId(int vorgangId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByTarifId(int tarifId);

        /// <summary>
        /// GetByDatumVorgangId takes datum first, while GetByVorgangIdDatumMitarbeiterId below
        /// takes vorgangId first; in this contract argument order always follows the words of the
        /// name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByDatumVorgangId(DateTime datum, int vorgangId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByDatumMitarbeiterId(DateTime datum, int mitarbeiterId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByActivityTypeGuidDatum(Guid activityTypeGuid, DateTime datum);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByErstelldatum(DateTime erstelldatum);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByAbteilungId(int abteilungId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByDatum(DateTime datum);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByFilialeIdDatum(int filialeId, DateTime datum);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByKundeIdDatum(int kundeId, DateTime datum);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByMAbteilungIdDatum(int mAbteilungId, DateTime datum);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByMFilialeIdDatum(int mFilialeId, DateTime datum);

        /// <summary>
        /// Three values narrow the result. For example, mitarbeiterId 7, a datum and projektId 3
        /// are passed in that order. Swapping the two ints compiles silently because both are int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByMitarbeiterIdDatumProjektId(int mitarbeiterId, DateTime datum, int projektId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByProjektIdDatum(int projektId, DateTime datum);

        /// <summary>
        /// Here too the first and last arguments are both int, so passing mitarbeiterId first
        /// compiles but queries with the two values swapped.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ZeitEintragData> GetByVorgangIdDatumMitarbeiterId(int vorgangId, DateTime datum, int mitarbeiterId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ZeitEintragData GetById(int id);

        #endregion

        #endregion
    }
}
