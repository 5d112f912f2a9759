/*
 * Builds an Excel absence report from chosen absence types, a date range and checked employees,
 * with the report layout held in a selectable template. The constructor wires the template
 * selector and both explorer bars. OnLoad starts a background worker that loads services and
 * cached lookups into AbsenceReportController, and the completed handler then fills every tree,
 * applies the selected template and restores the saved layout. Check changes go through
 * CheckHasChanged, which writes the form state back into the selected template, while
 * ApplyTemplateData pushes a template into the controls with the form's handlers detached.
 * ExcelReport validates the selection and calls CreateReport. OnClosing stores the template id,
 * date mode, expanded groups and splitter ratio in UserSettings, and SetExpansions reads the last
 * two back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinExplorerBar;
using Prime.Client.Caching;
using Prime.Client.Controls;
using Prime.Client.Controls.TemplateSelectors;
using Prime.Client.Controls.Date;
using Prime.Client.Resources.ResourceHelper;
using Prime.ClientInterfaces;
using Prime.Common;
using Prime.DataObjects;
using System.ComponentModel;
using Prime.Controller;
using Prime.Client.Properties;
using Prime.Client.WebService;
using Prime.Entities;
using Prime.GenericReporting;
using Prime.GenericReporting.Controller;

namespace Prime.Client.Forms.Reporting
{
	/// <summary>
	/// Form zur Erstellung des Excel Abwesenheitsberichts.
	/// </summary>
	public class FormExcelAbsenceReport : BaseReport, ITemplateEditorControl<ExcelAbsenceReportTemplateData>
	{
		#region Private fields

		/// <summary>
		/// Structure passed to the constructor; HasFixEmployeePath, BranchId, DepartmentId and
		/// EmployeeId decide whether the employee tree is preset to one fixed employee instead of
		/// checking all employees.
		/// </summary>
		private readonly PrimeStructureDescription primeStructure;

		/// <summary>
		/// False from construction until the completed handler has built every tree; it is set once
		/// and never reset.
		/// </summary>
		private bool isInitialized;

		#endregion

		#region Designer fields

		private IContainer components;
		private GroupBox groupBoxTemplate;
		/// <summary>
		/// Template selector hosted in elementHost2; its SelectedTemplate is the object that
		/// ApplyTemplateData reads and ApplyCurrentStateToTemplate overwrites.
		/// </summary>
		private UserControlExcelAbsenceReportTemplateSelector userControlExcelOrganizationReportTemplateSelector;
		/// <summary>
		/// Panel1 holds the left filter bar and Panel2 the right settings bar; the splitter
		/// distance is stored as a percentage of the width on close.
		/// </summary>
		private SplitContainer splitContainer1;
		private BaseExplorerBar explorerBarLeft;
		private UltraExplorerBarContainerControl ultraExplorerBarContainerControl11;
		private EmployeeTree employeeTree;
		private UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
		private BaseCheckboxTree ultraTreeOptions;
		private UltraExplorerBarContainerControl ultraExplorerBarContainerControl6;
		private DateRangePicker dateRangePicker;
		private UltraExplorerBarContainerControl ultraExplorerBarContainerControl8;
		/// <summary>
		/// Node keys are "absence" followed by the absence type Id, which ExcelReport strips again
		/// to get the ids.
		/// </summary>
		private BaseCheckboxTree ultraTreeAbsenceTypes;
		private BaseExplorerBar explorerBarRight;
		private UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
		/// <summary>
		/// Supports reordering by drag and drop; FinishedMoving turns the node order into column
		/// positions.
		/// </summary>
		private BaseCheckboxTree ultraTreeDetails;
		private UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
		private UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
		private BaseCheckboxTree ultraTreeOverview;
		private UltraExplorerBarContainerControl ultraExplorerBarContainerControl5;
		private PivotFieldsControl pivotFieldsControlMustIs;
		private UltraExplorerBarContainerControl ultraExplorerBarContainerControl7;
		private PivotFieldsControl pivotFieldsControlDetails;
		private Button buttonExport;
		private CheckBox checkBoxSwitchViews;
		/// <summary>
		/// Can start drags but accepts no drops, because AllowDrop is set to false in the completed
		/// handler.
		/// </summary>
		private BaseCheckboxTree ultraTreeMustIs;
		private UltraExplorerBarContainerControl ultraExplorerBarContainerControl9;
		private BaseCheckboxTree ultraTreeDetailsOptions;
		private ElementHost elementHost2;

		#endregion

		#region Private Properties

		/// <summary>
		/// The report controller
		/// </summary>
		private AbsenceReportController MyController
		{
			// Controller always holds the AbsenceReportController assigned in the constructor, so
			// the cast succeeds.
			get { return (AbsenceReportController) Controller; }
			// Used once, in the constructor; the getter casts back to AbsenceReportController.
			set { Controller = value; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="FormExcelAbsenceReport"/> class.
		/// </summary>
		/// <param name="structure">The structure.</param>
		public FormExcelAbsenceReport(PrimeStructureDescription structure)
		{
			// InitializeComponent must run first, since every designer field used below is null
			// until it has built the controls.
			InitializeComponent();

			buttonExport.Image = ResourceHelper.GetImage("ExcelExport16");
			checkBoxSwitchViews.Image = ResourceHelper.GetImage("ExcelSettings16");

			// The controller stays empty here; Initialize and LoadCommonData fill it later on the
			// background worker.
			MyController = new AbsenceReportController();

			primeStructure = structure; 
			RegisterMassChange = true;

			// The selector uses this form as its inline editor with apply and save buttons hidden;
			// the completed handler repeats part of this and sets ShowButtons from the user's
			// rights.
			userControlExcelOrganizationReportTemplateSelector.TemplateType = "ExcelAbsenceReport";
			userControlExcelOrganizationReportTemplateSelector.UsePopUpEditor = false;
			userControlExcelOrganizationReportTemplateSelector.EditorControl = this;
			userControlExcelOrganizationReportTemplateSelector.ShowButtons = true;
			userControlExcelOrganizationReportTemplateSelector.ShowButtonApply = false;
			userControlExcelOrganizationReportTemplateSelector.ShowButtonsSave = false;

			// The left groups are mandatory filters. They get no checkbox and cannot be collapsed.
			explorerBarLeft.InvisibleCheckBoxes.Add("AbsenceTypes");
			explorerBarLeft.InvisibleCheckBoxes.Add("LimitByTime");
			explorerBarLeft.InvisibleCheckBoxes.Add("LimitByEmployee");

			explorerBarLeft.UnCollapsable.Add("AbsenceTypes");
			explorerBarLeft.UnCollapsable.Add("LimitByTime");
			explorerBarLeft.UnCollapsable.Add("LimitByEmployee");

			// Init runs only after the InvisibleCheckBoxes and UnCollapsable key lists are filled.
			explorerBarLeft.Init();

			// Each right-hand group has a checkbox that switches that report section on or off.
			explorerBarRight.CheckBoxes.Add("Details");
			explorerBarRight.CheckBoxes.Add("DetailsPivot");
			explorerBarRight.CheckBoxes.Add("DetailsOptions");
			explorerBarRight.CheckBoxes.Add("MustIs");
			explorerBarRight.CheckBoxes.Add("MustIsPivot");
			explorerBarRight.CheckBoxes.Add("Overview");

			explorerBarRight.CheckBoxGroups.Add("Details");
			explorerBarRight.CheckBoxGroups.Add("DetailsPivot");
			explorerBarRight.CheckBoxGroups.Add("DetailsOptions");
			explorerBarRight.CheckBoxGroups.Add("MustIs");
			explorerBarRight.CheckBoxGroups.Add("MustIsPivot");
			explorerBarRight.CheckBoxGroups.Add("Overview");

			explorerBarRight.Init();

			// Overrides the designer value true, so the base OK, Apply and Cancel panel is hidden
			// and buttonExport is the only action button.
			ShowDialogButtonPanel = false;
		}

		#endregion

		#region Private Methoden

		/// <summary>
		/// Shows the loading state and pumps messages with DoEvents so the status text is painted
		/// before the load starts; any exception closes the form.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			try
			{
				SetStatusMessage("Daten werden geladen");
				ShowLoading = true;
				Application.DoEvents();

				explorerBarLeft.Groups.CollapseAll();
				explorerBarRight.Groups.CollapseAll();

				// Restores the saved expansions right after collapsing everything, so the first
				// paint already shows the user's layout. It runs again after the trees are filled.
				SetExpansions();

				// Only starts the load; the trees are filled later in
				// OnBackgroundWorkerRunCompleted, not in this method.
				RunBackgroundWorker();

				base.OnLoad(e);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			// Runs in the background worker. It loads services and cached lookups before the
			// UI is filled in the completed handler.
			MyController.Initialize(CacheManager.Instance.UserInfo, CacheManager.Instance, WebServiceCache.ArchiveSettingsService, WebServiceCache.AbsenceService, WebServiceCache.FinishedDayService, WebServiceCache.EmployeeService, WebServiceCache.TimeRecordListService, WebServiceCache.EmployeeRestHolidaysService);

			// Absence types and day rules are keyed by Id. An Id appearing twice in a cache
			// makes Add throw.
			var absenceTypes = new Dictionary<int, AbsenceTypeData>();
			foreach(AbsenceTypeData absenceTypeData in CacheManager.Instance.AbsenceTypeCache.GetAll())
				absenceTypes.Add(absenceTypeData.Id, absenceTypeData);
				
			var dayRules = new Dictionary<int, DayRuleData>();
			foreach (DayRuleData dayRuleData in CacheManager.Instance.DayRuleCache.GetAll())
				dayRules.Add(dayRuleData.Id, dayRuleData);

			// The current user's employee record is passed in; the completed handler later reads
			// its rights through MyController.Employee to decide which buttons and groups are
			// shown.
			MyController.LoadCommonData(new Employee(CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id)), CacheManager.Instance.GetColorDefinitionDictionary(), absenceTypes, dayRules);

			// An exception thrown anywhere in this method is caught by the BackgroundWorker and
			// reaches the completed handler as e.Error.
			base.OnBackgroundWorkerDoWork(sender, e);
		}

		/// <summary>
		/// Runs on the UI thread once the load has finished, and builds the whole form while
		/// painting and layout of the trees are paused.
		/// </summary>
		protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			Application.DoEvents();

			try
			{
				// After a failed load nothing is built; the base handler in finally reports the
				// error and closes the form.
				if (e.Error != null)
				{
					return;
				}

				checkBoxSwitchViews.Visible = false;
				if (!checkBoxSwitchViews.Visible)
				{
					// The export button moves into the place and anchoring of the switch-views
					// button.
					buttonExport.Location = checkBoxSwitchViews.Location;
					buttonExport.Anchor = checkBoxSwitchViews.Anchor;
				}

				employeeTree.ActualTree.FillExplorer = true;
				ultraTreeMustIs.ExpansionAndCheckOnSameLevel = true;
				ultraTreeOverview.ExpansionAndCheckOnSameLevel = true;
				ultraTreeOptions.ExpansionAndCheckOnSameLevel = true;
				ultraTreeAbsenceTypes.ExpansionAndCheckOnSameLevel = true;

				// UsePosition ties the node order to the column Position values that
				// FinishedMoving writes back, and PreventRemove with RemoveAfterDrag false keeps
				// nodes in place when they are dragged.
				ultraTreeDetails.ExpansionAndCheckOnSameLevel = true;
				ultraTreeDetails.AutoCheck = true;
				ultraTreeDetails.AllowDragDrop = true;
				ultraTreeDetails.UsePosition = true;//sorgt für Sortierung
				ultraTreeDetails.AllowDrop = true;
				ultraTreeDetails.RemoveAfterDrag = false;
				ultraTreeDetails.ShowCheckBox = true;
				ultraTreeDetails.AllowCollapse = false;
				ultraTreeDetails.PreventRemove = true;

				ultraTreeDetailsOptions.ExpansionAndCheckOnSameLevel = true;
				ultraTreeDetailsOptions.AutoCheck = true;
				ultraTreeDetailsOptions.ShowCheckBox = true;
				ultraTreeDetailsOptions.AllowCollapse = false;

				ultraTreeMustIs.AutoCheck = true;
				ultraTreeMustIs.AllowDragDrop = true;
				ultraTreeMustIs.AllowDrop = false;
				ultraTreeMustIs.RemoveAfterDrag = false;

				ultraTreeOptions.ShowCheckBox = true;
				ultraTreeMustIs.ShowCheckBox = true;
				ultraTreeOverview.ShowCheckBox = true;
				ultraTreeOverview.ShowCheckBox = true;
				ultraTreeAbsenceTypes.ShowCheckBox = true;

				ultraTreeOptions.AllowCollapse = true;
				ultraTreeMustIs.AllowCollapse = true;
				ultraTreeOverview.AllowCollapse = false;
				ultraTreeAbsenceTypes.AllowCollapse = true;

				// The matching EndUpdate and ResumeLayout calls come only after the template has
				// been applied, so all filling and checking below runs with painting and layout
				// paused.
				explorerBarLeft.BeginUpdate();
				explorerBarRight.BeginUpdate();

				ultraTreeOptions.BeginUpdate();
				ultraTreeDetailsOptions.BeginUpdate();
				ultraTreeDetails.BeginUpdate();
				ultraTreeMustIs.BeginUpdate();
				ultraTreeOverview.BeginUpdate();
				ultraTreeOverview.BeginUpdate();
				ultraTreeAbsenceTypes.BeginUpdate();
				employeeTree.ActualTree.BeginUpdate();

				ultraTreeOptions.SuspendLayout();
				ultraTreeDetailsOptions.SuspendLayout();
				ultraTreeDetails.SuspendLayout();
				ultraTreeMustIs.SuspendLayout();
				ultraTreeOverview.SuspendLayout();
				ultraTreeOverview.SuspendLayout();
				ultraTreeAbsenceTypes.SuspendLayout();
				employeeTree.ActualTree.SuspendLayout();

				// noResize stays true during the bulk fill and is reset once updates and layout
				// have resumed.
				ultraTreeOptions.noResize = true;
				ultraTreeDetailsOptions.noResize = true;
				ultraTreeDetails.noResize = true;
				ultraTreeAbsenceTypes.noResize = true;
				ultraTreeMustIs.noResize = true;
				ultraTreeOverview.noResize = true;
				ultraTreeOverview.noResize = true;
				employeeTree.ActualTree.noResize = true;

				// The fixed-path flag from primeStructure is passed in here, but the employee
				// selection itself is made only after the template is applied.
				employeeTree.Init(primeStructure.HasFixEmployeePath, true, true, "AbsenceReport", false);
				// The date mode comes from the user settings, and both dates start at today.
				dateRangePicker.DateState = (DatePartEnum)UserSettings.Default.LastExcelAbsenceReportDateTypeSelection;
				// Both dates start at the current date. The range the user then gets depends on
				// DateState.
				dateRangePicker.DateFrom = DateTime.Now;
				dateRangePicker.DateTo = DateTime.Now;

				// Templateselector aktivieren
				userControlExcelOrganizationReportTemplateSelector.UsePopUpEditor = false;
				userControlExcelOrganizationReportTemplateSelector.CustomEditorControl = this;

				// Template buttons appear only for users allowed to alter absence report
				// templates; changing global templates needs that right and the public template
				// right together.
				userControlExcelOrganizationReportTemplateSelector.ShowButtons = MyController.Employee.CanAlterAbsenceReportTemplate;
				userControlExcelOrganizationReportTemplateSelector.ShowButtonApply = false;
				userControlExcelOrganizationReportTemplateSelector.ShowButtonsSave = false;
				userControlExcelOrganizationReportTemplateSelector.MayChangeGlobalTemplate = (MyController.Employee.CanAlterPublicAbsenceReportTemplate && MyController.Employee.CanAlterAbsenceReportTemplate);
				// An empty Guid in the settings means no stored template, so the selector gets no
				// default id.
				userControlExcelOrganizationReportTemplateSelector.DefaultId = UserSettings.Default.LastExcelAbsenceReportTemplate == Guid.Empty ? (Guid?) null : UserSettings.Default.LastExcelAbsenceReportTemplate;
				// LoadData runs after DefaultId is set, so the stored id is in place when the
				// selector loads its templates.
				userControlExcelOrganizationReportTemplateSelector.LoadData();

				// Users who may not alter templates see only the left side. The right bar is
				// hidden, its panel collapsed and the splitter fixed.
				if (!MyController.Employee.CanAlterAbsenceReportTemplate)
				{
					explorerBarRight.Visible = false;
					splitContainer1.Panel2Collapsed = true;
					splitContainer1.IsSplitterFixed = true;
				}

				// The options group is hidden for users without template rights.
				explorerBarLeft.Groups["options"].Visible = MyController.Employee.CanAlterAbsenceReportTemplate;

				// One root node per absence type, with the type's Description as text.
				ultraTreeAbsenceTypes.InitializeTree();
				foreach (KeyValuePair<int, AbsenceTypeData> keyValuePair in MyController.AbsecenTypes)
					ultraTreeAbsenceTypes.Nodes.Add(ultraTreeAbsenceTypes.GetNewNode("absence" + keyValuePair.Value.Id, keyValuePair.Value.Description, null, 0));

				// A second pass checks every node, so all absence types start selected.
				foreach (KeyValuePair<int, AbsenceTypeData> keyValuePair in MyController.AbsecenTypes)
					ultraTreeAbsenceTypes.SetCheckState("absence" + keyValuePair.Value.Id, CheckState.Checked, false);

				// The employee name column is mandatory, and the user name is the column checked
				// for it by default.
				ultraTreeOptions.InitializeTree(MyController.Columns, new List<string> { "ActiveGroup", "InActiveGroup", "EmployeeNameGroup" }, false, true, true, false, true);
				ultraTreeOptions.MandatoryOptions = new List<string> { "EmployeeNameGroup" };
				ultraTreeOptions.MandatoryOptionsDefaults = new List<string> { "EmployeeUserName" };

				// Each column tree is initialized from the same MyController.Columns dictionary;
				// unlike ultraTreeOptions, none of these trees marks any option as mandatory.
				ultraTreeDetails.InitializeTree(MyController.Columns, new List<string> { }, false, true, true, false, true);
				ultraTreeDetails.MandatoryOptions = new List<string>();
				ultraTreeDetails.MandatoryOptions = new List<string>();
				ultraTreeDetails.MandatoryOptionsDefaults = new List<string>();
				ultraTreeDetails.RemoveAfterDrag = false;

				ultraTreeDetailsOptions.InitializeTree(MyController.Columns, new List<string> { }, false, true, true, false, true);
				ultraTreeDetailsOptions.MandatoryOptions = new List<string>();
				ultraTreeDetailsOptions.MandatoryOptionsDefaults = new List<string>();
				// "DetailsTempOverride" depends on "DetailsWithTemp".
				ultraTreeDetailsOptions.DependentOptionsParents = new List<string> { "DetailsWithTemp" };
				ultraTreeDetailsOptions.DependentOptions = new List<string> { "DetailsTempOverride" };

				ultraTreeMustIs.InitializeTree(MyController.Columns, new List<string> { }, false, true, true, false, false);
				ultraTreeMustIs.MandatoryOptions = new List<string>();
				ultraTreeMustIs.MandatoryOptionsDefaults = new List<string>();

				// ExcelReport later passes the check state of the "OverviewFields" node to
				// CreateReport.
				ultraTreeOverview.InitializeTree(MyController.Columns, new List<string> { "OverviewOptions", "OverviewFields" }, true, true, true, false, true);
				ultraTreeOverview.MandatoryOptions = new List<string>();
				ultraTreeOverview.MandatoryOptionsDefaults = new List<string>();

				
				// These three groups have hidden checkboxes, so the user cannot change them and
				// they are checked here in code.
				explorerBarLeft.SetCheckState("AbsenceTypes", CheckState.Checked);
				explorerBarLeft.SetCheckState("LimitByTime", CheckState.Checked);
				explorerBarLeft.SetCheckState("LimitByEmployee", CheckState.Checked);

				// Must be set before ApplyTemplateData, because that method rebuilds the employee
				// tree only once isInitialized is true.
				isInitialized = true;

				// Pushes the selected template's columns and pivot settings into the trees and
				// pivot controls, and is also the only place that subscribes the form's event
				// handlers.
				ApplyTemplateData(userControlExcelOrganizationReportTemplateSelector.SelectedTemplate);

				// With a fixed employee path, only that one employee is preselected. Otherwise all
				// employees are checked, unless a team selection exists.
				if (primeStructure.HasFixEmployeePath)
					employeeTree.InitFixPath(primeStructure.BranchId, primeStructure.DepartmentId, new List<int>(new[] {primeStructure.EmployeeId}), true, true);
				else if (!employeeTree.HasTeamSelection)
					employeeTree.CheckNodesRecursive(CheckState.Checked, true);

				MaximizeBox = false;
				HelpButton = false;

				explorerBarLeft.EndUpdate();
				explorerBarRight.EndUpdate();

				ultraTreeAbsenceTypes.EndUpdate();
				ultraTreeOptions.EndUpdate();
				ultraTreeDetails.EndUpdate();
				ultraTreeDetailsOptions.EndUpdate();
				ultraTreeMustIs.EndUpdate();
				ultraTreeOverview.EndUpdate();
				ultraTreeOverview.EndUpdate();
				employeeTree.ActualTree.EndUpdate();

				ultraTreeAbsenceTypes.ResumeLayout();
				ultraTreeOptions.ResumeLayout();
				ultraTreeDetailsOptions.ResumeLayout();
				ultraTreeDetails.ResumeLayout();
				ultraTreeMustIs.ResumeLayout();
				ultraTreeOverview.ResumeLayout();
				ultraTreeOverview.ResumeLayout();
				employeeTree.ActualTree.ResumeLayout();

				ultraTreeAbsenceTypes.noResize = false;
				ultraTreeOptions.noResize = false;
				ultraTreeDetailsOptions.noResize = false;
				ultraTreeDetails.noResize = false;
				ultraTreeMustIs.noResize = false;
				ultraTreeOverview.noResize = false;
				ultraTreeOverview.noResize = false;
				employeeTree.ActualTree.noResize = false;


				// Called a second time because filling and resizing the trees above can change
				// group expansion and the splitter position.
				SetExpansions();

				UpdateDialogButtons();

				// From here on RaiseTemplateDetailsChanged raises TemplateDetailsChanged, because
				// it stays silent while ShowLoading is true.
				ShowLoading = false;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
			finally
			{
				// Runs on every path, including the early return for e.Error and after an
				// exception; PerformResize recomputes both bars' layout after the trees have been
				// filled.
				base.OnBackgroundWorkerRunCompleted(sender, e);
				explorerBarRight.PerformResize();
				explorerBarLeft.PerformResize();
			}
		}

		/// <summary>
		/// Persists the form state into UserSettings before closing; the template id and date mode
		/// are read back by the completed handler, the groups and splitter ratio by SetExpansions.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			try
			{
				// The last template is remembered only when one is current. Otherwise the previous
				// value is kept.
				if (userControlExcelOrganizationReportTemplateSelector.CurrentTemplate != null)
					UserSettings.Default.LastExcelAbsenceReportTemplate = userControlExcelOrganizationReportTemplateSelector.CurrentTemplate.Id;

				UserSettings.Default.LastExcelAbsenceReportDateTypeSelection = (int) dateRangePicker.DateState;

				// Expanded group keys of both bars are joined with ";". Example: left LimitByTime
				// and options expanded, right Details expanded gives
				// "LimitByTime;options;Details".
				string expandedGroups = string.Empty;

				foreach (UltraExplorerBarGroup group in explorerBarLeft.Groups)
					if (group.Expanded)
						expandedGroups = expandedGroups + (expandedGroups == string.Empty ? string.Empty : ";") + group.Key;
				
				foreach (UltraExplorerBarGroup group in explorerBarRight.Groups)
					if (group.Expanded)
						expandedGroups = expandedGroups + (expandedGroups == string.Empty ? string.Empty : ";") + group.Key;

				UserSettings.Default.ExpandedExcelAbsenceGroups = expandedGroups;

				// The ratio is saved only while the right bar is visible, so users without
				// template rights keep the last stored value. Example: width 597 and distance 308
				// give 100/597*308 = 51.59.
				if (explorerBarRight.Visible)
					UserSettings.Default.ExcelAbsenceSplitRelation = 100m/splitContainer1.Width*splitContainer1.SplitterDistance;
				
				// Settings are written before base.OnClosing runs, so they are saved even if the
				// close is cancelled afterwards.
				UserSettings.Default.Save();

				base.OnClosing(e);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		/// <summary>
		/// Runs the base handling first, then keeps the option rules below and rebuilds the
		/// employee tree whenever a visibility option changed.
		/// </summary>
		protected override void CheckHasChanged(string key, BaseCheckboxTree tree, BaseExplorerBar explorer)
		{
			try
			{
				base.CheckHasChanged(key, tree, explorer);

				// Checking employees is a selection, not a template setting, so it does not raise
				// TemplateDetailsChanged.
				if (tree != null && tree.Parent != null && tree.Parent is EmployeeTree)
					return;

				// Marks the template as changed and writes the whole current form state into the
				// selected template.
				RaiseTemplateDetailsChanged();
				
				// Records whether a forced re-check happened below; if so the employee tree is
				// rebuilt even when the key itself is not a visibility option.
				bool overwrite = false;
				// For branches, departments and employees, at least one of "active" or "inactive"
				// always stays checked. If both are off, "active" is checked again and the
				// employee tree is rebuilt.
				if (!IsChecked("ShowActiveBranch") && !IsChecked("ShowInActiveBranch"))
				{
					overwrite = true;
					SetCheckState("ShowActiveBranch", CheckState.Checked);
				}
				if (!IsChecked("ShowActiveDepartment") && !IsChecked("ShowInActiveDepartment"))
				{
					overwrite = true;
					SetCheckState("ShowActiveDepartment", CheckState.Checked);
				}
				if (!IsChecked("ShowActiveEmployee") && !IsChecked("ShowInActiveEmployee"))
				{
					overwrite = true;
					SetCheckState("ShowActiveEmployee", CheckState.Checked);
				}

				// Recomputes the parent node state after the forced checks above, so the group
				// checkbox matches its children.
				ultraTreeOptions.VerifyParentNodeCheckState(ultraTreeOptions.GetNodeByKey("ShowActiveEmployee"), true);
				ultraTreeOptions.VerifyParentNodeCheckState(ultraTreeOptions.GetNodeByKey("ShowInActiveEmployee"), true);

				// The InitialSheet options act as a single choice. All are cleared, then only the
				// clicked one is checked. Clicking the group itself selects the Details sheet.
				if (key.StartsWith("InitialSheet"))
				{
					SetCheckState("InitialSheetDetails", CheckState.Unchecked);
					SetCheckState("InitialSheetDetailsPivot", CheckState.Unchecked);
					SetCheckState("InitialSheetDetailsDiagramm", CheckState.Unchecked);

					SetCheckState("InitialSheetMustIs", CheckState.Unchecked);
					SetCheckState("InitialSheetMustIsPivot", CheckState.Unchecked);
					SetCheckState("InitialSheetMustIsDiagramm", CheckState.Unchecked);

					SetCheckState("InitialSheetOverview", CheckState.Unchecked);

					// The group shows Indeterminate because only one child is checked. Example:
					// clicking InitialSheetMustIs clears all seven sheet options and then checks
					// only InitialSheetMustIs; the group key also starts with "InitialSheet", so
					// clicking the group takes this branch too.
					SetCheckState("InitialSheetGroup", CheckState.Indeterminate);
					if (key == "InitialSheetGroup")
					{
						SetCheckState("InitialSheetGroup", CheckState.Indeterminate);
						SetCheckState("InitialSheetDetails", CheckState.Checked);
					}
					else
						SetCheckState(key, CheckState.Checked);
				}

				//Mitarbeiterbaum neu bauen, wenn Filter versetzt
				if (overwrite || key == "ActiveGroup" || key == "ShowActiveBranch" || key == "ShowActiveDepartment" || key == "ShowActiveEmployee" || key == "InActiveGroup" || key == "ShowInActiveBranch" || key == "ShowInActiveDepartment" || key == "ShowInActiveEmployee")
					UpdateTree();

				UpdateDialogButtons();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Passes the six visibility options to SetVisibility in the order active branch,
		/// department, employee, then inactive branch, department, employee, with a wait cursor
		/// shown meanwhile.
		/// </summary>
		private void UpdateTree()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				employeeTree.SetVisibility(false, false, IsChecked("ShowActiveBranch"), IsChecked("ShowActiveDepartment"),
					IsChecked("ShowActiveEmployee"), IsChecked("ShowInActiveBranch"), IsChecked("ShowInActiveDepartment"),
					IsChecked("ShowInActiveEmployee"));
				// The left bar is resized because the employee tree's content changed.
				explorerBarLeft.PerformResize();
				UpdateDialogButtons();
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Event des Exportbuttons.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ExcelReport(object sender, EventArgs e)
		{
			// Writes the current state into the template, gathers the checked absence types,
			// validates pivots, columns and employees, and only then builds the report; each
			// failed check shows a message and returns.
			try
			{
				ApplyCurrentStateToTemplate(userControlExcelOrganizationReportTemplateSelector.SelectedTemplate);

				ApplyCurrentStateToTemplate(userControlExcelOrganizationReportTemplateSelector.SelectedTemplate);

				// Holds the checked absence-type nodes. Example: the key "absence12" yields the id
				// 12. If no type is checked the id list stays empty and is passed on as it is.
				var mustIs = ultraTreeAbsenceTypes.GetCheckedNodesRecursive(ultraTreeAbsenceTypes.Nodes);
				var absenceTypes = new List<int>();
				foreach (UltraTreeNode checkedNode in mustIs)
					absenceTypes.Add(int.Parse(checkedNode.Key.Replace("absence", string.Empty)));


				// Pivot settings are only validated when the pivot control is enabled and its
				// group is checked.
				if (pivotFieldsControlMustIs.Enabled && IsChecked("MustIsPivot") && !pivotFieldsControlMustIs.IsValid)
				{
					MessageBox.Show("Die Pivot Einstellungen für den Urlaubs Bericht sind ungültig!", "Fehlende Auswahl!",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (pivotFieldsControlDetails.Enabled && IsChecked("DetailsPivot") && !pivotFieldsControlDetails.IsValid)
				{
					MessageBox.Show("Die Pivot Einstellungen für den Zeiten Bericht sind ungültig!", "Fehlende Auswahl!",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				var foundField = false;
				// At least one real data column must be visible. Option and header entries do not
				// count.
				foreach (KeyValuePair<string, ReportColumnTemplateView> reportColumn in MyController.Columns)
					if (reportColumn.Value.VisibleInForm && reportColumn.Value.ExcelVisible && !reportColumn.Value.IsOption && !reportColumn.Value.IsHeader)
						foundField = true;

				if (!foundField)
				{
					MessageBox.Show("Sie müssen mindestens eine Spalte zur Anzeige auswählen!", "Fehlende Auswahl!",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// Export is refused when no employee is checked.
				if (employeeTree.CheckedEmployees.Count == 0)
				{
					MessageBox.Show("Sie müssen mindestens einen Mitarbeiter auswählen!", "Fehlende Auswahl!",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				MakeWaiting();
				SetStatusMessage("Erstelle Abwesenheitsbericht ...");

				// Passes the type ids, checked employees, date range, the check states of the
				// Details and MustIs groups on the right bar, the "OverviewFields" state and the
				// date range description.
				MyController.CreateReport(
					absenceTypes,
					employeeTree.CheckedEmployees,
					dateRangePicker.DateFrom,
					dateRangePicker.DateTo,
					explorerBarRight.IsChecked("Details", true),
					explorerBarRight.IsChecked("MustIs", true),
					ultraTreeOverview.IsChecked("OverviewFields", true, true),
					dateRangePicker.DateDescription());
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			finally
			{
				// MakeReady runs on every path, including the validation returns that happen
				// before MakeWaiting was called.
				MakeReady();
			}
		}

		/// <summary>
		/// Event des Close Buttons unten im Fenster.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnButtonClose(object sender, EventArgs e)
		{
			try
			{
				OnButtonCancelClicked();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		private void FormExcelOrganizationReportHelpButtonClicked(object sender, CancelEventArgs e)
		{
			try
			{
				// Cancelling the event suppresses the default help behaviour.
				e.Cancel = true;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Stellt die Splitterposition und die aufgeklappten Gruppen aus den Benutzereinstellungen wieder her.
		/// </summary>
		private void SetExpansions()
		{
			// Reverses the stored percentage. Example: 597 * 51.59 / 100 gives 307 after
			// truncation to int.
			splitContainer1.SplitterDistance = (int) (splitContainer1.Width*(UserSettings.Default.ExcelAbsenceSplitRelation/100));
			
			// The same key list is tried on both bars, and keys a bar does not have are skipped by
			// Exists. An empty setting splits into one empty key, which matches no group.
			var expandedGroupKeys = UserSettings.Default.ExpandedExcelAbsenceGroups.Split(';');
			// Groups are only expanded here, never collapsed, so OnLoad's CollapseAll decides the
			// state of any group missing from the stored list.
			foreach (string groupKey in expandedGroupKeys)
				if (explorerBarLeft.Groups.Exists(groupKey))
					explorerBarLeft.Groups[groupKey].Expanded = true;

			foreach (string groupKey in expandedGroupKeys)
				if (explorerBarRight.Groups.Exists(groupKey))
					explorerBarRight.Groups[groupKey].Expanded = true;
		}

		/// <summary>
		/// Event Subscriber
		/// </summary>
		/// <param name="register"></param>
		private void RegisterEvents(bool register)
		{
			Register(register);

			if (register)
			{
				pivotFieldsControlDetails.TemplateDetailsChanged += RaiseTemplateDetailsChangedEventBool;
				pivotFieldsControlMustIs.TemplateDetailsChanged += RaiseTemplateDetailsChangedEventBool;
				
				HelpButtonClicked += FormExcelOrganizationReportHelpButtonClicked;
				ultraTreeDetails.CanBeDropped += CanBeDropped;
				ultraTreeDetails.FinishedMoving += FinishedMoving;

				employeeTree.ValueChanged += UpdateDialogButtonsEvent;
				buttonExport.Click += ExcelReport;
			}
			else
			{
				pivotFieldsControlDetails.TemplateDetailsChanged -= RaiseTemplateDetailsChangedEventBool;
				pivotFieldsControlMustIs.TemplateDetailsChanged -= RaiseTemplateDetailsChangedEventBool;

				HelpButtonClicked -= FormExcelOrganizationReportHelpButtonClicked;
				employeeTree.ValueChanged -= UpdateDialogButtonsEvent;

				ultraTreeDetails.CanBeDropped -= CanBeDropped;
				ultraTreeDetails.FinishedMoving -= FinishedMoving;

				buttonExport.Click -= ExcelReport;
			}
		}

		private void FinishedMoving()
		{
			// Nodes whose key is not a column key are skipped.
			foreach (UltraTreeNode node in ultraTreeDetails.Nodes)
				if (MyController.Columns.ContainsKey(node.Key))
				{
					MyController.Columns[node.Key].ExcelVisible = true;
					// Positions are negative and follow the node order. With 3 nodes the indexes
					// 0, 1, 2 become -3, -2, -1, so dragged columns keep their order and sort
					// before columns with positive positions.
					MyController.Columns[node.Key].Position = ultraTreeDetails.Nodes.Count*-1 + node.Index;
				}

			// The new order counts as a template change and is written into the selected template.
			RaiseTemplateDetailsChanged();
		}

		private bool CanBeDropped(string key)
		{
			// Only columns that belong to the "Details" tree may be dropped into the details tree.
			return Controller.Columns[key].TreeName == "Details" ? true : false;
		}

		#endregion

		#region ITemplateEditorControl<ExcelAbsenceReportTemplateData> Members

		private void RaiseTemplateDetailsChanged()
		{
			// Nothing is raised while loading, so filling the form does not mark the template as
			// changed. The current state is still written to the selected template.
			if (!ShowLoading && TemplateDetailsChanged != null)
				TemplateDetailsChanged(this, false);

			ApplyCurrentStateToTemplate(userControlExcelOrganizationReportTemplateSelector.SelectedTemplate);
			UpdateDialogButtons();
		}

		/// <summary>
		/// Adapts the pivot controls' TemplateDetailsChanged signature; sender and flag are
		/// ignored.
		/// </summary>
		private void RaiseTemplateDetailsChangedEventBool(object sender, bool applyDetails)
		{
			RaiseTemplateDetailsChanged();
		}

		/// <summary>
		/// Event definition for the ITemplateEditorControl interface
		/// </summary>
		public event TemplateDetailsChangedDelegate TemplateDetailsChanged;

		public Prime.Entities.Template<ExcelAbsenceReportTemplateData> CreateDefault()
		{
			// Every call creates a new Id. A null UserId makes the template not user-specific.
			var retVal = new Template<ExcelAbsenceReportTemplateData>();
			retVal.Id = Guid.NewGuid();
			retVal.Name = "Standard";
			retVal.UserId = null;
			retVal.TemplateItem = new ExcelAbsenceReportTemplateData();

			// The default columns and pivot settings come from the
			// "ExcelAbsenceReportTemplateDefault" report template.
			var reportTemplate = MyController.ApplyDefaultColumnsForReport("ExcelAbsenceReportTemplateDefault", CacheManager.Instance.UserInfo.Id, WebServiceCache.TemplateService);

			
			// Only Columns, ColumnViews and PivotTableSettings are taken from the loaded report
			// template.
			retVal.TemplateItem.Columns = reportTemplate.Columns;
			retVal.TemplateItem.ColumnViews = reportTemplate.ColumnViews;
			retVal.TemplateItem.PivotTableSettings = reportTemplate.PivotTableSettings;

			return retVal;
		}

		public void ApplyTemplateData(ExcelAbsenceReportTemplateData templateItem)
		{
			try
			{
				// Events stay unsubscribed while the template is pushed into the controls. This
				// keeps programmatic check changes from counting as user edits. They are
				// subscribed again at the end.
				RegisterEvents(false);

				MyController.Template = templateItem;
				// The IsChecked tests below run after ApplyTemplateToBaseControls, so they see the
				// check states as they stand after it.
				MyController.CreateExcelAbsenceReportColumnsByTemplate(true);

				ApplyTemplateToBaseControls();

				// Pivotsettings anwenden:
				if (!pivotFieldsControlDetails.IsInitialized)
					pivotFieldsControlDetails.Initialize(MyController, "Zeiten", "Details");

				// The pivot editor is enabled only when its pivot option is checked and its report
				// section is checked on the right bar.
				pivotFieldsControlDetails.Enabled = IsChecked("DetailsPivot") && explorerBarRight.IsChecked("Details", true);
				pivotFieldsControlDetails.ApplyPivotStructureToControl();
				pivotFieldsControlDetails.UpdateLayout();



				if (!pivotFieldsControlMustIs.IsInitialized)
					pivotFieldsControlMustIs.Initialize(MyController, "Urlaub", "MustIs");

				pivotFieldsControlMustIs.Enabled = IsChecked("MustIsPivot") && explorerBarRight.IsChecked("MustIs", true);
				pivotFieldsControlMustIs.ApplyPivotStructureToControl();
				pivotFieldsControlMustIs.UpdateLayout();
				
				if (isInitialized)
					UpdateTree();

				UpdateDialogButtons();

				RegisterEvents(true);
				ultraTreeDetails.RaiseCustomSizeChanged();
				ultraTreeDetailsOptions.RaiseCustomSizeChanged();
			}
			catch (Exception ex)
			{
				// Any error while applying a template closes the form.
				Globals.HandleException(ex);
				Close();
			}
		}

		/// <summary>
		/// Writes the form state into the template: view state first, then new column lists from
		/// the controller's columns, then the pivot settings, and finally rebuilds the controller's
		/// columns from the result. If MyController.Columns is null, the template ends up with
		/// empty column lists.
		/// </summary>
		public void ApplyCurrentStateToTemplate(ExcelAbsenceReportTemplateData templateItem)
		{
			try
			{
				ApplyCurrentViewStateToTemplate();
				// The column lists are replaced, not appended to, so applying the state repeatedly
				// never duplicates columns.
				templateItem.Columns = new List<ReportColumnTemplateData>();
				templateItem.ColumnViews = new List<ReportColumnTemplateViewData>();

				if (MyController != null && MyController.Columns != null)
					foreach (KeyValuePair<string, ReportColumnTemplateView> column in MyController.Columns)
					{
						templateItem.Columns.Add(column.Value.InternalBaseData);
						templateItem.ColumnViews.Add(column.Value.InternalData);
					}

				pivotFieldsControlDetails.UpdateTemplate();
				pivotFieldsControlMustIs.UpdateTemplate();

				// Rebuilds the controller's columns from the template that was just updated.
				MyController.CreateExcelAbsenceReportColumnsByTemplate(true);

				// Pivot enablement is evaluated again after every state write. Example: unchecking
				// "Details" on the right bar disables the details pivot editor at once.
				pivotFieldsControlDetails.Enabled = IsChecked("DetailsPivot") && explorerBarRight.IsChecked("Details", true);
				pivotFieldsControlMustIs.Enabled = IsChecked("MustIsPivot") && explorerBarRight.IsChecked("MustIs", true);

				ultraTreeDetailsOptions.ShowToolTips = true;
				ultraTreeDetails.ShowToolTips = true;
				ultraTreeMustIs.ShowToolTips = true;
				ultraTreeOverview.ShowToolTips = true;
				ultraTreeOptions.ShowToolTips = true;
				ultraTreeOverview.ShowToolTips = true;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		public void ApplyTemplateToControl(ExcelAbsenceReportTemplateData templateItem, bool sortForClient)
		{
		}

		#endregion

		#region Designer

		/// <summary>
		/// components holds the designer components and is disposed only on an explicit dispose;
		/// base.Dispose runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds all controls and both explorer bars: the left bar holds LimitByTime,
		/// LimitByEmployee, AbsenceTypes and options, and the right bar holds Details,
		/// DetailsOptions, DetailsPivot, MustIs, MustIsPivot and Overview, each group bound to one
		/// container control. FixedPanel.Panel1 keeps the left width when the form resizes, and
		/// Panel1MinSize is 308. The date range, ShowDialogButtonPanel and many tree flags set here
		/// are overwritten by the constructor and the completed handler.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormExcelAbsenceReport));
			UltraExplorerBarGroup groupLimitByTime = new UltraExplorerBarGroup();
			UltraExplorerBarGroup groupLimitByEmployee = new UltraExplorerBarGroup();
			UltraExplorerBarGroup groupAbsenceTypes = new UltraExplorerBarGroup();
			UltraExplorerBarGroup groupOptions = new UltraExplorerBarGroup();
			ScrollBarLook scrollBarLook1 = new ScrollBarLook();
			UltraExplorerBarGroup groupDetails = new UltraExplorerBarGroup();
			UltraExplorerBarGroup groupDetailsOptions = new UltraExplorerBarGroup();
			UltraExplorerBarGroup groupDetailsPivot = new UltraExplorerBarGroup();
			UltraExplorerBarGroup groupMustIs = new UltraExplorerBarGroup();
			UltraExplorerBarGroup groupMustIsPivot = new UltraExplorerBarGroup();
			UltraExplorerBarGroup groupOverview = new UltraExplorerBarGroup();
			ultraExplorerBarContainerControl6 = new UltraExplorerBarContainerControl();
			dateRangePicker = new DateRangePicker();
			ultraExplorerBarContainerControl11 = new UltraExplorerBarContainerControl();
			employeeTree = new EmployeeTree();
			ultraExplorerBarContainerControl8 = new UltraExplorerBarContainerControl();
			ultraTreeAbsenceTypes = new BaseCheckboxTree();
			ultraExplorerBarContainerControl4 = new UltraExplorerBarContainerControl();
			ultraTreeOptions = new BaseCheckboxTree();
			ultraExplorerBarContainerControl2 = new UltraExplorerBarContainerControl();
			ultraTreeDetails = new BaseCheckboxTree();
			ultraExplorerBarContainerControl7 = new UltraExplorerBarContainerControl();
			pivotFieldsControlDetails = new PivotFieldsControl();
			ultraExplorerBarContainerControl1 = new UltraExplorerBarContainerControl();
			ultraExplorerBarContainerControl5 = new UltraExplorerBarContainerControl();
			pivotFieldsControlMustIs = new PivotFieldsControl();
			ultraExplorerBarContainerControl3 = new UltraExplorerBarContainerControl();
			ultraTreeOverview = new BaseCheckboxTree();
			groupBoxTemplate = new GroupBox();
			elementHost2 = new ElementHost();
			userControlExcelOrganizationReportTemplateSelector = new UserControlExcelAbsenceReportTemplateSelector();
			elementHost2.Child = userControlExcelOrganizationReportTemplateSelector;
			splitContainer1 = new SplitContainer();
			explorerBarLeft = new BaseExplorerBar();
			explorerBarRight = new BaseExplorerBar();
			buttonExport = new Button();
			checkBoxSwitchViews = new CheckBox();
			ultraExplorerBarContainerControl9 = new UltraExplorerBarContainerControl();
			ultraTreeMustIs = new BaseCheckboxTree();
			ultraTreeDetailsOptions = new BaseCheckboxTree();
			panelMain.SuspendLayout();
			ultraExplorerBarContainerControl6.SuspendLayout();
			ultraExplorerBarContainerControl11.SuspendLayout();
			ultraExplorerBarContainerControl8.SuspendLayout();
			((ISupportInitialize)ultraTreeAbsenceTypes).BeginInit();
			ultraExplorerBarContainerControl4.SuspendLayout();
			((ISupportInitialize)ultraTreeOptions).BeginInit();
			ultraExplorerBarContainerControl2.SuspendLayout();
			((ISupportInitialize)ultraTreeDetails).BeginInit();
			ultraExplorerBarContainerControl7.SuspendLayout();
			ultraExplorerBarContainerControl1.SuspendLayout();
			ultraExplorerBarContainerControl5.SuspendLayout();
			ultraExplorerBarContainerControl3.SuspendLayout();
			((ISupportInitialize)ultraTreeOverview).BeginInit();
			groupBoxTemplate.SuspendLayout();
			((ISupportInitialize)splitContainer1).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			((ISupportInitialize)explorerBarLeft).BeginInit();
			explorerBarLeft.SuspendLayout();
			((ISupportInitialize)explorerBarRight).BeginInit();
			explorerBarRight.SuspendLayout();
			ultraExplorerBarContainerControl9.SuspendLayout();
			((ISupportInitialize)ultraTreeMustIs).BeginInit();
			((ISupportInitialize)ultraTreeDetailsOptions).BeginInit();
			SuspendLayout();
			// 
			// buttonOK
			// 
			buttonOK.Location = new Point(347, 4);
			buttonOK.Margin = new Padding(2);
			buttonOK.Visible = false;
			// 
			// buttonApply
			// 
			buttonApply.Location = new Point(439, 4);
			buttonApply.Margin = new Padding(2);
			buttonApply.Visible = false;
			// 
			// buttonCancel
			// 
			buttonCancel.Location = new Point(531, 4);
			buttonCancel.Margin = new Padding(2);
			buttonCancel.Visible = false;
			// 
			// panelMain
			// 
			panelMain.Controls.Add(buttonExport);
			panelMain.Controls.Add(checkBoxSwitchViews);
			panelMain.Controls.Add(groupBoxTemplate);
			panelMain.Controls.Add(splitContainer1);
			panelMain.Margin = new Padding(2);
			panelMain.Size = new Size(621, 636);
			// 
			// ultraExplorerBarContainerControl6
			// 
			ultraExplorerBarContainerControl6.Controls.Add(dateRangePicker);
			ultraExplorerBarContainerControl6.Location = new Point(2, 25);
			ultraExplorerBarContainerControl6.MaximumSize = new Size(4000, 80);
			ultraExplorerBarContainerControl6.MinimumSize = new Size(0, 80);
			ultraExplorerBarContainerControl6.Name = "ultraExplorerBarContainerControl6";
			ultraExplorerBarContainerControl6.Size = new Size(287, 80);
			ultraExplorerBarContainerControl6.TabIndex = 16;
			// 
			// dateRangePicker
			// 
			dateRangePicker.BackColor = SystemColors.Window;
			dateRangePicker.BackgroundImageLayout = ImageLayout.None;
			dateRangePicker.BorderStyle = BorderStyle.FixedSingle;
			dateRangePicker.DateFrom = new DateTime(2010, 1, 1, 0, 0, 0, 0);
			dateRangePicker.DateState = default(DatePartEnum);
			dateRangePicker.DateTime = new DateTime(0L);
			dateRangePicker.DateTo = new DateTime(2010, 12, 31, 23, 59, 59, 999);
			dateRangePicker.DateToWithMax = new DateTime(2010, 12, 31, 23, 59, 59, 999);
			dateRangePicker.Dock = DockStyle.Fill;
			dateRangePicker.Location = new Point(0, 0);
			dateRangePicker.Margin = new Padding(0);
			dateRangePicker.MaxDate = new DateTime(5000, 2, 1, 0, 0, 0, 0);
			dateRangePicker.MaximumSize = new Size(40000, 80);
			dateRangePicker.MinDate = new DateTime(1873, 1, 1, 0, 0, 0, 0);
			dateRangePicker.MinimumSize = new Size(2, 80);
			dateRangePicker.Name = "dateRangePicker";
			dateRangePicker.ShowDeactivate = false;
			dateRangePicker.Size = new Size(287, 80);
			dateRangePicker.TabIndex = 29;
			// 
			// ultraExplorerBarContainerControl11
			// 
			ultraExplorerBarContainerControl11.Controls.Add(employeeTree);
			ultraExplorerBarContainerControl11.Location = new Point(2, 132);
			ultraExplorerBarContainerControl11.Name = "ultraExplorerBarContainerControl11";
			ultraExplorerBarContainerControl11.Size = new Size(287, 150);
			ultraExplorerBarContainerControl11.TabIndex = 14;
			// 
			// employeeTree
			// 
			employeeTree.BackColor = SystemColors.Window;
			employeeTree.BackgroundImageLayout = ImageLayout.None;
			employeeTree.Dock = DockStyle.Fill;
			employeeTree.Location = new Point(0, 0);
			employeeTree.Margin = new Padding(0);
			employeeTree.Name = "employeeTree";
			employeeTree.NegateFilter = false;
			employeeTree.SelectedItem = null;
			employeeTree.SelectedItemType = null;
			employeeTree.SelectedKey = null;
			employeeTree.SelectedPath = null;
			employeeTree.ShowInactive = false;
			employeeTree.Size = new Size(287, 150);
			employeeTree.TabIndex = 19;
			// 
			// ultraExplorerBarContainerControl8
			// 
			ultraExplorerBarContainerControl8.Controls.Add(ultraTreeAbsenceTypes);
			ultraExplorerBarContainerControl8.Location = new Point(2, 309);
			ultraExplorerBarContainerControl8.Name = "ultraExplorerBarContainerControl8";
			ultraExplorerBarContainerControl8.Size = new Size(287, 150);
			ultraExplorerBarContainerControl8.TabIndex = 17;
			// 
			// ultraTreeAbsenceTypes
			// 
			ultraTreeAbsenceTypes.ActiveNode = null;
			ultraTreeAbsenceTypes.AllowCollapse = false;
			ultraTreeAbsenceTypes.AutoCheck = false;
			ultraTreeAbsenceTypes.DependentOptions = null;
			ultraTreeAbsenceTypes.DependentOptionsParents = null;
			ultraTreeAbsenceTypes.Dock = DockStyle.Fill;
			ultraTreeAbsenceTypes.ExpansionAndCheckOnSameLevel = false;
			ultraTreeAbsenceTypes.FillExplorer = false;
			ultraTreeAbsenceTypes.HideExtension = false;
			ultraTreeAbsenceTypes.IsChecking = false;
			ultraTreeAbsenceTypes.IsPivot = false;
			ultraTreeAbsenceTypes.Location = new Point(0, 0);
			ultraTreeAbsenceTypes.MandatoryOptions = (List<string>)resources.GetObject("ultraTreeAbsenceTypes.MandatoryOptions");
			ultraTreeAbsenceTypes.MandatoryOptionsDefaults = null;
			ultraTreeAbsenceTypes.Margin = new Padding(0);
			ultraTreeAbsenceTypes.MassCheckedNodes = null;
			ultraTreeAbsenceTypes.Name = "ultraTreeAbsenceTypes";
			ultraTreeAbsenceTypes.PreventRemove = false;
			ultraTreeAbsenceTypes.RaiseTreeCheckChangeEvent = false;
			ultraTreeAbsenceTypes.RemoveAfterDrag = false;
			ultraTreeAbsenceTypes.ShowButton = false;
			ultraTreeAbsenceTypes.ShowCheckBox = false;
			ultraTreeAbsenceTypes.ShowImage = false;
			ultraTreeAbsenceTypes.ShowToolTips = false;
			ultraTreeAbsenceTypes.SimpleOptionParents = null;
			ultraTreeAbsenceTypes.Size = new Size(287, 150);
			ultraTreeAbsenceTypes.TabIndex = 6;
			ultraTreeAbsenceTypes.TabStop = false;
			ultraTreeAbsenceTypes.UsePosition = false;
			// 
			// ultraExplorerBarContainerControl4
			// 
			ultraExplorerBarContainerControl4.Controls.Add(ultraTreeOptions);
			ultraExplorerBarContainerControl4.Location = new Point(2, 486);
			ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
			ultraExplorerBarContainerControl4.Size = new Size(287, 228);
			ultraExplorerBarContainerControl4.TabIndex = 15;
			// 
			// ultraTreeOptions
			// 
			ultraTreeOptions.ActiveNode = null;
			ultraTreeOptions.AllowCollapse = false;
			ultraTreeOptions.AutoCheck = false;
			ultraTreeOptions.DependentOptions = null;
			ultraTreeOptions.DependentOptionsParents = null;
			ultraTreeOptions.Dock = DockStyle.Fill;
			ultraTreeOptions.ExpansionAndCheckOnSameLevel = false;
			ultraTreeOptions.FillExplorer = false;
			ultraTreeOptions.HideExtension = false;
			ultraTreeOptions.IsChecking = false;
			ultraTreeOptions.IsPivot = false;
			ultraTreeOptions.Location = new Point(0, 0);
			ultraTreeOptions.MandatoryOptions = (List<string>)resources.GetObject("ultraTreeOptions.MandatoryOptions");
			ultraTreeOptions.MandatoryOptionsDefaults = null;
			ultraTreeOptions.Margin = new Padding(0);
			ultraTreeOptions.MassCheckedNodes = null;
			ultraTreeOptions.Name = "ultraTreeOptions";
			ultraTreeOptions.PreventRemove = false;
			ultraTreeOptions.RaiseTreeCheckChangeEvent = false;
			ultraTreeOptions.RemoveAfterDrag = false;
			ultraTreeOptions.ShowButton = false;
			ultraTreeOptions.ShowCheckBox = false;
			ultraTreeOptions.ShowImage = false;
			ultraTreeOptions.ShowToolTips = false;
			ultraTreeOptions.SimpleOptionParents = null;
			ultraTreeOptions.Size = new Size(287, 228);
			ultraTreeOptions.TabIndex = 5;
			ultraTreeOptions.TabStop = false;
			ultraTreeOptions.UsePosition = false;
			// 
			// ultraExplorerBarContainerControl2
			// 
			ultraExplorerBarContainerControl2.Controls.Add(ultraTreeDetails);
			ultraExplorerBarContainerControl2.Location = new Point(2, 25);
			ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
			ultraExplorerBarContainerControl2.Size = new Size(264, 150);
			ultraExplorerBarContainerControl2.TabIndex = 7;
			// 
			// ultraTreeDetails
			// 
			ultraTreeDetails.ActiveNode = null;
			ultraTreeDetails.AllowCollapse = false;
			ultraTreeDetails.AutoCheck = false;
			ultraTreeDetails.DependentOptions = null;
			ultraTreeDetails.DependentOptionsParents = null;
			ultraTreeDetails.Dock = DockStyle.Fill;
			ultraTreeDetails.ExpansionAndCheckOnSameLevel = false;
			ultraTreeDetails.FillExplorer = false;
			ultraTreeDetails.HideExtension = false;
			ultraTreeDetails.IsChecking = false;
			ultraTreeDetails.IsPivot = false;
			ultraTreeDetails.Location = new Point(0, 0);
			ultraTreeDetails.MandatoryOptions = null;
			ultraTreeDetails.MandatoryOptionsDefaults = null;
			ultraTreeDetails.Margin = new Padding(0);
			ultraTreeDetails.MassCheckedNodes = null;
			ultraTreeDetails.Name = "ultraTreeDetails";
			ultraTreeDetails.PreventRemove = false;
			ultraTreeDetails.RaiseTreeCheckChangeEvent = false;
			ultraTreeDetails.RemoveAfterDrag = false;
			ultraTreeDetails.ShowButton = false;
			ultraTreeDetails.ShowCheckBox = false;
			ultraTreeDetails.ShowImage = false;
			ultraTreeDetails.ShowToolTips = false;
			ultraTreeDetails.SimpleOptionParents = null;
			ultraTreeDetails.Size = new Size(264, 150);
			ultraTreeDetails.TabIndex = 4;
			ultraTreeDetails.TabStop = false;
			ultraTreeDetails.UsePosition = false;
			// 
			// ultraExplorerBarContainerControl7
			// 
			ultraExplorerBarContainerControl7.Controls.Add(pivotFieldsControlDetails);
			ultraExplorerBarContainerControl7.Location = new Point(-10000, -10000);
			ultraExplorerBarContainerControl7.Name = "ultraExplorerBarContainerControl7";
			ultraExplorerBarContainerControl7.Size = new Size(465, 0);
			ultraExplorerBarContainerControl7.TabIndex = 11;
			ultraExplorerBarContainerControl7.Visible = false;
			// 
			// pivotFieldsControlDetails
			// 
			pivotFieldsControlDetails.BackColor = SystemColors.Window;
			pivotFieldsControlDetails.BaseSheetKey = null;
			pivotFieldsControlDetails.BaseSheetName = null;
			pivotFieldsControlDetails.BorderStyle = BorderStyle.FixedSingle;
			pivotFieldsControlDetails.Dock = DockStyle.Fill;
			pivotFieldsControlDetails.IsInitialized = false;
			pivotFieldsControlDetails.Location = new Point(0, 0);
			pivotFieldsControlDetails.MinimumSize = new Size(50, 50);
			pivotFieldsControlDetails.Name = "pivotFieldsControlDetails";
			pivotFieldsControlDetails.Size = new Size(465, 50);
			pivotFieldsControlDetails.TabIndex = 1;
			// 
			// ultraExplorerBarContainerControl1
			// 
			ultraExplorerBarContainerControl1.Controls.Add(ultraTreeMustIs);
			ultraExplorerBarContainerControl1.Location = new Point(2, 402);
			ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
			ultraExplorerBarContainerControl1.Size = new Size(264, 150);
			ultraExplorerBarContainerControl1.TabIndex = 8;
			// 
			// ultraExplorerBarContainerControl5
			// 
			ultraExplorerBarContainerControl5.Controls.Add(pivotFieldsControlMustIs);
			ultraExplorerBarContainerControl5.Location = new Point(-10000, -10000);
			ultraExplorerBarContainerControl5.Name = "ultraExplorerBarContainerControl5";
			ultraExplorerBarContainerControl5.Size = new Size(264, 150);
			ultraExplorerBarContainerControl5.TabIndex = 10;
			// 
			// pivotFieldsControlMustIs
			// 
			pivotFieldsControlMustIs.BackColor = SystemColors.Window;
			pivotFieldsControlMustIs.BaseSheetKey = null;
			pivotFieldsControlMustIs.BaseSheetName = null;
			pivotFieldsControlMustIs.BorderStyle = BorderStyle.FixedSingle;
			pivotFieldsControlMustIs.Dock = DockStyle.Fill;
			pivotFieldsControlMustIs.IsInitialized = false;
			pivotFieldsControlMustIs.Location = new Point(0, 0);
			pivotFieldsControlMustIs.MinimumSize = new Size(50, 50);
			pivotFieldsControlMustIs.Name = "pivotFieldsControlMustIs";
			pivotFieldsControlMustIs.Size = new Size(264, 150);
			pivotFieldsControlMustIs.TabIndex = 1;
			// 
			// ultraExplorerBarContainerControl3
			// 
			ultraExplorerBarContainerControl3.Controls.Add(ultraTreeOverview);
			ultraExplorerBarContainerControl3.Location = new Point(-10000, -10000);
			ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
			ultraExplorerBarContainerControl3.Size = new Size(264, 228);
			ultraExplorerBarContainerControl3.TabIndex = 9;
			// 
			// ultraTreeOverview
			// 
			ultraTreeOverview.ActiveNode = null;
			ultraTreeOverview.AllowCollapse = false;
			ultraTreeOverview.AutoCheck = false;
			ultraTreeOverview.DependentOptions = null;
			ultraTreeOverview.DependentOptionsParents = null;
			ultraTreeOverview.Dock = DockStyle.Fill;
			ultraTreeOverview.ExpansionAndCheckOnSameLevel = false;
			ultraTreeOverview.FillExplorer = false;
			ultraTreeOverview.HideExtension = false;
			ultraTreeOverview.IsChecking = false;
			ultraTreeOverview.IsPivot = false;
			ultraTreeOverview.Location = new Point(0, 0);
			ultraTreeOverview.MandatoryOptions = (List<string>)resources.GetObject("ultraTreeOverview.MandatoryOptions");
			ultraTreeOverview.MandatoryOptionsDefaults = null;
			ultraTreeOverview.Margin = new Padding(0);
			ultraTreeOverview.MassCheckedNodes = null;
			ultraTreeOverview.Name = "ultraTreeOverview";
			ultraTreeOverview.PreventRemove = false;
			ultraTreeOverview.RaiseTreeCheckChangeEvent = false;
			ultraTreeOverview.RemoveAfterDrag = false;
			ultraTreeOverview.ShowButton = false;
			ultraTreeOverview.ShowCheckBox = false;
			ultraTreeOverview.ShowImage = false;
			ultraTreeOverview.ShowToolTips = false;
			ultraTreeOverview.SimpleOptionParents = null;
			ultraTreeOverview.Size = new Size(264, 228);
			ultraTreeOverview.TabIndex = 5;
			ultraTreeOverview.TabStop = false;
			ultraTreeOverview.UsePosition = false;
			// 
			// groupBoxTemplate
			// 
			groupBoxTemplate.Controls.Add(elementHost2);
			groupBoxTemplate.Location = new Point(12, 12);
			groupBoxTemplate.Name = "groupBoxTemplate";
			groupBoxTemplate.Size = new Size(308, 55);
			groupBoxTemplate.TabIndex = 43;
			groupBoxTemplate.TabStop = false;
			groupBoxTemplate.Text = "&Vorlage";
			// 
			// elementHost2
			// 
			elementHost2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			userControlExcelOrganizationReportTemplateSelector.DefaultId = null;
			userControlExcelOrganizationReportTemplateSelector.EditorControl = null;
			elementHost2.Location = new Point(6, 18);
			userControlExcelOrganizationReportTemplateSelector.MayChangeGlobalTemplate = false;
			userControlExcelOrganizationReportTemplateSelector.Name = "userControlExcelOrganizationReportTemplateSelector";
			userControlExcelOrganizationReportTemplateSelector.PopUpEditor = null;
			elementHost2.Size = new Size(296, 26);
			userControlExcelOrganizationReportTemplateSelector.TabIndex = 0;
			userControlExcelOrganizationReportTemplateSelector.TemplateType = null;
			userControlExcelOrganizationReportTemplateSelector.UsePopUpEditor = false;
			// 
			// splitContainer1
			// 
			splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			splitContainer1.FixedPanel = FixedPanel.Panel1;
			splitContainer1.Location = new Point(12, 82);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.Controls.Add(explorerBarLeft);
			splitContainer1.Panel1MinSize = 308;
			splitContainer1.Panel2.Controls.Add(explorerBarRight);
			splitContainer1.Panel2MinSize = 10;
			splitContainer1.Size = new Size(597, 548);
			splitContainer1.SplitterDistance = 308;
			splitContainer1.TabIndex = 31;
			// 
			// explorerBarLeft
			// 
			explorerBarLeft.AcceptsFocus = DefaultableBoolean.True;
			explorerBarLeft.AutoScrollStyle = AutoScrollStyle.BringActiveControlIntoView;
			explorerBarLeft.BorderStyle = UIElementBorderStyle.None;
			explorerBarLeft.ColumnSpacing = 0;
			explorerBarLeft.Controls.Add(ultraExplorerBarContainerControl11);
			explorerBarLeft.Controls.Add(ultraExplorerBarContainerControl4);
			explorerBarLeft.Controls.Add(ultraExplorerBarContainerControl6);
			explorerBarLeft.Controls.Add(ultraExplorerBarContainerControl8);
			explorerBarLeft.Dock = DockStyle.Fill;
			groupLimitByTime.Container = ultraExplorerBarContainerControl6;
			groupLimitByTime.Key = "LimitByTime";
			groupLimitByTime.Settings.ContainerHeight = 80;
			groupLimitByTime.Text = "Zeitraum";
			groupLimitByEmployee.Container = ultraExplorerBarContainerControl11;
			groupLimitByEmployee.Key = "LimitByEmployee";
			groupLimitByEmployee.Text = "Mitarbeiter";
			groupAbsenceTypes.Container = ultraExplorerBarContainerControl8;
			groupAbsenceTypes.Key = "AbsenceTypes";
			groupAbsenceTypes.Text = "Abwesenheitstypen";
			groupOptions.Container = ultraExplorerBarContainerControl4;
			groupOptions.Key = "options";
			groupOptions.Settings.ContainerHeight = 228;
			groupOptions.Text = "Optionen";
			explorerBarLeft.Groups.AddRange(new[] { groupLimitByTime, groupLimitByEmployee, groupAbsenceTypes, groupOptions });
			explorerBarLeft.GroupSettings.Style = GroupStyle.ControlContainer;
			explorerBarLeft.GroupSpacing = 0;
			explorerBarLeft.HiddenExpander = (List<string>)resources.GetObject("explorerBarLeft.HiddenExpander");
			explorerBarLeft.InvisibleCheckBoxes = (List<string>)resources.GetObject("explorerBarLeft.InvisibleCheckBoxes");
			explorerBarLeft.Location = new Point(0, 0);
			explorerBarLeft.Margins.Bottom = 0;
			explorerBarLeft.Margins.Left = 0;
			explorerBarLeft.Margins.Right = 0;
			explorerBarLeft.Margins.Top = 0;
			explorerBarLeft.Name = "explorerBarLeft";
			explorerBarLeft.NavigationPaneExpansionMode = NavigationPaneExpansionMode.OnButtonClick;
			scrollBarLook1.ViewStyle = ScrollBarViewStyle.Office2007;
			explorerBarLeft.ScrollBarLook = scrollBarLook1;
			explorerBarLeft.ShowDefaultContextMenu = false;
			explorerBarLeft.Size = new Size(308, 548);
			explorerBarLeft.TabIndex = 36;
			explorerBarLeft.TabStop = false;
			explorerBarLeft.UnCollapsable = (List<string>)resources.GetObject("explorerBarLeft.UnCollapsable");
			explorerBarLeft.ViewStyle = UltraExplorerBarViewStyle.Office2007;
			// 
			// explorerBarRight
			// 
			explorerBarRight.AcceptsFocus = DefaultableBoolean.True;
			explorerBarRight.AutoScrollStyle = AutoScrollStyle.BringActiveControlIntoView;
			explorerBarRight.BorderStyle = UIElementBorderStyle.None;
			explorerBarRight.ColumnSpacing = 0;
			explorerBarRight.Controls.Add(ultraExplorerBarContainerControl2);
			explorerBarRight.Controls.Add(ultraExplorerBarContainerControl1);
			explorerBarRight.Controls.Add(ultraExplorerBarContainerControl3);
			explorerBarRight.Controls.Add(ultraExplorerBarContainerControl5);
			explorerBarRight.Controls.Add(ultraExplorerBarContainerControl7);
			explorerBarRight.Controls.Add(ultraExplorerBarContainerControl9);
			explorerBarRight.Dock = DockStyle.Fill;
			groupDetails.Container = ultraExplorerBarContainerControl2;
			groupDetails.Key = "Details";
			groupDetails.Text = "Details Felder";
			groupDetailsOptions.Container = ultraExplorerBarContainerControl9;
			groupDetailsOptions.Key = "DetailsOptions";
			groupDetailsOptions.Text = "Zeiten Optionen";
			groupDetailsPivot.Container = ultraExplorerBarContainerControl7;
			groupDetailsPivot.Expanded = false;
			groupDetailsPivot.Key = "DetailsPivot";
			groupDetailsPivot.Text = "Details Pivot";
			groupMustIs.Container = ultraExplorerBarContainerControl1;
			groupMustIs.Key = "MustIs";
			groupMustIs.Text = "Soll Ist";
			groupMustIsPivot.Container = ultraExplorerBarContainerControl5;
			groupMustIsPivot.Key = "MustIsPivot";
			groupMustIsPivot.Text = "Soll Ist Pivot";
			groupOverview.Container = ultraExplorerBarContainerControl3;
			groupOverview.Key = "Overview";
			groupOverview.Settings.ContainerHeight = 228;
			groupOverview.Text = "Übersicht";
			explorerBarRight.Groups.AddRange(new[] { groupDetails, groupDetailsOptions, groupDetailsPivot, groupMustIs, groupMustIsPivot, groupOverview });
			explorerBarRight.GroupSettings.Style = GroupStyle.ControlContainer;
			explorerBarRight.GroupSpacing = 0;
			explorerBarRight.HiddenExpander = (List<string>)resources.GetObject("explorerBarRight.HiddenExpander");
			explorerBarRight.InvisibleCheckBoxes = (List<string>)resources.GetObject("explorerBarRight.InvisibleCheckBoxes");
			explorerBarRight.ItemSettings.HotTrackBorderStyle = UIElementBorderStyle.None;
			explorerBarRight.Location = new Point(0, 0);
			explorerBarRight.Margin = new Padding(0);
			explorerBarRight.Margins.Bottom = 0;
			explorerBarRight.Margins.Left = 0;
			explorerBarRight.Margins.Right = 0;
			explorerBarRight.Margins.Top = 0;
			explorerBarRight.Name = "explorerBarRight";
			explorerBarRight.ShowDefaultContextMenu = false;
			explorerBarRight.Size = new Size(285, 548);
			explorerBarRight.TabIndex = 36;
			explorerBarRight.TabStop = false;
			explorerBarRight.UnCollapsable = (List<string>)resources.GetObject("explorerBarRight.UnCollapsable");
			explorerBarRight.ViewStyle = UltraExplorerBarViewStyle.Office2007;
			// 
			// buttonExport
			// 
			buttonExport.ImageAlign = ContentAlignment.MiddleLeft;
			buttonExport.Location = new Point(358, 15);
			buttonExport.Margin = new Padding(0);
			buttonExport.Name = "buttonExport";
			buttonExport.Padding = new Padding(3);
			buttonExport.Size = new Size(124, 52);
			buttonExport.TabIndex = 55;
			buttonExport.Text = "       &Export-Report";
			buttonExport.TextAlign = ContentAlignment.MiddleLeft;
			buttonExport.UseVisualStyleBackColor = true;
			// 
			// checkBoxSwitchViews
			// 
			checkBoxSwitchViews.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			checkBoxSwitchViews.Appearance = System.Windows.Forms.Appearance.Button;
			checkBoxSwitchViews.ImageAlign = ContentAlignment.MiddleLeft;
			checkBoxSwitchViews.Location = new Point(485, 16);
			checkBoxSwitchViews.Name = "checkBoxSwitchViews";
			checkBoxSwitchViews.Padding = new Padding(3);
			checkBoxSwitchViews.Size = new Size(124, 52);
			checkBoxSwitchViews.TabIndex = 54;
			checkBoxSwitchViews.Text = "       Einstellungen  >";
			checkBoxSwitchViews.UseVisualStyleBackColor = true;
			// 
			// ultraExplorerBarContainerControl9
			// 
			ultraExplorerBarContainerControl9.Controls.Add(ultraTreeDetailsOptions);
			ultraExplorerBarContainerControl9.Location = new Point(2, 202);
			ultraExplorerBarContainerControl9.Name = "ultraExplorerBarContainerControl9";
			ultraExplorerBarContainerControl9.Size = new Size(264, 150);
			ultraExplorerBarContainerControl9.TabIndex = 12;
			// 
			// ultraTreeMustIs
			// 
			ultraTreeMustIs.ActiveNode = null;
			ultraTreeMustIs.AllowCollapse = false;
			ultraTreeMustIs.AutoCheck = false;
			ultraTreeMustIs.DependentOptions = null;
			ultraTreeMustIs.DependentOptionsParents = null;
			ultraTreeMustIs.Dock = DockStyle.Fill;
			ultraTreeMustIs.ExpansionAndCheckOnSameLevel = false;
			ultraTreeMustIs.FillExplorer = false;
			ultraTreeMustIs.HideExtension = false;
			ultraTreeMustIs.IsChecking = false;
			ultraTreeMustIs.IsPivot = false;
			ultraTreeMustIs.Location = new Point(0, 0);
			ultraTreeMustIs.MandatoryOptions = (List<string>)resources.GetObject("ultraTreeMustIs.MandatoryOptions");
			ultraTreeMustIs.MandatoryOptionsDefaults = null;
			ultraTreeMustIs.Margin = new Padding(0);
			ultraTreeMustIs.MassCheckedNodes = null;
			ultraTreeMustIs.Name = "ultraTreeMustIs";
			ultraTreeMustIs.PreventRemove = false;
			ultraTreeMustIs.RaiseTreeCheckChangeEvent = false;
			ultraTreeMustIs.RemoveAfterDrag = false;
			ultraTreeMustIs.ShowButton = false;
			ultraTreeMustIs.ShowCheckBox = false;
			ultraTreeMustIs.ShowImage = false;
			ultraTreeMustIs.ShowToolTips = false;
			ultraTreeMustIs.SimpleOptionParents = null;
			ultraTreeMustIs.Size = new Size(264, 150);
			ultraTreeMustIs.TabIndex = 6;
			ultraTreeMustIs.TabStop = false;
			ultraTreeMustIs.UsePosition = false;
			// 
			// ultraTreeDetailsOptions
			// 
			ultraTreeDetailsOptions.ActiveNode = null;
			ultraTreeDetailsOptions.AllowCollapse = false;
			ultraTreeDetailsOptions.AutoCheck = false;
			ultraTreeDetailsOptions.DependentOptions = null;
			ultraTreeDetailsOptions.DependentOptionsParents = null;
			ultraTreeDetailsOptions.Dock = DockStyle.Fill;
			ultraTreeDetailsOptions.ExpansionAndCheckOnSameLevel = false;
			ultraTreeDetailsOptions.FillExplorer = false;
			ultraTreeDetailsOptions.HideExtension = false;
			ultraTreeDetailsOptions.IsChecking = false;
			ultraTreeDetailsOptions.IsPivot = false;
			ultraTreeDetailsOptions.Location = new Point(0, 0);
			ultraTreeDetailsOptions.MandatoryOptions = null;
			ultraTreeDetailsOptions.MandatoryOptionsDefaults = null;
			ultraTreeDetailsOptions.Margin = new Padding(0);
			ultraTreeDetailsOptions.MassCheckedNodes = null;
			ultraTreeDetailsOptions.Name = "ultraTreeDetailsOptions";
			ultraTreeDetailsOptions.PreventRemove = false;
			ultraTreeDetailsOptions.RaiseTreeCheckChangeEvent = false;
			ultraTreeDetailsOptions.RemoveAfterDrag = false;
			ultraTreeDetailsOptions.ShowButton = false;
			ultraTreeDetailsOptions.ShowCheckBox = false;
			ultraTreeDetailsOptions.ShowImage = false;
			ultraTreeDetailsOptions.ShowToolTips = false;
			ultraTreeDetailsOptions.SimpleOptionParents = null;
			ultraTreeDetailsOptions.Size = new Size(264, 150);
			ultraTreeDetailsOptions.TabIndex = 5;
			ultraTreeDetailsOptions.TabStop = false;
			ultraTreeDetailsOptions.UsePosition = false;
			// 
			// FormExcelAbsenceReport
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = null;
			ClientSize = new Size(621, 689);
			FormBorderStyle = FormBorderStyle.Sizable;
			Margin = new Padding(2);
			MinimumSize = new Size(467, 728);
			Name = "FormExcelAbsenceReport";
			ShowButtonApply = true;
			ShowButtonCancel = true;
			ShowButtonOk = true;
			ShowDialogButtonPanel = true;
			ShowStatusStrip = true;
			ShowStatusStripSizingGrip = true;
			Text = "Abwesenheitsbericht";
			panelMain.ResumeLayout(false);
			ultraExplorerBarContainerControl6.ResumeLayout(false);
			ultraExplorerBarContainerControl11.ResumeLayout(false);
			ultraExplorerBarContainerControl8.ResumeLayout(false);
			((ISupportInitialize)ultraTreeAbsenceTypes).EndInit();
			ultraExplorerBarContainerControl4.ResumeLayout(false);
			((ISupportInitialize)ultraTreeOptions).EndInit();
			ultraExplorerBarContainerControl2.ResumeLayout(false);
			((ISupportInitialize)ultraTreeDetails).EndInit();
			ultraExplorerBarContainerControl7.ResumeLayout(false);
			ultraExplorerBarContainerControl1.ResumeLayout(false);
			ultraExplorerBarContainerControl5.ResumeLayout(false);
			ultraExplorerBarContainerControl3.ResumeLayout(false);
			((ISupportInitialize)ultraTreeOverview).EndInit();
			groupBoxTemplate.ResumeLayout(false);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)splitContainer1).EndInit();
			splitContainer1.ResumeLayout(false);
			((ISupportInitialize)explorerBarLeft).EndInit();
			explorerBarLeft.ResumeLayout(false);
			((ISupportInitialize)explorerBarRight).EndInit();
			explorerBarRight.ResumeLayout(false);
			ultraExplorerBarContainerControl9.ResumeLayout(false);
			((ISupportInitialize)ultraTreeMustIs).EndInit();
			((ISupportInitialize)ultraTreeDetailsOptions).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

	}
}
