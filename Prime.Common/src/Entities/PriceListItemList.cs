/*
 * Holds the items of one price list, keyed by item Guid, with a Position on each item that
 * CreateNewPriceListItem and MoveTo keep as a running sequence. Items are built from
 * PriceListItemData records and receive the owning price list, which Remove also uses to free the
 * item's activity types.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;

namespace Prime.Entities
{
    public class PriceListItemList
    {
        private readonly SortedList<Guid, PriceListItem> list;
        private readonly PriceList priceList;

        /// <summary>
        /// The priceList field is not set here, so every item gets a null price list and Remove
        /// skips the price-list step. A duplicate Guid in data makes SortedList.Add throw
        /// ArgumentException.
        /// </summary>
        public PriceListItemList(List<PriceListItemData> data)
        {
            list = new SortedList<Guid, PriceListItem>(data.Count);
            for (var i = 0; i < data.Count; i++)
            {
                var priceListItem = new PriceListItem(priceList, data[i]);
                list.Add(priceListItem.Guid, priceListItem);
            }
        }

        internal PriceListItemList(PriceList priceList, IList<PriceListItemData> data)
        {
            this.priceList = priceList;
            list = new SortedList<Guid, PriceListItem>(data.Count);
            for (var i = 0; i < data.Count; i++)
            {
                var priceListItem = new PriceListItem(this.priceList, data[i]);
                list.Add(priceListItem.Guid, priceListItem);
            }
        }

        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>
        /// The index follows Guid order, not Position.
        /// </summary>
        public PriceListItem this[int index]
        {
            get { return list.Values[index]; }
        }

        public PriceListItem CreateNewPriceListItem()
        {
            // Position is Count + 1 read before the add, so with three items the new one gets 4.
            var priceListItem = new PriceListItem(priceList, "Neue Position") { Position = Count + 1 };
            list.Add(priceListItem.Guid, priceListItem);
            return priceListItem;
        }

        public PriceListItem GetByGuid(Guid priceListItemGuid)
        {
            return list.ContainsKey(priceListItemGuid) ? list[priceListItemGuid] : null;
        }

        /// <summary>
        /// Takes the item out of the sequence, closes its gap, opens one at newPosition and puts
        /// the item there. With positions 1 to 4, moving the item at 2 to 4 shifts 3 and 4 down to
        /// 2 and 3, opens nothing, and sets 4; an unknown Guid does nothing.
        /// </summary>
        public void MoveTo(Guid rowGuid, int newPosition)
        {
            var priceListItem = GetByGuid(rowGuid);
            if (priceListItem != null)
            {
                var oldpos = priceListItem.Position;
                // The value -1 keeps the moved item out of both shifting loops.
                priceListItem.Position = -1;
                //remove gap
                foreach (var item in list.Values)
                {
                    if (item.Position > -1 && item.Position > oldpos)
                    {
                        item.Position = item.Position - 1;
                    }
                }
                //open gap at new position
                foreach (var item in list.Values)
                {
                    if (item.Position > -1 && item.Position >= newPosition)
                    {
                        item.Position = item.Position + 1;
                    }
                }
                priceListItem.Position = newPosition;
            }
        }

        /// <summary>
        /// Removes the item from this list and its activity types from the price list's map, so
        /// they can be assigned to another item.
        /// </summary>
        public bool Remove(Guid priceListItemGuid)
        {
            if (list.TryGetValue(priceListItemGuid, out var priceListItem))
            {
                list.Remove(priceListItemGuid);
                foreach (var activityTypeGuid in priceListItem.PriceListItemAssignments.ActivityTypeAssignments.Keys)
                    priceList?.RemoveActivityTypeAssignment(activityTypeGuid);
                return true;
            }
            else
            {
                return false;
            }

        }
    }
}
