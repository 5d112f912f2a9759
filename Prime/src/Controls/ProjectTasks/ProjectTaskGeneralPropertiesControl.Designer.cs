namespace Prime.Client.Controls.ProjectTasks
{
    partial class ProjectTaskGeneralPropertiesControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.l_descriptionCaption = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.pspCodeCaption = new System.Windows.Forms.Label();
            this.labelProjectTaskTypeCaption = new System.Windows.Forms.Label();
            this.l_effortCaption = new System.Windows.Forms.Label();
            this.comboBoxEffortUnit = new System.Windows.Forms.ComboBox();
            this.labelPSPCode = new System.Windows.Forms.Label();
            this.numericEffort = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.checkBoxActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxEffortEstimated = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxEMailsInactive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxWarnOverBooked = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxDisableOverBooked = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.comboBoxTaskType = new Prime.Client.Controls.ComboBox.ComboBoxProjectTaskType();
            this.checkBoxMileStoneFinished = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkBoxIsAccountableDefault = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.numericEffort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEffortEstimated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEMailsInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxWarnOverBooked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDisableOverBooked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxMileStoneFinished)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxIsAccountableDefault)).BeginInit();
            this.SuspendLayout();
            // 
            // l_descriptionCaption
            // 
            this.l_descriptionCaption.AutoSize = true;
            this.l_descriptionCaption.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.l_descriptionCaption.Location = new System.Drawing.Point(11, 7);
            this.l_descriptionCaption.Name = "l_descriptionCaption";
            this.l_descriptionCaption.Size = new System.Drawing.Size(69, 13);
            this.l_descriptionCaption.TabIndex = 0;
            this.l_descriptionCaption.Text = "Bezeichnung";
            this.l_descriptionCaption.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(86, 4);
            this.textBoxName.MaxLength = 100;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(284, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // pspCodeCaption
            // 
            this.pspCodeCaption.AutoSize = true;
            this.pspCodeCaption.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.pspCodeCaption.Location = new System.Drawing.Point(24, 27);
            this.pspCodeCaption.Name = "pspCodeCaption";
            this.pspCodeCaption.Size = new System.Drawing.Size(56, 13);
            this.pspCodeCaption.TabIndex = 2;
            this.pspCodeCaption.Text = "PSP Code";
            this.pspCodeCaption.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelProjectTaskTypeCaption
            // 
            this.labelProjectTaskTypeCaption.AutoSize = true;
            this.labelProjectTaskTypeCaption.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelProjectTaskTypeCaption.Location = new System.Drawing.Point(16, 49);
            this.labelProjectTaskTypeCaption.Name = "labelProjectTaskTypeCaption";
            this.labelProjectTaskTypeCaption.Size = new System.Drawing.Size(64, 13);
            this.labelProjectTaskTypeCaption.TabIndex = 4;
            this.labelProjectTaskTypeCaption.Text = "Vorgangsart";
            this.labelProjectTaskTypeCaption.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // l_effortCaption
            // 
            this.l_effortCaption.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.l_effortCaption.Location = new System.Drawing.Point(31, 77);
            this.l_effortCaption.Name = "l_effortCaption";
            this.l_effortCaption.Size = new System.Drawing.Size(49, 13);
            this.l_effortCaption.TabIndex = 7;
            this.l_effortCaption.Text = "Aufwand";
            this.l_effortCaption.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxEffortUnit
            // 
            this.comboBoxEffortUnit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxEffortUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEffortUnit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxEffortUnit.FormattingEnabled = true;
            this.comboBoxEffortUnit.Items.AddRange(new object[] {
            "Minuten",
            "Stunden",
            "Personentage"});
            this.comboBoxEffortUnit.Location = new System.Drawing.Point(150, 72);
            this.comboBoxEffortUnit.Name = "comboBoxEffortUnit";
            this.comboBoxEffortUnit.Size = new System.Drawing.Size(136, 21);
            this.comboBoxEffortUnit.TabIndex = 9;
            // 
            // labelPSPCode
            // 
            this.labelPSPCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPSPCode.Location = new System.Drawing.Point(83, 27);
            this.labelPSPCode.Margin = new System.Windows.Forms.Padding(0);
            this.labelPSPCode.Name = "labelPSPCode";
            this.labelPSPCode.Size = new System.Drawing.Size(287, 13);
            this.labelPSPCode.TabIndex = 3;
            // 
            // numericEffort
            // 
            appearance1.TextHAlignAsString = "Right";
            this.numericEffort.Appearance = appearance1;
            this.numericEffort.FormatString = "";
            this.numericEffort.Location = new System.Drawing.Point(86, 72);
            this.numericEffort.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.numericEffort.MaskInput = "{double:-9.2}";
            this.numericEffort.MinValue = -2147483647;
            this.numericEffort.Name = "numericEffort";
            this.numericEffort.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numericEffort.PromptChar = ' ';
            this.numericEffort.Size = new System.Drawing.Size(58, 21);
            this.numericEffort.TabIndex = 8;
            this.numericEffort.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // checkBoxActive
            // 
            this.checkBoxActive.Location = new System.Drawing.Point(296, 48);
            this.checkBoxActive.Name = "checkBoxActive";
            this.checkBoxActive.Size = new System.Drawing.Size(78, 17);
            this.checkBoxActive.TabIndex = 6;
            this.checkBoxActive.Text = "Aktiv";
            // 
            // checkBoxEffortEstimated
            // 
            this.checkBoxEffortEstimated.Location = new System.Drawing.Point(296, 73);
            this.checkBoxEffortEstimated.Name = "checkBoxEffortEstimated";
            this.checkBoxEffortEstimated.Size = new System.Drawing.Size(78, 17);
            this.checkBoxEffortEstimated.TabIndex = 10;
            this.checkBoxEffortEstimated.Text = "Geschätzt";
            // 
            // checkBoxEMailsInactive
            // 
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.checkBoxEMailsInactive.Appearance = appearance4;
            this.checkBoxEMailsInactive.AutoSize = true;
            this.checkBoxEMailsInactive.Location = new System.Drawing.Point(86, 99);
            this.checkBoxEMailsInactive.Name = "checkBoxEMailsInactive";
            this.checkBoxEMailsInactive.Size = new System.Drawing.Size(259, 17);
            this.checkBoxEMailsInactive.TabIndex = 11;
            this.checkBoxEMailsInactive.Text = "Warnung bei Zeitverzug durch Fortschrittsangabe";
            this.checkBoxEMailsInactive.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // checkBoxWarnOverBooked
            // 
            this.checkBoxWarnOverBooked.AutoSize = true;
            this.checkBoxWarnOverBooked.Location = new System.Drawing.Point(86, 145);
            this.checkBoxWarnOverBooked.Name = "checkBoxWarnOverBooked";
            this.checkBoxWarnOverBooked.Size = new System.Drawing.Size(169, 17);
            this.checkBoxWarnOverBooked.TabIndex = 12;
            this.checkBoxWarnOverBooked.Text = "Warnung bei Überbuchungen";
            // 
            // checkBoxDisableOverBooked
            // 
            this.checkBoxDisableOverBooked.AutoSize = true;
            this.checkBoxDisableOverBooked.Location = new System.Drawing.Point(86, 168);
            this.checkBoxDisableOverBooked.Name = "checkBoxDisableOverBooked";
            this.checkBoxDisableOverBooked.Size = new System.Drawing.Size(173, 17);
            this.checkBoxDisableOverBooked.TabIndex = 13;
            this.checkBoxDisableOverBooked.Text = "Deaktivieren bei Überbuchung";
            // 
            // comboBoxTaskType
            // 
            this.comboBoxTaskType.Location = new System.Drawing.Point(86, 45);
            this.comboBoxTaskType.MaximumSize = new System.Drawing.Size(9999, 21);
            this.comboBoxTaskType.Name = "comboBoxTaskType";
            this.comboBoxTaskType.Size = new System.Drawing.Size(200, 21);
            this.comboBoxTaskType.TabIndex = 5;
            this.comboBoxTaskType.Value = Prime.Common.ProjectTaskType.Normal;
            // 
            // checkBoxMileStoneFinished
            // 
            this.checkBoxMileStoneFinished.AutoSize = true;
            this.checkBoxMileStoneFinished.Location = new System.Drawing.Point(86, 122);
            this.checkBoxMileStoneFinished.Name = "checkBoxMileStoneFinished";
            this.checkBoxMileStoneFinished.Size = new System.Drawing.Size(120, 17);
            this.checkBoxMileStoneFinished.TabIndex = 12;
            this.checkBoxMileStoneFinished.Text = "Meilenstein erreicht";
            // 
            // checkBoxIsAccountableDefault
            // 
            this.checkBoxIsAccountableDefault.AutoSize = true;
            this.checkBoxIsAccountableDefault.Location = new System.Drawing.Point(86, 191);
            this.checkBoxIsAccountableDefault.Name = "checkBoxIsAccountableDefault";
            this.checkBoxIsAccountableDefault.Size = new System.Drawing.Size(86, 17);
            this.checkBoxIsAccountableDefault.TabIndex = 14;
            this.checkBoxIsAccountableDefault.Text = "Abrechenbar (Vorgabe)";
            // 
            // ProjectTaskGeneralPropertiesControl
            // 
            this.Controls.Add(this.checkBoxIsAccountableDefault);
            this.Controls.Add(this.checkBoxMileStoneFinished);
            this.Controls.Add(this.labelPSPCode);
            this.Controls.Add(this.checkBoxDisableOverBooked);
            this.Controls.Add(this.checkBoxWarnOverBooked);
            this.Controls.Add(this.checkBoxEMailsInactive);
            this.Controls.Add(this.checkBoxEffortEstimated);
            this.Controls.Add(this.checkBoxActive);
            this.Controls.Add(this.numericEffort);
            this.Controls.Add(this.comboBoxTaskType);
            this.Controls.Add(this.comboBoxEffortUnit);
            this.Controls.Add(this.l_effortCaption);
            this.Controls.Add(this.labelProjectTaskTypeCaption);
            this.Controls.Add(this.pspCodeCaption);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.l_descriptionCaption);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ProjectTaskGeneralPropertiesControl";
            this.Size = new System.Drawing.Size(374, 219);
            ((System.ComponentModel.ISupportInitialize)(this.numericEffort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEffortEstimated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEMailsInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxWarnOverBooked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDisableOverBooked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxMileStoneFinished)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxIsAccountableDefault)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label l_descriptionCaption;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label pspCodeCaption;
        private System.Windows.Forms.Label labelProjectTaskTypeCaption;
        private System.Windows.Forms.Label l_effortCaption;
        private System.Windows.Forms.ComboBox comboBoxEffortUnit;
        private System.Windows.Forms.Label labelPSPCode;
        private Prime.Client.Controls.ComboBox.ComboBoxProjectTaskType comboBoxTaskType;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEffort;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxActive;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxEffortEstimated;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxEMailsInactive;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxWarnOverBooked;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxDisableOverBooked;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxMileStoneFinished;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBoxIsAccountableDefault;
    }
}
