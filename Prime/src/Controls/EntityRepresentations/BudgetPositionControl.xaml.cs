/*
 * Binds a budget position to the control and fills four cost-classification combo boxes (account,
 * centre, unit, type) from the client caches, each shown sorted by Description. A combo box and
 * its label are shown only when the Budgetinformation setting is on and the combo box holds at
 * least one item; otherwise both are collapsed. Initialize must be called after construction
 * before the control shows any data or choices.
 */
using Prime.BindableData;
using Prime.Client.Caching;
using System.ComponentModel;



namespace Prime.Client.Controls.EntityRepresentations
{
    /// <summary>
    /// Interaktionslogik für BudgetPositionControl.xaml
    /// </summary>
    public partial class BudgetPositionControl
    {
        public BudgetPositionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call once per instance: each call appends another Description sort entry to every combo
        /// box's Items view, so repeated calls stack duplicate sort keys.
        /// </summary>
        public void Initialize(BindableBudgetPosition bindableBudgetPosition)
        {
            DataContext = bindableBudgetPosition;
            UpdateLayout();

            ComboBoxCostAccount.ItemsSource = CacheManager.Instance.CostAccountCache.GetAll();
            ComboBoxCostCentre.ItemsSource = CacheManager.Instance.CostCentreCache.GetAll();
            ComboBoxCostUnit.ItemsSource = CacheManager.Instance.CostUnitCache.GetAll();
            ComboBoxCostType.ItemsSource = CacheManager.Instance.CostTypeCache.GetAll();

            // SortDescription is a struct, so each Add stores its own copy. Sorting applies to the
            // Items view only and leaves the cached collections' order untouched.
            SortDescription sortDescription = new SortDescription("Description", ListSortDirection.Ascending);
            ComboBoxCostAccount.Items.SortDescriptions.Add(sortDescription);
            ComboBoxCostType.Items.SortDescriptions.Add(sortDescription);
            ComboBoxCostUnit.Items.SortDescriptions.Add(sortDescription);
            ComboBoxCostCentre.Items.SortDescriptions.Add(sortDescription);

            // Items.Count reflects the ItemsSource set above, so these lines must follow those
            // assignments. Example: Budgetinformation is true but the cost account cache returns
            // nothing, so Count is 0 and the box collapses.
            ComboBoxCostAccount.Visibility = (CacheManager.Instance.PrimeSettings.Budgetinformation && ComboBoxCostAccount.Items.Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed);
            ComboBoxCostType.Visibility = (CacheManager.Instance.PrimeSettings.Budgetinformation && ComboBoxCostType.Items.Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed);
            ComboBoxCostUnit.Visibility = (CacheManager.Instance.PrimeSettings.Budgetinformation && ComboBoxCostUnit.Items.Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed);
            ComboBoxCostCentre.Visibility = (CacheManager.Instance.PrimeSettings.Budgetinformation && ComboBoxCostCentre.Items.Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed);

            // Non-editable boxes only allow picking an existing cached entry, never free text.
            ComboBoxCostAccount.IsEditable = false;
            ComboBoxCostType.IsEditable = false;
            ComboBoxCostUnit.IsEditable = false;
            ComboBoxCostCentre.IsEditable = false;

            // Labels copy the visibility already computed for their combo box, so they must run
            // after those assignments.
            LabelCostAccount.Visibility = ComboBoxCostAccount.Visibility;
            LabelCostCentre.Visibility = ComboBoxCostCentre.Visibility;
            LabelCostUnit.Visibility = ComboBoxCostUnit.Visibility;
            LabelCostType.Visibility = ComboBoxCostType.Visibility;

            
        }
    }
}
