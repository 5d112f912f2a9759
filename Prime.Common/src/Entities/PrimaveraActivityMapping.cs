/*
 * Wraps a PrimaveraActivityMappingData record that links a PrimaveraActivityId to a project task
 * Guid and a project id, raising change notification only when a stored value changes.
 */
using System;
using Prime.DataObjects;

namespace Prime.Entities
{
    [Serializable]
    public class PrimaveraActivityMapping : EntityBase
    {
        private readonly PrimaveraActivityMappingData data;

        /// <summary>
        /// Marks the mapping new, while the constructor that wraps existing data does not.
        /// </summary>
        public PrimaveraActivityMapping()
        {
            data = new PrimaveraActivityMappingData();
            MarkAsNew();
        }

        public PrimaveraActivityMapping(PrimaveraActivityMappingData dataObject)
        {
            data = dataObject;
        }

        public int PrimaveraActivityId
        {
            get { return data.PrimaveraActivityId; }
            set
            {                
                if (data.PrimaveraActivityId != value)
                {
                    data.PrimaveraActivityId = value;
                    SetPropertyChanged("PrimaveraActivityId");
                }
            }
        }

        public Guid PrimeProjectTaskGuid
        {
            get { return data.PrimeProjectTaskGuid; }
            set
            {
                if (data.PrimeProjectTaskGuid != value)
                {
                    data.PrimeProjectTaskGuid = value;
                    SetPropertyChanged("PrimeProjectTaskGuid");
                }
            }
        }

        public int PrimeProjectid
        {
            get { return data.PrimeProjectid; }
            set
            {
                if (data.PrimeProjectid != value)
                {
                    data.PrimeProjectid = value;
                    SetPropertyChanged("PrimeProjectid");
                }
            }
        }

        /// <summary>
        /// Forwards to the EntityBase MarkAsDeleted.
        /// </summary>
        public void MarkDelete()
        {
            MarkAsDeleted();
        }

        /// <summary>
        /// Returns the live record, not a copy, so edits through it bypass change notification.
        /// </summary>
        public PrimaveraActivityMappingData GetInternalData()
        {
            return data;
        }
    }
}
