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
  /// <summary>
  /// The BlueAnt counterpart of RedMineSyncController: loads the imported time entries, tracks
  /// the Ignore flags the user sets and sends the changed ones back.
  /// </summary>
  public class BlueAntSyncController
  {
    public delegate void ContentsChangedHandler();

    public bool HasChanges { get; set; }

    public event ContentsChangedHandler Changed;

    public BlueAntSynchronizationState LastSyncState { get; set; }

    public List<BlueAntTimeEntry> TimeEntries { get; set; }

    /// <summary>
    /// Whether the entries marked as ignored were loaded as well.
    /// </summary>
    public bool IgnoreLoaded { get; set; }

    /// <summary>
    /// Whether the successfully imported entries were loaded as well.
    /// </summary>
    public bool OkLoaded { get; set; }

    public string LatestStatusString
    {
      get
      {
        switch (LastSyncState)
        {
          case BlueAntSynchronizationState.Start:
            return "Der Import wird ausgeführt.";
          case BlueAntSynchronizationState.Success:
            return "Bereit.";
          case BlueAntSynchronizationState.Failure:
            return "Bereit. Der letzte Import ist fehlgeschlagen.";
        }

        return "[unbekannt]";
      }
    }

    public BlueAntSyncController()
    {
      TimeEntries = new List<BlueAntTimeEntry>();
    }

    public void Save()
    {
      var invalidPositions = new BatchUpdateRequestBinarySerializable<BlueAntTimeEntryData>();

      foreach (BlueAntTimeEntry entry in TimeEntries)
      {
        if (entry.State == EntityState.Modifed)
          invalidPositions.ChangedObjects.Add(entry.InternalData);
      }

      WebServiceCache.BlueAntSyncService.UpdateIgnorePositions(invalidPositions);

      DiscardChanged();
    }

    public void DiscardChanged()
    {
      foreach (var entry in TimeEntries)
        entry.AcceptChanges();

      HasChanges = false;
    }

    public void RefreshLatestState()
    {
      LastSyncState = (BlueAntSynchronizationState)WebServiceCache.BlueAntSyncService.GetCurrentSyncState();
    }

    public void RefreshInvalidPositions()
    {
      // The service takes the two flags in this order: ignored entries, then successful ones.
      List<BlueAntTimeEntryListData> data = WebServiceCache.BlueAntSyncService.GetBlueAntTimeEntries(IgnoreLoaded, OkLoaded);
      Fill(data);
    }

    /// <summary>
    /// Replaces the entries with the given rows; attaching the handlers does not count as a change.
    /// </summary>
    public void Fill(IEnumerable<BlueAntTimeEntryListData> data)
    {
      TimeEntries = new List<BlueAntTimeEntry>();
      foreach (BlueAntTimeEntryListData row in data)
      {
        var timeEntry = new BlueAntTimeEntry(row);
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
      WebServiceCache.BlueAntSyncService.ManualSynchronization(CacheManager.Instance.UserInfo.Id);
    }
  }
}
