/*
 * Lets the user pick Gantt print options by editing a clone of the stored print defaults. The
 * constructor clones the defaults. OnLoad copies the clone, PageCount and FocusProject into the
 * controls and then wires every input to FormDetailsChanged. That shared handler writes each
 * change back into the clone or the dialog's properties and sets hasChanges. OnSave writes the
 * clone back to the stored layout defaults and saves them only when something changed and the save
 * box is checked; with no change it sets DialogResult to Cancel. Escape and Return reach OnKeyDown
 * through KeyPreview and act as Cancel and OK.
 */
using System;
using System.Windows.Forms;
using Prime.Common;

namespace Prime.Client.Forms.Project
{
    /// <summary>
    /// Two rules hold across the inputs: unchecking the last of table or chart is undone, and the
    /// "table on every page" box is enabled only when the chart is printed on more than one page.
    /// </summary>
    public class FormProjectTasksGanttPrintPreviewSettings : BaseDialog
    {
        private bool hasChanges;
        /// <summary>
        /// Mirrors checkBoxSaveSettings, and OnSave writes the defaults only while it is true.
        /// </summary>
        private bool saveSettings;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxGeneral;
        private GroupBox groupBoxPageInfo;
        private CheckBox checkBoxShowTime;
        private CheckBox checkBoxShowDate;
        private CheckBox checkBoxShowPageCount;
        private CheckBox checkBoxShowPageTitle;
        private CheckBox checkBoxAlwaysShowGrid;
        private CheckBox checkBoxShowGantt;
        private CheckBox checkBoxFitRowsToPage;
        private CheckBox checkBoxShowTable;
        private CheckBox checkBoxShowFishEye;
        private CheckBox checkBoxFocusProject;
        private ComboBox comboBoxPageCount;
        private Label label1;
        private CheckBox checkBoxSaveSettings;

        public FormProjectTasksGanttPrintPreviewSettings()
        {
            // The controls must exist before the property settings and the handler wiring below
            // touch them.
            InitializeComponent();

            // This runs after InitializeComponent, so it overrides the designer's true values for
            // the Apply button and status strip.
            ShowButtonApply = false;
            ShowStatusStrip = false;
            // KeyPreview lets OnKeyDown see Escape and Return before the focused control handles
            // them.
            KeyPreview = true;

            // The stored defaults are cloned, so edits in this dialog do not touch them unless
            // they are saved. If Clone returns null, fresh settings are used instead.
            ChosenPrintViewSettings = Client.Settings.FormLayout.Default.ProjecttasksGanttPrinterSettings.Clone() ?? new GanttPrintViewSettings();

            foreach (object o in Controls)
            {
                if (o is CheckBox)
                {
                    (o as CheckBox).CheckedChanged += FormDetailsChanged;
                }
            }

            comboBoxPageCount.SelectedValueChanged += FormDetailsChanged;
        }

        /// <summary>
        /// Starts as a clone of the stored defaults, and FormDetailsChanged updates it as inputs
        /// change. The caller can read it after closing whether or not it was saved as the new
        /// defaults.
        /// </summary>
        public GanttPrintViewSettings ChosenPrintViewSettings { get; set; }

        public bool FocusProject { get; set; }
        /// <summary>
        /// The caller sets this before showing the dialog, and it is updated whenever the page
        /// count selection changes.
        /// </summary>
        public int PageCount { get; set; }
        /// <summary>
        /// The caller sets this to lock the focus checkbox.
        /// </summary>
        public bool ProjectWasFocused { get; set; }
        protected override bool HasChanges
        {
            // Set by FormDetailsChanged on any input and cleared at the end of value loading in
            // OnLoad. OnSave reads it to choose between saving and turning OK into Cancel.
            get { return this.hasChanges; }
        }

