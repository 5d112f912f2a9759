/*
 * Hosts a pay scale editing control in a dialog window and connects it to a PayScalesController.
 * After the window loads, the background worker runs the controller's LoadData(true). When the
 * worker finishes, the control is initialized with the controller and this window. From then on,
 * controller property changes refresh the dialog buttons. Saving detaches that handler while the
 * controller saves, warns about entries that could not be deleted, then re-attaches it.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prime.Client.Controller;
using Prime.DataObjects;

namespace Prime.Client.Windows
{
    public class PayScaleWindow : BaseWindow
    {
        /// <summary>
        /// Created in the constructor and placed into panelMain. Its payScalesGrid is the control
        /// that FirstControl hands to the base window.
        /// </summary>
        private readonly Controls.PayScaleControl payScaleControlControl;

        /// <summary>
        /// The constructor and the FormTitle getter both create the controller when it is still
        /// null, so whichever runs first supplies the single instance.
        /// </summary>
        private PayScalesController Controller { get; set; }

        public PayScaleWindow(string payScaleTitle)
            : base()
        {
            if (Controller == null)
                Controller = new PayScalesController();


            ShowMaximize = false;
            ShowMinimize = false;
            // The description given here is reused in the window title and in the save warning
            // text.
            Controller.PayScaleDescription = payScaleTitle;
            this.AskForSaveOnClose = true;
            this.payScaleControlControl = new Controls.PayScaleControl();
            this.payScaleControlControl.Background = Brushes.Transparent;
            this.panelMain.Content = this.payScaleControlControl;

            // Loading is not done in the constructor but deferred to AfterLoad, which starts the
            // background worker.
            this.AfterLoad += this.PayScaleWindowAfterLoad;

            this.ResizeMode = ResizeMode.CanResize;
            this.SizeToContent = SizeToContent.Manual;
        }

        /// <summary>
        /// Attached only after loading has finished and re-attached after each save, so button
        /// state follows controller changes only outside those phases.
        /// </summary>
        void ControllerPropertiesChanged(object sender, PropertyChangedEventArgs e)
        {
            this.UpdateDialogButtons();
        }

        #region BaseWindow implementation

        public override double BaseMinHeight
        {
            get
            {
                return 450;
            }
        }

        public override double BaseMinWidth
        {
            get
            {
                return 680;
            }
        }

        public override string FormTitle 
        { 
            get 
            {
                if (Controller == null)
                    Controller = new PayScalesController();
                
                // The title is the controller's description followed by a fixed suffix; a null
                // description leaves just the suffix with its leading space.
                return Controller.PayScaleDescription + " bearbeiten"; 
            } 
        }

        public override ImageSource FormIcon
        {
            get
            {
                return null;
            }
        }

        protected override Control FirstControl
        {
            get
            {
                return this.payScaleControlControl.payScalesGrid;
            }
        }

        protected override bool HasChanges
        {
            get 
            {
                return this.Controller.HasChanges;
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
        /// Returns the controller's save result, not the base class's. If anything throws, the
        /// exception goes to Globals.HandleException and false is returned, leaving the property
        /// handler detached.
        /// </summary>
        protected override bool OnSave()
        {
            try
            {
                // Detached so property changes raised during Save do not refresh the buttons
                // part-way through.
                this.Controller.PropertyChanged -= ControllerPropertiesChanged;
                var saveResult = this.Controller.Save();
                // The warning appears only when the save failed and NotDeleted has entries. A
                // failed save with a null or empty list shows nothing and just returns false.
                if (!saveResult.Result && saveResult.NotDeleted != null && saveResult.NotDeleted.Count > 0)
                {
                    var sb = new StringBuilder();
                    sb.Append("Folgende " + this.Controller.PayScaleDescription + " konnten nicht gelöscht werden, da sie bereits verwendet werden:");
                    sb.AppendLine();
                    sb.AppendLine();
                    foreach (PayScaleData payScale in saveResult.NotDeleted)
                    {
                        sb.AppendLine(payScale.Bezeichnung);
                    }

                    MessageBox.Show(this, sb.ToString(), "Fehler beim Speichern!", MessageBoxButton.OK, MessageBoxImage.Warning);

                }

                this.UpdateDialogButtons();
                this.Controller.PropertyChanged += ControllerPropertiesChanged;
                // The base save runs even when the controller save failed, and its return value is
                // ignored.
                base.OnSave();
                return saveResult.Result;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return false;
        }
            
        #endregion

        #region EventHandlers
        private void PayScaleWindowAfterLoad(object sender, EventArgs e)
        {
            this.RunBackgroundWorker();
        }

        #endregion

        #region BackGroundWorker
        protected override void BackgroundWorkerDoWork()
        {
            // Runs in the worker's work step; the control is not touched until
            // BackgroundWorkerFinished.
            this.Controller.LoadData(true);
            base.BackgroundWorkerDoWork();
        }

        
        protected override void BackgroundWorkerFinished()
        {
            try
            {
                // The control gets the loaded controller before the PropertyChanged subscription
                // starts, so the button updates begin only after the data is in place.
                this.payScaleControlControl.Initialize(this.Controller, this);
                this.Controller.PropertyChanged += ControllerPropertiesChanged;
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
