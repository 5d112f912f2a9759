/*
 * Shows one employee's details and a checkbox list of activity types, so the user can assign or
 * remove types and pick one as the default. On load, a background worker fills the controller and
 * fetches the employee from the cache. When it completes, the list is built from the activity type
 * cache in OrderNr order and then the employee fields are filled. Check events are forwarded to
 * the controller, guarded by isFilling, and RefreshListView brings the checkboxes and bold font
 * back in line with it. Saving goes through the controller and warns about assignments it could
 * not delete.
 */
using Infragistics.Win.UltraWinToolbars;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Client.Extensions;
using Prime.DataObjects;
using Prime.Messaging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Prime.Client.Forms
{
	/// <summary>
	/// Dialog for assigning activity types to one employee and choosing the default type. Changes
	/// are kept in EmployeeActivityTypesController until they are saved.
	/// </summary>
	public class FormEmployeeActivityTypes : BaseDialog
	{
		/// <summary>
		/// Passed to the controller and used for the employee cache lookup, so both always refer to
		/// the same employee.
		/// </summary>
		private readonly Int32 employeeId;
		#region Data

		/// <summary>
		/// Holds the pending assignments and the default type until OnSave, and is the only source
		/// for HasChanges.
		/// </summary>
		private readonly EmployeeActivityTypesController employeeController;

		#endregion Data

		#region Buttons

		private System.Windows.Forms.ListView ListViewEmployeeActivity;
		private System.Windows.Forms.ColumnHeader codes;
		private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsManager ultraToolbarsManager;
		#endregion Buttons
		private GroupBox groupBoxEmployee;
		private TextBox textBoxPositionCode;
		private TextBox textBoxInitials;
		private TextBox textBoxUserName;
		private TextBox textBoxName;
		private Label label2;
		private Label label1;
		private Label labelName;
		private Label labelUsername;
		/// <summary>
		/// Written on the worker thread in OnBackgroundWorkerDoWork and read on the UI thread in
		/// FillEmployeeData.
		/// </summary>
		private EmployeeData employeeData;
		private Font boldFont;
		/// <summary>
		/// True only while FillListView runs.
		/// </summary>
		private Boolean isFilling;

		#region Constructor

		/// <summary> Initializes a new instance of the FormEmployeeActivityTypes class. </summary>
		/// <param name="employeeId"></param>
		public FormEmployeeActivityTypes(int employeeId)
		{
			this.employeeId = employeeId;
			InitializeComponent();
			AskForSaveOnClose = true;
			// Only the controller is created here. Its data is loaded later by the background
			// worker.
			employeeController = new EmployeeActivityTypesController(this.employeeId);
		}

		#endregion Constructor

		#region Methods

		/// <summary>
		/// Lets the base dialog see the controller's unsaved edits, which matters because
		/// AskForSaveOnClose is on.
		/// </summary>
		protected override bool HasChanges { get { return employeeController.HasChanges; } }
		/// <summary>
		/// The bold font is derived lazily from the list's own font and reused for every default
		/// item.
		/// </summary>
		private Font FontBold { get { return boldFont ?? (boldFont = new Font(ListViewEmployeeActivity.Font, FontStyle.Bold)); } }

		protected override void OnBackgroundWorkerDoWork(Object sender, DoWorkEventArgs e)
		{
			// This runs on the background worker thread, so it only loads data and must not touch
			// controls.
			employeeController.LoadEmployeeActivityTypes(true);
			employeeData = CacheManager.Instance.EmployeeCache.Get(employeeId);
		}

		protected override void OnBackgroundWorkerRunCompleted(Object sender, RunWorkerCompletedEventArgs e)
		{
			//Setting Filter und Sortation
			this.FillListView();
			base.OnBackgroundWorkerRunCompleted(sender, e);
			// employeeData was set by the background load and is assumed non-null here. The list
			// is filled first, so focusing it selects a populated list.
			FillEmployeeData();
		}
		protected override bool OnSave()
		{
			try
			{
				BatchUpdateResult<EmployeeActivityTypeAssignmentData> result = employeeController.Save();
				// NotDeleted may be null or empty. The warning is shown only when at least one
				// removal was refused because the assignment is already in use.
				if (result.NotDeleted != null && result.NotDeleted.Count > 0)
				{
					StringBuilder message = new StringBuilder();
					message.Append("Folgende Leistungsartenzuweisungen konnten nicht gelöscht werden, da sie bereits verwendet werden:");
					message.AppendLine();
					message.AppendLine();
					foreach (EmployeeActivityTypeAssignmentData eatad in result.NotDeleted)
					{
						// Types that are no longer in the cache are left out of the warning text.
						ActivityTypeData atd = CacheManager.Instance.ActivityTypeCache.Get(eatad.ActivityTypeGuid);
						if (atd != null)
						{
							message.AppendLine(atd.Name);
						}
					}
					MessageBox.Show(this, message.ToString(), "Fehler beim Speichern!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// The base save step runs even when some deletions were refused. The caller learns
				// the outcome only from result.Result.
				base.OnSave();
				return result.Result;
			}
			catch (Exception ex)
			{
				// Any exception is reported here and the dialog reports the save as failed.
				Globals.HandleException(ex, "", false);
				return false;
			}
		}

		private void FillEmployeeData()
		{
			Text = "Leistungsarten: " + employeeData.GetDisplayName();
			textBoxName.Text = employeeData.GetDisplayName();
			textBoxUserName.Text = employeeData.UserName;
			textBoxInitials.Text = employeeData.ShortCode;
			textBoxPositionCode.Text = employeeData.PositionCode;
			ListViewEmployeeActivity.Select();
			ListViewEmployeeActivity.Focus();
		}

		/// <summary>
		/// Fills the list view.
		/// </summary>
		private void FillListView()
		{
			// This flag stops OnEmployeelistItemCheck from treating the programmatic Checked
			// assignments below as user edits. It must be cleared only after the list is fully
			// built.
			isFilling = true;
			ListViewEmployeeActivity.BeginUpdate();
			// The key is the adjusted OrderNr, so iterating the SortedList yields types in
			// ascending order.
			SortedList<Int32, ActivityTypeData> orderedTypes = new SortedList<int, ActivityTypeData>();
			// Every cached type is collected here, inactive ones included. Visibility is decided
			// in the second loop.
			foreach (ActivityTypeData atd in CacheManager.Instance.ActivityTypeCache.GetAll())
			{
				Int32 orderNr = atd.OrderNr;

				// Several types can share an OrderNr, so each duplicate moves to the next free
				// key. Example: two types with OrderNr 3 get keys 3 and 4, and a later type with
				// OrderNr 4 then gets 5. Among ties, whichever comes first from the cache keeps
				// the lower key.
				while (orderedTypes.ContainsKey(orderNr))
				{
					orderNr++;
				}
				orderedTypes.Add(orderNr, atd);
			}

			foreach (KeyValuePair<Int32, ActivityTypeData> pair in orderedTypes)
			{
				ActivityTypeData activityTypedata = pair.Value;
				// One lookup drives both whether the row is shown and its initial check state.
				var assigned = employeeController.IsAssigned(activityTypedata.Guid);
				// Inactive types are listed only while they are still assigned, so they can be
				// removed. They are drawn in the inactive colour.
				if (activityTypedata.Active || assigned)
				{
					// The first column shows the Name and the second the Code. The Tag holds the
					// Guid that every handler casts back.
					ListViewItem lvItem = ListViewEmployeeActivity.Items.Add(activityTypedata.Name);
					lvItem.SubItems.Add(activityTypedata.Code);
					lvItem.Tag = activityTypedata.Guid;
					lvItem.Checked = assigned;
					// A null default means no row is bold.
					if (employeeController.DefaultActivityType != null)
					{
						if (activityTypedata.Guid == employeeController.DefaultActivityType.Value)
							lvItem.Font = FontBold;
					}
					if (!activityTypedata.Active)
						lvItem.ForeColor = Properties.UserSettings.Default.ColorInactive;
				}
			}

			ListViewEmployeeActivity.EndUpdate();
			// A width of -1 sizes the first column to its longest item text.
			ListViewEmployeeActivity.Columns[0].Width = -1;
			if (ListViewEmployeeActivity.Items.Count > 0)
			{
				// Preselects the first row so the SetDefault tool has an item to act on.
				ListViewEmployeeActivity.SelectedIndices.Add(0);
			}
			isFilling = false;
		}

		private void FormEmployeeActivityTypesLoad(Object sender, EventArgs e)
		{
			// Starts the load. DoWork and then RunCompleted follow from here.
			RunBackgroundWorker();
		}

		private void ListViewEmployeeActivitySelectedIndexChanged(Object sender, EventArgs e)
		{
			// Any change in selection re-evaluates whether SetDefault is enabled.
			UpdateMenus();
		}

		private void OnEmployeelistItemCheck(Object sender, ItemCheckEventArgs e)
		{
			if (!isFilling)
			{
				// ItemCheck fires before the checkbox changes, so the intended state comes from
				// e.NewValue, not from the item's Checked.
				Guid guid = (Guid)ListViewEmployeeActivity.Items[e.Index].Tag;
				if (e.NewValue == CheckState.Checked)
				{
					// Skips a second assignment of a type the controller already holds.
					if (!employeeController.IsAssigned(guid))
					{
						employeeController.AssignActivityToEmployee(guid);
						// Refreshing after an assignment syncs the checkboxes and the bold font
						// with the controller. It may also pick the new item as the default.
						this.RefreshListView();
					}
				}
				else
				{
					// Comparing with a nullable Guid: when no default is set, this is never equal,
					// so the uncheck always removes the assignment.
					if (guid != employeeController.DefaultActivityType)
						employeeController.DeAssignActivityFromEmployee(guid);
					else
					{
						// The default type can't be unassigned. The uncheck is reverted by forcing
						// the new state back to Checked, and the controller is left unchanged.
						e.NewValue = System.Windows.Forms.CheckState.Checked;
					}
				}
				// Runs after every handled check change, including a reverted uncheck.
				UpdateDialogButtons();
			}
		}

		private void OnUltraToolbarsManagerToolClick(Object sender, ToolClickEventArgs e)
		{
			String key = e.Tool.Key;
			// Only the "SetDefault" key is handled. Other tools, such as the menuEdit popup, fall
			// through.
			switch (key)
			{
				case "SetDefault":
					this.SetDefault();
					break;
			}
		}

		private void RefreshListView()
		{
			ListViewEmployeeActivity.BeginUpdate();
			for (int i = 0; i < ListViewEmployeeActivity.Items.Count; i++)
			{
				Guid guid = (Guid)ListViewEmployeeActivity.Items[i].Tag;
				// Checked is written only when it differs from the controller, so rows already in
				// step are left as they are.
				if (ListViewEmployeeActivity.Items[i].Checked != employeeController.IsAssigned(guid))
					ListViewEmployeeActivity.Items[i].Checked = employeeController.IsAssigned(guid);
				// If there is no default yet, the first checked item in list order becomes the
				// default. So assigning a first type also makes it the default.
				if (ListViewEmployeeActivity.Items[i].Checked && employeeController.DefaultActivityType == null)
				{
					// Example: with no default and rows A unchecked, B checked and C checked, B
					// becomes the default. C is then not bold, because the default is no longer
					// null.
					employeeController.DefaultActivityType = guid;
				}
				// Every row's font is reset on each pass, so when the default moves, the old row
				// loses bold and the new one gains it.
				ListViewEmployeeActivity.Items[i].Font = employeeController.DefaultActivityType != null && guid == employeeController.DefaultActivityType.Value ? FontBold : ListViewEmployeeActivity.Font;
			}
			ListViewEmployeeActivity.EndUpdate();
		}

		private void SetDefault()
		{
			// MultiSelect is off, so at most one item is selected. With none selected, nothing
			// changes.
			if (ListViewEmployeeActivity.SelectedIndices.Count > 0)
			{
				Guid guid = (Guid)ListViewEmployeeActivity.SelectedItems[0].Tag;
				employeeController.SetDefaultActivityType(guid);
				// The refresh moves the bold font to the new default.
				RefreshListView();
				// The selected row is now the default, so this disables the SetDefault tool.
				this.UpdateMenus();
				this.UpdateDialogButtons();
			}
		}

		private void UpdateMenus()
		{
			// With no selection the tool is disabled, which matches SetDefault doing nothing in
			// that case.
			if (ListViewEmployeeActivity.SelectedIndices.Count > 0)
			{
				Guid guid = (Guid)ListViewEmployeeActivity.SelectedItems[0].Tag;
				// When no default is set, the comparison with a null Guid? is never equal, so any
				// selected item can be made the default.
				if (guid != employeeController.DefaultActivityType)
				{
					ultraToolbarsManager.Tools["SetDefault"].SharedProps.Enabled = true;
				}
				else
				{
					ultraToolbarsManager.Tools["SetDefault"].SharedProps.Enabled = false;
				}
			}
			else
			{
				ultraToolbarsManager.Tools["SetDefault"].SharedProps.Enabled = false;
			}
		}
		#endregion Methods
		#region Designer - Support

		/// <summary>
		/// Owns the toolbars manager, which was created with this container, and releases it in
		/// Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Dispose

		/// <summary> Clean up any resources being used. </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(Boolean disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Dispose

		#region Windows Form Designer generated code

		/// <summary> Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ColumnHeader columnHeaderPosName;
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolBarMainMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolMenuEdit = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuEdit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolMenuEdit1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menuEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSetDefault = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetDefault");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSetDefault1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetDefault");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEmployeeActivityTypes));
            this.ListViewEmployeeActivity = new System.Windows.Forms.ListView();
            this.codes = new System.Windows.Forms.ColumnHeader();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._BaseDialog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.groupBoxEmployee = new System.Windows.Forms.GroupBox();
            this.textBoxPositionCode = new System.Windows.Forms.TextBox();
            this.textBoxInitials = new System.Windows.Forms.TextBox();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelUsername = new System.Windows.Forms.Label();
            columnHeaderPosName = new System.Windows.Forms.ColumnHeader();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.groupBoxEmployee.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(118, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(210, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(302, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.groupBoxEmployee);
            this.panelMain.Controls.Add(this.ListViewEmployeeActivity);
            this.panelMain.Location = new System.Drawing.Point(0, 21);
            this.panelMain.Size = new System.Drawing.Size(392, 297);
            // 
            // columnHeaderPosName
            // 
            columnHeaderPosName.Text = "   Leistungsart";
            columnHeaderPosName.Width = 99;
            // 
            // ListViewEmployeeActivity
            // 
            this.ListViewEmployeeActivity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewEmployeeActivity.CheckBoxes = true;
            this.ListViewEmployeeActivity.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeaderPosName,
            this.codes});
            this.ultraToolbarsManager.SetContextMenuUltra(this.ListViewEmployeeActivity, "menuEdit");
            this.ListViewEmployeeActivity.FullRowSelect = true;
            this.ListViewEmployeeActivity.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListViewEmployeeActivity.ImeMode = System.Windows.Forms.ImeMode.AlphaFull;
            this.ListViewEmployeeActivity.Location = new System.Drawing.Point(0, 98);
            this.ListViewEmployeeActivity.MultiSelect = false;
            this.ListViewEmployeeActivity.Name = "ListViewEmployeeActivity";
            this.ListViewEmployeeActivity.ShowGroups = false;
            this.ListViewEmployeeActivity.Size = new System.Drawing.Size(392, 199);
            this.ListViewEmployeeActivity.TabIndex = 1;
            this.ListViewEmployeeActivity.UseCompatibleStateImageBehavior = false;
            this.ListViewEmployeeActivity.View = System.Windows.Forms.View.Details;
            this.ListViewEmployeeActivity.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.OnEmployeelistItemCheck);
            this.ListViewEmployeeActivity.SelectedIndexChanged += new System.EventHandler(this.ListViewEmployeeActivitySelectedIndexChanged);
            // 
            // codes
            // 
            this.codes.Text = "Kürzel";
            this.codes.Width = 49;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(BaseDialog);
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuToolMenuEdit});
            ultraToolbar1.Text = "toolBarMainMenu";
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            popupMenuToolMenuEdit1.SharedPropsInternal.Caption = "Bearbeiten";
            popupMenuToolMenuEdit1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolSetDefault});
            buttonToolSetDefault1.SharedPropsInternal.Caption = "Als Standard setzen";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuToolMenuEdit1,
            buttonToolSetDefault1});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.OnUltraToolbarsManagerToolClick);
            // 
            // _BaseDialog_Toolbars_Dock_Area_Left
            // 
            this._BaseDialog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._BaseDialog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseDialog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 21);
            this._BaseDialog_Toolbars_Dock_Area_Left.Name = "_BaseDialog_Toolbars_Dock_Area_Left";
            this._BaseDialog_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 328);
            this._BaseDialog_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _BaseDialog_Toolbars_Dock_Area_Right
            // 
            this._BaseDialog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._BaseDialog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseDialog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(392, 21);
            this._BaseDialog_Toolbars_Dock_Area_Right.Name = "_BaseDialog_Toolbars_Dock_Area_Right";
            this._BaseDialog_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 328);
            this._BaseDialog_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _BaseDialog_Toolbars_Dock_Area_Top
            // 
            this._BaseDialog_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._BaseDialog_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BaseDialog_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BaseDialog_Toolbars_Dock_Area_Top.Name = "_BaseDialog_Toolbars_Dock_Area_Top";
            this._BaseDialog_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(392, 21);
            this._BaseDialog_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _BaseDialog_Toolbars_Dock_Area_Bottom
            // 
            this._BaseDialog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 349);
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Name = "_BaseDialog_Toolbars_Dock_Area_Bottom";
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(392, 0);
            this._BaseDialog_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // groupBoxEmployee
            // 
            this.groupBoxEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxEmployee.Controls.Add(this.textBoxPositionCode);
            this.groupBoxEmployee.Controls.Add(this.textBoxInitials);
            this.groupBoxEmployee.Controls.Add(this.textBoxUserName);
            this.groupBoxEmployee.Controls.Add(this.textBoxName);
            this.groupBoxEmployee.Controls.Add(this.label2);
            this.groupBoxEmployee.Controls.Add(this.label1);
            this.groupBoxEmployee.Controls.Add(this.labelName);
            this.groupBoxEmployee.Controls.Add(this.labelUsername);
            this.groupBoxEmployee.Location = new System.Drawing.Point(3, 3);
            this.groupBoxEmployee.Name = "groupBoxEmployee";
            this.groupBoxEmployee.Size = new System.Drawing.Size(386, 89);
            this.groupBoxEmployee.TabIndex = 0;
            this.groupBoxEmployee.TabStop = false;
            this.groupBoxEmployee.Text = "Mitarbeiterdaten";
            // 
            // textBoxPositionCode
            // 
            this.textBoxPositionCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPositionCode.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxPositionCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPositionCode.Location = new System.Drawing.Point(92, 71);
            this.textBoxPositionCode.Name = "textBoxPositionCode";
            this.textBoxPositionCode.ReadOnly = true;
            this.textBoxPositionCode.Size = new System.Drawing.Size(288, 13);
            this.textBoxPositionCode.TabIndex = 7;
            this.textBoxPositionCode.TabStop = false;
            // 
            // textBoxInitials
            // 
            this.textBoxInitials.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxInitials.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxInitials.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxInitials.Location = new System.Drawing.Point(92, 53);
            this.textBoxInitials.Name = "textBoxInitials";
            this.textBoxInitials.ReadOnly = true;
            this.textBoxInitials.Size = new System.Drawing.Size(288, 13);
            this.textBoxInitials.TabIndex = 5;
            this.textBoxInitials.TabStop = false;
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUserName.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxUserName.Location = new System.Drawing.Point(92, 35);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.ReadOnly = true;
            this.textBoxUserName.Size = new System.Drawing.Size(288, 13);
            this.textBoxUserName.TabIndex = 3;
            this.textBoxUserName.TabStop = false;
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxName.Location = new System.Drawing.Point(92, 17);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.ReadOnly = true;
            this.textBoxName.Size = new System.Drawing.Size(288, 13);
            this.textBoxName.TabIndex = 1;
            this.textBoxName.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Stellenkürzel";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Mitarbeiterkürzel";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(2, 17);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(38, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name:";
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Location = new System.Drawing.Point(2, 35);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(75, 13);
            this.labelUsername.TabIndex = 2;
            this.labelUsername.Text = "Benutzername";
            // 
            // FormEmployeeActivityTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 371);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "FormEmployeeActivityTypes";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "Leistungsarten:";
            this.Load += new System.EventHandler(this.FormEmployeeActivityTypesLoad);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.groupBoxEmployee.ResumeLayout(false);
            this.groupBoxEmployee.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion Windows Form Designer generated code

		#endregion Designer - Support
	}
}
