// Written from this repository's callers: the first commit defines no PriceListItem entity.
using System;
using Prime.DataObjects;

namespace Prime.Entities
{
    /// <summary>
    /// One item of a price list: a named hourly price at a position, with the activity types
    /// assigned to it. Changes are reported to the owning list.
    /// </summary>
    public class PriceListItem : EntityBase
    {
        private readonly PriceListItemData data;
        private readonly PriceList priceList;
        private readonly PriceListItemAssignmentList priceListItemAssignments;

        /// <summary>
        /// A loaded item; the record is kept, not copied.
        /// </summary>
        public PriceListItem(PriceList priceList, PriceListItemData data)
        {
            this.priceList = priceList;
            this.data = data;
            priceListItemAssignments = new PriceListItemAssignmentList(this);
        }

        /// <summary>
        /// A new, active item with a fresh Guid, marked as new.
        /// </summary>
        public PriceListItem(PriceList priceList, string name)
        {
            this.priceList = priceList;
            data = new PriceListItemData
            {
                Guid = Guid.NewGuid(),
                PriceListGuid = priceList != null ? priceList.PriceListGuid : Guid.Empty,
                Name = name,
                Active = true
            };
            priceListItemAssignments = new PriceListItemAssignmentList(this);
            MarkAsNew();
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

        public Guid Guid
        {
            get { return data.Guid; }
        }

        public PriceListItemData InternalData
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

        public int Position
        {
            get { return data.Position; }
            set
            {
                if (data.Position != value)
                {
                    data.Position = value;
                    SetPropertyChanged("Position");
                }
            }
        }

        /// <summary>
        /// The hourly price.
        /// </summary>
        public decimal Price
        {
            get { return data.Price; }
            set
            {
                if (data.Price != value)
                {
                    data.Price = value;
                    SetPropertyChanged("Price");
                }
            }
        }

        /// <summary>
        /// The price of a working day: Price times the list's HoursPerDay (8 without a list).
        /// Setting it stores the hourly price: 800 at 8 hours gives a Price of 100.
        /// </summary>
        public decimal PricePerDay
        {
            get { return Price * HoursPerDay; }
            set { Price = HoursPerDay != 0 ? value / HoursPerDay : value; }
        }

        public PriceList PriceList
        {
            get { return priceList; }
        }

        public PriceListItemAssignmentList PriceListItemAssignments
        {
            get { return priceListItemAssignments; }
        }

        private decimal HoursPerDay
        {
            get { return priceList != null ? priceList.HoursPerDay : 8m; }
        }

        protected override void SetPropertyChanged(string propertyName)
        {
            base.SetPropertyChanged(propertyName);
            if (priceList != null)
            {
                priceList.RaiseChangedEvent();
            }
        }
    }
}
