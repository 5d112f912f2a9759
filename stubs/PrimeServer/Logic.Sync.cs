// Stand-in for the Prime application server, written from this repository's callers: the synchronisations with
// outside systems (RedMine, BlueAnt, Navision, EuroFibu, Active Directory, Primavera, SharePoint). The stand-in
// reaches none of them: it answers from the store. Sync states, requested syncs, entries and mappings are stored rows
// (empty lists when none are stored); a manual sync is recorded as a row, not carried out.
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.Common;
using Prime.Common.PrimaVera;
using Prime.DataObjects;
using Prime.ListObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;

namespace PrimeServer
{
    public partial class Logic
    {
        /// <summary>A new T with the values of the properties of <paramref name="source"/> that have its name and type.</summary>
        static T SyncRow<T>(object source) where T : new()
        {
            var copy = new T();
            CopyValues(source, copy);
            return copy;
        }

        string EntryCustomer(int? id) { return id == null ? null : store.Find<CustomerData>(id.Value)?.Name; }
        string EntryProject(int? id) { return id == null ? null : store.Find<ProjectData>(id.Value)?.Name; }
        string EntryEmployee(int? id) { return id == null ? null : store.Find<EmployeeData>(id.Value)?.Name; }
        string EntryActivity(Guid? guid) { return guid == null ? null : store.All<ActivityTypeData>().FirstOrDefault(a => a.Guid == guid)?.Name; }

        // --- RedMine: imported time entries (RedMineTimeEntryData) and the imports (RedMineSynchronizationData).
        // The list shows "Ok" for a successful entry (FormRedMineSync filters on it); ignored entries always come along.

        public List<RedMineTimeEntryListData> RedMineSyncService_GetRedMineTimeEntries(bool includeSuccessfull)
        {
            return store.All<RedMineTimeEntryData>()
                .Where(e => !e.IsDeleted && (includeSuccessfull || e.SyncState != (int)RedMineTimeRecordSynchronizationState.Success))
                .Select(e =>
                {
                    var row = SyncRow<RedMineTimeEntryListData>(e);
                    row.SyncState = e.SyncState == (int)RedMineTimeRecordSynchronizationState.Success ? "Ok" : ((RedMineTimeRecordSynchronizationState)e.SyncState).ToString();
                    row.PrimeCustomer = EntryCustomer(e.PrimeCustomerId);
                    row.PrimeProject = EntryProject(e.PrimeProjectId);
                    row.PrimeActivity = EntryActivity(e.PrimeActivityId);
                    row.PrimeEmployee = EntryEmployee(e.PrimeEmployeeId);
                    return row;
                }).ToList();
        }

        /// <summary>The state of the latest import; Success (ready) while none is stored.</summary>
        public int RedMineSyncService_GetCurrentSyncState()
        {
            return store.All<RedMineSynchronizationData>().OrderBy(s => s.Date).ThenBy(s => s.Id).LastOrDefault()?.State ?? (int)RedMineSynchronizationState.Success;
        }

        /// <summary>Recorded as an import by the user that found nothing to fetch (there is no RedMine here).</summary>
        public void RedMineSyncService_ManualSynchronization(int userId)
        {
            store.Insert(new RedMineSynchronizationData { State = (int)RedMineSynchronizationState.Success, Date = DateTime.Now, CreatedBy = userId });
        }

        /// <summary>The client sends the entries rebuilt from the list (without the Prime ids and the state): only
        /// the Ignore flag is taken over, onto the stored entry with the same RedMineId.</summary>
        public void RedMineSyncService_UpdateIgnorePositions(BatchUpdateRequestBinarySerializable<RedMineTimeEntryData> updateMessage)
        {
            foreach (var changed in updateMessage.ChangedObjects.Cast<RedMineTimeEntryData>())
                foreach (var stored in store.All<RedMineTimeEntryData>().Where(e => e.RedMineId == changed.RedMineId)) stored.Ignore = changed.Ignore;
        }

        // --- BlueAnt: as RedMine. BlueAntSyncController passes the flags as (ignored entries, successful entries).

