/*
 * Holds the editable pay scale list behind a grid. LoadData copies the cached pay scales into
 * PayScale objects and wraps each one in a BindablePayScale inside a BindingList. New rows added
 * through that list get the next position number. A property change on any row sets HasChanges and
 * is forwarded through PropertyChanged. A change to IsDefault also updates the other rows: setting
 * it clears every other row, and clearing it sets the first other row. Save sends the non-deleted
 * scales, together with the cached list, to the cache manager and reloads on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Documents.Excel;
using Prime.Client.Caching;
using Prime.Client.Entities;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Common;
using Prime.Entities;

namespace Prime.Client.Controller
  {
  public class PayScalesController : INotifyPropertyChanged
    {
    public bool HasChanges { get; set; }

    public string PayScaleDescription { get; set; }

    public BindingList<BindablePayScale> BindablePayScales { get; set; }

    public List<PayScale> PayScales { get; set; }

    public void LoadData(bool reload)
      {
      // Both lists are rebuilt on every load; the -= before += attaches AddingNew only once.
      BindablePayScales = new BindingList<BindablePayScale>();
      PayScales = new List<PayScale>();
      BindablePayScales.AllowEdit = true;
      BindablePayScales.AllowNew = true;
      BindablePayScales.AllowRemove = true;
      BindablePayScales.AddingNew -= PayScalesAddingNew;
      BindablePayScales.AddingNew += PayScalesAddingNew;

      // GetClones is switched on only around this Refresh and GetAll and is switched off again
      // before the rows are built.
      CacheManager.Instance.PayScaleCache.GetClones = true;
      CacheManager.Instance.PayScaleCache.Refresh(reload);
      List<PayScaleData> pd = CacheManager.Instance.PayScaleCache.GetAll();
      CacheManager.Instance.PayScaleCache.GetClones = false;

      foreach (PayScaleData psd in pd)
        {
        BindablePayScales.Add(AddPayScale(new PayScale(psd)));
        }
      }

    private BindablePayScale AddPayScale(PayScale payScale)
      {
      // A scale without a description takes PayScaleDescription as its description.
      if (string.IsNullOrEmpty(payScale.Description))
        {
        payScale.Description = PayScaleDescription;
        }
      BindablePayScale bindablePayScale = new BindablePayScale(payScale);
      bindablePayScale.PropertyChanged += PayScaleControllerPropertyChanged;
      PayScales.Add(payScale);
      return bindablePayScale;
      }

    /// <summary>
    /// The scan runs after AddPayScale has put the new scale into PayScales, so it also sees the
    /// new scale's initial Position; with existing positions 1, 2 and 5 and a lower initial value,
    /// the new row gets 6.
    /// </summary>
    private void PayScalesAddingNew(object sender, AddingNewEventArgs e)
      {
      try
        {
        e.NewObject = AddPayScale(new PayScale());
        int position = 0;
        foreach (PayScale payScale in PayScales)
          {
          if (payScale.Position > position)
            {
            position = payScale.Position;
            }
          }
        position++;
        ((BindablePayScale) e.NewObject).SetPosition(position);
        }
      catch (Exception ex)
        {
        // Failures go to Globals.HandleException instead of propagating into the BindingList.
        Globals.HandleException(ex, string.Empty, false);
        }
      }

    public BatchUpdateResult<PayScaleData> Save()
      {
      List<PayScaleData> updatedPayScaleData = new List<PayScaleData>();

      foreach (PayScale payScale in PayScales)
        {
        // Event ansdchreiben entfernen.
        payScale.PropertyChanged -= PayScaleControllerPropertyChanged;

        // Every scale that is not deleted is sent, together with the full cached list; the cache
        // marks each cached scale missing from what is sent as deleted.
        if (payScale.State != EntityState.Deleted)
          {
          updatedPayScaleData.Add(payScale.InternalData);
          }
        }
      // The cached list is passed as it stands before any reload. The handlers removed in the loop
      // above are attached again only through LoadData, which runs on success.
      BatchUpdateResult<PayScaleData> result = CacheManager.Instance.BatchUpdatePayScales(updatedPayScaleData,
        CacheManager.Instance.PayScaleCache.GetAll());
      if (result.Result)
        {
        HasChanges = false;
        LoadData(false);
        }

      return result;
      }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Re-entry guard: if setting IsDefault on the other rows raises this handler again, those
    /// nested calls return at once, so they neither cascade nor set HasChanges.
    /// </summary>
    private bool noUpdate;

    public void PayScaleControllerPropertyChanged(object sender, PropertyChangedEventArgs e)
      {
      if (noUpdate)
        {
        return;
        }

      if (e.PropertyName == "IsDefault")
        {
        noUpdate = true;
        BindablePayScale payScale = (BindablePayScale) sender;
        if (payScale.IsDefault)
          {
          foreach (BindablePayScale payScaleModel in BindablePayScales)
            {
            if (payScaleModel.GetPayScaleId() != payScale.GetPayScaleId())
              {
              payScaleModel.IsDefault = false;
              }
            }
          }
        else
          {
          // Clearing the default hands it to the first other row in list order; if there is only
          // one row, no row stays the default.
          foreach (BindablePayScale payScaleModel in BindablePayScales)
            {
            if (payScaleModel.GetPayScaleId() != payScale.GetPayScaleId())
              {
              payScaleModel.IsDefault = true;
              break;
              }
            }
          }
        noUpdate = false;
        }

      // Runs for every property, IsDefault included, after the other rows have been adjusted.
      HasChanges = true;
      if (PropertyChanged != null)
        {
        PropertyChanged(sender, e);
        }
      }
    }
  }
