/*
 * Shows one budget payment for editing by making the given bindable payment the DataContext.
 * Initialize also sets the amount-percent editor to 100, runs a layout pass and then sizes the
 * invoice date type combo box to its content.
 */
using System.Windows;
using System.Windows.Controls;


using Prime.Client.Controls.EntityRepresentations;
using Infragistics.Windows.Editors;
using Prime.Client.Controls;
using Prime.Client.Extensions;
using Prime.BindableData;


namespace Prime.Client.Controls.EntityRepresentations
{
    public partial class BudgetPaymentControl : UserControl
    {
        #region Constructor
        public BudgetPaymentControl() : base()
        {
            InitializeComponent();


        }
        #endregion

        #region Implementation

        public void Initialize(BindableBudgetPayment bindableBudgetPayment)
        {
            this.XamNumericEditorAmountPercent.Value=100;
            this.DataContext = bindableBudgetPayment;
            this.UpdateLayout();
            ComboBoxInvoiceDateType.ResizeToFitContent();
        }
        #endregion
    }
}
