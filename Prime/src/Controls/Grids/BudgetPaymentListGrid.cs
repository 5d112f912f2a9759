/*
 * Sets up a grid of budget payments. Init builds the field layout: hidden key fields, income and
 * expense columns, text columns, cost reference combos, and a group of payment-detail columns that
 * start Hidden. Amounts get sum summaries and percentages get average summaries. It also binds the
 * amount foregrounds to a highlight trigger, sets a default sort, and replaces the built-in delete
 * prompt with its own question. The column picker checks each column through
 * ColumnPickerCheckPriviledge, so key columns and cost columns without reference data stay hidden.
 * The constructor only loads the component, so Init has to be called before the grid is used.
 */
namespace Prime.Client.Controls.Grids
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using Infragistics.Windows.DataPresenter;
    using Infragistics.Windows.DataPresenter.Events;
    using Infragistics.Windows.Reporting;
    using Prime.Client.Caching;
    using Prime.Client.Controls.ComboBox;
    using Prime.Common;
    using Prime.Entities;

    public class BudgetPaymentListGrid : GridControlBase
    {
        /// <summary>
        /// Returns null when no row is active. Otherwise the active item is cast to
        /// BindableBudgetPayment, then to BudgetPayment, and its Id is returned. The active item
        /// must therefore be a BindableBudgetPayment, or the cast throws.
        /// </summary>
        public Guid? CurrentBudgetPayment
        {
            get
            {
                if (ActiveDataItem == null)
                    return null;
                else
                    return ((BudgetPayment)(Prime.BindableData.BindableBudgetPayment)ActiveDataItem).Id;
            }
        }

        public BudgetPaymentListGrid()
        {
            this.InitializeComponent();
        }

        public void Init()
        {
            // InitializeLayout runs first because every step after it configures the layout it
            // prepares.
            this.InitializeLayout();


            this.CanEditTemplate = true;
            this.CanEditPublicTemplate = true;
            this.LimitedLayout = true;

            this.InitialyExpand = true;

            this.DoLimitLayoutChange = true;
            this.ColumnPicker.LimitSize = true;
            // Every column the picker offers, or restores from a template, is checked by
            // ColumnPickerCheckPriviledge below.
            this.ColumnPicker.CheckPriviledge += new GridColumnPicker.CheckPriviledgeDelegate(ColumnPickerCheckPriviledge);

            RegisterEvents(true);

            // The two key columns stay in the layout but hidden. The privilege check refuses both,
            // so applying a template cannot make them visible.
            AddHidden("BudgetPositionId", "Position", typeof(Guid));
            AddHidden("ProjectId", "ProjectId", typeof(int));

            // Income and Expense are nullable decimals shown with two decimals and a euro suffix,
            // and each has a sum summary.
            Field field = AddNumeric("Income", "Einnahme", typeof(decimal?), 2, 5, true, " €");
            AddSum(field);

            field = AddNumeric("Expense", "Ausgabe", typeof(decimal?), 2, 5, true, " €");
            AddSum(field);

            this.AddField("ProjectTaskName", "Vorgang", typeof(string));
            this.AddField("Description", "Position", typeof(string));
            this.AddField("InvoiceText", "Rechnungstext", typeof(string));

            // Each cost combo takes its style from a reference cache. If the matching cache is
            // empty, the privilege check hides the column.
            this.AddCombo("CostUnitId", "Kostenträger", typeof(Guid?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.BudgetCostUnit));
            this.AddCombo("CostCentreId", "Kostenstelle", typeof(Guid?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.BudgetCostCentre));
            this.AddCombo("CostTypeId", "Kostenart", typeof(Guid?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.BudgetCostType));
            this.AddCombo("CostAccountId", "Sachkonto", typeof(Guid?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.BudgetCostAccount));

            // From here on each column starts Hidden. The picker stores a Hidden column only in a
            // template that already lists it, and applying that template shows or collapses the
            // column.
            field = this.AddField("IsPartialPaymentAbsolute", "Fest", typeof(bool));
            field.Visibility = Visibility.Hidden;

            field = AddNumeric("PaymentAmount", "Betrag", typeof(decimal), 2, 5, true, " €");
            field.Visibility = Visibility.Hidden;
            AddSum(field);

            // Percent columns get an average summary instead of a sum, since adding percentages
            // across rows gives no meaningful total.
            field = AddNumeric("PaymentPercent", "Prozent", typeof(decimal), 2, 5, true, " %");
            field.Visibility = Visibility.Hidden;
            AddAverage(field);

            field = AddNumeric("Payed", "Zahlungen", typeof(decimal), 2, 5, true, " €");
            field.Visibility = Visibility.Hidden;
            AddSum(field);

            field = AddNumeric("Rest", "Rest", typeof(decimal), 2, 5, true, " €");
            field.Visibility = Visibility.Hidden;
            AddSum(field);

            field = AddNumeric("PayedPercent", "Zahlungen %", typeof(decimal), 2, 5, true, " %");
            field.Visibility = Visibility.Hidden;
            AddAverage(field);

            field = AddNumeric("RestPercent", "Rest %", typeof(decimal), 2, 5, true, " %");
            field.Visibility = Visibility.Hidden;
            AddAverage(field);

            field = this.AddCombo("TimeRelationType", "Rg. Stellung Typ", typeof(string), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.BudgetPaymentTimeRelation));
            field.Visibility = Visibility.Hidden;

            field = this.AddDate("InvoiceDate", "Rg. Stellung am", typeof(DateTime?));
            field.Visibility = Visibility.Hidden;

            // DelayAmount is a whole number, with zero decimals and no unit suffix.
            field = this.AddNumeric("DelayAmount", "Verzögerung", typeof(int), 0, 3, false, string.Empty);
            field.Visibility = Visibility.Hidden;
            field.Visibility = Visibility.Hidden;
            field.Visibility = Visibility.Hidden;

            field = this.AddCombo("DelayUnit", "Verzögerung Typ", typeof(string), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.BudgetDelayUnit));
            field.Visibility = Visibility.Hidden;

            field = this.AddCombo("DelayRelationPoint", "Verzögerung Relation", typeof(string), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.BudgetDelayRelationPoint));
            field.Visibility = Visibility.Hidden;

            field = this.AddDate("ExpectedPaymentDate", "Erw. Liquiditätsfluss", typeof(DateTime?));
            field.Visibility = Visibility.Hidden;

            // The foreground of each amount and percent column is bound to the same
            // HighLightPositionInformation trigger.
            BindFieldForegroundToTrigger("PaymentAmount", "HighLightPositionInformation");
            BindFieldForegroundToTrigger("PaymentPercent", "HighLightPositionInformation");
            BindFieldForegroundToTrigger("Payed", "HighLightPositionInformation");
            BindFieldForegroundToTrigger("Rest", "HighLightPositionInformation");
            BindFieldForegroundToTrigger("PayedPercent", "HighLightPositionInformation");
            BindFieldForegroundToTrigger("RestPercent", "HighLightPositionInformation");
            BindFieldForegroundToTrigger("Income", "HighLightPositionInformation");
            BindFieldForegroundToTrigger("Expense", "HighLightPositionInformation");

            // Both default sorts are ascending: InvoiceDate is set first, then Description.
            SetSorting("InvoiceDate", ListSortDirection.Ascending, false);
            SetSorting("Description", ListSortDirection.Ascending, false);

            // Confirm before deleting
            this.RecordsDeleting += GridRecordsDeleting;
        }

        /// <summary>
        /// Returning false makes the picker treat the column as unprivileged. Applying a template
        /// forces it Hidden and unhidable, and saving keeps its stored visibility and sort. A cost
        /// column is refused when its cache holds no entries; for example, with no cost centres
        /// cached, CostCentreId stays hidden.
        /// </summary>
        private bool ColumnPickerCheckPriviledge(string columnkey)
        {
            if (columnkey == "ProjectId" || columnkey == "BudgetPositionId")
                return false;

            if (columnkey == "CostUnitId" && CacheManager.Instance.CostUnitCache.GetDictionary().Count <= 0)
                return false;

            if (columnkey == "CostCentreId" && CacheManager.Instance.CostCentreCache.GetDictionary().Count <= 0)
                return false;

            if (columnkey == "CostTypeId" && CacheManager.Instance.CostTypeCache.GetDictionary().Count <= 0)
                return false;

            if (columnkey == "CostAccountId" && CacheManager.Instance.CostAccountCache.GetDictionary().Count <= 0)
                return false;

            return true;
        }
        
        /// <summary>
        /// Turns off the grid's own prompt and asks instead, and answering No cancels the deletion.
        /// The text names a single payment for one record and otherwise gives the count with the
        /// plural, e.g. three selected records give "3 Zahlungen".
        /// </summary>
        private static void GridRecordsDeleting(object sender, RecordsDeletingEventArgs e)
        {
            try
            {
                e.DisplayPromptMessage = false;

                e.Cancel = MessageBox.Show(string.Format("Möchten Sie diese {0} löschen?", (e.Records.Count == 1) ? "Zahlung" : e.Records.Count + " Zahlungen"), "Löschen bestätigen!", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
    }
}
