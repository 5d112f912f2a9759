/*
 * Shows an error report dialog that hosts an ExceptionHandlerControl and offers to send the report
 * or not. The constructor sets up the base window's chrome and puts the control into panelMain,
 * and SetException hands the exception on to the control. When the window's Loaded event fires,
 * the control's SendRaw runs, and AfterLoad starts the background worker and focuses the window.
 * The send button calls the control's Send before the base OK handling, and HasSend then tells
 * whether the control's result came back as zero.
 */
using System;
using System.Windows;
using System.Windows.Media;

using Prime.Client.Controls;
using Prime.Common;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client;

using Prime.ErrorHandler;

using System.Windows.Controls;

namespace Prime.Client.Windows
{
    public class ExceptionHandlerWindow : BaseWindow
    {
        private ExceptionHandlerControl ExceptionHandlerControl { get; set; }

        /// <summary>
        /// True only when the control exists, holds a Result, and that Result's Result value is
        /// zero. A null control or a null result gives false rather than throwing.
        /// </summary>
        public bool HasSend { get { return this.ExceptionHandlerControl != null && this.ExceptionHandlerControl.Result != null && this.ExceptionHandlerControl.Result.Result == 0; } }

        public ExceptionHandlerWindow()
        {
            this.InitializeComponent();

            this.ExceptionHandlerControl = new ExceptionHandlerControl(this);

            this.AskForSaveOnClose = false;
            this.AfterLoad += this.WindowAfterLoad;

            this.ShowMenu = false;
            this.ShowDialogButtonPanel = true;
            this.ResizeMode = ResizeMode.NoResize;
            this.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
            this.ShowButtonApply = false;
            this.ShowProgressStrip = false;
            this.panelMain.Content = this.ExceptionHandlerControl;

            var mainWindow = System.Windows.Application.Current.MainWindow as MainWindow;
            // The dialog gets its own taskbar entry when there is no MainWindow, when it is
            // hidden, or when its login has not finished, which means whenever no visible,
            // logged-in main window is present.
            this.ShowInTaskbar = (mainWindow == null || !mainWindow.IsVisible || !mainWindow.FinishedLogin);
            this.Loaded += new RoutedEventHandler(ExceptionHandlerWindow_Loaded);
        }

        private void ExceptionHandlerWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.ExceptionHandlerControl.SendRaw();
        }

        public void SetException(ExceptionHandler ex)
        {
            this.ExceptionHandlerControl.SetException(ex);
        }

        private void WindowAfterLoad(object sender, EventArgs e)
        {
            this.RunBackgroundWorker();
            this.Focus();
        }

        public override string FormTitle
        {
            get { return "Prime Fehlerbericht"; }
        }

        public override ImageSource FormIcon
        {
            get
            {
                return Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImageResource("ExceptionDetails16");
            }
        }

        protected override System.Windows.Controls.Control FirstControl
        {
            get { return ExceptionHandlerControl.DetailsTextBox; }
        }

        public override string Button1Text
        {
            get { return "_Bericht Senden"; }
        }

        public override string Button3Text
        {
            get { return "_Nicht Senden"; }
        }

        public static bool IsOpen { get; set; }

        protected override void OnButtonOkClicked()
        {
            try
            {
                // If Send throws, base.OnButtonOkClicked is skipped and the exception goes to
                // Globals.HandleException instead.
                this.ExceptionHandlerControl.Send();
                base.OnButtonOkClicked();
            }
            catch (Exception exp)
            {
                Globals.HandleException(exp, "", false);
            }
        }

    }
}
