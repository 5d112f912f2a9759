namespace Prime.Client.Forms
{
	partial class FormDayRules
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Integration.ElementHost elementHost1;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(38, 4);
			this.buttonOK.Margin = new System.Windows.Forms.Padding(2);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(130, 4);
			this.buttonApply.Margin = new System.Windows.Forms.Padding(2);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(222, 4);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.elementHost1);
			this.panelMain.Size = new System.Drawing.Size(312, 269);
			// 
			// elementHost1
			// 
			this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.elementHost1.Location = new System.Drawing.Point(0, 0);
			this.elementHost1.Child = new Prime.Client.Controls.MainForm.Pages.Organization.DayRuleListPage();
			this.elementHost1.Name = "elementHost1";
			this.elementHost1.Size = new System.Drawing.Size(312, 269);
			this.elementHost1.TabIndex = 0;
			this.elementHost1.Text = "elementHost1";
			// 
			// FormDayRules
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(312, 322);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "FormDayRules";
			this.ShowButtonApply = true;
			this.ShowButtonCancel = true;
			this.ShowButtonOk = true;
			this.ShowDialogButtonPanel = true;
			this.ShowStatusStrip = true;
			this.Text = "Tagesregeln";
			this.panelMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
