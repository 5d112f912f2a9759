/*
 * Lists RedMine time entries from the sync service, tracks edits to them, sends the modified ones
 * back, and reports the current sync state. RefreshInvalidPositions must run before Save or
 * DiscardChanged, because both walk TimeEntries, which stays null until then. OkLoaded is passed
 * to the entry fetch. Every property change on an entry sets HasChanges and raises Changed, with
 * no check for an earlier edit.
 */
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.ListObjects;
using Prime.Messaging.Binary;
using System.Collections.Generic;
using System.ComponentModel;

namespace Prime.Client.Controller
{
  public class RedMineSyncController
  {
    public delegate void ContentsChangedHandler();

    public bool HasChanges { get; set; }

    public event ContentsChangedHandler Changed;

    public int LastSyncState { get; set; }

    public List<RedMineTimeEntry> TimeEntries { get; set; }

    public string LatestStatusString
    {
      get
      {
        // The stored int is cast to the enum; any value other than Start or Success yields the
        // unknown text.
        RedMineSynchronizationState state = (RedMineSynchronizationState)LastSyncState;
        switch (state)
        {
          case RedMineSynchronizationState.Start:
            return "Der Import wird ausgeführt.";

          case RedMineSynchronizationState.Success:
            return "Bereit.";
        }

        return "[unbekannt]";
      }
    }

    public bool OkLoaded { get; set; }

    public void Save()
    {
      BatchUpdateRequestBinarySerializable<RedMineTimeEntryData> invalidPositions = new BatchUpdateRequestBinarySerializable<RedMineTimeEntryData>();

      foreach (RedMineTimeEntry entry in TimeEntries)
      {
        if (entry.State == EntityState.Modifed)
        {
          invalidPositions.ChangedObjects.Add(entry.InternalData);
        }
      }

      // The batch is sent even when no entry was modified; if this call throws, DiscardChanged is
      // skipped and HasChanges stays set.
      WebServiceCache.RedMineSyncService.UpdateIgnorePositions(invalidPositions);

      DiscardChanged();
    }

    /// <summary>
    /// Calls AcceptChanges on every entry and clears HasChanges; it is also the last step of Save.
    /// </summary>
    public void DiscardChanged()
    {
      foreach (var redminEntry in TimeEntries)
        redminEntry.AcceptChanges();

      HasChanges = false;
    }

    public void RefreshLatestState()
    {
      LastSyncState = WebServiceCache.RedMineSyncService.GetCurrentSyncState();
    }

    public void RefreshInvalidPositions()
    {
      // Replaces the list outright; the old entries keep their DataChanged handler, so editing one
      // of them still sets HasChanges.
      TimeEntries = new List<RedMineTimeEntry>();

      List<RedMineTimeEntryListData> data = WebServiceCache.RedMineSyncService.GetRedMineTimeEntries(OkLoaded);
      foreach (RedMineTimeEntryListData entry in data)
      {
        RedMineTimeEntry timeEntry = new RedMineTimeEntry(entry);
        timeEntry.PropertyChanged += DataChanged;
        TimeEntries.Add(timeEntry);
      }

      HasChanges = false;
    }

    private void DataChanged(object sender, PropertyChangedEventArgs e)
    {
      HasChanges = true;

      if (Changed != null)
        Changed();
    }

    public void StartManualImport()
    {
      // UserInfo must be loaded; this neither returns the service's answer nor refreshes
      // LastSyncState.
      WebServiceCache.RedMineSyncService.ManualSynchronization(CacheManager.Instance.UserInfo.Id);
    }
  }
}
