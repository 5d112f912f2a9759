/*
 * Event handlers for the settings dialog that apply global defaults, renumber customers, employees
 * and projects in batch, preview reminder mails and test a SharePoint connection through the web
 * service and controller layers. Most batch actions first refuse to run while the dialog holds
 * unsaved changes, and some also refuse while any project is locked (CheckLockAndChanged). They
 * then confirm with the user, call a WebServiceCache service, and refresh the controller's number
 * details and control states. The list and property change handlers keep the controller's settings
 * in step with the grids and call UpdateDialogButtons so the dialog's buttons follow the edit
 * state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Infragistics.Controls.Menus;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors;
using Infragistics.Win.UltraWinGrid;
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging.Binary;

namespace Prime.Client.Forms
{
	public partial class FormSettings : BaseDialog
	{
		#region Events

		private void buttonApplyIsAccountableDefaultProduct_Click(object sender, EventArgs e)
		{
			// Stops here if settings are unsaved or any project is locked; the guard has already
			// told the user why.
			if (!CheckLockAndChanged())
			{
				return;
			}

			// The default button is Button2 (No), so pressing Enter does not overwrite anything.
			if (MessageBox.Show(this, "Möchten Sie wirklich die Vorgabe für Abrechenbar aller Produkte, sowie deren Projekte und Vorgänge überschreiben?",
				"Abrechenbar Vorgabe",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// Applies the default to products and their projects and tasks, per the prompt.
				WebServiceCache.CustomerService.UpdateIsAccountableDefault(CategoryData.Types.Product, this.checkBoxIsAccountableDefaultProduct.Checked);
				MakeReady();
			}
		}

		/// <summary>
		/// Same flow as the product handler, but brackets the service call with MakeWaiting and
		/// MakeReady.
		/// </summary>
		private void buttonApplyIsAccountableDefaultCustomer_Click(object sender, EventArgs e)
		{
			if (!CheckLockAndChanged())
			{
				return;
			}

			if (MessageBox.Show(this, "Möchten Sie wirklich die Vorgabe für Abrechenbar aller Kunden, sowie deren Projekte und Vorgänge überschreiben?",
				"Abrechenbar Vorgabe",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				MakeWaiting();
				// Applies the default to customers and their projects and tasks, per the prompt.
				WebServiceCache.CustomerService.UpdateIsAccountableDefault(CategoryData.Types.Customer, this.checkBoxIsAccountableDefaultCustomer.Checked);
				MakeReady();
			}
		}

		/// <summary>
		/// Returns true only when the dialog has no unsaved changes and the project service reports
		/// no locked projects. Unsaved changes are checked first, so the service is not called
		/// while edits are pending.
		/// </summary>
		private bool CheckLockAndChanged()
		{
			if (HasChanges)
			{
				MessageBox.Show(this,
				"Die Änderungen der Einstellungen müssen vor diesem Schritt gespeichert werden!",
				"Speichern",
				MessageBoxButtons.OK,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1);
				return false;
			}
			var lockedProjects = WebServiceCache.ProjectService.GetLockedProjects();
			// Any single locked project blocks the action; the count is not shown to the user.
			if (lockedProjects.Count > 0)
			{
				MessageBox.Show(this, "Bitte entsperren Sie erst alle Projekte", "Gesperrte Projekte",	MessageBoxButtons.OK,MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Rebuilds both accounting-state strings from scratch on every list change, as ids each
		/// followed by ';'. Example: state 1 visible and editable and state 2 only visible give
		/// visible "1;2;" and editable "1;". The strings are cleared first so repeated events never
		/// duplicate ids.
		/// </summary>
		private void AccountingSettingsChanged(object sender, ListChangedEventArgs e)
		{
			controller.PrimeSettings.GlobalVisibleAccountingStates = string.Empty;
			controller.PrimeSettings.GlobalEditableAccountingStates = string.Empty;

			foreach (AccountingStateSetting state in controller.AccountingData)
			{
				if (state.IsVisible)
				{
					controller.PrimeSettings.GlobalVisibleAccountingStates += state.Id + ";";
				}
				if (state.IsEditable)
				{
					controller.PrimeSettings.GlobalEditableAccountingStates += state.Id + ";";
				}
			}
			// The strings now differ from the saved values, so the dialog buttons are
			// re-evaluated.
			this.UpdateDialogButtons();
		}

                private void OnTimeRoundingRulesEditControl1RulesChanged(object sender, EventArgs e)
                {
                        this.UpdateDialogButtons();
                }


		// property changed-eventhandler
		private void OnAccountingSettingsPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateDialogButtons();
		}

		private void OnCheckBoxUseTimeRoundingFormulasCheckedChanged(object sender, System.EventArgs e)
		{
			controller.AccountingSettings.UseTimeRoundig = this.checkBoxUseTimeRoundingFormulas.Checked;
		}

		/// <summary>
		/// Unlike the customer and project actions, this applies only the unsaved-changes check,
		/// not the locked-project check. Exceptions from the service go to Globals.HandleException.
		/// </summary>
		private void buttonApplyEmployeeDefaults_Click(object sender, EventArgs e)
		{
			try
			{
				if (HasChanges)
				{
					MessageBox.Show(this,
						"Die Änderungen der Einstellungen müssen vor diesem Schritt gespeichert werden!",
						"Speichern",
						MessageBoxButtons.OK,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button1);
					return;
				}

				if (MessageBox.Show(this,
					"Möchten Sie die gewählten Mitarbeiterstandards auf alle Mitarbeiter anwenden?",
					"Mitarbeiterstandards übertragen",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					// The dialog is disabled for the length of the service call so no other action
					// can start meanwhile.
					DialogEnabled(false);
					WebServiceCache.PrimeSettingsService.ApplyDefaultsToAllEmployyes();
					DialogEnabled(true);
				}

			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// The overwrite flag comes from two prompts. Yes then Yes passes true (overwrite all
		/// numbers). No on the first prompt, or Yes then No, passes false (fill only empty
		/// numbers). Cancel at either prompt does nothing, and Cancel is the default button on
		/// both.
		/// </summary>
		private void ButtonApplyCustomerNumbersClick(object sender, EventArgs e)
		{
			try
			{
				if (HasChanges)
				{
					MessageBox.Show(this,
						"Die Änderungen der Einstellungen müssen vor diesem Schritt gespeichert werden!",
						"Speichern",
						MessageBoxButtons.OK,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button1);
					return;
				}

				var result = MessageBox.Show(this,
					"Möchten Sie auch bestehende Kundennummern überschreiben?" + Environment.NewLine + "Vorsicht!" + Environment.NewLine +
					"Wenn Sie diesen Dialog mit 'Ja' beantworten, werden auch alle" + Environment.NewLine + "bestehenden Kundennummern unwiederbringlich überschrieben!" +
					Environment.NewLine + "Beantworten Sie diesen Dialog mit 'Nein', werden nur leere Kundennummern überschrieben.",
					"Nummern Überschreiben",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button3);

				if (result == DialogResult.Yes)
				{
					result = MessageBox.Show(this, "Möchten Sie wirklich alle Kundennummern überschreiben?",
						"Nummern Überschreiben",
						MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button3);
				}
				// After the second prompt, result can only be Yes, No or Cancel, so both Yes and
				// No go on to the update.
				if (result != DialogResult.Cancel)
				{
					DialogEnabled(false);
					var updateResult = WebServiceCache.CustomerService.BatchUpdateCustomerNumbers(result == DialogResult.Yes);
					DialogEnabled(true);
					if (updateResult.Success)
					{
						// Number details are reloaded only after a successful update, so the next
						// index shown matches the server.
						this.controller.UpdateNumberDetails();
						RefreshControlStates();
					}
					// Treats a failed update whose NewIndex has more digits than PadCharIndex as
					// an overflow. Example: PadCharIndex 3 and NewIndex 1000 (four digits) gives
					// the overflow message naming 999. Any other failure shows the generic failure
					// message.
					if (controller.CustomerNumberDetailsData.PadCharIndex < updateResult.NewIndex.ToString().Length && !updateResult.Success)
					{
						MessageBox.Show(this,
							"Update wurde nicht ausgeführt!" + Environment.NewLine + "Der Index würde bei " + (updateResult.NewIndex - 1).ToString() +
							" liegen, welches die maximale Länge überschreitet!",
							"Updateergebnis",
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand,
							MessageBoxDefaultButton.Button1);
					}
					else
					{
						MessageBox.Show(
							this,
							"Update " + (updateResult.Success ? " erfolgreich beendet!" : " Fehlgeschlagen!"),
							"Updateergebnis",
							MessageBoxButtons.OK,
							updateResult.Success ? MessageBoxIcon.Asterisk : MessageBoxIcon.Hand,
							MessageBoxDefaultButton.Button1);
					}
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Same two-prompt flow and overflow check as the customer handler. Here the dialog stays
		/// disabled until the number details and control states have been refreshed.
		/// </summary>
		private void ButtonApplyEmployeeNumbersClick(object sender, EventArgs e)
		{
			try
			{
				if (HasChanges)
				{
					MessageBox.Show(this,
						"Die Änderungen der Einstellungen müssen vor diesem Schritt gespeichert werden!",
						"Speichern",
						MessageBoxButtons.OK,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button1);
					return;
				}
				var result = MessageBox.Show(this,
					"Möchten Sie auch bestehende Mitarbeiternummern überschreiben?" + Environment.NewLine + "Vorsicht!" + Environment.NewLine +
					"Wenn Sie diesen Dialog mit 'Ja' beantworten, werden auch alle" + Environment.NewLine +
					"bestehenden Mitarbeiternummern unwiederbringlich überschrieben!" + Environment.NewLine +
					"Beantworten Sie diesen Dialog mit 'Nein', werden nur leere Mitarbeiternummern überschrieben.",
					"Nummern Überschreiben",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button3);

				if (result == DialogResult.Yes)
				{
					result = MessageBox.Show(this, "Möchten Sie wirklich alle Mitarbeiternummern überschreiben?",
						"Nummern Überschreiben",
						MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button3);
				}
				if (result != DialogResult.Cancel)
				{
					DialogEnabled(false);
					var updateResult = WebServiceCache.EmployeeService.BatchUpdateEmployeeNumbers(result == DialogResult.Yes);
					if (updateResult.Success)
					{
						this.controller.UpdateNumberDetails();
						RefreshControlStates();
					}
					DialogEnabled(true);
					// The same digit-length check as for customers, using
					// EmployeeNumberDetailsData.PadCharIndex.
					if (controller.EmployeeNumberDetailsData.PadCharIndex < updateResult.NewIndex.ToString().Length && !updateResult.Success)
					{
						MessageBox.Show(this,
							"Update wurde nicht ausgeführt!" + Environment.NewLine + "Der Index würde bei " + (updateResult.NewIndex - 1).ToString() +
							" liegen, welches die maximale Länge überschreitet!",
							"Updateergebnis",
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand,
							MessageBoxDefaultButton.Button1);
					}
					else
					{
						// The employee cache is refreshed on every non-overflow outcome, including
						// a plain failure, before the result is reported.
						CacheManager.Instance.EmployeeCache.Refresh();
						MessageBox.Show(this,
							"Update " + (updateResult.Success ? " erfolgreich beendet!" : " Fehlgeschlagen!"),
							"Updateergebnis",
							MessageBoxButtons.OK,
							updateResult.Success ? MessageBoxIcon.Asterisk : MessageBoxIcon.Hand,
							MessageBoxDefaultButton.Button1);
					}
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Uses CheckLockAndChanged, so besides unsaved changes, any locked project also blocks
		/// renumbering. The prompt flow and overflow check match the customer handler.
		/// </summary>
		private void ButtonApplyProjectNumbersClick(object sender, EventArgs e)
		{
			try
			{
				if (!CheckLockAndChanged())
				{
					return;
				}

				var result = MessageBox.Show(this,
					"Möchten Sie auch bestehende Projektnummern überschreiben?" + Environment.NewLine + "Vorsicht!" + Environment.NewLine +
					"Wenn Sie diesen Dialog mit 'Ja' beantworten, werden auch alle" + Environment.NewLine +
					"bestehenden Projektnummern unwiederbringlich überschrieben!" + Environment.NewLine +
					"Beantworten Sie diesen Dialog mit 'Nein', werden nur leere Projektnummern überschrieben.",
					"Nummern Überschreiben",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button3);

				if (result == DialogResult.Yes)
				{
					result = MessageBox.Show(this, "Möchten Sie wirklich alle Projektnummern überschreiben?",
						"Nummern Überschreiben",
						MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button3);
				}
				if (result != DialogResult.Cancel)
				{
					DialogEnabled(false);
					var updateResult =
						WebServiceCache.ProjectService.BatchUpdateProjectNumbers(result == DialogResult.Yes);

					if (controller.ProjectNumberDetailsData.PadCharIndex < updateResult.NewIndex.ToString().Length && !updateResult.Success)
					{
						MessageBox.Show(this,
							"Update wurde nicht ausgeführt!" + Environment.NewLine + "Der Index würde bei " + (updateResult.NewIndex - 1).ToString() +
							" liegen, welches die maximale Länge überschreitet!",
							"Updateergebnis",
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand,
							MessageBoxDefaultButton.Button1);
					}
					else
					{
						// The project cache is reloaded with Refresh(true) before the result
						// message, whether the update succeeded or failed.
						CacheManager.Instance.ProjectCache.Refresh(true);
						MessageBox.Show(this,
							"Update " + (updateResult.Success ? " erfolgreich beendet!" : " Fehlgeschlagen!"),
							"Updateergebnis",
							MessageBoxButtons.OK,
							updateResult.Success ? MessageBoxIcon.Asterisk : MessageBoxIcon.Hand,
							MessageBoxDefaultButton.Button1);
					}
					// Re-enabling the dialog and reloading number details happen after the user
					// closes the result message. They run on every outcome, including overflow.
					DialogEnabled(true);
					controller.UpdateNumberDetails();
					RefreshControlStates();
				}

			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Reacts only to the IsUsedInResources field. It ends edit mode and updates the record at
		/// once, so the value reaches the bound object without waiting for the cell to lose focus.
		/// The record is then selected.
		/// </summary>
		private void CompanyDivisionsGridCellChanged(object sender, CellChangedEventArgs e)
		{
			if (e.Cell != null && e.Cell.Field != null && e.Cell.Field.Name == "IsUsedInResources")
			{
				e.Cell.EndEditMode();
				e.Cell.Record.Update();
				e.Cell.Record.IsSelected = true;
			}
		}

		/// <summary>
		/// Gives each new division a default name. If any existing name starts with the prefix
		/// (compared in lower case), the current division count is appended. Example: three
		/// divisions, one named "Unternehmensbereich", give "Unternehmensbereich3". With no match,
		/// the bare prefix is used.
		/// </summary>
		private void CompanyDivsionsListAddingNew(object sender, AddingNewEventArgs e)
		{
			var newDivision = new CompanyDivision();
			// The name is replaced only when the freshly created division has no name.
			if (string.IsNullOrEmpty(newDivision.Name))
			{
				bool found = false;
				foreach (CompanyDivision divisionToCheck in controller.CompanyDivsions)
				{
					if (divisionToCheck.Name.ToLower().StartsWith("unternehmensbereich"))
					{
						found = true;
						break;
					}
				}
				newDivision.Name = "Unternehmensbereich" + (found ? controller.CompanyDivsions.Count.ToString() : string.Empty);
			}

			e.NewObject = newDivision;
		}

		private void CompanyDivsionsListChanged(object sender, ListChangedEventArgs e)
		{
			UpdateDialogButtons();
		}

		private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateDialogButtons();
		}

		/// <summary>
		/// Runs the missing-time-entries mail step on a clone of the settings with LogOnly set. The
		/// controller's own settings object is left untouched, and the returned content is offered
		/// as an HTML file.
		/// </summary>
		private void ButtonMailPreviewClick(object sender, EventArgs e)
		{
			try
			{
				PrimeSettingsData settingsData = (PrimeSettingsData)this.controller.PrimeSettings.GetInternalData().Clone();
				settingsData.LogOnly = true;
				string content = this.controller.SendMissingTimeEntries(string.Empty, settingsData);

				SaveFileDialog dlg = new SaveFileDialog
				{
					Filter = "html files (*.htm)|*.htm|All files (*.*)|*.*",
					OverwritePrompt = true,
					FileName = "MailPreview.htm"
				};
				// Empty or null content means no mail would be produced, so no file dialog is
				// shown.
				if (!string.IsNullOrEmpty(content))
				{
					var result = dlg.ShowDialog(this);
					if (result == DialogResult.OK)
					{
						Stream fileStream = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write);
						// The text is written with the ISO-8859-1 encoding, and the stream is
						// closed before the file is handed to another thread to open.
						byte[] buffer = Encoding.GetEncoding("ISO-8859-1").GetBytes(content.ToCharArray());
						fileStream.Write(buffer, 0, buffer.Length);
						fileStream.Close();
						// Opening the file is queued on the thread pool so the UI thread does not
						// wait for Process.Start.
						System.Threading.ThreadPool.QueueUserWorkItem(OpenLog, dlg.FileName);
					}
				}
				else
				{
					MessageBox.Show(this, "Es gibt keine Mails zu verschicken!", "Keine Mails", MessageBoxButtons.OK,
						MessageBoxIcon.Information);
				}

			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);

			}
		}

		/// <summary>
		/// Opens the saved path with its associated program. Any exception is discarded, so opening
		/// stays best-effort and never reaches the thread pool unhandled.
		/// </summary>
		private static void OpenLog(object state)
		{
			try
			{
				Process.Start((string)state);
			}
			// ReSharper disable once EmptyGeneralCatchClause
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// sharePointIsConnected is true only when the login test returns "OK". It becomes false on
		/// a failed test or any exception, and is left unchanged when the user answers No or
		/// Cancel. RefreshControlStates runs on every path so the controls follow the flag.
		/// </summary>
		private void ButtonSharePointTestClick(object sender, EventArgs e)
		{
			try
			{
				if (MessageBox.Show(
					this, 
					"Es wird eine Connection zum SharePoint-Server hergestellt. Alle Bereiche und Kategorien sollten jetzt synchronisiert werden. Wollen Sie das jetzt mit durchführen?", 
					"SharePoint-Verbindung",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					labelSharePointStatus.Text = string.Format("Verbindungsversuch mit {0} läuft ...", textBoxSharePointUrl.Text);
					UseWaitCursor = true;
					// Lets the status label and wait cursor repaint before the blocking login
					// call.
					Application.DoEvents();

					var result = controller.TestSharePointLogin(textBoxSharePointUrl.Text, controller.PrimeSettings.SharePointConfig, textBoxSharePointLogin.Text, textBoxSharePointPassword.Text);
					// Success is signalled by the exact string "OK"; any other string is the error
					// text and is shown to the user as is.
					if (result == "OK")
					{
						labelSharePointStatus.Text = string.Format("Synchronisiere mit {0}", textBoxSharePointUrl.Text);
						labelSharePointStatus.ForeColor = Color.LightGreen;
						sharePointIsConnected = true;

						result = controller.SyncSharePointCategories(textBoxSharePointUrl.Text, controller.PrimeSettings.SharePointConfig,
							textBoxSharePointLogin.Text, textBoxSharePointPassword.Text);
						// The connection counts as established even if the category
						// synchronisation after it fails; only the message differs.
						if (result == "OK")
						{
							MessageBox.Show(
								this, 
								"SharePoint-Verbindung und Synchronisation erfolgreich.", 
								"SharePoint Verbindung",
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
						}
						else
						{
							MessageBox.Show(
								this,
								"SharePoint-Verbindung erfolgreich, aber Synchronisation fehlgeschlagen.",
								"SharePoint Verbindung",
								MessageBoxButtons.OK,
								MessageBoxIcon.Exclamation);
						}
					}
					else
					{
						sharePointIsConnected = false;
						MessageBox.Show(
							this, 
							result,
							"SharePoint Verbindung fehlgeschlagen!",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
					UseWaitCursor = false;
					Application.DoEvents();
				}
			}
			catch (Exception)
			{
				sharePointIsConnected = false;
				MessageBox.Show(
					this, 
					"Fehler bei dem SharePoint-Verbindungsversuch, bitte überprüfen Sie die Eingabedaten.", 
					"SharePoint Verbindung",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}

			RefreshControlStates();
		}

		private void ButtonSharePointListCategoriesAddClick(object sender, EventArgs e)
		{
			MessageBox.Show(this, "Noch nicht implementiert.", "Prime", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void ButtonSharePointListTopicsAddClick(object sender, EventArgs e)
		{
			MessageBox.Show(this, "Noch nicht implementiert.", "Prime", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		#endregion

        /// <summary>
        /// Standard dispose pattern: designer components are released only on an explicit dispose,
        /// and the base class is always disposed too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
