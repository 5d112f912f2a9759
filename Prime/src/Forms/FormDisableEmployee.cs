using System;
using System.Windows.Forms;

namespace Prime.Client.Forms
{
    /// <summary>
    /// Defines the <see cref="FormDisableEmployee" />
    /// </summary>
    public partial class FormDisableEmployee : BaseDialog
    {
        /// <summary>
        /// Gets or sets a value indicating whether set active
        /// </summary>
        private bool SetActive { get; set; }

        #region set up

        /// <summary>
        /// The InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDisableEmployee));
            this.labelAssignment = new System.Windows.Forms.Label();
            this.labelPrice = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonProjectRemoveEmpRef = new System.Windows.Forms.RadioButton();
            this.radioButtonProjectDeactivateAll = new System.Windows.Forms.RadioButton();
            this.radioButtonProjectNoChange = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonActivityRemoveEmpRef = new System.Windows.Forms.RadioButton();
            this.radioButtonActivityDeactivateAll = new System.Windows.Forms.RadioButton();
            this.radioButtonActivityNoChange = new System.Windows.Forms.RadioButton();
            this.buttonShowProjectsWithAutoCalc = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.buttonShowProjects = new System.Windows.Forms.Button();
            this.panelMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(128, 4);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
            // 
            // buttonApply
            // 
            this.buttonApply.Enabled = true;
            this.buttonApply.Location = new System.Drawing.Point(220, 4);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(4);
            this.buttonApply.Text = "Projekte anzeigen";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(312, 4);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.buttonShowProjects);
            this.panelMain.Controls.Add(this.button_OK);
            this.panelMain.Controls.Add(this.button_Cancel);
            this.panelMain.Controls.Add(this.buttonShowProjectsWithAutoCalc);
            this.panelMain.Controls.Add(this.panel2);
            this.panelMain.Controls.Add(this.panel1);
            this.panelMain.Controls.Add(this.labelPrice);
            this.panelMain.Controls.Add(this.labelAssignment);
            this.panelMain.Margin = new System.Windows.Forms.Padding(4);
            this.panelMain.Size = new System.Drawing.Size(402, 296);
            // 
            // labelAssignment
            // 
            this.labelAssignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAssignment.Location = new System.Drawing.Point(12, 9);
            this.labelAssignment.Name = "labelAssignment";
            this.labelAssignment.Size = new System.Drawing.Size(377, 40);
            this.labelAssignment.TabIndex = 0;
            this.labelAssignment.Text = "Bestimmen Sie, wie Sie mit den vorhandenen Zuweisungen des Mitarbeiters zu Projek" +
    "ten und Vorgängen verfahren wollen.";
            // 
            // labelPrice
            // 
            this.labelPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPrice.Location = new System.Drawing.Point(12, 128);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(377, 59);
            this.labelPrice.TabIndex = 1;
            this.labelPrice.Text = "Achtung: Der Mitarbeiter ist Vorgängen zugewiesen, bei welchen er die automatisch" +
    "e Berechnung der Kosten und Preise beeinflusst. Bestimmen Sie wie mit diesen Zuw" +
    "eisungen verfahren werden soll.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonProjectRemoveEmpRef);
            this.panel1.Controls.Add(this.radioButtonProjectDeactivateAll);
            this.panel1.Controls.Add(this.radioButtonProjectNoChange);
            this.panel1.Location = new System.Drawing.Point(15, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(373, 81);
            this.panel1.TabIndex = 0;
            // 
            // radioButtonProjectRemoveEmpRef
            // 
            this.radioButtonProjectRemoveEmpRef.AutoSize = true;
            this.radioButtonProjectRemoveEmpRef.Location = new System.Drawing.Point(48, 56);
            this.radioButtonProjectRemoveEmpRef.Name = "radioButtonProjectRemoveEmpRef";
            this.radioButtonProjectRemoveEmpRef.Size = new System.Drawing.Size(193, 18);
            this.radioButtonProjectRemoveEmpRef.TabIndex = 2;
            this.radioButtonProjectRemoveEmpRef.Text = "Mitarbeiterzuweisungen &entfernen";
            this.radioButtonProjectRemoveEmpRef.UseCompatibleTextRendering = true;
            this.radioButtonProjectRemoveEmpRef.UseVisualStyleBackColor = true;
            // 
            // radioButtonProjectDeactivateAll
            // 
            this.radioButtonProjectDeactivateAll.AutoSize = true;
            this.radioButtonProjectDeactivateAll.Location = new System.Drawing.Point(48, 32);
            this.radioButtonProjectDeactivateAll.Name = "radioButtonProjectDeactivateAll";
            this.radioButtonProjectDeactivateAll.Size = new System.Drawing.Size(245, 18);
            this.radioButtonProjectDeactivateAll.TabIndex = 1;
            this.radioButtonProjectDeactivateAll.Text = "&Alle vorhandenen Zuweisungen deaktivieren";
            this.radioButtonProjectDeactivateAll.UseCompatibleTextRendering = true;
            this.radioButtonProjectDeactivateAll.UseVisualStyleBackColor = true;
            // 
            // radioButtonProjectNoChange
            // 
            this.radioButtonProjectNoChange.AutoSize = true;
            this.radioButtonProjectNoChange.Checked = true;
            this.radioButtonProjectNoChange.Location = new System.Drawing.Point(48, 8);
            this.radioButtonProjectNoChange.Name = "radioButtonProjectNoChange";
            this.radioButtonProjectNoChange.Size = new System.Drawing.Size(242, 18);
            this.radioButtonProjectNoChange.TabIndex = 0;
            this.radioButtonProjectNoChange.TabStop = true;
            this.radioButtonProjectNoChange.Text = "Zuweisungen &unverändert bestehen lassen.";
            this.radioButtonProjectNoChange.UseCompatibleTextRendering = true;
            this.radioButtonProjectNoChange.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButtonActivityRemoveEmpRef);
            this.panel2.Controls.Add(this.radioButtonActivityDeactivateAll);
            this.panel2.Controls.Add(this.radioButtonActivityNoChange);
            this.panel2.Location = new System.Drawing.Point(15, 190);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(373, 94);
            this.panel2.TabIndex = 1;
            // 
            // radioButtonActivityRemoveEmpRef
            // 
            this.radioButtonActivityRemoveEmpRef.Location = new System.Drawing.Point(48, 52);
            this.radioButtonActivityRemoveEmpRef.Name = "radioButtonActivityRemoveEmpRef";
            this.radioButtonActivityRemoveEmpRef.Size = new System.Drawing.Size(267, 34);
            this.radioButtonActivityRemoveEmpRef.TabIndex = 2;
            this.radioButtonActivityRemoveEmpRef.Text = "Mitarbeiterzuweisungen entfernen (Kosten und Preise werden hierdurch neu berechnet)";
            this.radioButtonActivityRemoveEmpRef.UseCompatibleTextRendering = true;
            this.radioButtonActivityRemoveEmpRef.UseVisualStyleBackColor = true;
            // 
            // radioButtonActivityDeactivateAll
            // 
            this.radioButtonActivityDeactivateAll.AutoSize = true;
            this.radioButtonActivityDeactivateAll.Location = new System.Drawing.Point(48, 28);
            this.radioButtonActivityDeactivateAll.Name = "radioButtonActivityDeactivateAll";
            this.radioButtonActivityDeactivateAll.Size = new System.Drawing.Size(245, 18);
            this.radioButtonActivityDeactivateAll.TabIndex = 1;
            this.radioButtonActivityDeactivateAll.Text = "Alle vorhandenen Zuweisungen deaktivieren";
            this.radioButtonActivityDeactivateAll.UseCompatibleTextRendering = true;
            this.radioButtonActivityDeactivateAll.UseVisualStyleBackColor = true;
            // 
            // radioButtonActivityNoChange
            // 
            this.radioButtonActivityNoChange.AutoSize = true;
            this.radioButtonActivityNoChange.Checked = true;
            this.radioButtonActivityNoChange.Location = new System.Drawing.Point(48, 4);
            this.radioButtonActivityNoChange.Name = "radioButtonActivityNoChange";
            this.radioButtonActivityNoChange.Size = new System.Drawing.Size(242, 18);
            this.radioButtonActivityNoChange.TabIndex = 0;
            this.radioButtonActivityNoChange.TabStop = true;
            this.radioButtonActivityNoChange.Text = "Zuweisungen unverändert bestehen lassen.";
            this.radioButtonActivityNoChange.UseCompatibleTextRendering = true;
            this.radioButtonActivityNoChange.UseVisualStyleBackColor = true;
            // 
            // buttonShowProjectsWithAutoCalc
            // 
            this.buttonShowProjectsWithAutoCalc.Location = new System.Drawing.Point(292, 190);
            this.buttonShowProjectsWithAutoCalc.Name = "buttonShowProjectsWithAutoCalc";
            this.buttonShowProjectsWithAutoCalc.Size = new System.Drawing.Size(104, 23);
            this.buttonShowProjectsWithAutoCalc.TabIndex = 3;
            this.buttonShowProjectsWithAutoCalc.Text = "&Projekte anzeigen";
            this.buttonShowProjectsWithAutoCalc.UseCompatibleTextRendering = true;
            this.buttonShowProjectsWithAutoCalc.UseVisualStyleBackColor = true;
            this.buttonShowProjectsWithAutoCalc.Click += new System.EventHandler(ButtonShowProjectsWithAutoCalcTasksClick);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(302, 295);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(86, 23);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "&Abbrechen";
            this.button_Cancel.UseCompatibleTextRendering = true;
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(ButtonCancelClick);
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(218, 295);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(78, 23);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "&OK";
            this.button_OK.UseCompatibleTextRendering = true;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(ButtonOkClick);
            // 
            // buttonShowProjects
            // 
            this.buttonShowProjects.Location = new System.Drawing.Point(293, 44);
            this.buttonShowProjects.Name = "buttonShowProjects";
            this.buttonShowProjects.Size = new System.Drawing.Size(103, 23);
            this.buttonShowProjects.TabIndex = 6;
            this.buttonShowProjects.Text = "&Projekte anzeigen";
            this.buttonShowProjects.UseCompatibleTextRendering = true;
            this.buttonShowProjects.UseVisualStyleBackColor = true;
            this.buttonShowProjects.Click += new System.EventHandler(ButtonShowProjectsClick);
            // 
            // FormDisableEmployee
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(402, 349);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormDisableEmployee";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "Mitarbeiter Deaktivieren";
            this.panelMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Variables Declaration (Components)

