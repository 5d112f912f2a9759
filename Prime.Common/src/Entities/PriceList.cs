// Written from this repository's callers: the first commit defines no PriceList entity.
using System;
using System.Collections.Generic;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Entities
{
    /// <summary>
    /// A price list with its items and the assignment of activity types to items. An activity
    /// type belongs to at most one item of a list: ActivityTypeAssignments maps each assigned type
    /// to its assignment and is kept in step with the items' own assignment lists.
    /// </summary>
    public class PriceList : EntityBase
    {
        /// <summary>
        /// The global default price list, used when neither project nor customer names one.
        /// </summary>
        public static readonly Guid DefaultPriceListGuid = PriceListData.DefaultPriceListGuid;

        private readonly SortedList<Guid, PriceListItemAssignment> activityTypeAssignments = new SortedList<Guid, PriceListItemAssignment>();
        private readonly PriceListData data;
        private readonly PriceListItemList priceListItems;

        /// <summary>
        /// A new, empty price list with a fresh Guid, marked as new.
        /// </summary>
        public PriceList()
        {
            data = new PriceListData { Guid = Guid.NewGuid(), CreateDate = DateTime.Now };
            priceListItems = new PriceListItemList(this, new List<PriceListItemData>());
            MarkAsNew();
        }

        /// <summary>
        /// A loaded price list. Each assignment is attached to the item its PriceListItemGuid names;
        /// an assignment whose item is not in the list is dropped.
        /// </summary>
        public PriceList(PriceListData data, List<PriceListItemData> items, List<PriceListItemAssignmentData> assignments)
        {
            this.data = data;
            priceListItems = new PriceListItemList(this, items);
            foreach (var assignmentData in assignments)
            {
                var item = priceListItems.GetByGuid(assignmentData.PriceListItemGuid);
                if (item != null)
                {
                    var assignment = new PriceListItemAssignment(assignmentData);
                    item.PriceListItemAssignments.ActivityTypeAssignments[assignment.ActivityTypeGuid] = assignment;
                    activityTypeAssignments[assignment.ActivityTypeGuid] = assignment;
                }
            }
        }

        /// <summary>
        /// Raised on every change of the list, its items or its assignments.
        /// </summary>
        public event EventHandler Changed;

        public SortedList<Guid, PriceListItemAssignment> ActivityTypeAssignments
        {
            get { return activityTypeAssignments; }
        }

        public bool Active
        {
            get { return data.Active; }
            set
            {
                if (data.Active != value)
                {
                    data.Active = value;
                    SetPropertyChanged("Active");
                }
            }
        }

        public int? CustomerId
        {
            get { return data.CustomerId; }
            set
            {
                if (data.CustomerId != value)
                {
                    data.CustomerId = value;
                    SetPropertyChanged("CustomerId");
                }
            }
        }

        /// <summary>
        /// True while the list, one of its items or one of its assignments is new or changed.
        /// </summary>
        public bool HasChanges
        {
            get
            {
                if (State != EntityState.Unchanged)
                {
                    return true;
                }
                for (var i = 0; i < priceListItems.Count; i++)
                {
                    if (priceListItems[i].State != EntityState.Unchanged)
                    {
                        return true;
                    }
                }
                foreach (var assignment in activityTypeAssignments.Values)
                {
                    if (assignment.State != EntityState.Unchanged)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Working hours per day for the items' PricePerDay. 8 until the owner sets the value of
        /// the Prime settings.
        /// </summary>
        public decimal HoursPerDay { get; set; } = 8m;

        public PriceListData InternalData
        {
            get { return data; }
        }

        public string Name
        {
            get { return data.Name; }
            set
            {
                if (data.Name != value)
                {
                    data.Name = value;
                    SetPropertyChanged("Name");
                }
            }
        }

        public Guid PriceListGuid
        {
            get { return data.Guid; }
        }

        public PriceListItemList PriceListItems
        {
            get { return priceListItems; }
        }

        /// <summary>
        /// Accepts the list, its items and its assignments.
        /// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();
            for (var i = 0; i < priceListItems.Count; i++)
            {
                priceListItems[i].AcceptChanges();
            }
            foreach (var assignment in activityTypeAssignments.Values)
            {
                assignment.AcceptChanges();
            }
        }

        /// <summary>
        /// Assigns the activity type to the item. False when the item is not in this list or the
        /// type is already assigned in it.
        /// </summary>
        public bool AddActivityTypeAssignment(Guid activityTypeGuid, Guid priceListItemGuid)
        {
            var item = priceListItems.GetByGuid(priceListItemGuid);
            return item != null && item.PriceListItemAssignments.Add(activityTypeGuid);
        }

        public PriceListItemAssignment GetActivityTypeAssignment(Guid activityTypeGuid)
        {
            PriceListItemAssignment assignment;
            return activityTypeAssignments.TryGetValue(activityTypeGuid, out assignment) ? assignment : null;
        }

        /// <summary>
        /// True when the activity type is assigned to an active item of this list.
        /// </summary>
        public bool IsActivityTypeActive(Guid activityTypeGuid)
        {
            var assignment = GetActivityTypeAssignment(activityTypeGuid);
            if (assignment == null)
            {
                return false;
            }
            var item = priceListItems.GetByGuid(assignment.PriceListItemGuid);
            return item != null && item.Active;
        }

        public bool IsActivityTypeAssigned(Guid activityTypeGuid)
        {
            return activityTypeAssignments.ContainsKey(activityTypeGuid);
        }

        public void RaiseChangedEvent()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Removes the activity type from the item holding it and from the list-wide map.
        /// </summary>
        public bool RemoveActivityTypeAssignment(Guid activityTypeGuid)
        {
            var assignment = GetActivityTypeAssignment(activityTypeGuid);
            if (assignment == null)
            {
                return false;
            }
            var item = priceListItems.GetByGuid(assignment.PriceListItemGuid);
            if (item != null)
            {
                return item.PriceListItemAssignments.Remove(activityTypeGuid);
            }
            // The item was removed from the list before; only the list-wide entry is left.
            activityTypeAssignments.Remove(activityTypeGuid);
            RaiseChangedEvent();
            return true;
        }

        protected override void SetPropertyChanged(string propertyName)
        {
            base.SetPropertyChanged(propertyName);
            RaiseChangedEvent();
        }
    }
}
