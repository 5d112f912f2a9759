/*
 * Sends mail through the service: missing time entry notices, a report on archived time records,
 * single messages, and messages with explicit recipients and settings. It also sends a log mail
 * for a given company configuration and missed milestone notices. Most operations return a string
 * or an int rather than void, and any of them may fail with a PrimeServiceFault.
 */
using System.Collections.Generic;
using System.Net.Security;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Navision;
using Prime.Navision.Config;

namespace Prime.ServiceContracts
{
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timerecording.example")]
    public interface IMailService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        string SendMissingTimeEntriesMails(string extraRecipient, PrimeSettingsData settings);

        /// <summary>
        /// Its only input is the old archive settings.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void ReportArchivedTimeRecords(ArchiveSettingsData oldArchiveSettings);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        string SendMail(string to, string subject, string body);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        string SendMailWithSettings(List<string> to, string subject, string body, PrimeSettingsData primeSettingsData);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        int SendNavisionMail(NavisionLogMessage logMessage, CompanyConfig company);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        string SendMissedMileStones();
    }
}