        private System.ComponentModel.IContainer components;

        #endregion

        #region Variables Declaration (Declaration, Initialization, ...)

        private readonly Prime.Client.Controller.DisableEmployeeController disableEmployeeController;
        /// <summary>
        /// Item2 decides whether the activity choice is read on OK. Item3 decides whether the
        /// activity panel is shown.
        /// </summary>
        private System.Tuple<bool, bool, bool> mustUpdateResult;

        #endregion

        #region Variables Declaration (UI)

        private System.Windows.Forms.Label labelPrice;
        private System.Windows.Forms.Label labelAssignment;
        private Panel panel2;
        private Panel panel1;
        private RadioButton radioButtonActivityRemoveEmpRef;
        private RadioButton radioButtonActivityDeactivateAll;
        private RadioButton radioButtonActivityNoChange;
        private RadioButton radioButtonProjectRemoveEmpRef;
        private RadioButton radioButtonProjectDeactivateAll;
        private RadioButton radioButtonProjectNoChange;
        private Button button_OK;
        private Button button_Cancel;
        private Button buttonShowProjectsWithAutoCalc;
        private Button buttonShowProjects;

        #endregion

        #region InstantiationGetSet

        /// <summary>
        /// Initializes a new instance of the <see cref="FormDisableEmployee"/> class.
        /// </summary>
        /// <param name="activate">The activate<see cref="bool"/></param>
        /// <param name="branchId">The branchId<see cref="int?"/></param>
        /// <param name="departmentId">The departmentId<see cref="int?"/></param>
        /// <param name="employeeId">The employeeId<see cref="int?"/></param>
        /// <param name="mustUpdateEmployee">The mustUpdateEmployee<see cref="Tuple{bool, bool, bool}"/></param>
        public FormDisableEmployee(bool activate, int? branchId, int? departmentId, int? employeeId, Tuple<bool,bool,bool> mustUpdateEmployee)
        {
            // These fields are set before InitializeComponent, so they are ready before any
            // designer-wired handler can run.
            mustUpdateResult = mustUpdateEmployee;
            SetActive = activate;
            disableEmployeeController = new Controller.DisableEmployeeController(activate,branchId, departmentId, employeeId);
            InitializeComponent();
            // Set after InitializeComponent to override the designer's true. This hides the base
            // OK, Apply and Cancel buttons in favour of button_OK and button_Cancel.
            ShowDialogButtonPanel = false;
        }