        /// <summary>
        /// Window settings are saved on every close, whether the dialog is confirmed or cancelled.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            this.SaveWindowSettings();
            base.OnClosing(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Both keys are acted on whichever control has focus, and the base key handling still
            // runs afterwards.
            if (e.KeyCode == Keys.Escape)
                OnButtonCancelClicked();
            if (e.KeyCode == Keys.Return)
                OnButtonOkClicked();
            base.OnKeyDown(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            //handle settings
            checkBoxShowTime.Checked = ChosenPrintViewSettings.ShowTime;
            checkBoxShowDate.Checked = ChosenPrintViewSettings.ShowDate;
            checkBoxShowPageCount.Checked = ChosenPrintViewSettings.ShowPageNumbers;
            checkBoxShowPageTitle.Checked = ChosenPrintViewSettings.ShowPageTitle;
            checkBoxAlwaysShowGrid.Checked = ChosenPrintViewSettings.AlwaysShowGrid;
            checkBoxShowGantt.Checked = ChosenPrintViewSettings.ShowGantt;
            checkBoxFitRowsToPage.Checked = ChosenPrintViewSettings.FitRowsToPage;
            checkBoxShowTable.Checked = ChosenPrintViewSettings.ShowGrid;
            checkBoxShowFishEye.Checked = ChosenPrintViewSettings.ShowFishEye;
            // The focus choice comes from the caller's property, not the stored settings, and the
            // handler writes it back only to FocusProject, so it never becomes part of the saved
            // defaults.
            checkBoxFocusProject.Checked = FocusProject;
            // In a DropDownList, setting Text selects the item with the same text, e.g. PageCount
            // 3 selects "3".
            comboBoxPageCount.Text = PageCount.ToString();
            // Setting Text above can raise the combo box handler that the constructor already
            // attached, which sets hasChanges. Resetting it here keeps the loaded values from
            // counting as a user change.
            hasChanges = false;

            // This matches the designer default of checkBoxSaveSettings being checked. It is set
            // before the handlers are attached, so the initial values do not count as a change.
            saveSettings = true;
            // If the project was already focused, the choice is fixed and cannot be toggled here.
            checkBoxFocusProject.Enabled = !ProjectWasFocused;

            //now hook up
            checkBoxShowTime.CheckedChanged += FormDetailsChanged;
            checkBoxShowDate.CheckedChanged += FormDetailsChanged;
            checkBoxShowPageCount.CheckedChanged += FormDetailsChanged;
            checkBoxShowPageTitle.CheckedChanged += FormDetailsChanged;
            checkBoxAlwaysShowGrid.CheckedChanged += FormDetailsChanged;
            checkBoxShowGantt.CheckedChanged += FormDetailsChanged;
            checkBoxFitRowsToPage.CheckedChanged += FormDetailsChanged;
            checkBoxShowTable.CheckedChanged += FormDetailsChanged;
            checkBoxShowFishEye.CheckedChanged += FormDetailsChanged;
            checkBoxFocusProject.CheckedChanged += FormDetailsChanged;
            checkBoxSaveSettings.CheckedChanged += FormDetailsChanged;
            comboBoxPageCount.SelectedValueChanged += FormDetailsChanged;

            LoadWindowSettings();

            base.OnLoad(e);
        }

        protected override bool OnSave()
        {
            // The defaults are written only when something changed and "save settings" is checked.
            // A change with saving unchecked still closes with the base result.
            if (HasChanges && saveSettings)
            {
                // A clone is stored, so later changes to ChosenPrintViewSettings do not alter the
                // saved defaults.
                Client.Settings.FormLayout.Default.ProjecttasksGanttPrinterSettings = ChosenPrintViewSettings.Clone();
                // Persists the stored layout defaults, so the next instance's constructor clones
                // these values.
                Client.Settings.FormLayout.Default.Save();
            }
            else if (!HasChanges)
            {
                //nothing changed, so this is just a 'Close'
                DialogResult = DialogResult.Cancel;
            }
            // The base result is returned in every branch. In the no-change case DialogResult has
            // already been set to Cancel before the base runs.
            return base.OnSave();
        }

        /// <summary>
        /// All inputs share this handler. Any event marks the dialog as changed, and the control's
        /// Name selects the setting to update.
        /// </summary>
        private void FormDetailsChanged(object sender, EventArgs e)
        {
            // Every event counts, including a toggle of only the save box or a re-check forced
            // below. For example, unchecking and rechecking the save box alone makes OnSave
            // rewrite the defaults with unchanged values.
            hasChanges = true;
            // A checkbox updates one setting and the combo box updates PageCount. Afterwards the
            // "table on every page" box is re-enabled from the current values: PageCount 3 with
            // the chart checked enables it, and PageCount 1 disables it.
            if (sender is CheckBox)
            {
                CheckBox checkBox = sender as CheckBox;
                // Dispatch relies on the Name strings set in InitializeComponent. A renamed
                // control without a matching case falls through to default, and its change only
                // sets hasChanges.
                switch (checkBox.Name)
                {
                    case "checkBoxShowTime":
                        {
                            ChosenPrintViewSettings.ShowTime = checkBox.Checked;
                            break;
                        }
                    case "checkBoxShowDate":
                        {
                            ChosenPrintViewSettings.ShowDate = checkBox.Checked;
                            break;
                        }
                    case "checkBoxShowPageCount":
                        {
                            ChosenPrintViewSettings.ShowPageNumbers = checkBox.Checked;
                            break;
                        }
                    case "checkBoxShowPageTitle":
                        {
                            ChosenPrintViewSettings.ShowPageTitle = checkBox.Checked;
                            break;
                        }
                    case "checkBoxAlwaysShowGrid":
                        {
                            ChosenPrintViewSettings.AlwaysShowGrid = checkBox.Checked;
                            break;
                        }
                    case "checkBoxShowGantt":
                        {
                            ChosenPrintViewSettings.ShowGantt = checkBox.Checked;
                            // Turning off the chart while the table is off re-checks the box, so
                            // at least one of table or chart is always printed. Re-checking raises
                            // CheckedChanged again, and that second pass stores true in the
                            // settings.
                            if (!ChosenPrintViewSettings.ShowGrid && !ChosenPrintViewSettings.ShowGantt)
                                checkBox.Checked = true;
                            break;
                        }
                    case "checkBoxFitRowsToPage":
                        {
                            ChosenPrintViewSettings.FitRowsToPage = checkBox.Checked;
                            break;
                        }
                    case "checkBoxShowTable":
                        {
                            ChosenPrintViewSettings.ShowGrid = checkBox.Checked;
                            // Same rule as for the chart: unchecking the table while the chart is
                            // off re-checks it, and the re-entrant call stores ShowGrid = true.
                            if (!ChosenPrintViewSettings.ShowGrid && !ChosenPrintViewSettings.ShowGantt)
                                checkBox.Checked = true;
                            break;
                        }
                    case "checkBoxShowFishEye":
                        {
                            ChosenPrintViewSettings.ShowFishEye = checkBox.Checked;
                            break;
                        }
                    case "checkBoxFocusProject":
                        {
                            // Kept outside ChosenPrintViewSettings, so the caller reads it from
                            // the property and it is not stored by OnSave.
                            FocusProject = checkBox.Checked;
                            break;
                        }
                    case "checkBoxSaveSettings":
                        {
                            // Only the flag changes here; whether anything is written is decided
                            // in OnSave.
                            saveSettings = checkBox.Checked;
                            break;
                        }
                    default:
                        break;
                }
            }
            if (sender is ComboBox)
            {
                // The list is a DropDownList holding only "1" to "9", so the parse cannot fail.
                // With no selection the page count falls back to 1.
                PageCount = (sender as ComboBox).SelectedItem == null ? 1 : int.Parse((sender as ComboBox).SelectedItem.ToString());
            }
            // Printing the table on every page only makes sense when the chart is printed across
            // more than one page, so the option is enabled only then.
            checkBoxAlwaysShowGrid.Enabled = PageCount != 1 && checkBoxShowGantt.Checked;
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose, not from a finalizer;
        /// the base then releases the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null) this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The left group holds the page-count combo box with items "1" to "9",
        /// the focus, table, chart, fit-rows and every-page options, and a hidden fish-eye box
        /// placed at the same spot as fit-rows. The right group holds the title, date, time and
        /// page-number options, and the save box sits below both. It turns on the Apply button and
        /// status strip, which the constructor then turns off.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProjectTasksGanttPrintPreviewSettings));
            groupBoxGeneral = new GroupBox();
            label1 = new Label();
            checkBoxAlwaysShowGrid = new CheckBox();
            checkBoxShowGantt = new CheckBox();
            checkBoxFitRowsToPage = new CheckBox();
            checkBoxShowTable = new CheckBox();
            checkBoxShowFishEye = new CheckBox();
            checkBoxFocusProject = new CheckBox();
            comboBoxPageCount = new ComboBox();
            groupBoxPageInfo = new GroupBox();
            checkBoxShowTime = new CheckBox();
            checkBoxShowDate = new CheckBox();
            checkBoxShowPageCount = new CheckBox();
            checkBoxShowPageTitle = new CheckBox();
            checkBoxSaveSettings = new CheckBox();
            panelMain.SuspendLayout();
            groupBoxGeneral.SuspendLayout();
            groupBoxPageInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(162, 4);
            // 
            // buttonApply
            // 
            buttonApply.Location = new System.Drawing.Point(254, 4);
            // 
            // buttonCancel
            // 
            buttonCancel.Location = new System.Drawing.Point(346, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.groupBoxPageInfo);
            this.panelMain.Controls.Add(this.groupBoxGeneral);
            this.panelMain.Controls.Add(this.checkBoxSaveSettings);
            this.panelMain.Size = new System.Drawing.Size(436, 174);
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.Controls.Add(this.label1);
            this.groupBoxGeneral.Controls.Add(this.checkBoxAlwaysShowGrid);
            this.groupBoxGeneral.Controls.Add(this.checkBoxShowGantt);
            this.groupBoxGeneral.Controls.Add(this.checkBoxFitRowsToPage);
            this.groupBoxGeneral.Controls.Add(this.checkBoxShowTable);
            this.groupBoxGeneral.Controls.Add(this.checkBoxShowFishEye);
            this.groupBoxGeneral.Controls.Add(this.checkBoxFocusProject);
            this.groupBoxGeneral.Controls.Add(this.comboBoxPageCount);
            this.groupBoxGeneral.Location = new System.Drawing.Point(12, 12);
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.Size = new System.Drawing.Size(256, 164);
            this.groupBoxGeneral.TabIndex = 0;
            this.groupBoxGeneral.TabStop = false;
            this.groupBoxGeneral.Text = "&Allgemein";
            //
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(54, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(131, 13);
            label1.TabIndex = 2;
            label1.Text = "Seiten &horizontal  verteilen";
            // 
            // checkBoxAlwaysShowGrid
            // 
            this.checkBoxAlwaysShowGrid.AutoSize = true;
            this.checkBoxAlwaysShowGrid.Location = new System.Drawing.Point(11, 138);
            this.checkBoxAlwaysShowGrid.Name = "checkBoxAlwaysShowGrid";
            this.checkBoxAlwaysShowGrid.Size = new System.Drawing.Size(171, 17);
            this.checkBoxAlwaysShowGrid.TabIndex = 7;
            this.checkBoxAlwaysShowGrid.Text = "Tabelle auf &jede Seite drucken";
            this.checkBoxAlwaysShowGrid.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowGantt
            // 
            this.checkBoxShowGantt.AutoSize = true;
            this.checkBoxShowGantt.Location = new System.Drawing.Point(11, 92);
            this.checkBoxShowGantt.Name = "checkBoxShowGantt";
            this.checkBoxShowGantt.Size = new System.Drawing.Size(97, 17);
            this.checkBoxShowGantt.TabIndex = 4;
            this.checkBoxShowGantt.Text = "&Gantt  drucken";
            this.checkBoxShowGantt.UseVisualStyleBackColor = true;
            // 
            // checkBoxFitRowsToPage
            // 
            this.checkBoxFitRowsToPage.AutoSize = true;
            this.checkBoxFitRowsToPage.Location = new System.Drawing.Point(11, 115);
            this.checkBoxFitRowsToPage.Name = "checkBoxFitRowsToPage";
            this.checkBoxFitRowsToPage.Size = new System.Drawing.Size(146, 17);
            this.checkBoxFitRowsToPage.TabIndex = 6;
            this.checkBoxFitRowsToPage.Text = "Zeilen an Seite &anpassen";
            this.checkBoxFitRowsToPage.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowTable
            // 
            this.checkBoxShowTable.AutoSize = true;
            this.checkBoxShowTable.Location = new System.Drawing.Point(11, 69);
            this.checkBoxShowTable.Name = "checkBoxShowTable";
            this.checkBoxShowTable.Size = new System.Drawing.Size(103, 17);
            this.checkBoxShowTable.TabIndex = 3;
            this.checkBoxShowTable.Text = "Tab&elle drucken";
            this.checkBoxShowTable.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowFishEye
            // 
            this.checkBoxShowFishEye.AutoSize = true;
            this.checkBoxShowFishEye.Location = new System.Drawing.Point(11, 115);
            this.checkBoxShowFishEye.Name = "checkBoxShowFishEye";
            this.checkBoxShowFishEye.Size = new System.Drawing.Size(111, 17);
            this.checkBoxShowFishEye.TabIndex = 5;
            this.checkBoxShowFishEye.Text = "&Fishauge drucken";
            this.checkBoxShowFishEye.UseVisualStyleBackColor = true;
            this.checkBoxShowFishEye.Visible = false;
            // 
            // checkBoxFocusProject
            // 
            this.checkBoxFocusProject.AutoSize = true;
            this.checkBoxFocusProject.Location = new System.Drawing.Point(11, 46);
            this.checkBoxFocusProject.Name = "checkBoxFocusProject";
            this.checkBoxFocusProject.Size = new System.Drawing.Size(243, 18);
            this.checkBoxFocusProject.TabIndex = 2;
            this.checkBoxFocusProject.Text = "Teil&bereich wie im Gantt dargestellt drucken";
            this.checkBoxFocusProject.UseCompatibleTextRendering = true;
            this.checkBoxFocusProject.UseVisualStyleBackColor = true;
            // 
            // comboBoxPageCount
            // 
            this.comboBoxPageCount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPageCount.FormattingEnabled = true;
            this.comboBoxPageCount.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBoxPageCount.Location = new System.Drawing.Point(11, 19);
            this.comboBoxPageCount.Name = "comboBoxPageCount";
            this.comboBoxPageCount.Size = new System.Drawing.Size(37, 21);
            this.comboBoxPageCount.TabIndex = 1;
            // 
            // groupBoxPageInfo
            // 
            this.groupBoxPageInfo.Controls.Add(this.checkBoxShowTime);
            this.groupBoxPageInfo.Controls.Add(this.checkBoxShowDate);
            this.groupBoxPageInfo.Controls.Add(this.checkBoxShowPageCount);
            this.groupBoxPageInfo.Controls.Add(this.checkBoxShowPageTitle);
            this.groupBoxPageInfo.Location = new System.Drawing.Point(272, 12);
            this.groupBoxPageInfo.Name = "groupBoxPageInfo";
            this.groupBoxPageInfo.Size = new System.Drawing.Size(156, 164);
            this.groupBoxPageInfo.TabIndex = 8;
            this.groupBoxPageInfo.TabStop = false;
            this.groupBoxPageInfo.Text = "&Seiteninformationen";
            // 
            // checkBoxShowTime
            // 
            this.checkBoxShowTime.AutoSize = true;
            this.checkBoxShowTime.Location = new System.Drawing.Point(15, 65);
            this.checkBoxShowTime.Name = "checkBoxShowTime";
            this.checkBoxShowTime.Size = new System.Drawing.Size(89, 17);
            this.checkBoxShowTime.TabIndex = 11;
            this.checkBoxShowTime.Text = "&Zeit drucken ";
            this.checkBoxShowTime.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowDate
            // 
            this.checkBoxShowDate.AutoSize = true;
            this.checkBoxShowDate.Location = new System.Drawing.Point(15, 42);
            this.checkBoxShowDate.Name = "checkBoxShowDate";
            this.checkBoxShowDate.Size = new System.Drawing.Size(99, 17);
            this.checkBoxShowDate.TabIndex = 10;
            this.checkBoxShowDate.Text = "&Datum drucken";
            this.checkBoxShowDate.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowPageCount
            // 
            this.checkBoxShowPageCount.AutoSize = true;
            this.checkBoxShowPageCount.Location = new System.Drawing.Point(15, 88);
            this.checkBoxShowPageCount.Name = "checkBoxShowPageCount";
            this.checkBoxShowPageCount.Size = new System.Drawing.Size(129, 17);
            this.checkBoxShowPageCount.TabIndex = 12;
            this.checkBoxShowPageCount.Text = "&Seitenzahlen drucken";
            this.checkBoxShowPageCount.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowPageTitle
            // 
            this.checkBoxShowPageTitle.AutoSize = true;
            this.checkBoxShowPageTitle.Location = new System.Drawing.Point(15, 19);
            this.checkBoxShowPageTitle.Name = "checkBoxShowPageTitle";
            this.checkBoxShowPageTitle.Size = new System.Drawing.Size(88, 17);
            this.checkBoxShowPageTitle.TabIndex = 9;
            this.checkBoxShowPageTitle.Text = "&Titel drucken";
            this.checkBoxShowPageTitle.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveSettings
            // 
            this.checkBoxSaveSettings.AutoSize = true;
            this.checkBoxSaveSettings.Checked = true;
            this.checkBoxSaveSettings.CheckState = CheckState.Checked;
            this.checkBoxSaveSettings.Location = new System.Drawing.Point(23, 178);
            this.checkBoxSaveSettings.Name = "checkBoxSaveSettings";
            this.checkBoxSaveSettings.Size = new System.Drawing.Size(126, 17);
            this.checkBoxSaveSettings.TabIndex = 13;
            this.checkBoxSaveSettings.Text = "Einstellungen sichern";
            this.checkBoxSaveSettings.UseVisualStyleBackColor = true;
            // 
            // FormProjectTasksGanttPrintPreviewSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 157+70);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormProjectTasksGanttPrintPreviewSettings";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowStatusStrip = true;
            this.Text = "Drucken - Anzeigeoptionen";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.groupBoxGeneral.ResumeLayout(false);
            this.groupBoxGeneral.PerformLayout();
            this.groupBoxPageInfo.ResumeLayout(false);
            this.groupBoxPageInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
