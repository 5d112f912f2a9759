using System;

using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.DataObjects;
using Prime.ListObjects;

namespace Prime.ServiceContracts
{
    /// <summary>
    /// Every operation declares PrimeServiceFault, so a service error arrives as
    /// FaultException&lt;PrimeServiceFault&gt; rather than as a false or default return value.
    /// </summary>
    [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface IArchiveSettingsService
    {
        /// <summary>
        /// Returns only a bool, so a false result carries no reason.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool ArchiveArchiveTimeRecords(DateTime newArchiveDate);

        /// <summary>
        ///     Gets the minimum time record date.
        /// </summary>
        /// <returns>The smallest date of all timerecords</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        DateTime ArchiveGetMinTimeRecordDate();

        /// <summary>
        ///     Archives the restore time records.
        /// </summary>
        /// <param name="newArchiveDate">The new archive date.</param>
        /// <returns>True if Archive/Restore is always possible or if it works</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool ArchiveRestoreTimeRecords(DateTime newArchiveDate);

        /// <summary>
        ///     Löscht den geplanten Archivierungsauftrag
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void ArchiveSettingsDeleteSchedule();

        /// <summary>
        ///     Liefert die aktuellen Archive Einstellungen
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ArchiveSettingsData ArchiveSettingsGet();

        /// <summary>
        /// Takes the same newArchiveDate parameter as ArchiveArchiveTimeRecords and
        /// ArchiveRestoreTimeRecords and returns an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        int ArchiveSettingsGetAffectedRecords(DateTime newArchiveDate);

        /// <summary>
        /// Takes two separate dates, the new archive date and the schedule date, and returns an
        /// int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        int ArchiveSettingsUpdate(DateTime newArchiveDate, DateTime scheduleDate);
    }

}
