/*
 * Keeps activity types in a bindable list ordered by OrderNumber, with one changed flag for the
 * whole list. Items built from data are cloned and then sorted by their stored order numbers.
 * Later inserts and removals renumber every item to match its position. A property change on an
 * item sets the flag and is passed on as an ItemChanged event at that item's index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Entities
{
  public class ActivityTypeList : BindingList<ActivityType>, IRaiseItemChangedEvents
  {
   private bool changed;

   public ActivityTypeList()
   {
   }

   public ActivityTypeList(IEnumerable<ActivityTypeData> data, decimal hoursPerDay)
   {
    // Items are added straight to the inner list, which skips InsertItem. Stored order numbers
    // therefore survive, changed stays false, and the sort afterwards puts the items in
    // order-number order.
    var sortDelegate = new Comparison<ActivityType>(CompareActivityTypeByOrderNumber);
    foreach (var item in data)
    {
     // Each record is cloned, so later edits through the entity do not reach the caller's data
     // objects.
     var at = new ActivityType((ActivityTypeData)item.Clone(), hoursPerDay);
     at.PropertyChanged += ActivityTypePropertyChanged;
     Items.Add(at);
    }

    ((List<ActivityType>)Items).Sort(sortDelegate);
   }

   public bool Changed
   {
    get { return changed; }
   }

   bool IRaiseItemChangedEvents.RaisesItemChangedEvents
   {
    get { return true; }
   }

   public void AcceptChanges()
   {
    for (var loop = 0; loop < Items.Count; loop++)
    {
     Items[loop].AcceptChanges();
    }

    changed = false;
   }

   protected override void InsertItem(int index, ActivityType item)
   {
    base.InsertItem(index, item);

    item.PropertyChanged += ActivityTypePropertyChanged;
    // Order numbers always match positions. For example, inserting at index 0 into order numbers
    // 0,1 gives 0,1,2, with the old items shifted up by one.
    CalculateOrderNumbers();
    changed = true;
   }

   protected override void RemoveItem(int index)
   {
    base.RemoveItem(index);

    // After removal the remaining items are renumbered; removing index 1 from 0,1,2 leaves 0,1.
    CalculateOrderNumbers();
    changed = true;
   }

   private static int CompareActivityTypeByOrderNumber(ActivityType at1, ActivityType at2)
   {
    return at1.OrderNumber.CompareTo(at2.OrderNumber);
   }

   private void ActivityTypePropertyChanged(object sender, PropertyChangedEventArgs e)
   {
    changed = true;
    // The sender's current index is looked up, so the event points at the item's present position.
    OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, IndexOf((ActivityType)sender)));
   }

   private void CalculateOrderNumbers()
   {
    for (var loop = 0; loop < Items.Count; loop++)
    {
     Items[loop].OrderNumber = loop;
    }
   }
  }
}
