/*
 * Keeps the activity types assigned to one price list item, keyed by activity type Guid, and
 * mirrors each addition and removal into the owning price list's own map while raising its changed
 * event. When the item belongs to a price list, an activity type can be assigned to only one item
 * across that list.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;

namespace Prime.Entities
{
    public class PriceListItemAssignmentList
    {
        private readonly SortedList<Guid, PriceListItemAssignment> activityTypeAssignments;
        private readonly PriceListItem priceListItem;

        internal PriceListItemAssignmentList(PriceListItem priceListItem)
        {
            this.priceListItem = priceListItem;
            this.activityTypeAssignments = new SortedList<Guid, PriceListItemAssignment>();
        }

        public int Count
        {
            get { return activityTypeAssignments.Count; }
        }

        public PriceList PriceList
        {
            get { return priceListItem.PriceList; }
        }

        internal SortedList<Guid, PriceListItemAssignment> ActivityTypeAssignments
        {
            get { return activityTypeAssignments; }
        }
        
        /// <summary>
        /// The index follows Guid sort order, not the order in which assignments were added.
        /// </summary>
        public PriceListItemAssignment this[int index]
        {
            get { return activityTypeAssignments.Values[index]; }
        }

        /// <summary>
        /// Returns false and changes nothing when the Guid is already taken; on success the same
        /// assignment object goes into both maps.
        /// </summary>
        public bool Add(Guid activityTypeGuid)
        {
            // Without a price list only this item's own assignments are checked for duplicates.
            if (PriceList == null ? !activityTypeAssignments.ContainsKey(activityTypeGuid) : !PriceList.IsActivityTypeAssigned(activityTypeGuid))
            {
                var newAssigment = new PriceListItemAssignment(priceListItem.Guid, activityTypeGuid);
                activityTypeAssignments.Add(activityTypeGuid, newAssigment);

                if (PriceList != null)
                {
                    PriceList.ActivityTypeAssignments.Add(activityTypeGuid, newAssigment);
                    PriceList.RaiseChangedEvent();
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Looks up the assignment by Guid and hands it to the internal overload; returns false
        /// when this item has no such assignment.
        /// </summary>
        public bool Remove(Guid activityTypeGuid)
        {
            if (activityTypeAssignments.TryGetValue(activityTypeGuid, out var assign))
            {
                Remove(assign);
                return true;
            }
            else
            {
                return false;
            }
        }

        internal void Remove(PriceListItemAssignment assignment)
        {
            activityTypeAssignments.Remove(assignment.ActivityTypeGuid);
            if (PriceList != null)
            {
                PriceList.ActivityTypeAssignments.Remove(assignment.ActivityTypeGuid);
                PriceList.RaiseChangedEvent();
            }
        }
    }
}
