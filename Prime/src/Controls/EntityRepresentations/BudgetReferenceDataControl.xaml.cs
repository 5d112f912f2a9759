/*
 * Hosts four grids that edit cost accounts, cost centres, cost units and cost types, each fed from
 * the matching edited collection on the controller. When a grid's selection changes, deletion is
 * allowed only if something is selected and none of the selected entities' Ids appear in the
 * controller's matching used-Id collection. The result sets that grid's AllowDelete and is raised
 * through MenuItemEnabledStateChanged under the "Delete" key for the hosting window. New and
 * DeleteCurrentSelection forward to the grid whose page is selected, and exceptions from these
 * paths go to Globals.HandleException instead of propagating.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prime.Client.Caching;
using Prime.BindableData;
using Prime.Messaging;
using Prime.Client.Controller.Windows;
using NLog;
using Prime.Client.Controls.Grids;
using Prime.Entities;

namespace Prime.Client.Controls.EntityRepresentations
{
    /// <summary>
    /// Interaktionslogik für BudgetReferenceDataControl.xaml
    /// </summary>
    public partial class BudgetReferenceDataControl : UserControl
    {
        /// <summary>
        /// Receives a menu item key and whether to enable it; the only key raised in this control
        /// is "Delete".
        /// </summary>
        public delegate void MenuItemEnabledStateDelegate(string menuItem, bool enable);
        public event MenuItemEnabledStateDelegate MenuItemEnabledStateChanged;

        /// <summary>
        /// Set in Initialize and read by the selection handlers to look up which Ids are in use.
        /// </summary>
        private BudgetReferenceDataController budgetReferenceDataController;

        public BudgetReferenceDataControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each grid is initialised before it gets its data source, and the selection handlers are
        /// attached only after all four grids are populated.
        /// </summary>
        public void Initialize(BudgetReferenceDataController controller)
        {
            budgetReferenceDataController = controller;

            CostAccountGrid.Init();
            CostCentreGrid.Init();
            CostUnitGrid.Init();
            CostTypeGrid.Init();

            CostAccountGrid.SetDataSource(budgetReferenceDataController.EditedCostAccount);
            CostCentreGrid.SetDataSource(budgetReferenceDataController.EditedCostCentre);
            CostUnitGrid.SetDataSource(budgetReferenceDataController.EditedCostUnit);
            CostTypeGrid.SetDataSource(budgetReferenceDataController.EditedCostType);

            CostTypeGrid.SelectedItemChanged += CostTypeGridSelectedItemChanged;
            CostUnitGrid.SelectedItemChanged += CostUnitGridSelectedItemChanged;
            CostAccountGrid.SelectedItemChanged += CostAccountGridSelectedItemChanged;
            CostCentreGrid.SelectedItemChanged += CostCentreGridSelectedItemChanged;
        }

        /// <summary>
        /// Raises the event only when a subscriber exists. An exception thrown by a subscriber is
        /// handled here, so it does not reach the calling selection handler.
        /// </summary>
        public void SetMenuItemEnabledState(string menuItem, bool enable)
        {
            try
            {
                if (MenuItemEnabledStateChanged != null)
                {
                    MenuItemEnabledStateChanged(menuItem, enable);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Example: cost types with Ids 3 and 7 are selected and UsedCostTypes contains 7, so the
        /// loop stops at 7 and deletion is disabled. With an empty selection the count check
        /// already gives false and the loop never runs.
        /// </summary>
        private void CostTypeGridSelectedItemChanged(object oldItem, object newItem)
        {
            try
            {
                // Starts true only for a non-empty selection; any in-use Id below turns it off.
                bool allowDelete = CostTypeGrid.GridSelectedItems.Count > 0;
                foreach (CostType stockUnit in CostTypeGrid.GridSelectedItems)
                {
                    if (budgetReferenceDataController.UsedCostTypes.Contains(stockUnit.Id))
                    {
                        allowDelete = false;
                        break;
                    }
                }

                CostTypeGrid.AllowDelete = allowDelete;
                // All four grids report under the same "Delete" key, so the menu state follows
                // whichever grid's selection changed last.
                SetMenuItemEnabledState("Delete", allowDelete);
            }

            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Same rule as for cost types, checked against UsedCostCentres: no selection or any
        /// referenced centre disables deletion.
        /// </summary>
        private void CostCentreGridSelectedItemChanged(object oldItem, object newItem)
        {
            try
            {
                bool allowDelete = CostCentreGrid.GridSelectedItems.Count > 0;
                foreach (CostCentre stockUnit in CostCentreGrid.GridSelectedItems)
                {
                    if (budgetReferenceDataController.UsedCostCentres.Contains(stockUnit.Id))
                    {
                        allowDelete = false;
                        break;
                    }
                }

                CostCentreGrid.AllowDelete = allowDelete;
                SetMenuItemEnabledState("Delete", allowDelete);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Same rule, checked against UsedCostAccounts: deletion is enabled only if at least one
        /// account is selected and none is in use.
        /// </summary>
        private void CostAccountGridSelectedItemChanged(object oldItem, object newItem)
        {
            try
            {
                bool allowDelete = CostAccountGrid.GridSelectedItems.Count > 0;
                foreach (CostAccount stockUnit in CostAccountGrid.GridSelectedItems)
                {
                    if (budgetReferenceDataController.UsedCostAccounts.Contains(stockUnit.Id))
                    {
                        allowDelete = false;
                        break;
                    }
                }

                CostAccountGrid.AllowDelete = allowDelete;
                SetMenuItemEnabledState("Delete", allowDelete);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Same rule, checked against UsedCostUnits: the first selected unit found in use disables
        /// deletion and ends the scan.
        /// </summary>
        private void CostUnitGridSelectedItemChanged(object oldItem, object newItem)
        {
            try
            {
                bool allowDelete = CostUnitGrid.GridSelectedItems.Count > 0;
                foreach (CostUnit stockUnit in CostUnitGrid.GridSelectedItems)
                {
                    if (budgetReferenceDataController.UsedCostUnits.Contains(stockUnit.Id))
                    {
                        allowDelete = false;
                        break;
                    }
                }

                CostUnitGrid.AllowDelete = allowDelete;
                SetMenuItemEnabledState("Delete", allowDelete);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Each page is tested separately rather than with else-if, so every page reporting
        /// IsSelected has its grid's Delete called.
        /// </summary>
        public void DeleteCurrentSelection()
        {
            try
            {
                if (CostTypePage.IsSelected)
                {
                    CostTypeGrid.Delete();
                }

                if (CostAccountPage.IsSelected)
                {
                    CostAccountGrid.Delete();
                }

                if (CostUnitPage.IsSelected)
                {
                    CostUnitGrid.Delete();
                }

                if (CostCentrePage.IsSelected)
                {
                    CostCentreGrid.Delete();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Adds a new entry in the grid of each page reporting IsSelected, using the same separate
        /// checks as DeleteCurrentSelection.
        /// </summary>
        public void New()
        {
            try
            {
                if (CostTypePage.IsSelected)
                {
                    CostTypeGrid.New();
                }

                if (CostAccountPage.IsSelected)
                {
                    CostAccountGrid.New();
                }

                if (CostUnitPage.IsSelected)
                {
                    CostUnitGrid.New();
                }

                if (CostCentrePage.IsSelected)
                {
                    CostCentreGrid.New();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
    }
}