        public BinarySerializableList<BlueAntTimeEntryListData> BlueAntSyncService_GetBlueAntTimeEntries(bool includeIgnored, bool includeSuccessful)
        {
            return store.All<BlueAntTimeEntryData>()
                .Where(e => !e.IsDeleted && (includeIgnored || !e.Ignore) && (includeSuccessful || e.SyncState != (int)BlueAntTimeRecordSynchronizationState.Success))
                .Select(e =>
                {
                    var row = SyncRow<BlueAntTimeEntryListData>(e);
                    row.SyncStateDescription = e.SyncState == (int)BlueAntTimeRecordSynchronizationState.Success ? "Ok" : ((BlueAntTimeRecordSynchronizationState)e.SyncState).ToString();
                    row.PrimeCustomer = EntryCustomer(e.PrimeCustomerId);
                    row.PrimeProject = EntryProject(e.PrimeProjectId);
                    row.PrimeActivity = EntryActivity(e.PrimeActivityId);
                    row.PrimeEmployee = EntryEmployee(e.PrimeEmployeeId);
                    return row;
                }).ToList();
        }

        public int BlueAntSyncService_GetCurrentSyncState()
        {
            return store.All<BlueAntSynchronizationData>().OrderBy(s => s.Date).ThenBy(s => s.Id).LastOrDefault()?.State ?? (int)BlueAntSynchronizationState.Success;
        }

        public void BlueAntSyncService_ManualSynchronization(int userId)
        {
            store.Insert(new BlueAntSynchronizationData { State = (int)BlueAntSynchronizationState.Success, Date = DateTime.Now, CreatedBy = userId });
        }

        public void BlueAntSyncService_UpdateIgnorePositions(BatchUpdateRequestBinarySerializable<BlueAntTimeEntryData> updateMessage)
        {
            foreach (var changed in updateMessage.ChangedObjects.Cast<BlueAntTimeEntryData>())
                foreach (var stored in store.All<BlueAntTimeEntryData>().Where(e => e.BlueAntId == changed.BlueAntId)) stored.Ignore = changed.Ignore;
        }

        // --- Navision: the syncs (NavisionSyncData); a manual import is kept as a request, which nothing here forwards.

        public NavisionSyncData NavisionService_GetLatest()
        {
            return store.All<NavisionSyncData>().OrderBy(s => s.Date).ThenBy(s => s.SyncId).LastOrDefault();
        }

        /// <summary>Not while a sync runs or a request is pending.</summary>
        public bool NavisionService_StartManualSync(int user)
        {
            var latest = NavisionService_GetLatest();
            if (latest != null && new[] { NavisionSyncStatus.Start, NavisionSyncStatus.ManualRequest, NavisionSyncStatus.RequestForwarded }.Contains((NavisionSyncStatus)latest.Status))
                return false;
            var syncs = store.All<NavisionSyncData>();
            store.Insert(new NavisionSyncData
            {
                Date = DateTime.Now, IsManual = true, Status = (byte)NavisionSyncStatus.ManualRequest, CreatedBy = user,
                SyncId = syncs.Count == 0 ? 1 : syncs.Max(s => s.SyncId) + 1
            });
            return true;
        }

        /// <summary>The stored positions that aren't valid; ignored ones only when asked for.</summary>
        public BinarySerializableList<NavisionPositionData> NavisionService_GetInvalidNavisionPositions(bool includeIgnored)
        {
            return store.All<NavisionPositionData>().Where(p => !p.IsValid && (includeIgnored || !p.IsIgnored)).ToList();
        }

        // --- EuroFibu: the invalid positions the user marked.

        public List<EuroFibuPositionData> EuroFibuService_GetAllInvalid(bool includeIgnored)
        {
            return store.All<EuroFibuPositionData>().Where(p => !p.IsValid && (includeIgnored || !p.IsIgnored)).ToList();
        }

        public void EuroFibuService_EuroFibuPositionUpdateInvalid(BatchUpdateRequestBinarySerializable<EuroFibuPositionData> euroFibuPositionUpdateMessage)
        {
            generic.Save(typeof(void), typeof(EuroFibuPositionData), new object[] { euroFibuPositionUpdateMessage }, false);
        }

        // --- Active Directory: the mapping of employee fields to directory fields, in Position order.

        public BinarySerializableList<ActiveDirectoryMappingData> ActiveDirectorySyncService_GetMappings()
        {
            return store.All<ActiveDirectoryMappingData>().OrderBy(m => m.Position).ToList();
        }

