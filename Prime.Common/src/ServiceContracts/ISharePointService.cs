/*
 * Declares the WCF contract for testing a SharePoint login and for reading or synchronizing
 * SharePoint configuration, categories, projects and topics. Seven of its eight operations take a
 * SharePointSettingsData, and most of those also take one or more SharePointData config objects.
 * RemoveSharePointAssignment needs only a Guid. Each operation declares PrimeServiceFault as its
 * typed fault.
 */
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.ServiceModel;

using Prime.DataContracts;
using Prime.DataObjects;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts
{
    [ServiceContract(Namespace = "http://timetracking.example", SessionMode = SessionMode.Allowed, ProtectionLevel = ProtectionLevel.None)]
    public interface ISharePointService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        string TestSharePointLogin(SharePointSettingsData settingsData);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<SharePointData> GetConfig(SharePointSettingsData settingsData);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<SharePointData> GetCategories(SharePointSettingsData settingsData, SharePointData masterCategoryConfig, SharePointData categoryConfig);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        string SynchronizeCategories(SharePointSettingsData settingsData, SharePointData masterCategoryConfig, SharePointData categoryConfig);
        /// <summary>
        /// masterCategoryId and categoryId are nullable, so a caller may pass either, both or
        /// neither.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<SharePointData> GetProjects(SharePointSettingsData settingsData, SharePointData projectConfig, int? masterCategoryId, int? categoryId);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        SharePointData GetProjectById(SharePointSettingsData settingsData, SharePointData projectConfig, Guid projectGuid);
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<SharePointData> GetTopics(SharePointSettingsData settingsData, SharePointData topicsConfig, SharePointData subTopicsConfig);
        /// <summary>
        /// The assignment is identified only by its Guid, with no settings object passed.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        string RemoveSharePointAssignment(Guid sharePointConnectGuid);
    }
}
