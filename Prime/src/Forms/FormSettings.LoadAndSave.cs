/*
 * Loads, shows and saves the system settings through a background worker. OnLoad sets which tabs
 * are visible from the cached settings and starts the worker. OnBackgroundWorkerDoWork resolves
 * the current employee, builds the settings controller from the web services and, if the
 * SharePoint tab is visible, tests the login. OnBackgroundWorkerRunCompleted then fills the
 * controls and attaches their events. OnSave asks for confirmation of risky values, checks every
 * configured e-mail address and saves. OnClosed refreshes the cache after a save. The fields
 * controller, currentEmployee and sharePointIsConnected are shared by these steps, and controller
 * stays null until the worker has run.
 */
using System;
using System.Windows.Forms;
using Prime.Client;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Common;
using Prime.Common.Cpm;
using Prime.Client.Caching;
using Prime.Client.Controls.SettingControls;
using Prime.Client.WebService;

namespace Prime.Client.Forms
{
    /// <summary>
    /// Form to adjust all kinds of Settings of the System
    /// </summary>
    public partial class FormSettings : BaseDialog
    {
        #region ComboBoxPaymentLag

        /// <summary>
        /// Maps the unit combo box position to its stored code. Position 2 gives "CW", and any
        /// position not listed, including 0 or -1, gives "WD".
        /// </summary>
        private string PaymentLagUnitComboboxIndexAsString
        {
            get
            {
                switch (comboBoxPaymentLagUnit.SelectedIndex)
                {
                    case 1: return "CD";
                    case 2: return "CW";
                    case 3: return "CM";
                    default: return "WD";
                }
            }
            set
            {
                // The match ignores case, so "cm" selects position 3. Any unknown code selects
                // position 0, so reading the value back after setting "XX" returns "WD" and not
                // "XX".
                switch (value.ToUpper())
                {
                    case "CD": comboBoxPaymentLagUnit.SelectedIndex = 1; return;
                    case "CW": comboBoxPaymentLagUnit.SelectedIndex = 2; return;
                    case "CM": comboBoxPaymentLagUnit.SelectedIndex = 3; return;
                    default: comboBoxPaymentLagUnit.SelectedIndex = 0; return;
                }
            }
        }

        /// <summary>
        /// Maps the basis combo box position to its stored code, in the same way as the unit
        /// property. Position 0 and unlisted positions give the literal text "NULL", not a null
        /// reference.
        /// </summary>
        private string PaymentLagBasisComboboxIndexAsString
        {
            get
            {
                switch (comboBoxPaymentLagBasis.SelectedIndex)
                {
                    case 1: return "WDS";
                    case 2: return "CDS";
                    case 3: return "WS";
                    case 4: return "MS";
                    case 5: return "QS";
                    case 6: return "HS";
                    case 7: return "YS";
                    default: return "NULL";
                }
            }
            set
            {
                // The match ignores case, so "ms" selects position 4. An unknown code selects
                // position 0, which reads back as "NULL".
                switch (value.ToUpper())
                {
                    case "WDS": comboBoxPaymentLagBasis.SelectedIndex = 1; return;
                    case "CDS": comboBoxPaymentLagBasis.SelectedIndex = 2; return;
                    case "WS": comboBoxPaymentLagBasis.SelectedIndex = 3; return;
                    case "MS": comboBoxPaymentLagBasis.SelectedIndex = 4; return;
                    case "QS": comboBoxPaymentLagBasis.SelectedIndex = 5; return;
                    case "HS": comboBoxPaymentLagBasis.SelectedIndex = 6; return;
                    case "YS": comboBoxPaymentLagBasis.SelectedIndex = 7; return;
                    default: comboBoxPaymentLagBasis.SelectedIndex = 0; return;
                }
            }
        }

        #endregion
        #region property HasChanges / IsValid
        /// <summary>
        /// Returns true if there are changes to be saved
        /// </summary>
        protected override bool HasChanges
        {
            // Returns false while the controller has not been created yet, before the background
            // load finishes. Changes in the rounding rules control count even when the controller
            // reports none.
            get { return controller != null && (controller.HasChanges || this.timeRoundingRulesEditControl1.HasChanges()); }
        }

        protected override bool IsValid
        {
            // The ignore limit for missing bookings must not lie before the archive limit. An
            // equal value counts as valid.
            get { return controller.PrimeSettings.IgnoreMissingBookingsSince() >= controller.ArchiveLimit; }
        }
        #endregion

