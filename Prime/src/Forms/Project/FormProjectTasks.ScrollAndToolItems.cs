/*
 * This partial class handles scrolling and toolbar state for the project-tasks form. It keeps the
 * Gantt chart's vertical scroll position in line with the task tree, counts the visible tree rows,
 * applies a chosen column template, and switches between the detail views.
 * ViewControlSelectionChanged drives the view switch. It hands the tree's selected task to the
 * control being shown, saves and restores the tree view style around the Gantt view, and restores
 * the splitter position for each view. It then calls UpdateToolButtons and UpdateGanttToolItems to
 * refresh the toolbar. The field oldViewControlSelection is shared across calls: it is set on
 * entering Gantt and cleared on leaving it. Most handlers pass exceptions to
 * Globals.HandleException instead of letting them propagate.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Prime.Client.Properties;
using ProjectTaskTreeViewStyle = Prime.Common.ProjectTaskTreeViewStyle;
using UltraTreeColumnDefinition = Infragistics.Win.UltraWinTree.UltraTreeColumnDefinition;
using Prime.Common;
using Prime.Client.Controls.ProjectTasks;
using Prime.Entities.ProjectControlling;
using Prime.Client.Caching;
using Prime.Controller;
using Prime.DataObjects;

namespace Prime.Client.Forms.Project
{
    public partial class FormProjectTasks : Form
    {
        /// <summary>
        /// Counts the rows shown beneath node, not counting node itself. Each visible child adds
        /// one, and an expanded visible child also adds its own visible descendants through
        /// recursion. A hidden child is skipped together with its whole subtree. Example: visible
        /// expanded child A with two visible leaves, plus hidden child B, gives 3.
        /// </summary>
        public int GetVisibleNodes(UltraTreeNode node)
        {
            var count = 0;
            try
            {
                for (var i = 0; i < node.Nodes.Count; i++)
                {
                    if (node.Nodes[i].Visible)
                    {
                        count++;
                        if (node.Nodes[i].HasNodes && node.Nodes[i].Expanded)
                        {
                            count += GetVisibleNodes(node.Nodes[i]);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // If something throws, the error is reported and the count reached so far is
                // returned.
                Globals.HandleException(exception);
            }
            return count;
        }

        /// <summary>
        /// Copies the tree's vertical scroll position onto the Gantt scrollbar so both panes show
        /// the same rows. It does nothing until the Gantt control is data-bound.
        /// </summary>
        private void SyncScrollbars()
        {
            try
            {
                if (!ganttControl.IsDataBound) return;
                // Clamps the tree value to its largest draggable value. Example: value 57 with a
                // maximum drag value of 50 gives offset 50.
                var offset = tree.VerticalScrollBarInfo.Value > tree.VerticalScrollBarInfo.MaximumDragValue ? tree.VerticalScrollBarInfo.MaximumDragValue : tree.VerticalScrollBarInfo.Value;
                if (ganttControl.VerticalScrollbar.Value != offset)
                {
                    // Maximum is reset to offset + 20 so the offset assigned below always lies
                    // under Maximum, whatever the Gantt range was before.
                    ganttControl.VerticalScrollbar.LargeChange = 1;
                    ganttControl.VerticalScrollbar.Maximum = offset + 20;
                    // When the tree is at its bottom limit and the Gantt value is above zero, the
                    // Gantt value is stepped back by one before the final assignment.
                    if (offset == tree.VerticalScrollBarInfo.MaximumDragValue && ganttControl.VerticalScrollbar.Value > 0)
                    {
                        ganttControl.VerticalScrollbar.Value -= 1;
                    }
                    ganttControl.VerticalScrollbar.Value = offset;
                    // Invalidate(true) also marks child controls for repainting, and Refresh
                    // paints them at once instead of waiting for the message loop.
                    ganttControl.Invalidate(true);
                    ganttControl.Refresh();
                }

            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// Applies the selected column template. The splitter is moved only if the template's
        /// position differs from the current one, and the template GUID is recorded as the last
        /// used template. Focus returns to the tree even when template is null.
        /// </summary>
        private void UltraTreeColumnChooser1TemplateSelectionChanged(object sender, ProjectTaskColumnTemplateData template)
        {
            try
            {
                if (template != null)
                {
                    if (!splitContainer.SplitterDistance.Equals(template.SplitterPosition))
                    {
                        splitContainer.SplitterDistance = template.SplitterPosition;
                    }
                    Client.Settings.FormLayout.Default.ProjecttasksGanttViewSettings.LastTemplateId = template.TemplateGuid;
                }
                tree.Focus();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        #region Toolbar items

        /// <summary>
        /// gantt werkzeugleiste die sechen ein/ausblendet
        /// </summary>
        private void UpdateGanttToolItems()
        {
            // The ten Gantt-only tools below are shown in the Gantt view and hidden in every other
            // view.
            var isGanttMode = viewControl.Selection == ProjectTaskSection.Gantt;
            toolbars.Tools["PopupMenuToolGantt"].SharedProps.Visible = isGanttMode;
            toolbars.Tools["ButtonToolPrintGantt"].SharedProps.Visible = isGanttMode;
            toolbars.Tools["StateButtonToolLinkMode"].SharedProps.Visible = isGanttMode;
            toolbars.Tools["StateButtonToolShowFishEye"].SharedProps.Visible = isGanttMode;
            toolbars.Tools["ButtonToolShowCompleteProject"].SharedProps.Visible = isGanttMode;
            toolbars.Tools["StateButtonToolAutoSize"].SharedProps.Visible = isGanttMode;
            toolbars.Tools["StateButtonToolShowWeeks"].SharedProps.Visible = isGanttMode;
            toolbars.Tools["StateButtonToolShowCPM"].SharedProps.Visible = isGanttMode;
            toolbars.Tools["StateButtonToolShowHolidays"].SharedProps.Visible = isGanttMode;
            toolbars.Tools["StateButtonToolShowBookedTime"].SharedProps.Visible = isGanttMode;
        }

        /// <summary>
        /// setze den status der toolbuttons je nach ansicht und selektiertem objekt
        /// </summary>
        private void UpdateToolButtons()
        {
            // With no selected task, every task-dependent button is disabled.
            var task = tree.SelectedTask;
            var canModifyTask = task != null;
            // BeginUpdate and EndUpdate group all the enablement changes into one toolbar update.
            toolbars.BeginUpdate();
            toolbars.Tools["EditNewTask"].SharedProps.Enabled = canModifyTask;
            // The && short-circuits, so task is only dereferenced when it is not null.
            toolbars.Tools["EditNewChildTask"].SharedProps.Enabled = canModifyTask && task.CanAddNewChild;
            toolbars.Tools["EditNewExternTask"].SharedProps.Enabled = canModifyTask;
            toolbars.Tools["EditNewAccomplyingTask"].SharedProps.Enabled = canModifyTask;
            toolbars.Tools["EditNewMilestone"].SharedProps.Enabled = canModifyTask;

            toolbars.Tools["EditDelete"].SharedProps.Enabled = canModifyTask && task.CanDelete;
            // Renaming is offered only in the Tree view style, not in the flat style.
            toolbars.Tools["EditRename"].SharedProps.Enabled = canModifyTask &&
                                                               tree.View == ProjectTaskTreeViewStyle.Tree;

            // Copy, cut and paste follow the tree's own clipboard state, independent of
            // canModifyTask.
            toolbars.Tools["EditCopy"].SharedProps.Enabled = tree.CanCopyNode;
            toolbars.Tools["EditCut"].SharedProps.Enabled = tree.CanCutNode;
            toolbars.Tools["EditPaste"].SharedProps.Enabled = tree.CanPasteNode;

            toolbars.Tools["EditMoveUp"].SharedProps.Enabled = canModifyTask && task.CanPositionMoveDown;
            toolbars.Tools["EditMoveDown"].SharedProps.Enabled = canModifyTask && task.CanPositionMoveUp;
            toolbars.Tools["EditMoveLeft"].SharedProps.Enabled = canModifyTask && task.CanMoveLevelDown;
            toolbars.Tools["EditMoveRight"].SharedProps.Enabled = canModifyTask && task.CanMoveLevelUp;

            toolbars.Tools["EmployeeAdd"].SharedProps.Enabled = canModifyTask;
            toolbars.Tools["EditTemplatesAdd"].SharedProps.Enabled = canModifyTask;
            // The tree view style cannot be changed in Gantt mode, because entering Gantt forces
            // the flat style through SetViewTree(false).
            toolbars.Tools["ViewTree"].SharedProps.Enabled =
                !(viewControl.Selection == ProjectTaskSection.Gantt);

            toolbars.Tools["EditTemplates"].SharedProps.Enabled = canModifyTask;
            toolbars.EndUpdate();
        }

        /// <summary>
        /// ansicht
        /// </summary>
        private void ViewControlSelectionChanged(object sender, EventArgs e)
        {
            // The time-entries edit tool is hidden and unchecked first. Only the TimeRecords case
            // shows it again, and only for an employee allowed to edit project time records.
            toolEditTimeEntries.SharedProps.Visible = false;
            toolEditTimeEntries.Checked = false;

            try
            {
                switch (viewControl.Selection)
                {
                    case ProjectTaskSection.Gantt:
                        ganttControl.Visible = true;
                        // Saves the tree style before Gantt switches the tree to flat, so it can
                        // be restored when the user leaves Gantt.
                        oldViewControlSelection = tree.View;
                        // Gantt data is rebuilt only when the chart is bound to a different
                        // controller than the form's projectTaskManager. Returning to Gantt later
                        // reuses the data already loaded.
                        if (ganttControl.ProjectTaskConroller != projectTaskManager)
                        {
                            Cursor = Cursors.WaitCursor;
                            statusStrip.Text = "Gantt wird initialisiert ...";
                            ganttControl.UpdateGanttData(projectTaskManager, Text, tree, true);
                            statusStrip.Text = Properties.Resources.StatusMessageReady;
                            Cursor = Cursors.Default;
                        }
                        SetViewTree(false);
                        break;
                    case ProjectTaskSection.General:
                        propertiesControl.ProjectTask = tree.SelectedTask;
                        break;
                    case ProjectTaskSection.Description:
                        noticeControl.ProjectTask = tree.SelectedTask;
                        break;
                    case ProjectTaskSection.TimeRecords:
                        timeEntries.ProjectTask = tree.SelectedTask;
                        toolEditTimeEntries.SharedProps.Visible = currentEmployee != null && currentEmployee.EditProjectTimeRecords;
                        toolEditTimeEntries.Checked = false;
                        break;
                    case ProjectTaskSection.ActivityTypes:
                        // init bei bedarf
                        InitActivityTypesControl();
                        activityTypeAssigmentsControl.ProjectTask = tree.SelectedTask;
                        break;
                    case ProjectTaskSection.Accounting:
                        InitAccountingControl();
                        accountingControl.ProjectTaskFilter = tree.SelectedTask;
                        break;
                    case ProjectTaskSection.Payments:
                        // ProjectTask ids for loading both Budget and Actual
                        projectTaskManager.BudgetController.CurrentProjectTask = tree.SelectedTask;

                        break;
                }
                // FixedPanel keeps that panel's size when the form is resized. Gantt fixes the
                // left panel and every other view fixes the right one.
                splitContainer.FixedPanel = viewControl.Selection == ProjectTaskSection.Gantt
                    ? FixedPanel.Panel1
                    : FixedPanel.Panel2;

                if (!(viewControl.Selection == ProjectTaskSection.Gantt))
                {
                    // Restores the style saved on entering Gantt, then clears it so the restore
                    // happens only once per Gantt visit.
                    if (oldViewControlSelection != null)
                    {
                        SetViewTree(oldViewControlSelection.Value == ProjectTaskTreeViewStyle.Tree);
                        oldViewControlSelection = null;
                    }
                }

                if (splitterPositions != null)
                {
                    if (splitterPositions.ContainsKey(viewControl.Selection.ToString()))
                    {
                        // Stored positions are measured from the right edge and floored at 10.
                        // Example: width 800 with stored 300 gives 500, while stored 795 would
                        // give 5, which becomes 10.
                        splitContainer.SplitterDistance = splitContainer.Width - splitterPositions[viewControl.Selection.ToString()] < 10 ? 10 : splitContainer.Width - splitterPositions[viewControl.Selection.ToString()];
                    }
                }
                UpdateToolButtons();
                // SuspendLayout and ResumeLayout group the check-state and visibility changes
                // below into a single layout pass.
                SuspendLayout();
                // Each view button's Checked state is written only when it disagrees with the
                // current selection, so a button that already matches is left untouched.
                if (((StateButtonTool)toolbars.Tools["StateButtonToolGeneralView"]).Checked != (viewControl.Selection == ProjectTaskSection.General))
                {
                    ((StateButtonTool)toolbars.Tools["StateButtonToolGeneralView"]).Checked =
                        (viewControl.Selection == ProjectTaskSection.General);
                }

                if (((StateButtonTool)toolbars.Tools["StateButtonToolGanttView"]).Checked != (viewControl.Selection == ProjectTaskSection.Gantt))
                {
                    ((StateButtonTool)toolbars.Tools["StateButtonToolGanttView"]).Checked =
                        (viewControl.Selection == ProjectTaskSection.Gantt);
                }

                if (((StateButtonTool)toolbars.Tools["StateButtonToolDescriptionView"]).Checked != (viewControl.Selection == ProjectTaskSection.Description))
                {
                    ((StateButtonTool)toolbars.Tools["StateButtonToolDescriptionView"]).Checked =
                        (viewControl.Selection == ProjectTaskSection.Description);
                }

                if (((StateButtonTool)toolbars.Tools["StateButtonToolActivityView"]).Checked != (viewControl.Selection == ProjectTaskSection.ActivityTypes))
                {
                    ((StateButtonTool)toolbars.Tools["StateButtonToolActivityView"]).Checked =
                        (viewControl.Selection == ProjectTaskSection.ActivityTypes);
                }

                if (((StateButtonTool)toolbars.Tools["StateButtonToolBookingsView"]).Checked != (viewControl.Selection == ProjectTaskSection.TimeRecords))
                {
                    ((StateButtonTool)toolbars.Tools["StateButtonToolBookingsView"]).Checked =
                        (viewControl.Selection == ProjectTaskSection.TimeRecords);
                }

                UpdateGanttToolItems();

                // Exactly one detail control is visible for each selection, and the Payments view
                // is shown through budgetControlHost.
                propertiesControl.Visible = viewControl.Selection == ProjectTaskSection.General;
                noticeControl.Visible = viewControl.Selection == ProjectTaskSection.Description;
                timeEntries.Visible = viewControl.Selection == ProjectTaskSection.TimeRecords;
                ganttControl.Visible = viewControl.Selection == ProjectTaskSection.Gantt;
                activityTypeAssigmentsControl.Visible = viewControl.Selection == ProjectTaskSection.ActivityTypes;
                budgetControlHost.Visible = viewControl.Selection == ProjectTaskSection.Payments;
                accountingControl.Visible = viewControl.Selection == ProjectTaskSection.Accounting;
                // The rounding menu needs three things: the Accounting view, accounting enabled in
                // the settings, and the employee's rounding right. currentEmployee is only
                // dereferenced after the first two conditions hold.
                toolbars.Tools["MenuEditAccountingRounding"].SharedProps.Visible = viewControl.Selection == ProjectTaskSection.Accounting && CacheManager.Instance.PrimeSettings.UseAccounting && currentEmployee.CanEditRoundingInProjectTasks;
                ResumeLayout();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
