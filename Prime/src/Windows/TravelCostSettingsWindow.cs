/*
 * Resizable settings dialog for travel costs, in which a TravelCostSettingsController holds the
 * data and a TravelCostSettingsControl displays it. AfterLoad starts the background worker, whose
 * work step calls the controller's LoadData. The finished step binds the control to the controller
 * and only then subscribes to PropertyChanged, so that later edits refresh the dialog buttons.
 * HasChanges and IsValid are read straight from the controller. A successful save reloads the data
 * and rebinds the control.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

using Infragistics.Windows.Controls;

using Prime.Client;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;

using Prime.Client.Controls;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.Controller;

namespace Prime.Client.Windows
{
    public class TravelCostSettingsWindow : BaseWindow
    {
        private readonly TravelCostSettingsControl travelCostSettingsControlControl;
        private TravelCostSettingsController Controller { get; set; }
        public TravelCostSettingsWindow()
        {
            this.MinWidth = 630;
            this.MinHeight = 458;
            this.Controller = new TravelCostSettingsController();
            this.AskForSaveOnClose = true;
            this.travelCostSettingsControlControl = new TravelCostSettingsControl();
            this.travelCostSettingsControlControl.Background = System.Windows.Media.Brushes.Transparent;
            this.panelMain.Content = this.travelCostSettingsControlControl;

            this.AfterLoad += new EventHandler(TravelCostSettingsWindowAfterLoad);
            this.ResizeMode = ResizeMode.CanResize;
            this.SizeToContent = System.Windows.SizeToContent.Manual;
        }

        /// <summary>
        /// Every controller property change refreshes the dialog buttons so they reflect the
        /// controller's current HasChanges and IsValid.
        /// </summary>
        private void ControllerPropertiesChanged(object sender, PropertyChangedEventArgs e)
        {
            this.UpdateDialogButtons();
        }

        public override string FormTitle
        {
            get { return "Reisekosten Einstellungen"; }
        }

        public override ImageSource FormIcon
        {
            get
            {
                return Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImageResource("SettingsTravelCost16");
            }
        }

        protected override System.Windows.Controls.Control FirstControl
        {
            get { return this.travelCostSettingsControlControl.settingGroupsTabControl; }
        }

        protected override bool HasChanges
        {
            get { return this.Controller.HasChanges; }
        }

        public override bool IsValid
        {
            get { return this.Controller.IsValid; }
        }

        protected override bool OnSave()
        {
            try
            {
                bool success = this.Controller.Save();
                if (success)
                {
                    // The handler is detached while LoadData and SetDataSource refill the data, so
                    // notifications raised by the reload do not call UpdateDialogButtons, and it
                    // is attached again afterwards. Removal works because delegates to the same
                    // method on the same instance compare equal.
                    this.Controller.PropertyChanged -= new PropertyChangedEventHandler(ControllerPropertiesChanged);
                    this.Controller.LoadData();
                    travelCostSettingsControlControl.SetDataSource();
                    this.Controller.PropertyChanged += new PropertyChangedEventHandler(ControllerPropertiesChanged);
                    this.UpdateDialogButtons();
                }
                this.UpdateDialogButtons();
                // The value of base.OnSave is returned even when Controller.Save reported failure.
                // Only an exception yields false.
                return base.OnSave();
            }
            catch (Exception exp)
            {
                Globals.HandleException(exp, "", false);
            }
            return false;
        }

        private void TravelCostSettingsWindowAfterLoad
            (object sender, EventArgs e)
        {
            this.RunBackgroundWorker();
        }

        protected override void BackgroundWorkerDoWork()
        {
            // LoadData runs in the work step, before base, so the controller already holds data
            // when BackgroundWorkerFinished hands it to the control.
            this.Controller.LoadData();
            base.BackgroundWorkerDoWork();
        }

        protected override void BackgroundWorkerFinished()
        {
            try
            {
                travelCostSettingsControlControl.Initialize(this.Controller);
                this.Controller.PropertyChanged += new PropertyChangedEventHandler(ControllerPropertiesChanged);
                base.BackgroundWorkerFinished();
            }
            catch (Exception exp)
            {
                Globals.HandleException(exp, "", false);
            }
        }
    }
}
