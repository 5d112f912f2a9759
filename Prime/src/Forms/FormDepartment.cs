/*
 * Edits one department in a tabbed dialog. The constructor creates a controller. OnLoad starts a
 * background worker, and its DoWork step calls the controller's LoadData away from the UI thread.
 * When the worker completes, ApplyData fills the controls on the UI thread, with the change
 * handler detached, and then attaches it again. After that, every edit runs the shared handler,
 * which copies all fields into the department and refreshes the name label and the dialog buttons.
 * OnSave checks the five e-mail fields before asking the controller to save, and on success it
 * repopulates the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Prime.Client.Controller;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;

namespace Prime.Client.Forms
{
    /// <summary>
    /// Dialog for one department record, built like FormBranch: all edits go straight into
    /// departmentController.Department, and the base dialog decides on close or save from
    /// HasChanges and IsValid.
    /// </summary>
    public partial class FormDepartment : BaseDialog
    {
        /// <summary>
        /// Item value of the "no employee" entry in the employee combos; stored as null.
        /// </summary>
        private const int NoEmployee = -1;

        /// <summary>
        /// Holds the Department entity and the Branches and Employees lists. The form reads and
        /// writes only through it, and the entity's State drives HasChanges.
        /// </summary>
        private readonly DepartmentController departmentController;

        /// <summary>
        /// A null departmentId opens the dialog for a new department in the given branch; data
        /// itself is loaded later in the background.
        /// </summary>
        public FormDepartment(int? departmentId, int? branchId)
        {
            InitializeComponent();
            AskForSaveOnClose = true;
            // Nothing is loaded here. LoadData is deferred to OnBackgroundWorkerDoWork, which is
            // triggered from OnLoad.
            departmentController = new DepartmentController(departmentId, branchId);
        }

        public Department Department { get { return departmentController.Department; } }

        protected override bool HasChanges
        {
            // Uses the entity's tracked state rather than the control contents, so it reflects
            // whatever TextChangedEventHandler has written into the department.
            get { return departmentController.Department.State != EntityState.Unchanged; }
        }

        /// <summary>
        /// Name and branch are required; whitespace alone counts as an empty name.
        /// </summary>
        protected override bool IsValid
        {
            // The branch combo is a limited drop-down list whose item values are int branch ids,
            // so any other value means nothing is chosen. Example: a name of "  " trims to length
            // 0, so the dialog is invalid.
            get { return textBoxLabel.Text.Trim().Length > 0 && ultraComboBranch.Value is int; }
        }

        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread, so no control is touched here. If LoadData throws,
                // base.OnBackgroundWorkerDoWork is skipped and the exception is handled.
                departmentController.LoadData();
                base.OnBackgroundWorkerDoWork(sender, e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Batches layout while many combo items are added. ApplyData catches its own
                // exceptions, so ResumeLayout is still reached.
                this.SuspendLayout();
                ApplyData();
                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            // The base handler runs even after a failure. Selecting all of the name text means the
            // first keystroke replaces it.
            base.OnBackgroundWorkerRunCompleted(sender, e);

            this.textBoxLabel.Focus();
            this.textBoxLabel.SelectAll();
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // Only starts the worker. The controls are filled later, in
                // OnBackgroundWorkerRunCompleted.
                RunBackgroundWorker();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// A null or empty address passes because each e-mail field is optional. An invalid one
        /// shows a message naming the address and returns false.
        /// </summary>
        private bool ValidateEmail(string email)
        {
            if (string.IsNullOrEmpty(email))
                return true;

            bool isValid = MailAddressValidator.ValidateEmail(email);
            if (!isValid)
            {
                MessageBox.Show(string.Format("Speichern wurde abgebrochen!{0}Die E-Mail '{1}' ist ungültig!", Environment.NewLine, email), "Speichern abgebrochen");
            }
            return isValid;
        }

        protected override bool OnSave()
        {
            try
            {
                // With no changes there is nothing to save, so returning true lets the dialog
                // proceed as if the save succeeded.
                if (!HasChanges)
                    return true;

                Department department = departmentController.Department;
                // The || short-circuits, so at most one message appears: for the first invalid
                // field, in the order Admin, Edit, Milestone, TimeExceeded, TimeLack. The hidden
                // administrator box is checked too.
                if (!ValidateEmail(department.EmailAdmin) || !ValidateEmail(department.EmailEdit) || !ValidateEmail(department.EmailMilestone) ||
                    !ValidateEmail(department.EmailTimeExceeded) || !ValidateEmail(department.EmailTimeLack))
                    return false;

                // On Success, ApplyData reloads the title and controls from the controller before
                // the base result is returned. A name conflict or any other result shows an error
                // and falls through to return false, which keeps the dialog open.
                switch (departmentController.Save())
                {
                    case InsertResultType.Success:
                        ApplyData();
                        return base.OnSave();
                    case InsertResultType.NameConflict:
                        MessageBox.Show(this, "Es existiert bereits eine Abteilung mit diesem Namen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        break;
                    default:
                        MessageBox.Show(this, "Es trat ein unbekannter Fehler beim Speichern auf!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        break;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            // Reached after a failed save result or a caught exception.
            return false;
        }

        /// <summary>
        /// Fills the combos and controls from the controller. The change handler stays detached
        /// meanwhile, so filling does not write half-filled values back into the department.
        /// </summary>
        private void ApplyData()
        {
            try
            {
                DeRegisterEvents();
                Department department = departmentController.Department;
                // The title depends on whether the controller has a department id.
                this.Text = departmentController.DepartmentId.HasValue ? "Abteilung: " + department.Bezeichnung : "neue Abteilung";

                // Items are cleared first because ApplyData runs again after every successful
                // save, and without clearing the entries would be duplicated.
                this.ultraComboBranch.Items.Clear();
                foreach (BranchData branch in departmentController.Branches)
                    this.ultraComboBranch.Items.Add(branch.Id, branch.Bezeichnung);
                foreach (Infragistics.Win.UltraWinEditors.UltraComboEditor combo in EmployeeCombos)
                {
                    combo.Items.Clear();
                    // The "<keiner>" entry is added first in each employee combo. It carries the
                    // value NoEmployee, which a null id maps to below.
                    combo.Items.Add(NoEmployee, "<keiner>");
                    foreach (EmployeeData employee in departmentController.Employees)
                        combo.Items.Add(employee.Id, employee.Nachname + ", " + employee.Vorname);
                }

                this.textBoxLabel.Text = department.Bezeichnung;
                this.ultraComboBranch.Value = department.FilialeId;
                // A null id becomes -1 here, so the "<keiner>" entry is selected. EmployeeId
                // performs the reverse mapping.
                this.ultraComboChef.Value = department.ChefId ?? NoEmployee;
                this.ultraComboDeputy.Value = department.StellvertreterId ?? NoEmployee;
                this.ultraComboFinish1.Value = department.FinishResponsible1Id ?? NoEmployee;
                this.ultraComboFinish2.Value = department.FinishResponsible2Id ?? NoEmployee;
                this.textBoxAllTimeouts.Text = department.EmailTimeExceeded;
                this.textBoxForgottenTimeEntries.Text = department.EmailTimeLack;
                this.textBoxBookingChanges.Text = department.EmailEdit;
                this.textBoxAdministrator.Text = department.EmailAdmin;
                this.textBoxMilestones.Text = department.EmailMilestone;

                // Both calls come last, so the value assignments above never reached the handler,
                // and the label and buttons reflect the finished state.
                UpdateControls();
                RegisterEvents();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Builds a new array on each access, covering the four combos that list employees.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor[] EmployeeCombos
        {
            get { return new[] { ultraComboChef, ultraComboDeputy, ultraComboFinish1, ultraComboFinish2 }; }
        }

        /// <summary>
        /// These are the six text boxes whose TextChanged event is wired, including the hidden
        /// administrator box.
        /// </summary>
        private Control[] EditControls
        {
            get { return new Control[] { textBoxLabel, textBoxAllTimeouts, textBoxForgottenTimeEntries, textBoxBookingChanges, textBoxAdministrator, textBoxMilestones }; }
        }

        /// <summary>
        /// Removing a handler that was never attached does nothing in C#, so the first ApplyData
        /// can call this safely. It also stops repeated ApplyData calls from attaching the handler
        /// twice.
        /// </summary>
        private void DeRegisterEvents()
        {
            foreach (Control control in EditControls)
                control.TextChanged -= TextChangedEventHandler;
            this.ultraComboBranch.ValueChanged -= TextChangedEventHandler;
            foreach (var combo in EmployeeCombos)
                combo.ValueChanged -= TextChangedEventHandler;
        }

        private void RegisterEvents()
        {
            foreach (Control control in EditControls)
                control.TextChanged += TextChangedEventHandler;
            this.ultraComboBranch.ValueChanged += TextChangedEventHandler;
            foreach (var combo in EmployeeCombos)
                combo.ValueChanged += TextChangedEventHandler;
        }

        /// <summary>
        /// Example: a Value of 17 yields 17, while a Value of -1 or null yields null.
        /// </summary>
        private static int? EmployeeId(Infragistics.Win.UltraWinEditors.UltraComboEditor combo)
        {
            return combo.Value is int && (int)combo.Value != NoEmployee ? (int?)combo.Value : null;
        }

        /// <summary>
        /// Shared handler for every field: it copies all controls back into the department.
        /// </summary>
        private void TextChangedEventHandler(object sender, EventArgs e)
        {
            try
            {
                // Every field is copied, whichever control raised the event. FilialeId is only
                // written when a branch is selected, so a cleared combo leaves the previous branch
                // in place.
                Department department = departmentController.Department;
                department.Bezeichnung = this.textBoxLabel.Text;
                if (this.ultraComboBranch.Value is int)
                    department.FilialeId = (int)this.ultraComboBranch.Value;
                department.ChefId = EmployeeId(this.ultraComboChef);
                department.StellvertreterId = EmployeeId(this.ultraComboDeputy);
                department.FinishResponsible1Id = EmployeeId(this.ultraComboFinish1);
                department.FinishResponsible2Id = EmployeeId(this.ultraComboFinish2);
                department.EmailTimeExceeded = this.textBoxAllTimeouts.Text;
                department.EmailTimeLack = this.textBoxForgottenTimeEntries.Text;
                department.EmailEdit = this.textBoxBookingChanges.Text;
                department.EmailAdmin = this.textBoxAdministrator.Text;
                department.EmailMilestone = this.textBoxMilestones.Text;

                // Refreshes the label colour and the dialog buttons after every edit.
                UpdateControls();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Called from ApplyData and from the change handler, so the label and buttons follow both
        /// loading and editing.
        /// </summary>
        private void UpdateControls()
        {
            // Keeps the required-name label red while the name is blank, matching IsValid.
            this.labelLabel.ForeColor = (this.textBoxLabel.Text.Trim() == String.Empty) ? Color.Red : SystemColors.ControlText;
            UpdateDialogButtons();
        }
    }
}
