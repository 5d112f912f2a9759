/*
 * Sets up and drives a read-only grid of budget positions. Init, which the constructor does not
 * call, adds the visible, hidden, summed and combo columns, sets the sort order and hooks a delete
 * confirmation. CurrentBudgetPosition and FocusProjectTask both walk every record, select those
 * whose Id or TaskId matches, make the first match active if nothing is active yet, and then
 * scroll each selected record into view. The CurrentBudgetPosition setter clears the selection
 * first; FocusProjectTask does not, so earlier selections remain.
 */
using Infragistics.Windows.DataPresenter;
using Prime.BindableData;
using Prime.Client.Caching;
using Prime.Client.Controls.ComboBox;
using Prime.Client.Converter;
using Prime.Entities;
using System;
using System.ComponentModel;
using System.Windows;

namespace Prime.Client.Controls.Grids
{
    public partial class BudgetPositionListGrid : GridControlBase
    {
        #region Property

        public Guid? CurrentBudgetPosition
        {
            get
            {
                // With no active item the getter yields null; otherwise it returns the Id of the
                // active BindableBudgetPosition.
                if (ActiveDataItem == null)
                {
                    return null;
                }
                return (ActiveDataItem as BindableBudgetPosition).Id;
            }
            set
            {
                // Clearing first means only records matching the new value end up selected.
                ClearSelection();
                foreach (Record rec in Records)
                {
                    var tmpbudget = ((rec as DataRecord).DataItem as BindableBudgetPosition).Id;

                    if (tmpbudget.Equals(value))
                    {
                        // The active item is replaced only when none exists, so an existing active
                        // item is kept; otherwise the first matching record becomes active.
                        if (ActiveDataItem == null)
                        {
                            ActiveDataItem = (rec as DataRecord).DataItem;
                        }
                        rec.IsSelected = true;
                    }
                }

                // Every selected record is scrolled into view in turn, so with several matches
                // each one is brought into view.
                if (SelectedItems.Records != null)
                {
                    foreach (Record rec in SelectedItems.Records)
                    {
                        BringRecordIntoView(rec);
                    }
                }
            }
        }

        #endregion Property
        /// <summary>
        /// ctor
        /// </summary>
        public BudgetPositionListGrid()
        {
            InitializeComponent();
        }

        public void Init()
        {
            // The template flag is set before InitializeLayout runs; the editing and layout flags
            // are set after it.
            PreventTemplateLoad = true;
            InitializeLayout();

            CanEditTemplate = false;
            CanEditPublicTemplate = false;

            LimitedLayout = true;
            InitialyExpand = true;
            DoLimitLayoutChange = true;

            // The column picker asks ColumnPickerCheckPriviledge for each column key, which keeps
            // the two hidden columns out of the user's choice.
            ColumnPicker.CheckPriviledge += new GridColumnPicker.CheckPriviledgeDelegate(ColumnPickerCheckPriviledge);
            RegisterEvents(true);
            AddField("Description", "Bezeichnung", typeof(string));
            // Income and Expense are nullable decimals shown with a euro suffix, and each gets a
            // summary through AddSum.
            Field field = AddNumeric("Income", "Einnahme", typeof(decimal?), 2, 5, true, " €", true, null, null);
            AddSum(field);
            field = AddNumeric("Expense", "Ausgabe", typeof(decimal?), 2, 5, true, " €", true, null, null);
            AddSum(field);
            AddField("ProjectTaskName", "Vorgang", typeof(string));
            Field dateField = AddDate("CreateDate", "Datum", typeof(DateTime));
            dateField.Converter = new FullDateTimeValueConverter();
            // ProjectId and OrderNumber are hidden but still exist as fields, so OrderNumber can
            // be used for sorting below.
            AddHidden("ProjectId", "PositionProjectId", typeof(int));
            AddHidden("OrderNumber", "OrderNumber", typeof(int?));
            // OrderNumber is registered as a sort before CreateDate.
            SetSorting("OrderNumber", ListSortDirection.Ascending);
            SetSorting("CreateDate", ListSortDirection.Ascending);

            // Each of the four reference combos takes its style from the reference cache of the
            // matching budget cost type.
            AddCombo("CostUnitId", "Kostenträger", typeof(Guid?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.BudgetCostUnit));
            AddCombo("CostCentreId", "Kostenstelle", typeof(Guid?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.BudgetCostCentre));
            AddCombo("CostTypeId", "Kostenart", typeof(Guid?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.BudgetCostType));
            AddCombo("CostAccountId", "Sachkonto", typeof(Guid?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.BudgetCostAccount));

            // The foreground of both amount columns is bound to the HighLightFixAmount trigger.
            BindFieldForegroundToTrigger("Income", "HighLightFixAmount");
            BindFieldForegroundToTrigger("Expense", "HighLightFixAmount");

            RecordsDeleting += new EventHandler<Infragistics.Windows.DataPresenter.Events.RecordsDeletingEventArgs>(GridRecordsDeleting);
        }

        #region Eventhandling

        // the hidden columns of this grid shall not be selected by the user
        private bool ColumnPickerCheckPriviledge(String columnkey)
        {
            // Returns false only for the hidden keys; for example "ProjectId" gives false and
            // "Description" gives true.
            return columnkey != "ProjectId" && columnkey != "OrderNumber";
        }

        private void GridRecordsDeleting(object sender, Infragistics.Windows.DataPresenter.Events.RecordsDeletingEventArgs e)
        {
            try
            {
                // The built-in prompt is turned off so that only this dialog asks; answering No
                // sets Cancel and keeps the records.
                e.DisplayPromptMessage = false;
                // One record gets the singular wording; for example, 3 records give "3 Rechnungen"
                // in the question.
                e.Cancel = (MessageBox.Show("Möchten Sie diese " + (e.Records.Count == 1 ? "Rechnung" : e.Records.Count + " Rechnungen") + " löschen?", "Löschen bestätigen!", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No);
            }
            catch (Exception ex)
            {
                // If showing the dialog throws, the exception goes to Globals.HandleException and
                // Cancel is left unchanged.
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The argument is compared with each record's TaskId. Because the selection is not cleared
        /// first, matching records are added to whatever is already selected.
        /// </summary>
        public void FocusProjectTask(Guid intAndGuidPrimaryKey)
        {
            try
            {
                foreach (Record r in Records)
                {
                    var tmptask = (((r as DataRecord).DataItem) as BindableBudgetPosition).TaskId;

                    if (tmptask.Equals(intAndGuidPrimaryKey))
                    {
                        if (ActiveDataItem == null)
                        {
                            ActiveDataItem = (r as DataRecord).DataItem;
                        }
                        r.IsSelected = true;
                    }
                }

                if (SelectedItems.Records != null)
                {
                    foreach (Record rec in SelectedItems.Records)
                    {
                        BringRecordIntoView(rec);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion
    }
}
