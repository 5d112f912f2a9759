/*
 * Change-tracked entity over a WorkFreeDayData record that exposes its date and its MitarbeiterId.
 * Its setters write to the wrapped data and mark the entity changed only when the value differs.
 */
using System;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Entities
{
  [Serializable]
  public class WorkFreeDay : EntityBase
  {
  private readonly WorkFreeDayData data;

  public WorkFreeDay() : this(new WorkFreeDayData())
     {
    // Runs after the delegated constructor, so an instance made without arguments starts as New.
    MarkAsNew();
    }

   public WorkFreeDay(WorkFreeDayData dataObject)
   {
    data = dataObject;
   }
   public DateTime Datum
   {
    get { return data.Datum; }
    set
    {
     if (data.Datum != value)
     {
      data.Datum = value;
      SetPropertyChanged("Datum");
     }
    }
   }

   public WorkFreeDayData InternalData
   {
    get { return data; }
   }


   public int MitarbeiterId
   {
    get { return data.MitarbeiterId; }
    set
    {
     if (data.MitarbeiterId != value)
     {
      data.MitarbeiterId = value;
      SetPropertyChanged("MitarbeiterId");
     }
    }
   }

  }
}
