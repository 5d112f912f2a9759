/*
 * Shows a ResourceValidationUserControl in a fixed-size window that sizes itself to the control,
 * with a fixed title and no menu or toolbar. It does not prompt for saving on close. It reports
 * HasChanges and IsValid as always true, and saving only refreshes the buttons before deferring to
 * the base save. After the window loads, the background worker runs. When the worker finishes, the
 * control receives a ResourceValidationData data source.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prime.Client.Controls.ResourceScheduling;
using Prime.Client.Entities.ResourceScheduling.View;
using Prime.Client.Resources.ResourceHelper;

namespace Prime.Client.Windows
{
    public class ResourceValidationWindow : BaseWindow
    {
        /// <summary>
        /// The control is created in the constructor and is both the panel content and the first
        /// focused control.
        /// </summary>
        private readonly ResourceValidationUserControl resourceValidationUserControl;

        public ResourceValidationWindow(Prime.Client.Entities.ResourceScheduling.ResourceViewSettings viewSettings)
            : base()
        {
            this.AskForSaveOnClose = false;

            var controllerTest = new ResourceView(WebService.WebServiceCache.ResourceService, viewSettings);
            
            this.resourceValidationUserControl = new Controls.ResourceScheduling.ResourceValidationUserControl();

            this.panelMain.Content = this.resourceValidationUserControl;
            this.resourceValidationUserControl.Background = Brushes.Transparent;

            this.AfterLoad += this.ResourceWindowAfterLoad;

            // NoResize together with SizeToContent.WidthAndHeight makes the window take and keep
            // the size of the control.
            this.ResizeMode = ResizeMode.NoResize;
            this.ShowMenu = false;
            this.ShowToolBar = false;
            this.SizeToContent = SizeToContent.WidthAndHeight;
        }

        public override string FormTitle
        {
            get
            {
                return "Reservierung übernehmen";
            }
        }

        public override ImageSource FormIcon
        {
            get
            {
                return ResourceHelper.GetImageResource("ResourceReportCommon16");
            }
        }

        protected override Control FirstControl
        {
            get
            {
                return this.resourceValidationUserControl;
            }
        }

        protected override bool HasChanges
        {
            get
            {
                // Constantly true, so the base window always sees pending changes.
                return true;
            }
        }

        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Exceptions from the button update or the base save are passed to
        /// Globals.HandleException, and the method returns false.
        /// </summary>
        protected override bool OnSave()
        {
            try
            {
                this.UpdateDialogButtons();

                return base.OnSave();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return false;
        }

        #region EventHandlers

        private void ResourceWindowAfterLoad(object sender, EventArgs e)
        {
            this.RunBackgroundWorker();
        }

        #endregion

        #region BackGroundWorker
        protected override void BackgroundWorkerDoWork()
        {
            base.BackgroundWorkerDoWork();
        }

        /// <summary>
        /// The data source is set on the UI side after the worker's work step, so the control shows
        /// no data until the worker has finished.
        /// </summary>
        protected override void BackgroundWorkerFinished()
        {
            try
            {
                var testData = new ResourceValidationData(121, 189, 1, 1, 47, 1);

                this.resourceValidationUserControl.SetDataSource(testData);
                base.BackgroundWorkerFinished();
            }
            catch (Exception ex)
            {
                // A failure while setting the data source is only reported; the base finish step
                // is then skipped.
                Globals.HandleException(ex);
            }
        }
        #endregion
    }
}