        #region Methods

        #region OnBackgroundWorkerDoWork, OnBackgroundWorkerRunCompleted
        /// <summary>
        /// Performs the work on a separate thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnBackgroundWorkerDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            // Any failure while loading is passed on to RunCompleted as e.Error, where the base
            // completion handler reports it and closes the form.

            // get current employee (if available)
            var employee = Caching.CacheManager.Instance.EmployeeCache.Get(Caching.CacheManager.Instance.UserInfo.Id);
            // If the cache has no employee for the logged-in user, a placeholder with Id 0 is
            // used, so currentEmployee is never null after this step.
            if (employee != null)
                currentEmployee = employee;
            else
                currentEmployee = new EmployeeData { Id = 0 };

            // load current settings from database
            controller = PrimeSettingsController.CreateController(WebServiceCache.PrimeSettingsService, WebServiceCache.MailService, WebServiceCache.SharePointService, WebServiceCache.CompanyDivisionService, true, WebServiceCache.ArchiveSettingsService);

            // The login test only runs for a visible SharePoint tab. Otherwise
            // sharePointIsConnected is not touched here.
            if (ultraTabControlSettngs.Tabs["SharePoint"].Visible)
            {
                // test sharepoint connection
                SetStatusMessage(string.Format("Verbindungsversuch mit {0} läuft ...", controller.PrimeSettings.SharePointUrl));
                Application.DoEvents();
                try
                {
                    string resultlog = controller.TestSharePointLogin(controller.PrimeSettings.SharePointUrl, controller.PrimeSettings.SharePointConfig, controller.PrimeSettings.SharePointLogin, controller.PrimeSettings.SharePointPassword);
                    // Only the exact result text "OK" counts as connected. Any other text leaves
                    // the flag false, and so does any exception in the catch below.
                    if (resultlog == "OK")
                    {
                        sharePointIsConnected = true;
                    }
                    else
                    {
                        sharePointIsConnected = false;
                    }
                    SetStatusMessage(Prime.Client.Properties.Resources.StatusMessageReady);
                }
                catch (Exception)
                {
                    // nichts machen - sharePointIsConnected belibt false
                    sharePointIsConnected = false;
                }
            }
            // The base handler runs after the loading steps above have finished.
            base.OnBackgroundWorkerDoWork(sender, e);
        }


        /// <summary>
        /// Gets called after the thread completes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnBackgroundWorkerRunCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // After a failed load nothing is filled; the base handler reports the error and closes
            // the form. As an application menu page a successful load passes no e.
            if (e != null && e.Error != null)
            {
                // On an error the controls stay unfilled and no events are registered, so the
                // later steps, which need the controller, are skipped.
                base.OnBackgroundWorkerRunCompleted(sender, e);
                return;
            }

            // Layout is suspended while the tab is hidden, the constraint list is built and the
            // controls are filled, so the form redraws once at ResumeLayout.
            this.SuspendLayout();
            {
                this.ultraTabControlSettngs.Tabs["invisibles"].Visible = false;
                // add constraints to combobox for all 3 constraint types that need no date (a default has none)

                this.dropDownConstraintType1.AddItem(new EnumWrapper(ConstraintType.AsSoonAsPossible));
                this.dropDownConstraintType1.AddItem(new EnumWrapper(ConstraintType.AsLateAsPossible));
                this.dropDownConstraintType1.AddItem(new EnumWrapper(ConstraintType.None));

                // The controls are filled first and their handlers attached afterwards. This way
                // the handlers only see edits made after the loaded values are in place.
                FillControls();
                RegisterEvents();
            }
            this.ResumeLayout();

            // Runs after layout resumes, when the controls hold the loaded settings.
            UpdateDateLabels();

            // The warning only informs the user; the form stays open and loaded.
            if (!IsValid)
                MessageBox.Show(this, "Die Regel ab der Buchungen Ignoriert werden sollen ist kleiner als das eingestellte Archivlimit!" + Environment.NewLine + "Sie werden Die Einstellungen nicht speichern können!", "Speichern!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            

            base.OnBackgroundWorkerRunCompleted(sender, e);

        }

