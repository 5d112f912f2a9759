/*
 * Loads the templates fetched for the current user id from the template web service on a
 * background worker, shows them in two list views on separate tabs, and inserts a chosen template
 * into a given project task. OnLoad starts the worker. OnBackgroundWorkerDoWork stores the list in
 * taskTemplates, and OnBackgroundWorkerRunCompleted fills both lists with items keyed by the
 * template Guid string and tagged with their TaskTemplatesData. Selection and tab changes push the
 * selected template's options into the data control and set the Rename and Delete tools by an
 * owner-or-privilege rule, which the label-edit and delete code check again. OK asks the main
 * window for insert options, may add missing employees to the project, and then has the template
 * controller add the template to the project task.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Prime.Client.Caching;
using Prime.Client.Controller.ProjectTasks;
using Prime.Client.Controls.ProjectTasks;
using Prime.Client.Properties;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.WebService;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;

namespace Prime.Client.Forms.Project
{
	/// <summary>
	/// Uses inherited dialog members: panelMain hosts the split layout, and SetStatusMessage,
	/// RunBackgroundWorker, the worker overrides and the OK handling come from BaseDialog.
	/// </summary>
	public class FormProjectTaskTemplates : BaseDialog
	{
		#region Fields

		/// <summary>
		/// Passed on to AddToProjectTask during an import; set only by the two-argument
		/// constructor.
		/// </summary>
		private readonly ProjectTaskController controller;
		/// <summary>
		/// The task that templates are inserted into; it also supplies ProjectId and the
		/// assignments controller used to add missing employees.
		/// </summary>
		private readonly Prime.Entities.ProjectControlling.ProjectTask projectTask;
		/// <summary>
		/// Written on the worker thread in OnBackgroundWorkerDoWork and read on the UI thread by
		/// FillListViews after completion; holds project and task templates together, split later
		/// by IsProject.
		/// </summary>
		private List<TaskTemplatesData> taskTemplates;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Bottom;
		private UltraTabControl ultraTab;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl ultraTabPageControl1;
		private UltraTabPageControl ultraTabPageControl2;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ListView listViewProjects;
		private System.Windows.Forms.ListView listViewTasks;
		private System.Windows.Forms.Button buttonPreview;
		private System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// Shows the selected template's options read-only (AllowEdit is false in the designer);
		/// its Options are replaced by ApplySelectedTemplate.
		/// </summary>
		private ProjectTaskTemplateDataControl projectTaskTemplateDataControl;
		/// <summary>
		/// Shows a template only when Preview is clicked, not on selection changes.
		/// </summary>
		private ProjectTaskTemplateControl projectTaskTemplateControl;
		/// <summary>
		/// Holds the Edit menu with Rename (F2) and Delete (Del), also set as the context menu of
		/// both lists; code looks its tools up by these string keys.
		/// </summary>
		private UltraToolbarsManager toolbarsManager;

		#endregion

		#region Constructor
		/// <summary>
		/// Wires all handlers and turns on in-place label editing; no data is loaded until OnLoad.
		/// </summary>
		public FormProjectTaskTemplates()
		{
			InitializeComponent();
			// Set after InitializeComponent so it overrides the designer's ShowButtonApply = true.
			ShowButtonApply = false;

			// The "Global" and "Private" keys must match the image keys FillListViews gives each
			// item.
			imageList.Images.Add("Global", (System.Drawing.Image)ResourceHelper.GetImage("GlobalTemplate16"));
			imageList.Images.Add("Private", (System.Drawing.Image)ResourceHelper.GetImage("PrivateTemplate16"));

			// Gives the Delete tool its icon from the resources.
			ResourceHelper.SetAppearance(toolbarsManager.Tools["Delete"].SharedPropsInternal, "DeleteProjectTask");

			// Handlers are attached after InitializeComponent, so none of them fire while the
			// designer code sets up the controls.
			ultraTab.SelectedTabChanged += OnUltraTabSelectedTabChanged;
			listViewProjects.SelectedIndexChanged += OnListViewProjectsSelectedIndexChanged;
			listViewTasks.SelectedIndexChanged += OnListViewTasksSelectedIndexChanged;
			buttonPreview.Click += OnButtonPreviewClick;
			toolbarsManager.ToolClick += OnToolbarsManagerToolClick;

			listViewProjects.AfterLabelEdit += OnListViewProjectsAfterLabelEdit;
			listViewTasks.AfterLabelEdit += OnListViewTasksAfterLabelEdit;
			listViewProjects.BeforeLabelEdit += OnListViewProjectsBeforeLabelEdit;
			listViewTasks.BeforeLabelEdit += OnListViewTasksBeforeLabelEdit;
			// LabelEdit is turned on here; BeforeLabelEdit decides whether an edit may start and
			// AfterLabelEdit whether it is saved.
			listViewTasks.LabelEdit = true;
			listViewProjects.LabelEdit = true;
		}

		/// <summary>
		/// Use this constructor for inserting. With the parameterless one, projectTask stays null
		/// and OK does nothing.
		/// </summary>
		public FormProjectTaskTemplates(ProjectTaskController controller, ProjectTask projectTask)
			: this()
		{
			this.projectTask = projectTask;
			this.controller = controller;		
		}
		#endregion

		#region Properties
		/// <summary>
		/// Returns the Tag of the first selected project item, or null with no selection;
		/// MultiSelect is false in the designer, so there is at most one.
		/// </summary>
		private TaskTemplatesData SelectedProjectTemplate
		{
			get
			{
				if (listViewProjects.SelectedIndices.Count > 0)
				{
					return (TaskTemplatesData)listViewProjects.Items[listViewProjects.SelectedIndices[0]].Tag;
				}

				return null;
			}
		}

		/// <summary>
		/// Same as SelectedProjectTemplate, for the tasks list.
		/// </summary>
		private TaskTemplatesData SelectedTaskTemplate
		{
			get
			{
				if (listViewTasks.SelectedIndices.Count > 0)
				{
					return (TaskTemplatesData)listViewTasks.Items[listViewTasks.SelectedIndices[0]].Tag;
				}

				return null;
			}
		}

		/// <summary>
		/// Each access re-reads the current tab and selection, so callers that need one stable
		/// value copy it to a local.
		/// </summary>
		private TaskTemplatesData SelectedTemplate
		{
			get
			{
				// Tab index 0 is the "Projekte" tab with listViewProjects; any other index means
				// the "Vorgänge" tab.
				if (ultraTab.SelectedTab.Index == 0)
				{
					return SelectedProjectTemplate;
				}

				return SelectedTaskTemplate;
			}
		}

		/// <summary>
		/// With nothing selected, the data control is given options built from 0 instead of null.
		/// </summary>
		private TaskTemplateDataOptions SelectedTemplateOptions => SelectedTemplate != null
																 ? new TaskTemplateDataOptions(SelectedTemplate.Data)
																 : new TaskTemplateDataOptions(0);

		#endregion

		#region Methods
		/// <summary>
		/// Runs on every selection and tab change: the options go to the data control first, then
		/// the Rename and Delete tools are set, both from SelectedTemplate.
		/// </summary>
		private void ApplySelectedTemplate()
		{
			projectTaskTemplateDataControl.Options = SelectedTemplateOptions;
			EnabledMenus();
		}

		/// <summary>
		/// Deletes on the server, then removes the item from the list on the current tab; with no
		/// selection nothing happens.
		/// </summary>
		private void DeleteSelectedTemplate()
		{
			if (SelectedTemplate != null)
			{
				// Kept in a local so the Guid for the server call and for RemoveByKey comes from
				// one template.
				var template = SelectedTemplate;

				// Same rule as EnabledMenus: the owner, or a user with EditProjectTemplates.
				// Anyone else gets nothing done and no message.
				if (template.EmployeeId == CacheManager.Instance.UserInfo.Id || CacheManager.Instance.UserInfo.Privileges.EditProjectTemplates)
				{
					try
					{
						Cursor = System.Windows.Forms.Cursors.WaitCursor;
						// The form is disabled while the server call runs, so no other command can
						// start meanwhile.
						Enabled = false;
						SetStatusMessage("Vorlage wird gelöscht ...");

						// The item is removed only after the server delete returns. If the call
						// throws, the list keeps the item.
						WebServiceCache.ProjectTaskTemplateService.DeleteTemplate(template.Guid);

						if (ultraTab.SelectedTab.Index == 0)
						{
							// Items are keyed by the template Guid string in FillListViews, so
							// RemoveByKey finds the same item.
							listViewProjects.Items.RemoveByKey(template.Guid.ToString());
						}
						else
						{
							listViewTasks.Items.RemoveByKey(template.Guid.ToString());
						}

						SetStatusMessage(Properties.Resources.StatusMessageReady);
					}
					catch
					{
						SetStatusMessage(Properties.Resources.StatusMessageException);
						// Rethrown so the calling handler reports it; finally still restores the
						// cursor and re-enables the form.
						throw;
					}
					finally
					{
						Cursor = System.Windows.Forms.Cursors.Default;
						Enabled = true;
					}
				}
			}
		}

		/// <summary>
		/// Example: for a user with Id 7, a template with EmployeeId 7 enables both tools;
		/// EmployeeId 3 or a null EmployeeId makes both follow EditProjectTemplates.
		/// </summary>
		private void EnabledMenus()
		{
			if (SelectedTemplate != null)
			{
				// Owners may always rename and delete their own templates. Others need
				// EditProjectTemplates, which also covers shared ones.
				if (SelectedTemplate.EmployeeId == CacheManager.Instance.UserInfo.Id)
				{
					toolbarsManager.Tools["Rename"].SharedProps.Enabled = true;
					toolbarsManager.Tools["Delete"].SharedProps.Enabled = true;
				}
				else
				{
					toolbarsManager.Tools["Rename"].SharedProps.Enabled = CacheManager.Instance.UserInfo.Privileges.EditProjectTemplates;
					toolbarsManager.Tools["Delete"].SharedProps.Enabled = CacheManager.Instance.UserInfo.Privileges.EditProjectTemplates;
				}
			}
			else
			{
				toolbarsManager.Tools["Rename"].SharedProps.Enabled = false;
				toolbarsManager.Tools["Delete"].SharedProps.Enabled = false;
			}
		}

		/// <summary>
		/// Rebuilds both lists from taskTemplates: templates with IsProject go to listViewProjects,
		/// all others to listViewTasks; both lists sort their text ascending by designer setting.
		/// </summary>
		private void FillListViews()
		{
			// Both lists are refilled as one batch so they redraw once, not once per item.
			listViewProjects.BeginUpdate();
			listViewTasks.BeginUpdate();

			listViewProjects.Items.Clear();
			listViewTasks.Items.Clear();

			TaskTemplatesData taskTemplatesData;

			// Called only after a load without error, so the worker has assigned taskTemplates.
			foreach (var template in taskTemplates)
			{
				taskTemplatesData = template;

				if (template.IsProject)
				{
					// The Guid string is the item key, and the item is looked up by it to set Tag.
					// Templates with an EmployeeId show the "Private" image; those without show
					// "Global".
					listViewProjects.Items.Add(taskTemplatesData.Guid.ToString(), taskTemplatesData.Name, taskTemplatesData.EmployeeId.HasValue ? "Private" : "Global");
					listViewProjects.Items[taskTemplatesData.Guid.ToString()].Tag = taskTemplatesData;
				}
				else
				{
					listViewTasks.Items.Add(taskTemplatesData.Guid.ToString(), taskTemplatesData.Name, taskTemplatesData.EmployeeId.HasValue ? "Private" : "Global");
					listViewTasks.Items[taskTemplatesData.Guid.ToString()].Tag = taskTemplatesData;
				}
			}

			listViewProjects.EndUpdate();
			listViewTasks.EndUpdate();
		}

		/// <summary>
		/// Builds a controller for the selected template, optionally resolves employees the project
		/// lacks, then adds the template to projectTask with the chosen options.
		/// </summary>
		private void ImportTaskTemplate(TaskTemplateDataOptions options)
		{
			ProjectTaskTemplateController templateController = ProjectTaskTemplateController.Create(SelectedTemplate);

			if (options.EmployeeAssigments)
			{
				// Runs only when employee assignments are to be imported. The returned list holds
				// employees the template needs but the project lacks.
				var list = templateController.CheckEmployeeAssignments(projectTask);

				if (list.Count > 0)
				{
					// Item1 tells whether the user confirmed; Item2 holds the employee ids to add
					// to the project.
					var result = App.MyMainWindow.ShowFormProjectTaskTemplatesMissingEmployees(list);

					if (result.Item1)
					{
						foreach (int employeeId in result.Item2)
						{
							// Employees are added before AddToProjectTask so the imported
							// assignments can refer to them.
							projectTask.Controller.ProjectAssignmentsController.AddEmployee(projectTask.ProjectId, employeeId);
						}
					}
					else
					{
						// If the user declines to add the missing employees, the whole import
						// stops and nothing is inserted.
						return;
					}
				}
			}

			// Uses the controller given to the constructor and passes CacheManager.Instance along
			// with the options.
			templateController.AddToProjectTask(controller, projectTask, options, CacheManager.Instance);
		}

		/// <summary>
		/// Uses the same wait-cursor and disabled-form pattern as DeleteSelectedTemplate;
		/// exceptions are rethrown to the label-edit handler, which cancels the edit.
		/// </summary>
		private void RenameTemplate(TaskTemplatesData template, string newName)
		{
			try
			{
				Cursor = System.Windows.Forms.Cursors.WaitCursor;
				Enabled = false;
				SetStatusMessage("Vorlage wird umbenannt ...");
				// Only the server is updated here. Callers set template.Name themselves after this
				// returns.
				WebServiceCache.ProjectTaskTemplateService.RenameTemplate(template.Guid, newName);
				SetStatusMessage(Properties.Resources.StatusMessageReady);
			}
			catch
			{
				SetStatusMessage(Properties.Resources.StatusMessageException);
				throw;
			}
			finally
			{
				Cursor = System.Windows.Forms.Cursors.Default;
				Enabled = true;
			}
		}
		#endregion

		#region BaseDialog methods overrids

		/// <summary>
		/// The cast needs the service to return a List&lt;TaskTemplatesData&gt;. Any exception
		/// thrown here reaches OnBackgroundWorkerRunCompleted as e.Error.
		/// </summary>
		protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the background worker thread, so no controls are touched here. The lists are
			// filled in OnBackgroundWorkerRunCompleted.
			taskTemplates = (List<TaskTemplatesData>)WebServiceCache.ProjectTaskTemplateService.GetByUserId(CacheManager.Instance.UserInfo.Id);
			base.OnBackgroundWorkerDoWork(sender, e);
		}

		protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// After a failed load the lists stay empty; the base call reports the error.
				if (e.Error == null)
				{
					FillListViews();
				}

				base.OnBackgroundWorkerRunCompleted(sender, e);
			}
			catch (Exception ex)
			{
				// Errors from filling the lists or from the base handler are reported here and not
				// rethrown.
				Globals.HandleException(ex, "");
			}
		}

		/// <summary>
		/// Order is insert-options dialog, then ImportTaskTemplate, then base OK; if the options
		/// dialog is not confirmed (Item1 false), nothing else runs and the dialog stays open.
		/// </summary>
		protected override void OnButtonOkClicked()
		{
			// Without a selection, or without a task to insert into, OK leaves the dialog open and
			// does nothing.
			if (SelectedTemplate != null && projectTask != null)
			{
				// select template options
				try
				{
					// Item2 of the result is the TaskTemplateDataOptions handed to
					// ImportTaskTemplate.
					var result = App.MyMainWindow.ShowFormProjectTaskTemplatesInsertOptions(SelectedTemplate);

					if (result.Item1)
					{
						Cursor = System.Windows.Forms.Cursors.WaitCursor;
						Enabled = false;

						SetStatusMessage("Vorlage wird hinzugefügt ...");

						// Any exception here skips base.OnButtonOkClicked, so the dialog stays
						// open and the error is reported below.
						ImportTaskTemplate(result.Item2);

						// The base OK handling runs only after the import succeeds.
						base.OnButtonOkClicked();

						Cursor = System.Windows.Forms.Cursors.Default;
						Enabled = true;

						SetStatusMessage(Properties.Resources.StatusMessageReady);
					}
				}
				catch (Exception ex)
				{
					Globals.HandleException(ex, "");
					SetStatusMessage(Properties.Resources.StatusMessageException);
				}
				finally
				{
					Cursor = System.Windows.Forms.Cursors.Default;
					Enabled = true;
					// Pumps pending messages so the restored cursor and enabled state show at
					// once.
					System.Windows.Forms.Application.DoEvents();
				}
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Loading starts after base.OnLoad, so the form exists before the worker completes and
			// fills the lists.
			RunBackgroundWorker();
		}
		#endregion

		#region Events Handlers
		/// <summary>
		/// Loads the selected template by Guid into the right-hand control; without a selection
		/// nothing happens.
		/// </summary>
		private void OnButtonPreviewClick(object sender, EventArgs e)
		{
			try
			{
				if (SelectedTemplate != null)
				{
					projectTaskTemplateControl.ShowTemplate(SelectedTemplate.Guid);
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		/// <summary>
		/// Saves an inline rename of a project template; OnListViewTasksAfterLabelEdit repeats the
		/// same steps for the tasks list.
		/// </summary>
		private void OnListViewProjectsAfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			try
			{
				// CancelEdit is already true when the user ended the edit without accepting it;
				// then nothing is renamed.
				if (!e.CancelEdit)
				{
					// A null label means the text was left unchanged; blank or whitespace-only
					// names are rejected and the old label stays.
					if (e.Label != null && e.Label.Trim().Length > 0)
					{
						// e.Item is the index of the edited item, and its Tag holds the
						// TaskTemplatesData set in FillListViews.
						var template = (TaskTemplatesData)listViewProjects.Items[e.Item].Tag;

						RenameTemplate(template, e.Label);

						// The local name changes only after the server rename succeeds. On failure
						// the catch cancels the edit, so the label reverts.
						template.Name = e.Label;
					}
					else
					{
						e.CancelEdit = true;
					}
				}
			}
			catch (Exception ex)
			{
				e.CancelEdit = true;
				Globals.HandleException(ex, "");
			}
		}

		/// <summary>
		/// Cancels the edit when the selected project template is neither the user's own nor
		/// covered by EditProjectTemplates.
		/// </summary>
		private void OnListViewProjectsBeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			try
			{
				if (SelectedProjectTemplate != null)
				{
					// Same ownership rule as EnabledMenus. This blocks editing by click or F2 even
					// where the menu is disabled.
					if (SelectedProjectTemplate.EmployeeId != CacheManager.Instance.UserInfo.Id && !CacheManager.Instance.UserInfo.Privileges.EditProjectTemplates)
					{
						e.CancelEdit = true;
					}
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		/// <summary>
		/// Any selection change, deselection included, refreshes the options and the tools.
		/// </summary>
		private void OnListViewProjectsSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ApplySelectedTemplate();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		/// <summary>
		/// Mirrors the projects handler: a blank name cancels the edit, and a failed server rename
		/// also cancels it, so the label reverts.
		/// </summary>
		private void OnListViewTasksAfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			try
			{
				if (!e.CancelEdit)
				{
					if (e.Label != null && e.Label.Trim().Length > 0)
					{
						var template = (TaskTemplatesData)listViewTasks.Items[e.Item].Tag;

						RenameTemplate(template, e.Label);

						template.Name = e.Label;
					}
					else
					{
						e.CancelEdit = true;
					}
				}
			}
			catch (Exception ex)
			{
				e.CancelEdit = true;
				Globals.HandleException(ex, "");
			}
		}

		private void OnListViewTasksBeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			try
			{
				if (SelectedTaskTemplate != null)
				{
					// Same ownership rule as EnabledMenus, applied to the tasks list.
					if (SelectedTaskTemplate.EmployeeId != CacheManager.Instance.UserInfo.Id && !CacheManager.Instance.UserInfo.Privileges.EditProjectTemplates)
					{
						e.CancelEdit = true;
					}
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		/// <summary>
		/// Same refresh as for the projects list.
		/// </summary>
		private void OnListViewTasksSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ApplySelectedTemplate();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		/// <summary>
		/// Dispatches on the tool key, which must match the ButtonTool keys created in
		/// InitializeComponent; other keys, such as the Edit menu, fall through the switch.
		/// </summary>
		private void OnToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
		{
			try
			{
				switch (e.Tool.Key)
				{
					case "Rename":
						if (ultraTab.SelectedTab.Index == 0)
						{
							if (listViewProjects.SelectedItems.Count > 0)
							{
								// BeginEdit raises BeforeLabelEdit, which enforces the rename rule
								// again.
								listViewProjects.SelectedItems[0].BeginEdit();
							}
						}
						else
						{
							if (listViewTasks.SelectedItems.Count > 0)
							{
								listViewTasks.SelectedItems[0].BeginEdit();
							}
						}
						break;

					// DeleteSelectedTemplate checks the ownership rule again, so a template the
					// user may not delete is left untouched.
					case "Delete":
						DeleteSelectedTemplate();
						break;
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}

		private void OnUltraTabSelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			try
			{
				// Switching tabs changes which list SelectedTemplate reads, so options and menu
				// state are refreshed.
				ApplySelectedTemplate();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex, "");
			}
		}
		#endregion

		#region base

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds the image list and the toolbars manager, so both are disposed here.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Private Methods

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinToolbars.UltraToolbar _FormProjectTaskTemplates_Toolbars_Dock_Area_Left_Toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("mainMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool tableContextMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool editMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool rename = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename");
			Infragistics.Win.UltraWinToolbars.ButtonTool delete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.ButtonTool rename1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Rename");
			Infragistics.Win.UltraWinToolbars.ButtonTool delete1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProjectTaskTemplates));
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.listViewProjects = new System.Windows.Forms.ListView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.listViewTasks = new System.Windows.Forms.ListView();
			this.ultraTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.projectTaskTemplateDataControl = new Prime.Client.Controls.ProjectTasks.ProjectTaskTemplateDataControl();
			this.projectTaskTemplateControl = new Prime.Client.Controls.ProjectTasks.ProjectTaskTemplateControl();
			this.buttonPreview = new System.Windows.Forms.Button();
			this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._BaseDialog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BaseDialog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BaseDialog_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BaseDialog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.panelMain.SuspendLayout();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTab)).BeginInit();
			this.ultraTab.SuspendLayout();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(360, 4);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(452, 4);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(544, 4);
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.splitContainer);
			this.panelMain.Location = new System.Drawing.Point(0, 21);
			this.panelMain.Size = new System.Drawing.Size(634, 379);
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.listViewProjects);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(6, 23);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(201, 189);
			// 
			// listViewProjects
			// 
			this.listViewProjects.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.toolbarsManager.SetContextMenuUltra(this.listViewProjects, "Edit");
			this.listViewProjects.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewProjects.HideSelection = false;
			this.listViewProjects.LargeImageList = this.imageList;
			this.listViewProjects.Location = new System.Drawing.Point(0, 0);
			this.listViewProjects.MultiSelect = false;
			this.listViewProjects.Name = "listViewProjects";
			this.listViewProjects.Size = new System.Drawing.Size(201, 189);
			this.listViewProjects.SmallImageList = this.imageList;
			this.listViewProjects.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewProjects.TabIndex = 0;
			this.listViewProjects.UseCompatibleStateImageBehavior = false;
			this.listViewProjects.View = System.Windows.Forms.View.List;
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.listViewTasks);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(201, 189);
			// 
			// listViewTasks
			// 
			this.listViewTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.toolbarsManager.SetContextMenuUltra(this.listViewTasks, "Edit");
			this.listViewTasks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewTasks.HideSelection = false;
			this.listViewTasks.LargeImageList = this.imageList;
			this.listViewTasks.Location = new System.Drawing.Point(0, 0);
			this.listViewTasks.MultiSelect = false;
			this.listViewTasks.Name = "listViewTasks";
			this.listViewTasks.Size = new System.Drawing.Size(201, 189);
			this.listViewTasks.SmallImageList = this.imageList;
			this.listViewTasks.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewTasks.TabIndex = 0;
			this.listViewTasks.UseCompatibleStateImageBehavior = false;
			this.listViewTasks.View = System.Windows.Forms.View.List;
			// 
			// ultraTab
			// 
			this.ultraTab.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTab.Controls.Add(this.ultraTabPageControl1);
			this.ultraTab.Controls.Add(this.ultraTabPageControl2);
			this.ultraTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTab.Location = new System.Drawing.Point(0, 0);
			this.ultraTab.Name = "ultraTab";
			this.ultraTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTab.Size = new System.Drawing.Size(210, 215);
			this.ultraTab.TabIndex = 0;
			this.ultraTab.TabPageMargins.Bottom = 0;
			this.ultraTab.TabPageMargins.Left = 5;
			this.ultraTab.TabPageMargins.Right = 0;
			this.ultraTab.TabPageMargins.Top = 0;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Projekte";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Vorgänge";
			this.ultraTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(201, 189);
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.splitContainer1);
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.projectTaskTemplateControl);
			this.splitContainer.Panel2.Controls.Add(this.buttonPreview);
			this.splitContainer.Size = new System.Drawing.Size(634, 379);
			this.splitContainer.SplitterDistance = 210;
			this.splitContainer.TabIndex = 1;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.ultraTab);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.projectTaskTemplateDataControl);
			this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(1, 0, 2, 0);
			this.splitContainer1.Size = new System.Drawing.Size(210, 379);
			this.splitContainer1.SplitterDistance = 215;
			this.splitContainer1.TabIndex = 0;
			// 
			// projectTaskTemplateDataControl
			// 
			this.projectTaskTemplateDataControl.AllowEdit = false;
			this.projectTaskTemplateDataControl.AutoScroll = true;
			this.projectTaskTemplateDataControl.BackColor = System.Drawing.SystemColors.Window;
			this.projectTaskTemplateDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.projectTaskTemplateDataControl.Location = new System.Drawing.Point(1, 0);
			this.projectTaskTemplateDataControl.Name = "projectTaskTemplateDataControl";
			this.projectTaskTemplateDataControl.Options = null;
			this.projectTaskTemplateDataControl.Size = new System.Drawing.Size(207, 160);
			this.projectTaskTemplateDataControl.TabIndex = 0;
			// 
			// projectTaskTemplateControl
			// 
			this.projectTaskTemplateControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.projectTaskTemplateControl.Location = new System.Drawing.Point(4, 23);
			this.projectTaskTemplateControl.Name = "projectTaskTemplateControl";
			this.projectTaskTemplateControl.Size = new System.Drawing.Size(416, 356);
			this.projectTaskTemplateControl.TabIndex = 1;
			// 
			// buttonPreview
			// 
			this.buttonPreview.Location = new System.Drawing.Point(3, 0);
			this.buttonPreview.Name = "buttonPreview";
			this.buttonPreview.Size = new System.Drawing.Size(75, 23);
			this.buttonPreview.TabIndex = 0;
			this.buttonPreview.Text = "Vorschau";
			this.buttonPreview.UseVisualStyleBackColor = true;
			// 
			// toolbarsManager
			// 
			this.toolbarsManager.DesignerFlags = 1;
			this.toolbarsManager.DockWithinContainer = this;
			this.toolbarsManager.DockWithinContainerBaseType = typeof(BaseDialog);
			this.toolbarsManager.ShowFullMenusDelay = 500;
			_FormProjectTaskTemplates_Toolbars_Dock_Area_Left_Toolbar.DockedColumn = 0;
			_FormProjectTaskTemplates_Toolbars_Dock_Area_Left_Toolbar.DockedRow = 0;
			_FormProjectTaskTemplates_Toolbars_Dock_Area_Left_Toolbar.IsMainMenuBar = true;
			_FormProjectTaskTemplates_Toolbars_Dock_Area_Left_Toolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tableContextMenu});
			_FormProjectTaskTemplates_Toolbars_Dock_Area_Left_Toolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			_FormProjectTaskTemplates_Toolbars_Dock_Area_Left_Toolbar.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			_FormProjectTaskTemplates_Toolbars_Dock_Area_Left_Toolbar.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			_FormProjectTaskTemplates_Toolbars_Dock_Area_Left_Toolbar.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			_FormProjectTaskTemplates_Toolbars_Dock_Area_Left_Toolbar.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			_FormProjectTaskTemplates_Toolbars_Dock_Area_Left_Toolbar.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			_FormProjectTaskTemplates_Toolbars_Dock_Area_Left_Toolbar.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Hidden;
			_FormProjectTaskTemplates_Toolbars_Dock_Area_Left_Toolbar.Text = "mainMenu";
			this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            _FormProjectTaskTemplates_Toolbars_Dock_Area_Left_Toolbar});
			editMenu.SharedPropsInternal.Caption = "Bearbeiten";
			editMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            rename,
            delete});
			rename1.SharedPropsInternal.Caption = "Umbenennen";
			rename1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F2;
			delete1.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
			delete1.SharedPropsInternal.Caption = "Löschen";
			delete1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            editMenu,
            rename1,
            delete1});
			// 
			// _BaseDialog_Toolbars_Dock_Area_Left
			// 
			this._BaseDialog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseDialog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._BaseDialog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._BaseDialog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseDialog_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 21);
			this._BaseDialog_Toolbars_Dock_Area_Left.Name = "_BaseDialog_Toolbars_Dock_Area_Left";
			this._BaseDialog_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 410);
			this._BaseDialog_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
			// 
			// _BaseDialog_Toolbars_Dock_Area_Right
			// 
			this._BaseDialog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseDialog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._BaseDialog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._BaseDialog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseDialog_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(634, 21);
			this._BaseDialog_Toolbars_Dock_Area_Right.Name = "_BaseDialog_Toolbars_Dock_Area_Right";
			this._BaseDialog_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 410);
			this._BaseDialog_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
			// 
			// _BaseDialog_Toolbars_Dock_Area_Top
			// 
			this._BaseDialog_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseDialog_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._BaseDialog_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._BaseDialog_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseDialog_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._BaseDialog_Toolbars_Dock_Area_Top.Name = "_BaseDialog_Toolbars_Dock_Area_Top";
			this._BaseDialog_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(634, 21);
			this._BaseDialog_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
			// 
			// _BaseDialog_Toolbars_Dock_Area_Bottom
			// 
			this._BaseDialog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseDialog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._BaseDialog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._BaseDialog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseDialog_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 431);
			this._BaseDialog_Toolbars_Dock_Area_Bottom.Name = "_BaseDialog_Toolbars_Dock_Area_Bottom";
			this._BaseDialog_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(634, 0);
			this._BaseDialog_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
			// 
			// FormProjectTaskTemplates
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(634, 453);
			this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Bottom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormProjectTaskTemplates";
			this.ShowButtonApply = true;
			this.ShowButtonCancel = true;
			this.ShowButtonOk = true;
			this.ShowDialogButtonPanel = true;
			this.ShowStatusStrip = true;
			this.Text = "Vorgangs Vorlagen";
			this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Bottom, 0);
			this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Top, 0);
			this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Right, 0);
			this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Left, 0);
			this.Controls.SetChildIndex(this.panelMain, 0);
			this.panelMain.ResumeLayout(false);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTab)).EndInit();
			this.ultraTab.ResumeLayout(false);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#endregion

		#endregion
	}
}
