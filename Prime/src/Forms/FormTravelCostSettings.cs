/*
 * Edits travel cost settings in a WPF TravelCostSettingsControl hosted in a WinForms dialog. The
 * controller is built in the constructor, loaded by LoadData in the background-worker step started
 * from OnLoad, and passed to the control when that step completes. From then on, the controller's
 * PropertyChanged event refreshes the dialog buttons, while HasChanges and IsValid report the
 * controller's own flags. A successful save reloads the controller and rebinds the control while
 * the change handler is detached.
 */
using Prime.Client.Controller;
using Prime.Client.Controls;
using System;
using System.ComponentModel;

namespace Prime.Client.Forms
{
    public class FormTravelCostSettings : BaseDialog
    {
        public FormTravelCostSettings()
        {
            this.InitializeComponent();
            this.Controller = new TravelCostSettingsController();
            this.AskForSaveOnClose = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RunBackgroundWorker();
        }

        private void ControllerPropertiesChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateDialogButtons();
        }

        protected override bool HasChanges
        {
            get
            {
                return this.Controller.HasChanges;
            }
        }

        protected override bool IsValid
        {
            get
            {
                return this.Controller.IsValid;
            }
        }

        protected override void OnBackgroundWorkerDoWork(Object sender, DoWorkEventArgs e)
        {
            // Exceptions from LoadData are passed to Globals.HandleException here and are not
            // rethrown.
            try
            {
                this.Controller.LoadData();
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }
        }

        protected override void OnBackgroundWorkerRunCompleted(Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.travelCostSettingsControlControl.Initialize(this.Controller);
                // Attached only after Initialize, so property changes raised while the control
                // binds are not handled.
                this.Controller.PropertyChanged += new PropertyChangedEventHandler(ControllerPropertiesChanged);

                base.OnBackgroundWorkerRunCompleted(sender, e);
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }
        }

        protected override bool OnSave()
        {
            try
            {
                bool result = this.Controller.Save();

                if (result == true)
                {
                    // The handler is detached while LoadData and SetDataSource run, so any
                    // PropertyChanged raised by the reload does not reach UpdateDialogButtons.
                    // Removing a fresh delegate instance works because delegates compare equal by
                    // target and method.
                    this.Controller.PropertyChanged -= new PropertyChangedEventHandler(ControllerPropertiesChanged);
                    this.Controller.LoadData();
                    this.travelCostSettingsControlControl.SetDataSource();
                    this.Controller.PropertyChanged += new PropertyChangedEventHandler(ControllerPropertiesChanged);

                    this.UpdateDialogButtons();
                }

                this.UpdateDialogButtons();

                // The result is returned without calling base.OnSave; a false save skips the
                // reload and leaves the current data bound.
                return result;
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }
            // Reached only when an exception was handled above.
            return false;
        }

        private TravelCostSettingsControl travelCostSettingsControlControl
        {
            get
            {
                // Casts the child that InitializeComponent sets to a TravelCostSettingsControl.
                return (TravelCostSettingsControl)this.elementHost1.Child;
            }
        }

        private TravelCostSettingsController Controller { get; set; }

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
            this.elementHost1.Child = new Prime.Client.Controls.TravelCostSettingsControl();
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
            this.Text = "Reisekosten Einstellungen";
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
