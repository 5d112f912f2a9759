/*
 * Wraps a PriceListItemAssignmentData record that links a price list item Guid to an activity type
 * Guid. Both Guids are exposed read-only. The resolved ActivityType object is held next to them
 * and may only be assigned when its Guid matches the stored one.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Entities
{
    public class PriceListItemAssignment : EntityBase, INotifyPropertyChanged
    {
        public PriceListItemAssignment(PriceListItemAssignmentData data)
        {
            // Keeps Clone results rather than the caller's object, one as working data and one as
            // backupData; unlike the Guid constructor, this one leaves State untouched.
            this.data = (PriceListItemAssignmentData)data.Clone();
            this.backupData = (PriceListItemAssignmentData)data.Clone();
        }

        public PriceListItemAssignment(Guid priceListItemGuid, Guid activityTypeGuid)
        {
            data = new PriceListItemAssignmentData();
            data.PriceListItemGuid = priceListItemGuid;
            data.ActivityTypeGuid = activityTypeGuid;
            this.State = EntityState.New;
        }

        public ActivityType ActivityType
        {
            get
            {
                return activityType;
            }

            set
            {
                // Rejects any ActivityType whose Guid differs from ActivityTypeGuid, so the held
                // object and the stored Guid cannot disagree.
                if (value.Guid != this.ActivityTypeGuid)
                    throw new InvalidOperationException("This property is to be set by the controller only!");

                activityType = value;
            }
        }

        public Guid ActivityTypeGuid
        {
            get
            {
                return data.ActivityTypeGuid;
            }
        }

        private ActivityType activityType;

        /// <summary>
        /// Filled only by the data-based constructor; for entities built from two Guids it stays
        /// null.
        /// </summary>
        private PriceListItemAssignmentData backupData;

        private PriceListItemAssignmentData data;

        public PriceListItemAssignmentData InternalData
        {
            get
            {
                return this.data;
            }
        }

        public Guid PriceListItemGuid
        {
            get
            {
                return data.PriceListItemGuid;
            }
        }
    }
}
