/*
 * Wraps an ActivityTypeData record with change-notifying properties, length checks on Code and
 * Name, and per-day cost and price values derived from hourly values. The hoursPerDay passed in
 * scales Cost and Price into CostPerDay and PricePerDay, and the constructor that takes only data
 * keeps the default of 8. BeginEdit, CancelEdit and EndEdit keep a cloned backup so an edit can be
 * rolled back, and equality is decided by the wrapped data objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Entities
{
    public class ActivityType : EntityBase, INotifyPropertyChanged, IEditableObject, IEquatable<ActivityType>
    {
        /// <summary>
        /// Snapshot cloned on the first BeginEdit and restored by CancelEdit; beginEdit stops
        /// nested BeginEdit calls from overwriting it.
        /// </summary>
        private ActivityTypeData backupData;
        private bool beginEdit;
        private ActivityTypeData data;
        private readonly decimal hoursPerDay = 8.0M;

        /// <summary>
        /// A new record gets a fresh Guid, is active, has an empty name and code and OrderNr -1,
        /// and starts in EntityState.New; the constructors that take data leave State untouched.
        /// </summary>
        public ActivityType(decimal hoursPerDay)
        {
            data = new ActivityTypeData
            {
                Guid = Guid.NewGuid(),
                Active = true,
                OrderNr = -1,
                Name = string.Empty,
                Code = string.Empty
            };
            State = EntityState.New;
            this.hoursPerDay = hoursPerDay;
        }

        public ActivityType(ActivityTypeData data)
        {
            this.data = data;
        }

        public ActivityType(ActivityTypeData data, decimal hoursPerDay)
        {
            this.data = data;
            this.hoursPerDay = hoursPerDay;
        }

        public bool Active
        {
            get { return data.Active; }
            
            set
            {
                if (value != data.Active)
                {
                    data.Active = value;
                    SetPropertyChanged("Active");
                }
            }
        }

        public string Code
        {
            get { return data.Code; }
            set
            {
                if (data.Code != value)
                {
					// Values over 100 characters are rejected before the field changes, so nothing
					// is stored or notified, the same as for Name.
					if (value.Length > 100)
					{
						throw new ArgumentOutOfRangeException("value", "Length cannot be more than 10.");
					}
                    data.Code = value;
                    SetPropertyChanged("Code");
                }
            }
        }

        public decimal Cost
        {
            get { return data.Cost; }
            set
            {
                if (data.Cost != value)
                {
                    data.Cost = value;
                    SetPropertyChanged("Cost");
                }
            }
        }

        public decimal CostPerDay
        {
            // Cost is treated as an hourly figure: with hoursPerDay 8, Cost 12.5 reads as
            // CostPerDay 100, and setting CostPerDay 100 stores Cost 12.5. A hoursPerDay of 0
            // makes the setter throw DivideByZeroException.
            get { return data.Cost * this.hoursPerDay; }
            set { this.Cost = (value / this.hoursPerDay); }
        }

        public Guid Guid
        {
            get { return data.Guid; }
        }

        public string GuidString
        {
            get { return data.Guid.ToString(); }
        }

        public ActivityTypeData InternalData
        {
            get { return data; }
        }

        public string Name
        {
            get
            {
                return data.Name;
            }
            set
            {
                if (data.Name != value)
                {
					if (value.Length > 100)
					{
						throw new ArgumentOutOfRangeException("value", "Length cannot be more than 100.");
					}
                    data.Name = value;
                    SetPropertyChanged("Name");
                }
            }
        }

        public string BlueAntId
        {
            get
            {
                return data.BlueAntId;
            }
            set
            {
                if (data.BlueAntId != value)
                {
                    data.BlueAntId = value;
                    SetPropertyChanged("BlueAntId");
                }
            }
        }

        public int OrderNumber
        {
            get { return data.OrderNr; }
            set
            {
                if (data.OrderNr != value)
                {
                    data.OrderNr = value;
                    SetPropertyChanged("OrderNumber");
                }
            }
        }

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

        public decimal PricePerDay
        {
            // Uses the same scaling as CostPerDay, applied to Price.
            get { return data.Price * this.hoursPerDay; }
            set { this.Price = (value / this.hoursPerDay); }
        }

        public int? RedMineId
        {
            get { return data.RedMineId; }
            set
            {
                if (data.RedMineId != value)
                {
                    data.RedMineId = value;
                    SetPropertyChanged("RedMineId");
                }
            }
        }

        /// <summary>
        /// Orders by OrderNumber only, so new items with the default -1 sort before numbered ones.
        /// </summary>
        public class OrderNumberComparer : IComparer<ActivityType>
        {
            public int Compare(ActivityType x, ActivityType y)
            {
                return x.OrderNumber.CompareTo(y.OrderNumber);
            }
        }

        public static ActivityType CreateNew(decimal hoursPerDay)
        {
            return new ActivityType(hoursPerDay);
        }

        /// <summary>
        /// Only the first call takes a backup; later calls before EndEdit or CancelEdit keep the
        /// original snapshot.
        /// </summary>
        public void BeginEdit()
        {
            if (!beginEdit)
            {
                backupData = (ActivityTypeData) data.Clone();
                beginEdit = true;
            }
        }

        public void CancelEdit()
        {
            if (beginEdit)
            {
                // Assigns a fresh clone, so a data object handed out earlier by InternalData is no
                // longer the one this entity uses, and no change notifications are raised.
                data = (ActivityTypeData) backupData.Clone();
                beginEdit = false;
            }
        }

        /// <summary>
        /// Keeps the current values and only clears the flag; the backup stays referenced until the
        /// next BeginEdit replaces it.
        /// </summary>
        public void EndEdit()
        {
            if (beginEdit)
            {
                beginEdit = false;
            }
        }

        /// <summary>
        /// Copies Active, Code, Cost, Name, OrderNumber and Price through the setters, so each
        /// changed value notifies. CostPerDay and PricePerDay then reset Cost and Price using this
        /// item's hoursPerDay: newItem Cost 10 at 8 hours gives CostPerDay 80, which at 10 hours
        /// here stores Cost 8.
        /// </summary>
        public void UpdateFromData(ActivityType newItem)
        {
            Active = newItem.Active;
            Code = newItem.Code;
            Cost = newItem.Cost;
            CostPerDay = newItem.CostPerDay;
            Name = newItem.Name;
            OrderNumber = newItem.OrderNumber;
            Price = newItem.Price;
            PricePerDay = newItem.PricePerDay;
        }

        public bool Equals(ActivityType other)
        {
            // Equal only when both sides wrap non-null data and the data objects' Equals agrees; a
            // null other gives false.
            return other != null && data != null && other.data != null && data.Equals(other.data);
        }
    }
}
