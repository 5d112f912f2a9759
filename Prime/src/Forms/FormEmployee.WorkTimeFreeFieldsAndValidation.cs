/*
 * Handles several parts of the employee dialog: adding a work-time setting through a separate
 * dialog, falling back to plain system colors when themed tabs are off, copying free-text fields
 * into the employee, and showing controller validation results as warning icons on tabs. Most
 * handlers wrap their work in a try block whose catch reports the exception through
 * Globals.HandleException and then closes the form. The validation methods only read results from
 * the controller and write to the UI, meaning field back colors and tab images.
 * ValidateCostAndPrice and ValidateVacationStart both set the image of the Accounting tab, so
 * whichever runs last decides what is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Prime.Client.Properties;
using Prime.Client.Resources.ResourceHelper;
using Prime.Controller;
using Prime.Entities;

namespace Prime.Client.Forms
{
	/// <summary>
	/// Employee Form.
	/// </summary>
	public partial class FormEmployee : BaseDialog
	{
		/// <summary>
		/// Handler for adding work time setting
		/// </summary>
		private void ButtonAddWorkTimeSettingClick(object sender, EventArgs e)
		{
			// Eight hours are preset for Monday through Friday only; Saturday and Sunday are not
			// assigned here.
			const decimal hours = 8;
			try
			{
				// get new
				var newSetting = new EmployeeWorkTimeSettings
				{
					Id = Guid.NewGuid(),
					EmployeeId = employeeId,
					ValidFrom = DateTime.Now.Date,
					Monday = hours,
					Tuesday = hours,
					Wednesday = hours,
					Thursday = hours,
					Friday = hours,
					ShowFreedaysInCalender = true
				};


				// store new into controller
				if (App.MyMainWindow.ShowFormEmployeeWorkTimeSetting(newSetting, controller, true))
				{
					// The setting joins the controller's collection only when the dialog returns
					// true; after a cancel, the new object is dropped and the list is unchanged.
					controller.EmployeeWorkTimeSettings.Add(newSetting);
					// Selects the new row and scrolls it into view so the user sees what was
					// added.
					employeeWorkTimeSettingsGrid.ActiveDataItem = newSetting;
					employeeWorkTimeSettingsGrid.GridBringDataItemIntoView(newSetting, true);
					RefreshSort();
				}
			} // try
			catch (Exception exc)
			{ Globals.HandleException(exc, "", false); Close(); }
		}

		#region - set tab style -
		/**
		 * <summary>Set styles of controls , ...</summary>
		 */
		private void SetTabStyle()
		{
			try
			{
				// Plain colors are applied when either the user setting disables themed tabs or
				// themes are disabled globally; otherwise this method changes nothing and the
				// themed look stays.
				if (!UserSettings.Default.UseThemedTabControls || !Globals.ThemesEnabled)
				{
					// pozadí kontrolních skupin na uživatelské záložce
					var standardBackColor = SystemColors.Control;
					ultraTabControl.BackColor = standardBackColor;
					// The client area and the privileges control stop drawing themed backgrounds
					// so the SystemColors.Control back color set on them actually shows.
					ultraTabControl.ClientAreaAppearance.ThemedElementAlpha = Alpha.Transparent;
					employeePrivilegesControl1.UseThemedClientArea = false;

					groupBox1.BackColor = standardBackColor;
					groupBoxAbsence.BackColor = standardBackColor;
					groupBoxFinish.BackColor = standardBackColor;
					groupBoxWebPriviledges.BackColor = standardBackColor;
					groupBoxAddress.BackColor = standardBackColor;
					
					groupBoxCostPrice.BackColor = standardBackColor;
					groupBoxGeneralMore.BackColor = standardBackColor;
					groupBoxLogin.BackColor = standardBackColor;
					groupBoxName.BackColor = standardBackColor;
					groupBoxPersonelData.BackColor = standardBackColor;
					groupBoxPersonelDataNotice.BackColor = standardBackColor;
					groupBoxPrivilegeTemplates.BackColor = standardBackColor;
					groupBoxWorkTime.BackColor = standardBackColor;
					employeePrivilegesControl1.BackColor = standardBackColor;
				}

			} // try
			catch (Exception exc)
			{ Globals.HandleException(exc, "", false); Close(); }
		}
		#endregion

		#region - handlers for text fields with free text -
		/// <summary>
		/// Each free-field handler copies its text box into the matching Employee property when
		/// focus leaves the box, so edits are committed on leave, not on each keystroke.
		/// </summary>
		private void TextBoxFreeField1Leave(object sender, EventArgs e)
		{
			try
			{
				Employee.FreeField1 = textBoxFreeField1.Text;
			} // try
			catch (Exception exc)
			{ Globals.HandleException(exc, "", false); Close(); }
		}
		private void TextBoxFreeField2Leave(object sender, EventArgs e)
		{
			try
			{
				Employee.FreeField2 = textBoxFreeField2.Text;
			} // try
			catch (Exception exc)
			{ Globals.HandleException(exc, "", false); Close(); }
		}
		private void TextBoxFreeField3Leave(object sender, EventArgs e)
		{
			try
			{
				Employee.FreeField3 = textBoxFreeField3.Text;
			} // try
			catch (Exception exc)
			{ Globals.HandleException(exc, "", false); Close(); }
		}
		private void TextBoxFreeField4Leave(object sender, EventArgs e)
		{
			try
			{
				Employee.FreeField4 = textBoxFreeField4.Text;
			} // try
			catch (Exception exc)
			{ Globals.HandleException(exc, "", false); Close(); }
		}
		private void TextBoxFreeField5Leave(object sender, EventArgs e)
		{
			try
			{
				Employee.FreeField5 = textBoxFreeField5.Text;
			} // try
			catch (Exception exc)
			{ Globals.HandleException(exc, "", false); Close(); }
		}
		#endregion

		#region - kontroly -
		/// <summary>
		/// <para>Metoda volá kontroly a metody pro zbarvení tabů,
		/// které mají vlastní kontroly.</para>
		/// <para>Metoda nevrací hodnotu, neboť důsledek kontrol je zobrazení 
		/// warning ikon.</para>
		/// </summary>
		private void ValidateAll()
		{
			try
			{
				// Each call sets the icon of its own tab; nothing is returned, and the outcome is
				// visible only as colors and icons.
				ValidateUserName();
				ValidateCostAndPrice();
				ValidateTimeEntryStartDate();
			} // try
			catch (Exception exc)
			{ Globals.HandleException(exc, "", false); Close(); }
		}

		/// <summary>
		/// Validace nákladů a ceny (UI).
		/// </summary>
		private void ValidateCostAndPrice()
		{
			try
			{
				// Both checks must pass to clear the icon; if ValidateCost returns false, && skips
				// ValidatePrice and Warning16 is shown.
				ultraTabControl.Tabs["Accounting"].Appearance.Image = controller.ValidateCost() && controller.ValidatePrice()
																		? null
																		: ResourceHelper.GetImage("Warning16");
			} // try
			catch (Exception exc)
			{ Globals.HandleException(exc, "", false); Close(); }
		}
		/// <summary>
		/// Validace a provede úpravu zobrazení.
		/// </summary>
		private void ValidateUserName()
		{
			try
			{
				// On success the normal window color and an empty General tab icon are restored;
				// on failure the Info color highlights the user name box and the tab shows
				// Warning16.
				if (controller.ValidateUserName())
				{
					textBoxUserName.BackColor = SystemColors.Window;
					ultraTabControl.Tabs["General"].Appearance.Image = null;
				}
				else
				{
					textBoxUserName.BackColor = SystemColors.Info;
					ultraTabControl.Tabs["General"].Appearance.Image = ResourceHelper.GetImage("Warning16");
				}
			} // try
			catch (Exception exc)
			{ Globals.HandleException(exc, "", false); Close(); }
		}
		/// <summary>
		/// Provede úpravu zobrazení.
		/// </summary>
		private void ValidateVacationStart()
		{
			try
			{
				// Resets the editor color and clears the Accounting icon without any check, which
				// also removes a warning set there by ValidateCostAndPrice.
				ultraDateTimeEditorVacationStart.BackColor = SystemColors.Window;
				ultraTabControl.Tabs["Accounting"].Appearance.Image = null;
			} // try
			catch (Exception exc)
			{ Globals.HandleException(exc, "", false); Close(); }
		}
		/// <summary>
		/// Validace a provede úpravu zobrazení.
		/// </summary>
		private void ValidateTimeEntryStartDate()
		{
			try
			{
                // Same pattern as ValidateUserName, applied to the time-records start editor and
                // the TimeRecords tab.
                if (controller.ValidateTimeEntryStartDate())
                {
                    dateTimeEditorTimeRecordsStart.BackColor = SystemColors.Window;
                    ultraTabControl.Tabs["TimeRecords"].Appearance.Image = null;
                }
                else
                {
                    dateTimeEditorTimeRecordsStart.BackColor = SystemColors.Info;
                    ultraTabControl.Tabs["TimeRecords"].Appearance.Image = ResourceHelper.GetImage("Warning16");
                }
			} // try
			catch (Exception exc)
			{ Globals.HandleException(exc, "", false); Close(); }
		}
		#endregion

		#region - handlery -
		private void ComboBoxCompanyDivisionSelectedValueChanged(object sender,
																 EventArgs e)
		{
			try
			{
				// The cast unboxes SelectedValue; if it is null or not a Guid the cast throws, for
				// example a NullReferenceException on null, and the catch closes the form.
				Employee.CompanyDivisionId =
					(Guid)comboBoxCompanyDivision.SelectedValue;
			} // try
			catch (Exception exc)
			{ Globals.HandleException(exc, "", false); Close(); }
		}
		#endregion

		// Save current employee`s privileges as employee`s privilege template

		/// <summary>
		/// UI handler
		/// </summary>
		void OnLinkLabelTemplateSaveClick(object sender, EventArgs e)
		{
			// Opens the template form in save mode; its result is ignored and no controls are
			// refreshed afterwards.
			App.MyMainWindow.ShowEmployeePrivilegeTemplateForm(Employee, false);
		}

		// Import employee`s privileges from another employee template - target is current employee

		/// <summary>
		/// UI handler
		/// </summary>
		void OnLinkLabelTemplateImportClick(object sender, EventArgs e)
		{
			// Import mode; only when the dialog returns true are the privilege controls, general
			// properties, control states and enabled states refreshed, in that order. This handler
			// has no try block, so exceptions reach the caller.
			if (App.MyMainWindow.ShowEmployeePrivilegeTemplateForm(Employee, true))
			{
				employeePrivilegesControl1.RefreshControls();
				SetControlPropertiesGeneral();
				RefreshControlStates();
				employeePrivilegesControl1.SetControlsEnabled();
			}
		}

		#region - Cleanup -
		/// <summary>
		/// Dispose form
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The designer's component container is disposed only on an explicit dispose and when
			// it exists; base.Dispose runs in every case.
			if(disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion
	} // class
} // namespace
