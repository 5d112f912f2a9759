/*
 * Manages the task editor's project form: it supplies the default column layout, creates and
 * deletes tasks around the tree's selected task, and starts loading the data on the first
 * activation. It also saves view settings when the form closes. On the first activation it sets
 * initialized and isWorking and starts a BackgroundWorker. isWorking makes
 * FormProjectTasks_FormClosing cancel every close attempt until the flag is cleared. On closing,
 * the view state is written to UserSettings and FormLayout, and each store is saved on its own.
 * The locked field decides whether a change notice marks the project as changed and whether Apply
 * becomes enabled.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Prime.Client.Settings;
using Prime.Client.Properties;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Entities.ProjectControlling;
using Prime.ListObjects;

#endregion //Usings

namespace Prime.Client.Forms.Project
{
    public partial class FormProjectTasks : Form
    {
        #region Settings

        /// <summary>
        /// Builds a template named "Standard" with 38 columns and sets it as the chooser's
        /// ManualDefault. Its splitter position is 23 plus the widths of the visible columns. With
        /// the list below, the visible columns are Position 30, Name 200, EffortMD 56, TaskType 84,
        /// Duration 41, StartDate 83 and FinishDate 83. They add up to 577, so the splitter ends at
        /// 600. Changing a width or a ColumnVisible flag here moves that default splitter.
        /// </summary>
        void CreateColumnTemplateDefault()
        {
            // Each entry's ColumnPosition equals its index in this list, 0 through 37. An added
            // column should keep that sequence. ColumnName is the label the user sees, and
            // ColumnKey is the identifier the column is stored under.
            var columns = new List<ProjectTaskColumnTemplateDetailsData>
                          {
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Position (POS)", ColumnKey = "Position", ColumnPosition = 0, ColumnVisible = true, ColumnWidth = 30 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "PSP Code (PSP)", ColumnKey = "PspCode", ColumnPosition = 1, ColumnVisible = false, ColumnWidth = 20 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Name", ColumnKey = "Name", ColumnPosition = 2, ColumnVisible = true, ColumnWidth = 200 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Aufwand Personentage (Aufw. PT)", ColumnPosition = 3, ColumnKey = "EffortMD", ColumnVisible = true, ColumnWidth = 56 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Aufwand Stunden (Aufw. St.)", ColumnKey = "EffortH", ColumnPosition = 4, ColumnVisible = false, ColumnWidth = 56 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Vorgangs Art (VA)", ColumnKey = "TaskType", ColumnPosition = 5, ColumnVisible = true, ColumnWidth = 84 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Kosten", ColumnKey = "Costs", ColumnPosition = 6, ColumnVisible = false, ColumnWidth = 56 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Preise", ColumnKey = "Price", ColumnPosition = 7, ColumnVisible = false, ColumnWidth = 56 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Kosten/Preis Automatisch berechnen (AB)", ColumnKey = "AutoCalc", ColumnPosition = 8, ColumnVisible = false, ColumnWidth = 26 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Ausgaben", ColumnKey = "BudgetExpenseSum", ColumnPosition = 9, ColumnVisible = false, ColumnWidth = 56 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Einnahmen", ColumnKey = "BudgetIncomeSum", ColumnPosition = 10, ColumnVisible = false, ColumnWidth = 56 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Dauer", ColumnKey = "Duration", ColumnPosition = 11, ColumnVisible = true, ColumnWidth = 41 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "DauerTyp", ColumnKey = "DurationType", ColumnPosition = 12, ColumnVisible = false, ColumnWidth = 98 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Vorgänger", ColumnKey = "Successors", ColumnPosition = 13, ColumnVisible = false, ColumnWidth = 63 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Bedingung", ColumnKey = "ConstraintType", ColumnPosition = 14, ColumnVisible = false, ColumnWidth = 142 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Bedingungs Datum", ColumnKey = "ConstraintDate", ColumnPosition = 15, ColumnVisible = false, ColumnWidth = 83 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Anfang", ColumnKey = "StartDate", ColumnPosition = 16, ColumnVisible = true, ColumnWidth = 83 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Ende", ColumnKey = "FinishDate", ColumnPosition = 17, ColumnVisible = true, ColumnWidth = 83 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Gebucht (PT)", ColumnKey = "BookedMD", ColumnPosition = 18, ColumnVisible = false, ColumnWidth = 78 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Gebucht (St)", ColumnKey = "BookedH", ColumnPosition = 19, ColumnVisible = false, ColumnWidth = 70 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Fertigstellungsgrad gebucht (FGRG)", ColumnKey = "FGRG", ColumnPosition = 20, ColumnVisible = false, ColumnWidth = 43 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Fertigstellungsgrad kalkuliert (FGRK)", ColumnKey = "FGRK", ColumnPosition = 21, ColumnVisible = false, ColumnWidth = 43 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Vorgang Aktiv (Aktiv)", ColumnKey = "Active", ColumnPosition = 22, ColumnVisible = false, ColumnWidth = 35 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Warnung bei Verzug durch Fortschritt (WV)", ColumnKey = "EMailsInactive", ColumnPosition = 23, ColumnVisible = false, ColumnWidth = 31 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Warnung bei Überbuchungen (WÜ)", ColumnKey = "WarnOverBooked", ColumnPosition = 24, ColumnVisible = false, ColumnWidth = 29 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Deaktivieren bei Überbuchungen (DÜ)", ColumnKey = "DisableOverBooked", ColumnPosition = 25, ColumnVisible = false, ColumnWidth = 27 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Aufwand geschätzt (Ag)", ColumnKey = "EffortEstimated", ColumnPosition = 26, ColumnVisible = false, ColumnWidth = 26 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Vorgang Nummer (V.Nr)", ColumnKey = "Number", ColumnPosition = 27, ColumnVisible = false, ColumnWidth = 33 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Mitarbeiter (MA)", ColumnKey = "Employees", ColumnPosition = 28, ColumnVisible = false, ColumnWidth = 35 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Mitarbeiter Kürzel (MA-K)", ColumnKey = "EmployeeShortCodes", ColumnPosition = 29, ColumnVisible = false, ColumnWidth = 46 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Mitarbeiter mit Aufwänden (MAA)", ColumnKey = "EmployeesWithEfford", ColumnPosition = 30, ColumnVisible = false, ColumnWidth = 35 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Mitarbeiter Kürzel mi Aufwänden(MA-KA)", ColumnKey = "EmployeeShortCodesWithEfford", ColumnPosition = 31, ColumnVisible = false, ColumnWidth = 46 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Bezeichnung", ColumnKey = "LongName", ColumnPosition = 32, ColumnVisible = false, ColumnWidth = 100  },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Frühester Start", ColumnKey = "EarliestStartDate", ColumnPosition = 33, ColumnVisible = false, ColumnWidth = 83 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Spätester Start", ColumnKey = "LatestStartDate", ColumnPosition = 34, ColumnVisible = false, ColumnWidth = 83 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Frühestes Ende", ColumnKey = "EarliestFinishDate", ColumnPosition = 35, ColumnVisible = false, ColumnWidth = 83 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Spätestes Ende", ColumnKey = "LatestFinishDate", ColumnPosition = 36, ColumnVisible = false, ColumnWidth = 83 },
                              new ProjectTaskColumnTemplateDetailsData { ColumnName = "Abrechenbar (Vorgabe)", ColumnKey = "IsAccountableDefault", ColumnPosition = 37, ColumnVisible = false, ColumnWidth = 31 }
                          };
            // A new Guid is generated on every call, so each call produces a default template with
            // a different Id.
            this.ultraTreeColumnChooser1.ManualDefault = new Template<ProjectTaskColumnTemplateListData>
                                                         {
                                                             Id = Guid.NewGuid(),
                                                             Name = "Standard",
                                                             TemplateItem = new ProjectTaskColumnTemplateListData { Columns = new SortedTreeColumnList(columns) }
                                                         };

            // 23 is the base offset. The loop below adds the width of every visible column to it.
            this.ultraTreeColumnChooser1.ManualDefault.TemplateItem.SplitterPosition = 23;

            // The loop reads the columns back through the template's Columns list rather than the
            // local list. It indexes them by position from 0 to Count - 1.
            for (int i = 0; i < this.ultraTreeColumnChooser1.ManualDefault.TemplateItem.Columns.Count; i++)
            {
                ProjectTaskColumnTemplateDetailsData column = this.ultraTreeColumnChooser1.ManualDefault.TemplateItem.Columns[i];
                if (column.ColumnVisible)
                {
                    this.ultraTreeColumnChooser1.ManualDefault.TemplateItem.SplitterPosition += column.ColumnWidth;
                }
            }

            // MarkAsNew is called only after SplitterPosition has its final value.
            this.ultraTreeColumnChooser1.ManualDefault.MarkAsNew();
        }
        #endregion //Settings

        /// <summary>
        /// The manager creates the new task as a child of the selected task, with the second
        /// argument passed as false. AfterCreateNewTask then applies the requested task type to the
        /// returned task.
        /// </summary>
        void CreateNewChildTask(ProjectTaskType type)
        {
            ProjectTask newTask = this.projectTaskManager.CreateNewChildTask(this.tree.SelectedTask, false);
            AfterCreateNewTask(newTask, type);
        }

        void CreateNewTask(ProjectTaskType type)
        {
            // SelectedTask is dereferenced here, so a task must be selected. If it is not the
            // root, the new task is inserted after it as a sibling. If the root is selected, the
            // new task becomes one of the root's children instead.
            ProjectTask newTask = !this.tree.SelectedTask.IsRoot ? this.projectTaskManager.CreateNewTaskInsertAfter(this.tree.SelectedTask)
                : this.projectTaskManager.CreateNewChildTask(this.tree.SelectedTask, false);
            AfterCreateNewTask(newTask, type);
        }

        /// <summary>
        /// BeforeDelete supplies an extra message for the selected task. A non-empty message is
        /// shown on its own line above the question, and an empty one adds nothing. Button2 (No) is
        /// the default button, so pressing Enter does not delete. The method returns true only when
        /// the user clicks Yes.
        /// </summary>
        public bool AskForDeletion()
        {
            string message = this.projectTaskManager.BeforeDelete(this.tree.SelectedTask);
            return System.Windows.Forms.MessageBox.Show(this, message + (message == string.Empty ? string.Empty : System.Environment.NewLine) + "Wollen Sie diesen Vorgang wirklich löschen ?", "Löschabfrage",
                                                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) ==
                   System.Windows.Forms.DialogResult.Yes;
        }

        void DeleteTask()
        {
            // The && operators short-circuit. The confirmation dialog appears only when a task is
            // selected and its CanDelete is true, so the user is never asked about a task that
            // cannot be deleted.
            if (this.tree.SelectedTask != null && this.tree.SelectedTask.CanDelete && AskForDeletion())
            {
                this.tree.SelectedTask.Delete();
            }
        }

        /// <summary>
        /// Activated fires every time the form gets focus. The initialized flag limits the load to
        /// the first activation that does not throw.
        /// </summary>
        void FormProjectTasksActivated(object sender, System.EventArgs e)
        {
            try
            {
                if (!this.initialized)
                {
                    // The flag is set before any work starts. If the start fails, the catch clears
                    // it again, so the load is tried again on a later activation.
                    this.initialized = true;

                    // While isWorking is true, FormProjectTasks_FormClosing cancels closing. This
                    // keeps the form open during the background load.
                    this.isWorking = true;
                    this.UseWaitCursor = true;

                    SetChildsEnabled(false);
                    this.toolStripLabel.Text = "Vorgänge werden geladen ...";
                    // DoEvents lets the disabled controls and the status text paint before
                    // viewControl.Initialize runs on the UI thread.
                    System.Windows.Forms.Application.DoEvents();

                    this.viewControl.Initialize();
                    this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
                    this.backgroundWorker.DoWork += OnBackgroundWorkerDoWork;
                    this.backgroundWorker.RunWorkerCompleted += OnBackgroundWorkerCompleted;
                    // The handler returns as soon as the worker starts. The rest of the load runs
                    // in OnBackgroundWorkerDoWork and OnBackgroundWorkerCompleted.
                    this.backgroundWorker.RunWorkerAsync();
                }
            }
            catch (System.Exception ex)
            {
                // If a step throws before the worker starts, the UI state set above is undone so
                // the user can keep working. The error is then reported.
                this.isWorking = false;
                this.UseWaitCursor = false;
                SetChildsEnabled(true);
                this.initialized = false;
                Globals.HandleException(ex, "", false);
            }
        }



        /// <summary>
        /// Closing is refused while the load runs. Otherwise the current view state is saved before
        /// the form goes.
        /// </summary>
        void FormProjectTasks_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.isWorking)
            {
                e.Cancel = true;
                return;
            }

            try
            {
                // LastTemplateId is only overwritten when a template is currently selected. If
                // none is, the previously stored Id stays.
                if (this.ultraTreeColumnChooser1.CurrentTemplate != null)
                {
                    FormLayout.Default.ProjecttasksGanttViewSettings.LastTemplateId = this.ultraTreeColumnChooser1.CurrentTemplate.Id;
                }


                // If splitterPositions is null, the loop is skipped and an empty string is saved.
                // That replaces whatever positions were stored before.
                string positions = string.Empty;
                if (this.splitterPositions != null)
                {
                    foreach (ProjectTaskSection section in System.Enum.GetValues(typeof(ProjectTaskSection)))
                    {
                        if (section != ProjectTaskSection.None)
                        {
                            // A section that has no entry in the dictionary is saved with the
                            // default position 150.
                            int pos = 150;
                            if (this.splitterPositions.ContainsKey(section.ToString()))
                            {
                                pos = this.splitterPositions[section.ToString()];
                            }
                            // Each section is written as "NAME:pos;", for example "Gantt:150;" for
                            // the Gantt section. None (no section) is always left out, and the
                            // string keeps the order of the enum values.
                            positions += section.ToString() + ":" + pos.ToString() + ";";
                        }
                    }
                }
                // The view selection is stored as its ToString text, and the tree view style is
                // stored as a bool that is true only for the Grid style.
                UserSettings.Default.ProjectTaskViewState = this.viewControl.Selection.ToString();
                UserSettings.Default.ProjectTaskGridView = (this.tree.View == ProjectTaskTreeViewStyle.Grid);
                UserSettings.Default.ProjectTaskTimeView = this.propertiesControl.ShowHours;
                UserSettings.Default.ProjectTaskSplitterPositions = positions;
                UserSettings.Default.Save();

                // The Gantt display options are copied into FormLayout, and
                // FormLayout.Default.Save below persists them.
                FormLayout.Default.ProjecttasksGanttViewSettings.ShowWeeks = ganttControl.ShowWeeks;
                FormLayout.Default.ProjecttasksGanttViewSettings.ProjectAutoSize = ganttControl.ProjectAutoSize;
                FormLayout.Default.ProjecttasksGanttViewSettings.ShowFishEye = ganttControl.ShowFishEye;
                FormLayout.Default.ProjecttasksGanttViewSettings.FishEyeMagnification = ganttControl.FishEyeMagninfication;

                UserSettings.Default.FormProjectTasks2EmployeeActivityTabIndex = this.activityTypeAssigmentsControl.SelectedTab;
                FormLayout.Default.Save();
            }
            catch (System.Exception ex)
            {
                // Errors during saving are reported, but e.Cancel stays false, so the form still
                // closes.
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Initializes the activity type assignment control at most once per form instance.
        /// activityTypesInitialized is set only after Init returns, so if Init throws, a later call
        /// runs it again.
        /// </summary>
        void InitActivityTypesControl()
        {
            if (!this.activityTypesInitialized)
            {
                this.toolStripLabel.Text = "Leistungsarten werden initialisiert ...";
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                SetChildsEnabled(false);
                // DoEvents lets the status text and the disabled controls show before Init runs on
                // the UI thread.
                System.Windows.Forms.Application.DoEvents();
                this.activityTypeAssigmentsControl.Init();
                this.activityTypesInitialized = true;
                this.UseWaitCursor = false;
                SetChildsEnabled(true);
                this.toolStripLabel.Text = "Bereit.";
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Reapplies the selected indentation level to the whole tree, starting from the node of
        /// the first root task. The Gantt chart's task expansion is then brought in line with the
        /// tree. changeIntendation is false only while this runs. The finally block restores it and
        /// ends the tree update even if applying throws.
        /// </summary>
        void IntendationSelectorControl1IntendattionStateChanged()
        {
            this.changeIntendation = false;
            this.tree.TreeControl.BeginUpdate();

            try
            {
                // RootNodes[0] must exist, so projectTaskManager needs at least one root node when
                // this runs.
                this.intendationSelectorControl1.ApplyCurrentIntendation(tree.GetNodeByprojectTaskGuid(projectTaskManager.RootNodes[0].Guid));
                this.ganttControl.UpdateTaskExpansion();
            }
            finally
            {
                this.changeIntendation = true;
                this.tree.TreeControl.EndUpdate();
            }
        }

        /// <summary>
        /// Marks the project as changed and enables Apply only when the form is not locked. When it
        /// is locked, HasChanges is set to false and Apply is disabled, so a locked form never
        /// reports changes.
        /// </summary>
        void NoticeChanged()
        {
            try
            {
                this.projectTaskManager.HasChanges = !this.locked;
                this.buttonApply.Enabled = !locked;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// With pending changes, the form closes only if Save returns true, so a failed save leaves
        /// the form open. Without changes, it closes at once. In either case
        /// FormProjectTasks_FormClosing still cancels the close while isWorking is true.
        /// </summary>
        void ObButtonOkClick(object sender, EventArgs e)
        {
            try
            {
                if (this.HasChanges)
                {
                    if (Save())
                    {
                        this.Close();
                    }
                }
                else
                {
                    this.Close();
                }
            }
            catch (System.Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }
    }
}
