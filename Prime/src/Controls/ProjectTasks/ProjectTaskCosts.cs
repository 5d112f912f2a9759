/*
 * Binds one ProjectTask's costs, price, auto-calculation flag and budget sums to the editors of
 * this control. Assigning ProjectTask loads the editors at once and subscribes to the task's
 * PropertyChanged, so every later change reloads all editors with the edit handlers detached and
 * then reattaches them. User edits go back through ValueChangedEventHandler, which writes only
 * differing values to the task. After each load or edit, UpdateButtonStates recomputes visibility
 * and enabled states from user privileges, global settings and the project's auto-calculation
 * types.
 */
using Prime.Client.Caching;
using Prime.Common;
using Prime.Entities;
using Prime.Entities.ProjectControlling;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Prime.Client.Properties;
namespace Prime.Client.Controls.ProjectTasks
{
    public partial class ProjectTaskCosts : UserControl, IProjectTaskControl
    {
        /// <summary>
        /// Task being edited; while it is null the handlers write nothing and UpdateButtonStates
        /// changes nothing.
        /// </summary>
        private ProjectTask projectTask;

        public ProjectTaskCosts()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ProjectTask ProjectTask
        {
            get
            {
                return projectTask;
            }
            set
            {
                // The direct handler call loads the editors immediately; its property name is
                // irrelevant because the handler reloads every field regardless.
                projectTask = value;
                if (projectTask != null)
                {
                    // Neu laden
                    ProjectTaskPropertyChanged(this, new PropertyChangedEventArgs("some"));
                    // Änderungen überwachen
                    projectTask.PropertyChanged += ProjectTaskPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Handlers are detached first so that setting editor values here neither writes back into
        /// the task through ValueChangedEventHandler nor shows the confirmation dialog for a
        /// programmatic check state change.
        /// </summary>
        private void ProjectTaskPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ultraNumericEditorCosts.ValueChanged -= ValueChangedEventHandler;
            ultraNumericEditorPrice.ValueChanged -= ValueChangedEventHandler;
            ultraCheckEditorAutoCalc.CheckStateChanged -= ValueChangedEventHandler;
            ultraCheckEditorAutoCalc.BeforeCheckStateChanged -= UltraCheckEditorAutoCalcBeforeCheckStateChanged;
            if (projectTask != null)
            {
                ultraNumericEditorCosts.Value = projectTask.Costs;
                ultraNumericEditorPrice.Value = projectTask.Price;
                // AutoCalc 0, 1 and 2 map to unchecked, checked and indeterminate; any other value
                // leaves the check box as it was.
                switch (projectTask.AutoCalc)
                {
                    case 0: ultraCheckEditorAutoCalc.CheckState = CheckState.Unchecked; break;
                    case 1: ultraCheckEditorAutoCalc.CheckState = CheckState.Checked; break;
                    case 2: ultraCheckEditorAutoCalc.CheckState = CheckState.Indeterminate; break;
                }
            }
            UpdateButtonStates();
            if (projectTask != null)
            {
                ultraNumericEditorBudgetExpense.Value = projectTask.BudgetExpenseSum;
                ultraNumericEditorBudgetIncome.Value = projectTask.BudgetIncomeSum;
            }
            // Reattached only after all editors hold the task's values, so from here on only user
            // input reaches the task.
            ultraNumericEditorCosts.ValueChanged += ValueChangedEventHandler;
            ultraNumericEditorPrice.ValueChanged += ValueChangedEventHandler;
            ultraCheckEditorAutoCalc.CheckStateChanged += ValueChangedEventHandler;
            ultraCheckEditorAutoCalc.BeforeCheckStateChanged += UltraCheckEditorAutoCalcBeforeCheckStateChanged;
        }
        /// <summary>
        /// Runs before the check box changes and can veto it: for a task with children the user is
        /// asked, and any answer but Yes cancels; the default button is No, so Enter cancels. The
        /// verb is "aktivieren" only when AutoCalc is False, so Default also yields "deaktivieren".
        /// </summary>
        private void UltraCheckEditorAutoCalcBeforeCheckStateChanged(object sender, CancelEventArgs e)
        {
            if (projectTask == null)
            {
                return;
            }
            var text =         projectTask.AutoCalc == (short)DefaultableBooleans.False ? "aktivieren" : "deaktivieren";
            if (projectTask.HasChilds)
            {
                var result = MessageBox.Show(this, string.Format(Properties.Resources.ProjectTaskGroupChangeWarnText, "Automatische Berechnung", text), "Automatische Berechnung " + text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Costs are editable when the task allows it, or when it has no children and the project
        /// does not auto-calculate costs, and in both cases only with the ViewCosts privilege and
        /// TasksUseCostsPrize set. Example: a leaf task with CanSetCosts false, AutoCalcCostType
        /// None, ViewCosts and the setting on gives an enabled editor; the same task with children
        /// gives a disabled one. Price follows the same rule with its own privilege and type.
        /// </summary>
        private void UpdateButtonStates()
        {
            if (projectTask != null)
            {
                labelCosts.Visible =
                    CacheManager.Instance.UserInfo.Privileges.ViewCosts;
                labelPrice.Visible =
                    CacheManager.Instance.UserInfo.Privileges.ViewPrices;
                ultraCheckEditorAutoCalc.Visible = CacheManager.Instance.UserInfo.Privileges.ViewCosts || CacheManager.Instance.UserInfo.Privileges.ViewPrices;
                ultraNumericEditorCosts.Visible = CacheManager.Instance.UserInfo.Privileges.ViewCosts;
                ultraNumericEditorPrice.Visible = CacheManager.Instance.UserInfo.Privileges.ViewPrices;
                ultraCheckEditorAutoCalc.Enabled =
                    (projectTask.Controller.Project.AutoCalcPriceType != (short) PriceCostType.None || projectTask.Controller.Project.AutoCalcCostType != (short)PriceCostType.None)
                    && projectTask.CanSetAutoCalc && 
                    CacheManager.Instance.PrimeSettings.TasksAutoCalc &&
                    CacheManager.Instance.PrimeSettings.TasksUseCostsPrize;
                ultraNumericEditorCosts.Enabled = ((projectTask.CanSetCosts)
                                                   || (!projectTask.HasChilds &&
                                                       projectTask.Controller.Project.AutoCalcCostType ==
                                                       (short) PriceCostType.None)) &&
                                                  CacheManager.Instance.UserInfo.Privileges.ViewCosts && CacheManager.Instance.PrimeSettings.TasksUseCostsPrize;
                ultraNumericEditorPrice.Enabled = ((projectTask.CanSetPrice || (!projectTask.HasChilds && projectTask.Controller.Project.AutoCalcPriceType == (short) PriceCostType.None))) &&
                                                  CacheManager.Instance.UserInfo.Privileges.ViewPrices && CacheManager.Instance.PrimeSettings.TasksUseCostsPrize;

                // Budget-Felder ein/ausblenden
                groupBoxBudget.Visible = CacheManager.Instance.PrimeSettings.BudgetTasks;
                // The budget editors are disabled in the designer, so they only display the task's
                // sums.
                ultraNumericEditorBudgetExpense.Visible = CacheManager.Instance.PrimeSettings.BudgetTasks;
                ultraNumericEditorBudgetIncome.Visible = CacheManager.Instance.PrimeSettings.BudgetTasks;
            }
        }

        /// <summary>
        /// An empty editor is stored as zero, and that branch writes even when the task already
        /// holds zero. If the task raises PropertyChanged on these setters,
        /// ProjectTaskPropertyChanged reloads the editors with this handler detached, so the writes
        /// do not recurse.
        /// </summary>
        private void ValueChangedEventHandler(object sender, EventArgs e)
        {
            if (projectTask != null)
            {
                if (ultraNumericEditorCosts.Value == null || (decimal) ultraNumericEditorCosts.Value != projectTask.Costs)
                {
                    projectTask.Costs = ultraNumericEditorCosts.Value == null ? decimal.Zero : (decimal)ultraNumericEditorCosts.Value;
                }
                if (ultraNumericEditorPrice.Value == null || (decimal) ultraNumericEditorPrice.Value != projectTask.Price)
                {
                    projectTask.Price = ultraNumericEditorPrice.Value == null ? decimal.Zero : (decimal)ultraNumericEditorPrice.Value;
                }
                // Check state maps back to DefaultableBooleans, written only when it differs from
                // the task's current value.
                switch (ultraCheckEditorAutoCalc.CheckState)
                {
                    case CheckState.Unchecked:
                        if (projectTask.AutoCalc != (short)DefaultableBooleans.False)
                        {
                            projectTask.AutoCalc = (short)DefaultableBooleans.False;
                        }
                        break;
                    case CheckState.Checked:
                        if (projectTask.AutoCalc != (short)DefaultableBooleans.True)
                        {
                            projectTask.AutoCalc = (short)DefaultableBooleans.True;
                        }
                        break;
                    case CheckState.Indeterminate:
                        if (projectTask.AutoCalc != (short)DefaultableBooleans.Default)
                        {
                            projectTask.AutoCalc = (short)DefaultableBooleans.Default;
                        }
                        break;
                }
                 
            }
            // Runs after the writes because a new AutoCalc, cost or price can change which editors
            // are enabled.
            UpdateButtonStates();
        }
    }
}
