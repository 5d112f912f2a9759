/*
 * Loads the invalid Navision positions into an InvalidNavisionPositionController the same way the
 * EuroFibu controller does. Edits set a changed flag and raise Changed once, and Save sends the
 * Modifed positions back in a batch. It also keeps the latest sync record from the service, which
 * backs a nullable status and a German status text. It lets the current user request a manual
 * import, after which the latest state is read again. Initialize reads the sync state before it
 * loads the position list.
 */
using System;
using System.Collections.Generic;
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging.Binary;

namespace Prime.Client.Controller
  {

  public class NavisionSyncController
    {
    public delegate void ContentsChangedHandler(object sender, EventArgs e);

    public delegate void RefreshHandler(object sender, EventArgs e);

    public event ContentsChangedHandler Changed;

    public event RefreshHandler Refresh;

    private readonly InvalidNavisionPositionController invalidPositionController =
      new InvalidNavisionPositionController();

    private bool changed;

    /// <summary>
    /// The last sync record read from the service; it backs LatestStatus and LatestStatusString.
    /// </summary>
    private NavisionSync latestNavisionSync;

    private bool showIgnored;

    public bool HasChanges
      {
      get { return changed; }
      }

    public List<InvalidNavisionPosition> InvalidPositions
      {
      get { return invalidPositionController.Positions; }
      }

    /// <summary>
    /// Null until a sync record has been loaded, which lets callers tell an unknown state apart
    /// from a real status.
    /// </summary>
    public NavisionSyncStatus? LatestStatus
      {
      get
        {
        if (latestNavisionSync == null)
          {
          return null;
          }
        return latestNavisionSync.Status;
        }
      }

    public string LatestStatusString
      {
      get
        {
        if (latestNavisionSync != null)
          {
          // Start, the two manual-request states and Success each have a text; any other status,
          // or no record at all, falls through to the unknown text.
          switch (latestNavisionSync.Status)
            {
            case NavisionSyncStatus.Start:
              {
              return "Der Import für diese Gesellschaft wird ausgeführt.";
              }
            case NavisionSyncStatus.ManualRequest:
            case NavisionSyncStatus.RequestForwarded:
              {
              return "Manueller Import angefordert.";
              }
            case NavisionSyncStatus.Success:
              {
              return "Bereit.";
              }
            }
          }
        return "[unbekannt]";
        }
      }

    public NavisionSyncController()
      {
      invalidPositionController.PositionChanged += InvalidPositionControllerPositionChanged;
      }

    public void Initialize()
      {
      RefreshLatestState();
      RefreshInvalidPositions();
      }

    public bool IsValid()
      {
      return true;
      }

    public void RefreshInvalidPositions()
      {
      var positions = new List<InvalidNavisionPosition>();
      // Each record is wrapped into a new list, and that list replaces the inner controller's
      // contents.
      foreach (NavisionPositionData position in WebServiceCache.NavisionService.GetInvalidNavisionPositions(showIgnored))
        {
        positions.Add(new InvalidNavisionPosition(position));
        }

      invalidPositionController.Initialize(positions);
      changed = false;
      RaiseRefreshEvent();
      }

    public void RefreshLatestState()
      {
      NavisionSyncData navisionSync = WebServiceCache.NavisionService.GetLatest();
      // A null reply keeps the earlier record instead of clearing it, so the status can still show
      // the previous sync.
      if (navisionSync != null)
        {
        latestNavisionSync = new NavisionSync(navisionSync);
        }
      }

    public void Save()
      {
      BatchUpdateRequestBinarySerializable<NavisionPositionData> invalidPositions =
        new BatchUpdateRequestBinarySerializable<NavisionPositionData>();

      for (int i = 0; i < invalidPositionController.Positions.Count; i++)
        {
        if (invalidPositionController.Positions[i].State == EntityState.Modifed)
          {
          invalidPositions.ChangedObjects.Add(
            invalidPositionController.Positions[i].InternalData);
          }
        }

      // The service is called even when the batch is empty; AcceptChanges and the flag reset
      // follow only if this call returns.
      WebServiceCache.NavisionService.BatchUpdateInvalidNavisionPositions(invalidPositions);

      for (int i = 0; i < invalidPositionController.Positions.Count; i++)
        {
        invalidPositionController.Positions[i].AcceptChanges();
        }
      changed = false;
      }

    public void ShowIgnoredPositions(bool show)
      {
      showIgnored = show;
      RefreshInvalidPositions();
      }

    /// <summary>
    /// Returns the service's answer, and the state is re-read whatever that answer is, so the
    /// status texts show the server's view right after the request.
    /// </summary>
    public bool StartManualImport()
      {
      // UserInfo is dereferenced without a null check, so a user must already be loaded in the
      // cache.
      Employee userInfo = CacheManager.Instance.UserInfo;
      bool result = WebServiceCache.NavisionService.StartManualSync(userInfo.Id);
      RefreshLatestState();
      return result;
      }

    /// <summary>
    /// Raises Changed only for the first edit since the last load or save.
    /// </summary>
    private void InvalidPositionControllerPositionChanged(object sender, EventArgs e)
      {
      if (!changed)
        {
        RaiseChangedEvent();
        }
      }

    private void RaiseChangedEvent()
      {
      changed = true;
      if (Changed != null)
        {
        Changed(this, new EventArgs());
        }
      }

    private void RaiseRefreshEvent()
      {
      if (Refresh != null)
        {
        Refresh(this, new EventArgs());
        }
      }
    }
  }
