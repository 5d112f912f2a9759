/*
 * Wraps a travel country record with its name, sleeping costs and default flag, raising
 * PropertyChanged only when a value actually changes. New countries get a fresh record marked new,
 * loaded ones wrap the given record without setting the state, and SetIsDeleted marks the entity
 * Deleted.
 */
using Prime.Common;
using Prime.DataObjects;
using System;

namespace Prime.Entities.TravelCosts
{
  /// <summary>
  /// Represents the TravelCountry for a trip.
  /// </summary>
  [Serializable]
  public class TravelCountry : EntityBase
  {
    private readonly TravelCountryData data;
    #region constructors
    public TravelCountry()
    {
      this.data = new TravelCountryData();
      this.MarkAsNew();
    }

    public TravelCountry(TravelCountryData dataObject)
    {
      // The record is shared, not copied, so edits made through InternalData bypass the change
      // notifications.
      this.data = dataObject;
    }
    #endregion

    #region properties

    #region int Id
    public int Id
    {
      get
      {
        return data.Id;
      }
      set 
      {
        if (this.data.Id != value)
        {
          this.data.Id = value;
          SetPropertyChanged("Id");
        }
      }
    }
    #endregion

    #region string Name
    public string Name
    {
      get
      {
        return data.Name;
      }
      set
      {
        if (this.data.Name != value)
        {
          this.data.Name = value;
          SetPropertyChanged("Name");
        }
      }
    }
    #endregion

    #region decimal SleepingCosts
    public decimal SleepingCosts
    {
      get
      {
        return data.SleepingCosts;
      }
      set
      {
        // Decimal comparison is numeric, so replacing 10.0 with 10.00 raises no change.
        if (this.data.SleepingCosts != value)
        {
          this.data.SleepingCosts = value;
          SetPropertyChanged("SleepingCosts");
        }
      }
    }
    #endregion

    #region bool IsDefault
    public bool IsDefault
    {
      get
      {
        return data.IsDefault;
      }
      set
      {
        if (this.data.IsDefault != value)
        {
          this.data.IsDefault = value;
          SetPropertyChanged("IsDefault");
        }
      }
    }
    #endregion
    
    #region Other
    public TravelCountryData InternalData
    {
      get { return this.data; }
    }
    #endregion




    #endregion

    public void SetIsDeleted()
    {
      State = EntityState.Deleted;
    }
  }
}
