/*
 * Shows the employee tree in a dialog, behind a loading indicator. OnLoad shows that indicator and
 * starts the base background worker. When the work completes, OnBackgroundWorkerRunCompleted
 * initialises the tree, refreshes the dialog buttons and hides the indicator. An exception in
 * OnLoad or in the completion handler goes to Globals.HandleException, and the form is closed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;

using Prime.Client.Controls;
using Prime.Common;


namespace Prime.Client.Forms
{
    public partial class FormTeam : BaseDialog
    {
        private System.ComponentModel.IContainer components = null;
        private Prime.Client.Controls.EmployeeTree employeeTree;

        public FormTeam()
        {
            InitializeComponent();

            // The constructor runs after InitializeComponent, so the button panel ends up hidden
            // even though the designer turns it on.
            this.KeyPreview = true;
            this.ShowDialogButtonPanel = false;
        }

        #region Events

        protected override void OnLoad(EventArgs e)
        {
            try 
            {
                SetStatusMessage("Daten werden geladen");

                this.ShowLoading = true;
                // DoEvents handles pending messages so the status text and loading indicator paint
                // before the worker starts.
                System.Windows.Forms.Application.DoEvents();

                this.RunBackgroundWorker();

                base.OnLoad(e);
            }
            catch (Exception ex) { Globals.HandleException(ex, "", false); Close(); }
        }

        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            try { base.OnBackgroundWorkerDoWork(sender, e); }
            catch (Exception ex) { Globals.HandleException(ex, "", false); Close(); }
        }

        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            System.Windows.Forms.Application.DoEvents();

            // The base completion handler runs in the finally block, so it is still reached when
            // tree setup throws.
            try
            {
                employeeTree.ActualTree.FillExplorer = true;
                // Updates and layout are suspended and noResize is set while the tree is filled
                // and configured. All three are undone after SetVisibility.
                employeeTree.ActualTree.BeginUpdate();
                employeeTree.ActualTree.SuspendLayout();
                employeeTree.ActualTree.noResize = true;
                employeeTree.Init(false, true, false, string.Empty, true);
                employeeTree.SetVisibility(false, false, true, true, true, false, false, false);

                employeeTree.ActualTree.EndUpdate();
                employeeTree.ActualTree.ResumeLayout();
                employeeTree.ActualTree.noResize = false;

                this.UpdateDialogButtons();

                this.ShowLoading = false;
            }
            catch (Exception ex) { Globals.HandleException(ex, "", false); Close(); }
            finally { base.OnBackgroundWorkerRunCompleted(sender, e); }
        }

        #endregion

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
            this.employeeTree = new Prime.Client.Controls.EmployeeTree();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(46, 4);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(138, 4);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(230, 4);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.employeeTree);
            this.panelMain.Margin = new System.Windows.Forms.Padding(4);
            this.panelMain.Size = new System.Drawing.Size(320, 385);
            // 
            // employeeTree
            // 
            this.employeeTree.BackColor = System.Drawing.SystemColors.Window;
            this.employeeTree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.employeeTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.employeeTree.Location = new System.Drawing.Point(0, 0);
            this.employeeTree.Margin = new System.Windows.Forms.Padding(0);
            this.employeeTree.Name = "employeeTree";
            this.employeeTree.NegateFilter = false;
            this.employeeTree.SelectedPath = null;
            this.employeeTree.ShowInactive = false;
            this.employeeTree.Size = new System.Drawing.Size(320, 385);
            this.employeeTree.TabIndex = 22;
            // 
            // FormTeam
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 438);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormTeam";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "Teams";
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
