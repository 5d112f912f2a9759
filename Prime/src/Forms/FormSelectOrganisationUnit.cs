/*
 * Dialog for picking departments or employees from an EmployeeTree, in single or multiple
 * selection mode. Init must be called before the dialog loads: it stores the existing ids and the
 * mode, and it configures the tree. After the background worker completes, handlers are attached
 * and each existing id is activated (single mode) or checked (multi mode) as a node named
 * "Department" or "Employee" plus the id. HasChanges compares the checked ids with the existing
 * ones, and callers read the result through the Selected properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Prime.Client.Forms
{
	public class FormSelectOrganisationUnit : BaseDialog
	{
		/// <summary>
		/// Ids from Init, read as department ids in department mode and as employee ids otherwise;
		/// the list is kept by reference.
		/// </summary>
		List<int> existingEmployees;
		bool singleSelection;
		bool departmentOnly;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		private Prime.Client.Controls.EmployeeTree employeeTree;

		protected override bool IsValid
		{
			get { return HasChanges; }
		}
		protected override bool HasChanges
		{
			get
			{
				bool hasChanges = false;

				// Only the list that matches the mode is compared.
				List<int> compare = departmentOnly ? employeeTree.CheckedDepartments : employeeTree.CheckedEmployees;

				// The two loops form a set comparison that ignores order and counts: existing
				// [1,2] against checked [2,1] gives no change, while [1,2] against [2,3] finds 3
				// and gives a change.
				foreach (int id in compare)
				{
					if (!existingEmployees.Contains(id))
					{
						hasChanges = true;
						break;
                    }
                }
				if (!hasChanges)
				{
					foreach (int id in existingEmployees)
					{
						if (!compare.Contains(id))
						{
							hasChanges = true;
							break;
						}
					}
				}

				// An empty selection never counts as a change, so OK stays disabled when the user
				// unchecks everything.
				return hasChanges && compare.Count > 0;
			}
		}

		public FormSelectOrganisationUnit()
		{
			InitializeComponent();

			// These lines run after InitializeComponent, so they override the designer's true
			// values.
			ShowButtonApply = false;
			ShowStatusStrip = false;
			employeeTree.ActualTree.ShowToolTips = false;
		}

		public void Init( List<int> existingSel, bool singleSel )
		{
			// Defaults to employee mode.
			Init( existingSel, singleSel, false );
		}

		public void Init( List<int> existingSel, bool singleSel, bool onlyDepartment )
		{
			this.departmentOnly = onlyDepartment;
			this.existingEmployees = existingSel;
			employeeTree.Init( false, true, false, string.Empty, true, new List<int>(), singleSel, onlyDepartment );
			this.singleSelection = singleSel;
		}

		private void EmployeeTreeValueChanged( object sender, EventArgs e )
		{
			UpdateDialogButtons();
		}

		public List<int> SelectedBranch
		{
			get { return employeeTree.CheckedBranches; }
		}

		public List<int> SelectedDepartment
		{
			get { return employeeTree.CheckedDepartments; }
		}

		public List<int> SelectedEmployees
		{
			get { return employeeTree.CheckedEmployees; }
		}

		protected override void OnLoad( EventArgs e )
		{
			// The worker is started before base.OnLoad.
			RunBackgroundWorker();
			base.OnLoad( e );
		}

		protected override void OnBackgroundWorkerRunCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			base.OnBackgroundWorkerRunCompleted( sender, e );

			Activate();

			employeeTree.ValueChanged += EmployeeTreeValueChanged;
			employeeTree.ActualTree.ActualTree.DoubleClick += ActualTree_DoubleClick;
			employeeTree.SetVisibility(false, false, true, true, true, false, false, false);

			bool anySelected = false;
			// Enumerates the list from Init, so Init must have been called first.
			foreach (int id in existingEmployees)
			{
				// In single mode the existing id is activated as a department or employee node; in
				// multi mode it is checked as a department or employee node.
				if ( singleSelection )
				{
					if ( departmentOnly )
					{
						employeeTree.ActualTree.ActivateNode("Department" + id.ToString());
						anySelected = true;
					}
					else
					{
						employeeTree.ActualTree.ActivateNode("Employee" + id.ToString());
						anySelected = true;
					}
				}
				else
				{
					employeeTree.ActualTree.SetCheckState((departmentOnly ? "Department" : "Employee") + id.ToString(), CheckState.Checked, true, true);
				}
			}

			// anySelected is only set in single mode, so in multi mode the search box always gets
			// focus.
			if ( !anySelected )
			{
				employeeTree.FocusSearch();
			}

			UpdateDialogButtons();
		}

		/// <summary>
		/// A double click confirms the dialog only when the current selection is valid.
		/// </summary>
		private void ActualTree_DoubleClick( object sender, EventArgs e )
		{
			if ( IsValid )
			{
				OnButtonOkClicked();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectOrganisationUnit));
			this.employeeTree = new Prime.Client.Controls.EmployeeTree();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(60, 4);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(152, 4);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(244, 4);
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.employeeTree);
			this.panelMain.Size = new System.Drawing.Size(334, 395);
			// 
			// employeeTree
			// 
			this.employeeTree.BackColor = System.Drawing.SystemColors.Window;
			this.employeeTree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.employeeTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.employeeTree.Location = new System.Drawing.Point(0, 0);
			this.employeeTree.Name = "employeeTree";
			this.employeeTree.SelectedPath = null;
			this.employeeTree.ShowInactive = false;
			this.employeeTree.Size = new System.Drawing.Size(334, 395);
			this.employeeTree.TabIndex = 0;
			// 
			// FormSelectOrganisationUnit
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(334, 448);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Name = "FormMultiEmployeeSelection";
			this.ShowButtonApply = true;
			this.ShowButtonCancel = true;
			this.ShowButtonOk = true;
			this.ShowDialogButtonPanel = true;
			this.ShowStatusStrip = true;
			this.ShowStatusStripSizingGrip = true;
			this.Text = "Mitarbeiterauswahl";
			this.panelMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}

}
