namespace Prime.Client.Forms
{
    partial class FormDepartment
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelLabel = new System.Windows.Forms.Label();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.labelBranch = new System.Windows.Forms.Label();
            this.ultraComboBranch = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelChef = new System.Windows.Forms.Label();
            this.ultraComboChef = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelDeputy = new System.Windows.Forms.Label();
            this.ultraComboDeputy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelFinish1 = new System.Windows.Forms.Label();
            this.ultraComboFinish1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelFinish2 = new System.Windows.Forms.Label();
            this.ultraComboFinish2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.labelForgottenTimeEntries = new System.Windows.Forms.Label();
            this.textBoxForgottenTimeEntries = new System.Windows.Forms.TextBox();
            this.labelBookingChanges = new System.Windows.Forms.Label();
            this.textBoxBookingChanges = new System.Windows.Forms.TextBox();
            this.labelAllTimeouts = new System.Windows.Forms.Label();
            this.textBoxAllTimeouts = new System.Windows.Forms.TextBox();
            this.labelMilestones = new System.Windows.Forms.Label();
            this.textBoxMilestones = new System.Windows.Forms.TextBox();
            this.labelAdministrator = new System.Windows.Forms.Label();
            this.textBoxAdministrator = new System.Windows.Forms.TextBox();
            this.ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panelMain.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboChef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboDeputy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboFinish1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboFinish2)).BeginInit();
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
            this.panelMain.Size = new System.Drawing.Size(354, 289);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.groupBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(2);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(350, 263);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelLabel);
            this.groupBox1.Controls.Add(this.textBoxLabel);
            this.groupBox1.Controls.Add(this.labelBranch);
            this.groupBox1.Controls.Add(this.ultraComboBranch);
            this.groupBox1.Controls.Add(this.labelChef);
            this.groupBox1.Controls.Add(this.ultraComboChef);
            this.groupBox1.Controls.Add(this.labelDeputy);
            this.groupBox1.Controls.Add(this.ultraComboDeputy);
            this.groupBox1.Controls.Add(this.labelFinish1);
            this.groupBox1.Controls.Add(this.ultraComboFinish1);
            this.groupBox1.Controls.Add(this.labelFinish2);
            this.groupBox1.Controls.Add(this.ultraComboFinish2);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(334, 240);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelLabel
            // 
            this.labelLabel.AutoSize = true;
            this.labelLabel.Location = new System.Drawing.Point(6, 23);
            this.labelLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLabel.Name = "labelLabel";
            this.labelLabel.Size = new System.Drawing.Size(90, 17);
            this.labelLabel.TabIndex = 0;
            this.labelLabel.Text = "&Bezeichnung";
            this.labelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelLabel.UseCompatibleTextRendering = true;
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLabel.Location = new System.Drawing.Point(110, 20);
            this.textBoxLabel.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.Size = new System.Drawing.Size(216, 21);
            this.textBoxLabel.TabIndex = 1;
            // 
            // labelBranch
            // 
            this.labelBranch.AutoSize = true;
            this.labelBranch.Location = new System.Drawing.Point(6, 59);
            this.labelBranch.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelBranch.Name = "labelBranch";
            this.labelBranch.Size = new System.Drawing.Size(90, 17);
            this.labelBranch.TabIndex = 2;
            this.labelBranch.Text = "&Filiale";
            this.labelBranch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBranch.UseCompatibleTextRendering = true;
            // 
            // ultraComboBranch
            // 
            this.ultraComboBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboBranch.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.ultraComboBranch.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboBranch.LimitToList = true;
            this.ultraComboBranch.Location = new System.Drawing.Point(110, 56);
            this.ultraComboBranch.Margin = new System.Windows.Forms.Padding(2);
            this.ultraComboBranch.Name = "ultraComboBranch";
            this.ultraComboBranch.Size = new System.Drawing.Size(216, 21);
            this.ultraComboBranch.TabIndex = 3;
            // 
            // labelChef
            // 
            this.labelChef.AutoSize = true;
            this.labelChef.Location = new System.Drawing.Point(6, 95);
            this.labelChef.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelChef.Name = "labelChef";
            this.labelChef.Size = new System.Drawing.Size(90, 17);
            this.labelChef.TabIndex = 4;
            this.labelChef.Text = "&Leiter";
            this.labelChef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelChef.UseCompatibleTextRendering = true;
            // 
            // ultraComboChef
            // 
            this.ultraComboChef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboChef.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.ultraComboChef.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboChef.LimitToList = true;
            this.ultraComboChef.Location = new System.Drawing.Point(110, 92);
            this.ultraComboChef.Margin = new System.Windows.Forms.Padding(2);
            this.ultraComboChef.Name = "ultraComboChef";
            this.ultraComboChef.Size = new System.Drawing.Size(216, 21);
            this.ultraComboChef.TabIndex = 5;
            // 
            // labelDeputy
            // 
            this.labelDeputy.AutoSize = true;
            this.labelDeputy.Location = new System.Drawing.Point(6, 131);
            this.labelDeputy.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDeputy.Name = "labelDeputy";
            this.labelDeputy.Size = new System.Drawing.Size(90, 17);
            this.labelDeputy.TabIndex = 6;
            this.labelDeputy.Text = "&Stellvertreter";
            this.labelDeputy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeputy.UseCompatibleTextRendering = true;
            // 
            // ultraComboDeputy
            // 
            this.ultraComboDeputy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboDeputy.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.ultraComboDeputy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboDeputy.LimitToList = true;
            this.ultraComboDeputy.Location = new System.Drawing.Point(110, 128);
            this.ultraComboDeputy.Margin = new System.Windows.Forms.Padding(2);
            this.ultraComboDeputy.Name = "ultraComboDeputy";
            this.ultraComboDeputy.Size = new System.Drawing.Size(216, 21);
            this.ultraComboDeputy.TabIndex = 7;
            // 
            // labelFinish1
            // 
            this.labelFinish1.AutoSize = true;
            this.labelFinish1.Location = new System.Drawing.Point(6, 167);
            this.labelFinish1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFinish1.Name = "labelFinish1";
            this.labelFinish1.Size = new System.Drawing.Size(90, 17);
            this.labelFinish1.TabIndex = 8;
            this.labelFinish1.Text = "Tagesabschluss &1";
            this.labelFinish1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFinish1.UseCompatibleTextRendering = true;
            // 
            // ultraComboFinish1
            // 
            this.ultraComboFinish1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboFinish1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.ultraComboFinish1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboFinish1.LimitToList = true;
            this.ultraComboFinish1.Location = new System.Drawing.Point(110, 164);
            this.ultraComboFinish1.Margin = new System.Windows.Forms.Padding(2);
            this.ultraComboFinish1.Name = "ultraComboFinish1";
            this.ultraComboFinish1.Size = new System.Drawing.Size(216, 21);
            this.ultraComboFinish1.TabIndex = 9;
            // 
            // labelFinish2
            // 
            this.labelFinish2.AutoSize = true;
            this.labelFinish2.Location = new System.Drawing.Point(6, 203);
            this.labelFinish2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFinish2.Name = "labelFinish2";
            this.labelFinish2.Size = new System.Drawing.Size(90, 17);
            this.labelFinish2.TabIndex = 10;
            this.labelFinish2.Text = "Tagesabschluss &2";
            this.labelFinish2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFinish2.UseCompatibleTextRendering = true;
            // 
            // ultraComboFinish2
            // 
            this.ultraComboFinish2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraComboFinish2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.ultraComboFinish2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboFinish2.LimitToList = true;
            this.ultraComboFinish2.Location = new System.Drawing.Point(110, 200);
            this.ultraComboFinish2.Margin = new System.Windows.Forms.Padding(2);
            this.ultraComboFinish2.Name = "ultraComboFinish2";
            this.ultraComboFinish2.Size = new System.Drawing.Size(216, 21);
            this.ultraComboFinish2.TabIndex = 11;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.labelForgottenTimeEntries);
            this.ultraTabPageControl2.Controls.Add(this.textBoxForgottenTimeEntries);
            this.ultraTabPageControl2.Controls.Add(this.labelBookingChanges);
            this.ultraTabPageControl2.Controls.Add(this.textBoxBookingChanges);
            this.ultraTabPageControl2.Controls.Add(this.labelAllTimeouts);
            this.ultraTabPageControl2.Controls.Add(this.textBoxAllTimeouts);
            this.ultraTabPageControl2.Controls.Add(this.labelMilestones);
            this.ultraTabPageControl2.Controls.Add(this.textBoxMilestones);
            this.ultraTabPageControl2.Controls.Add(this.labelAdministrator);
            this.ultraTabPageControl2.Controls.Add(this.textBoxAdministrator);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(2);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(350, 263);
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
            // labelBookingChanges
            // 
            this.labelBookingChanges.AutoSize = true;
            this.labelBookingChanges.Location = new System.Drawing.Point(4, 50);
            this.labelBookingChanges.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelBookingChanges.Name = "labelBookingChanges";
            this.labelBookingChanges.Size = new System.Drawing.Size(150, 17);
            this.labelBookingChanges.TabIndex = 2;
            this.labelBookingChanges.Text = "&Buchungsänderungen";
            this.labelBookingChanges.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBookingChanges.UseCompatibleTextRendering = true;
            // 
            // textBoxBookingChanges
            // 
            this.textBoxBookingChanges.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBookingChanges.Location = new System.Drawing.Point(4, 69);
            this.textBoxBookingChanges.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxBookingChanges.Name = "textBoxBookingChanges";
            this.textBoxBookingChanges.Size = new System.Drawing.Size(335, 20);
            this.textBoxBookingChanges.TabIndex = 3;
            // 
            // labelAllTimeouts
            // 
            this.labelAllTimeouts.AutoSize = true;
            this.labelAllTimeouts.Location = new System.Drawing.Point(4, 91);
            this.labelAllTimeouts.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAllTimeouts.Name = "labelAllTimeouts";
            this.labelAllTimeouts.Size = new System.Drawing.Size(150, 17);
            this.labelAllTimeouts.TabIndex = 4;
            this.labelAllTimeouts.Text = "&Alle Zeitüberschreitungen";
            this.labelAllTimeouts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAllTimeouts.UseCompatibleTextRendering = true;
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
            // labelMilestones
            // 
            this.labelMilestones.AutoSize = true;
            this.labelMilestones.Location = new System.Drawing.Point(4, 132);
            this.labelMilestones.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMilestones.Name = "labelMilestones";
            this.labelMilestones.Size = new System.Drawing.Size(150, 17);
            this.labelMilestones.TabIndex = 6;
            this.labelMilestones.Text = "Alle Meilensteine";
            this.labelMilestones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMilestones.UseCompatibleTextRendering = true;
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
            // labelAdministrator
            // 
            this.labelAdministrator.AutoSize = true;
            this.labelAdministrator.Location = new System.Drawing.Point(4, 173);
            this.labelAdministrator.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAdministrator.Name = "labelAdministrator";
            this.labelAdministrator.Size = new System.Drawing.Size(150, 17);
            this.labelAdministrator.TabIndex = 8;
            this.labelAdministrator.Text = "V&erwalter";
            this.labelAdministrator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAdministrator.UseCompatibleTextRendering = true;
            this.labelAdministrator.Visible = false;
            // 
            // textBoxAdministrator
            // 
            this.textBoxAdministrator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAdministrator.Location = new System.Drawing.Point(4, 192);
            this.textBoxAdministrator.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxAdministrator.Name = "textBoxAdministrator";
            this.textBoxAdministrator.Size = new System.Drawing.Size(335, 20);
            this.textBoxAdministrator.TabIndex = 9;
            this.textBoxAdministrator.Visible = false;
            // 
            // ultraTabControl
            // 
            this.ultraTabControl.AllowTabClosing = false;
            this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl.Margin = new System.Windows.Forms.Padding(2);
            this.ultraTabControl.Name = "ultraTabControl";
            this.ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage;
            this.ultraTabControl.Size = new System.Drawing.Size(354, 289);
            this.ultraTabControl.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Allgemein";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "eMailadressen";
            this.ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTabControl.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabSharedControlsPage
            // 
            this.ultraTabSharedControlsPage.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage.Margin = new System.Windows.Forms.Padding(2);
            this.ultraTabSharedControlsPage.Name = "ultraTabSharedControlsPage";
            this.ultraTabSharedControlsPage.Size = new System.Drawing.Size(350, 263);
            // 
            // FormDepartment
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 342);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(360, 367);
            this.Name = "FormDepartment";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "Abteilung";
            this.panelMain.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboChef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboDeputy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboFinish1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboFinish2)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).EndInit();
            this.ultraTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelLabel;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Label labelBranch;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboBranch;
        private System.Windows.Forms.Label labelChef;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboChef;
        private System.Windows.Forms.Label labelDeputy;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboDeputy;
        private System.Windows.Forms.Label labelFinish1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboFinish1;
        private System.Windows.Forms.Label labelFinish2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboFinish2;
        private System.Windows.Forms.Label labelForgottenTimeEntries;
        private System.Windows.Forms.TextBox textBoxForgottenTimeEntries;
        private System.Windows.Forms.Label labelBookingChanges;
        private System.Windows.Forms.TextBox textBoxBookingChanges;
        private System.Windows.Forms.Label labelAllTimeouts;
        private System.Windows.Forms.TextBox textBoxAllTimeouts;
        private System.Windows.Forms.Label labelMilestones;
        private System.Windows.Forms.TextBox textBoxMilestones;
        private System.Windows.Forms.Label labelAdministrator;
        private System.Windows.Forms.TextBox textBoxAdministrator;
    }
}