        /// <summary>
        /// The work is done, run some update logic for Caching
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            // The cache is refreshed only when a save succeeded during this dialog. Closing
            // without saving leaves the cached settings as they were.
            if (SavedChanges)
            {
                //Set vorheriger Wert für prüfung
                PrimeSettings Oldsettings = new PrimeSettings(CacheManager.Instance.PrimeSettings.GetInternalData().Clone() as PrimeSettingsData);

                CacheManager.Instance.UpdatePrimeSettings();

                //Ist die Struktur geändert, so müssen die Beschreibungen der Projektstruktur auf den Symbolbuttons angepasst werden
                if (Oldsettings.WithCategories != CacheManager.Instance.PrimeSettings.WithCategories || Oldsettings.WithProducts != CacheManager.Instance.PrimeSettings.WithProducts || Oldsettings.WithIntern != CacheManager.Instance.PrimeSettings.WithIntern || Oldsettings.BudgetProject != CacheManager.Instance.PrimeSettings.BudgetProject)
                {
                    // Tree ProjektStruktur neu laden bzw benTips aktualisieren
                    CacheManager.Instance.UpdateStructureDescriptions(true);
                    MainSettings.UserInterfaceSettings.Instance.RaiseProjectStructureChanged();
                }
            }

            base.OnClosed(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Tab visibility follows the module flags of the cached settings and is set before the
            // worker starts.
            ultraTabControlSettngs.Tabs["budget"].Visible = CacheManager.Instance.PrimeSettings.ModuleBudget;
            ultraTabControlSettngs.Tabs["Accounting"].Visible = CacheManager.Instance.PrimeSettings.UseAccounting;
            this.ultraTabControlSettngs.Tabs["invisibles"].Visible = false;
            ultraTabControlWebSettings.Tabs["comeleave"].Visible = CacheManager.Instance.PrimeSettings.UseComeLeave;
            this.ultraTabControlSettngs.Tabs["invisibles"].Visible = false;
            ultraTabControlSettngs.Tabs["garritix"].Visible = CacheManager.Instance.PrimeSettings.ModuleGarritix;
            ultraTabControlSettngs.Tabs["Project"].Visible = CacheManager.Instance.PrimeSettings.EntryProcess;
            ultraTabControlSettngs.Tabs["FGR"].Visible = CacheManager.Instance.PrimeSettings.EntryPercent;
            // The resources tab needs both the resource planning module and the use of resources
            // to be enabled.
            ultraTabControlSettngs.Tabs["Resources"].Visible = CacheManager.Instance.PrimeSettings.ModuleResourcePlanning && CacheManager.Instance.PrimeSettings.UseRessources;
            ultraTabControlSettngs.Tabs["ProjectNumbers"].Visible = CacheManager.Instance.PrimeSettings.UseAutoNumbers;

            // Starts the asynchronous load; the controls are filled later, in
            // OnBackgroundWorkerRunCompleted.
            RunBackgroundWorker();

            base.OnLoad(e);
        }

        #endregion

        /// <summary>
        /// Checks an e-mail address and shows a message if it is invalid
        /// </summary>
        /// <returns></returns>
        private bool ValidateEmail(String email)
        {
            // An empty or null address passes, because such a field is simply not configured.
            if (string.IsNullOrEmpty(email))
                return true; // keine Email --> nichts zu prüfen

            email = email.Replace(" ", string.Empty);

            bool validmail = MailAddressValidator.ValidateEmail(email);

            if (!validmail)
                MessageBox.Show(String.Format("Speichern wurde abgebrochen!{0}Die E-Mail '{1}' ist ungültig!", Environment.NewLine, email), "Speichern abgebrochen");

            return validmail;
        }

