/*
 * Wraps CompanyDivisionData as a change-tracked entity whose Id, Name and IsUsedInResources
 * setters write into the data record and notify only on real changes, while Image and Deletable
 * live on the entity alone.
 */
using System;
using System.ComponentModel;
using Prime.BindableData;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Entities
{
    [Serializable]
    public class CompanyDivision : EntityBase, INotifyPropertyChanged, IDeletable
    {
        private readonly CompanyDivisionData data;

        /// <summary>
        /// A new division gets a fresh Guid through the Id setter, is deletable and is marked new.
        /// </summary>
        public CompanyDivision()
        {
            data = new CompanyDivisionData();
            Id = Guid.NewGuid();
            Deletable = true;
            MarkAsNew();
        }

        public string Image { get; set; }
        
        /// <summary>
        /// Loaded divisions keep Deletable at its default false until a caller sets it.
        /// </summary>
        public CompanyDivision(CompanyDivisionData dataObject)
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

        public bool IsUsedInResources
        {
            get { return data.IsUsedInResources; }
            set
            {
                if (data.IsUsedInResources != value)
                {
                    data.IsUsedInResources = value;
                    SetPropertyChanged("IsUsedInResources");
                }
            }
        }

        public bool Deletable { get; set; }

        /// <summary>
        /// Returns the live record itself, which carries neither Image nor Deletable.
        /// </summary>
        public CompanyDivisionData GetInternalData()
        {
            return data;
        }

        /// <summary>
        /// Sets State directly, without raising a property notification.
        /// </summary>
        public void SetIsDeleted()
        {
            State = EntityState.Deleted;
        }
    }
}
