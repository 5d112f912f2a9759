using System;
using Prime.DataObjects;

namespace Prime.Entities
{
    /// <summary>
    /// Entity over a category of customers, products or internal projects, as FormCategories edits
    /// them in its grids: every setter writes into the data object and raises a change only when
    /// the value differs.
    /// </summary>
    [Serializable]
    public class CustomerCategory : EntityBase
    {
        /// <summary>
        /// Id of the category the installation sets up for the firm's own projects.
        /// </summary>
        public const int SYSTEM_CATEGORY = 1;

        private readonly CategoryData data;

        public CustomerCategory(CategoryData dataObject)
        {
            data = dataObject;
        }

        public int Id { get { return data.Id; } }

        public string Bezeichnung
        {
            get { return data.Bezeichnung; }
            set { if (data.Bezeichnung != value) { data.Bezeichnung = value; SetPropertyChanged("Bezeichnung"); } }
        }

        /// <summary>
        /// One of CategoryData.Types; fixed by the grid the category was created in.
        /// </summary>
        public int Type { get { return data.Type; } }

        public bool IsAccountableDefault
        {
            get { return data.IsAccountableDefault; }
            set { if (data.IsAccountableDefault != value) { data.IsAccountableDefault = value; SetPropertyChanged("IsAccountableDefault"); } }
        }

        /// <summary>
        /// The category set up with the installation; the grid shows it in red.
        /// </summary>
        public bool IsSystem { get { return data.Id == SYSTEM_CATEGORY; } }

        public CategoryData InternalData { get { return data; } }
    }
}
