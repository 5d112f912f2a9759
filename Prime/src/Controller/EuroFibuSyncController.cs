/*
 * Loads the invalid EuroFibu positions from the web service into an
 * InvalidEuroFibuPositionController, tracks whether any of them were edited, and sends the
 * modified ones back in one batch. RefreshInvalidPositions fetches the list, with ignored
 * positions included when showIgnored is set. It then clears the changed flag and raises Refresh.
 * Edits reported through the inner controller's PositionChanged set the flag and raise Changed
 * only for the first edit since the last load or save. Save sends only positions in the Modifed
 * state, then accepts changes on every position.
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

  public class EuroFibuSyncController
    {
    public delegate void ContentsChangedHandler(object sender, EventArgs e);

    public delegate void RefreshHandler(object sender, EventArgs e);

    public event ContentsChangedHandler Changed;

    public event RefreshHandler Refresh;

    private readonly InvalidEuroFibuPositionController invalidPositionController =
      new InvalidEuroFibuPositionController();

    /// <summary>
    /// Set by RaiseChangedEvent and cleared by refresh and save; while it is true, further edits do
    /// not raise Changed again.
    /// </summary>
    private bool changed;

    private bool showIgnored;

    public bool HasChanges
      {
      get { return changed; }
      }

    public List<InvalidEuroFibuPosition> InvalidPositions
      {
      get { return invalidPositionController.Positions; }
      }

    public EuroFibuSyncController()
      {
      invalidPositionController.PositionChanged += OnInvalidPositionController_PositionChanged;
      }

    public void Initialize()
      {
      RefreshInvalidPositions();
      }

    public bool IsValid()
      {
      return true;
      }

    public void RefreshInvalidPositions()
      {
      // Each fetched record is wrapped in a new InvalidEuroFibuPosition, and the resulting list
      // replaces whatever the inner controller held.
      var positions = WebServiceCache.EuroFibuService.GetAllInvalid(showIgnored).ConvertAll(position => new InvalidEuroFibuPosition(position));

      invalidPositionController.Initialize(positions);
      changed = false;
      RaiseRefreshEvent();
      }

    public void Save()
      {
      BatchUpdateRequestBinarySerializable<EuroFibuPositionData> invalidPositions =
        new BatchUpdateRequestBinarySerializable<EuroFibuPositionData>();

      for (int i = 0; i < invalidPositionController.Positions.Count; i++)
        {
        if (invalidPositionController.Positions[i].State == EntityState.Modifed)
          {
          invalidPositions.ChangedObjects.Add(
            invalidPositionController.Positions[i].InternalData);
          }
        }

      // The service is called even when no position was modified, in which case the batch carries
      // no changed objects.
      WebServiceCache.EuroFibuService.EuroFibuPositionUpdateInvalid(invalidPositions);

      // AcceptChanges runs only after the service call returns, so if that call throws, the
      // positions keep their Modifed state and the flag stays set.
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

    private void OnInvalidPositionController_PositionChanged(object sender, EventArgs e)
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
