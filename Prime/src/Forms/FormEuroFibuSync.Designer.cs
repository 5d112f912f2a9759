namespace Prime.Client.Forms
{
    partial class FormEuroFibuSync
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEuroFibuSync));
			this.groupBoxInvalidRecords = new System.Windows.Forms.GroupBox();
			this.checkBoxShowIgnored = new System.Windows.Forms.CheckBox();
			this.invalidPositionList = new Prime.Client.Controls.InvalidEuroFibuPositionListControl();
			this.panelMain.SuspendLayout();
			this.groupBoxInvalidRecords.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(510, 4);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(602, 4);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(694, 4);
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.groupBoxInvalidRecords);
			this.panelMain.Size = new System.Drawing.Size(784, 375);
			// 
			// groupBoxInvalidRecords
			// 
			this.groupBoxInvalidRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxInvalidRecords.Controls.Add(this.checkBoxShowIgnored);
			this.groupBoxInvalidRecords.Controls.Add(this.invalidPositionList);
			this.groupBoxInvalidRecords.Location = new System.Drawing.Point(3, 3);
			this.groupBoxInvalidRecords.Name = "groupBoxInvalidRecords";
			this.groupBoxInvalidRecords.Size = new System.Drawing.Size(777, 366);
			this.groupBoxInvalidRecords.TabIndex = 1;
			this.groupBoxInvalidRecords.TabStop = false;
			this.groupBoxInvalidRecords.Text = "Fehlerhafte Daten";
			// 
			// checkBoxShowIgnored
			// 
			this.checkBoxShowIgnored.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxShowIgnored.AutoSize = true;
			this.checkBoxShowIgnored.Location = new System.Drawing.Point(9, 343);
			this.checkBoxShowIgnored.Name = "checkBoxShowIgnored";
			this.checkBoxShowIgnored.Size = new System.Drawing.Size(168, 17);
			this.checkBoxShowIgnored.TabIndex = 1;
			this.checkBoxShowIgnored.Text = "Ignorierte Positionen anzeigen";
			this.checkBoxShowIgnored.UseVisualStyleBackColor = true;
			// 
			// invalidPositionList
			// 
			this.invalidPositionList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.invalidPositionList.Location = new System.Drawing.Point(9, 19);
			this.invalidPositionList.Name = "invalidPositionList";
			this.invalidPositionList.Size = new System.Drawing.Size(760, 318);
			this.invalidPositionList.TabIndex = 0;
			// 
			// FormEuroFibuSync
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(784, 428);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.Name = "FormEuroFibuSync";
			this.ShowButtonApply = true;
			this.ShowButtonCancel = true;
			this.ShowButtonOk = true;
			this.ShowStatusStrip = true;
			this.ShowStatusStripSizingGrip = true;
			this.Text = "EuroFibu Importe";
			this.panelMain.ResumeLayout(false);
			this.groupBoxInvalidRecords.ResumeLayout(false);
			this.groupBoxInvalidRecords.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
		private System.Windows.Forms.GroupBox groupBoxInvalidRecords;
		private Controls.InvalidEuroFibuPositionListControl invalidPositionList;
		private System.Windows.Forms.CheckBox checkBoxShowIgnored;
	}
}
