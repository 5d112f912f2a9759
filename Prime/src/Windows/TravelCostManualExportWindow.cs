/*
 * Dialog that exports travel cost data for a given structure through a
 * TravelCostManualExportControl. The constructor builds the control from the structure and
 * description, hides OK and Cancel, relabels Apply as the export button, and relays the control's
 * UpdateDialogButtonsEvent to UpdateDialogButtons. AfterLoad starts the background worker, and in
 * BackgroundWorkerFinished the control is initialised and the title is extended with its Header.
 * Saving runs ExportDienstreisen, and the file name box drives both HasChanges and IsValid.
 */
using System;
using System.Windows;
using System.Windows.Media;

using Prime.Client.Controls;
using Prime.Common;
using Prime.Client;

namespace Prime.Client.Windows
{
    public class TravelCostManualExportWindow : BaseWindow
    {
        private readonly TravelCostManualExportControl travelCostManualExportControl;
        /// <summary>
        /// Backing value for FormTitle. It starts as the plain title and is replaced once the
        /// control's Header is known after initialisation.
        /// </summary>
        private string formTitle = "Reisekosten Export";

        public TravelCostManualExportWindow(PrimeStructureDescription structure, string nameDescription)
        {
            AskForSaveOnClose = false;
            this.travelCostManualExportControl = new TravelCostManualExportControl(structure, nameDescription);
            this.travelCostManualExportControl.Background = System.Windows.Media.Brushes.Transparent;
            this.panelMain.Content = travelCostManualExportControl;

            this.AfterLoad += this.TravelCostSettingsWindowAfterLoad;

            this.ShowButtonApply = true;
            this.ShowButtonOk = false;
            this.buttonApply.Content = "_Exportieren";
            this.ShowButtonCancel = false;
            this.ResizeMode = ResizeMode.NoResize;
            this.ShowMenu = false;
            this.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
            this.travelCostManualExportControl.UpdateDialogButtonsEvent += this.UpdateDialogButtonsEvent;
        }

        void UpdateDialogButtonsEvent(object sender, EventArgs e)
        {
            this.UpdateDialogButtons();
        }
        
        public override string FormTitle
        {
            get { return this.formTitle; }
        }

        public override ImageSource FormIcon
        {
            get
            {
                return Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImageResource("ExportTravelCostReport16");
            }
        }

        protected override System.Windows.Controls.Control FirstControl
        {
            get {
                return this.travelCostManualExportControl.RadioButtonFullTimeRange;
            }
        }

        protected override bool HasChanges
        {
            get
            {
                // Any non-empty file name text counts as a change. Whether that name is usable is
                // judged separately by ValidateFileName in IsValid.
                return this.travelCostManualExportControl.TextBoxFileName.Text != string.Empty;
            }
        }

        public override bool IsValid
        {
            get
            {
                return this.travelCostManualExportControl.ValidateFileName();
            }
        }

        protected override bool OnSave()
        {
            try
            {
                this.SetStatusMessage("Exportiere");
                bool result = this.travelCostManualExportControl.ExportDienstreisen();
                base.OnSave();
                // The export's own result is returned, not the value of base.OnSave. An exception
                // from the export or from base.OnSave ends in HandleException and a false return.
                return result;
            }
            catch (Exception exp)
            {
                Globals.HandleException(exp, "", false);
            }
            return false;
        }
        
        private void TravelCostSettingsWindowAfterLoad
            (object sender, System.EventArgs e)
        {
            this.RunBackgroundWorker();
        }

        protected override void BackgroundWorkerDoWork()
        {
            base.BackgroundWorkerDoWork();
        }

        protected override void BackgroundWorkerFinished()
        {
            try
            {
                travelCostManualExportControl.Initialize();
                base.BackgroundWorkerFinished();
                // Title is assigned directly as well as stored in formTitle, because FormTitle is
                // only a getter. With a Header of "Team A" the title becomes "Reisekosten Export -
                // Team A". If Initialize throws, base.BackgroundWorkerFinished and this title
                // update are both skipped.
                this.formTitle = "Reisekosten Export - " + this.travelCostManualExportControl.Header;
                this.Title = this.formTitle;
            }
            catch (Exception exp)
            {
                Globals.HandleException(exp, "", false);
            }
        }
    }
}
