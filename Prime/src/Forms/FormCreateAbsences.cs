/*
 * Lets a user holding the global-absence privileges check employees in a tree and choose a date
 * range in the absence control, then create or delete absences or work-free days for all checked
 * employees in one call to the absence service. OnLoad checks privileges and starts the background
 * worker. The worker initializes the controller and loads its data, and the completion handler
 * then sets default vacations, wires every event and builds the tree markings. RefreshEmployeeTree
 * finds employees who already have entries inside Vacation1's date range, records the text per
 * branch, department and employee, and marks matching tree nodes red with that text. Save and
 * Delete send the employees found there as a separate list, and after any result other than Error
 * they reload the data and rebuild the markings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Prime.Client.WebService;
using Prime.CacheInterfaces;
using Prime.Client.Caching;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;

namespace Prime.Client.Forms
{
    public partial class FormCreateAbsences : BaseDialog
    {
        #region Privates

        private CreateAbsenceController Controller { get; set; }

        /// <summary>
        /// Set by RefreshEmployeeTree when at least one employee has an existing entry in the
        /// current range. Save uses it to add an overwrite warning to its confirmation text.
        /// </summary>
        bool foundAnyAbsenceToOverride;
        /// <summary>
        /// These maps hold conflict text keyed by branch, department and employee id.
        /// RefreshEmployeeTree replaces all three on every run. Save and Delete use the keys of
        /// employeeToolTips to decide which checked employees go into the conflict list.
        /// </summary>
        private Dictionary<int, string> branchToolTips;
        private Dictionary<int, string> departmentToolTips;
        private Dictionary<int, string> employeeToolTips;

        #endregion

        #region Constructor

        public FormCreateAbsences()
        {
            // InitializeComponent creates absenceControl and sets up the buttons, so it must run
            // before the lines below touch them.
            InitializeComponent();

            this.Controller = new CreateAbsenceController();
            this.branchToolTips = new Dictionary<int, string>();
            this.departmentToolTips = new Dictionary<int, string>();
            this.employeeToolTips = new Dictionary<int, string>();
            this.AskForSaveOnClose = false;

            // The buttons are renamed: Apply creates entries and OK deletes them. Their Click
            // handlers are attached only after the data has loaded, in
            // OnBackgroundWorkerRunCompleted.
            this.buttonApply.Text = "&Anlegen";
            this.buttonOK.Text = "&Löschen";
            this.buttonCancel.Text = "&Schliessen";
            this.SetToolTip(buttonCancel, "Formluar schliessen!");

            // The form starts in absence mode. The completion handler switches it to work-free-day
            // mode if no absence types were loaded.
            this.absenceControl.IsAbsence = true;
        }

        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            // All three privileges are required. If any one is missing, the form shows a message,
            // closes, and returns before the background worker starts, so no data is loaded.
            if (!(
                CacheManager.Instance.UserInfo.Privileges.EditGlobalAbsences &&
                 CacheManager.Instance.UserInfo.Privileges.ShowAbsences &&
                CacheManager.Instance.UserInfo.Privileges.EditAbsences
                ))
            {
                MessageBox.Show(this, "Sie haben nicht das Recht globale Abwesenheiten zu pflegen!", "Kein Ausführungsrecht!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Close();
                return;
            }

            this.RunBackgroundWorker();
        }

        protected override void OnBackgroundWorkerDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The controller must be initialized with the services and cache before LoadData. The
            // completion handler depends on the AbsenceTypes, EmployeeHolidays and
            // EmployeeFreeDays that LoadData fills.
            this.Controller.Initialize(WebServiceCache.AbsenceService, WebServiceCache.WorkFreeDayService, CacheManager.Instance, CacheManager.Instance.PrimeSettings, WebServiceCache.EmployeeService);

            this.Controller.LoadData();

            base.OnBackgroundWorkerDoWork(sender, e);
        }

        protected override void OnBackgroundWorkerRunCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // If anything here throws, the exception goes to Globals.HandleException, ResumeLayout
            // is skipped, and the base completion still runs.
            try
            {
                SuspendLayout();

                // Both vacations start as a single-day range on today, with Type and EmployeeId
                // set to -1. They must exist before RefreshEmployeeTree, because it loops over
                // Vacation1's DateFrom..DateTo.
                this.absenceControl.Vacation1 = new Vacation()
                {
                    Type = -1,
                    DateFrom = DateTime.Now.Date,
                    DateCreated = DateTime.Now,
                    IsHalfDay = false,
                    EmployeeId = -1,
                    DateTo = DateTime.Now.Date
                };
                this.absenceControl.Vacation2 = new Vacation()
                {
                    Type = -1,
                    DateFrom = DateTime.Now.Date,
                    DateCreated = DateTime.Now.Date,
                    IsHalfDay = false,
                    EmployeeId = -1,
                    DateTo = DateTime.Now.Date
                };

                // With no absence types the absence option cannot be used, so the control is put
                // into work-free-day mode and the option is hidden. This happens before
                // absenceControl.Initialize.
                if (this.Controller.AbsenceTypes.Count == 0)
                {
                    this.absenceControl.IsAbsence = false;
                    this.absenceControl.CanShowAbsence = false;
                }

                this.absenceControl.Initialize();
                this.employeeTree.Init(false, true, false);
                // The key "Refresh" must match the string ToolClick compares against, otherwise
                // the menu entry does nothing.
                this.employeeTree.ActualTree.AddContextCommand("Refresh", "&Daten aktualisiern", true);

                // The handlers are attached only now, after the vacations exist and the controller
                // data is loaded. None of them can run against a missing Vacation1.
                this.employeeTree.ValueChanged += EmployeeTreeCheckChanged;

                this.absenceControl.PropertyChanged += PropertyChanged;
                this.buttonOK.Click += Delete;
                this.buttonApply.Click += Save;
                this.employeeTree.ActualTree.ToolClick += ToolClick;

                // Called once directly so the button tooltips match the starting mode, then again
                // on every IsAbsenceChanged.
                this.SetToolTips(this, EventArgs.Empty);
                this.absenceControl.IsAbsenceChanged += SetToolTips;

                // Builds the first conflict markings for today's range, then updates the buttons
                // from the current state.
                this.RefreshEmployeeTree();
                this.UpdateDialogButtons();
                ResumeLayout();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            base.OnBackgroundWorkerRunCompleted(sender, e);
        }

        #endregion

        #region BaseDialog

        /// <summary>
        /// Valid only when the absence control accepts its input and at least one employee is
        /// checked. With nothing checked, the result is false whatever the dates are.
        /// </summary>
        protected override bool IsValid
        {
            get
            {
                return this.absenceControl.IsValid() && this.employeeTree.CheckedEmployees.Count > 0;
            }
        }

        /// <summary>
        /// Always true, so the HasChanges checks in Save never block saving.
        /// </summary>
        protected override bool HasChanges { get { return true; } }

        /// <summary>
        /// The base save path writes nothing here. Writing happens in Save and Delete, which call
        /// the service directly.
        /// </summary>
        protected override bool OnSave()
        {
            return false;
        }

        #endregion

        /// <summary>
        /// Picks the tooltip texts for Apply and OK by mode: absences when IsAbsence is true,
        /// work-free days otherwise.
        /// </summary>
        private void SetToolTips(object sender, EventArgs args)
        {
            if (this.absenceControl.IsAbsence)
            {
                this.SetToolTip(this.buttonApply, "Für den gewählten Zeitraum Abwesenheiten eintragen!");
                this.SetToolTip(this.buttonOK, "Für den gewählten Zeitraum Abwesenheiten löschen!");
            }
            else
            {
                this.SetToolTip(this.buttonApply, "Für den gewählten Zeitraum Arbeitsfreihe Tage eintragen!");
                this.SetToolTip(this.buttonOK, "Für den gewählten Zeitraum Arbeitsfreihe Tage löschen!");
            }
        }

        /// <summary>
        /// Handler for Apply. It asks for confirmation, then sends Vacation1, Vacation2 (or null
        /// when Vacation2 is absent), the checked employees and the conflict list to
        /// ChangeGlobalVacation. Answering No skips the call, but MakeReady still runs in finally.
        /// </summary>
        private void Save(object sender, EventArgs eventArgs)
        {
            try
            {
                this.MakeWaiting();
                this.SetStatusMessageSaving();
                if (this.HasChanges)
                {
                    string message = string.Empty;

                    // The overwrite warning depends on the last RefreshEmployeeTree run, not on
                    // which employees are checked. It appears even if every checked employee is
                    // free of conflicts.
                    if (this.foundAnyAbsenceToOverride)
                    {
                        message = message + "Es wurden Mitarbeiter gefunden deren Abwesenheiten / Arbeitsfreie Tage überschrieben werden!" + Environment.NewLine;
                    }

                    message = message + "Möchten Sie wirklich für alle gewählten Mitarbeiter ";

                    if (this.absenceControl.IsAbsence)
                    {
                        message = message + " eine Abwesenheit";
                    }
                    else
                    {
                        message = message + " einen arbeitsfreien Tag";
                    }

                    message = message + " speichern?";

                    if (MessageBox.Show(this, message, "Abwesenheiten für alle Mitarbeiter ändern!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The conflict list is the checked employees that have an entry in
                        // employeeToolTips. Example: checked ids 3, 7 and 9 with only 7 marked
                        // gives wrongAbsences = [7].
                        List<int> wrongAbsences = new List<int>();
                        foreach (int id in this.employeeTree.CheckedEmployees)
                        {
                            if (this.employeeToolTips.ContainsKey(id))
                            {
                                wrongAbsences.Add(id);
                            }
                        }

                        // This call differs from the one in Delete only in the seventh argument,
                        // which is false here and true there.
                        GlobalVacationInsertResult result = WebServiceCache.AbsenceService.ChangeGlobalVacation(
                            CacheManager.Instance.UserInfo.Id,
                            this.absenceControl.IsAbsence,
                            this.absenceControl.Vacation1.InternalData,
                            this.absenceControl.Vacation2 == null ? null : this.absenceControl.Vacation2.InternalData,
                            this.employeeTree.CheckedEmployees,
                            wrongAbsences,
                            false,
                            false
                            );

                        // On success the control's HasChanges is cleared and the buttons are
                        // updated. The HasChanges condition here is always true.
                        if (result == GlobalVacationInsertResult.Success && this.HasChanges)
                        {
                            this.absenceControl.HasChanges = false;
                            this.UpdateDialogButtons();
                        }

                        if (result == GlobalVacationInsertResult.MustReload)
                        {
                            MessageBox.Show(this, "Es wurden Änderungen an den Abwesenheiten für den von Ihnen gewählten Zeitraum vorgenommen, während Sie in diesem Formular gerarbeitet haben!" + Environment.NewLine + "Es wurden keine Änderungen gespeichert!" + Environment.NewLine + Environment.NewLine + "Die Daten werden aktualisiert, damit Sie diese erneut validieren können!", "Abwesenheiten wurden verändert!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }

                        if (result == GlobalVacationInsertResult.Success)
                        {
                            MessageBox.Show(this, "Erfolgreich gespeichert!", "Speichern", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        // After Success or MustReload the data is reloaded and the markings
                        // rebuilt. After Error nothing is refreshed and this method shows no
                        // message.
                        if (result != GlobalVacationInsertResult.Error)
                        {
                            this.RefreshControl();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            finally
            {
                this.MakeReady();
            }
        }

        /// <summary>
        /// Handler for OK. It follows Save, but its confirmation never includes the overwrite
        /// warning. It passes true as the seventh argument and does not reset the control's
        /// HasChanges.
        /// </summary>
        private void Delete(object sender, EventArgs eventArgs)
        {
            try
            {
                this.MakeWaiting();
                this.SetStatusMessageSaving();
                {
                    string message = string.Empty;

                    message = message + "Möchten Sie wirklich für alle gewählten Mitarbeiter ";

                    if (this.absenceControl.IsAbsence)
                    {
                        message = message + " Abwesenheiten";
                    }
                    else
                    {
                        message = message + " arbeitsfreie Tage";
                    }

                    message = message + " löschen?";

                    if (MessageBox.Show(this, message, "Abwesenheiten für alle Mitarbeiter Löschen!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The conflict list is built exactly as in Save: the checked employees
                        // that have an entry in employeeToolTips.
                        List<int> wrongAbsences = new List<int>();
                        foreach (int id in this.employeeTree.CheckedEmployees)
                        {
                            if (this.employeeToolTips.ContainsKey(id))
                            {
                                wrongAbsences.Add(id);
                            }
                        }

                        GlobalVacationInsertResult result = WebServiceCache.AbsenceService.ChangeGlobalVacation(
                            CacheManager.Instance.UserInfo.Id,
                            this.absenceControl.IsAbsence,
                            this.absenceControl.Vacation1.InternalData,
                            this.absenceControl.Vacation2 == null ? null : this.absenceControl.Vacation2.InternalData,
                            this.employeeTree.CheckedEmployees,
                            wrongAbsences,
                            true,
                            false
                            );

                        if (result == GlobalVacationInsertResult.MustReload)
                        {
                            MessageBox.Show(this, "Es wurden Änderungen an den Abwesenheiten für den von Ihnen gewählten Zeitraum vorgenommen, während Sie in diesem Formular gerarbeitet haben!" + Environment.NewLine + "Es wurden keine Änderungen gespeichert!" + Environment.NewLine + Environment.NewLine + "Die Daten werden aktualisiert, damit Sie diese erneut validieren können!", "Abwesenheiten wurden verändert!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }

                        if (result == GlobalVacationInsertResult.Success)
                        {
                            MessageBox.Show(this, "Erfolgreich gelöscht!", "Speichern", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        // As in Save, only an Error result leaves the data and tree unrefreshed.
                        if (result != GlobalVacationInsertResult.Error)
                        {
                            this.RefreshControl();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            finally
            {
                this.MakeReady();
            }
        }

        /// <summary>
        /// Checking or unchecking an employee only re-evaluates the buttons. The conflict markings
        /// depend on the date range alone, so they are not rebuilt.
        /// </summary>
        private void EmployeeTreeCheckChanged(object sender, EventArgs eventArgs)
        {
            try
            {
                UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                // Only the date-range properties change which entries conflict, so only they
                // trigger a rebuild. RefreshEmployeeTree also calls UpdateDialogButtons, so for
                // date changes it runs twice.
                if (e.PropertyName == "DateFrom" || e.PropertyName == "DateTo")
                {
                    this.RefreshEmployeeTree();
                }
                this.UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Rebuilds all conflict data from the controller's loaded maps and the employee cache,
        /// then pushes the result onto the tree nodes. It reads no service data itself, so results
        /// reflect the last LoadData.
        /// </summary>
        private void RefreshEmployeeTree()
        {
            try
            {
                // The flag and all three maps are reset first, so markings from an earlier date
                // range never carry over.
                this.foundAnyAbsenceToOverride = false;

                this.branchToolTips = new Dictionary<int, string>();
                this.departmentToolTips = new Dictionary<int, string>();
                this.employeeToolTips = new Dictionary<int, string>();

                foreach (EmployeeData e in CacheManager.Instance.EmployeeCache.GetAll())
                {
                    string message = string.Empty;
                    int id = e.Id;
                    // Employees with no entry in either controller map are skipped without walking
                    // the days.
                    if (this.Controller.EmployeeHolidays.ContainsKey(id) || this.Controller.EmployeeFreeDays.ContainsKey(id))
                    {
                        // Walks every day from Vacation1.DateFrom to DateTo, inclusive. A range
                        // from the 2nd to the 4th gives three iterations, and DateFrom after
                        // DateTo gives none.
                        for (DateTime date = this.absenceControl.Vacation1.DateFrom.Date; date <= this.absenceControl.Vacation1.DateTo.Date; date = date.AddDays(1))
                        {
                            if (this.Controller.EmployeeFreeDays.ContainsKey(id) && this.Controller.EmployeeFreeDays[id].ContainsKey(date))
                            {
                                string dateStr = date.Date.ToShortDateString() + " (Arbeitsfreier Tag)";
                                // The employee header is added only once, on the first day found,
                                // because later days see it already in the message.
                                if (!message.Contains(e.ToString()))
                                {
                                    message = message + e + ":" + Environment.NewLine;
                                }
                                if (!message.Contains(dateStr))
                                {
                                    message = message + dateStr + Environment.NewLine;
                                }
                            }

                            // EmployeeHolidays maps employee id to day to the vacations covering
                            // that day. The type description is looked up in AbsenceTypes by the
                            // vacation's Type.
                            if (this.Controller.EmployeeHolidays.ContainsKey(id) && this.Controller.EmployeeHolidays[id].ContainsKey(date.Date))
                            {
                                foreach (Vacation holiday in this.Controller.EmployeeHolidays[id][date.Date])
                                {
                                    string holidayStr = holiday.DateFrom.Date.ToShortDateString() + " - " + holiday.DateTo.Date.ToShortDateString() + " (" + this.Controller.AbsenceTypes[holiday.Type].Description + ")";

                                    if (!message.Contains(e.ToString()))
                                    {
                                        message = message + e + ":" + Environment.NewLine;
                                    }
                                    // An absence spanning several days is found again on each day
                                    // of the range but listed once. Example: an absence from the
                                    // 1st to the 5th with a range of the 2nd to the 4th is found
                                    // three times and written once.
                                    if (!message.Contains(holidayStr))
                                    {
                                        message = message + holidayStr + Environment.NewLine;
                                    }
                                }
                            }
                        }
                    }
                    // A conflicting employee's text is appended to its own entry, its department's
                    // entry, and its branch's entry; the branch is reached through the department.
                    // A branch's text is therefore the concatenation of the texts of all its
                    // conflicting employees.
                    if (message != string.Empty)
                    {
                        this.foundAnyAbsenceToOverride = true;
                        DepartmentData dept = CacheManager.Instance.DepartmentCache.Get(e.DepartmentId);
                        BranchData branch = CacheManager.Instance.BranchCache.Get(dept.BranchId);

                        if (!this.branchToolTips.ContainsKey(branch.Id))
                        {
                            this.branchToolTips.Add(branch.Id, string.Empty);
                        }
                        this.branchToolTips[branch.Id] += message;

                        if (!this.departmentToolTips.ContainsKey(dept.Id))
                        {
                            this.departmentToolTips.Add(dept.Id, string.Empty);
                        }
                        this.departmentToolTips[dept.Id] += message;

                        if (!this.employeeToolTips.ContainsKey(e.Id))
                        {
                            this.employeeToolTips.Add(e.Id, string.Empty);
                        }
                        this.employeeToolTips[e.Id] += message;
                    }
                }

                // Each node's type comes from its key prefix, and its Tag is cast to the matching
                // data type. Nodes with text turn red and all others turn black.
                List<UltraTreeNode> nodes = this.employeeTree.GetNodes(this.employeeTree.ActualTree.Nodes);
                foreach (UltraTreeNode node in nodes)
                {
                    if (node.Key.StartsWith("Branch"))
                    {
                        int id = ((BranchData)node.Tag).Id;
                        string tooltip = this.branchToolTips.ContainsKey(id) ? this.branchToolTips[id] : string.Empty;

                        node.Override.NodeAppearance.ForeColor = tooltip != string.Empty ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                        // The tooltip cell is written only when its value is null or differs from
                        // the new text.
                        if (node.Cells["tooltip"].Value == null || node.Cells["tooltip"].Value.ToString() != tooltip)
                        {
                            node.Cells["tooltip"].Value = tooltip;
                        }
                    }
                    if (node.Key.StartsWith("Department"))
                    {
                        int id = ((DepartmentData)node.Tag).Id;
                        string tooltip = this.departmentToolTips.ContainsKey(id) ? this.departmentToolTips[id] : string.Empty;

                        node.Override.NodeAppearance.ForeColor = tooltip != string.Empty ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                        if (node.Cells["tooltip"].Value == null || node.Cells["tooltip"].Value.ToString() != tooltip)
                        {
                            node.Cells["tooltip"].Value = tooltip;
                        }
                    }
                    if (node.Key.StartsWith("Employee"))
                    {
                        int id = ((EmployeeData)node.Tag).Id;
                        string tooltip = this.employeeToolTips.ContainsKey(id) ? this.employeeToolTips[id] : string.Empty;

                        node.Override.NodeAppearance.ForeColor = tooltip != string.Empty ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                        if (node.Cells["tooltip"].Value == null || node.Cells["tooltip"].Value.ToString() != tooltip)
                        {
                            node.Cells["tooltip"].Value = tooltip;
                        }
                    }
                }

                this.employeeTree.SetVisibility(false, false, true, true, true, false, false, false);
                this.UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns true only when it handles the "Refresh" command. Any other key, or an exception
        /// while refreshing, returns false.
        /// </summary>
        private bool ToolClick(string toolkey)
        {
            try
            {
                if (toolkey == "Refresh")
                {
                    this.MakeWaiting();
                    this.RefreshControl();
                    this.MakeReady();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return false;
        }

        /// <summary>
        /// Reloads the controller data and then rebuilds the conflict markings. It is used after
        /// Save, after Delete and by the Refresh menu entry. If LoadData throws, the tree is not
        /// rebuilt and the error goes to Globals.HandleException.
        /// </summary>
        private void RefreshControl()
        {
            try
            {
                this.Controller.LoadData();
                this.RefreshEmployeeTree();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

        }
    }
}
