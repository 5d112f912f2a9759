/*
 * Wires the employee dialog's input controls to handlers, fills those controls from the
 * controller's employee, contract, holiday, work-time and web settings, and manages the holiday,
 * contract and work-time settings grids. RegisterControlEventHandler subscribes the handlers.
 * SetControlPropertiesGeneral copies model values into the controls, and the Leave and
 * ValueChanged handlers copy edits back onto Employee. Grid add actions open a modal settings form
 * and keep a new entry only when that form returns true. Delete actions move the entry from the
 * controller's live list into its matching deleted list. Every method sends exceptions to
 * Globals.HandleException and then closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Prime.Client.Caching;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Security;

namespace Prime.Client.Forms
{
	public partial class FormEmployee : BaseDialog
	{
		/// <summary>
		/// Attaches each control to the handler that writes its value back to the model. Several
		/// web-setting checkboxes share ApplyControlValues, and all three employee-type radio
		/// buttons share one handler. Because += adds a new subscription on each call, calling this
		/// method more than once would run every handler once per call.
		/// </summary>
		void RegisterControlEventHandler()
		{
			try
			{
				linkLabelTemplateImport.Click += OnLinkLabelTemplateImportClick;
				linkLabelTemplateSave.Click += OnLinkLabelTemplateSaveClick;
				comboBoxCompanyDivision.SelectedValueChanged += ComboBoxCompanyDivisionSelectedValueChanged;
				textBoxUserName.Leave += OnTextBoxUserNameLeave;
				textBoxPassword.Leave += OnTextBoxPasswordLeave;
				// TextChanged only raises the numberChanged flag; the number is written to
				// Employee later, when the box loses focus.
				textBoxNumber.TextChanged += OnTextBoxNumberTextChanged;
				textBoxNumber.Leave += OnTextBoxNumberLeave;
				textBoxLastname.Leave += OnTextBoxLastnameLeave;
				textBoxFirstName.Leave += OnTextBoxFirstNameLeave;
				textBoxUserToken.Leave += OnTextBoxUserTokenLeave;
				textBoxPositionToken.Leave += OnTextBoxPositionTokenLeave;
				textBoxStreet.Leave += OnTextBoxStreetLeave;
				textBoxZipCode.Leave += OnTextBoxZipCodeLeave;
				textBoxCity.Leave += OnTextBoxCityLeave;
				textBoxPhone.Leave += OnTextBoxPhoneLeave;
				textBoxEmail.Leave += OnTextBoxEmailLeave;
				employeeSelectionTextBoxAbsenceResponsible.ValueChanged += OnEmployeeSelectionTextBoxAbsenceResponsibleValueChanged;
				employeeSelectionTextBoxAbsenceResponsibleDeputy.ValueChanged += OnEmployeeSelectionTextBoxAbsenceResponsibleDeputyValueChanged;
				employeeSelectionTextBoxFinishResponsible1Id.ValueChanged += OnEmployeeSelectionTextBoxFinishResponsible1IdValueChanged;
				employeeSelectionTextBoxFinishResponsible2Id.ValueChanged += OnEmployeeSelectionTextBoxFinishResponsible2IdValueChanged;
				departmentSelectionTextBox.ValueChanged +=OnDepartmentSelectionTextBoxValueChanged;
				textBoxFreeField1.Leave += TextBoxFreeField1Leave;
				textBoxFreeField2.Leave += TextBoxFreeField2Leave;
				textBoxFreeField3.Leave += TextBoxFreeField3Leave;
				textBoxFreeField4.Leave += TextBoxFreeField4Leave;
				textBoxFreeField5.Leave += TextBoxFreeField5Leave;
				checkBoxWebCanHideFullPercentWarning.CheckedChanged += ApplyControlValues;
				checkBoxWebCanHideOverBookedWarning.CheckedChanged += ApplyControlValues;
				checkBoxWebCanHideHadRunningTimerWarning.CheckedChanged += ApplyControlValues;
				checkBoxWebCanHideSplitOldRunningTimerQuestion.CheckedChanged += ApplyControlValues;
				checkBoxShowTaskInfoIfPossible.CheckedChanged += ApplyControlValues;
				checkBoxShowHoverOnActive.CheckedChanged += ApplyControlValues;
				checkBoxShowHoverOnMouseOver.CheckedChanged += ApplyControlValues;
				ultraNumericEditorBlueAntId.ValueChanged += UltraNumericEditorBlueAntIdValueChanged;
				ultraNumericEditorRedMineId.ValueChanged += UltraNumericEditorRedMineIdValueChanged;
				checkBoxAutoFinishDays.CheckedChanged += CheckBoxAutoFinishDaysCheckedChanged;
				ultraDateTimeEditorVacationStart.Leave += OnDateTimeEditorVacationStartLeave;
				dateTimeEditorTimeRecordsStart.Leave += OnDateTimeEditorTimeRecordsStartLeave;
				checkBoxTimeRecordsViewCustomers.CheckedChanged += OnCheckBoxTimeRecordsViewCustomersCheckedChanged;
				checkBoxTimeRecordsDisable.CheckedChanged += OnCheckBoxTimeRecordsDisableCheckedChanged;
				checkBoxTimeRecordsMissingNotification.CheckedChanged += OnCheckBoxTimeRecordsMissingNotificationCheckedChanged;
				checkBoxShowProjectTaskTaskInformations.CheckedChanged += OnCheckBoxShowTaskInformationsInWebCheckedChanged;
				checkBoxShowProjectInformations.CheckedChanged += OnCheckBoxShowProjectInformationsInWebCheckedChanged;
				checkBoxShowCustomerInformations.CheckedChanged += OnCheckBoxShowCustomerInformationsInWebCheckedChanged;
				radioButtonEmployeeTypeRegularEmployee.CheckedChanged += OnRadionButtonEmployeeTypeRegularEmployeeChange;
				radioButtonEmployeeTypeExternalEmployee.CheckedChanged += OnRadionButtonEmployeeTypeRegularEmployeeChange;
				radioButtonEmployeeTypeSupportEmployee.CheckedChanged += OnRadionButtonEmployeeTypeRegularEmployeeChange;
			}
			catch (Exception ex)
			{
				// Any failure while subscribing is reported, and the dialog closes instead of
				// staying open with only some handlers attached.
				Globals.HandleException(ex);
				Close();
			}
		}
		
		/// <summary>
		/// The flag is raised by any change to Text, including programmatic assignments made while
		/// this handler is attached.
		/// </summary>
		void OnTextBoxNumberTextChanged(object sender, EventArgs e)
		{
			numberChanged = true;
		}
		
		/// <summary>
		/// Copies the number text to Employee on leave, but only after a text change has been seen.
		/// This method does not reset numberChanged, so once it is set, each later leave writes the
		/// number again.
		/// </summary>
		void OnTextBoxNumberLeave(object sender, EventArgs e)
		{
			try
			{
				if (numberChanged)
				{
					// An empty number is replaced only when both the controller's and the cached
					// settings enable automatic numbering.
					if (controller.PrimeSettings.UseAutoIncreasingEmployeeNumbers && CacheManager.Instance.PrimeSettings.UseAutoNumbers && textBoxNumber.Text == string.Empty)
					{
						// Builds a string of zeros whose length is PadCharIndex; for example,
						// PadCharIndex 5 gives "00000". The value is cast to int because PadLeft
						// takes an int length.
						textBoxNumber.Text = string.Empty.PadLeft((int) controller.EmployeeNumberDetailsData.PadCharIndex, '0');
					}

					Employee.Number = textBoxNumber.Text;
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
		
		/// <summary>
		/// Copies the selected employee into FinishResponsible1Id on every value change, so no
		/// Leave step is needed.
		/// </summary>
		void OnEmployeeSelectionTextBoxFinishResponsible1IdValueChanged(object sender, EventArgs e)
		{
			try
			{
				Employee.FinishResponsible1Id = employeeSelectionTextBoxFinishResponsible1Id.Value;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
		
		/// <summary>
		/// Same as the first finish responsible, but for FinishResponsible2Id.
		/// </summary>
		void OnEmployeeSelectionTextBoxFinishResponsible2IdValueChanged(object sender, EventArgs e)
		{
			try
			{
				Employee.FinishResponsible2Id = employeeSelectionTextBoxFinishResponsible2Id.Value;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
		
		/// <summary>
		/// Pushes the current model state into every general, web and travel-cost control. The
		/// order matters for handlers that are already attached, because assigning Text, Checked or
		/// Value can raise their change events.
		/// </summary>
		void SetControlPropertiesGeneral()
		{
			try
			{
				textBoxNumber.Text = controller.Employee.Number;
				// The warning icon and its German tooltip appear only when the controller reports
				// that it generated the displayed number.
				pictureBoxNumberWarning.Visible = controller.MyNumberHasBeenChanged;
				if (controller.MyNumberHasBeenChanged)
				{
					toolTip1.SetToolTip(pictureBoxNumberWarning,
						"Dieser Mitarbeiter hatte noch keine Mitarbeiternummer. Die dargestellte Mitarbeiternummer wurde von Prime generiert.");
				}

				// Each of these loops takes the first entry in its controller list whose IsCurrent
				// is true, or leaves the variable null when none is current or the list is empty.
				EmployeeContractSettings currentContract = null;
				foreach (var current in controller.EmployeeContractSettings)
				{
					if (current.IsCurrent)
					{
						currentContract = current;
						break;
					}
				}

				EmployeeHolidaySettings currentHoliday = null;
				foreach (var current in controller.EmployeeHolidaySettings)
				{
					if (current.IsCurrent)
					{
						currentHoliday = current;
						break;
					}
				}

				EmployeeWorkTimeSettings currentWorkTime = null;
				foreach (var current in controller.EmployeeWorkTimeSettings)
				{
					if (current.IsCurrent)
					{
						currentWorkTime = current;
						break;
					}
				}

				int daysPerWeek = 0;
				decimal hoursPerWeek = 0;
				if (currentWorkTime != null)
				{
					if (currentWorkTime.Monday.HasValue)
					{
						if (currentWorkTime.Monday.Value > 0)
						{
							daysPerWeek += 1;
							hoursPerWeek += currentWorkTime.Monday.Value;
						}
					}

					if (currentWorkTime.Tuesday.HasValue)
					{
						if (currentWorkTime.Tuesday.Value > 0)
						{
							daysPerWeek += 1;
							hoursPerWeek += currentWorkTime.Tuesday.Value;
						}
					}

					if (currentWorkTime.Wednesday.HasValue)
					{
						if (currentWorkTime.Wednesday.Value > 0)
						{
							daysPerWeek += 1;
							hoursPerWeek += currentWorkTime.Wednesday.Value;
						}
					}

					if (currentWorkTime.Thursday.HasValue)
					{
						if (currentWorkTime.Thursday.Value > 0)
						{
							daysPerWeek += 1;
							hoursPerWeek += currentWorkTime.Thursday.Value;
						}
					}

					if (currentWorkTime.Friday.HasValue)
					{
						if (currentWorkTime.Friday.Value > 0)
						{
							daysPerWeek += 1;
							hoursPerWeek += currentWorkTime.Friday.Value;
						}
					}

					if (currentWorkTime.Saturday.HasValue)
					{
						if (currentWorkTime.Saturday.Value > 0)
						{
							daysPerWeek += 1;
							hoursPerWeek += currentWorkTime.Saturday.Value;
						}
					}

					if (currentWorkTime.Sunday.HasValue)
					{
						if (currentWorkTime.Sunday.Value > 0)
						{
							daysPerWeek += 1;
							hoursPerWeek += currentWorkTime.Sunday.Value;
						}
					}
				}

				// Each text box gets its field's maximum length from Employee before its text is
				// loaded.
				comboBoxCompanyDivision.SelectedValue = Employee.CompanyDivisionId;
				textBoxUserName.MaxLength = Employee.UserNameMaxLength;
				textBoxUserName.Text = Employee.UserName;
				textBoxLastname.MaxLength = Employee.LastNameMaxLength;
				textBoxLastname.Text = Employee.LastName;
				textBoxFirstName.MaxLength = Employee.FirstNameMaxLength;
				textBoxFirstName.Text = Employee.FirstName;
				textBoxUserToken.MaxLength = Employee.UserTokenMaxLength;
				textBoxUserToken.Text = Employee.UserToken;
				textBoxPositionToken.MaxLength = Employee.PositionTokenMaxLength;
				textBoxPositionToken.Text = Employee.PositionToken;
				textBoxStreet.MaxLength = Employee.AddressStreetMaxLength;
				textBoxStreet.Text = Employee.AddressStreet;
				textBoxZipCode.MaxLength = Employee.AddressZipCodeMaxLength;
				textBoxZipCode.Text = Employee.AddressZipCode;
				textBoxCity.MaxLength = Employee.AddressCityMaxLength;
				textBoxCity.Text = Employee.AddressCity;
				textBoxPhone.MaxLength = Employee.PhoneMaxLength;
				textBoxPhone.Text = Employee.Phone;
				textBoxEmail.MaxLength = Employee.EmailAddressMaxLength;
				textBoxEmail.Text = Employee.EmailAddress;
				employeeSelectionTextBoxAbsenceResponsible.Value = Employee.ResponsibleEmployeeForAbsence;
				employeeSelectionTextBoxAbsenceResponsibleDeputy.Value = Employee.ResponsibleEmployeeForAbsenceDeputy;
				employeeSelectionTextBoxFinishResponsible1Id.Value = Employee.FinishResponsible1Id;
				employeeSelectionTextBoxFinishResponsible2Id.Value = Employee.FinishResponsible2Id;

				// Branch and department display is refreshed by its own helper instead of being
				// set inline.
				RefreshBranchAndDepartmentTextBox();

				// Every free field is capped at 50 characters. Its box and label are shown or
				// hidden together by the cached global settings, which also supply the label
				// caption.
				textBoxFreeField1.MaxLength = 50;
				textBoxFreeField1.Text = Employee.FreeField1;
				textBoxFreeField1.Visible = CacheManager.Instance.PrimeSettings.ShowEmployeeFreeField1;
				labelfreeField1.Visible = CacheManager.Instance.PrimeSettings.ShowEmployeeFreeField1;
				labelfreeField1.Text = CacheManager.Instance.PrimeSettings.EmployeeFreeField1;

				textBoxFreeField2.MaxLength = 50;
				textBoxFreeField2.Text = Employee.FreeField2;
				textBoxFreeField2.Visible = CacheManager.Instance.PrimeSettings.ShowEmployeeFreeField2;
				labelfreeField2.Visible = CacheManager.Instance.PrimeSettings.ShowEmployeeFreeField2;
				labelfreeField2.Text = CacheManager.Instance.PrimeSettings.EmployeeFreeField2;

				textBoxFreeField3.MaxLength = 50;
				textBoxFreeField3.Text = Employee.FreeField3;
				textBoxFreeField3.Visible = CacheManager.Instance.PrimeSettings.ShowEmployeeFreeField3;
				labelfreeField3.Visible = CacheManager.Instance.PrimeSettings.ShowEmployeeFreeField3;
				labelfreeField3.Text = CacheManager.Instance.PrimeSettings.EmployeeFreeField3;

				textBoxFreeField4.MaxLength = 50;
				textBoxFreeField4.Text = Employee.FreeField4;
				textBoxFreeField4.Visible = CacheManager.Instance.PrimeSettings.ShowEmployeeFreeField4;
				labelfreeField4.Visible = CacheManager.Instance.PrimeSettings.ShowEmployeeFreeField4;
				labelfreeField4.Text = CacheManager.Instance.PrimeSettings.EmployeeFreeField4;

				textBoxFreeField5.MaxLength = 50;
				textBoxFreeField5.Text = Employee.FreeField5;
				textBoxFreeField5.Visible = CacheManager.Instance.PrimeSettings.ShowEmployeeFreeField5;
				labelfreeField5.Visible = CacheManager.Instance.PrimeSettings.ShowEmployeeFreeField5;
				labelfreeField5.Text = CacheManager.Instance.PrimeSettings.EmployeeFreeField5;

				// The impersonation selection list is rebuilt from scratch. It holds the
				// DestinationEmployeeId of every privilege assignment whose Impersonate flag is
				// set.
				checkBoxCanImpersonate.Checked = Employee.CanImpersonate;
				employeeAssignmentStateControlImpersonate.SelectionState = Employee.ImpersonateUsers;
				// A new list is assigned on each fill, so reloading does not add the same ids a
				// second time.
				employeeAssignmentStateControlImpersonate.SelectedEmployees = new List<int>();
				foreach (var assignment in controller.EmployeePrivilegeAssignments)
				{
					if (assignment.Impersonate)
					{
						employeeAssignmentStateControlImpersonate.SelectedEmployees.Add(assignment.DestinationEmployeeId);
					}
				}

				// Global-absence selection follows the same pattern as impersonation, using the
				// WebGlobalAbsence flag of each assignment.
				checkBoxCanWebGlobalAbsence.Checked = Employee.CanWebGlobalAbsence;
				checkBoxAnonymousAbsences.Checked = Employee.AnonymousAbsences;
				employeeAssignmentStateControlWebGlobalAbsence.SelectionState = Employee.WebGlobalAbsenceUsers;
				employeeAssignmentStateControlWebGlobalAbsence.SelectedEmployees = new List<int>();
				foreach (var assignment in controller.EmployeePrivilegeAssignments)
				{
					if (assignment.WebGlobalAbsence)
					{
						employeeAssignmentStateControlWebGlobalAbsence.SelectedEmployees.Add(assignment.DestinationEmployeeId);
					}
				}

				// A missing vacation start clears the editor by setting Value to null instead of
				// leaving an earlier date in place.
				if (Employee.VacationStart.HasValue)
				{
					ultraDateTimeEditorVacationStart.Value = Employee.VacationStart.Value;
				}
				else
				{
					ultraDateTimeEditorVacationStart.Value = null;
				}

				// The time-records start date is cleared the same way when Employee has none.
				if (Employee.TimeRecordsStart.HasValue)
				{
					dateTimeEditorTimeRecordsStart.Value = Employee.TimeRecordsStart.Value;
				}
				else
				{
					dateTimeEditorTimeRecordsStart.Value = null;
				}

				// Each radio button is checked only if EmployeeType equals its enum value. If the
				// stored type matches none of the three, all three stay unchecked.
				radioButtonEmployeeTypeRegularEmployee.Checked = Employee.EmployeeType == (int) EmployeeType.RegularEmployee;
				radioButtonEmployeeTypeExternalEmployee.Checked = Employee.EmployeeType == (int) EmployeeType.ExternalEmployee;
				radioButtonEmployeeTypeSupportEmployee.Checked = Employee.EmployeeType == (int) EmployeeType.SupportEmployee;
				checkBoxTimeRecordsViewCustomers.Checked = Employee.TimeEntryViewCustomers;
				// The checkbox is inverted: it is checked when the DisableWeb privilege is false.
				checkBoxTimeRecordsDisable.Checked = !Employee.Privileges.DisableWeb;
				checkBoxTimeRecordsMissingNotification.Checked = Employee.TimeEntryMissingTimeRecordsNotification;
				// From here on, most checkboxes mirror per-employee web settings held in
				// controller.PrimeWebSettings, while AutoFinishDays comes from
				// controller.Employee.
				checkBoxShowProjectTaskTaskInformations.Checked = controller.PrimeWebSettings.ShowProjectTaskInformations;
				checkBoxShowProjectInformations.Checked = controller.PrimeWebSettings.ShowProjectInformations;
				checkBoxShowCustomerInformations.Checked = controller.PrimeWebSettings.ShowCustomerInformations;

				checkBoxShowTaskInfoIfPossible.Checked = controller.PrimeWebSettings.ShowTaskInfoIfPossible;
				checkBoxShowHoverOnActive.Checked = controller.PrimeWebSettings.ShowHoverOnActive;
				checkBoxShowHoverOnMouseOver.Checked = controller.PrimeWebSettings.ShowHoverOnMouseOver;
				checkBoxWebMergeLanguageAnswer.Checked = controller.PrimeWebSettings.MergeLanguageAnswer;
				checkBoxWebShowTimeToComplete.Checked = controller.PrimeWebSettings.ShowTimeToComplete;
				checkBoxWebCreateRestAbsence.Checked = controller.PrimeWebSettings.ShowAbsenceCreateRestQuestion;
				checkBoxWebCanFinishDaysWithoutBookings.Checked = controller.PrimeWebSettings.CanFinishDaysWithoutBookings;
				checkBoxWebFinishDayWithoutBooking.Checked = controller.PrimeWebSettings.DayFinishWithoutBookingAnswer;
				checkBoxAutoFinishDays.Checked = controller.Employee.AutoFinishDays;
				checkBoxWebShowErrorToolTips.Checked = controller.PrimeWebSettings.ShowErrorToolTips;
				checkBoxWebShowValueToolTips.Checked = controller.PrimeWebSettings.ShowValueToolTips;
				checkBoxWebShowHelpToolTips.Checked = controller.PrimeWebSettings.ShowHelpToolTips;
				checkBoxWebBookingKeepTimerRunningAnswer.Checked = controller.PrimeWebSettings.BookingKeepTimerRunningAnswer;
				checkBoxWebSplitOldRunningTimer.Checked = controller.PrimeWebSettings.BookingSplitOldRunningTimerAnswer;
				checkBoxWebCreateBookingForToday.Checked = controller.PrimeWebSettings.BookingCreateForTodayAnswer;
				checkBoxWebStartTimerForNewBookingWithAssignment.Checked = controller.PrimeWebSettings.StartTimerForNewBookingWithAssignment;
				checkBoxWebStartTimerForNewBooking.Checked = controller.PrimeWebSettings.StartTimerForNewBooking;
				checkBoxWebStartTimerForNewSplitBooking.Checked = controller.PrimeWebSettings.StartTimerForNewSplitBooking;
				checkBoxWebUseFromTo.Checked = controller.PrimeWebSettings.UseFromTo;
				checkBoxWebJumpOverFromTo.Checked = controller.PrimeWebSettings.JumpOverFromTo;
				checkBoxWebUseBreak.Checked = controller.PrimeWebSettings.UseBreak;
				checkBoxUseComeLeaveAutoSettings.Checked = controller.PrimeWebSettings.UseComeLeaveAutoSettings;
				ultraNumericEditorComeLeaveDefaultBreak.Value = controller.PrimeWebSettings.ComeLeaveDefaultBreak;
				checkBoxCanSeeSharePoint.Checked = controller.PrimeWebSettings.CanSeeSharePoint;

				// The stored Language value is used directly as the combo box index, so item order
				// must match the stored numbering.
				comboBoxLanguage.SelectedIndex = controller.PrimeWebSettings.Language;

				checkBoxWebShowToolTips.Checked = controller.PrimeWebSettings.ShowToolTips;
				checkBoxWebForceFromTo.Checked = controller.PrimeWebSettings.ForceFromTo;
				checkBoxForceComeLeave.Checked = controller.PrimeWebSettings.ForceComeLeave;
				checkBoxWebUseComeLeave.Checked = controller.PrimeWebSettings.UseComeLeave;
				checkBoxWebUseTimer.Checked = controller.PrimeWebSettings.UseTimer;
				checkBoxCanUseFromTo.Checked = controller.PrimeWebSettings.CanUseFromTo;
				checkBoxCanUseTimer.Checked = controller.PrimeWebSettings.CanUseTimer;
				checkBoxWebForceDescription.Checked = controller.PrimeWebSettings.ForceDescription;
				checkBoxWebCanHideFullPercentWarning.Checked = controller.PrimeWebSettings.CanHideFullPercentWarning;
				checkBoxWebCanHideOverBookedWarning.Checked = controller.PrimeWebSettings.CanHideOverBookedWarning;
				checkBoxWebCanHideHadRunningTimerWarning.Checked = controller.PrimeWebSettings.CanHideHadRunningTimerWarning;
				checkBoxWebCanHideSplitOldRunningTimerQuestion.Checked = controller.PrimeWebSettings.CanHideSplitOldRunningTimerQuestion;
				// The come and leave editors show the configured delays and their maximums taken
				// from the web settings.
				ultraNumericEditorComeDefault.Value = controller.PrimeWebSettings.FirstCreatedBookingCreatesComeDelay;
				ultraNumericEditorLeaveDefault.Value = controller.PrimeWebSettings.FinishDayCreatesLeaveDelay;
				ultraNumericEditorComeDefaultMax.Value = controller.PrimeWebSettings.ComeDefaultMax;
				ultraNumericEditorLeaveDefaultMax.Value = controller.PrimeWebSettings.LeaveDefaultMax;

				ultraNumericEditorRedMineId.Value = Employee.RedMineId;
				ultraNumericEditorBlueAntId.Value = Employee.BlueAntId;
				// Shows the timestamp followed by "von" and the creator's description, or " --- "
				// when no create date is stored; the modified label below works the same way.
				labelCreatedAt.Text = Employee.CreateDate.HasValue ? $"{Employee.CreateDate} von {CacheManager.Instance.GetEmployeeDescription(Employee.CreatedBy)}" : " --- ";
				labelModifiedAt.Text = Employee.LastModifyDate.HasValue ? $"{Employee.LastModifyDate} von {CacheManager.Instance.GetEmployeeDescription(Employee.ChangedBy)}" : " --- ";


				// The travel-cost lists are filled only when the travel costs module is enabled
				// and the current user may edit travel settings for employees. Otherwise their
				// contents are left untouched.
				if (CacheManager.Instance.PrimeSettings.ModuleTravelCosts &&
					CacheManager.Instance.UserInfo.CanEditTravelEmployeeSettings)
				{
					// The shared ItemChecked handler is detached before filling, so setting
					// Checked programmatically below does not run it.
					listViewCheckEmployees.ItemChecked -= ListViewCheckEmployeesItemChecked;
					listViewRegulationEmployees.ItemChecked -= ListViewCheckEmployeesItemChecked;

					listViewCheckEmployees.Clear();
					foreach (var candidate in controller.ValidCheckEmployees)
					{
						// An employee is never offered as their own travel-cost checker.
						if (candidate.Id == controller.Employee.Id)
						{
							continue;
						}

						listViewCheckEmployees.Items.Add(CacheManager.Instance.GetEmployeeDescription(candidate.Id));
						// The new item is always the last one, at Count - 1, and its Tag keeps the
						// employee id for the handler to read.
						listViewCheckEmployees.Items[listViewCheckEmployees.Items.Count - 1].Tag = candidate.Id;
						// The item is checked when any stored confirmer has this candidate's id. A
						// duplicate confirmer entry only sets Checked to true again.
						foreach (var confirmer in controller.TravelCostsCheckEmployee)
						{
							if (confirmer.ConfirmerEmployeeId != candidate.Id)
							{
								continue;
							}

							listViewCheckEmployees.Items[listViewCheckEmployees.Items.Count - 1].Checked = true;
						}
					}

					listViewRegulationEmployees.Clear();
					// The regulation list is built the same way, from valid regulators and the
					// stored TravelCostsRegulateEmployee entries.
					foreach (var candidate in controller.ValidRegulateEmployees)
					{
						if (candidate.Id == controller.Employee.Id)
						{
							continue;
						}

						listViewRegulationEmployees.Items.Add(CacheManager.Instance.GetEmployeeDescription(candidate.Id));
						listViewRegulationEmployees.Items[listViewRegulationEmployees.Items.Count - 1].Tag = candidate.Id;
						foreach (var regulator in controller.TravelCostsRegulateEmployee)
						{
							if (regulator.RegulatorEmployeeId != candidate.Id)
							{
								continue;
							}

							listViewRegulationEmployees.Items[listViewRegulationEmployees.Items.Count - 1].Checked = true;
						}
					}

					// Detaching before attaching leaves both lists with exactly one subscription
					// to the shared handler, even if one was already present.
					listViewCheckEmployees.ItemChecked -= ListViewCheckEmployeesItemChecked;
					listViewRegulationEmployees.ItemChecked -= ListViewCheckEmployeesItemChecked;
					listViewCheckEmployees.ItemChecked += ListViewCheckEmployeesItemChecked;
					listViewRegulationEmployees.ItemChecked += ListViewCheckEmployeesItemChecked;
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
		
		/// <summary>
		/// Sorts holiday settings by Year and the contract and work-time grids by ValidFrom, all
		/// descending so the newest entry is on top, and then resizes their columns to fit.
		/// </summary>
		void RefreshSort()
		{
			try
			{
				employeeHolidaySettingsGrid.SetSorting("Year", ListSortDirection.Descending, false);
				employeeContractSettingsGrid.SetSorting("ValidFrom", ListSortDirection.Descending, false);
				employeeWorkTimeSettingsGrid.SetSorting("ValidFrom", ListSortDirection.Descending, false);

				employeeHolidaySettingsGrid.RefreshSort();
				employeeHolidaySettingsGrid.PerformAutoSizeAll();
				employeeContractSettingsGrid.RefreshSort();
				employeeContractSettingsGrid.PerformAutoSizeAll();
				employeeWorkTimeSettingsGrid.RefreshSort();
				employeeWorkTimeSettingsGrid.PerformAutoSizeAll();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
		
		/// <summary>
		/// Opens the holiday settings form for the grid's active item, with false meaning it edits
		/// an existing entry. The form's return value is ignored here, and the edited item is
		/// scrolled back into view afterwards.
		/// </summary>
		void EditCurrentHolidaySetting(object sender, RoutedEventArgs routedEventArgs)
		{
			try
			{
				if (employeeHolidaySettingsGrid.ActiveDataItem != null)
				{
					App.MyMainWindow.ShowFormEmployeeHolidaySetting((EmployeeHolidaySettings) employeeHolidaySettingsGrid.ActiveDataItem, controller, false);
					employeeHolidaySettingsGrid.GridBringDataItemIntoView(employeeHolidaySettingsGrid.ActiveDataItem, true);
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
		
		/// <summary>
		/// Uses ActiveItem and does nothing when no row is active. The cast to the settings type
		/// passes null through unchanged, so the null check still applies.
		/// </summary>
		void DeleteCurrentHolidaySetting(object sender, System.Windows.RoutedEventArgs e)
		{
			try
			{
				var selectedItem = (EmployeeHolidaySettings) employeeHolidaySettingsGrid.ActiveItem;
				if (selectedItem != null)
				{
					// The entry is recorded in the controller's deleted list before it leaves the
					// live list, so the controller keeps a reference to it. No confirmation is
					// asked for.
					controller.DeletedEmployeeHolidaySettings.Add(selectedItem);
					controller.EmployeeHolidaySettings.Remove(selectedItem);
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
		
		/// <summary>
		/// Prepares a new holiday setting with a fresh Guid, this dialog's employeeId and the
		/// current year, and opens the form in create mode with true.
		/// </summary>
		void ButtonAddHolidaySettingClick(object sender, EventArgs e)
		{
			try
			{
				EmployeeHolidaySettings holidaySetting = new EmployeeHolidaySettings();
				holidaySetting.Id = Guid.NewGuid();
				holidaySetting.EmployeeId = employeeId;
				holidaySetting.Year = DateTime.Now.Year;

				// Only a true result adds the entry; after a cancel the object is simply dropped.
				// After adding, the entry is made active, scrolled into view and re-sorted, so it
				// lands at its year position.
				if (App.MyMainWindow.ShowFormEmployeeHolidaySetting(holidaySetting, controller, true))
				{
					controller.EmployeeHolidaySettings.Add(holidaySetting);
					employeeHolidaySettingsGrid.ActiveDataItem = holidaySetting;
					employeeHolidaySettingsGrid.GridBringDataItemIntoView(holidaySetting, true);
					RefreshSort();
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
		
		/// <summary>
		/// Same as holiday editing, but it opens the contract settings form for the active contract
		/// row.
		/// </summary>
		void EditCurrentContractSetting(object sender, RoutedEventArgs routedEventArgs)
		{
			try
			{
				if (employeeContractSettingsGrid.ActiveDataItem != null)
				{
					App.MyMainWindow.ShowFormEmployeeContractSetting((EmployeeContractSettings) employeeContractSettingsGrid.ActiveDataItem, controller, false);
					employeeContractSettingsGrid.GridBringDataItemIntoView(employeeContractSettingsGrid.ActiveDataItem, true);
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
		
		/// <summary>
		/// Moves the active contract setting into DeletedEmployeeContractSettings and removes it
		/// from the live list. It does nothing when no row is active.
		/// </summary>
		void DeleteCurrentContractSetting(object sender, System.Windows.RoutedEventArgs e)
		{
			try
			{
				var selectedItem = (EmployeeContractSettings) employeeContractSettingsGrid.ActiveItem;
				if (selectedItem != null)
				{
					controller.DeletedEmployeeContractSettings.Add(selectedItem);
					controller.EmployeeContractSettings.Remove(selectedItem);
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
		
		/// <summary>
		/// A new contract defaults to starting today, with the time part removed through Date. It
		/// is added, activated and re-sorted only when the form returns true.
		/// </summary>
		void ButtonAddContractSettingClick(object sender, EventArgs e)
		{
			try
			{
				EmployeeContractSettings contractSetting = new EmployeeContractSettings();
				contractSetting.Id = Guid.NewGuid();
				contractSetting.EmployeeId = employeeId;
				contractSetting.ValidFrom = DateTime.Now.Date;

				if (App.MyMainWindow.ShowFormEmployeeContractSetting(contractSetting, controller, true))
				{
					controller.EmployeeContractSettings.Add(contractSetting);
					employeeContractSettingsGrid.ActiveDataItem = contractSetting;
					employeeContractSettingsGrid.GridBringDataItemIntoView(contractSetting, true);
					RefreshSort();
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
		
		/// <summary>
		/// Opens the work-time form for the active work-time row and scrolls it back into view; the
		/// form's result is not checked.
		/// </summary>
		void EditCurrentWorkTimeSetting(object sender, RoutedEventArgs routedEventArgs)
		{
			try
			{
				if (employeeWorkTimeSettingsGrid.ActiveDataItem != null)
				{
					App.MyMainWindow.ShowFormEmployeeWorkTimeSetting((EmployeeWorkTimeSettings) employeeWorkTimeSettingsGrid.ActiveDataItem, controller, false);
					employeeWorkTimeSettingsGrid.GridBringDataItemIntoView(employeeWorkTimeSettingsGrid.ActiveDataItem, true);
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
		
		/// <summary>
		/// Follows the same delete pattern for work-time settings, recording the entry in
		/// DeletedEmployeeWorkTimeSettings before removing it from the live list.
		/// </summary>
		void DeleteCurrentWorkTimeSetting(object sender, System.Windows.RoutedEventArgs e)
		{
			try
			{
				var selectedItem = (EmployeeWorkTimeSettings) employeeWorkTimeSettingsGrid.ActiveItem;
				if (selectedItem != null)
				{
					controller.DeletedEmployeeWorkTimeSettings.Add(selectedItem);
					controller.EmployeeWorkTimeSettings.Remove(selectedItem);
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
	}
}
