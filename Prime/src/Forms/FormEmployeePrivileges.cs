/*
 * Shows employee privilege templates in a list grouped into the user's own (private) and global
 * ones, and works in two modes. Built without an employee, the dialog is a picker: the save panel
 * is hidden and the caller reads SelectedTemplate afterwards. Built with an employee, the dialog
 * saves that employee's permission values as a template, under a name and a private flag, through
 * an insert or update call to the web service. On load, a background worker fetches the templates
 * into privilegeTemplates, and the UI-thread completion handler copies them into list items whose
 * Tag holds each template; from then on every lookup, delete and selection reads the list view,
 * not the loaded list. Deleting with the Delete key depends on the EditDelete tool's enabled
 * state, which UpdateMenuItems recomputes on each selection change from the selection and the
 * user's privileges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;

using Prime.Client.Caching;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.WebService;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging.Binary;

namespace Prime.Client.Forms
{
	/// <summary>
	/// Uses BaseDialog's OK/Cancel panel, status strip, background worker and dialog-button
	/// refresh, and overrides IsValid and OnSave to plug its two modes into them.
	/// </summary>
	public class FormEmployeePrivileges : BaseDialog
	{
		/// <summary>
		/// Fixed by the chosen constructor and read by IsValid, OnSave, RegisterEventHandler and
		/// both delete paths to decide between picking and saving.
		/// </summary>
		private readonly bool editMode;
		/// <summary>
		/// Source of every permission value copied in OnSave; it is null in pick mode, where OnSave
		/// never reads it.
		/// </summary>
		private readonly Employee employee;
		/// <summary>
		/// Written on the worker thread and read once on the UI thread by FillListView; while it is
		/// null the list stays empty.
		/// </summary>
		private List<EmployeePrivilegeTemplateData> privilegeTemplates;
        /// <summary>
        /// Owns imageList and ultraToolbarsManager, which InitializeComponent creates with it, so
        /// Dispose releases them together.
        /// </summary>
        private IContainer components;
        private ListView listView;
        private ImageList imageList;
        private Panel panelSaveAs;
        private TextBox textBoxName;
        private CheckBox checkBoxPrivate;
        private UltraToolbarsManager ultraToolbarsManager;
        private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _BaseDialog_Toolbars_Dock_Area_Bottom;

        /// <summary>
        /// Pick-mode constructor: employee stays null and the name box's TextChanged is never
        /// wired.
        /// </summary>
        public FormEmployeePrivileges()
		{
			this.editMode = false;
            // Every later line depends on the controls this creates.
            this.InitializeComponent();
			ResourceHelper.SetAppearance( this.ultraToolbarsManager.Tools[ "EditDelete" ].SharedPropsInternal, "Delete" );
			this.panelSaveAs.Visible = false;
			// In pick mode the save panel is hidden, so the list takes the whole area instead of
			// its designer position below the panel.
			this.listView.Dock = DockStyle.Fill;
			// Must follow InitializeComponent, which sets ShowButtonApply to true.
			this.ShowButtonApply = false;
			this.InitImageList();
			this.InitListView();
			// Runs after editMode is set, because it reads editMode to decide whether to watch the
			// name box.
			this.RegisterEventHandler();
		}

		/// <summary>
		/// Edit-mode constructor: the employee must not be null, because OnSave dereferences it.
		/// </summary>
		public FormEmployeePrivileges( Employee employee )
		{
			this.employee = employee;
			this.editMode = true;
            this.InitializeComponent();
            // The designer hides the panel, so edit mode shows it here; the list keeps its
            // designer position below the panel.
            this.panelSaveAs.Visible = true;
            this.ShowButtonApply = false;
            this.InitImageList();
            this.InitListView();
			// Must follow the editMode assignment above, or the name box's TextChanged handler
			// would not be attached.
			this.RegisterEventHandler();

			// A user without EditEmployeeTemplates may only save private templates, so the
			// checkbox is locked to checked.
			if ( !CacheManager.Instance.UserInfo.Privileges.EditEmployeeTemplates )
			{
				// Private Vorlage
				this.checkBoxPrivate.Enabled = false;
				// With the box locked, OnListViewSelectedIndexChanged also leaves it alone, so
				// every save by such a user is private.
				this.checkBoxPrivate.Checked = true;
			}
		}

		/// <summary>
		/// Returns the first selected row's template, or null when nothing is selected.
		/// </summary>
		public EmployeePrivilegeTemplateData SelectedTemplate
		{
			get
			{
				if ( this.listView.SelectedItems.Count > 0 )
				{
					// The cast relies on FillListView storing an EmployeePrivilegeTemplateData in
					// each item's Tag.
					return (EmployeePrivilegeTemplateData)this.listView.SelectedItems[ 0 ].Tag;
				}
				return null;
			}
		}

		protected override bool IsValid
		{
			get
			{
				// In pick mode the dialog is valid only with a selection. In edit mode it needs a
				// name that is not blank after trimming.
				if ( !this.editMode )
				{
					return this.SelectedTemplate != null;
				}
				// A name of only spaces, for example "   ", trims to length 0 and counts as
				// invalid.
				return this.textBoxName.Text.Trim().Length > 0;
			}
		}

		protected override void OnBackgroundWorkerDoWork( object sender, DoWorkEventArgs e )
		{
			// This runs on the worker thread and must not touch controls. The list view is filled
			// in the completion handler on the UI thread.
			this.privilegeTemplates = (List<EmployeePrivilegeTemplateData>)(BinarySerializableListBase<EmployeePrivilegeTemplateData>)WebServiceCache.EmployeeService.GetPrivilegeTemplates( CacheManager.Instance.UserInfo.Id );
			// The base call runs after the assignment so the list is in place before completion is
			// reported.
			base.OnBackgroundWorkerDoWork( sender, e );
		}

		protected override void OnBackgroundWorkerRunCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			// The list is filled before the buttons are updated, because IsValid depends on the
			// list contents and the selection.
			if ( this.privilegeTemplates != null )
			{
				this.FillListView();
			}
			this.UpdateDialogButtons();
			// Calls the base handler after the list and buttons are updated.
			base.OnBackgroundWorkerRunCompleted( sender, e );
		}

		/// <summary>
		/// Starts loading templates when the form loads, before base.OnLoad raises the Load event.
		/// </summary>
		protected override void OnLoad( EventArgs e )
		{
			this.RunBackgroundWorker();
			base.OnLoad( e );
		}

		/// <summary>
		/// In edit mode: trims the name, looks for a same-named template of the same kind, asks
		/// before overwriting, then builds a full template from the employee and updates or inserts
		/// it.
		/// </summary>
		protected override bool OnSave()
		{
			if ( this.editMode )
			{
				// The trimmed text is written back so the box shows the same name that is compared
				// and saved.
				this.textBoxName.Text = this.textBoxName.Text.Trim();
				// Looks up an existing template by name in the list view, so a template deleted in
				// this dialog no longer counts. The name match ignores case, and a private save
				// only matches the current user's own private templates. A global save only
				// matches global ones.
				int index = this.FindListIndexForTemplate( this.textBoxName.Text, this.checkBoxPrivate.Checked );

				// Namenskonflikt, bestehende Vorlage mit gleicher Bezeichnung überschreiben?
				if ( index > -1 )
				{
					// The German prompt text is shown to the user as is.
					string message = "Es existiert bereits eine Vorlage mit der gewählten Bezeichnung.\r\n" +
							 "Möchten Sie die vorhandene Vorlage ersetzen?";

					// The second button (Cancel) is the default, so pressing Enter does not
					// replace an existing template.
					DialogResult result = MessageBox.Show( this, message, "Vorlage ersetzen?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 );
					if ( result != DialogResult.OK )
					{
						// Returning false keeps the dialog open so the user can pick another name.
						return false;
					}
				}

				EmployeePrivilegeTemplateData template = new EmployeePrivilegeTemplateData();
				template.Bezeichnung = this.textBoxName.Text.Trim();
				// Private Vorlage, Ja oder Nein?
				template.MitarbeiterId = this.checkBoxPrivate.Checked ? CacheManager.Instance.UserInfo.Id : (int?)null;

                // Copies the employee's current permission values into the template. A permission
                // missing from this list is not stored in the template.
                template.Berechtigung			= this.employee.Privileges.Value;
                template.BerechtigungEx			= this.employee.Privileges.ValueEx;
                template.BerechtigungEx2 = this.employee.Privileges.ValueEx2;
                template.CanEditTravelSettings			= this.employee.CanEditTravelSettings;
                template.CanEditTravelEmployeeSettings	= this.employee.CanEditTravelEmployeeSettings;
                template.CanCreateTravels				= this.employee.CanCreateTravels;
                template.CanConfirmTravels				= this.employee.CanConfirmTravels;
                template.CanRegulateTravels				= this.employee.CanRegulateTravels;
                template.EditProjectTimeRecords			= this.employee.EditProjectTimeRecords;
                template.FinishForeignDays				= this.employee.FinishForeignDays;
                template.CanSeeBookingOverView			= this.employee.CanSeeBookingOverView;
                template.CanEditColors					= this.employee.CanEditColors;
                template.CanAlterBookingOverView			= this.employee.CanAlterBookingOverView;
                template.CanAlterPublicBookingOverView	= this.employee.CanAlterPublicBookingOverView;
                template.BookingOverViewVisibleEmployees	= this.employee.BookingOverViewVisibleEmployees;
                template.CanSeeOrganisationReport		= this.employee.CanSeeOrganisationReport;
                template.ActiveDirectorySync			= this.employee.ActiveDirectorySync;
                template.CanSeeAccounting				= this.employee.CanSeeAccounting;
                template.AccoutingVisibleEmployees		= this.employee.AccountingVisibleEmployees;
                template.AccountStates					= this.employee.AccountStates;
                template.CanSeeBookingReport				= this.employee.CanSeeBookingReport;
                template.BookingReportVisibleEmployees	= this.employee.BookingReportVisibleEmployees;
                template.CanEditAccountingInProjectTasks	= this.employee.CanEditAccountingInProjectTasks;
                template.CanSetGlobalIsAccountableDefault= this.employee.CanSetGlobalIsAccountableDefault;
                template.CanImpersonate					= this.employee.CanImpersonate;
                template.ImpersonateUsers				= this.employee.ImpersonateUsers;
                template.AnonymousAbsences				= this.employee.AnonymousAbsences;
                template.CanWebGlobalAbsence				= this.employee.CanWebGlobalAbsence;
                template.WebGlobalAbsenceUsers			= this.employee.WebGlobalAbsenceUsers;
                template.CanSeeBookingReportSettings		= this.employee.CanSeeBookingReportSettings;
                template.CanSeeBookingReportState		= this.employee.CanSeeBookingReportState;
                template.CanEditRoundingInProjectTasks	= this.employee.CanEditRoundingInProjectTasks;
                template.CanSeeAbsenceReport				= this.employee.CanSeeAbsenceReport;
                template.CanAlterPublicOrganisationReportTemplate = this.employee.CanAlterPublicOrganisationReportTemplate;
                template.OrganisationReportVisibleEmployees		  = this.employee.OrganisationReportVisibleEmployees;
                template.CanAlterPublicRessourceOverviewReportTemplate = this.employee.CanAlterPublicRessourceOverviewReportTemplate;
                template.RessourceOverviewReportVisibleEmployees		= this.employee.RessourceOverviewReportVisibleEmployees;
                template.CanAlterPublicAbsenceReportTemplate			= this.employee.CanAlterPublicAbsenceReportTemplate;
                template.AbsenceReportVisibleEmployees					= this.employee.AbsenceReportVisibleEmployees;
                template.CanAlterPublicProjectReportTemplate			= this.employee.CanAlterPublicProjectReportTemplate;
                template.ProjectReportProjectOnlyResponsible			= this.employee.ProjectReportProjectOnlyResponsible;
                template.AccountingProjectOnlyResponsible				= this.employee.AccountingProjectOnlyResponsible;
                template.ResourceReportProjectOnlyResponsible			= this.employee.ResourceReportProjectOnlyResponsible;
                template.CanSeeResourceReport							= this.employee.CanSeeResourceReport;
                template.CanSeeProjectReport							= this.employee.CanSeeProjectReport;
                template.TimeRecordReportProjectOnlyResponsible			= this.employee.TimeRecordReportProjectOnlyResponsible;
                template.CanAlterTimeRecordReportTemplate				= this.employee.CanAlterTimeRecordReportTemplate;
                template.CanAlterProjectReportTemplate					= this.employee.CanAlterProjectReportTemplate;
                template.CanAlterAbsenceReportTemplate					= this.employee.CanAlterAbsenceReportTemplate;
                template.CanAlterOrganisationReportTemplate				= this.employee.CanAlterOrganisationReportTemplate;
                template.CanAlterRessourceReportTemplate				= this.employee.CanAlterRessourceReportTemplate;
                template.CanAlterPlanReportTemplate						= this.employee.CanAlterPlanReportTemplate;
                template.CanAlterPublicTimeRecordReportTemplate			= this.employee.CanAlterPublicTimeRecordReportTemplate;
                template.CanAlterPublicPlanReportTemplate				= this.employee.CanAlterPublicPlanReportTemplate;
                template.PlanReportVisibleEmployees						= this.employee.PlanReportVisibleEmployees;
                template.ProjectReportShowStateRegister					= this.employee.ProjectReportShowStateRegister;
                template.RessourceReportShowStateRegister				= this.employee.RessourceReportShowStateRegister;
                template.CanSeePlanReport								= this.employee.CanSeePlanReport;
                template.CanEditTeams									= this.employee.CanEditTeams;
                template.CanEditGlobalTeams								= this.employee.CanEditGlobalTeams;
                template.AssignmentsProjectOnlyResponsible				= this.employee.AssignmentsProjectOnlyResponsible;
                template.AssignmentsShowStateRegister					= this.employee.AssignmentsShowStateRegister;
                template.AssignmentsVisibleEmployees					= this.employee.AssignmentsVisibleEmployees;
                template.CanSeeAssignments								= this.employee.CanSeeAssignments;

				if ( index > -1 )
				{
					// Bestehende Vorlage überschreiben
					EmployeePrivilegeTemplateData oldTemplate = this.GetTemplate( index );
					// Reusing the old Id makes the update replace the existing template instead of
					// adding a second one with the same name.
					template.Id = oldTemplate.Id;
					WebServiceCache.EmployeeService.UpdatePrivilegeTemplate( template );
				}
				else
				{
					// Neue Vorlage einfügen
					WebServiceCache.EmployeeService.InsertPrivilegeTemplate( template );
				}
			}

			// In pick mode nothing is saved, and the caller reads SelectedTemplate after the
			// dialog closes.
			return true;
		}

		/// <summary>
		/// Deletes at once without asking; it does nothing when no row is selected.
		/// </summary>
		private void DeleteSelectedTemplate()
		{
			if ( this.SelectedTemplate != null )
			{
				this.DeleteTemplate( this.SelectedTemplate );
			}
		}

		/// <summary>
		/// Shows a wait cursor and a status message for the duration of the blocking service call.
		/// </summary>
		private void DeleteTemplate( EmployeePrivilegeTemplateData template )
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.SetStatusMessage( "Daten werden aktualisiert ..." );
				WebServiceCache.EmployeeService.DeletePrivilegeTemplate( template.Id );
				// The row is removed only after the service call returns. If the call throws, the
				// row stays and the finally block still resets the cursor and status.
				this.RemoveTemplateFromList( template );
			}
			finally
			{
				this.SetStatusMessageReady();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Appends one row per loaded template to whatever the list already holds, in the loaded
		/// order.
		/// </summary>
		private void FillListView()
		{
			// BeginUpdate and EndUpdate stop the list repainting after each added row.
			this.listView.BeginUpdate();
			for ( int i = 0; i < this.privilegeTemplates.Count; i++ )
			{
				// The row text is the template's Bezeichnung, the same field OnSave compares names
				// against.
				ListViewItem item = this.listView.Items.Add( this.privilegeTemplates[ i ].Bezeichnung );
				// Templates with a MitarbeiterId go into the "Private" group and use its icon, all
				// others into "Global". The keys must match those used in InitListView and
				// InitImageList.
				item.Group = this.privilegeTemplates[ i ].MitarbeiterId.HasValue ? this.listView.Groups[ "Private" ] : this.listView.Groups[ "Global" ];
				item.ImageKey = this.privilegeTemplates[ i ].MitarbeiterId.HasValue ? "Private" : "Global";
				item.Tag = this.privilegeTemplates[ i ];
			}
			this.listView.EndUpdate();
		}

		/// <summary>
		/// Returns the list index of the first match, or -1 if none. For example, with user Id 7, a
		/// private search for "Standard" skips global rows and rows owned by user 3, and returns
		/// the index of a row "STANDARD" owned by 7.
		/// </summary>
		private int FindListIndexForTemplate( string name, bool privateTemplate )
		{
			// Walks the list view rather than privilegeTemplates, so the returned index can be
			// passed straight to GetTemplate.
			for ( int i = 0; i < this.listView.Items.Count; i++ )
			{
				EmployeePrivilegeTemplateData template = this.GetTemplate( i );
				if ( privateTemplate )
				{
					if ( !template.MitarbeiterId.HasValue || template.MitarbeiterId.Value != CacheManager.Instance.UserInfo.Id )
					{
						continue;
					}
				}
				else if ( template.MitarbeiterId.HasValue )
				{
					continue;
				}

				// The third argument makes the comparison ignore case, using the current culture.
				if ( String.Compare( template.Bezeichnung, name, true ) == 0 )
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// The index must be below listView.Items.Count, or the collection indexer throws.
		/// </summary>
		private EmployeePrivilegeTemplateData GetTemplate( int index )
		{
			return (EmployeePrivilegeTemplateData)this.listView.Items[ index ].Tag;
		}

		/// <summary>
		/// The keys "Global" and "Private" are the ImageKey values that FillListView assigns.
		/// </summary>
		private void InitImageList()
		{
			imageList.Images.Add( "Global", ResourceHelper.GetImage( "GlobalTemplate16" ) );
			imageList.Images.Add( "Private", ResourceHelper.GetImage( "PrivateTemplate16" ) );
		}

		private void InitListView()
		{
            listView.View           = View.Details;
            // The single column's width is taken once from the list width at construction, for
            // example 388 - 20 = 368. It does not follow later resizing.
            listView.Columns.Add( string.Empty, this.listView.Width - 20 );
            // These group keys are the ones FillListView looks up with Groups[key], so renaming
            // one puts rows in a null group.
            listView.Groups.Add( "Private", "Eigene Vorlagen" );
            listView.Groups.Add( "Global", "Globale Vorlagen" );
            // Keeps the selected row highlighted while focus is in the name box.
            listView.HideSelection  = false;
            listView.SmallImageList = this.imageList;
            listView.ShowGroups     = true;
            listView.HeaderStyle    = ColumnHeaderStyle.None;
		}

		/// <summary>
		/// KeyData includes modifier flags, so only Delete on its own matches, not Shift+Delete.
		/// </summary>
		private void OnListViewKeyDown( object sender, KeyEventArgs e )
		{
			if ( e.KeyData == Keys.Delete )
			{
				// Deleting with the Delete key is only allowed in edit mode and when the menu's
				// delete entry is enabled for the selection.
				if ( this.editMode && this.ultraToolbarsManager.Tools[ "EditDelete" ].SharedProps.Enabled )
				{
					this.DeleteSelectedTemplate();
				}
			}
		}

		/// <summary>
		/// In edit mode, choosing a row copies its name into the box, so OK then runs into the
		/// overwrite prompt in OnSave for that template. For a user whose checkbox is locked to
		/// private, choosing a global row only copies the name, so the save creates a new private
		/// template.
		/// </summary>
		private void OnListViewSelectedIndexChanged( object sender, EventArgs e )
		{
			if ( this.editMode && this.SelectedTemplate != null )
			{
				EmployeePrivilegeTemplateData privilegeTemplateData = this.SelectedTemplate;
				this.textBoxName.Text = privilegeTemplateData.Bezeichnung;
				// The checkbox is only synced from the selection when the user may change it.
				// Otherwise it stays locked on private.
				if ( CacheManager.Instance.UserInfo.Privileges.EditEmployeeTemplates )
				{
					this.checkBoxPrivate.Checked = privilegeTemplateData.MitarbeiterId.HasValue;
				}
			}
			// Runs in both modes after every selection change, so the Delete tool and the OK state
			// follow the current selection.
			this.UpdateMenuItems();
			this.UpdateDialogButtons();
		}

		private void OnTextBoxNameTextChanged( object sender, EventArgs e )
		{
			// Lets the OK state follow IsValid, which in edit mode depends on this text.
			this.UpdateDialogButtons();
		}

		private void OnToolbarsManagerToolClick( object sender, ToolClickEventArgs e )
		{
			// Every tool click is treated as a delete request, and only in edit mode.
			if ( this.editMode )
			{
				this.DeleteSelectedTemplate();
			}
		}

		/// <summary>
		/// Each constructor calls this once; a second call would attach every handler again, so
		/// each event would run twice.
		/// </summary>
		private void RegisterEventHandler()
		{
			this.listView.SelectedIndexChanged	+= new EventHandler( this.OnListViewSelectedIndexChanged );
			this.listView.KeyDown				+= new KeyEventHandler( this.OnListViewKeyDown );

			this.ultraToolbarsManager.ToolClick += new ToolClickEventHandler( this.OnToolbarsManagerToolClick );

			// Name edits only affect validity in edit mode. In pick mode the name box is hidden
			// and not watched.
			if ( this.editMode )
			{
				this.textBoxName.TextChanged += new EventHandler( this.OnTextBoxNameTextChanged );
			}
		}

		/// <summary>
		/// Matches rows by Id, not by reference, and removes only the first match.
		/// </summary>
		private void RemoveTemplateFromList( EmployeePrivilegeTemplateData template )
		{
			// Walks the list view rows and stops at the first row whose template Id matches.
			for ( int i = 0; i < this.listView.Items.Count; i++ )
			{
				EmployeePrivilegeTemplateData listedTemplate = (EmployeePrivilegeTemplateData)this.listView.Items[ i ].Tag;
				if ( listedTemplate.Id == template.Id )
				{
					this.listView.Items.RemoveAt( i );
					return;
				}
			}
		}

		/// <summary>
		/// Enables Delete for any selected template when the user has EditEmployeeTemplates.
		/// Otherwise it is enabled only for the user's own private templates, and it is always
		/// disabled with nothing selected.
		/// </summary>
		private void UpdateMenuItems()
		{
			if ( this.SelectedTemplate != null )
			{
				if ( CacheManager.Instance.UserInfo.Privileges.EditEmployeeTemplates )
				{
					this.ultraToolbarsManager.Tools[ "EditDelete" ].SharedProps.Enabled = true;
				}
				else
				{
					if ( this.SelectedTemplate.MitarbeiterId.HasValue )
					{
						// For example, for user Id 7, a private template owned by 7 enables Delete
						// and one owned by 3 disables it.
						if ( this.SelectedTemplate.MitarbeiterId.Value == CacheManager.Instance.UserInfo.Id )
						{
							this.ultraToolbarsManager.Tools[ "EditDelete" ].SharedProps.Enabled = true;
						}
						else
						{
							this.ultraToolbarsManager.Tools[ "EditDelete" ].SharedProps.Enabled = false;
						}
					}
					else
					{
						this.ultraToolbarsManager.Tools[ "EditDelete" ].SharedProps.Enabled = false;
					}
				}
			}
			else
			{
				this.ultraToolbarsManager.Tools[ "EditDelete" ].SharedProps.Enabled = false;
			}
		}

		/// <summary>
		/// Disposes the components container, and with it imageList and the toolbars manager,
		/// before the base form releases its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( (disposing && (this.components != null)) )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Designer layout: the list view, the save-as panel with the private checkbox and a name
        /// box limited to 50 characters, and a toolbars manager whose MenuEdit popup holding the
        /// EditDelete button is the list view's context menu. The constructors override
        /// panelSaveAs.Visible and ShowButtonApply after this runs.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditDelete");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.listView = new System.Windows.Forms.ListView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panelSaveAs = new System.Windows.Forms.Panel();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.checkBoxPrivate = new System.Windows.Forms.CheckBox();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._BaseDialog_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseDialog_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panelMain.SuspendLayout();
            this.panelSaveAs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(120, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(212, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(304, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelSaveAs);
            this.panelMain.Controls.Add(this.listView);
            this.panelMain.Size = new System.Drawing.Size(394, 320);
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraToolbarsManager.SetContextMenuUltra(this.listView, "MenuEdit");
            this.listView.Location = new System.Drawing.Point(3, 67);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(388, 250);
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelSaveAs
            // 
            this.panelSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSaveAs.Controls.Add(this.textBoxName);
            this.panelSaveAs.Controls.Add(this.checkBoxPrivate);
            this.panelSaveAs.Location = new System.Drawing.Point(3, 3);
            this.panelSaveAs.Name = "panelSaveAs";
            this.panelSaveAs.Size = new System.Drawing.Size(387, 64);
            this.panelSaveAs.TabIndex = 1;
            this.panelSaveAs.Visible = false;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(9, 38);
            this.textBoxName.MaxLength = 50;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(370, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // checkBoxPrivate
            // 
            this.checkBoxPrivate.AutoSize = true;
            this.checkBoxPrivate.Location = new System.Drawing.Point(9, 15);
            this.checkBoxPrivate.Name = "checkBoxPrivate";
            this.checkBoxPrivate.Size = new System.Drawing.Size(98, 17);
            this.checkBoxPrivate.TabIndex = 0;
            this.checkBoxPrivate.Text = "Private Vorlage";
            this.checkBoxPrivate.UseVisualStyleBackColor = true;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 0;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(Prime.Client.Forms.BaseDialog);
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            popupMenuTool1.SharedPropsInternal.Caption = "Bearbeiten";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            buttonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool2.SharedPropsInternal.Caption = "Entfernen";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool2});
            // 
            // _BaseDialog_Toolbars_Dock_Area_Left
            // 
            this._BaseDialog_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._BaseDialog_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseDialog_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._BaseDialog_Toolbars_Dock_Area_Left.Name = "_BaseDialog_Toolbars_Dock_Area_Left";
            this._BaseDialog_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 351);
            this._BaseDialog_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _BaseDialog_Toolbars_Dock_Area_Right
            // 
            this._BaseDialog_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._BaseDialog_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseDialog_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(394, 0);
            this._BaseDialog_Toolbars_Dock_Area_Right.Name = "_BaseDialog_Toolbars_Dock_Area_Right";
            this._BaseDialog_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 351);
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
            this._BaseDialog_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(394, 0);
            this._BaseDialog_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _BaseDialog_Toolbars_Dock_Area_Bottom
            // 
            this._BaseDialog_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 351);
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Name = "_BaseDialog_Toolbars_Dock_Area_Bottom";
            this._BaseDialog_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(394, 0);
            this._BaseDialog_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // FormEmployeePrivileges
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 373);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BaseDialog_Toolbars_Dock_Area_Top);
            this.Name = "FormEmployeePrivileges";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "Mitarbeiter Rechte Vorlagen";
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._BaseDialog_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.panelMain.ResumeLayout(false);
            this.panelSaveAs.ResumeLayout(false);
            this.panelSaveAs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
