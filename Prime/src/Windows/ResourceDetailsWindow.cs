/*
 * Shows whatever control the caller passes in, under the caller's title, inside the base window's
 * panelMain. The menu, toolbar, Apply and Cancel buttons are all hidden. It reports HasChanges and
 * IsValid as always true. Saving only refreshes the dialog buttons and defers to the base save.
 * After load it runs the base background worker cycle without loading anything of its own.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prime.Client.Resources.ResourceHelper;

namespace Prime.Client.Windows
{
    public class ResourceDetailsWindow : BaseWindow
    {
        /// <summary>
        /// The caller's control; it becomes the panel content and also the first focused control.
        /// </summary>
        private readonly Control myControl;
        /// <summary>
        /// Returned unchanged by FormTitle.
        /// </summary>
        private readonly string myTitle;

        public ResourceDetailsWindow(Control myControl, string myTitle)
            : base()
        {
            this.AskForSaveOnClose = false;

            this.myControl = myControl;
            this.myTitle = myTitle;

            this.panelMain.Content = this.myControl;
            // The caller's control has its background made transparent, so that setting is changed
            // on the instance the caller owns.
            this.myControl.Background = Brushes.Transparent;

            this.AfterLoad += this.ResourceWindowAfterLoad;

            this.ResizeMode = ResizeMode.CanResize;
            this.ShowMenu = false;
            this.ShowToolBar = false;
            this.SizeToContent = SizeToContent.Manual;

            this.ShowButtonApply = false;
            this.ShowButtonCancel = false;
        }

        public override string FormTitle
        {
            get
            {
                return this.myTitle;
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
                return this.myControl;
            }
        }

        protected override bool HasChanges
        {
            get
            {
                // Constantly true, so the base window always treats this window as changed.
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
        /// Any exception from the button update or the base save goes to Globals.HandleException,
        /// and the method then returns false.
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

        /// <summary>
        /// The base worker cycle is started only after the window has loaded.
        /// </summary>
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

        protected override void BackgroundWorkerFinished()
        {
            try
            {
                base.BackgroundWorkerFinished();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion
    }
}
