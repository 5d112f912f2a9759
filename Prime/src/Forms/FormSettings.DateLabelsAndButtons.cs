/*
 * Refreshes the settings dialog's date labels and tooltips, and handles the buttons for the
 * pay-scale editor, the admin password change, a missing-bookings mail and a mail test. The labels
 * show date limits computed by the controller's PrimeSettings. The tooltips take their numbers
 * from the dialog's editors. Each button handler wraps its work in try/catch and passes any
 * exception to Globals.HandleException, so no error leaves the event handler.
 */
using Infragistics.Win.UltraWinEditors;
using Prime.Client.Caching;
using Prime.Common;
using Prime.Controller;
using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace Prime.Client.Forms
{
    public partial class FormSettings : BaseDialog
    {
        /// <summary>
        /// The texts capture the settings and editor values at the moment of the call, so they stay
        /// stale until this method runs again.
        /// </summary>
        private void UpdateDateLabels()
        {
            labelIgnoreLimit.Text = "(aktuell vor dem " + this.controller.PrimeSettings.IgnoreMissingBookingsSince().ToShortDateString() + ")";
            labelEditLimit.Text = "(aktuell ab dem " + this.controller.PrimeSettings.EditDateFrom().ToShortDateString() + ")";
            labelFinisLimit.Text = "(aktuell ab dem " + this.controller.PrimeSettings.FinishDateFrom().ToShortDateString() + ")";
            labelSendFinishLimit.Text = "(aktuell vor dem " + this.controller.PrimeSettings.SendFinishLimitStart().ToShortDateString() + ")";
            // The text is always set, but the label is shown only while the matching warning
            // setting is on; the same holds for the edit-limit label below.
            labelSendFinishLimit.Visible = this.controller.PrimeSettings.SendFinishWarning;
            labelSendEditLimit.Text = "(aktuell vor dem " + this.controller.PrimeSettings.SendEditLimitStart().ToShortDateString() + ")";
            labelSendEditLimit.Visible = this.controller.PrimeSettings.SendEditWarning;
            // When an editor is empty, Value?.ToString() yields null and concatenation treats it
            // as empty, so the tooltip reads "Tage dürfen" followed by a line that has no number.
            ToolTip1.SetToolTip(this.radioButtonBookingDays, "Tage dürfen\r\n" + ultraNumericEditorBookingDays.Value?.ToString() + " Wochentage rückwirkend bearbeitet werden");
            ToolTip1.SetToolTip(this.radioButtonBookingMonths, "Tage des aktuellen Monats\r\ndürfen immer bearbeitet werden.\r\nTage des vorherigen Monats\r\ndürfen in den ersten " + ultraNumericEditorBookingMonths.Value?.ToString() + " Wochentagen\r\ndes atuellen Monats bearbeitet werden.");
            ToolTip1.SetToolTip(this.radioButtonBookingWeeks, "Tage der aktuellen Woche\r\ndürfen immer bearbeitet werden.\r\nTage der vorherigen Woche\r\ndürfen in den ersten " + ultraNumericEditorBookingWeeks.Value?.ToString() + " Wochentagen\r\nder atuellen Woche bearbeitet werden.\r");
            ToolTip1.SetToolTip(this.radioButtonFinishedNone, "Bereits abgeschlossene Tage\r\ndürfen wie in Regel 'Tage bearbeiten' bearbeitet werden.");
            // The finished-day tooltips repeat EditDateFrom as an upper bound, so they always name
            // the same date that labelEditLimit shows.
            ToolTip1.SetToolTip(this.radioButtonFinishedDays, "Bereits abgeschlossene Tage\r\ndürfen für " + ultraNumericEditorFinishedDays.Value?.ToString() + " Wochentage rückwirkend bearbeitet werden.\r\nJedoch maximal bis zum " + this.controller.PrimeSettings.EditDateFrom().ToShortDateString() + ".\r\n(Siehe Regel 'Tage bearbeiten')");
            ToolTip1.SetToolTip(radioButtonFinishedWeeks, "Bereits abgeschlossene Tage\r\ndürfen nur für die aktuelle Woche bearbeitet werden.\r\nJedoch maximal bis zum " + this.controller.PrimeSettings.EditDateFrom().ToShortDateString() + ".\r\n(Siehe Regel 'Tage bearbeiten')");
            ToolTip1.SetToolTip(radioButtonFinishedMonths, "Bereits abgeschlossene Tage\r\ndürfen nur für den aktuellen Monat bearbeitet werden.\r\nJedoch maximal bis zum " + this.controller.PrimeSettings.EditDateFrom().ToShortDateString() + ".\r\n(Siehe Regel 'Tage bearbeiten')");
            // Only the time part of the editor's DateTime appears here, formatted by
            // ToShortTimeString.
            ToolTip1.SetToolTip(this.checkBoxAllowFillTime, "Wenn ein Tageswechsel stattfindet, und noch ein Timer im Web läuft,\r\ndarf der User bis um " + ultraDateTimeEditorFillTimeLimit.DateTime.ToShortTimeString() + " Uhr\r\nden Timer für dem neuen Tag weiterlaufen lassen.");
        }

        private void ButtonEditFieldsClick(object sender, EventArgs e)
        {
            try
            {
                App.MyMainWindow.ShowPayScaleForm(controller.PrimeSettings.AlternatePayScaleDescription);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void ButtonChangePasswordClick(object sender, EventArgs e)
        {
            try
            {
                // Non-admins return silently, without any message.
                if (!CacheManager.Instance.UserInfo.IsAdmin)
                     return;
                
                App.MyMainWindow.ShowFormChangeAdminPassword();
                // Runs after the password form returns, so the dialog's button state is recomputed
                // after any change the form made.
                UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void ButtonMailClick(object sender, EventArgs e)
        {
            try
            {
                // Sending is blocked while the dialog has unsaved changes, because the mail data
                // comes from controller.PrimeSettings rather than from the pending edits in the
                // form.
                if (HasChanges)
                {
                    MessageBox.Show(this, "Die Änderungen der Einstellungen müssen vor diesem Schritt gespeichert werden!", "Speichern", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    return;
                }
                var result = App.MyMainWindow.ShowFormInputBox("Fehlende Buchungen",
                  "EMail-Adresse:", string.Empty);

                // Item1 is the confirm flag and Item2 the entered text. On cancel nothing is sent.
                // The address is not checked here and is passed on exactly as typed, even when it
                // is empty.
                if (result.Item1)
                {
                    this.controller.SendMissingTimeEntries(result.Item2, this.controller.PrimeSettings.GetInternalData());
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void ButtonMailTestClick(object sender, EventArgs e)
        {
            try
            {
                // Hands the controller's settings object itself to the test form rather than any
                // values edited in this dialog.
                App.MyMainWindow.ShowFormMailTest(this.controller.PrimeSettings);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
    }
}
