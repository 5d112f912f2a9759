/*
 * Base for change-tracked entities. State starts as Unchanged, subclass setters call
 * SetPropertyChanged to mark the entity Modifed and notify listeners, and AcceptChanges resets the
 * state.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Entities
{
 [Serializable]
 public abstract class EntityBase : INotifyPropertyChanged, IChangeable
 {
  protected EntityBase()
  {
   State = EntityState.Unchanged;
  }

  public event PropertyChangedEventHandler PropertyChanged;

  [XmlIgnore]
  public EntityState State { get; set; }

  public virtual void AcceptChanges()
  {
   State = EntityState.Unchanged;
  }

  public void MarkAsChanged()
  {
   // Only Unchanged moves to Modifed; New and Deleted entities keep their state when edited.
   if (State == EntityState.Unchanged)
   {
    State = EntityState.Modifed;
   }
  }

  protected internal void MarkAsDeleted()
  {
   State = EntityState.Deleted;
  }

  public void MarkAsNew()
  {
   State = EntityState.New;
  }

  public virtual void RaisePropertyChangedEvent(string propertyName)
  {
   if (PropertyChanged != null)
   {
    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
   }
  }

  protected virtual void SetPropertyChanged(string propertyName)
  {
   MarkAsChanged();
   RaisePropertyChangedEvent(propertyName);
  }

  public void RaiseChanges()
  {
   // An empty property name tells listeners that every property may have changed.
   RaisePropertyChangedEvent(string.Empty);
  }
 }
}
