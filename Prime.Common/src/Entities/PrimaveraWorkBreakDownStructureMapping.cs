/*
 * Wraps a PrimaveraWorkBreakDownStructureMappingData object as a serializable entity that links a
 * Primavera WBS id to a Prime project, a project task guid and a sequence number, and reports
 * edits and deletion through the EntityBase markers.
 */
using System;
using Prime.DataObjects;

namespace Prime.Entities
{
    [Serializable]
    public class PrimaveraWorkBreakDownStructureMapping : EntityBase
    {
        private readonly PrimaveraWorkBreakDownStructureMappingData data;

        #region Constructors

        /// <summary>
        /// Starts from an empty data object and marks the entity as new, whereas the other
        /// constructor wraps existing data without any marking.
        /// </summary>
        public PrimaveraWorkBreakDownStructureMapping()
        {
            data = new PrimaveraWorkBreakDownStructureMappingData();
            MarkAsNew();
        }

        public PrimaveraWorkBreakDownStructureMapping(PrimaveraWorkBreakDownStructureMappingData dataObject)
        {
            data = dataObject;
        }

        #endregion Constructors

        #region Properties

        public int PrimaveraWbsId
        {
            get { return data.PrimaveraWbsId; }
            set
            {
                // Writing only on a real change means that assigning the current value raises no
                // SetPropertyChanged; the other setters follow the same pattern.
                if (data.PrimaveraWbsId != value)
                {
                    data.PrimaveraWbsId = value;
                    SetPropertyChanged("PrimaveraWbsId");
                }
            }
        }

        public int PrimeProjectId
        {
            get { return data.PrimeProjectId; }
            set
            {
                if (data.PrimeProjectId != value)
                {
                    data.PrimeProjectId = value;
                    SetPropertyChanged("PrimeProjectId");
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

        public int SequenceNumber
        {
            get { return data.SequenceNumber; }
            set
            {
                if (data.SequenceNumber != value)
                {
                    data.SequenceNumber = value;
                    SetPropertyChanged("SequenceNumber");
                }
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Only marks the entity as deleted; the wrapped data object is left as it is.
        /// </summary>
        public void Delete()
        {
            MarkAsDeleted();
        }

        /// <summary>
        /// Returns the wrapped data object itself, so edits made to it directly skip the change
        /// notifications raised by the setters.
        /// </summary>
        public PrimaveraWorkBreakDownStructureMappingData GetInternalData()
        {
            return data;
        }

        #endregion Methods
    }
}
