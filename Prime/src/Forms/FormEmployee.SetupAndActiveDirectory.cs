/*
 * Finishes building the employee dialog once its background load has run, then handles its Active
 * Directory buttons and impersonation selection. OnBackgroundWorkerRunCompleted fills controls
 * from controller.Employee and the cached settings, and shows or hides features by those flags. It
 * routes many control changes into ApplyControlValues and sets up three edit grids for holiday,
 * contract and work-time rules. It also creates activeDirectoryController, which the three button
 * handlers later use, initializing it on first use if needed. Every method catches its own
 * exceptions, reports them through Globals.HandleException and closes the dialog.
 */
#region using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using System.Xml.Linq;

using Infragistics.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.Editors;

using Prime.Client.Controller;
using Prime.Client.Caching;
using Prime.Client.Controls;
using Prime.Client.Controls.Grids;
using Prime.Controller;
using Prime.Entities;

#endregion using directives



namespace Prime.Client.Forms
{
	public partial class FormEmployee : BaseDialog
	{
		/// <summary>
		/// Runs when the background load ends and does the whole form setup in one pass.
		/// SuspendLayout and ResumeLayout bracket the bulk changes so the form lays out once. The
		/// base completion handler is called only after layout resumes, and UpdateDialogButtons and
		/// RefreshSort run after that. Any exception is reported and the dialog is closed, so a
		/// half-initialized form is not left open.
		/// </summary>
		protected override void OnBackgroundWorkerRunCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
		try
			{
				// A cancelled load returns before SuspendLayout, so no layout suspension is left
				// pending and neither the base handler nor UpdateDialogButtons runs.
				if (e.Cancelled)
				{
					return;
				}
				SuspendLayout();
				listViewCheckEmployees.CheckBoxes = true;
				listViewRegulationEmployees.CheckBoxes = true;
				listViewCheckEmployees.View = System.Windows.Forms.View.List;
				listViewRegulationEmployees.View = System.Windows.Forms.View.List;


				// The material number is loaded and tracked only when all four travel-cost export
				// flags are true. The TextChanged handler is attached after Text is assigned, so
				// loading the stored value does not itself raise JalvetixDataChanged.
				if (CacheManager.Instance.PrimeSettings.UseTravelCostsExport && CacheManager.Instance.PrimeSettings.UseTravelCosts &&
					CacheManager.Instance.PrimeSettings.ModuleTravelCosts && CacheManager.Instance.PrimeSettings.ModuleTravelCostsExport)
				{
					textBoxMaterialNumber.Text = controller.Employee.TravelMaterialNumber;
					textBoxMaterialNumber.TextChanged += JalvetixDataChanged;
				}

				// These click handlers dereference activeDirectoryController, which is assigned a
				// few lines below in this same method.
				buttonUpdateActiveDirectoryData.Click += ButtonUpdateActiveDirectoryDataClick;
				buttonRemoveActiveDirectoryMapping.Click += ButtonRemoveActiveDirectoryMappingClick;
				buttonADCheck.Click += ButtonAdCheckClick;

				// Both the global sync setting and the current user's flag must be true. The
				// result drives the visibility of the three Active Directory buttons and the
				// user-name box width: 342 with the buttons shown, 432 without them.
				bool showAdToggles = CacheManager.Instance.PrimeSettings.UseActiveDirectorySync &&
									 CacheManager.Instance.UserInfo.ActiveDirectorySync;

				buttonADCheck.Visible = showAdToggles;
				buttonUpdateActiveDirectoryData.Visible = showAdToggles;
				buttonRemoveActiveDirectoryMapping.Visible = showAdToggles;

				// The controller object is always created, but Initialize runs here only for a
				// mapped employee with the buttons visible. In every other case the button
				// handlers check IsIinitialized and initialize it on first click.
				activeDirectoryController = new ActiveDirectoryController();
				if (showAdToggles && !string.IsNullOrEmpty(controller.Employee.ActiveDirectoryId))
				{
					activeDirectoryController.Initialize();
				}

				textBoxUserName.Size = showAdToggles ? new System.Drawing.Size(342, 20) : new System.Drawing.Size(432, 20);

				// DropDownList limits the choice to entries from controller.CompanyDivisions,
				// bound by Id and displayed by Name.
				comboBoxCompanyDivision.DataSource = controller.CompanyDivisions;
				comboBoxCompanyDivision.ValueMember = "Id";
				comboBoxCompanyDivision.DisplayMember = "Name";
				comboBoxCompanyDivision.DropDownStyle = ComboBoxStyle.DropDownList;
				textBoxNumber.Text = controller.Employee.Number;

				employeePrivilegesControl1.Initialize(CacheManager.Instance.PrimeSettings, controller.Employee, controller,
					Prime.Client.WebService.WebServiceCache.PrimeSettingsService.GetAccountingSettings());

				// For example, Id 0 or below produces the new-employee title, while any positive
				// Id shows the employee's string form after the prefix.
				Text = Employee.Id > 0 ? $"Mitarbeiter: {Employee}" : "Mitarbeiter: Neuer Mitarbeiter";

				SetControlPropertiesGeneral();
				RegisterControlEventHandler();

				buttonAddHolidaySetting.Click += ButtonAddHolidaySettingClick;
				buttonAddContractSetting.Click += ButtonAddContractSettingClick;
				buttonAddWorkTimeSetting.Click += ButtonAddWorkTimeSettingClick;

				employeePrivilegesControl1.UpdateAssignmentsCallBack += UpdateAssignments;

				employeeAssignmentStateControlImpersonate.RegisterEvents(true);
				employeeAssignmentStateControlImpersonate.ValueChanged += EmployeeAssignmentStateControlBookingOverViewValueChanged;
				employeeAssignmentStateControlWebGlobalAbsence.RegisterEvents(true);
				employeeAssignmentStateControlWebGlobalAbsence.ValueChanged += EmployeeAssignmentStateControlWebGlobalAbsencesValueChanged;


				// The dialog subscribes to two controller events here: a request to reset the web
				// service and the general Changed notification from ControllerBase.
				controller.InvokeResetWebservice += ResetWebService;
				((ControllerBase)controller).Changed += OnControllerChanged;

				// The number box is locked only when the controller's settings enable
				// auto-increasing numbers and disallow editing them, and the cached settings also
				// enable auto numbers.
				if (controller.PrimeSettings.UseAutoIncreasingEmployeeNumbers && CacheManager.Instance.PrimeSettings.UseAutoNumbers &&
					!controller.PrimeSettings.AutoIncreasedEmployeeNumberIsEditable)
				{
					textBoxNumber.Enabled = false;
				}


				// The travel-cost tab requires the travel setting, the travel module and the
				// user's permission together. The five check boxes are filled before their
				// handlers are attached, so loading them raises no change events, and all five
				// share one handler.
				if (CacheManager.Instance.PrimeSettings.UseTravelCosts && CacheManager.Instance.PrimeSettings.ModuleTravelCosts && CacheManager.Instance.UserInfo.CanEditTravelEmployeeSettings)
				{
					ultraTabControl.Tabs["TravelCosts"].Visible = true;
					checkBoxCreateTravelcosts.Checked = controller.Employee.CanCreateTravels;
					checkBoxAcceptTravelcosts.Checked = controller.Employee.CanConfirmTravels;
					checkBoxRegulateTravelcosts.Checked = controller.Employee.CanRegulateTravels;
					checkBoxEditEmployeeSettings.Checked = controller.Employee.CanEditTravelEmployeeSettings;
					checkBoxEditSettings.Checked = controller.Employee.CanEditTravelSettings;

					checkBoxCreateTravelcosts.CheckedChanged += CheckBoxCreateTravelcostsCheckedChanged;
					checkBoxAcceptTravelcosts.CheckedChanged += CheckBoxCreateTravelcostsCheckedChanged;
					checkBoxRegulateTravelcosts.CheckedChanged += CheckBoxCreateTravelcostsCheckedChanged;
					checkBoxEditEmployeeSettings.CheckedChanged += CheckBoxCreateTravelcostsCheckedChanged;
					checkBoxEditSettings.CheckedChanged += CheckBoxCreateTravelcostsCheckedChanged;
				}

				ultraTabControlWebSettings.Tabs["comeleave"].Visible = controller.PrimeSettings.UseComeLeave;

				// Each of these controls feeds its change into ApplyControlValues. The events
				// differ by control type: CheckedChanged, ValueChanged for the numeric editors,
				// SelectedIndexChanged for the language box and CheckStateChanged for the
				// come/leave auto-settings box.
				checkBoxAutoFinishDays.CheckedChanged += ApplyControlValues;
				checkBoxWebMergeLanguageAnswer.CheckedChanged += ApplyControlValues;
				checkBoxWebShowTimeToComplete.CheckedChanged += ApplyControlValues;
				checkBoxWebCreateRestAbsence.CheckedChanged += ApplyControlValues;
				// Both impersonation controls follow UseImpersonation for visibility. The check
				// box handler is attached regardless, so it only fires while the box can be seen
				// and changed.
				checkBoxCanImpersonate.Visible = CacheManager.Instance.PrimeSettings.UseImpersonation;
				employeeAssignmentStateControlImpersonate.Visible = CacheManager.Instance.PrimeSettings.UseImpersonation;
				checkBoxCanImpersonate.CheckedChanged += ApplyControlValues;

				// Abw.Tag- Einstellungen
				employeeAssignmentStateControlWebGlobalAbsence.Visible = true;
				checkBoxAnonymousAbsences.CheckedChanged += ApplyControlValues;
				checkBoxCanWebGlobalAbsence.CheckedChanged += ApplyControlValues;
				checkBoxCanCustomPrint.CheckedChanged += ApplyControlValues;
				checkBoxCanPrint.CheckedChanged += ApplyControlValues;
				checkBoxWebCanSeeIsService.CheckedChanged += ApplyControlValues;
				checkBoxWebCanEditIsService.CheckedChanged += ApplyControlValues;
				checkBoxWebCanFinishDaysWithoutBookings.CheckedChanged += ApplyControlValues;
				checkBoxWebFinishDayWithoutBooking.CheckedChanged += ApplyControlValues;
				checkBoxWebShowErrorToolTips.CheckedChanged += ApplyControlValues;
				checkBoxWebShowValueToolTips.CheckedChanged += ApplyControlValues;
				checkBoxWebShowHelpToolTips.CheckedChanged += ApplyControlValues;
				checkBoxWebBookingKeepTimerRunningAnswer.CheckedChanged += ApplyControlValues;
				checkBoxWebSplitOldRunningTimer.CheckedChanged += ApplyControlValues;
				checkBoxWebCreateBookingForToday.CheckedChanged += ApplyControlValues;
				checkBoxWebStartTimerForNewBookingWithAssignment.CheckedChanged += ApplyControlValues;
				checkBoxWebStartTimerForNewBooking.CheckedChanged += ApplyControlValues;
				checkBoxWebStartTimerForNewSplitBooking.CheckedChanged += ApplyControlValues;
				checkBoxWebUseFromTo.CheckedChanged += ApplyControlValues;
				checkBoxWebJumpOverFromTo.CheckedChanged += ApplyControlValues;
				checkBoxWebUseBreak.CheckedChanged += ApplyControlValues;
				ultraNumericEditorComeDefaultMax.ValueChanged += ApplyControlValues;
				ultraNumericEditorLeaveDefaultMax.ValueChanged += ApplyControlValues;
				comboBoxLanguage.SelectedIndexChanged += ApplyControlValues;
				checkBoxWebShowToolTips.CheckedChanged += ApplyControlValues;
				checkBoxWebForceFromTo.CheckedChanged += ApplyControlValues;
				checkBoxForceComeLeave.CheckedChanged += ApplyControlValues;
				checkBoxWebUseComeLeave.CheckedChanged += ApplyControlValues;
				checkBoxCanUseFromTo.CheckedChanged += ApplyControlValues;
				checkBoxCanUseTimer.CheckedChanged += ApplyControlValues;
				checkBoxWebForceDescription.CheckedChanged += ApplyControlValues;
				ultraNumericEditorLeaveDefault.ValueChanged += ApplyControlValues;
				ultraNumericEditorComeDefault.ValueChanged += ApplyControlValues;
				checkBoxWebUseTimer.CheckedChanged += ApplyControlValues;
				checkBoxUseComeLeaveAutoSettings.CheckStateChanged += ApplyControlValues;
				ultraNumericEditorComeLeaveDefaultBreak.ValueChanged += ApplyControlValues;
				checkBoxCanSeeSharePoint.CheckedChanged += ApplyControlValues;

				// Grid defaults must be applied before fields are added. The Year column gets star
				// width so it takes the remaining space. Holidays uses the 0 to 365 two-decimal
				// style.
				SetGridDefaults(employeeHolidaySettingsGrid);
				Field field = employeeHolidaySettingsGrid.AddEditField("Year", "Gültig ab", typeof(int), GetIntEditStyle(), 85, null, typeof(XamNumericEditor));
				field.Width = new FieldLength(1.0, FieldLengthUnitType.Star);

				employeeHolidaySettingsGrid.AddEditField("Holidays", "Urlaub", typeof(decimal), GetDecimalUpTo365EditStyle(), 50, null, typeof(XamNumericEditor));

				// Rows whose IsCurrent is true are drawn green. A Year cell gets the info
				// background while the row's YearNotValid is true.
				employeeHolidaySettingsGrid.BindRowForegroundToTrigger("IsCurrent", true, Brushes.Green);
				employeeHolidaySettingsGrid.BindFieldBackGroundToTrigger("Year", "YearNotValid", true, SystemColors.InfoBrush, null);

				employeeHolidaySettingsGrid.AddButton("Edit", "EDIT", "...", EditCurrentHolidaySetting, "Urlaubsregel bearbeiten");
				employeeHolidaySettingsGrid.AddButton("Delete", "DEL", "X", DeleteCurrentHolidaySetting, "Urlaubsregel löschen");

				// Sorting is set before the data source is attached, so rules appear newest year
				// first.
				employeeHolidaySettingsGrid.SetSorting("Year", ListSortDirection.Descending, false);
				employeeHolidaySettingsGrid.AttachDataSource(controller.EmployeeHolidaySettings, true);
				employeeHolidaySettingsGrid.RegisterEvents(true);

				SetGridDefaults(employeeContractSettingsGrid);

				// ValidFrom uses the date style, and SetDateProperties then replaces its 85 width
				// with star width.
				field = employeeContractSettingsGrid.AddEditField("ValidFrom", "Gültig ab", typeof(DateTime), GetDateEditStyle(), 85, null, typeof(XamDateTimeEditor));
				SetDateProperties(field);

				// The two salary columns use the nullable style with decimal? so they may stay
				// empty. The cost and price columns are non-nullable decimals. All of them are
				// limited to 0 to 9999999.
				employeeContractSettingsGrid.AddEditField("SalaryGross", "AG-Brutto", typeof(decimal?), GetDecimalEditStyle(true), 66, null, typeof(XamNumericEditor));
				employeeContractSettingsGrid.AddEditField("Salary", "AN-Brutto", typeof(decimal?), GetDecimalEditStyle(true), 66, null, typeof(XamNumericEditor));
				employeeContractSettingsGrid.AddEditField("Cost1", "MK", typeof(decimal), GetDecimalEditStyle(false), 50, null, typeof(XamNumericEditor));
				employeeContractSettingsGrid.AddEditField("Cost2", "MVK", typeof(decimal), GetDecimalEditStyle(false), 50, null, typeof(XamNumericEditor));
				employeeContractSettingsGrid.AddEditField("Price1", "MP", typeof(decimal), GetDecimalEditStyle(false), 50, null, typeof(XamNumericEditor));
				employeeContractSettingsGrid.AddEditField("Price2", "MP2", typeof(decimal), GetDecimalEditStyle(false), 50, null, typeof(XamNumericEditor));

				employeeContractSettingsGrid.BindRowForegroundToTrigger("IsCurrent", true, Brushes.Green);
				// Cost1 and Price1 are highlighted by their validity flags only when HoursDuty is
				// set. ValidFrom is highlighted in every case.
				if (CacheManager.Instance.PrimeSettings.HoursDuty)
				{
					employeeContractSettingsGrid.BindFieldBackGroundToTrigger("Cost1", "Cost1NotValid", true, SystemColors.InfoBrush, null);
					employeeContractSettingsGrid.BindFieldBackGroundToTrigger("Price1", "Price1NotValid", true, SystemColors.InfoBrush, null);
				}
				employeeContractSettingsGrid.BindFieldBackGroundToTrigger("ValidFrom", "ValidFromNotValid", true, SystemColors.InfoBrush, null);

				employeeContractSettingsGrid.AddButton("Edit", "EDIT", "...", EditCurrentContractSetting, "Vertragsregel bearbeiten");
				employeeContractSettingsGrid.AddButton("Delete", "DEL", "X", DeleteCurrentContractSetting, "Vertragsregel löschen");

				employeeContractSettingsGrid.SetSorting("ValidFrom", ListSortDirection.Descending, false);
				employeeContractSettingsGrid.AttachDataSource(controller.EmployeeContractSettings, true);
				// After attaching, filters and sort are reapplied explicitly for this grid and the
				// work-time grid.
				employeeContractSettingsGrid.RefreshFilters();
				employeeContractSettingsGrid.RefreshSort();

				employeeContractSettingsGrid.RegisterEvents(true);

				SetGridDefaults(employeeWorkTimeSettingsGrid);

				// The width of 5 is overridden by the star width that SetDateProperties assigns.
				field = employeeWorkTimeSettingsGrid.AddEditField("ValidFrom", "Gültig ab", typeof(DateTime), GetDateEditStyle(), 5, null, typeof(XamDateTimeEditor));
				SetDateProperties(field);
				// CurrentSum is shown but not editable. The seven day columns that follow are
				// editable and share one width.
				field = SetTimeProperties("CurrentSum", "Std.Wo", 60);
				field.Settings.AllowEdit = false;
				SetTimeProperties("Monday", "Mo", 42);
				SetTimeProperties("Tuesday", "Di", 42);
				SetTimeProperties("Wednesday", "Mi", 42);
				SetTimeProperties("Thursday", "Do", 42);
				SetTimeProperties("Friday", "Fr", 42);
				SetTimeProperties("Saturday", "Sa", 42);
				SetTimeProperties("Sunday", "So", 42);

				employeeWorkTimeSettingsGrid.BindRowForegroundToTrigger("IsCurrent", true, Brushes.Green);
				employeeWorkTimeSettingsGrid.BindFieldBackGroundToTrigger("ValidFrom", "ValidFromNotValid", true, SystemColors.InfoBrush, null);

				employeeWorkTimeSettingsGrid.AddButton("Edit", "EDIT", "...", EditCurrentWorkTimeSetting, "Arbeitszeitregel bearbeiten");
				employeeWorkTimeSettingsGrid.AddButton("Delete", "DEL", "X", DeleteCurrentWorkTimeSetting, "Arbeitszeitregel löschen");

				employeeWorkTimeSettingsGrid.SetSorting("ValidFrom", ListSortDirection.Descending, false);
				employeeWorkTimeSettingsGrid.AttachDataSource(controller.EmployeeWorkTimeSettings, true);
				employeeWorkTimeSettingsGrid.RefreshFilters();
				employeeWorkTimeSettingsGrid.RefreshSort();
				employeeWorkTimeSettingsGrid.IsEnabled = true;
				employeeWorkTimeSettingsGrid.RegisterEvents(true);

				// Validation and control-state refresh run only after all three grids have their
				// data attached, so they see the complete loaded state.
				ValidateAll();
				RefreshControlStates();
				ResumeLayout();
				base.OnBackgroundWorkerRunCompleted(sender, e);

				UpdateDialogButtons();
				RefreshSort();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		/// <summary>
		/// Star width makes the date column absorb whatever width the fixed-size columns leave.
		/// </summary>
		private void SetDateProperties(Field field)
		{
		try
			{
				field.Width = new FieldLength(1.0, FieldLengthUnitType.Star);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		/// <summary>
		/// Adds a decimal? column to the work-time grid, passing size as both width arguments. The
		/// style is chosen by size: exactly 40 selects the nullable 0 to 24 style, and any other
		/// value selects the non-nullable 0 to 365 style. If building fails, the dialog has already
		/// been closed and null is returned.
		/// </summary>
		private Field SetTimeProperties(string name, string label, int size)
		{
		try
			{
				Field field = employeeWorkTimeSettingsGrid.AddEditField(name, label, typeof(decimal?), size == 40 ? GetNullableDecimalUpTo24EditStyle() : GetDecimalUpTo365EditStyle(), size, size, typeof(XamNumericEditor));
				field.Settings.LabelTextAlignment = TextAlignment.Center;
				return field;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
			return null;
		}

		/// <summary>
		/// Builds the Year editor style. It takes four digits shown without decimals and must hold
		/// a value from 1976 to 3000 inclusive. The null text shown for an empty cell is "1990".
		/// Like every style here it uses a space prompt and stays in edit mode. It returns null
		/// after closing the dialog on failure.
		/// </summary>
		private Style GetIntEditStyle()
		{
		try
			{
				Style editStyle = new Style(typeof(XamNumericEditor));
				editStyle.Setters.Add(new Setter(XamMaskedEditor.MaskProperty, "nnnn"));
				editStyle.Setters.Add(new Setter(XamNumericEditor.NullTextProperty, "1990"));
				editStyle.Setters.Add(new Setter(XamMaskedEditor.PromptCharProperty, ' '));
				editStyle.Setters.Add(new Setter(XamNumericEditor.FormatProperty, "0"));
				editStyle.Setters.Add(new Setter(XamNumericEditor.ValueConstraintProperty, new ValueConstraint { Nullable = false, MinInclusive = 1976, MaxInclusive = 3000 }));
				editStyle.Setters.Add(new Setter(XamNumericEditor.IsAlwaysInEditModeProperty, true));
				return editStyle;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
			return null;
		}

		/// <summary>
		/// Up to three integer digits and two decimals, not nullable, constrained to 0 through 365,
		/// with empty text for null.
		/// </summary>
		private Style GetDecimalUpTo365EditStyle()
		{
			try
			{
				Style editStyle = new Style(typeof(XamNumericEditor));

				editStyle = new Style(typeof(XamNumericEditor));
				editStyle.Setters.Add(new Setter(XamMaskedEditor.MaskProperty, "nnn.nn"));
				editStyle.Setters.Add(new Setter(XamNumericEditor.NullTextProperty, string.Empty));
				editStyle.Setters.Add(new Setter(XamMaskedEditor.PromptCharProperty, ' '));
				editStyle.Setters.Add(new Setter(XamNumericEditor.ValueConstraintProperty, new ValueConstraint { Nullable = false, MinInclusive = 0, MaxInclusive = 365 }));
				editStyle.Setters.Add(new Setter(XamNumericEditor.IsAlwaysInEditModeProperty, true));
				return editStyle;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
			return null;
		}

		/// <summary>
		/// Same layout as the 365 style but with two integer digits, a 0 to 24 range and null
		/// allowed, so a cell can stay empty.
		/// </summary>
		private Style GetNullableDecimalUpTo24EditStyle()
		{
			try
			{
				Style editStyle = new Style(typeof(XamNumericEditor));
				editStyle.Setters.Add(new Setter(XamMaskedEditor.MaskProperty, "nn.nn"));
				editStyle.Setters.Add(new Setter(XamNumericEditor.NullTextProperty, string.Empty));
				editStyle.Setters.Add(new Setter(XamMaskedEditor.PromptCharProperty, ' '));
				editStyle.Setters.Add(new Setter(XamNumericEditor.ValueConstraintProperty, new ValueConstraint { Nullable = true, MinInclusive = 0, MaxInclusive = 24 }));
				editStyle.Setters.Add(new Setter(XamNumericEditor.IsAlwaysInEditModeProperty, true));
				return editStyle;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
			return null;
		}

		/// <summary>
		/// The caller's flag goes straight into the constraint. For example,
		/// GetDecimalEditStyle(true) for the salary columns lets them be cleared, while false for
		/// cost and price requires a value. The mask allows up to seven integer digits with group
		/// separators, matching the 0 to 9999999 range.
		/// </summary>
		private Style GetDecimalEditStyle(bool nullable)
		{
			try
			{
				Style editStyle = new Style(typeof(XamNumericEditor));
				editStyle.Setters.Add(new Setter(XamMaskedEditor.MaskProperty, "n,nnn,nnn.nn"));
				editStyle.Setters.Add(new Setter(XamNumericEditor.NullTextProperty, string.Empty));
				editStyle.Setters.Add(new Setter(XamMaskedEditor.PromptCharProperty, ' '));
				editStyle.Setters.Add(new Setter(XamNumericEditor.ValueConstraintProperty,
					new ValueConstraint { Nullable = nullable, MinInclusive = 0, MaxInclusive = 9999999 }));
				editStyle.Setters.Add(new Setter(XamNumericEditor.IsAlwaysInEditModeProperty, true));
				return editStyle;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
			return null;
		}

		/// <summary>
		/// Dates must fall between 1 January 1976 and 1 January 3000 inclusive, and null is not
		/// allowed.
		/// </summary>
		private Style GetDateEditStyle()
		{
			try
			{
				Style editStyle = new Style(typeof(XamDateTimeEditor));
				editStyle.Setters.Add(new Setter(XamMaskedEditor.MaskProperty, "{date}"));
				editStyle.Setters.Add(new Setter(XamMaskedEditor.PromptCharProperty, ' '));
				editStyle.Setters.Add(new Setter(XamNumericEditor.ValueConstraintProperty,
					new ValueConstraint { Nullable = false, MinInclusive = new DateTime(1976, 1, 1), MaxInclusive = new DateTime(3000, 1, 1) }));
				editStyle.Setters.Add(new Setter(XamNumericEditor.IsAlwaysInEditModeProperty, true));
				return editStyle;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
			return null;
		}

		/// <summary>
		/// Layout is initialized and the template applied before the properties are set, so the
		/// settings apply on top of the template. Grids get single selection, no record selectors
		/// and no user sorting, and clicks select the whole record while cells enter edit mode
		/// automatically.
		/// </summary>
		private void SetGridDefaults(GridControlBase basicEditGrid)
		{
		try
			{
				basicEditGrid.InitializeLayout();
				basicEditGrid.DoLimitLayoutChange = true;
				basicEditGrid.ApplyCurrentTemplate();
				basicEditGrid.ShowRecordSelectors = false;
				basicEditGrid.AllowEdit = true;
				basicEditGrid.AllowSort = false;
				basicEditGrid.SelectionTypeField = SelectionType.Single;
				basicEditGrid.SelectionTypeCell = SelectionType.Single;
				basicEditGrid.grid.FieldSettings.CellClickAction = CellClickAction.SelectRecord;
				basicEditGrid.grid.FieldSettings.IsAutoEditModeEnabled = true;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		/// <summary>
		/// Initializes the Active Directory controller lazily and does nothing unless the
		/// connection is OK. UpdateEmployee writes into the employee's InternalData using adUser.
		/// MarkAsChanged is called afterwards, and the controls are then reloaded and their states
		/// refreshed from the updated employee.
		/// </summary>
		private void ButtonUpdateActiveDirectoryDataClick(object sender, EventArgs e)
		{
		try
			{
				if (!activeDirectoryController.IsIinitialized)
				{
					activeDirectoryController.Initialize();
				}
				if (activeDirectoryController.ConnectionOk)
				{
					activeDirectoryController.UpdateEmployee(controller.Employee.InternalData, adUser);
					controller.Employee.MarkAsChanged();
					SetControlPropertiesGeneral();
					RefreshControlStates();
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		/// <summary>
		/// Unmapping is done by setting ActiveDirectoryId to an empty string, which the Active
		/// Directory checks in this file treat as unmapped. It happens only when the connection is
		/// OK, and the form is refreshed afterwards.
		/// </summary>
		private void ButtonRemoveActiveDirectoryMappingClick(object sender, EventArgs e)
		{
		try
			{
				if (!activeDirectoryController.IsIinitialized)
				{
					activeDirectoryController.Initialize();
				}
				if (activeDirectoryController.ConnectionOk)
				{
					controller.Employee.ActiveDirectoryId = string.Empty;
					SetControlPropertiesGeneral();
					RefreshControlStates();
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		/// <summary>
		/// Runs up to three stages in order on one click. First, if there is no connection, it
		/// retries with CheckConnection and refreshes the form on success. Second, a connected but
		/// unmapped employee gets the assignment dialog. Third, a connected, mapped employee gets
		/// the check dialog. Because the third stage tests ActiveDirectoryId after the second, an
		/// assignment that sets the id leads straight into the check. Short-circuit evaluation
		/// opens a dialog only after CheckConnection returns true.
		/// </summary>
		private void ButtonAdCheckClick(object sender, EventArgs e)
		{
		try
			{
				if (!activeDirectoryController.IsIinitialized)
				{
					activeDirectoryController.Initialize();
				}
				if (!activeDirectoryController.ConnectionOk && activeDirectoryController.CheckConnection())
				{
					SetControlPropertiesGeneral();
					RefreshControlStates();
				}

				if (activeDirectoryController.ConnectionOk && string.IsNullOrEmpty(controller.Employee.ActiveDirectoryId) &&
					activeDirectoryController.CheckConnection() && App.MyMainWindow.ShowFormSelectActiveDirectoryAssignment(controller.Employee.InternalData, true))
				{
					// The property-changed event for ActiveDirectoryId is raised only when the
					// assignment dialog returns true.
					controller.Employee.RaisePropertyChangedEvent("ActiveDirectoryId");
				}

				if (activeDirectoryController.ConnectionOk && !string.IsNullOrEmpty(controller.Employee.ActiveDirectoryId) && activeDirectoryController.CheckConnection() && App.MyMainWindow.ShowFormActiveDirectoryCheck(controller.Employee.InternalData))
				{
					SetControlPropertiesGeneral();
					RefreshControlStates();
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		/// <summary>
		/// Wired to the impersonation control's ValueChanged. It copies that control's
		/// SelectionState into ImpersonateUsers and then recomputes the assignments.
		/// </summary>
		private void EmployeeAssignmentStateControlBookingOverViewValueChanged()
		{
			try
			{
				controller.Employee.ImpersonateUsers = employeeAssignmentStateControlImpersonate.SelectionState;
				UpdateAssignments();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
	}
}
