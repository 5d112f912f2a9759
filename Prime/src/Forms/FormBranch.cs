/*
 * Edits one branch record in a two-tab dialog and saves it through BranchController. OnLoad starts
 * the background worker, whose DoWork calls LoadData off the UI thread. The completion handler
 * then fills the federal state combo and calls ApplyData to copy the record into the controls.
 * After that, every control change runs TextChangedEventHandler, which writes all fields back into
 * branchController.Branch and refreshes the label colour and dialog buttons. OnSave checks the
 * e-mail fields and calls the controller's Save. ApplyData must detach the change handlers before
 * filling the controls and reattach them afterwards, so that loading never counts as an edit.
 */
using System;
using System.Collections.Generic;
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
    /// Dialog for one branch record; all edits go straight into branchController.Branch, and the
    /// base dialog decides on close or save from HasChanges and IsValid.
    /// </summary>
    public class FormBranch : BaseDialog
    {
        /// <summary>
        /// The only holder of the branch record and the federal state list; the controls read from
        /// and write into branchController.Branch, so there is no separate copy of the data on the
        /// form.
        /// </summary>
        private readonly BranchController branchController;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage;
        private Label labelBookingChanges;
        private Label labelForgottenTimeEntries;
        private Label labelAllTimeouts;
        private Label labelMilestones;
        private TextBox textBoxBookingChanges;
        private TextBox textBoxForgottenTimeEntries;
        private TextBox textBoxAllTimeouts;
        private TextBox textBoxMilestones;
        private Label labelStreet;
        private Label labelLabel;
        private Label labelLocation;
        private Label labelZip;
        private TextBox textBoxLocation;
        private TextBox textBoxStreet;
        private TextBox textBoxLabel;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private TextBox textBoxDescription;
        private TextBox textBoxNote;
        private TextBox textBoxMail;
        private TextBox textBoxFax;
        private TextBox textBoxPhone;
        private Label labelAdministrator;
        private TextBox textBoxAdministrator;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl;
        private Label labelFederalState;
        private Label labelCostNote;
        private Label labelEmail;
        private Label labelFax;
        private Label labelPhone;
        /// <summary>
        /// Each item's value is a federal state id added in the completion handler, and the
        /// designer sets LimitToList on it.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboFederalState;
        private Label labelDescription;
        private Label labelCosts;
        /// <summary>
        /// The designer hides this editor and labelCosts, yet ApplyData and TextChangedEventHandler
        /// still copy Costs through it.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorCosts;
        /// <summary>
        /// The designer gives this editor the mask nnnnn, a range of 0 to 99999 and Nullable, so it
        /// can be empty, and the change handler then keeps the earlier PostCode.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPostCode;

        /// <summary>
        /// A null branchId opens the dialog for a new branch; data itself is loaded later in the
        /// background.
        /// </summary>
        public FormBranch(int? branchId)
        {
            // Creates every control before any other member touches them; the change handlers are
            // not attached yet, because that happens only at the end of ApplyData.
            InitializeComponent();
            // Has the base dialog ask about saving when the form is closed with pending changes.
            AskForSaveOnClose = true;
            // The controller only receives the id here; its LoadData runs later in
            // OnBackgroundWorkerDoWork, so the record is not filled until the completion handler.
            branchController = new BranchController(branchId);
        }

        /// <summary>
        /// Returns the same record the controls write into, so after the dialog closes a caller
        /// sees whatever the last edit or save left in it.
        /// </summary>
        public Branch Branch { get { return branchController.Branch; } }

        /// <summary>
        /// Any record state other than Unmodified counts as a change, including a newly created
        /// record.
        /// </summary>
        protected override bool HasChanges
        {
            get
            {
                return branchController.Branch.State != EntityState.Unchanged;
            }
        }
        /// <summary>
        /// Only the name is required; whitespace alone counts as empty.
        /// </summary>
        protected override bool IsValid
        {
            get
            {
                // For example, a name of three spaces trims to length 0 and fails, while " Mitte "
                // trims to "Mitte" and passes.
                return textBoxLabel.Text.Trim().Length > 0;
            }
        }


        /// <summary>
        /// Runs on the worker thread; only the controller loads data here, and controls are touched
        /// later in the completion handler.
        /// </summary>
        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                branchController.LoadData();
                // The base step sits inside the try, so it is skipped when LoadData throws; the
                // exception is reported and not rethrown, so the completion handler still runs
                // with whatever the controller holds.
                base.OnBackgroundWorkerDoWork(sender, e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        /// <summary>
        /// Runs on the UI thread after LoadData; the federal state list is filled before ApplyData
        /// so the combo can show the branch's state.
        /// </summary>
        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Layout is suspended while the combo is filled and ApplyData sets every control,
                // so the layout is recomputed once at ResumeLayout.
                this.SuspendLayout();
                // Items are appended with no clearing, so running this completion handler a second
                // time would list each state twice.
                foreach (FederalStateData data in branchController.States)
                {
                    // The item value is the id and the display text is Bundesland; ApplyData
                    // selects an item by FederalStateId, and the change handler unboxes the value
                    // back to int.
                    this.ultraComboFederalState.Items.Add(data.Id, data.Bundesland);
                }
                ApplyData();
                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            // Called outside the try so the base completion step still runs when filling the
            // controls fails.
            base.OnBackgroundWorkerRunCompleted(sender, e);

            // Runs after the base step and even when filling failed, so typing at once replaces
            // the whole name.
            this.textBoxLabel.Focus();
            this.textBoxLabel.SelectAll();
        }

        /// <summary>
        /// Loading starts before base.OnLoad, so the form appears while the data is still being
        /// fetched.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // Starting the worker leads to OnBackgroundWorkerDoWork and then
                // OnBackgroundWorkerRunCompleted; if it fails to start, the failure is reported
                // and base.OnLoad still runs.
                RunBackgroundWorker();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Empty or null means "no address" and counts as valid; otherwise the user is told which
        /// address failed.
        /// </summary>
        private bool ValidateEmail(string email)
        {
            if (string.IsNullOrEmpty(email))
                return true;

            // MailAddressValidator decides the format; this method only adds the empty case and
            // the message box.
            bool isValid = MailAddressValidator.ValidateEmail(email);

            if (!isValid)
            {
                MessageBox.Show(string.Format("Speichern wurde abgebrochen!{0}Die E-Mail '{1}' ist ungültig!", Environment.NewLine, email), "Speichern abgebrochen");
            }

            return isValid;
        }
        /// <summary>
        /// Returns true when nothing changed or the save succeeded; false keeps the dialog open
        /// after a bad e-mail, a duplicate name, an unknown error or an exception.
        /// </summary>
        protected override bool OnSave()
        {
            // Any exception from validation or from the controller's Save is reported here and
            // falls through to return false, so the dialog stays open.
            try
            {
                // Unchanged records skip validation and the controller entirely.
                if (HasChanges)
                {
                    // Each address is checked in turn and the first invalid one stops saving with
                    // its own message; empty addresses pass.
                    if (!ValidateEmail(branchController.Branch.EMail))
                        return false;
                    if (!ValidateEmail(branchController.Branch.EmailAdmin))
                        return false;
                    if (!ValidateEmail(branchController.Branch.EmailEdit))
                        return false;
                    if (!ValidateEmail(branchController.Branch.EmailMilestone))
                        return false;
                    if (!ValidateEmail(branchController.Branch.EmailTimeExceeded))
                        return false;
                    // The addresses are checked in a fixed order: main, administrator, booking
                    // changes, milestones, time exceeded, time lack.
                    if (!ValidateEmail(branchController.Branch.EmailTimeLack))
                        return false;

                    // Save goes through the controller, and only Ok continues to the base save.
                    switch (branchController.Save())
                    {
                        case InsertResultType.Success:
                            // Reloads the controls from the saved branch, which also refreshes the
                            // window title with the saved name.
                            ApplyData();
                            // The base save's own result is returned, so it has the last word on
                            // whether the save counts as done.
                            return base.OnSave();
                        // A branch with this name already exists; the dialog stays open so the
                        // name can be changed.
                        case InsertResultType.NameConflict:
                            MessageBox.Show(this, "Es existiert bereits eine Filiale mit diesem Namen!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            break;
                        // Any result not handled by a case also leaves the switch and ends in
                        // return false.
                        case InsertResultType.Error:
                            MessageBox.Show(this, "Es trat ein unbekannter Fehler beim Speichern auf!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            break;
                    }
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            // Reached after NameConflict, Error, an unhandled result value or an exception.
            return false;
        }

        /// <summary>
        /// Copies the record into the controls and sets the title; it is called once after loading
        /// and again after each successful save.
        /// </summary>
        private void ApplyData()
        {
            try
            {
                // Handlers are removed first so that filling the controls below does not run
                // TextChangedEventHandler and write half-filled values back into the branch.
                DeRegisterEvents();

                // A null id means the dialog creates a new branch.
                if (!branchController.BranchId.HasValue)
                {
                    this.Text = "neue Filiale";
                }
                else
                {
                    this.Text = "Filiale: " + branchController.Branch.Description;
                }

                this.textBoxLabel.Text = branchController.Branch.Description;
                this.textBoxStreet.Text = branchController.Branch.Street;
                this.ultraNumericEditorPostCode.Value = branchController.Branch.PostCode;
                this.textBoxLocation.Text = branchController.Branch.City;
                // Relies on the combo items added in OnBackgroundWorkerRunCompleted, which runs
                // before ApplyData, so the stored id can match an item.
                this.ultraComboFederalState.Value = branchController.Branch.FederalStateId;
                this.textBoxPhone.Text = branchController.Branch.Phone;
                this.textBoxFax.Text = branchController.Branch.Fax;
                this.textBoxMail.Text = branchController.Branch.EMail;
                this.textBoxNote.Text = branchController.Branch.Note;
                // Costs is filled even though its editor is hidden, so the value round-trips
                // through the change handler unchanged.
                this.ultraNumericEditorCosts.Value = branchController.Branch.Costs;
                this.textBoxDescription.Text = branchController.Branch.CostDescription;
                // The e-mail boxes map as AllTimeouts to EmailTimeExceeded, ForgottenTimeEntries
                // to EmailTimeLack and BookingChanges to EmailEdit; TextChangedEventHandler uses
                // the same pairing, and both lists must stay in step.
                this.textBoxAllTimeouts.Text = branchController.Branch.EmailTimeExceeded;     
                this.textBoxForgottenTimeEntries.Text = branchController.Branch.EmailTimeLack;
                this.textBoxBookingChanges.Text = branchController.Branch.EmailEdit;
                // The administrator box is hidden by the designer but is still filled, copied back
                // and checked in OnSave.
                this.textBoxAdministrator.Text = branchController.Branch.EmailAdmin;
                this.textBoxMilestones.Text = branchController.Branch.EmailMilestone;

                // Refreshes the label colour and dialog buttons once after filling, because no
                // change event fires while the handlers are detached.
                UpdateControls();

                // Must stay last; registering before the controls are filled would mark an
                // untouched record as modified.
                RegisterEvents();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Removing a handler that was never added does nothing in .NET, so the first call from
        /// ApplyData, before any registration, has no effect. The list must match RegisterEvents
        /// control for control.
        /// </summary>
        private void DeRegisterEvents()
        {
            try
            {
                this.textBoxLabel.TextChanged -= new EventHandler(TextChangedEventHandler);
                this.textBoxStreet.TextChanged -= new EventHandler(TextChangedEventHandler);
                this.ultraNumericEditorPostCode.ValueChanged -= new EventHandler(TextChangedEventHandler);
                this.textBoxLocation.TextChanged -= new EventHandler(TextChangedEventHandler);
                this.ultraComboFederalState.ValueChanged -= new EventHandler(TextChangedEventHandler);
                this.textBoxPhone.TextChanged -= new EventHandler(TextChangedEventHandler);
                this.textBoxFax.TextChanged -= new EventHandler(TextChangedEventHandler);
                this.textBoxMail.TextChanged -= new EventHandler(TextChangedEventHandler);
                this.textBoxNote.TextChanged -= new EventHandler(TextChangedEventHandler);
                this.ultraNumericEditorCosts.ValueChanged -= new EventHandler(TextChangedEventHandler);
                this.textBoxDescription.TextChanged -= new EventHandler(TextChangedEventHandler);
                this.textBoxAllTimeouts.TextChanged -= new EventHandler(TextChangedEventHandler);
                this.textBoxForgottenTimeEntries.TextChanged -= new EventHandler(TextChangedEventHandler);
                this.textBoxBookingChanges.TextChanged -= new EventHandler(TextChangedEventHandler);
                this.textBoxAdministrator.TextChanged -= new EventHandler(TextChangedEventHandler);
                this.textBoxMilestones.TextChanged -= new EventHandler(TextChangedEventHandler);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        /// <summary>
        /// Each call adds one subscription per control. Without the DeRegisterEvents call at the
        /// start of ApplyData, a second ApplyData after a save would attach the handler twice, and
        /// it would run twice per change.
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                this.textBoxLabel.TextChanged += new EventHandler(TextChangedEventHandler);
                this.textBoxStreet.TextChanged += new EventHandler(TextChangedEventHandler);
                // The numeric editors and the combo raise ValueChanged, not TextChanged; they
                // share the same handler.
                this.ultraNumericEditorPostCode.ValueChanged+= new EventHandler(TextChangedEventHandler);
                this.textBoxLocation.TextChanged += new EventHandler(TextChangedEventHandler);
                this.ultraComboFederalState.ValueChanged += new EventHandler(TextChangedEventHandler);
                this.textBoxPhone.TextChanged += new EventHandler(TextChangedEventHandler);
                this.textBoxFax.TextChanged += new EventHandler(TextChangedEventHandler);
                this.textBoxMail.TextChanged += new EventHandler(TextChangedEventHandler);
                this.textBoxNote.TextChanged += new EventHandler(TextChangedEventHandler);
                this.ultraNumericEditorCosts.ValueChanged += new EventHandler(TextChangedEventHandler);
                this.textBoxDescription.TextChanged += new EventHandler(TextChangedEventHandler);
                this.textBoxAllTimeouts.TextChanged += new EventHandler(TextChangedEventHandler);
                this.textBoxForgottenTimeEntries.TextChanged += new EventHandler(TextChangedEventHandler);
                this.textBoxBookingChanges.TextChanged += new EventHandler(TextChangedEventHandler);
                this.textBoxAdministrator.TextChanged += new EventHandler(TextChangedEventHandler);
                this.textBoxMilestones.TextChanged += new EventHandler(TextChangedEventHandler);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        

        /// <summary>
        /// Shared handler for every field: it copies all controls back into the branch on any
        /// change, not only the one that fired, so the handler must stay detached while ApplyData
        /// fills the controls.
        /// </summary>
        private void TextChangedEventHandler(object sender, EventArgs e)
        {
            try
            {
                branchController.Branch.Description     = this.textBoxLabel.Text;
                branchController.Branch.Street          = this.textBoxStreet.Text;
                // An empty post code editor yields null or DBNull; in that case the branch keeps
                // its previous PostCode, so clearing the field does not clear the stored value.
                if (this.ultraNumericEditorPostCode.Value != null && !(this.ultraNumericEditorPostCode.Value is System.DBNull))
                {
                    // The cast unboxes, so it works only when the editor holds a boxed int. Any
                    // other boxed type throws, the catch reports it, and the fields after this one
                    // are not copied for that change.
                    branchController.Branch.PostCode        = (int?)this.ultraNumericEditorPostCode.Value;
                }
                branchController.Branch.City            = this.textBoxLocation.Text;
                // With no state selected the branch keeps its previous FederalStateId, and the
                // fields after this line are still copied.
                if (this.ultraComboFederalState.Value != null && !(this.ultraComboFederalState.Value is System.DBNull))
                {
                    // Item values are the ids added from branchController.States; they are unboxed
                    // here as int.
                    branchController.Branch.FederalStateId  = (int)this.ultraComboFederalState.Value;
                }
                branchController.Branch.Phone           = this.textBoxPhone.Text;
                branchController.Branch.Fax             = this.textBoxFax.Text;
                branchController.Branch.EMail           = this.textBoxMail.Text;
                branchController.Branch.Note            = this.textBoxNote.Text;
                // Same rule as the post code: an empty costs editor leaves the earlier Costs value
                // in place.
                if (this.ultraNumericEditorCosts.Value != null && !(this.ultraNumericEditorCosts.Value is System.DBNull))
                {
                    // The editor's NumericType is Decimal, which matches this unboxing cast.
                    branchController.Branch.Costs           = (decimal?)this.ultraNumericEditorCosts.Value;
                }
                branchController.Branch.CostDescription = this.textBoxDescription.Text;
                branchController.Branch.EmailTimeExceeded     = this.textBoxAllTimeouts.Text;
                branchController.Branch.EmailTimeLack     = this.textBoxForgottenTimeEntries.Text;
                branchController.Branch.EmailEdit        = this.textBoxBookingChanges.Text;
                branchController.Branch.EmailAdmin      = this.textBoxAdministrator.Text;
                branchController.Branch.EmailMilestone  = this.textBoxMilestones.Text;

                // Runs after every copy, so the red name label and the dialog buttons follow each
                // keystroke.
                UpdateControls();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Sets the label colour first and then asks the base dialog to update its buttons; both
        /// the change handler and ApplyData call it.
        /// </summary>
        private void UpdateControls()
        {
            try
            {
                ValidateControls();
                UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        private void ValidateControls()
        {
            // Keeps the required-name label red while the name is blank, matching the IsValid
            // rule.
            this.labelLabel.ForeColor = (this.textBoxLabel.Text.Trim() == String.Empty) ? Color.Red : SystemColors.ControlText;
        }
        
        

        /// <summary>
        /// components is the designer's container; base.Dispose runs whether or not it exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the Allgemein tab, with address and contact fields in groupBox1 and costs and
        /// description in groupBox2, and the eMailadressen tab with the notification addresses. It
        /// caps the name, main e-mail and city at 50 characters and phone and fax at 30. It also
        /// starts labelLabel red, and ValidateControls later adjusts that colour.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBranch));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.ultraNumericEditorCosts = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelCosts = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraNumericEditorPostCode = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelCostNote = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.labelFax = new System.Windows.Forms.Label();
            this.labelPhone = new System.Windows.Forms.Label();
            this.labelFederalState = new System.Windows.Forms.Label();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.textBoxMail = new System.Windows.Forms.TextBox();
            this.textBoxFax = new System.Windows.Forms.TextBox();
            this.textBoxPhone = new System.Windows.Forms.TextBox();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.textBoxStreet = new System.Windows.Forms.TextBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.labelZip = new System.Windows.Forms.Label();
            this.textBoxLocation = new System.Windows.Forms.TextBox();
            this.labelStreet = new System.Windows.Forms.Label();
            this.labelLabel = new System.Windows.Forms.Label();
            this.ultraComboFederalState = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.labelMilestones = new System.Windows.Forms.Label();
            this.labelAdministrator = new System.Windows.Forms.Label();
            this.labelBookingChanges = new System.Windows.Forms.Label();
            this.labelForgottenTimeEntries = new System.Windows.Forms.Label();
            this.labelAllTimeouts = new System.Windows.Forms.Label();
            this.textBoxMilestones = new System.Windows.Forms.TextBox();
            this.textBoxAdministrator = new System.Windows.Forms.TextBox();
            this.textBoxBookingChanges = new System.Windows.Forms.TextBox();
            this.textBoxForgottenTimeEntries = new System.Windows.Forms.TextBox();
            this.textBoxAllTimeouts = new System.Windows.Forms.TextBox();
            this.ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panelMain.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCosts)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPostCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboFederalState)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).BeginInit();
            this.ultraTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(80, 4);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(2);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(172, 4);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(2);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(264, 4);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.ultraTabControl);
            this.panelMain.Margin = new System.Windows.Forms.Padding(2);
            this.panelMain.Size = new System.Drawing.Size(354, 399);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.groupBox2);
            this.ultraTabPageControl1.Controls.Add(this.groupBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(2);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(350, 373);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxDescription);
            this.groupBox2.Controls.Add(this.ultraNumericEditorCosts);
            this.groupBox2.Controls.Add(this.labelDescription);
            this.groupBox2.Controls.Add(this.labelCosts);
            this.groupBox2.Location = new System.Drawing.Point(8, 256);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(333, 110);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.AcceptsReturn = true;
            this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDescription.Location = new System.Drawing.Point(88, 18);
            this.textBoxDescription.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(233, 80);
            this.textBoxDescription.TabIndex = 11;
            // 
            // ultraNumericEditorCosts
            // 
            this.ultraNumericEditorCosts.Location = new System.Drawing.Point(88, 18);
            this.ultraNumericEditorCosts.MaskInput = "nnnnnnnnnn.nn";
            this.ultraNumericEditorCosts.Name = "ultraNumericEditorCosts";
            this.ultraNumericEditorCosts.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.ultraNumericEditorCosts.PromptChar = ' ';
            this.ultraNumericEditorCosts.Size = new System.Drawing.Size(103, 21);
            this.ultraNumericEditorCosts.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnFocus;
            this.ultraNumericEditorCosts.TabIndex = 10;
            this.ultraNumericEditorCosts.Visible = false;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(11, 18);
            this.labelDescription.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(74, 17);
            this.labelDescription.TabIndex = 2;
            this.labelDescription.Text = "B&eschreibung";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDescription.UseCompatibleTextRendering = true;
            // 
            // labelCosts
            // 
            this.labelCosts.AutoSize = true;
            this.labelCosts.Location = new System.Drawing.Point(5, 20);
            this.labelCosts.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCosts.Name = "labelCosts";
            this.labelCosts.Size = new System.Drawing.Size(80, 17);
            this.labelCosts.TabIndex = 0;
            this.labelCosts.Text = "Mntl. Fix&kosten";
            this.labelCosts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelCosts.UseCompatibleTextRendering = true;
            this.labelCosts.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ultraNumericEditorPostCode);
            this.groupBox1.Controls.Add(this.labelCostNote);
            this.groupBox1.Controls.Add(this.labelEmail);
            this.groupBox1.Controls.Add(this.labelFax);
            this.groupBox1.Controls.Add(this.labelPhone);
            this.groupBox1.Controls.Add(this.labelFederalState);
            this.groupBox1.Controls.Add(this.textBoxNote);
            this.groupBox1.Controls.Add(this.textBoxMail);
            this.groupBox1.Controls.Add(this.textBoxFax);
            this.groupBox1.Controls.Add(this.textBoxPhone);
            this.groupBox1.Controls.Add(this.textBoxLabel);
            this.groupBox1.Controls.Add(this.textBoxStreet);
            this.groupBox1.Controls.Add(this.labelLocation);
            this.groupBox1.Controls.Add(this.labelZip);
            this.groupBox1.Controls.Add(this.textBoxLocation);
            this.groupBox1.Controls.Add(this.labelStreet);
            this.groupBox1.Controls.Add(this.labelLabel);
            this.groupBox1.Controls.Add(this.ultraComboFederalState);
            this.groupBox1.Location = new System.Drawing.Point(8, 2);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(333, 250);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // ultraNumericEditorPostCode
            // 
            this.ultraNumericEditorPostCode.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.ultraNumericEditorPostCode.Location = new System.Drawing.Point(89, 65);
            this.ultraNumericEditorPostCode.MaskInput = "nnnnn";
            this.ultraNumericEditorPostCode.MaxValue = ((object)(99999));
            this.ultraNumericEditorPostCode.MinValue = ((object)(0));
            this.ultraNumericEditorPostCode.Name = "ultraNumericEditorPostCode";
            this.ultraNumericEditorPostCode.Nullable = true;
            this.ultraNumericEditorPostCode.PromptChar = ' ';
            this.ultraNumericEditorPostCode.Size = new System.Drawing.Size(74, 21);
            this.ultraNumericEditorPostCode.TabIndex = 3;
            // 
            // labelCostNote
            // 
            this.labelCostNote.AutoSize = true;
            this.labelCostNote.Location = new System.Drawing.Point(55, 189);
            this.labelCostNote.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCostNote.Name = "labelCostNote";
            this.labelCostNote.Size = new System.Drawing.Size(30, 17);
            this.labelCostNote.TabIndex = 16;
            this.labelCostNote.Text = "&Notiz";
            this.labelCostNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelCostNote.UseCompatibleTextRendering = true;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(54, 165);
            this.labelEmail.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(31, 17);
            this.labelEmail.TabIndex = 14;
            this.labelEmail.Text = "e&Mail";
            this.labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelEmail.UseCompatibleTextRendering = true;
            // 
            // labelFax
            // 
            this.labelFax.AutoSize = true;
            this.labelFax.Location = new System.Drawing.Point(62, 141);
            this.labelFax.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFax.Name = "labelFax";
            this.labelFax.Size = new System.Drawing.Size(23, 17);
            this.labelFax.TabIndex = 12;
            this.labelFax.Text = "&Fax";
            this.labelFax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelFax.UseCompatibleTextRendering = true;
            // 
            // labelPhone
            // 
            this.labelPhone.AutoSize = true;
            this.labelPhone.Location = new System.Drawing.Point(43, 117);
            this.labelPhone.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(42, 17);
            this.labelPhone.TabIndex = 10;
            this.labelPhone.Text = "&Telefon";
            this.labelPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPhone.UseCompatibleTextRendering = true;
            // 
            // labelFederalState
            // 
            this.labelFederalState.AutoSize = true;
            this.labelFederalState.Location = new System.Drawing.Point(21, 93);
            this.labelFederalState.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFederalState.Name = "labelFederalState";
            this.labelFederalState.Size = new System.Drawing.Size(64, 17);
            this.labelFederalState.TabIndex = 8;
            this.labelFederalState.Text = "Bundes&land";
            this.labelFederalState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelFederalState.UseCompatibleTextRendering = true;
            // 
            // textBoxNote
            // 
            this.textBoxNote.AcceptsReturn = true;
            this.textBoxNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNote.Location = new System.Drawing.Point(89, 188);
            this.textBoxNote.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxNote.Multiline = true;
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new System.Drawing.Size(233, 56);
            this.textBoxNote.TabIndex = 9;
            // 
            // textBoxMail
            // 
            this.textBoxMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMail.Location = new System.Drawing.Point(89, 164);
            this.textBoxMail.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxMail.MaxLength = 50;
            this.textBoxMail.Name = "textBoxMail";
            this.textBoxMail.Size = new System.Drawing.Size(233, 20);
            this.textBoxMail.TabIndex = 8;
            // 
            // textBoxFax
            // 
            this.textBoxFax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFax.Location = new System.Drawing.Point(89, 140);
            this.textBoxFax.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxFax.MaxLength = 30;
            this.textBoxFax.Name = "textBoxFax";
            this.textBoxFax.Size = new System.Drawing.Size(233, 20);
            this.textBoxFax.TabIndex = 7;
            // 
            // textBoxPhone
            // 
            this.textBoxPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPhone.Location = new System.Drawing.Point(89, 116);
            this.textBoxPhone.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxPhone.MaxLength = 30;
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.Size = new System.Drawing.Size(233, 20);
            this.textBoxPhone.TabIndex = 6;
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLabel.Location = new System.Drawing.Point(89, 16);
            this.textBoxLabel.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxLabel.MaxLength = 50;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.Size = new System.Drawing.Size(233, 20);
            this.textBoxLabel.TabIndex = 1;
            // 
            // textBoxStreet
            // 
            this.textBoxStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxStreet.Location = new System.Drawing.Point(89, 40);
            this.textBoxStreet.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxStreet.Name = "textBoxStreet";
            this.textBoxStreet.Size = new System.Drawing.Size(233, 20);
            this.textBoxStreet.TabIndex = 2;
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(169, 67);
            this.labelLocation.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(21, 13);
            this.labelLocation.TabIndex = 6;
            this.labelLocation.Text = "&Ort";
            // 
            // labelZip
            // 
            this.labelZip.AutoSize = true;
            this.labelZip.Location = new System.Drawing.Point(60, 67);
            this.labelZip.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelZip.Name = "labelZip";
            this.labelZip.Size = new System.Drawing.Size(25, 17);
            this.labelZip.TabIndex = 4;
            this.labelZip.Text = "&PLZ";
            this.labelZip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelZip.UseCompatibleTextRendering = true;
            // 
            // textBoxLocation
            // 
            this.textBoxLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLocation.Location = new System.Drawing.Point(193, 64);
            this.textBoxLocation.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxLocation.MaxLength = 50;
            this.textBoxLocation.Name = "textBoxLocation";
            this.textBoxLocation.Size = new System.Drawing.Size(128, 20);
            this.textBoxLocation.TabIndex = 4;
            // 
            // labelStreet
            // 
            this.labelStreet.AutoSize = true;
            this.labelStreet.Location = new System.Drawing.Point(47, 41);
            this.labelStreet.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStreet.Name = "labelStreet";
            this.labelStreet.Size = new System.Drawing.Size(38, 17);
            this.labelStreet.TabIndex = 2;
            this.labelStreet.Text = "&Straße";
            this.labelStreet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelStreet.UseCompatibleTextRendering = true;
            // 
            // labelLabel
            // 
            this.labelLabel.AutoSize = true;
            this.labelLabel.ForeColor = System.Drawing.Color.Red;
            this.labelLabel.Location = new System.Drawing.Point(15, 17);
            this.labelLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLabel.Name = "labelLabel";
            this.labelLabel.Size = new System.Drawing.Size(70, 17);
            this.labelLabel.TabIndex = 0;
            this.labelLabel.Text = "&Bezeichnung";
            this.labelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelLabel.UseCompatibleTextRendering = true;
            // 
            // ultraComboFederalState
            // 
            this.ultraComboFederalState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboFederalState.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.ultraComboFederalState.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboFederalState.LimitToList = true;
            this.ultraComboFederalState.Location = new System.Drawing.Point(89, 91);
            this.ultraComboFederalState.Margin = new System.Windows.Forms.Padding(2);
            this.ultraComboFederalState.Name = "ultraComboFederalState";
            this.ultraComboFederalState.Size = new System.Drawing.Size(233, 21);
            this.ultraComboFederalState.TabIndex = 5;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.labelMilestones);
            this.ultraTabPageControl2.Controls.Add(this.labelAdministrator);
            this.ultraTabPageControl2.Controls.Add(this.labelBookingChanges);
            this.ultraTabPageControl2.Controls.Add(this.labelForgottenTimeEntries);
            this.ultraTabPageControl2.Controls.Add(this.labelAllTimeouts);
            this.ultraTabPageControl2.Controls.Add(this.textBoxMilestones);
            this.ultraTabPageControl2.Controls.Add(this.textBoxAdministrator);
            this.ultraTabPageControl2.Controls.Add(this.textBoxBookingChanges);
            this.ultraTabPageControl2.Controls.Add(this.textBoxForgottenTimeEntries);
            this.ultraTabPageControl2.Controls.Add(this.textBoxAllTimeouts);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(2);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(350, 373);
            // 
            // labelMilestones
            // 
            this.labelMilestones.AutoSize = true;
            this.labelMilestones.Location = new System.Drawing.Point(2, 132);
            this.labelMilestones.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMilestones.Name = "labelMilestones";
            this.labelMilestones.Size = new System.Drawing.Size(90, 17);
            this.labelMilestones.TabIndex = 6;
            this.labelMilestones.Text = "Alle Meilensteine";
            this.labelMilestones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMilestones.UseCompatibleTextRendering = true;
            // 
            // labelAdministrator
            // 
            this.labelAdministrator.AutoSize = true;
            this.labelAdministrator.Location = new System.Drawing.Point(22, 211);
            this.labelAdministrator.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAdministrator.Name = "labelAdministrator";
            this.labelAdministrator.Size = new System.Drawing.Size(52, 17);
            this.labelAdministrator.TabIndex = 8;
            this.labelAdministrator.Text = "V&erwalter";
            this.labelAdministrator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelAdministrator.UseCompatibleTextRendering = true;
            this.labelAdministrator.Visible = false;
            // 
            // labelBookingChanges
            // 
            this.labelBookingChanges.AutoSize = true;
            this.labelBookingChanges.Location = new System.Drawing.Point(4, 50);
            this.labelBookingChanges.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelBookingChanges.Name = "labelBookingChanges";
            this.labelBookingChanges.Size = new System.Drawing.Size(115, 17);
            this.labelBookingChanges.TabIndex = 2;
            this.labelBookingChanges.Text = "&Buchungsänderungen";
            this.labelBookingChanges.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBookingChanges.UseCompatibleTextRendering = true;
            // 
            // labelForgottenTimeEntries
            // 
            this.labelForgottenTimeEntries.AutoSize = true;
            this.labelForgottenTimeEntries.Location = new System.Drawing.Point(4, 9);
            this.labelForgottenTimeEntries.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelForgottenTimeEntries.Name = "labelForgottenTimeEntries";
            this.labelForgottenTimeEntries.Size = new System.Drawing.Size(150, 17);
            this.labelForgottenTimeEntries.TabIndex = 0;
            this.labelForgottenTimeEntries.Text = "Versäumte Tagesabschlüsse";
            this.labelForgottenTimeEntries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelForgottenTimeEntries.UseCompatibleTextRendering = true;
            // 
            // labelAllTimeouts
            // 
            this.labelAllTimeouts.AutoSize = true;
            this.labelAllTimeouts.Location = new System.Drawing.Point(4, 91);
            this.labelAllTimeouts.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAllTimeouts.Name = "labelAllTimeouts";
            this.labelAllTimeouts.Size = new System.Drawing.Size(133, 17);
            this.labelAllTimeouts.TabIndex = 4;
            this.labelAllTimeouts.Text = "&Alle Zeitüberschreitungen";
            this.labelAllTimeouts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAllTimeouts.UseCompatibleTextRendering = true;
            // 
            // textBoxMilestones
            // 
            this.textBoxMilestones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMilestones.Location = new System.Drawing.Point(4, 151);
            this.textBoxMilestones.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxMilestones.Name = "textBoxMilestones";
            this.textBoxMilestones.Size = new System.Drawing.Size(335, 20);
            this.textBoxMilestones.TabIndex = 7;
            // 
            // textBoxAdministrator
            // 
            this.textBoxAdministrator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAdministrator.Location = new System.Drawing.Point(78, 210);
            this.textBoxAdministrator.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxAdministrator.Name = "textBoxAdministrator";
            this.textBoxAdministrator.Size = new System.Drawing.Size(208, 20);
            this.textBoxAdministrator.TabIndex = 9;
            this.textBoxAdministrator.Visible = false;
            // 
            // textBoxBookingChanges
            // 
            this.textBoxBookingChanges.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBookingChanges.Location = new System.Drawing.Point(4, 70);
            this.textBoxBookingChanges.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxBookingChanges.Name = "textBoxBookingChanges";
            this.textBoxBookingChanges.Size = new System.Drawing.Size(335, 20);
            this.textBoxBookingChanges.TabIndex = 3;
            // 
            // textBoxForgottenTimeEntries
            // 
            this.textBoxForgottenTimeEntries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxForgottenTimeEntries.Location = new System.Drawing.Point(4, 28);
            this.textBoxForgottenTimeEntries.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxForgottenTimeEntries.Name = "textBoxForgottenTimeEntries";
            this.textBoxForgottenTimeEntries.Size = new System.Drawing.Size(335, 20);
            this.textBoxForgottenTimeEntries.TabIndex = 1;
            // 
            // textBoxAllTimeouts
            // 
            this.textBoxAllTimeouts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAllTimeouts.Location = new System.Drawing.Point(4, 110);
            this.textBoxAllTimeouts.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxAllTimeouts.Name = "textBoxAllTimeouts";
            this.textBoxAllTimeouts.Size = new System.Drawing.Size(335, 20);
            this.textBoxAllTimeouts.TabIndex = 5;
            // 
            // ultraTabControl
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BackColor2 = System.Drawing.SystemColors.Control;
            this.ultraTabControl.ActiveTabAppearance = appearance1;
            this.ultraTabControl.AllowTabClosing = false;
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.BackColor2 = System.Drawing.SystemColors.Control;
            this.ultraTabControl.Appearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            this.ultraTabControl.ClientAreaAppearance = appearance3;
            this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl.Margin = new System.Windows.Forms.Padding(2);
            this.ultraTabControl.Name = "ultraTabControl";
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            this.ultraTabControl.SelectedTabAppearance = appearance4;
            this.ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage;
            this.ultraTabControl.Size = new System.Drawing.Size(354, 399);
            appearance5.BackColor = System.Drawing.SystemColors.Control;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            this.ultraTabControl.TabHeaderAreaAppearance = appearance5;
            this.ultraTabControl.TabIndex = 0;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            ultraTab1.ActiveAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            ultraTab1.Appearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            ultraTab1.ClientAreaAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            ultraTab1.SelectedAppearance = appearance9;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Allgemein";
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            ultraTab2.ActiveAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            ultraTab2.Appearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            ultraTab2.ClientAreaAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            ultraTab2.SelectedAppearance = appearance13;
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "eMailadressen";
            this.ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTabControl.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabSharedControlsPage
            // 
            this.ultraTabSharedControlsPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ultraTabSharedControlsPage.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage.Margin = new System.Windows.Forms.Padding(2);
            this.ultraTabSharedControlsPage.Name = "ultraTabSharedControlsPage";
            this.ultraTabSharedControlsPage.Size = new System.Drawing.Size(350, 373);
            // 
            // FormBranch
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 452);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(360, 477);
            this.Name = "FormBranch";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "Filiale";
            this.panelMain.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCosts)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPostCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboFederalState)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).EndInit();
            this.ultraTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