        /// <summary>Employee field -> (directory field, sync): FormActiveDirectoryMassSync sends the changed
        /// mappings only, a removed one with an empty directory field.</summary>
        public void ActiveDirectorySyncService_UpdateMapping(List<KeyValuePair<string, KeyValuePair<string, bool>>> data)
        {
            var mappings = store.All<ActiveDirectoryMappingData>();
            foreach (var change in data ?? new List<KeyValuePair<string, KeyValuePair<string, bool>>>())
            {
                var mapping = mappings.FirstOrDefault(m => m.EmployeefieldName == change.Key);
                if (string.IsNullOrEmpty(change.Value.Key))
                {
                    mappings.Remove(mapping);
                    continue;
                }
                if (mapping == null)
                    mappings.Add(mapping = new ActiveDirectoryMappingData { EmployeefieldName = change.Key, Position = mappings.Count == 0 ? 1 : mappings.Max(m => m.Position) + 1 });
                mapping.ActiveDirectoryNameField = change.Value.Key;
                mapping.DoSync = change.Value.Value;
            }
            store.Replace(mappings);
        }

        // --- Primavera: change sets (PrimaveraChangeSetData, newest first), project mappings and the projects
        // (PrimaveraProjectData, by Code) are stored rows. A sync is recorded as a finished change set.

        IEnumerable<PrimaveraChangeSetData> PrimaveraChangeSets { get { return store.All<PrimaveraChangeSetData>().OrderByDescending(c => c.Created); } }

        /// <summary>Without project updates: the latest complete sync (FormPrimaveraSync shows its date).</summary>
        public PrimaveraChangeSetData PrimaveraSyncService_GetLatestChangeSet(bool includeProjectUpdates)
        {
            return PrimaveraChangeSets.FirstOrDefault(c => includeProjectUpdates || c.PrimeProjectId == null);
        }

        public BinarySerializableList<PrimaveraChangeSetData> PrimaveraSyncService_GetLatestChangeSets(int count)
        {
            return PrimaveraChangeSets.Take(count).ToList();
        }

        public BinarySerializableList<PrimaveraProjectMappingData> PrimaveraSyncService_GetProjectMappings()
        {
            return store.All<PrimaveraProjectMappingData>();
        }

        public SynchronisationResult PrimaveraSyncService_UpdateAll(int userId, bool async)
        {
            return RecordChangeSet(null, userId);
        }

        public SynchronisationResult PrimaveraSyncService_UpdateProject(string projectCode, int userId, bool async)
        {
            var project = store.All<PrimaveraProjectData>().FirstOrDefault(p => string.Equals(p.Code, projectCode, StringComparison.OrdinalIgnoreCase));
            if (project == null) return new SynchronisationResult(Guid.Empty, SynchronisationError.ProjectNotFound);
            return RecordChangeSet(project.PrimeProjectId, userId);
        }

        /// <summary>A change set whose status is neither Finished nor Error still runs (FormPrimaveraSync reads it so).</summary>
        SynchronisationResult RecordChangeSet(int? projectId, int userId)
        {
            var latest = PrimaveraSyncService_GetLatestChangeSet(true);
            if (latest != null && latest.Status != (int)SyncronizationAction.Finished && latest.Status != (int)SyncronizationAction.Error)
                return new SynchronisationResult(latest.Guid, SynchronisationError.InProgress);
            var changeSet = (PrimaveraChangeSetData)store.Insert(new PrimaveraChangeSetData { Created = DateTime.Now, PrimeProjectId = projectId, Status = (int)SyncronizationAction.Finished, UserId = userId });
            return new SynchronisationResult(changeSet.Guid, SynchronisationError.Ok);
        }

        public ChangeInformation PrimaveraChangeSetService_CanDeleteList(List<PrimaveraChangeSetData> data)
        {
            var info = new ChangeInformation(PrimeSelectionType.PrimaveraChangeSet, string.Empty, ChangeTypes.Deletable);
            foreach (var changeSet in data ?? new List<PrimaveraChangeSetData>()) info.AddDetail(generic.CanDelete(typeof(PrimaveraChangeSetData), changeSet.Guid));
            return info;
        }

        // --- SharePoint: the stored SharePointData rows stand for the site. Rows without GUID are its configuration
        // (one entry per list: master categories, categories, projects, topics, sub topics); rows with GUID are the
        // list items, and an item's children are the items whose URL continues its URL by one path segment.

