/*
 * Edits budget reference data (cost accounts, cost centres, cost units and cost types) in a WPF
 * control hosted inside a WinForms dialog. The controller is created in the constructor and filled
 * by InitializeData in the background-worker step started from OnLoad. When that step completes,
 * the controller is handed to the hosted control, and its PropertiesChanged event then refreshes
 * the dialog buttons. Saving goes through the controller, after which all four grids are rebound
 * to its lists.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;

using Prime.Client.Controls.EntityRepresentations;
using Prime.Client.Controller.Windows;

namespace Prime.Client.Forms
{
    public class FormBudgetSettings : BaseDialog
    {
        /// <summary>
        /// Holds the edited data; created once in the constructor and shared by loading, the hosted
        /// control and saving.
        /// </summary>
        private readonly BudgetReferenceDataController controller;

        public FormBudgetSettings()
        {
            this.InitializeComponent();
            this.controller = new BudgetReferenceDataController();
            this.AskForSaveOnClose = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RunBackgroundWorker();
        }

        private void BudgetPositionViewPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateDialogButtons();
        }

        protected override bool HasChanges
        {
            get
            {
                return this.controller.HasChanges;
            }
        }

        protected override void OnBackgroundWorkerDoWork(Object sender, DoWorkEventArgs e)
        {
            // Exceptions from InitializeData are passed to Globals.HandleException here and are
            // not rethrown.
            try
            {
                this.controller.InitializeData();
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }
        }

        protected override void OnBackgroundWorkerRunCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The control receives the controller before the handler is attached, so property
                // changes raised while it binds do not refresh the buttons.
                this.budgetReferenceDataControl.Initialize(this.controller);
                this.controller.PropertiesChanged += new PropertyChangedEventHandler(BudgetPositionViewPropertyChanged);

                base.OnBackgroundWorkerRunCompleted(sender, e);

                // CostTypeGrid.New is called only after the base completion step has run.
                this.budgetReferenceDataControl.CostTypeGrid.New();
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }

        }

        /// <summary>
        /// Returns false when the server refuses the batch or an exception was handled, so the base
        /// save step is not reached.
        /// </summary>
        protected override bool OnSave()
        {
            try
            {
                bool result = this.controller.Save();

                // Save loads new lists into the controller, so the grids are bound to them again.
                this.budgetReferenceDataControl.CostAccountGrid.SetDataSource(this.controller.EditedCostAccount);
                this.budgetReferenceDataControl.CostCentreGrid.SetDataSource(this.controller.EditedCostCentre);
                this.budgetReferenceDataControl.CostUnitGrid.SetDataSource(this.controller.EditedCostUnit);
                this.budgetReferenceDataControl.CostTypeGrid.SetDataSource(this.controller.EditedCostType);

                // Buttons are refreshed after rebinding whether or not the controller save
                // succeeded, so they match the newly bound lists.
                this.UpdateDialogButtons();

                return result && base.OnSave();
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }
            // Reached only when an exception was handled above.
            return false;
        }

        private BudgetReferenceDataControl budgetReferenceDataControl
        {
            get
            {
                // Casts the hosted child, which InitializeComponent sets to a
                // BudgetReferenceDataControl; any other child type would throw
                // InvalidCastException.
                return (BudgetReferenceDataControl)this.elementHost1.Child;
            }
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Hosts the WPF BudgetReferenceDataControl and is docked to fill panelMain.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost1;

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
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(312, 269);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = new Prime.Client.Controls.EntityRepresentations.BudgetReferenceDataControl();
            // 
            // FormTravelCostSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 322);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormTravelCostSettings";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "Zahlungen Einstellungen";
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
