/*
 * Wraps a CostCentreData record as a change-tracked entity; Id, Number and Description go straight
 * to the record, and each setter notifies only when the value really changes.
 */
using System;
using Prime.BindableData;
using Prime.DataObjects;

namespace Prime.Entities
{
    [Serializable]
    public class CostCentre : EntityBase
    {
        private readonly CostCentreData data;

        public CostCentreData InternalData
        {
            get { return data; }
        }

        /// <summary>
        /// The fresh Guid is written into the record directly rather than through the Id setter, so
        /// it raises no notification before MarkAsNew.
        /// </summary>
        public CostCentre()
        {
            data = new CostCentreData();
            data.Id = Guid.NewGuid();
            MarkAsNew();
        }

        /// <summary>
        /// Wraps loaded data without marking it new; InternalData exposes this same record.
        /// </summary>
        public CostCentre(CostCentreData dataObject)
        {
            data = dataObject;
        }

        public Guid Id
        {
            get { return data.Id; }
            set
            {
                if (data.Id != value)
                {
                    data.Id = value;
                    SetPropertyChanged("Id");
                }
            }
        }

        public int Number
        {
            get { return data.Number; }
            set
            {
                if (data.Number != value)
                {
                    data.Number = value;
                    SetPropertyChanged("Number");
                }
            }
        }

        public string Description
        {
            get { return data.Description; }
            set
            {
                if (data.Description != value)
                {
                    data.Description = value;
                    SetPropertyChanged("Description");
                }
            }
        }
    }
}
