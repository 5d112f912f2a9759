/*
 * Wraps a travel vehicle record holding a name, a distance amount, an optional traveler amount and
 * a default flag, and raises PropertyChanged only when a value differs from the stored one. The
 * parameterless constructor builds a fresh record and marks it new; the other wraps an existing
 * record without setting the state. SetIsDeleted only switches the entity state to Deleted.
 */
using Prime.Common;
using Prime.DataObjects;
using System;

namespace Prime.Entities.TravelCosts
{
  /// <summary>
  /// Represents the TravelVehicle for a trip.
  /// </summary>
  [Serializable]
  public class TravelVehicle : EntityBase
  {
    private readonly TravelVehicleData data;
    #region constructors
    public TravelVehicle()
    {
      this.data = new TravelVehicleData();
      this.MarkAsNew();
    }

    public TravelVehicle(TravelVehicleData dataObject)
    {
      // Wraps the given record as is; InternalData returns this same instance, so writes through
      // it skip the change notifications.
      this.data = dataObject;
    }
    #endregion
    
    #region properties

    #region int Id
    public int Id
    {
      get
      {
        return this.data.Id;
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

    #region decimal DistanceAmount
    public decimal DistanceAmount
    {
      get
      {
        return data.DistanceAmount;
      }
      set
      {
        if (this.data.DistanceAmount != value)
        {
          this.data.DistanceAmount = value;
          SetPropertyChanged("DistanceAmount");
        }
      }
    }
    #endregion

    #region decimal? TravelerAmount
    public decimal? TravelerAmount
    {
      get
      {
        return data.TravelerAmount;
      }
      set
      {
        // TravelerAmount may be null; lifted != treats null to null as no change and null to any
        // number, including 0, as a change.
        if (this.data.TravelerAmount != value)
        {
          this.data.TravelerAmount = value;
          SetPropertyChanged("TravelerAmount");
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
    public TravelVehicleData InternalData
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
