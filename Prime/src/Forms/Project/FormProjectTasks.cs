/*
 * Edits the tasks of one project in a dialog that joins a task tree, a Gantt chart, a properties
 * panel, notices, time entries, a budget view and a time-entry accounting grid. The parameterless
 * constructor builds the toolbar and the hidden accounting control. The project constructor chains
 * to it, then applies the saved Gantt view settings, wires events, lays out the tree and restores
 * window geometry. HasChanges merges the dirty state of the task controller, its assignment and
 * budget controllers and the accounting grid. That flag drives the Apply button, the save prompt
 * before time entries are edited, and the save, unlock and layout-persist sequence in OnClosing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Infragistics.Win.UltraWinToolbars;
using Prime.Client.Caching;
using Prime.Client.Controls;
using Prime.Client.Controls.EntityRepresentations;
using Prime.Client.Controls.ProjectTasks;
using Prime.Client.Properties;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.Settings;
using Prime.Client.WebService;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;
using Prime.Messaging;

namespace Prime.Client.Forms.Project
{
    public partial class FormProjectTasks : Form
    {
        #region variables and properties

        /// <summary>
        /// Set only by the project constructors; the parameterless constructor leaves it at 0,
        /// which is then passed to accountingControl.LoadData.
        /// </summary>
        private readonly int projectId;
        private bool activityTypesInitialized;
        private BackgroundWorker backgroundWorker;
        /// <summary>
        /// Chooses the two-button discard prompt in OnClosing instead of the Yes/No/Cancel one, and
        /// is reset to false once the prompt has been answered without cancelling.
        /// </summary>
        private bool cancelWasPressed;
        private bool changeIntendation;
        private bool initialized;
        /// <summary>
        /// While true, OnClosing cancels every close request before any prompt is shown.
        /// </summary>
        private bool isWorking;
        /// <summary>
        /// OnClosing releases the project lock only when this result's UserId equals the logged-in
        /// user's id; a null result means nothing is unlocked.
        /// </summary>
        private ProjectLockResult lockResult;
        /// <summary>
        /// When true, HasChanges reports false whatever the controllers hold, so no save prompt or
        /// Apply enabling happens.
        /// </summary>
        private bool locked;
        private ProjectTaskTreeViewStyle? oldViewControlSelection;
        private ProjectTaskController projectTaskManager;
        private IDictionary<string, int> splitterPositions;
        /// <summary>
        /// Holds a task guid from the constructor, with Guid.Empty already turned into null.
        /// </summary>
        private Guid? taskGuid;
        /// <summary>
        /// Kept as a StateButtonTool so its Checked state can be read and reset in
        /// OnToolEditTimeEntriesClick.
        /// </summary>
        private readonly StateButtonTool toolEditTimeEntries;
        private EmployeeData currentEmployee;
        private AccountingSettingsData accountingSettings;
        /// <summary>
        /// Created in code, not by the designer, and placed hidden in the splitter's second panel
        /// next to the other detail controls.
        /// </summary>
        private readonly TimeEntryAccountingControl accountingControl;
        /// <summary>
        /// Guard that makes InitAccountingControl run its load sequence at most once per form
        /// instance.
        /// </summary>
        private bool isAccountingControlInitialized;

        private IContainer components;
        private Button buttonOk;
        private ProjectTaskSectionControl viewControl;
        private SplitContainer splitContainer;
        private ProjectTaskGanttControl ganttControl;
        private ProjectTaskPropertiesControl propertiesControl;
        private UltraToolbarsManager toolbars;
        private Panel FormProjectTasks2_Fill_Panel;
        private UltraToolbarsDockArea _FormProjectTasks2_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _FormProjectTasks2_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _FormProjectTasks2_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _FormProjectTasks2_Toolbars_Dock_Area_Bottom;
        private Button buttonApply;
        private Button buttonCancel;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripLabel;
        private ProjectTaskActivityTypeAssigmentsControl activityTypeAssigmentsControl;
        private ProjectTasksTimeEntriesControl timeEntries;
        private ProjectTaskNoticesControl noticeControl;
        private UltraTreeColumnChooser ultraTreeColumnChooser1;
        private ProjectTasksTree tree;
        private IntendationSelectorControl intendationSelectorControl1;
        private ElementHost budgetControlHost;
        private BudgetControl budgetControl;

        /// <summary>
        /// Short-circuits on locked, so projectTaskManager is only dereferenced when the form is
        /// not locked; callers that can run before the controller exists must check it for null
        /// first, as OnClosing does.
        /// </summary>
        public bool HasChanges => !locked && (projectTaskManager.HasChanges || 
                                              projectTaskManager.ProjectAssignmentsController.HasChanges || 
                                              accountingControl.HasChanges ||
                                              projectTaskManager.BudgetController.HasChanges);

        #endregion

        #region constructors

        public FormProjectTasks()
        {
            // Runs first because every following line uses controls and toolbar tools that the
            // designer code creates.
            InitializeComponent();

            budgetControl.Visibility = System.Windows.Visibility.Collapsed;
            ShowInTaskbar = false;
            // Lets the form's KeyDown handler see Escape before the focused child control does.
            KeyPreview = true;
            // The indexer returns a base tool type, so the cast is needed to reach Checked and to
            // attach the click handler that toggles time-entry editing.
            toolEditTimeEntries = (StateButtonTool)toolbars.Tools["EditTimeEntries"];
            toolEditTimeEntries.ToolClick += OnToolEditTimeEntriesClick;
            toolbars.Tools["EmployeeAdd"].SharedProps.Shortcut = Shortcut.CtrlR;
            toolbars.Tools["EditNewMilestone"].SharedProps.Shortcut = Shortcut.CtrlM;

            //Button Setup
            ResourceHelper.SetAppearance(toolbars.Tools["ViewMenDay"].SharedPropsInternal, "ViewDay");
            ResourceHelper.SetAppearance(toolbars.Tools["ViewHours"].SharedPropsInternal, "ViewHour");
            ResourceHelper.SetAppearance(toolbars.Tools["ProjectAssignments"].SharedPropsInternal, "EditProjectRefEmployee");
            ResourceHelper.SetAppearance(toolbars.Tools["EditDelete"].SharedPropsInternal, "DeleteProjectTask");
            ResourceHelper.SetAppearance(toolbars.Tools["EditMoveUp"].SharedPropsInternal, "MoveUp");
            ResourceHelper.SetAppearance(toolbars.Tools["EditMoveDown"].SharedPropsInternal, "MoveDown");
            ResourceHelper.SetAppearance(toolbars.Tools["EditMoveRight"].SharedPropsInternal, "MoveRight");
            ResourceHelper.SetAppearance(toolbars.Tools["EditMoveLeft"].SharedPropsInternal, "MoveLeft");
            ResourceHelper.SetAppearance(toolbars.Tools["EditCopy"].SharedPropsInternal, "Copy");
            ResourceHelper.SetAppearance(toolbars.Tools["EditCut"].SharedPropsInternal, "Cut");
            ResourceHelper.SetAppearance(toolbars.Tools["EditPaste"].SharedPropsInternal, "Paste");
            ResourceHelper.SetAppearance(toolbars.Tools["ExcelActivities"].SharedPropsInternal, "ExportProjectTaskReport");
            ResourceHelper.SetAppearance(toolbars.Tools["ButtonToolRessourceReport"].SharedPropsInternal, "ExportResourceReport");
            ResourceHelper.SetAppearance(toolbars.Tools["ExtrasProjectSettings"].SharedPropsInternal, "TaskMenuPreferences");
            ResourceHelper.SetAppearance(toolbars.Tools["EditTimeEntries"].SharedPropsInternal, "TaskMenuEditTimeEntries");
            ResourceHelper.SetAppearance(toolbars.Tools["StateButtonToolLinkMode"].SharedPropsInternal, "TaskMenuLinkMode");
            ResourceHelper.SetAppearance(toolbars.Tools["StateButtonToolShowWeeks"].SharedPropsInternal, "TaskMenuCalendarWeek");
            ResourceHelper.SetAppearance(toolbars.Tools["StateButtonToolShowBookedTime"].SharedPropsInternal, "TaskMenuBookedTimes");
            ResourceHelper.SetAppearance(toolbars.Tools["StateButtonToolShowFishEye"].SharedPropsInternal, "TaskMenuFishEye");
            ResourceHelper.SetAppearance(toolbars.Tools["StateButtonToolAutoSize"].SharedPropsInternal, "TaskMenuAutoSize");
            ResourceHelper.SetAppearance(toolbars.Tools["ButtonToolShowCompleteProject"].SharedPropsInternal, "TaskMenuViewFullProject");
            ResourceHelper.SetAppearance(toolbars.Tools["StateButtonToolShowWarnings"].SharedPropsInternal, "TaskMenuShowAssignmentWarnings");
            ResourceHelper.SetAppearance(toolbars.Tools["StateButtonToolShowHolidays"].SharedPropsInternal, "TaskMenuShowHolidays");
            ResourceHelper.SetAppearance(toolbars.Tools["ExtrasCostsAndPricesSettings"].SharedPropsInternal, "TaskMenuCostSettings");
            ResourceHelper.SetAppearance(toolbars.Tools["StateButtonToolShowCPM"].SharedPropsInternal, "TaskMenuShowCPM");
            ResourceHelper.SetAppearance(toolbars.Tools["ButtonToolPrintGantt"].SharedPropsInternal, "TaskMenuPrintGantt");
            ResourceHelper.SetAppearance(toolbars.Tools["ButtonToolPrintGantt"].SharedPropsInternal, "TaskMenuPrintGantt");
            ResourceHelper.SetAppearance(toolbars.Tools["EmployeeAdd"].SharedPropsInternal, "TaskMenuNewTaskRefEmployee");
            ResourceHelper.SetAppearance(toolbars.Tools["EmployeeDelete"].SharedPropsInternal, "TaskMenuDeleteTaskRefEmployee");
            ResourceHelper.SetAppearance(toolbars.Tools["ViewGrid"].SharedPropsInternal, "TaskMenuViewGrid");
            ResourceHelper.SetAppearance(toolbars.Tools["ViewTree"].SharedPropsInternal, "TaskMenuViewTree");

            ResourceHelper.SetAppearance(toolbars.Tools["EditTemplates"].SharedPropsInternal, "ProjectTaskTemplate");
            ResourceHelper.SetAppearance(toolbars.Tools["EditTemplatesAdd"].SharedPropsInternal, "NewProjectTaskTemplate");

            // SaveOnRowChange is false, so row edits are not saved when the row changes and stay
            // counted in accountingControl.HasChanges until a save runs.
            accountingControl = new TimeEntryAccountingControl
            {
                Visible = false,
                Dock = DockStyle.Fill,
                DialogAccountingEditStatus = (int)DialogAccountingEditStatus.ProjectTaskAccountingEditor,
                ShowCustomer = false,
                ShowProject = false,
                SaveOnRowChange = false
            };
            // Each data change re-evaluates HasChanges, so Apply is enabled only while some source
            // still has unsaved changes.
            accountingControl.DataChanged += OnAccountingControlDataChanged;
            splitContainer.Panel2.Controls.Add(accountingControl);
            viewControl.ShowAccounting = false;

            // Runs after the toolbar tools and the accounting control exist, since it works on the
            // Gantt toolbar items.
            UpdateGanttToolItems();
            KeyDown += OnFormProjectTasksKeyDown;
        }

        /// <summary>
        /// Delegates with a null task guid, so no task is preselected.
        /// </summary>
        public FormProjectTasks(int projectId)
            : this(projectId, null)
        {
        }

        /// <summary>
        /// The this() chain runs the toolbar and accounting setup before any project-specific state
        /// below is assigned.
        /// </summary>
        public FormProjectTasks(int projectId, Guid? projectTaskGuid)
            : this()
        {
            this.projectId = projectId;
            // Guid.Empty and null are treated alike: passing Guid.Empty stores null, while any
            // other guid is kept as given.
            this.taskGuid = projectTaskGuid != Guid.Empty ? projectTaskGuid : null;
            changeIntendation = true;
            CreateColumnTemplateDefault();
            // Hides the employee tools and the time-entry edit toggle when the form is opened for
            // a project.
            toolbars.Tools["EmployeeAdd"].SharedProps.Visible = false;
            toolbars.Tools["EmployeeDelete"].SharedProps.Visible = false;
            toolbars.Tools["MenuEmployee"].SharedProps.Visible = false;
            toolbars.Tools["EditTimeEntries"].SharedProps.Visible = false;

            // Fish-eye always starts off here, so the StateButtonToolShowFishEye toggle below is
            // always set unchecked, whatever was saved; only the magnification comes from the
            // settings.
            ganttControl.ShowFishEye = false;
            ganttControl.FishEyeMagninfication = FormLayout.Default.ProjecttasksGanttViewSettings.FishEyeMagnification;
            ganttControl.ProjectAutoSize = FormLayout.Default.ProjecttasksGanttViewSettings.ProjectAutoSize;
            ganttControl.ShowWeeks = FormLayout.Default.ProjecttasksGanttViewSettings.ShowWeeks;
            ultraTreeColumnChooser1.DefaultId = FormLayout.Default.ProjecttasksGanttViewSettings.LastTemplateId;

            ((StateButtonTool)toolbars.Tools["StateButtonToolShowFishEye"]).Checked = ganttControl.ShowFishEye;
            ((StateButtonTool)toolbars.Tools["StateButtonToolAutoSize"]).Checked = ganttControl.ProjectAutoSize;
            ((StateButtonTool)toolbars.Tools["StateButtonToolShowWeeks"]).Checked = ganttControl.ShowWeeks;
            ((StateButtonTool)toolbars.Tools["StateButtonToolShowCPM"]).Checked = FormLayout.Default.ProjecttasksGanttViewSettings.ShowCpm;
            ((StateButtonTool)toolbars.Tools["StateButtonToolShowHolidays"]).Checked = FormLayout.Default.ProjecttasksGanttViewSettings.ShowHolidays;
            ((StateButtonTool)toolbars.Tools["StateButtonToolShowWarnings"]).Checked = FormLayout.Default.ProjecttasksGanttViewSettings.ShowWarnings;
            ((StateButtonTool)toolbars.Tools["StateButtonToolShowBookedTime"]).Checked = FormLayout.Default.ProjecttasksGanttViewSettings.ShowBookedTime;
            // Critical path, warnings and booked times are read from the same settings as their
            // toggles, so button state and display agree on open.
            ganttControl.ShowCriticalPath = FormLayout.Default.ProjecttasksGanttViewSettings.ShowCpm;
            tree.ShowWarnings = FormLayout.Default.ProjecttasksGanttViewSettings.ShowWarnings;
            ganttControl.ShowBookedTimes = FormLayout.Default.ProjecttasksGanttViewSettings.ShowBookedTime;

            // Event wiring runs after the initial values are applied.
            RegisterEvents();

            // Undocks the tree and places it under the column chooser with a 2-pixel gap, e.g.
            // parent height 500 and chooser height 25 give top 27 and height 500 - 25 - 2 = 473,
            // so the tree ends at the parent's bottom edge.
            tree.Size = new Size(tree.Parent.Size.Width, tree.Parent.Size.Height - ultraTreeColumnChooser1.Height);
            tree.Dock = DockStyle.None;
            tree.Location = new Point(0, ultraTreeColumnChooser1.Height + 2);
            tree.Height -= 2;
            // Anchoring on all four sides replaces docking, so the tree still resizes with its
            // parent after being moved down.
            tree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            // Restores window and splitter geometry that OnClosing saves through the matching Save
            // calls.
            Globals.LoadWindowPos(this);
            Globals.LoadSplitContainerPos(splitContainer);
            activityTypeAssigmentsControl.SelectedTab = UserSettings.Default.FormProjectTasks2EmployeeActivityTabIndex;
        }

        private void OnFormProjectTasksKeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, Escape cancels a pending cut in the tree even while another
            // control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                tree.UndoCut();
            }
        }

        /// <summary>
        /// Lazy, once-only setup of the accounting grid: mode flag, settings, data for projectId,
        /// then the filter to the task selected in the tree. The flag is set last, so if any step
        /// throws, the next call repeats the whole sequence.
        /// </summary>
        private void InitAccountingControl()
        {
            if (isAccountingControlInitialized)
            {
                return;
            }
            accountingControl.ProjectTasks = true;
            accountingControl.Init(accountingSettings);
            accountingControl.LoadData(projectId);
            accountingControl.ProjectTaskFilter = tree.SelectedTask;
            isAccountingControlInitialized = true;
        }

        private void OnAccountingControlDataChanged(object sender, EventArgs e)
        {
            buttonApply.Enabled = HasChanges;
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Runs after the toggle has flipped, so Checked is the requested state. Turning editing on
        /// with unsaved changes first needs a confirmed, successful Save; a refusal, a failed save
        /// or an exception unchecks the toggle and disables editing again.
        /// </summary>
        private void OnToolEditTimeEntriesClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                if (toolEditTimeEntries.Checked)
                {
                    if (HasChanges)
                    {
                        var result =
                            MessageBox.Show(
                                "Vor dem Bearbeiten von Zeiteinträgen müssen die Änderungen an den " +
                                "Vorgängen gespeichert werden.\r\n" +
                                "Möchten Sie die Änderungen jetzt speichern ?",
                                "Buchungen berabeiten",
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Exclamation);
                        if (result != DialogResult.OK)
                        {
                            toolEditTimeEntries.Checked = false;
                            timeEntries.EnableEdit = false;
                            return;
                        }

                        // Editing stays off when the save fails.
                        if (!Save())
                        {
                            toolEditTimeEntries.Checked = false;
                            timeEntries.EnableEdit = false;
                            return;
                        }
                    }

                    // Checked is set again because the save path can run event handlers before
                    // this point, and editing must end up enabled and checked together.
                    timeEntries.EnableEdit = true;
                    toolEditTimeEntries.Checked = true;
                }
                else
                {
                    timeEntries.EnableEdit = false;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                toolEditTimeEntries.Checked = false;
                timeEntries.EnableEdit = false;
            }
        }

        /// <summary>
        /// Close sequence: refuse while busy, ask about unsaved changes, save if requested, release
        /// the current user's project lock, store window and splitter positions, then persist the
        /// layout settings.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (isWorking)
            {
                // While a BackgroundWorker action runs, closing is not allowed
                e.Cancel = true;
                return;
            }

            try
            {
                // When no task controller exists, the prompt, unlock and position saving are
                // skipped, but the layout settings are still saved below.
                if (projectTaskManager != null)
                {
                    DialogResult dialogResult;
                    if (HasChanges)
                    {
                        if (cancelWasPressed)
                        {
                            // After Cancel was pressed, the prompt has only OK and Cancel, where
                            // OK means close and discard the changes.
                            dialogResult = MessageBox.Show(this, Properties.Resources.MessageSaveChangesCancelPressed,
                                                           Properties.Resources.MessageSaveChangesTitle,
                                                           MessageBoxButtons.OKCancel,
                                                           MessageBoxIcon.Question,
                                                           MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            // Button3 makes Cancel the default, so pressing Enter keeps the form
                            // open.
                            dialogResult = MessageBox.Show(this, Properties.Resources.MessageSaveChanges,
                                                           Properties.Resources.MessageSaveChangesTitle,
                                                           MessageBoxButtons.YesNoCancel,
                                                           MessageBoxIcon.Question,
                                                           MessageBoxDefaultButton.Button3);
                        }

                        // Maps the discard answer of the two-button prompt onto No, so the switch
                        // treats both prompts alike.
                        if (dialogResult == DialogResult.OK)
                            dialogResult = DialogResult.No;

                        // No has no case and falls through: the form closes and the changes are
                        // discarded.
                        switch (dialogResult)
                        {
                            case DialogResult.Cancel:
                                e.Cancel = true;
                                return;
                            case DialogResult.Yes:
                                // A failed save cancels the close so that the edits are not lost;
                                // a successful one marks the dialog result as OK for the caller.
                                if (!Save())
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                DialogResult = DialogResult.OK;
                                break;
                        }
                        cancelWasPressed = false;
                    }

                    // Unlocks only when the lock belongs to the current user, so a lock held by
                    // another user, or a missing lock result, is left in place.
                    if (lockResult != null && lockResult.UserId == CacheManager.Instance.UserInfo.Id)
                    {
                        // A refused unlock only shows an error message; closing still goes on.
                        if (!WebServiceCache.ProjectService.UnlockProject(projectTaskManager.Project.Id, lockResult.UserId.Value).CanBeChanged)
                        {
                            MessageBox.Show(this, Properties.Resources.TextProjectUnlockFailed, Properties.Resources.TextProjectUnlockFailedCaption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }

                    Globals.SaveWindowPos(this);
                    Globals.SaveSplitContainerPos(splitContainer);
                }

                // Saves the Gantt view settings that the project constructor reads from
                // FormLayout.Default.
                FormLayout.Default.Save();
                base.OnClosing(e);
            }
            catch (Exception ex)
            {
                // The exception is reported and e.Cancel keeps whatever value it had, so a close
                // that was not cancelled still goes ahead.
                Globals.HandleException(ex, "", false);
            }
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
            // Scrollbars are resynchronized once, when the user finishes resizing, instead of on
            // every size step.
            SyncScrollbars();
        }
        #endregion

        #region public members

        /// <summary>
        /// Sets Enabled only on the form's direct children; in Windows Forms, nested controls
        /// behave as disabled whenever their parent is disabled.
        /// </summary>
        protected void SetChildsEnabled(bool value)
        {
            for (var i = 0; i < Controls.Count; i++)
                Controls[i].Enabled = value;
        }

        #endregion

        /// <summary>
        /// Sets the type of a newly created task, forces milestones to zero duration, selects the
        /// task in the tree and starts in-place editing so the user can type its name at once.
        /// </summary>
        private void AfterCreateNewTask(ProjectTask task, ProjectTaskType type)
        {
            task.TaskType = type;
            if (type == ProjectTaskType.Milestone)
            {
                task.Duration = 0;
            }
            tree.SelectedTask = task;
            tree.BeginEdit();
        }
    }
}