        /// <summary>
        /// Gets a value indicating whether has changes
        /// </summary>
        protected override bool HasChanges
        {
            get
            {
                // Always reports changes, so the base dialog treats every close as having
                // something to handle.
                return true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether active
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether remove
        /// </summary>
        public bool Remove { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether with recalc
        /// </summary>
        public bool WithRecalc { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// The OnBackgroundWorkerDoWork
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="System.ComponentModel.DoWorkEventArgs"/></param>
        protected override void OnBackgroundWorkerDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // No data is loaded in the background. Project lists are loaded only when a
            // show-projects button is clicked.
            base.OnBackgroundWorkerDoWork(sender, e);
        }

        /// <summary>
        /// The OnBackgroundWorkerRunCompleted
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/></param>
        protected override void OnBackgroundWorkerRunCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Hide panel 2 if there are no tasks to handle
            if (!mustUpdateResult.Item3)
            {
                // The activity panel and its warning are hidden, but radioButtonActivityNoChange
                // stays checked and is still read on OK when Item2 is true.
                panel2.Visible = false;
                labelPrice.Visible = false;
            }

            // In activation mode the remove options and the activity panel are hidden regardless
            // of Item3. Texts are switched by replacing the German word, so a reworded designer
            // text would stay unchanged.
            if(SetActive)
            {
                this.Text = this.Text.Replace("Deaktivieren", "Aktivieren");
                this.radioButtonProjectRemoveEmpRef.Visible = false;
                this.radioButtonActivityRemoveEmpRef.Visible = false;

                this.panel2.Visible = false;
                this.labelPrice.Visible = false;

                this.buttonShowProjectsWithAutoCalc.Visible = false;

                this.radioButtonProjectDeactivateAll.Text = this.radioButtonProjectDeactivateAll.Text.Replace("deaktivieren", "aktivieren");
                this.radioButtonActivityDeactivateAll.Text = this.radioButtonActivityDeactivateAll.Text.Replace("deaktivieren", "aktivieren");
            }

            base.OnBackgroundWorkerRunCompleted(sender, e);
        }

        /// <summary>
        /// Defines the <see cref="OnLoad" />
        /// </summary>
        /// <param name="e">The e<see cref="System.EventArgs"/></param>
        protected override void OnLoad(System.EventArgs e)
        {
            this.RunBackgroundWorker();
            base.OnLoad(e);
        }

        #endregion

        #region button handler

        /// <summary>
        /// The ButtonCancelClick
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="System.EventArgs"/></param>
        private void ButtonCancelClick(object sender, System.EventArgs e)
        {
            // not do anything
            this.Close();
        }

        /// <summary>
        /// The ButtonOkClick
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="System.EventArgs"/></param>
        private void ButtonOkClick(object sender, System.EventArgs e)
        {
            // Outputs for the caller: Active is whether existing assignments stay active, Remove
            // is whether they are removed, and WithRecalc is whether costs and prices are
            // recalculated. The activity radios are read only in the remove branch.
            if(radioButtonProjectNoChange.Checked == true)
            {
                Remove = false;
                Active = true;
                WithRecalc = false;
            }
            else if (radioButtonProjectDeactivateAll.Checked == true)
            {
                Remove = false;
                Active = false;
                WithRecalc = false;
            }
            else if (radioButtonProjectRemoveEmpRef.Checked == true)
            {
                // No keeps the dialog open without a result.
                if (MessageBox.Show("Sind Sie sicher, dass Sie die Mitarbeiterzuweisungen entfernen wollen ?","Mitarbeiterzuweisungen entfernen ?",MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    // button_OK carries DialogResult.OK, so without resetting to None the modal
                    // dialog would still close with OK.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                Remove = true;
                // When Item2 is false the activity choice is ignored: assignments are removed,
                // deactivated and not recalculated.
                if(mustUpdateResult.Item2)
                {
                    if(radioButtonActivityNoChange.Checked == true)
                    {
                        Active = true;
                        Remove = true;
                        WithRecalc = false;
                    }
                    else if(radioButtonActivityDeactivateAll.Checked == true)
                    {
                        Active = false;
                        Remove = true;
                        WithRecalc = false;
                    }
                    else if(radioButtonActivityRemoveEmpRef.Checked == true)
                    {
                        Active = false;
                        Remove = true;
                        WithRecalc = true;
                    }
                }
                else
                {
                    // Remove stays true from the assignment above.
                    Active = false;
                    WithRecalc = false;
                }
            }

            // Closing a modal dialog here returns the DialogResult set by the clicked button, OK
            // unless reset above.
            this.Close();
        }

        #endregion

        #region button handler

        /// <summary>
        /// The ButtonShowProjectsClick
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="System.EventArgs"/></param>
        private void ButtonShowProjectsClick(object sender, System.EventArgs e)
        {
            // Reloads synchronously on every click, on the UI thread, before opening the list.
            disableEmployeeController.LoadData();
            App.MyMainWindow.ShowFormProjectList(disableEmployeeController.Projects);
        }

        /// <summary>
        /// The ButtonShowProjectsWithAutoCalcTasksClick
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="System.EventArgs"/></param>
        private void ButtonShowProjectsWithAutoCalcTasksClick(object sender, System.EventArgs e)
        {
            // Same reload as ButtonShowProjectsClick, but opens only the projects with automatic
            // cost calculation.
            disableEmployeeController.LoadData();
            App.MyMainWindow.ShowFormProjectList(disableEmployeeController.ProjectsWithAutoCalc);
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
