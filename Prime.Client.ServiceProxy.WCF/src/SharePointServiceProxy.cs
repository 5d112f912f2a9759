/*
 * Client-side proxy for the SharePoint service contract. Every method builds a lambda that calls
 * the contract operation of the same name with the caller's arguments, in the same order. It
 * passes that lambda to the inherited Invoke and returns the result. No validation or
 * transformation happens here, so null or invalid settings reach the service as given.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Prime.DataObjects;
using Prime.ServiceContracts;

namespace Prime.Client.ServiceProxy.WCF
{
    [DebuggerStepThrough]
    public class SharePointServiceProxy : ClientProxyBase<ISharePointService>, ISharePointService
    {
        /// <summary>
        /// The result string comes back from the service unchanged and is not interpreted here.
        /// </summary>
        public string TestSharePointLogin(SharePointSettingsData settingsData)
        {
            return Invoke(s=>s.TestSharePointLogin(settingsData));
        }

        public List<SharePointData> GetConfig(SharePointSettingsData settingsData)
        {
            return Invoke(s => s.GetConfig(settingsData));
        }

        /// <summary>
        /// The two configuration objects go to the service in their declared order, so mixing them
        /// up at the call site mixes them up at the service too.
        /// </summary>
        public List<SharePointData> GetCategories(SharePointSettingsData settingsData, SharePointData masterCategoryConfig, SharePointData categoryConfig)
        {
            return Invoke(s => s.GetCategories(settingsData, masterCategoryConfig, categoryConfig));
        }

        public string SynchronizeCategories(SharePointSettingsData settingsData, SharePointData masterCategoryConfig, SharePointData categoryConfig)
        {
            return Invoke(s => s.SynchronizeCategories(settingsData, masterCategoryConfig, categoryConfig));
        }

        /// <summary>
        /// A null masterCategoryId or categoryId is forwarded as null, not replaced with a default.
        /// </summary>
        public List<SharePointData> GetProjects(SharePointSettingsData settingsData, SharePointData projectConfig, int? masterCategoryId, int? categoryId)
        {
            return Invoke(s => s.GetProjects(settingsData, projectConfig, masterCategoryId, categoryId));
        }

        public SharePointData GetProjectById(SharePointSettingsData settingsData, SharePointData projectConfig, Guid projectGuid)
        {
            return Invoke(s => s.GetProjectById(settingsData, projectConfig, projectGuid));
        }

        public List<SharePointData> GetTopics(SharePointSettingsData settingsData, SharePointData topicsConfig, SharePointData subTopicsConfig)
        {
            return Invoke(s => s.GetTopics(settingsData, topicsConfig, subTopicsConfig));
        }

        /// <summary>
        /// This lambda names its parameter service rather than s, but it works the same way as the
        /// other methods.
        /// </summary>
        public string RemoveSharePointAssignment(Guid sharePointConnectGuid)
        {
            return Invoke(service => service.RemoveSharePointAssignment(sharePointConnectGuid));
        }
    }
}
