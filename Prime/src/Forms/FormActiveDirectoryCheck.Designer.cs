namespace Prime.Client.Forms
{
	partial class FormActiveDirectoryCheck
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem resolveByUserName;
		private Prime.Client.Controls.GridBase gridEmployeeMergeData;
		private System.Windows.Forms.Label labelAssignedUser;
		private System.Windows.Forms.Button buttonUpdateAssignment;
		private System.Windows.Forms.Button buttonSettings;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button buttonUpdateMappings;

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
			this.components = new System.ComponentModel.Container();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.resolveByUserName = new System.Windows.Forms.ToolStripMenuItem();
			this.gridEmployeeMergeData = new Prime.Client.Controls.GridBase();
			this.labelAssignedUser = new System.Windows.Forms.Label();
			this.buttonUpdateAssignment = new System.Windows.Forms.Button();
			this.buttonSettings = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonUpdateMappings = new System.Windows.Forms.Button();
			this.panelMain.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(254, 4);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(346, 4);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(438, 4);
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.buttonUpdateMappings);
			this.panelMain.Controls.Add(this.buttonSettings);
			this.panelMain.Controls.Add(this.buttonUpdateAssignment);
			this.panelMain.Controls.Add(this.labelAssignedUser);
			this.panelMain.Controls.Add(this.gridEmployeeMergeData);
			this.panelMain.Size = new System.Drawing.Size(528, 444);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.resolveByUserName});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(241, 26);
			// 
			// resolveByUserName
			// 
			this.resolveByUserName.Name = "resolveByUserName";
			this.resolveByUserName.Size = new System.Drawing.Size(240, 22);
			this.resolveByUserName.Text = "Durch Benutzernamen auflösen";
			// 
			// gridEmployeeMergeData
			// 
			this.gridEmployeeMergeData.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridEmployeeMergeData.AllowCustomSort = false;
			this.gridEmployeeMergeData.AllowEdit = false;
			this.gridEmployeeMergeData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridEmployeeMergeData.FullRowSelect = true;
			this.gridEmployeeMergeData.HandleKeys = true;
			this.gridEmployeeMergeData.Location = new System.Drawing.Point(16, 39);
			this.gridEmployeeMergeData.Name = "gridEmployeeMergeData";
			this.gridEmployeeMergeData.SelectOnRightClick = false;
			this.gridEmployeeMergeData.Size = new System.Drawing.Size(498, 391);
			this.gridEmployeeMergeData.TabIndex = 3;
			// 
			// labelAssignedUser
			// 
			this.labelAssignedUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labelAssignedUser.Location = new System.Drawing.Point(13, 13);
			this.labelAssignedUser.Name = "label1";
			this.labelAssignedUser.Size = new System.Drawing.Size(397, 15);
			this.labelAssignedUser.TabIndex = 0;
			this.labelAssignedUser.Text = "Kein Benutzer zugewiesen";
			// 
			// buttonUpdateAssignment
			// 
			this.buttonUpdateAssignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonUpdateAssignment.Location = new System.Drawing.Point(452, 8);
			this.buttonUpdateAssignment.Name = "buttonUpdateAssignment";
			this.buttonUpdateAssignment.Size = new System.Drawing.Size(29, 25);
			this.buttonUpdateAssignment.TabIndex = 1;
			this.toolTip1.SetToolTip(this.buttonUpdateAssignment, "Active Directory Benutzer auswählen");
			this.buttonUpdateAssignment.UseVisualStyleBackColor = true;
			// 
			// buttonSettings
			// 
			this.buttonSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSettings.Location = new System.Drawing.Point(487, 8);
			this.buttonSettings.Name = "buttonSettings";
			this.buttonSettings.Size = new System.Drawing.Size(29, 25);
			this.buttonSettings.TabIndex = 2;
			this.buttonSettings.Text = "E";
			this.toolTip1.SetToolTip(this.buttonSettings, "Active Directory Einstellungen");
			this.buttonSettings.UseVisualStyleBackColor = true;
			// 
			// buttonUpdateMappings
			// 
			this.buttonUpdateMappings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonUpdateMappings.Location = new System.Drawing.Point(421, 8);
			this.buttonUpdateMappings.Margin = new System.Windows.Forms.Padding(0);
			this.buttonUpdateMappings.Name = "buttonUpdateMappings";
			this.buttonUpdateMappings.Size = new System.Drawing.Size(28, 25);
			this.buttonUpdateMappings.TabIndex = 6;
			this.toolTip1.SetToolTip(this.buttonUpdateMappings, "Zuweisungen Aktualisieren");
			this.buttonUpdateMappings.UseVisualStyleBackColor = true;
			// 
			// FormActiveDirectoryCheck
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(528, 497);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.MinimumSize = new System.Drawing.Size(544, 536);
			this.Name = "FormActiveDirectoryCheck";
			this.ShowButtonApply = true;
			this.ShowButtonCancel = true;
			this.ShowButtonOk = true;
			this.ShowDialogButtonPanel = true;
			this.ShowStatusStrip = true;
			this.Text = "Active Directory Details";
			this.Controls.SetChildIndex(this.panelMain, 0);
			this.panelMain.ResumeLayout(false);
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
