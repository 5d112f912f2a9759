using System.Collections.Generic;
using System.ServiceModel;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.DataObjects;
using Prime.DataContracts;

namespace Prime.ServiceContracts
{
    /// <summary>
    /// Definiert die Verfügbaren Schnittstellen
    /// </summary>
    [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None,
        SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface IActiveDirectorySyncService
    {

        /// <summary>
        /// Holt alle settings
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ActiveDirectorySettingsData GetSettings();


        /// <summary>
        /// Speichert die Settings im System
        /// </summary>
        /// <param name="settings"></param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdateSettings(ActiveDirectorySettingsData settings);


        /// <summary>
        /// Holt alle Mappings im System
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ActiveDirectoryMappingData> GetMappings();


        /// <summary>
        /// Aktualisiert das Mapping
        /// </summary>
        /// <param name="data"></param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdateMapping(List<KeyValuePair<string, KeyValuePair<string, bool>>> data);

        /// <summary>
        /// Sucht die angegebenen LDAP Items
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ActiveDirectoryItemData> GetAllItems();

    }
}