        /// <summary>
        /// Gets called when the user hits the save button
        /// </summary>
        /// <returns></returns>
        protected override bool OnSave()
        {
            // Only applies when ModuleRedMine is on, and asks only when the editable period
            // reaches back more than 30 days. For example, an EditDateFrom 45 days ago triggers
            // the question, names 45 days, and preselects No.
            if (controller.PrimeSettings.ModuleRedMine)
            {
                if ((DateTime.Now - controller.PrimeSettings.EditDateFrom()).TotalDays > 30)
                {
                    DialogResult result = MessageBox.Show(this, "Es können jetzt bis zum " + controller.PrimeSettings.EditDateFrom().ToShortDateString() + " rückwirkend Buchungen bearbeitet werden!" +
                                                                "\nDamit werden insgesamt " + ((int)(DateTime.Now.Date - controller.PrimeSettings.EditDateFrom().Date).TotalDays).ToString() + " Tage für die Synchronisation berücksichtigt." +
                                                                "\n\nMöchten Sie das wirklich?", "Großer editerbarer Zeitraum!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.No)
                    {
                        return false;
                    }
                }
            }

            // Warns only when the start index was changed and is below the current index. Example:
            // original 200, new 100, current 150 warns, but an unchanged start index below the
            // current one does not. The project and employee checks below follow the same rule.
            if (controller.CustomerNumberDetailsData.StartIndex < controller.CustomerNumberDetailsData.CurrentIndex && controller.CustomerNumberDetailsData.StartIndex != controller.OriginalCustomerNumberDetailsData.StartIndex)
            {
                DialogResult result = MessageBox.Show(this, "Achtung der neue Startindex für Kunden ist kleiner als der aktuelle Index!" + Environment.NewLine
                                                            + "Dies kann zu doppelten Nummern führen." + Environment.NewLine + "Sind Sie sicher, dass Sie diese Änderungen speichern möchten?", "Mögliche Doppelte Nummern!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No)
                {
                    return false;
                }
            }

            if (controller.ProjectNumberDetailsData.StartIndex < controller.ProjectNumberDetailsData.CurrentIndex && controller.ProjectNumberDetailsData.StartIndex != controller.OriginalProjectNumberDetailsData.StartIndex)
            {
                DialogResult result = MessageBox.Show(this, "Achtung der neue Startindex für Projekte ist kleiner als der aktuelle Index!" + Environment.NewLine
                                                            + "Dies kann zu doppelten Nummern führen." + Environment.NewLine + "Sind Sie sicher, dass Sie diese Änderungen speichern möchten?", "Mögliche Doppelte Nummern!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No)
                {
                    return false;
                }
            }

            if (controller.EmployeeNumberDetailsData.StartIndex < controller.EmployeeNumberDetailsData.CurrentIndex && controller.EmployeeNumberDetailsData.StartIndex != controller.OriginalEmployeeNumberDetailsData.StartIndex)
            {
                DialogResult result = MessageBox.Show(this, "Achtung der neue Startindex für Mitarbeiter ist kleiner als der aktuelle Index!" + Environment.NewLine
                                                            + "Dies kann zu doppelten Nummern führen." + Environment.NewLine + "Sind Sie sicher, dass Sie diese Änderungen speichern möchten?", "Mögliche Doppelte Nummern!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No)
                {
                    return false;
                }
            }

            // check emails
            if (!ValidateEmail(controller.PrimeSettings.BookingChangeAccountStateEmail)) 
                return false;
            if (!ValidateEmail(controller.PrimeSettings.EmployeeChangeRecipient)) 
                return false;
            if(!ValidateEmail(controller.PrimeSettings.FinishRequestMail)) 
                return false;
            if (!ValidateEmail(controller.PrimeSettings.AbsenceRequestMail)) 
                return false;
            if (!ValidateEmail(controller.PrimeSettings.EmailAdmin)) 
                return false;
            if (!ValidateEmail(controller.PrimeSettings.EmailAlarm)) 
                return false;
            if (!ValidateEmail(controller.PrimeSettings.EmailEdit)) 
                return false;
            if (!ValidateEmail(controller.PrimeSettings.EmailError)) 
                return false;
            if (!ValidateEmail(controller.PrimeSettings.EmailMilestone)) 
                return false;
            if (!ValidateEmail(controller.PrimeSettings.EmailNewCustomer)) 
                return false;
            if (!ValidateEmail(controller.PrimeSettings.EmailNewProject)) 
                return false;
            if (!ValidateEmail(controller.PrimeSettings.EmailTimeExceeded)) 
                return false;
            if (!ValidateEmail(controller.PrimeSettings.EmailTimeLack)) 
                return false;
            if (!ValidateEmail(controller.PrimeSettings.MailFrom)) 
                return false;
            if (!ValidateEmail(controller.PrimeSettings.MailArchive)) 
                return false;


            // Short-circuit evaluation means the settings are only sent to the controller if the
            // rounding rules saved first. A failure in either one shows the error, then closes the
            // form without asking again to save.
            if (!timeRoundingRulesEditControl1.SaveChanges() || !controller.SaveSettings(Caching.CacheManager.Instance.UserInfo.Id))
            {
                MessageBox.Show(this, "Es is ein unbekannter Fehler beim Speichern der Einstellungen aufgetreten, bitte kontaktieren Sie Prime!", "Unbekannter Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                AskForSaveOnClose = false;
                Close();
            }

            return base.OnSave();
        }
        #endregion
    }
}
