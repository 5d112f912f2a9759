/*
 * Wraps a travel constraint record, made of a duration range, a default amount and a country id,
 * and raises PropertyChanged only for values that really change. The parameterless constructor
 * creates a fresh record and marks it new, while a loaded record is wrapped without touching the
 * state. SetIsDeleted sets the state to Deleted.
 */
using Prime.Common;
using Prime.DataObjects;
using System;

namespace Prime.Entities.TravelCosts
{
  /// <summary>
  /// Represents the TravelConstrain for a trip.
  /// </summary>
  [Serializable]
  public class TravelConstrain : EntityBase
  {
    private readonly TravelConstrainData data;
    #region constructors
    public TravelConstrain()
    {
      this.data = new TravelConstrainData();
      this.MarkAsNew();
    }

    public TravelConstrain(TravelConstrainData dataObject)
    {
      // Wraps the given record without setting State; its fields are shared with anyone holding
      // InternalData.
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
        if(this.data.Id != value)
        {
          this.data.Id = value;
          SetPropertyChanged("Id");
        }
      }
    }
    #endregion

    #region decimal? MinDuration
    public decimal? MinDuration
    {
      get
      {
        return data.MinDuration;
      }
      set
      {
        // Nullable values compare with lifted !=, so null against null counts as equal, while null
        // against 0 counts as a change and raises "MinDuration"; MaxDuration behaves the same.
        if (this.data.MinDuration != value)
        {
          this.data.MinDuration = value;
          SetPropertyChanged("MinDuration");
        }
      }
    }
    #endregion

    #region decimal? MaxDuration
    public decimal? MaxDuration
    {
      get
      {
        return data.MaxDuration;
      }
      set
      {
        if (this.data.MaxDuration != value)
        {
          this.data.MaxDuration = value;
          SetPropertyChanged("MaxDuration");
        }
      }
    }
    #endregion

    #region decimal DefaultAmount
    public decimal DefaultAmount
    {
      get
      {
        return data.DefaultAmount;
      }
      set
      {
        if (this.data.DefaultAmount != value)
        {
          this.data.DefaultAmount = value;
          SetPropertyChanged("DefaultAmount");
        }
      }
    }
    #endregion

    #region int CountryId
    public int CountryId
    {
      get
      {
        return data.CountryId;
      }
      set
      {
        if (this.data.CountryId != value)
        {
          this.data.CountryId = value;
          SetPropertyChanged("CountryId");
        }
      }
    }
    #endregion

    #region Other
    public TravelConstrainData InternalData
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
