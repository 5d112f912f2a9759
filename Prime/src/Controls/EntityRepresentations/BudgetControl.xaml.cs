/*
 * Shows budget positions and their payments in two linked grids, with a context menu on each. Init
 * builds the two menus once, and Initialize wires a BudgetController into the control. Selecting
 * positions filters the payment grid to those positions and recomputes which menu items are
 * enabled. Creating or editing a record opens a dialog through the main window and adds confirmed
 * new records to the controller. After any dialog, both grids re-run their filters and sorting.
 * Exceptions in every method go to Globals.HandleException instead of propagating, so steps done
 * before a failure stay applied.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Prime.Client.Controls.EntityRepresentations;
using Infragistics.Windows.Controls;
using Prime.BindableData;
using Prime.Controller;
using Prime.Client.Controls.Grids;
using Prime.Entities;

namespace Prime.Client.Controls.EntityRepresentations
{
    public partial class BudgetControl : UserControl
    {
        #region Memebers

        /// <summary>
        /// Set by Initialize and used for guid lookups, record creation and adding records. The
        /// handlers that use it are attached in Initialize, after this is assigned.
        /// </summary>
        private BudgetController BudgetController { get; set; }

        /// <summary>
        /// Copied from the isEditable argument of Initialize. It decides whether add and
        /// double-click handlers are attached, whether delete and add are allowed, and whether the
        /// new, edit and delete menu items and their separators are visible.
        /// </summary>
        protected bool IsInEditMode { get; set; }
        /// <summary>
        /// Set to true only as the last step of Initialize, so an exception earlier in that method
        /// leaves it at its previous value.
        /// </summary>
        public bool IsImplementationInitialized { get; set; }

        #endregion

        #region Constructor
        public BudgetControl()
            : base()
        {
            InitializeComponent();
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// The ContainsKey guards make repeated calls leave the existing menus and their grid
        /// assignments alone instead of adding duplicate items. The item names registered here are
        /// the keys switched on in BudgetMenuMenuClick and looked up in UpdatePositionMenu and
        /// BudgetPaymentGridSelectionChanged, so a renamed item must be changed in all three
        /// places.
        /// </summary>
        public void Init()
        {
            try
            {

                budgetPositionGrid.Init();
                budgetPaymentGrid.Init();

                // CanHavePicker is set only on the payment grid, while both grids get a picker
                // name.
                budgetPaymentGrid.CanHavePicker = true;
                budgetPositionGrid.PickerName = "BudgetPosition";
                budgetPaymentGrid.PickerName = "BudgetPayment";


                if (!this.BudgetMenu.ContextMenus.ContainsKey("BudgetPositionContextmenu"))
                {
                    this.BudgetMenu.AddContextMenu("BudgetPositionContextmenu");
                    this.BudgetMenu.AddContextChild("BudgetPositionContextmenu", this.BudgetMenu.AddMenuItem("NewBudgetPosition", "Rechnung _anlegen", "New", true, true, false, "", true));
                    this.BudgetMenu.AddContextChild("BudgetPositionContextmenu", this.BudgetMenu.AddMenuItem("DeleteBudgetPosition", "Rechnung _löschen", "Delete", true, true, false, "", true));
                    this.BudgetMenu.AddContextChild("BudgetPositionContextmenu", this.BudgetMenu.AddMenuItem("EditBudgetPosition", "Rechnung _bearbeiten", "Edit", true, true, false, "", true));
                    // The separator is found later by the exact name "seperator3" to show or hide
                    // it with the edit mode. The payment menu does the same with "seperator4".
                    this.BudgetMenu.AddContextChild("BudgetPositionContextmenu", this.BudgetMenu.AddSeperator("seperator3"));
                    this.BudgetMenu.AddContextChild("BudgetPositionContextmenu", this.BudgetMenu.AddMenuItem("BudgetPositionPrint", "Rechnungen Drucken", "New", true, true, false, "", true));
                    this.BudgetMenu.AddContextChild("BudgetPositionContextmenu", this.BudgetMenu.AddMenuItem("BudgetPositionExcel", "Rechnungen ExcelExport", "New", true, true, false, "", true));

                    this.budgetPositionGrid.ContextMenu = (ContextMenu)this.BudgetMenu.ContextMenus["BudgetPositionContextmenu"];            
                }

                if (!this.BudgetMenu.ContextMenus.ContainsKey("BudgetPaymentContextmenu"))
                {
                    this.BudgetMenu.AddContextMenu("BudgetPaymentContextmenu");
                    this.BudgetMenu.AddContextChild("BudgetPaymentContextmenu", this.BudgetMenu.AddMenuItem("NewBudgetPayment", "Zahlung _anlegen", "New", true, true, false, "", true));
                    this.BudgetMenu.AddContextChild("BudgetPaymentContextmenu", this.BudgetMenu.AddMenuItem("DeleteBudgetPayment", "Zahlung _löschen", "Delete", true, true, false, "", true));
                    this.BudgetMenu.AddContextChild("BudgetPaymentContextmenu", this.BudgetMenu.AddMenuItem("EditBudgetPayment", "Zahlung _bearbeiten", "Edit", true, true, false, "", true));
                    this.BudgetMenu.AddContextChild("BudgetPaymentContextmenu", this.BudgetMenu.AddSeperator("seperator4"));
                    this.BudgetMenu.AddContextChild("BudgetPaymentContextmenu", this.BudgetMenu.AddMenuItem("BudgetPaymentPrint", "Zahlung Drucken", "New", true, true, false, "", true));
                    this.BudgetMenu.AddContextChild("BudgetPaymentContextmenu", this.BudgetMenu.AddMenuItem("BudgetPaymentExcel", "Zahlung ExcelExport", "New", true, true, false, "", true));

                    budgetPaymentGrid.ContextMenu = (ContextMenu)this.BudgetMenu.ContextMenus["BudgetPaymentContextmenu"];
                }

            }
            catch (Exception ex)
            {
                // Any failure is reported here and not rethrown, so a menu built before the
                // failure stays in place. The guard then skips rebuilding it on the next call.
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Handlers are detached before being attached again, so calling this more than once never
        /// subscribes a handler twice. Removing a delegate that was never added is a no-op in C#.
        /// Selection and menu-click handlers are attached in every mode, while add and double-click
        /// handlers are attached only in edit mode.
        /// </summary>
        public void Initialize(BudgetController budgetController, bool isEditable)
        {
            try
            {
                this.BudgetController = budgetController;

                this.budgetPositionGrid.SelectedItemChanged -= new GridControlBase.GridItemSelectedDelegate(BudgetPositionGridSelectionChanged);
                this.budgetPaymentGrid.SelectedItemChanged -= new GridControlBase.GridItemSelectedDelegate(BudgetPaymentGridSelectionChanged);

                this.budgetPositionGrid.AddNew -= new Action(NewBudged);
                this.budgetPaymentGrid.AddNew -= new Action(NewPayment);

                this.budgetPositionGrid.DoubleClicked -= new Action(EditCurrentBudgetPosition);
                this.budgetPaymentGrid.DoubleClicked -= new Action(EditCurrentBudgetPayment);

                this.BudgetController.CurrentTaskChanged -= new BudgetController.VoidDelegate(FocusCurrentTask);
                this.BudgetMenu.MenuClick -= new EventHandler<Controls.Menu.MenuItem>(BudgetMenuMenuClick);

                this.IsInEditMode = isEditable;

                // Both column pickers are flagged as updating while data sources, templates,
                // filters and sorting are applied. The flags are cleared again near the end of
                // this method.
                this.budgetPositionGrid.ColumnPicker.IsUpdating = true;
                this.budgetPaymentGrid.ColumnPicker.IsUpdating = true;

                // Each collection is attached twice, first with false and then with true, and this
                // order is kept.
                this.budgetPositionGrid.AttachDataSource(budgetController.BindableBudgetPositions, false);
                this.budgetPaymentGrid.AttachDataSource(budgetController.BindableBudgetPayments, false);




                this.budgetPositionGrid.AttachDataSource(budgetController.BindableBudgetPositions, true);
                this.budgetPaymentGrid.AttachDataSource(budgetController.BindableBudgetPayments, true);


                // Extended selection lets several records be selected at once. The delete items
                // rely on this by enabling at one or more selected rows, and so does the payment
                // filter, which ORs one condition per selected position.
                this.budgetPaymentGrid.grid.FieldLayoutSettings.SelectionTypeRecord = SelectionType.Extended;
               this.budgetPositionGrid.grid.FieldLayoutSettings.SelectionTypeRecord = SelectionType.Extended;

                // Print and Excel export items are never hidden, so the menu click handler stays
                // attached even when the control is read-only.
                this.BudgetMenu.MenuClick += new EventHandler<Controls.Menu.MenuItem>(BudgetMenuMenuClick);

                this.budgetPositionGrid.SelectedItemChanged += new GridControlBase.GridItemSelectedDelegate(BudgetPositionGridSelectionChanged);
                this.budgetPaymentGrid.SelectedItemChanged += new GridControlBase.GridItemSelectedDelegate(BudgetPaymentGridSelectionChanged);


                if (this.IsInEditMode)
                {
                    this.budgetPositionGrid.AddNew += new Action(NewBudged);
                    this.budgetPaymentGrid.AddNew += new Action(NewPayment);

                    this.budgetPositionGrid.DoubleClicked += new Action(EditCurrentBudgetPosition);
                    this.budgetPaymentGrid.DoubleClicked += new Action(EditCurrentBudgetPayment);

                    this.budgetPositionGrid.AllowDelete = true;
                    this.budgetPaymentGrid.AllowDelete = true;

                    this.budgetPositionGrid.AllowAddNew = true;
                    this.budgetPaymentGrid.AllowAddNew = true;
                   
                }
                // When the controller reports a new current task, FocusCurrentTask moves the
                // position grid to it.
                this.BudgetController.CurrentTaskChanged += new BudgetController.VoidDelegate(FocusCurrentTask);

                this.budgetPaymentGrid.ApplyCurrentTemplate();
                this.budgetPaymentGrid.RefreshFilters();
                this.budgetPaymentGrid.RefreshSort();

                this.budgetPositionGrid.ApplyCurrentTemplate();
                this.budgetPositionGrid.RefreshFilters();
                this.budgetPositionGrid.RefreshSort();

                // Filters the payment grid by the positions selected right after binding. It runs
                // before the column pickers leave their updating state.
                RefreshPaymentFilter();
                this.budgetPaymentGrid.ColumnPicker.IsUpdating = false;
                this.budgetPositionGrid.ColumnPicker.IsUpdating = false;

                // Reached only if no step above threw.
                IsImplementationInitialized = true;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Parameterless so it fits the grid's AddNew Action. It always takes the create path.
        /// </summary>
        private void NewBudged()
        {
            EditCurrentBudgetPosition(true);
        }

        private void NewPayment()
        {
            EditCurrentBudgetPayment(true);
        }

        /// <summary>
        /// Sets the grid's current position to the given record's Id. After a new position is
        /// created, this makes the follow-up payment prompt in EditCurrentBudgetPosition read this
        /// position as current.
        /// </summary>
        private void FocusPosition(BindableBudgetPosition bindableBudgetPosition)
        {
            try
            {
                this.budgetPositionGrid.CurrentBudgetPosition = bindableBudgetPosition.Id;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The selection is cleared every time. For the root task nothing is focused afterwards, so
        /// the position grid is left with no selection.
        /// </summary>
        private void FocusCurrentTask()
        {
            try
            {
                this.budgetPositionGrid.ClearSelection();

                if (!this.BudgetController.CurrentProjectTask.IsRoot)
                    this.budgetPositionGrid.FocusProjectTask(this.BudgetController.CurrentProjectTask.Guid);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        /// <summary>
        /// Dispatches on the item name registered in Init. A name without a case is ignored. Delete
        /// acts on the grid's selected rows, and print and export act on the whole grid.
        /// </summary>
        private void BudgetMenuMenuClick(object sender, Controls.Menu.MenuItem menuItem)
        {
            try
            {
                switch (menuItem.Name)
                {
                    case "NewBudgetPayment":
                        {
                            EditCurrentBudgetPayment(true);
                        }
                        break;
                    case "NewBudgetPosition":
                        {
                            EditCurrentBudgetPosition(true);
                            break;
                        }
                    case "EditBudgetPayment":
                        {
                            EditCurrentBudgetPayment(false);
                            break;
                        }
                    case "EditBudgetPosition":
                        {
                            EditCurrentBudgetPosition(false);
                            break;
                        }
                    case "DeleteBudgetPosition":
                        {
                            this.budgetPositionGrid.Delete();
                            break;
                        }
                    case "DeleteBudgetPayment":
                        {

                            this.budgetPaymentGrid.Delete();
                            break;
                        }
                    case "BudgetPositionPrint":
                        {
                            this.budgetPositionGrid.GeneratePreview();
                            break;
                        }
                    case "BudgetPositionExcel":
                        {
                            // The string is the file name handed to the export.
                            this.budgetPositionGrid.ExcelExport("Budget_Positionen.xls");
                            break;
                        }
                    case "BudgetPaymentPrint":
                        {
                            this.budgetPaymentGrid.GeneratePreview();
                            break;
                        }
                    case "BudgetPaymentExcel":
                        {
                            this.budgetPaymentGrid.ExcelExport("Budget_Zahlungen.xls");
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Parameterless overload so it matches the grid's DoubleClicked Action. It always asks for
        /// the edit path.
        /// </summary>
        private void EditCurrentBudgetPayment()
        {

            try
            {
                EditCurrentBudgetPayment(false);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The edit branch needs isNew to be false and a current payment. Every other case,
        /// including isNew false with no current payment, falls into the create branch, which does
        /// nothing unless a position is current. The create branch first checks the controller,
        /// then builds a payment for that position and adds it only when the dialog returns true.
        /// </summary>
        private void EditCurrentBudgetPayment(bool isNew)
        {

            try
            {
                if (!isNew && budgetPaymentGrid.CurrentBudgetPayment.HasValue)
                {
                    BindableBudgetPayment bindableBudgetPayment = BudgetController.GetBindableBudgetPaymentByGuid(budgetPaymentGrid.CurrentBudgetPayment.Value);
                    App.MyMainWindow.ShowWindowBudgetPayment(bindableBudgetPayment, isNew);
                }
                else
                {
                    if (budgetPositionGrid.CurrentBudgetPosition.HasValue)
                    {
                        // When the controller refuses, a warning is shown and the method returns
                        // before the refresh calls at the end.
                        if (!BudgetController.CanCreateBudgetPayment(budgetPositionGrid.CurrentBudgetPosition.Value))
                        {
                            MessageBox.Show("Sie können keine neue Zahlung anlegen da das Budget erschöpft ist!", "Zahlung anlegen", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }

                        BindableBudgetPayment bindableBudgetPayment = BudgetController.CreateNewBudgetPayment(budgetPositionGrid.CurrentBudgetPosition.Value);
                        // The payment joins the controller only when the dialog returns true. A
                        // cancelled dialog discards the created object.
                        if (App.MyMainWindow.ShowWindowBudgetPayment(bindableBudgetPayment, isNew))
                        {
                            this.BudgetController.AddNewPayment(bindableBudgetPayment);
                            // A remaining amount above zero offers another payment. Yes recurses
                            // into the create branch for the same current position, so the loop
                            // continues until Rest is no longer positive or the user answers No.
                            // Each recursion runs its own refresh before the outer one.
                            if(bindableBudgetPayment.Rest>0)
                            {
                                MessageBoxResult MessageBoxResult = MessageBox.Show("Möchten Sie eine weitere Zahlung für diese Position anlegen?", "Zahlung anlegen", MessageBoxButton.YesNo, MessageBoxImage.Question);
                                if (MessageBoxResult == MessageBoxResult.Yes)
                                    EditCurrentBudgetPayment(true);
                            }
                        }
                    }
                }
                // Re-running filters and sorting on both grids places new or edited rows where the
                // current filter and sort put them.
                budgetPaymentGrid.RefreshFilters();
                budgetPaymentGrid.RefreshSort();
                budgetPositionGrid.RefreshFilters();
                budgetPositionGrid.RefreshSort();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void EditCurrentBudgetPosition()
        {

            try
            {
                EditCurrentBudgetPosition(false);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// With isNew false, a dialog opens only if a position is current, and nothing else happens
        /// otherwise. With isNew true, a new position is created, and only a confirmed dialog adds
        /// it, focuses it and offers to create a first payment for it.
        /// </summary>
        private void EditCurrentBudgetPosition(bool isNew)
        {

            try
            {
                if (!isNew)
                {
                    if (budgetPositionGrid.CurrentBudgetPosition.HasValue)
                    {
                        BindableBudgetPosition bindableBudgetPosition = BudgetController.GetBindableBudgetPositionByGuid(budgetPositionGrid.CurrentBudgetPosition.Value);
                        App.MyMainWindow.ShowWindowBudgetPosition(bindableBudgetPosition, isNew);
                    }
                }
                else
                {
                    BindableBudgetPosition bindableBudgetPosition = BudgetController.CreateBindableBudgetPosition();
                    if (App.MyMainWindow.ShowWindowBudgetPosition(bindableBudgetPosition, true))
                    {
                        BudgetController.AddNewPosition(bindableBudgetPosition, true);
                        // Focusing has to come before the prompt, because
                        // EditCurrentBudgetPayment(true) reads the position grid's current
                        // position to attach the payment.
                        FocusPosition(bindableBudgetPosition);

                        MessageBoxResult MessageBoxResult = MessageBox.Show("Möchten Sie eine neue Zahlung für diese Position anlegen?", "Zahlung anlegen", MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (MessageBoxResult == MessageBoxResult.Yes)
                            EditCurrentBudgetPayment(true);
                    }
                }
                budgetPaymentGrid.RefreshFilters();
                budgetPaymentGrid.RefreshSort();
                budgetPositionGrid.RefreshFilters();
                budgetPositionGrid.RefreshSort();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The order matters. The payment filter is rebuilt first, which also clears the payment
        /// selection, then the position menu is updated. The payment menu is recomputed last,
        /// because its New item depends on the position selection.
        /// </summary>
        private void BudgetPositionGridSelectionChanged(object oldItem, object newItem)
        {
            try
            {
                RefreshPaymentFilter();
                UpdatePositionMenu();
                // The handler ignores both arguments, so null is passed.
                BudgetPaymentGridSelectionChanged(null, null);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Delete is enabled for one or more selected positions and Edit for exactly one. For
        /// example, with three rows selected Delete is enabled and Edit is disabled. ItemsSource is
        /// regenerated afterwards so the menu shows the changed flags.
        /// </summary>
        private void UpdatePositionMenu()
        {
            try
            {
                if (this.BudgetMenu.ContextMenus.ContainsKey("BudgetPositionContextmenu"))
                {
                    this.BudgetMenu.MenuItems["DeleteBudgetPosition"].Enabled = this.budgetPositionGrid.GridSelectedItems != null && this.budgetPositionGrid.GridSelectedItems.Count > 0;
                    this.BudgetMenu.MenuItems["EditBudgetPosition"].Enabled = this.budgetPositionGrid.GridSelectedItems != null && this.budgetPositionGrid.GridSelectedItems.Count == 1;
                    this.BudgetMenu.MenuItems["seperator3"].Visible = this.IsInEditMode;
                    this.BudgetMenu.MenuItems["DeleteBudgetPosition"].Visible = this.IsInEditMode;
                    this.BudgetMenu.MenuItems["EditBudgetPosition"].Visible = this.IsInEditMode;
                    this.BudgetMenu.MenuItems["NewBudgetPosition"].Visible = this.IsInEditMode;

                    this.BudgetMenu.ContextMenus["BudgetPositionContextmenu"].ItemsSource = this.BudgetMenu.GenerateContextMenuChildren(this.BudgetMenu.ContextMenuItems["BudgetPositionContextmenu"], true, false);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// New payment is enabled from the position grid's selection, not the payment grid's,
        /// because a payment is created for the current position. Delete and Edit follow the same
        /// one-or-more and exactly-one rules as the position menu.
        /// </summary>
        private void BudgetPaymentGridSelectionChanged(object oldItem, object newItem)
        {
            try
            {

                if(this.BudgetMenu.ContextMenus.ContainsKey("BudgetPaymentContextmenu"))
                {
                   this.BudgetMenu.MenuItems["DeleteBudgetPayment"].Visible = this.IsInEditMode;
                   this.BudgetMenu.MenuItems["EditBudgetPayment"].Visible = this.IsInEditMode;
                   this.BudgetMenu.MenuItems["NewBudgetPayment"].Visible = this.IsInEditMode;
                   this.BudgetMenu.MenuItems["seperator4"].Visible = this.IsInEditMode;

                    this.BudgetMenu.MenuItems["DeleteBudgetPayment"].Enabled = this.budgetPaymentGrid.GridSelectedItems != null && this.budgetPaymentGrid.GridSelectedItems.Count > 0;
                    this.BudgetMenu.MenuItems["EditBudgetPayment"].Enabled = this.budgetPaymentGrid.GridSelectedItems != null && this.budgetPaymentGrid.GridSelectedItems.Count == 1;
                    this.BudgetMenu.MenuItems["NewBudgetPayment"].Enabled = this.budgetPositionGrid.GridSelectedItems != null && this.budgetPositionGrid.GridSelectedItems.Count > 0;

                    this.BudgetMenu.ContextMenus["BudgetPaymentContextmenu"].ItemsSource = this.BudgetMenu.GenerateContextMenuChildren(this.BudgetMenu.ContextMenuItems["BudgetPaymentContextmenu"], true, false);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }


        /// <summary>
        /// Replaces the BudgetPositionId filter with one Equals condition per selected position,
        /// joined by OR. A payment carries a single position id, so with positions A and B selected
        /// the grid shows payments whose id equals A.Id or B.Id. AND would match none of them.
        /// </summary>
        private void RefreshPaymentFilter()
        {
            try
            {
                // Clears the payment selection before the filter changes, so no selected payment
                // is left behind.
                if (this.budgetPaymentGrid.GridSelectedItems == null || this.budgetPaymentGrid.GridSelectedItems.Count > 0)
                    this.budgetPaymentGrid.ClearSelection();

                this.budgetPaymentGrid.ClearFilter("BudgetPositionId");
                this.budgetPaymentGrid.SetCondtionOperator("BudgetPositionId", LogicalOperator.Or);

                foreach (var item in budgetPositionGrid.GridSelectedItems)
                {
                    budgetPaymentGrid.AddCondition("BudgetPositionId", new ComparisonCondition(ComparisonOperator.Equals, ((BindableBudgetPosition)item).Id));
                }

                budgetPaymentGrid.RefreshFilters();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion
    }
}