        static bool IsSharePointChild(SharePointData parent, SharePointData item)
        {
            var prefix = (parent.URL ?? string.Empty).TrimEnd('/') + "/";
            var url = (item.URL ?? string.Empty).TrimEnd('/');
            return url.Length > prefix.Length && url.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && url.IndexOf('/', prefix.Length) < 0;
        }

        /// <summary>Copies of the items of a type, each with its children of <paramref name="childType"/>.</summary>
        List<SharePointData> SharePointItems(SharePointDataType type, SharePointDataType? childType)
        {
            var items = store.All<SharePointData>().Where(d => d.GUID != Guid.Empty).OrderBy(d => d.ID).ToList();
            return items.Where(d => d.DataType == type).Select(d =>
            {
                var node = SyncRow<SharePointData>(d);
                node.SubData = childType == null ? new List<SharePointData>()
                    : items.Where(c => c.DataType == childType && IsSharePointChild(d, c)).Select(SyncRow<SharePointData>).ToList();
                return node;
            }).ToList();
        }

        /// <summary>"OK" is what the settings dialog takes for a login (the stand-in's site is the store).</summary>
        public string SharePointService_TestSharePointLogin(SharePointSettingsData settingsData)
        {
            return Uri.TryCreate(settingsData?.Url, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                ? "OK" : "Not a SharePoint URL: " + settingsData?.Url;
        }

        public List<SharePointData> SharePointService_GetConfig(SharePointSettingsData settingsData)
        {
            return store.All<SharePointData>().Where(d => d.GUID == Guid.Empty).OrderBy(d => d.ID).Select(d => { var c = SyncRow<SharePointData>(d); c.SubData = new List<SharePointData>(); return c; }).ToList();
        }

        /// <summary>The master categories, each with its categories.</summary>
        public List<SharePointData> SharePointService_GetCategories(SharePointSettingsData settingsData, SharePointData masterCategoryConfig, SharePointData categoryConfig)
        {
            return SharePointItems(SharePointDataType.MasterCategory, SharePointDataType.Category);
        }

        /// <summary>Nothing to synchronise against: recorded in the log; "OK" when the login and both lists are given.</summary>
        public string SharePointService_SynchronizeCategories(SharePointSettingsData settingsData, SharePointData masterCategoryConfig, SharePointData categoryConfig)
        {
            var login = SharePointService_TestSharePointLogin(settingsData);
            if (login != "OK") return login;
            if (masterCategoryConfig == null || categoryConfig == null) return "The SharePoint configuration names no master category or category list.";
            Console.WriteLine("SharePoint category synchronisation requested by {0} for {1}: recorded, not carried out", CurrentUser.UserName, settingsData.Url);
            return "OK";
        }

        /// <summary>The projects below the master category or the category with the given ID.</summary>
        public List<SharePointData> SharePointService_GetProjects(SharePointSettingsData settingsData, SharePointData projectConfig, int? masterCategoryId, int? categoryId)
        {
            var parentId = masterCategoryId ?? categoryId;
            var parent = parentId == null ? null : store.All<SharePointData>().FirstOrDefault(d => d.GUID != Guid.Empty && d.ID == parentId);
            return SharePointItems(SharePointDataType.Projects, null).Where(p => parentId == null || (parent != null && IsSharePointChild(parent, p))).ToList();
        }

        public SharePointData SharePointService_GetProjectById(SharePointSettingsData settingsData, SharePointData projectConfig, Guid projectGuid)
        {
            return SharePointItems(SharePointDataType.Projects, null).FirstOrDefault(p => p.GUID == projectGuid);
        }

        /// <summary>The items of the first list's type (topics, or sub topics as ProjectController asks), each with
        /// its children of the second list's type.</summary>
        public List<SharePointData> SharePointService_GetTopics(SharePointSettingsData settingsData, SharePointData topicsConfig, SharePointData subTopicsConfig)
        {
            if (topicsConfig == null) return new List<SharePointData>();
            var childType = subTopicsConfig == null || subTopicsConfig.DataType == SharePointDataType.None ? (SharePointDataType?)null : subTopicsConfig.DataType;
            return SharePointItems(topicsConfig.DataType, childType);
        }
    }
}
