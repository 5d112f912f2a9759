/*
 * Wraps a travel category record and exposes its fields as properties that raise PropertyChanged
 * only when a value actually changes. A new category starts with a fresh record that is visible
 * and editable and is marked new, while a loaded category wraps the given record without touching
 * its state. SetIsDeleted flags the category for deletion through the entity state.
 */
using Prime.Common;
using Prime.DataObjects;
using System;

namespace Prime.Entities.TravelCosts
{
  [Serializable]
  public class TravelCategory : EntityBase
  {
    /// <summary>
    /// The reference is readonly but the record is mutable: every property reads and writes it
    /// directly, and InternalData hands out this same instance.
    /// </summary>
    private readonly TravelCategoryData data;
    #region constructors

    public TravelCategory()
    {
      // IsVisible and IsEditable default to true for a new category; the other fields keep the
      // record's defaults.
      this.data = new TravelCategoryData();
      data.IsVisible = true;
      data.IsEditable = true;
      this.MarkAsNew();
    }

    public TravelCategory(TravelCategoryData dataObject)
    {
      // The loaded record is wrapped as is, and no state is set here, unlike the parameterless
      // constructor.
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
        return this.data.Name;
      }
      set
      {
        // String != is ordinal and case-sensitive, so changing only the letter case still raises
        // "Name".
        if (this.data.Name != value)
        {
          this.data.Name = value;
          SetPropertyChanged("Name");
        }
      }
    }
    #endregion

    #region string ForeignName
    public string ForeignName
    {
      get
      {
        return this.data.ForeignName;
      }
      set
      {
        if (this.data.ForeignName != value)
        {
          this.data.ForeignName = value;
          SetPropertyChanged("ForeignName");
        }
      }
    }
    #endregion

    #region decimal Tax
    public decimal Tax
    {
      get
      {
        return this.data.Tax;
      }
      set
      {
        if (this.data.Tax != value)
        {
          this.data.Tax = value;
          SetPropertyChanged("Tax");
        }
      }
    }
    #endregion

    #region bool IsVisible
    public bool IsVisible
    {
      get
      {
        return this.data.IsVisible;
      }
      set
      {
        if (this.data.IsVisible != value)
        {
          this.data.IsVisible = value;
          SetPropertyChanged("IsVisible");
        }
      }
    }
    #endregion

    #region bool IsEditable
    public bool IsEditable
    {
      get
      {
        return this.data.IsEditable;
      }
      set
      {
        if (this.data.IsEditable != value)
        {
          this.data.IsEditable = value;
          SetPropertyChanged("IsEditable");
        }
      }
    }
    #endregion

    #region int TypeId
    public int TypeId
    {
      get
      {
        return this.data.TypeId;
      }
      set
      {
        if (this.data.TypeId != value)
        {
          this.data.TypeId = value;
          SetPropertyChanged("TypeId");
        }
      }
    }
    #endregion

    #region bool IsDefault
    public bool IsDefault
    {
      get
      {
        return this.data.IsDefault;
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
    /// <summary>
    /// Writes made directly on the returned record bypass the change checks and PropertyChanged.
    /// </summary>
    public TravelCategoryData InternalData
    {
      get { return this.data; }
    }
    #endregion




    #endregion

    public void SetIsDeleted()
    {
      // Only the entity state changes; the record's values stay as they are.
      State = EntityState.Deleted;
    }
  }
}
