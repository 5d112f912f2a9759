/*
 * Wraps a CostAccountData record as a change-tracked entity; Id, Number and Description read and
 * write the record directly, and each setter raises a notification only when the value changes.
 */
using System;
using Prime.BindableData;
using Prime.DataObjects;

namespace Prime.Entities
{
    [Serializable]
    public class CostAccount : EntityBase
    {
        private readonly CostAccountData data;

        public CostAccountData InternalData
        {
            get { return data; }
        }

        /// <summary>
        /// A new account gets a fresh Guid written straight into the record, so no notification is
        /// raised for it, and is then marked new.
        /// </summary>
        public CostAccount()
        {
            data = new CostAccountData();
            data.Id = Guid.NewGuid();
            MarkAsNew();
        }

        /// <summary>
        /// Wraps loaded data without marking it new; InternalData returns this same record.
        /// </summary>
        public CostAccount(CostAccountData dataObject)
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
