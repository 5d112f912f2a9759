using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
  using Prime.Client.WebService;

  using Infragistics.Win;
  using Infragistics.Win.UltraWinToolbars;
  using Infragistics.Win.UltraWinTabControl;
  using Prime.Client.Caching;
  using Prime.CacheInterfaces;
  using Prime.Common;
  using Prime.DataObjects;
  using Prime.Entities;

namespace Prime.Client.Forms
{
  public partial class FormEmployee : BaseDialog
  {
    protected override bool OnSave()
    {
      try
      {
        if (!controller.CanSave())
        {
          // The index shown is CurrentIndex minus one.
          MessageBox.Show("Die Änderungen können nicht gespeichert werden da der zu vergebende Index (" +
              (controller.EmployeeNumberDetailsData.CurrentIndex - 1) + ") die maximal mögliche Anzahl von Zeichen für Mitarbeiternummern überschreiten würde!", "Maximale Anzahl Zeichen überschritten!", MessageBoxButtons.OK,
          MessageBoxIcon.Error);

          return false;
        }

        if (HasChanges)
        {
          if (!this.ValidateEmail(this.Employee.EmailAddress))
          {
            return false;
          }

          // isRecall is true only on the second pass started by the NewNumber branch. That pass
          // skips the consistency warnings and the rebuild of the travel-cost lists, because the
          // first pass already did both.
          if (!isRecall)
          {
          if (controller.Employee.TimeRecordsStart != null)
          {
            if (controller.EmployeeContractSettings.Count == 0)
            {
              MessageBox.Show("Wenn Sie ein Datum für'Buchungen ab' setzen," + Environment.NewLine +
                              "sollten Sie Vertragsregeln für dieses Datum konfigurieren!",
                "Keine Vertragsregeln", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
              DateTime lowestEmployeeContractDate = controller.GetLowestEmployeeContractDate();

              if (lowestEmployeeContractDate != controller.Employee.TimeRecordsStart)
              {
                // Only a lowest rule date later than TimeRecordsStart warns. Rules that start
                // before TimeRecordsStart pass silently.
                if (lowestEmployeeContractDate > controller.Employee.TimeRecordsStart)
                {
                  MessageBox.Show($"Wenn Sie ein Datum für'Buchungen ab' ({controller.Employee.TimeRecordsStart.Value.ToShortDateString()}) gesetzt haben," + Environment.NewLine +
                                  $"sollte diesees nicht kleiner als das Datum ihrer letzten Vertragsregel ({lowestEmployeeContractDate.ToShortDateString()}) sein!",
                    "Unstimmigkeit", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
              }
            }
          }
          else
          {
            if (controller.EmployeeContractSettings.Count != 0)
            {
              MessageBox.Show("Wenn Sie Vertragsregelden definitieren," + Environment.NewLine + "sollten Sie ein Datum für'Buchungen ab' setzen!", "Kein 'Buchungen ab'",
              MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }

          if (controller.Employee.TimeRecordsStart != null)
          {
            if (controller.EmployeeWorkTimeSettings.Count == 0)
            {
              MessageBox.Show("Wenn Sie ein Datum für 'Buchungen ab' setzen," + Environment.NewLine + "sollten Sie Arbeitszeitregeln für dieses Datum konfigurieren!",
              "Keine Arbeitszeitregeln", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
              DateTime lowestEmployeeWorkTimeDate = controller.GetLowestEmployeeWorkTimeDate();

              if (lowestEmployeeWorkTimeDate != controller.Employee.TimeRecordsStart)
              {
                if (lowestEmployeeWorkTimeDate > controller.Employee.TimeRecordsStart)
                {
                  MessageBox.Show($"Wenn Sie ein Datum für 'Buchungen ab' ({controller.Employee.TimeRecordsStart.Value.ToShortDateString()}) gesetzt haben," + Environment.NewLine +
                                  $"sollte diesees nicht kleiner als das Datum ihrer letzten Arbeitszeitregel ({lowestEmployeeWorkTimeDate.ToShortDateString()}) sein!",
                    "Unstimmigkeit", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
              }
            }
          }
          else
          {
            if (controller.EmployeeWorkTimeSettings.Count != 0)
            {
                MessageBox.Show("Wenn Sie Arbeitszeitregeln definitieren," + Environment.NewLine + "sollten Sie  ein Datum für'Buchungen ab' setzen!",
                "Kein 'Buchungen ab'", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }

          if (controller.Employee.VacationStart != null)
          {
            if (controller.EmployeeHolidaySettings.Count == 0)
            {
              MessageBox.Show("Wenn Sie ein Datum für'Urlaubsplanung ab' setzen," + Environment.NewLine +
                              "sollten Sie Urlaubsregeln für dieses Datum konfigurieren!",
                "Keine Urlaubsregeln", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
              // Holiday rules are compared by year only. A VacationStart anywhere in year Y with a
              // lowest rule year of Y gives no warning, while a lowest year of Y+1 does.
              int lowestEmployeeHolidayYear = controller.GetLowestEmployeeHolidayDate();

              if (lowestEmployeeHolidayYear != controller.Employee.VacationStart.Value.Year)
              {
                if (lowestEmployeeHolidayYear > controller.Employee.VacationStart.Value.Year)
                {
                  MessageBox.Show($"Wenn Sie ein Datum für 'Urlaubsplanung ab' ({controller.Employee.VacationStart.Value.ToShortDateString()}) gesetzt haben," + Environment.NewLine +
                                  $"sollte diesees nicht kleiner als das Jahr ihrer letzten Urlaubsregel ({lowestEmployeeHolidayYear}) sein!",
                    "Unstimmigkeit", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
              }
            }
          }
          else
          {
            if (controller.EmployeeHolidaySettings.Count != 0)
            {
              MessageBox.Show("Wenn Sie Urlaubsregeln definitieren," + Environment.NewLine + "sollten Sie auch ein Datum für'Urlaubsplanung ab' setzen!", "Kein 'Urlaubsplanung ab'",
              MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }

          // A new employee has no Id yet, so -1 is passed and no existing record is excluded from
          // the name check. A duplicate only warns; it does not block the save.
          if (WebServiceCache.EmployeeService.CheckName(controller.Employee.State == EntityState.New ? -1 : controller.Employee.Id, controller.Employee.FirstName, controller.Employee.LastName) == true)
          {
            MessageBox.Show(this,
              "Achtung!\nDer angegebene Vorname sowie Nachname wird bereits verwendet.", "Doppelte Namen",
              MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
          }

          if (CacheManager.Instance.PrimeSettings.ModuleTravelCosts
            && CacheManager.Instance.UserInfo.CanEditTravelEmployeeSettings)
          {
            // Cleared and rebuilt from the checked items so that unchecked entries drop out. Each
            // item's Tag must hold a boxed int employee Id, otherwise the unboxing cast throws
            // into the outer catch.
            this.controller.TravelCostsCheckEmployee.Clear();
            foreach (ListViewItem item in listViewCheckEmployees.Items)
            {
              if (item.Checked)
              {
                this.controller.TravelCostsCheckEmployee.Add(new TravelConfirmersData()
                {
                  ConfirmerEmployeeId = (int)item.Tag,
                  EmployeeId = this.controller.Employee.Id
                });
              }
            }

            this.controller.TravelCostsRegulateEmployee.Clear();
            foreach (ListViewItem item in listViewRegulationEmployees.Items)
            {
              if (item.Checked)
              {
                this.controller.TravelCostsRegulateEmployee.Add(new TravelRegulatorsData()
                {
                  RegulatorEmployeeId = (int)item.Tag,
                  EmployeeId = this.controller.Employee.Id
                });
              }
            }

            this.controller.Employee.CanCreateTravels = checkBoxCreateTravelcosts.Checked;
            this.controller.Employee.CanConfirmTravels = checkBoxAcceptTravelcosts.Checked;
            this.controller.Employee.CanRegulateTravels = checkBoxRegulateTravelcosts.Checked;
            this.controller.Employee.CanEditTravelEmployeeSettings = checkBoxEditEmployeeSettings.Checked;
            this.controller.Employee.CanEditTravelSettings = checkBoxEditSettings.Checked;
          }
          }

          // Reset before Save so that a later, user-started save runs the checks again. The
          // NewNumber branch sets it back to true just before recursing.
          isRecall = false;

          InsertResultType result = controller.Save(CacheManager.Instance.UserInfo.Id);
          switch (result)
          {
            // Another employee took the number while this dialog was open. Reload the number data
            // from the service and keep a clone as the new unmodified baseline before computing
            // the next number.
            case InsertResultType.NewNumber:
              controller.EmployeeNumberDetailsData = WebServiceCache.PrimeSettingsService.GetEmployeeNumberData();

              controller.originalEmployeeNumberDetailsData = (EmployeeNumberDetailsData)controller.EmployeeNumberDetailsData.Clone();

              var newEmployeeNumber = controller.Employee.GetMyNumber(controller.EmployeeNumberDetailsData, controller.PrimeSettings.GetInternalData());

              // The condition short-circuits. If the number is not editable, the new number is
              // always applied and the user only gets a notice. If it is editable, the user
              // decides, and "No" keeps the current number.
              if (!CacheManager.Instance.PrimeSettings.AutoIncreasedEmployeeNumberIsEditable || MessageBox.Show(this, "Achtung, seitdem Sie diesen Dialog geöffnet haben wurden bereits weitere Mitarbeiter angelegt.\nMöchten Sie die momentan vergebene Nummer '" + controller.Employee.Number + "' auf '"+newEmployeeNumber+" anpassen?",
              "Nummer ändern!", MessageBoxButtons.YesNo,
              MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
              {
                if (!CacheManager.Instance.PrimeSettings.AutoIncreasedEmployeeNumberIsEditable)
                {
                  MessageBox.Show(this, "Achtung, seitdem Sie diesen Dialog geöffnet haben wurden bereits weitere Mitarbeiter angelegt.\nDie momentan vergebene Nummer '" + controller.Employee.Number + "' wird auf '" + newEmployeeNumber + " angepasst?",
"Nummer geändert!", MessageBoxButtons.OK,
MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                controller.Employee.Number = newEmployeeNumber;
              }

              // Advanced whether or not the number was replaced. Each retry runs CanSave again at
              // the top, so repeated NewNumber results stop once CanSave fails.
              controller.EmployeeNumberDetailsData.CurrentIndex++;
              isRecall = true;
              // The recursive call returns its own result. It only reaches controller.Save again
              // while HasChanges is still true; otherwise it returns true.
              return this.OnSave();
            case InsertResultType.Success:
              numberChanged = false;
              this.controller.MustReset = false;
              SavedChanges = true;

              // The employee-changed handler is detached while privileges are applied and controls
              // are re-enabled, so these form updates are not reported as edits. It is reattached
              // right after.
              controller.UnRegisterEmployeeChangedEventHandler();

              employeePrivilegesControl1.ApplyPrivileges();
              employeePrivilegesControl1.SetControlsEnabled();

              controller.RegisterEmployeeChangedEventHandler();

              SetControlPropertiesGeneral();

              this.RefreshSort();

              // Only the Success path returns the base result.
              return base.OnSave();
            case InsertResultType.DuplicateBlueAntId:

              MessageBox.Show(this,
                "Die angegebene BlueAnt Id ist bereits verwendet.", "Doppelte BlueAnt Id", MessageBoxButtons.OK,
                MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
              break;
            case InsertResultType.DuplicateRedMineId:

              MessageBox.Show(this,
                "Die angegebene RedMine Id ist bereits verwendet.", "Doppelte RedMine Id",
                MessageBoxButtons.OK, MessageBoxIcon.Stop,
                MessageBoxDefaultButton.Button1);
              break;
            case InsertResultType.InvaliData:

              MessageBox.Show(this,
                "Der angegebene Benutzername ist nicht gültig.", "Benutzername ungültig",
                MessageBoxButtons.OK, MessageBoxIcon.Stop,
                MessageBoxDefaultButton.Button1);
              break;
            case InsertResultType.NameNotUnique:

              MessageBox.Show(this,
                "Der angegebene Benutzername wird bereits verwendet.",
                "Benutzername ungültig", MessageBoxButtons.OK,
                MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
              break;
          }

          // Duplicate-id, invalid-data and name results, as well as any unlisted result, keep the
          // dialog open.
          return false;
        }

        // Without changes, neither controller.Save nor base.OnSave is called.
        return true;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }

      return false;
    }

    private void ApplyUserPrivileges()
    {
      try
      {
        //print
        checkBoxCanPrint.Visible = true;

        checkBoxCanCustomPrint.Visible = CacheManager.Instance.PrimeSettings.ModuleGarritix;

        //impersonation
        this.employeeAssignmentStateControlImpersonate.Visible = CacheManager.Instance.PrimeSettings.UseImpersonation || CacheManager.Instance.PrimeSettings.ModuleBlueAnt;
        this.checkBoxCanImpersonate.Visible = CacheManager.Instance.PrimeSettings.UseImpersonation;

        checkBoxAnonymousAbsences.Visible = true;

        this.checkBoxWebCanSeeIsService.Visible = CacheManager.Instance.PrimeSettings.EntryService;

        this.checkBoxWebCanEditIsService.Visible = CacheManager.Instance.PrimeSettings.EntryService;

        this.checkBoxAutoFinishDays.Visible = true;

        this.ultraNumericEditorRedMineId.Visible = CacheManager.Instance.PrimeSettings.ModuleRedMine;
        this.labelRedMineId.Visible = CacheManager.Instance.PrimeSettings.ModuleRedMine;

        this.ultraNumericEditorBlueAntId.Visible = CacheManager.Instance.PrimeSettings.ModuleBlueAnt;
        this.labelBlueAnt.Visible = CacheManager.Instance.PrimeSettings.ModuleBlueAnt;

        EmployeePrivileges privileges = CacheManager.Instance.UserInfo.Privileges;

        // The General tab depends on the password privilege, not on a general edit privilege.
        this.ultraTabControl.Tabs["General"].Visible = privileges.EditEmployeePassword;

        this.ultraTabControl.Tabs["Accounting"].Visible = privileges.EditEmployeeAccountancy;
        this.ultraTabControl.Tabs["TimeRecords"].Visible = privileges.EditEmployeeTimeEntries;
        this.ultraTabControl.Tabs["Privileges"].Visible = privileges.EditEmployeePrivileges;
        this.ultraTabControl.Tabs["redmine"].Visible = CacheManager.Instance.PrimeSettings.ModuleRedMine || CacheManager.Instance.PrimeSettings.ModuleBlueAnt;
        // This tab is always hidden.
        this.ultraTabControl.Tabs["invisibles"].Visible = false;

        // The previously selected tab may now be hidden, so the first visible one is selected. If
        // no tab is visible, the selection stays as it was.
        foreach (Infragistics.Win.UltraWinTabControl.UltraTab tab in ultraTabControl.Tabs)
        {
          if (tab.Visible == true)
          {
            ultraTabControl.SelectedTab = tab;
            break;
          }
        }


        // The division combo and its label need all three settings.
        this.comboBoxCompanyDivision.Visible = CacheManager.Instance.PrimeSettings.UseCompanyDivisions && CacheManager.Instance.PrimeSettings.ModuleResourcePlanning && CacheManager.Instance.PrimeSettings.UseRessources;
        this.labelCompanyDivision.Visible = CacheManager.Instance.PrimeSettings.UseCompanyDivisions && CacheManager.Instance.PrimeSettings.ModuleResourcePlanning && CacheManager.Instance.PrimeSettings.UseRessources;
        this.checkBoxCanSeeSharePoint.Visible = CacheManager.Instance.PrimeSettings.UseSharePoint;

      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        // Every handler in this form reports the exception and then closes the dialog.
        this.Close();
      }
    }

    private void ListViewCheckEmployeesItemChecked(object sender, ItemCheckedEventArgs e)
    {
      try
      {
        controller.RaiseChanged();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void CheckBoxCreateTravelcostsCheckedChanged(object sender, EventArgs e)
    {
      try
      {
        controller.RaiseChanged();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void CheckBoxAutoFinishDaysCheckedChanged(object sender, EventArgs e)
    {
      try
      {
        this.Employee.AutoFinishDays = this.checkBoxAutoFinishDays.Checked;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void UltraNumericEditorBlueAntIdValueChanged(object sender, EventArgs e)
    {
      try
      {
        // DBNull becomes null before the cast. Any other value must be a boxed decimal, because
        // unboxing to decimal? accepts no other numeric type.
        Employee.BlueAntId = (decimal?)(this.ultraNumericEditorBlueAntId.Value is DBNull ? null : this.ultraNumericEditorBlueAntId.Value);
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void UltraNumericEditorRedMineIdValueChanged(object sender, EventArgs e)
    {
      try
      {
        // Same mapping as for BlueAnt, except that the editor value must be a boxed int.
        Employee.RedMineId = (int?)(this.ultraNumericEditorRedMineId.Value is DBNull ? null : this.ultraNumericEditorRedMineId.Value);
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnCheckBoxShowCustomerInformationsInWebCheckedChanged(object sender, EventArgs e)
    {
      try
      {
        this.controller.PrimeWebSettings.ShowCustomerInformations = this.checkBoxShowCustomerInformations.Checked;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnCheckBoxShowProjectInformationsInWebCheckedChanged(object sender, EventArgs e)
    {
      try
      {
        this.controller.PrimeWebSettings.ShowProjectInformations = this.checkBoxShowProjectInformations.Checked;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnCheckBoxShowTaskInformationsInWebCheckedChanged(object sender, EventArgs e)
    {
      try
      {
        this.controller.PrimeWebSettings.ShowProjectTaskInformations = this.checkBoxShowProjectTaskTaskInformations.Checked;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnCheckBoxTimeRecordsDisableCheckedChanged(object sender, EventArgs e)
    {
      try
      {
        // Inverted: a checked box means web access is not disabled.
        this.Employee.Privileges.DisableWeb = !this.checkBoxTimeRecordsDisable.Checked;
        this.RefreshControlStates();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnCheckBoxTimeRecordsMissingNotificationCheckedChanged(object sender, EventArgs e)
    {
      try
      {
        this.Employee.TimeEntryMissingTimeRecordsNotification = this.checkBoxTimeRecordsMissingNotification.Checked;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnCheckBoxTimeRecordsViewCustomersCheckedChanged(object sender, EventArgs e)
    {
      try
      {
        this.Employee.TimeEntryViewCustomers = this.checkBoxTimeRecordsViewCustomers.Checked;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void JalvetixDataChanged(object sender, EventArgs e)
    {
      // The material number is copied only when all four travel-cost settings are on.
      if ((CacheManager.Instance.PrimeSettings.UseTravelCostsExport) &&
        CacheManager.Instance.PrimeSettings.UseTravelCosts
        && CacheManager.Instance.PrimeSettings.ModuleTravelCosts
        && (CacheManager.Instance.PrimeSettings.ModuleTravelCostsExport))
      {
        this.controller.Employee.TravelMaterialNumber = this.textBoxMaterialNumber.Text;


        var username = controller.Employee.UserName;
        // UserName ends up unchanged. The two assignments only send it through the setter twice,
        // and the second value differs from the first, so the setter runs even if it ignores equal
        // values.
        controller.Employee.UserName = username+"2";
        controller.Employee.UserName = username;

}
    }

    private void OnRadionButtonEmployeeTypeRegularEmployeeChange(object sender, EventArgs e)
    {
      // Regular is tested first, then External. If neither is checked the type becomes Support,
      // and the value is stored as a byte.
      this.controller.Employee.EmployeeType = radioButtonEmployeeTypeRegularEmployee.Checked ? (byte)EmployeeType.RegularEmployee : (this.radioButtonEmployeeTypeExternalEmployee.Checked ? (byte)EmployeeType.ExternalEmployee : (byte)EmployeeType.SupportEmployee);

      RefreshControlStates();
    }

    private void OnControllerChanged(object sender, EventArgs e)
    {
      try
      {
        // Re-entrancy guard. UpdateCurrentInGrids, the sorting and the validation can raise
        // Changed again, and nested calls then only refresh the dialog buttons.
        if (!isUpdatingGrids)
        {
          isUpdatingGrids = true;
          controller.UpdateCurrentInGrids();

          this.employeeHolidaySettingsGrid.SetSorting("Year",ListSortDirection.Descending,false);
          this.employeeContractSettingsGrid.SetSorting("ValidFrom", ListSortDirection.Descending, false);
          this.employeeWorkTimeSettingsGrid.SetSorting("ValidFrom", ListSortDirection.Descending, false);

          ValidateCostAndPrice();
          RefreshSort();
          isUpdatingGrids = false;
        }
        // Runs on every change notification, including nested ones blocked by the guard.
        UpdateDialogButtons();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnDateTimeEditorVacationStartLeave(object sender, EventArgs e)
    {
      try
      {
        if (this.ultraDateTimeEditorVacationStart.Value != null)
        {
          // A non-null editor value is unboxed to DateTime; null clears VacationStart before
          // validation.
          this.Employee.VacationStart = (DateTime)this.ultraDateTimeEditorVacationStart.Value;
        }
        else
        {
          this.Employee.VacationStart = null;
        }

        this.ValidateVacationStart();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnDateTimeEditorTimeRecordsStartLeave(object sender, EventArgs e)
    {
      try
      {
        if (this.dateTimeEditorTimeRecordsStart.Value != null)
        {
          // Same handling as VacationStart, followed by the time-entry start validation.
          this.Employee.TimeRecordsStart = (DateTime)this.dateTimeEditorTimeRecordsStart.Value;
        }
        else
        {
          this.Employee.TimeRecordsStart = null;
        }

        this.ValidateTimeEntryStartDate();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnDepartmentSelectionTextBoxValueChanged(object sender, EventArgs e)
    {
      try
      {
        // A null value is ignored, so the previous DepartmentId stays.
        if (departmentSelectionTextBox.Value != null)
        {
          this.Employee.DepartmentId = (int)departmentSelectionTextBox.Value;

          RefreshBranchAndDepartmentTextBox();
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnEmployeeSelectionTextBoxAbsenceResponsibleDeputyValueChanged(object sender, EventArgs e)
    {
      try
      {
        this.Employee.ResponsibleEmployeeForAbsenceDeputy = employeeSelectionTextBoxAbsenceResponsibleDeputy.Value;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnEmployeeSelectionTextBoxAbsenceResponsibleValueChanged(object sender, EventArgs e)
    {
      try
      {
        this.Employee.ResponsibleEmployeeForAbsence = employeeSelectionTextBoxAbsenceResponsible.Value;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnTextBoxCityLeave(object sender, EventArgs e)
    {
      try
      {
        this.Employee.AddressCity = this.textBoxCity.Text;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnTextBoxEmailLeave(object sender, EventArgs e)
    {
      try
      {
        this.Employee.EmailAddress = this.textBoxEmail.Text;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnTextBoxFirstNameLeave(object sender, EventArgs e)
    {
      try
      {
        this.Employee.FirstName = this.textBoxFirstName.Text;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnTextBoxLastnameLeave(object sender, EventArgs e)
    {
      try
      {
        this.Employee.LastName = this.textBoxLastname.Text;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnTextBoxPasswordLeave(object sender, EventArgs e)
    {
      try
      {
        // MustReset is set only when the employee being edited is the logged-in user.
        if (this.Employee.Password != this.textBoxPassword.Text && controller.Employee.Id == CacheManager.Instance.UserInfo.Id)
        {
          this.controller.MustReset = true;
        }
        // Text equal to the eight-asterisk placeholder is never written to Password, so leaving
        // the field untouched keeps the stored password.
        if (this.textBoxPassword.Text != "********")
        {
          this.Employee.Password = this.textBoxPassword.Text;
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnTextBoxPhoneLeave(object sender, EventArgs e)
    {
      try
      {
        this.Employee.Phone = this.textBoxPhone.Text;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnTextBoxPositionTokenLeave(object sender, EventArgs e)
    {
      try
      {
        this.Employee.PositionToken = this.textBoxPositionToken.Text;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnTextBoxStreetLeave(object sender, EventArgs e)
    {
      try
      {
        this.Employee.AddressStreet = this.textBoxStreet.Text;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnTextBoxUserNameLeave(object sender, EventArgs e)
    {
      try
      {
        // Same rule as for the password: renaming the logged-in user sets MustReset.
        if (this.Employee.UserName != this.textBoxUserName.Text && controller.Employee.Id == CacheManager.Instance.UserInfo.Id)
        {
          this.controller.MustReset = true;
        }

        // Assigned before ValidateUserName so that validation sees the new value.
        this.Employee.UserName = this.textBoxUserName.Text;
        this.ValidateUserName();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnTextBoxUserTokenLeave(object sender, EventArgs e)
    {
      try
      {
        this.Employee.UserToken = this.textBoxUserToken.Text;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void OnTextBoxZipCodeLeave(object sender, EventArgs e)
    {
      try
      {
        this.Employee.AddressZipCode = this.textBoxZipCode.Text;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        this.Close();
      }
    }

    private void RefreshBranchAndDepartmentTextBox()
    {
      DepartmentData department = ((ICacheBase<int, DepartmentData>)CacheManager.Instance.DepartmentCache).Get(Employee.DepartmentId);
      BranchData branch = CacheManager.Instance.BranchCache.Get(department.BranchId);

      departmentSelectionTextBox.Value = Employee.DepartmentId;
      textBoxBranch.Text = branch.Name;
    }
  }
}
