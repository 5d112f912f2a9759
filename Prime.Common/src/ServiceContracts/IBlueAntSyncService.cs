using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.DataObjects;
using Prime.ListObjects;

namespace Prime.ServiceContracts
{
    /// <summary>
    /// GetCurrentSyncState returns a plain int rather than an enum, so the meaning of its values is
    /// not part of the WCF contract. Every operation declares PrimeServiceFault, so service errors
    /// reach the client as FaultException&lt;PrimeServiceFault&gt;.
    /// </summary>
    [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface IBlueAntSyncService
    {
        /// <summary>
        /// Retourniert die Blue Ant Zeiteinträge zur Verarbeitung.
        /// </summary>
        /// <param name="okLoaded">True wenn alle erfolgreich verarbeiteten geladen werden sollen, false wenn keine erfolgreichen geladen werden sollen</param>
        /// <returns>Blue Ant Zeiteinträge. BlueAntTimeEntryData</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<BlueAntTimeEntryListData> GetBlueAntTimeEntries(bool okLoaded, bool includeSuccessfull);


        /// <summary>
        /// Startet synchronisation sofort
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void ManualSynchronization(int userId);

        /// <summary>
        /// Gets the current sync state
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        int GetCurrentSyncState();


        /// <summary>
        /// Updatet Ignore-Positions
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdateIgnorePositions(BatchUpdateRequestBinarySerializable<BlueAntTimeEntryData> updateMessage);

    }
}
