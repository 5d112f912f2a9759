/*
 * Wraps a WinForms ComboBox that lists customer categories from the cache, narrowed by the Filter
 * property, and re-raises its index changes as SelectedCategoryChanged. Filter has to be set
 * before Initialize, because Initialize reads it once while refilling the items. A selection can
 * be set by item, by index or by category id; the id setter searches only the items that were
 * added.
 */
using Prime.Client.Caching;
using Prime.Common;
using Prime.DataObjects;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Prime.Client.Controls.ComboBox
{
    public partial class ComboBoxCustomerCategories : UserControl
    {
        /// <summary>
        /// Read only by Initialize, so changing it later has no effect until Initialize runs again.
        /// </summary>
        private CustomerCategoryFilter filter;

        /// <summary>
        /// The standard constructor
        /// </summary>
        public ComboBoxCustomerCategories()
        {
            InitializeComponent();

            // Any index change, including those made by Initialize and the selection setters,
            // raises SelectedCategoryChanged.
            comboBox.SelectedIndexChanged += OnComboBoxSelectedIndexChanged;
        }

        /// <summary>
        /// Occurs, when another item in the combobox is selected.
        /// </summary>
        public event EventHandler SelectedCategoryChanged;

        /// <summary>
        /// Gets / sets the customer filter.
        /// </summary>
        [Category("Filter")]
        public CustomerCategoryFilter Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        /// <summary>
        /// Returns the selected category.
        /// </summary>
        public CategoryData SelectedCategory
        {
            // Null when nothing is selected.
            get { return comboBox.SelectedItem as CategoryData; }
            set { comboBox.SelectedItem = value; }
        }

        /// <summary>
        /// Gets or sets the current selected customer category id.
        /// </summary>
        public int? SelectedCategoryId
        {
            get
            {
                var category = SelectedCategory;
                if (category == null)
                    return null;

                return category.Id;
            }
            set
            {
                if (value != null)
                {
                    // The first item whose Id equals the value is selected; if none matches, the
                    // selection is kept.
                    for (var i = 0; i < comboBox.Items.Count; i++)
                    {
                        var currentCustomer = comboBox.Items[i] as CategoryData;
                        if (currentCustomer.Id == value.Value)
                        {
                            comboBox.SelectedItem = comboBox.Items[i];
                            return;
                        }
                    }
                }
                else
                    comboBox.SelectedItem = null;
            }
        }

        /// <summary>
        /// Gets or sets the selected index.
        /// </summary>
        public int SelectedIndex
        {
            get { return comboBox.SelectedIndex; }
            set { comboBox.SelectedIndex = value; }
        }

        /// <summary>
        /// Initialize combobox
        /// </summary>
        public void Initialize(int? categoryId)
        {
            comboBox.BeginUpdate();
            // Clearing first means a repeated Initialize replaces the list instead of appending to
            // it.
            comboBox.Items.Clear();

            comboBox.DisplayMember = "Name";
            comboBox.ValueMember = "Id";

            foreach (var category in CacheManager.Instance.CategoryCache.GetAll())
            {
                // Customer keeps categories that are neither internal nor product. Product and
                // Internal keep those with the matching flag, so a category with both flags
                // appears under both. All keeps every category, and any other filter value adds
                // nothing.
                switch (filter)
                {
                    case CustomerCategoryFilter.Customer:
                        if (category.IsInternal == false && category.IsProduct == false)
                            comboBox.Items.Add(category);
                        break;
                    case CustomerCategoryFilter.Product:
                        if (category.IsProduct)
                            comboBox.Items.Add(category);
                        break;
                    case CustomerCategoryFilter.Internal:
                        if (category.IsInternal)
                            comboBox.Items.Add(category);
                        break;
                    case CustomerCategoryFilter.All:
                        comboBox.Items.Add(category);
                        break;
                }
            }

            if (categoryId != null)
            {
                SelectedCategoryId = categoryId.Value;
            }
            else if (comboBox.Items.Count > 0)
            {
                // The designer sets Sorted, so index 0 is the first category in sorted order, not
                // the first one from the cache.
                comboBox.SelectedIndex = 0;
            }
            comboBox.EndUpdate();
        }

        /// <summary>
        /// Fires, when another item in comboBox is selected
        /// </summary>
        private void OnComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            RaiseSelectedCategoryChanged();
        }

        /// <summary>
        /// Always sends this control and EventArgs.Empty, not the inner combo's own arguments.
        /// </summary>
        private void RaiseSelectedCategoryChanged()
        {
            if (SelectedCategoryChanged != null)
                SelectedCategoryChanged(this, EventArgs.Empty);
        }
    }
}
