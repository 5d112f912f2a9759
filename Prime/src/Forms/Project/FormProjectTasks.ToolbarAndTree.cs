/*
 * Handles the toolbar commands and tree events of the project-task form and keeps the task tree,
 * the Gantt chart and the side panels in step. Toolbar clicks are dispatched by tool key to layout
 * settings, view switches, task creation and editing, dialogs and root-task price and cost
 * recalculation, and the tool buttons are refreshed afterwards. Tree events mirror expansion into
 * the Gantt chart, sync scrollbars and hand the selected task to the panel of the current section.
 * RegisterEvents wires these handlers, Save writes the task manager, changed descriptions and
 * accounting changes while child controls are disabled, and the splitter handlers store or compute
 * a split position per section.
 */
using Infragistics.Win.UltraWinExplorerBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;

using Prime.Client.Controls;
using Prime.Client.Controls.ProjectTasks;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;
using Prime.Entities;
using Prime.Common;
using Prime.Client.WebService;
using Prime.Controller;
using Prime.Client.Caching;
using Prime.Client.Extensions;
using Prime.Client.Settings;
using Prime.Client.WpfExcel;

namespace Prime.Client.Forms.Project
{
	public partial class FormProjectTasks : System.Windows.Forms.Form
	{
		/// <summary>
		/// Dispatches each toolbar click on the tool's Key string; a key with no case only triggers
		/// UpdateToolButtons. Any exception goes to Globals.HandleException and the cursor is reset
		/// to the default.
		/// </summary>
		private void OnToolbarsToolClick(object sender, ToolClickEventArgs e)
		{
			try
			{
				switch (e.Tool.Key)
				{ 
					case "MenuEditAccountingRounding":
						// The check state is read from the toolbar's tool collection by key
						// instead of from e.Tool.
						accountingControl.EnableTimeEdit = ((StateButtonTool)toolbars.Tools["MenuEditAccountingRounding"]).Checked;
						break;

					case "ButtonToolRessourceReport":

						// This case reads the selected task's project and customer from the cache,
						// so it expects a task to be selected.
						ProjectData project = CacheManager.Instance.ProjectCache.Get(tree.SelectedTask.ProjectId);
						CustomerData customer = CacheManager.Instance.CustomerCache.Get(project.CustomerId);
						String TimeGroup = ((customer.Id == 1) ? "I" : ((customer.CustomerIsProduct) ? "P" : "K"));

						var listEmployeeIDs = new List<int>();
						foreach (ProjectTaskEmployeeAssigment assignment in tree.SelectedTask.Assignments.EmployeeAssignments)
						{
							if (!listEmployeeIDs.Contains(assignment.EmployeeId))
								listEmployeeIDs.Add(assignment.EmployeeId);
						}

						// The report opens at the selected task's start date, or at the current
						// time when the task has none, and ends at its finish date.
						PrimeStructureDescription structureDescription = new PrimeStructureDescription(tree.SelectedTask.InternalData, CacheManager.Instance);
						structureDescription.ApplySelectionType();

						App.MyMainWindow.ShowFormExcelRessourceReport(structureDescription, tree.SelectedTask.StartDate ?? System.DateTime.Now,
							tree.SelectedTask.FinishDate, Prime.Common.RessourceReportCallSource.ProjectTasks, "");
				

						break;

                    case "StateButtonToolShowCPM":
						// Each Gantt display toggle stores its check state in FormLayout.Default,
						// applies it to the chart and saves the layout, so the choice is kept for
						// the next opening.
						FormLayout.Default.ProjecttasksGanttViewSettings.ShowCpm = ((StateButtonTool)e.Tool).Checked;
						ganttControl.ShowCriticalPath = ((StateButtonTool)e.Tool).Checked;
						ganttControl.RefreshLayout();
						FormLayout.Default.Save();
						break;

                    case "StateButtonToolShowHolidays":
                        FormLayout.Default.ProjecttasksGanttViewSettings.ShowHolidays = ((StateButtonTool)e.Tool).Checked;
                        // Holidays are not passed to the chart as a flag; its calendar entries are
                        // rebuilt after the setting has been stored.
                        ganttControl.SetCalendarEntries();
                        FormLayout.Default.Save();
                        break;

                    case "StateButtonToolShowWarnings":
                        FormLayout.Default.ProjecttasksGanttViewSettings.ShowWarnings = ((StateButtonTool)e.Tool).Checked;
                        tree.ShowWarnings = ((StateButtonTool)e.Tool).Checked;
                        
						// register event because rootnod might be removed
                        projectTaskManager.RootNodes[0].PropertyChanged -= OnRootTaskPropertyChanged;
                        // The root-task handler stays detached while the tree is refreshed and
                        // both assignment controls re-check their percentages, so property changes
                        // raised along the way do not reach OnRootTaskPropertyChanged; it is
                        // attached again afterwards.
                        tree.RefreshTreeNodes();
                        propertiesControl.EmployeeAssinmentControl.CheckForCompletePercentage();
                        activityTypeAssigmentsControl.EmployeeAssignmentControl.CheckForCompletePercentage();
                        projectTaskManager.RootNodes[0].PropertyChanged += OnRootTaskPropertyChanged;
						FormLayout.Default.Save();
						break;

                    case "StateButtonToolShowBookedTime":
						FormLayout.Default.ProjecttasksGanttViewSettings.ShowBookedTime = ((StateButtonTool)e.Tool).Checked;
						ganttControl.ShowBookedTimes = ((StateButtonTool)e.Tool).Checked;
						ganttControl.RefreshLayout();
						FormLayout.Default.Save();
						break;

                    case "StateButtonToolGeneralView":
						// The view buttons only set viewControl.Selection; switching the panels is
						// left to ViewControlSelectionChanged, which RegisterEvents wires up.
						viewControl.Selection = ProjectTaskSection.General;
						break;

					case "StateButtonToolGanttView":
						viewControl.Selection = ProjectTaskSection.Gantt;
						break;

                    case "StateButtonToolDescriptionView":
						viewControl.Selection = ProjectTaskSection.Description;
						break;

                    case "StateButtonToolActivityView":
						viewControl.Selection = ProjectTaskSection.ActivityTypes;
						break;

                    case "StateButtonToolBookingsView":
						viewControl.Selection = ProjectTaskSection.TimeRecords;
						break;

                    case "EditNewTask":
						// The new-task commands differ only in the ProjectTaskType passed; only
						// EditNewChildTask goes through CreateNewChildTask.
						CreateNewTask(ProjectTaskType.Normal);
						break;

                    case "EditNewChildTask":
						CreateNewChildTask(ProjectTaskType.Normal);
						break;

                    case "EditNewExternTask":
						CreateNewTask(ProjectTaskType.Extern);
						break;

                    case "EditNewAccomplyingTask":
						CreateNewTask(ProjectTaskType.Accompanying);
						break;

                    case "EditNewMilestone":
						CreateNewTask(ProjectTaskType.Milestone);
						break;

                    case "EditDelete":
						// Delete, rename and clipboard commands do nothing while the tree is in
						// edit mode; the move commands below also need a selected task.
						if (tree.IsInEditMode)
							break;

						DeleteTask();
						break;

                    case "EditRename":
						if (tree.IsInEditMode)
							break;

						tree.BeginEdit();
						break;

                    case "EditCopy":
						if (tree.IsInEditMode)
							break;

						tree.CopyNode();
						break;

                    case "EditCut":
						if (tree.IsInEditMode)
							break;

						tree.CutNode();
						break;

                    case "EditPaste":
						if (tree.IsInEditMode)
							break;

						tree.PasteNode();
						break;

					case "EditMoveUp":
						if (tree.SelectedTask == null || tree.IsInEditMode)
							break;

						tree.SelectedTask.PostionMoveDown();
						break;

                    case "EditMoveDown":
						if (tree.SelectedTask == null || tree.IsInEditMode)
							break;

						tree.SelectedTask.PostionMoveUp();
						break;

                    case "EditMoveLeft":
						if (tree.SelectedTask == null || tree.IsInEditMode)
							break;

						tree.SelectedTask.MoveLevelDown();
						break;

					case "EditMoveRight":
						if (tree.SelectedTask == null || tree.IsInEditMode)
							break;

						tree.SelectedTask.MoveLevelUp();
						break;

                    case "EmployeeAdd":
						ShowFormEmployeeAssignments();
						break;

					case "ViewTree":
                    // Both view buttons share this case because SetViewTree reads only the
                    // ViewTree check state.
                    case "ViewGrid":
						SetViewTree();
						break;

                    case "ViewMenDay":
                    case "ViewHours":
						SetTimeView();
						break;

                    case "ExtrasCostsAndPricesSettings":
						// The costs and prices dialog opens only when both TasksAutoCalc and
						// TasksUseCostsPrize are on, and nothing is recalculated if the dialog
						// returns false.
						if (!Caching.CacheManager.Instance.PrimeSettings.TasksAutoCalc ||
							!Caching.CacheManager.Instance.PrimeSettings.TasksUseCostsPrize)
							break;

						tree.Focus();
						if (!App.MyMainWindow.ShowFormProjectTasksCostsSettings(projectTaskManager))
							break;

						propertiesControl.Update();
						// The task is reassigned to itself so the property setter runs again with
						// the same task after the settings change.
						propertiesControl.ProjectTask = propertiesControl.ProjectTask;
						// Price and cost recalculation both start at the root task.
						projectTaskManager.RootNodes[0].RecalcPrice(false, true);
						projectTaskManager.RootNodes[0].RecalcCosts(false, true);
						break;

                    case "ExtrasProjectSettings":
						tree.Focus();
						var update = App.MyMainWindow.ShowFormProjectTasksSettings(projectTaskManager);

                        // The activity-type panel reapplies its task whenever it has been
                        // initialized, even when the dialog reports no update; the rest only runs
                        // when update is true.
                        if (activityTypesInitialized)
                            activityTypeAssigmentsControl.ApplyCurrentProjectTask(true);

						if (!update)
							break;
						// Same detach, refresh and re-attach order as the warnings toggle, with
						// the Gantt calendar entries rebuilt as well.
						projectTaskManager.RootNodes[0].PropertyChanged -= OnRootTaskPropertyChanged;
						ganttControl.SetCalendarEntries();
						tree.RefreshTreeNodes();
                        propertiesControl.EmployeeAssinmentControl.CheckForCompletePercentage();
                        activityTypeAssigmentsControl.EmployeeAssignmentControl.CheckForCompletePercentage();
                        projectTaskManager.RootNodes[0].PropertyChanged += OnRootTaskPropertyChanged;
						break;

                    case "ProjectAssignments":
						if (!App.MyMainWindow.ShowFormProjectAssignments(projectTaskManager))
							break;

						tree.Focus();
						// Once the assignments dialog is accepted, the controller is flagged as
						// changed and a change event raised before prices and costs are
						// recalculated from the root.
						projectTaskManager.ProjectAssignmentsController.HasChanges = true;
						projectTaskManager.RaiseChangedEvent();
						projectTaskManager.RootNodes[0].RecalcPrice(false, true);
						projectTaskManager.RootNodes[0].RecalcCosts(false,true);
						break;

                    case "EditTemplatesAdd":
						App.MyMainWindow.ShowFormProjectTaskTemplate(projectTaskManager,tree.SelectedTask, true);
						tree.Focus();
						break;

                    case "EditTemplates":
						App.MyMainWindow.ShowFormProjectTaskTemplate(projectTaskManager, tree.SelectedTask, false);
						tree.Focus();
						break;

					case "StateButtonToolAutoSize":
						ganttControl.ProjectAutoSize = ((StateButtonTool)e.Tool).Checked;
						break;

                    case "StateButtonToolShowFishEye":
						ganttControl.ShowFishEye = ((StateButtonTool)e.Tool).Checked;
						break;

                    case "ButtonToolShowCompleteProject":
						ganttControl.FocusCurrentProject(false);
						break;

                    case "StateButtonToolShowWeeks":
						ganttControl.ShowWeeks = ((StateButtonTool)e.Tool).Checked;
						break;

                    case "ButtonToolPrintGantt":
						// The chart's data is refreshed from the task manager, the form title and
						// the tree right before printing.
						ganttControl.UpdateGanttData(projectTaskManager, Text, tree, false);
						ganttControl.PrintGantt();
						break;

					case "StateButtonToolLinkMode":
						ganttControl.LinkCreateMode = ((StateButtonTool)e.Tool).Checked;
						break;

					case "ExcelActivities":
						App.MyMainWindow.ShowFormExcelPlanningReport(projectTaskManager);
						tree.Focus();

						break;
				}
				// Runs after every key, known or not, but is skipped when a command throws.
				UpdateToolButtons();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// When the chart is data-bound, the expansion is mirrored to it by task Guid and
		/// scrollbars are re-synced, since rows appear or disappear. The tree and its children are
		/// then repainted, and the indentation selector is reset to None when changeIntendation is
		/// set.
		/// </summary>
		private void OnTreeExpansionChanged(object sender, ProjectTasksTree.TaskExpansionChangedEventArgs e)
		{
			try
			{
				if (ganttControl.IsDataBound)
				{
					ganttControl.SetTaskExpansion(e.ProjectTask.Guid, e.Expanded);
					SyncScrollbars();
				}
				
				tree.Invalidate(true);
				tree.Refresh();

				if(changeIntendation)
				{
					intendationSelectorControl1.Intendation = IntendationState.None;
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Keeps the chart's vertical position aligned with the tree whenever the tree's scrollbar
		/// value changes.
		/// </summary>
		private void OnTreeScrollbarValueChanged(object sender, EventArgs e)
		{
			try
			{
				SyncScrollbars();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Limits vertical scrolling to the rows that exist. The row count is one more than
		/// GetVisibleNodes returns for the root node, and (Height - 80) / 20 rows are taken to fit,
		/// using integer division. Example: 49 counted plus 1 is 50 rows, height 480 gives 400 / 20
		/// = 20 fitting rows, bottom 30, and a requested value of 35 becomes 29. EndScroll events
		/// pass unchanged, and horizontal scrolling is never touched.
		/// </summary>
		private void TreeControl_Scroll(object sender, TreeScrollEventArgs e)
		{
			if (e.ScrollBarType != ScrollBarType.Vertical)
				return;

			var visibleNodes = GetVisibleNodes(tree.GetNodeByprojectTaskGuid(projectTaskManager.RootTask.Guid)) + 1;

			var bottom = (visibleNodes - ((tree.Height - 80)/20));

			bottom = bottom <= 0 ? 0 : bottom;

			if (e.ScrollEventArgs.Type == ScrollEventType.EndScroll)
				return;

			if (e.ScrollEventArgs.NewValue >= bottom)
			{
			    e.ScrollEventArgs.NewValue = bottom - 1;
			}
		}

		/// <summary>
		/// Refreshes the tool buttons and scrollbars, then passes the new task only to the panel of
		/// the current section; other panels keep their previous task until their section is
		/// selected. For Payments the task goes to the budget controller instead of a control.
		/// </summary>
		private void OnTreeSelectedTaskChanged(object sender, EventArgs e)
		{
			try
			{
				UpdateToolButtons();
				SyncScrollbars();
				switch (viewControl.Selection)
				{
					case ProjectTaskSection.Gantt:
						ganttControl.SelectProjectTask(tree.SelectedTask);
						break;

					case ProjectTaskSection.General:
						propertiesControl.ProjectTask = tree.SelectedTask;
						break;

					case ProjectTaskSection.Description:
						noticeControl.ProjectTask = tree.SelectedTask;
						break;

					case ProjectTaskSection.TimeRecords:
						timeEntries.ProjectTask = tree.SelectedTask;
						break;

					case ProjectTaskSection.ActivityTypes:
						activityTypeAssigmentsControl.ProjectTask = tree.SelectedTask;
						break;

					case ProjectTaskSection.Payments:
						projectTaskManager.BudgetController.CurrentProjectTask = tree.SelectedTask;
						break;

                    case ProjectTaskSection.Accounting:
                        accountingControl.ProjectTaskFilter = tree.SelectedTask;
			            break;
                }
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Each += adds another handler, so this is meant to be called once; calling it again would
		/// run every handler twice.
		/// </summary>
		private void RegisterEvents()
		{
			splitContainer.SplitterMoved += SplitContainerSplitterMoved;
			Activated += FormProjectTasksActivated;
			
			tree.TaskExpansionChanged += OnTreeExpansionChanged;

			tree.TreeControl.Scroll += TreeControl_Scroll;
			tree.VerticalScrollBarInfo.ValueChanged += OnTreeScrollbarValueChanged;
			tree.SelectedTaskChanged += OnTreeSelectedTaskChanged;

			ganttControl.ProjectAutosizeChangedChanged += OnGanttControlProjectAutosizeChangedChanged;
			ganttControl.RefreshPrintColumns += OnGanttRefreshPrintColumns;
			ganttControl.FishEyeVisibilityChanged += OnGanttFishEyeVisibilityChanged;
			ganttControl.LinkModeChanged += OnGanttLinkModeChanged;
			ganttControl.SelectionChanged += OnGanttSelectionChanged;
			ganttControl.ExpansionChanged += OnGanttExpansionChanged;
			ganttControl.ScrollVertical += OnGanttScrollVertical;
			
			ganttControl.VerticalScrollbar.ValueChanged += OnGanttVerticalScrollbarValueChanged;

			intendationSelectorControl1.IntendattionStateChanged += IntendationSelectorControl1IntendattionStateChanged;

            viewControl.SelectionChanged += ViewControlSelectionChanged;

			toolbars.ToolClick += OnToolbarsToolClick;
            noticeControl.NoticeChanged+= NoticeChanged;

            buttonOk.Click += ObButtonOkClick;
            buttonApply.Click += OnButtonApplyClick;
            buttonCancel.Click += OnButtonCancelClick;
		}

		/// <summary>
		/// Returns false without saving when the project is locked or the task manager reports code
		/// 1, and true after tasks, descriptions and accounting are written. The finally block
		/// clears isWorking, re-enables the child controls and drops the wait cursor on every path,
		/// and exceptions are rethrown after the status text is set.
		/// </summary>
		private bool Save()
		{
			if (locked)
			{
				MessageBox.Show(this, "Gesperrtes Projekt kann nicht gespeichert werden!", "Speichern fehlgeschlagen",
								MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return false;
			}

			try
			{
				isWorking = true;
				SetChildsEnabled(false);
				UseWaitCursor = true;
				toolStripLabel.Text = "Vorgänge werden gespeichert ...";
				// Lets the disabled controls and the status text repaint before the blocking save
				// starts.
				Application.DoEvents();

				var saveResult = projectTaskManager.Save();

			    // Only Item1 of the save result is examined; any code other than 1 continues.
			    var saveResultCode = saveResult.Item1;

			    if (saveResultCode == 1)
			    {
				    MessageBox.Show (this, "Die Änderungen konnten nicht gespeichert werden, da das Projekt nicht\r\n" +
					    " für die Bearbeitung geöffnet wurde.\r\n" +
					    " Eine mögliche Ursache hierfür könnte sein, dass ein Benutzer mit administrativen\r\n" +
					    " Rechten den Bearbeitung-Status für das Projekt zurückgesetzt hat.", "Speichern fehlgeschlagen", MessageBoxButtons.OK, 
					    MessageBoxIcon.Error,
					    MessageBoxDefaultButton.Button1);
				    return false;
			    }

				// Descriptions are sent one web-service call per task after the main save, and
				// each is accepted right after its call, so a failure partway leaves the earlier
				// ones accepted.
				var changedDescriptions = projectTaskManager.GetChangedTaskDescriptions();

				for (var i = 0; i < changedDescriptions.Count; i++)
				{
					toolStripLabel.Text = $"Beschreibungen werden gespeichert {i + 1} von {changedDescriptions.Count}";
					WebServiceCache.ProjectTaskService.UpdateProjectTaskDescriptions(
						changedDescriptions[i].TaskGuid, changedDescriptions[i].InternalData);
					changedDescriptions[i].AcceptChanges();
				}

				// Save time accounting if required
				if (accountingControl.HasChanges)
					accountingControl.SaveChanges();

				// The Apply button follows HasChanges once everything is written.
				buttonApply.Enabled = HasChanges;
				toolStripLabel.Text = Properties.Resources.StatusMessageReady;

				return true;
			}
			catch
			{
				toolStripLabel.Text = "Fehler beim Speichern aufgetreten !";

				throw;
			}
			finally
			{
				isWorking = false;
				SetChildsEnabled(true);
				UseWaitCursor = false;
			}
		}

		private void SetTimeView()
		{
			// A checked man-day button turns hour display off in the side panels and sets the
			// tree's effort view to man days; an unchecked button selects hours.
			propertiesControl.ShowHours = !((StateButtonTool)toolbars.Tools["ViewMenDay"]).Checked;
			activityTypeAssigmentsControl.ShowHours = !((StateButtonTool)toolbars.Tools["ViewMenDay"]).Checked;

			tree.EffortView = ((StateButtonTool)toolbars.Tools["ViewMenDay"]).Checked ? PrimeEffortView.ManDay : PrimeEffortView.Hour;
		}

		private void SetViewTree()
		{
			SetViewTree(((StateButtonTool)toolbars.Tools["ViewTree"]).Checked);
		}

		/// <summary>
		/// Tree view records the current column template's id in the layout settings; grid view
		/// configures the column chooser (Pos and Name read-only, global templates editable only
		/// with the EditProjectTemplates privilege, the last template as default) and loads it. The
		/// two view buttons are then set as an exclusive pair from tree.View, and the chooser is
		/// shown only in grid view.
		/// </summary>
		private void SetViewTree(bool setTo)
		{
			if (setTo)
			{
				tree.View = ProjectTaskTreeViewStyle.Tree;
				if (ultraTreeColumnChooser1.CurrentTemplate != null)
				{
					FormLayout.Default.ProjecttasksGanttViewSettings.LastTemplateId =
						ultraTreeColumnChooser1.CurrentTemplate.Id;
					Properties.UserSettings.Default.Save();
				}
			}
			else
			{
				tree.View = ProjectTaskTreeViewStyle.Grid;
				ultraTreeColumnChooser1.ReadOnlyColumns = new List<string>() {"Pos", "Name"};
				ultraTreeColumnChooser1.SourceTree = tree.TreeControl;
				ultraTreeColumnChooser1.MayChangeGlobalTemplate =
					CacheManager.Instance.UserInfo.Privileges.EditProjectTemplates;
				ultraTreeColumnChooser1.TemplateType = "ProjectTaskColumnTemplates";
				ultraTreeColumnChooser1.DefaultId = FormLayout.Default.ProjecttasksGanttViewSettings.LastTemplateId;
				ultraTreeColumnChooser1.LoadData();
			}

			((StateButtonTool)toolbars.Tools["ViewTree"]).Checked = tree.View == ProjectTaskTreeViewStyle.Tree;
			((StateButtonTool)toolbars.Tools["ViewGrid"]).Checked = tree.View != ProjectTaskTreeViewStyle.Tree;
			ultraTreeColumnChooser1.Visible = tree.View == ProjectTaskTreeViewStyle.Grid;
		}

		/// <summary>
		/// Lends the activity-type panel to a modal dialog: adding it to the dialog takes it out of
		/// the splitter, and after the dialog closes it is hidden and put back into Panel2. Nothing
		/// happens when the activity-type section is already selected.
		/// </summary>
		private void ShowFormEmployeeAssignments()
		{
			if (viewControl.Selection != ProjectTaskSection.ActivityTypes)
			{
				var form = new BaseDialog();
				form.FormBorderStyle = FormBorderStyle.Sizable;
				form.Controls[0].Controls.Add(activityTypeAssigmentsControl);
				form.ShowDialogButtonPanel = false;
				activityTypeAssigmentsControl.Visible = true;
				InitActivityTypesControl();
				activityTypeAssigmentsControl.ProjectTask = tree.SelectedTask;
				form.Text = "Zuweisungen";
				form.Icon = Icon;
				form.AfterLoad += ShowFormEmployeeAssignmentsAfterLoad;

				tree.Focus();
				form.ShowDialog(this); 

				activityTypeAssigmentsControl.Visible = false;
				splitContainer.Panel2.Controls.Add(activityTypeAssigmentsControl);
			}
        }

        /// <summary>
        /// Widens the dialog to the panel's preferred width plus 2 if it is narrower, keeping the
        /// height; a 500-pixel dialog with a preferred width of 600 becomes 602.
        /// </summary>
        private void ShowFormEmployeeAssignmentsAfterLoad(object sender, EventArgs e)
		{
			((Form)sender).Size = new Size(((Form)sender).Width > activityTypeAssigmentsControl.CurrentPreferredWidth + 2 ? ((Form)sender).Width : activityTypeAssigmentsControl.CurrentPreferredWidth + 2, ((Form)sender).Size.Height);
        }

		/// <summary>
		/// Writes the splitter distance into the current column template and raises a
		/// details-changed notice when it differs. It also records, per section name, the width
		/// right of the splitter (Width - SplitterDistance), so each section keeps its panel width
		/// when the form is resized.
		/// </summary>
		private void SplitContainerSplitterMoved(object sender, SplitterEventArgs e)
		{
			try
			{
				if (ultraTreeColumnChooser1.CurrentTemplate != null &&
				    ((ProjectTaskColumnTemplateData) ultraTreeColumnChooser1.CurrentTemplate.TemplateItem)
				    .SplitterPosition
				    != splitContainer.SplitterDistance)
				{
					((ProjectTaskColumnTemplateData) ultraTreeColumnChooser1.CurrentTemplate.TemplateItem)
						.SplitterPosition = splitContainer.SplitterDistance;
					ultraTreeColumnChooser1.RaiseTemplateDetailsChanged(false);
				}
				if (splitterPositions != null)
				{
					if (!splitterPositions.ContainsKey(viewControl.Selection.ToString()))
						splitterPositions.Add(viewControl.Selection.ToString(),
							splitContainer.Width - splitContainer.SplitterDistance);
					splitterPositions[viewControl.Selection.ToString()] = splitContainer.Width -
						splitContainer.SplitterDistance;
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Moves the splitter to fit the current section; sections without a case keep 10. The
		/// result is then kept between 10 and the container width minus 10.
		/// </summary>
		private void SplitContainerDoubleClick(object sender, EventArgs e)
		{
			var splitterPos = 10;

			switch (viewControl.Selection)
			{
				case ProjectTaskSection.Gantt:
					var visibleColumns = 0;
					// Adds up the header widths of the visible columns, taking the first header
					// element whose column key matches.
					foreach (var column in tree.TreeControl.Override.ColumnSet.Columns)
					{
						if (column.Visible)
						{
							foreach (var element in ((UIElement) column.Control.UIElement).ChildElements[0].ChildElements)
							{
								if (element is UltraTreeNodeColumnHeaderUIElement &&
								    ((UltraTreeNodeColumnHeaderUIElement) element).Column.Key == column.Key)
								{
									visibleColumns += element.Rect.Size.Width;
									break;
								}
							}
						}
					}

					var scrollBarVisible = false;
					// ReSharper disable once LoopCanBeConvertedToQuery
					foreach (var element in tree.TreeControl.UIElement.ChildElements)
						// ReSharper disable once UseMethodIsInstanceOfType
						if (element is VerticalScrollbarUIElement)
						{
							scrollBarVisible = true;
							break;
						}

					// Reserves 21 pixels when the tree shows a vertical scrollbar element, else 5.
					var scrollbarBorder = scrollBarVisible ? 21 : 5;

					var columnsWidth = visibleColumns + scrollbarBorder;
					// Keeps at least 200 pixels for the chart: 300 pixels of columns with a
					// scrollbar give 321, which stays on a 1000-pixel form but becomes 250 on a
					// 450-pixel form.
					splitterPos = columnsWidth + 200 > Width ? Width - 200 : columnsWidth;
					break;

				case ProjectTaskSection.General:
					// Panel sections leave exactly their preferred width on the right; Description
					// uses a fixed 350 and TimeRecords another 6 pixels.
					splitterPos = splitContainer.Width - propertiesControl.CurrentPreferredWidth;
					break;

				case ProjectTaskSection.Description:
					splitterPos = splitContainer.Width - 350;
					break;

				case ProjectTaskSection.ActivityTypes:
					splitterPos = splitContainer.Width - activityTypeAssigmentsControl.CurrentPreferredWidth;
					break;

				case ProjectTaskSection.TimeRecords:
					splitterPos = splitContainer.Width - timeEntries.CurrentPreferredWidth - 6;
					break;
			}

			if (splitterPos <= 0)
				splitterPos = 10;

			if (splitterPos >= splitContainer.Width - 10)
				splitterPos = splitContainer.Width - 10;

			splitContainer.SplitterDistance = splitterPos;

			tree.Focus();
		}
	}
}
