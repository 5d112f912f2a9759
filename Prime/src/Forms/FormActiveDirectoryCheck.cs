/*
 * Compares one employee's data with an assigned Active Directory user and lets the user choose
 * which fields to take over. The constructor keeps the caller's employee and two clones; on load a
 * background worker creates and initializes the controller, and the completion handler builds the
 * grid columns, wires the buttons and calls UpdateAssignment. UpdateAssignment fetches the
 * directory user, copies its values into the working clone and lists each synced field with its
 * new and old value. HasChanges asks the controller for a change text, and OnSave writes the
 * working clone back into the caller's employee and clones it again.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Prime.Client.Controller;
using Prime.Client.Resources.ResourceHelper;
using Prime.DataObjects;
using Prime.Entities;

namespace Prime.Client.Forms
{
	/// <summary>
	/// Zusammenführung mit Active Directory überprüfen
	/// </summary>
	public partial class FormActiveDirectoryCheck : BaseDialog
	{
		#region Private Fields

		/// <summary>
		/// The caller's employee; OnSave writes into it, and ShowSelectionDialog uses it as the
		/// base for a fresh working copy.
		/// </summary>
		private readonly EmployeeData sourceEmployee;

		/// <summary>
		/// Null until the background worker has run, so HasChanges and the button handlers depend
		/// on that having finished.
		/// </summary>
		private ActiveDirectoryController activeDirectoryController;
		/// <summary>
		/// Rebuilt by UpdateAssignment whenever the connection is ok; its rows are bound to the
		/// grid and carry each field's sync flag.
		/// </summary>
		private BindingList<ActiveDirectoryEmployeeMergeData> currentEmployeeActiveDirectoryData;
		/// <summary>
		/// Working copy that receives the directory values; its values fill the new-value side of
		/// each row.
		/// </summary>
		private EmployeeData currentEmployee;
		/// <summary>
		/// Baseline for the old-value side of each row and for change detection.
		/// </summary>
		private EmployeeData originalEmployee;

		#endregion

		#region Constructor 
		/// <summary>
		/// Initializes a new instance of the <see cref="FormActiveDirectoryCheck"/> class.
		/// </summary>
		public FormActiveDirectoryCheck(EmployeeData employee)
		{
			sourceEmployee = employee;
			// Two separate clones, so merging directory values into the working copy leaves both
			// the baseline and the caller's object unchanged.
			originalEmployee = (EmployeeData) employee.Clone();
			currentEmployee = (EmployeeData) employee.Clone();

			InitializeComponent();

			buttonUpdateAssignment.Image = ResourceHelper.GetImage("Search16");
			buttonSettings.Image = ResourceHelper.GetImage("Settings16");
			buttonUpdateMappings.Image = ResourceHelper.GetImage("Refresh16");

			// Set after InitializeComponent, because the designer code sets ShowButtonApply to
			// true.
			ShowButtonApply = false;
			AskForSaveOnClose = true;
		}
		#endregion

		#region Base Class Overrides

		/// <summary>
		/// Gets a value indicating whether this dialog contains changes.
		/// </summary>
		/// <value><c>true</c> if this dialog has changes; otherwise, <c>false</c>.</value>
		protected override bool HasChanges
		{
			get
			{
				try
				{
					// Any non-empty change text counts as a change; if the controller is still
					// null, the exception is caught and false is returned.
					return
							activeDirectoryController.ConnectionOk
							&& activeDirectoryController.Changes(originalEmployee, currentEmployee, currentEmployeeActiveDirectoryData) != string.Empty;
				}
				catch (System.Exception ex)
				{
					Globals.HandleException(ex);
					return false;
				}
			}
		}

		/// <summary>
		/// Raises the <see cref="Prime.Client.Forms.BaseDialog.Save"/> event.
		/// </summary>
		protected override bool OnSave()
		{
			try
			{
				activeDirectoryController.UpdateEmployee(sourceEmployee, currentEmployee, currentEmployeeActiveDirectoryData);
				// Re-cloning from the saved employee makes the baseline equal the working copy, so
				// HasChanges turns false after a save.
				originalEmployee = (EmployeeData) sourceEmployee.Clone();
				currentEmployee = (EmployeeData) sourceEmployee.Clone();

			}
			catch (System.Exception ex)
			{
				Globals.HandleException(ex);
				return false;
			}

			// Reached only when the update succeeded; a failure returns false before the base save
			// runs.
			return base.OnSave();
		}

		/// <summary>
		/// Raises the Load event.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			RunBackgroundWorker();
		}

		/// <summary>
		/// Should be used to run the main long working task.
		/// Please do not use WhileProcessingData. This method does not work in another thread.
		/// </summary>
		protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Only the controller is built here; all grid and control work is left to the
				// completion handler.
				activeDirectoryController = new ActiveDirectoryController();
				activeDirectoryController.Initialize();

				base.OnBackgroundWorkerDoWork(sender, e);
			}
			catch (System.Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Occurs when the background operation has completed, has been canceled, or has raised an exception.
		/// </summary>
		protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				gridEmployeeMergeData.Grid.DisplayLayout.GroupByBox.Hidden = true;
				gridEmployeeMergeData.AllowCustomSort = false;
				gridEmployeeMergeData.AllowEdit = true;
				gridEmployeeMergeData.FullRowSelect = false;
				gridEmployeeMergeData.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
					gridEmployeeMergeData.AllowAddNew = AllowAddNew.No;

				// Only the Sync column accepts edits; the other three columns are ActivateOnly,
				// and the visible positions 1 to 4 fix the column order.
				var synColumn = gridEmployeeMergeData.AddColumn("DoSync", "Sync", typeof (bool), false);
				synColumn.CellActivation = Activation.AllowEdit;
				synColumn.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
				synColumn.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
				synColumn.SortIndicator = SortIndicator.None;
				synColumn.Header.VisiblePosition = 1;

				var nameColumn = gridEmployeeMergeData.AddColumn("FieldName", "Feld", typeof(string), false);
				nameColumn.CellActivation = Activation.ActivateOnly;
				nameColumn.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
				nameColumn.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
				nameColumn.SortIndicator = SortIndicator.None;
				nameColumn.Header.VisiblePosition = 2;

				var valueColumn = gridEmployeeMergeData.AddColumn("OldValue", "Alt", typeof(string), false);
				valueColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
				valueColumn.CellActivation = Activation.ActivateOnly;
				valueColumn.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
				valueColumn.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
				valueColumn.SortIndicator = SortIndicator.None;
				valueColumn.Header.VisiblePosition = 3;

				var addressColumn = gridEmployeeMergeData.AddColumn("NewValue", "Neu", typeof(string), false);
				addressColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
				addressColumn.CellActivation = Activation.ActivateOnly;
				addressColumn.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
				addressColumn.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
				addressColumn.SortIndicator = SortIndicator.None;
				addressColumn.Header.VisiblePosition = 4;


				// Handlers are attached only here, after the controller exists, so the buttons do
				// nothing before loading has finished.
				buttonUpdateMappings.Click += ButtonUpdateMappingsClick;
				buttonSettings.Click += ButtonSettingsClick;
				buttonUpdateAssignment.Click += ButtonUpdateAssignmentClick;
				UpdateAssignment();
				base.OnBackgroundWorkerRunCompleted(sender, e);
			}
			catch(System.Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		private void ButtonUpdateMappingsClick(object sender, System.EventArgs e)
		{
			try
			{
				// Re-initializing the controller before the rebuild makes the list reflect the
				// current mappings.
				activeDirectoryController.Initialize();
				UpdateAssignment();
			}
			catch (System.Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		private void ButtonSettingsClick(object sender, System.EventArgs e)
		{
			try
			{
				// After the settings form, the controller is re-initialized and the list rebuilt
				// so changed settings take effect.
				App.MyMainWindow.ShowForm("ActiveDirectorySettings", "SettingsActiveDirectory16");
				activeDirectoryController.Initialize();
				UpdateAssignment();
			}
			catch (System.Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		private void ButtonUpdateAssignmentClick(object sender, System.EventArgs e)
		{
			ShowSelectionDialog();
		}
		#endregion

		#region Private Methods

		private void ShowSelectionDialog()
		{
			try
			{
				// The selection form stores the chosen directory id in the working copy; a false
				// result leaves everything as it was.
				if (App.MyMainWindow.ShowFormSelectActiveDirectoryAssignment(currentEmployee, false))
				{
					string activeDirectoryId = currentEmployee.ActiveDirectoryId;
					// The working copy is reset from the caller's employee and only the new id is
					// kept, so values merged from an earlier user do not remain.
					currentEmployee = (EmployeeData)sourceEmployee.Clone();
					currentEmployee.ActiveDirectoryId = activeDirectoryId;  

					UpdateAssignment();
				}
			}
			catch (System.Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		private void UpdateAssignment()
		{
			try
			{
				// Refreshes ConnectionOk; if it is false, activeDirectoryInfo stays null and the
				// else branch clears the grid.
				activeDirectoryController.CheckConnection();

				System.Tuple<string, EmployeeData> activeDirectoryInfo = null;

				if (activeDirectoryController.ConnectionOk)
				{
					// Liste initial leeren
					currentEmployeeActiveDirectoryData = new BindingList<ActiveDirectoryEmployeeMergeData>();
					currentEmployeeActiveDirectoryData.AllowEdit = true;
					// Item1 is the text shown in the label, and Item2 holds the directory values;
					// a null result is handled like no assignment.
					activeDirectoryInfo = activeDirectoryController.GetUser(currentEmployee.ActiveDirectoryId);
				}

				if (activeDirectoryInfo != null)
				{
					// Copies the directory values into the working copy before the rows read from
					// it.
					activeDirectoryController.UpdateEmployee(currentEmployee, activeDirectoryInfo.Item2);

					labelAssignedUser.Text = activeDirectoryInfo.Item1;

					foreach (ActiveDirectoryEmployeeMappingData mapping in activeDirectoryController.EmployeeFields)
					{
						// For example, a mapping with DoSync true but an empty SourceField is
						// skipped and gets no row.
						if (mapping.DoSync && mapping.SourceField != string.Empty)
						{
							// Each row shows the field's title, the merged value from the working
							// copy and the old value from the baseline, plus the key and sync
							// flag.
							currentEmployeeActiveDirectoryData.Add(new ActiveDirectoryEmployeeMergeData(
								activeDirectoryController.TitleMappings[mapping.Key], 
								activeDirectoryController.GetValue(mapping.Key, currentEmployee, false).ToString(),
								activeDirectoryController.GetValue(mapping.Key, originalEmployee, false).ToString(),
								mapping.Key,
								mapping.DoSync));
						}
					}

					gridEmployeeMergeData.Enabled = true;
					gridEmployeeMergeData.SetDataSource(currentEmployeeActiveDirectoryData, true);
					gridEmployeeMergeData.PerformAutoResize();
				}
				else
				{
					// Liste leeren
					gridEmployeeMergeData.SetDataSource(null, true);
					// Without a connection or a user the grid is emptied and disabled.
					labelAssignedUser.Text = "Kein Benutzer zugewiesen";
					gridEmployeeMergeData.Enabled = false;
				}

				// Called on both branches so the dialog buttons follow the new HasChanges result.
				UpdateDialogButtons();
			}
			catch (System.Exception ex)
			{
				Globals.HandleException(ex);
			}
		}
		#endregion
	}
}
