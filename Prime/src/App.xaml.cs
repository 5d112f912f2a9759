using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Prime.Client.Resources.ResourceHelper;

namespace Prime.Client
{
    /// <summary>
    /// The program: Main creates the application, which reports unhandled exceptions through
    /// Globals.HandleException, loads the images and shows the MainWindow. The MainWindow shows the
    /// LoginWindow when it is loaded; after a successful login the LoginWindow starts the update
    /// check and MainWindow.Init.
    /// </summary>
    public partial class App : System.Windows.Application
    {
        #region Static Properties

        /// <summary>
        /// The main window of this session, null until it is created.
        /// </summary>
        public static MainWindow MyMainWindow { get; private set; }

        /// <summary>
        /// The UI thread; Globals.HandleException takes its stack trace for reports from background
        /// threads.
        /// </summary>
        public static Thread Thread { get; private set; }

        /// <summary>
        /// Set by the command line argument "/LayoutLimited": grids then keep their default layout
        /// and don't load or change layout templates.
        /// </summary>
        public static bool LayoutLimited { get; private set; }

        #endregion Static Properties

        /// <summary>
        /// Kept for the lifetime of the program; its timer checks the server every minute.
        /// </summary>
        private static UpdateCheck updateCheck;

        [STAThread]
        public static void Main(string[] args)
        {
            Thread = Thread.CurrentThread;
            foreach (var arg in args)
            {
                if (string.Equals(arg.TrimStart('/', '-'), "LayoutLimited", StringComparison.OrdinalIgnoreCase))
                {
                    LayoutLimited = true;
                }
            }

            // Must be set before the first WinForms control exists, so exceptions in dialog event
            // handlers reach the ThreadException handler instead of the WinForms error box.
            System.Windows.Forms.Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.CatchException);
            System.Windows.Forms.Application.EnableVisualStyles();

            var app = new App();
            app.InitializeComponent();
            app.Run();
        }

        /// <summary>
        /// Starts the check for server updates. It asks the server, so it runs once after a
        /// successful login; further calls do nothing.
        /// </summary>
        public static void StartUpdateCheck()
        {
            if (updateCheck != null) return;
            updateCheck = new UpdateCheck();
            updateCheck.InitializeUpdateTimer();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            DispatcherUnhandledException += OnDispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += OnDomainUnhandledException;
            System.Windows.Forms.Application.ThreadException += OnWinFormsThreadException;

            try
            {
                // The main window takes its icon from the images, so they are loaded first.
                ResourceHelper.InitResourceHelper();

                MyMainWindow = new MainWindow();
                MainWindow = MyMainWindow;
                MyMainWindow.Show();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                Globals.ShutDown();
            }
        }

        private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Handled either way: a reported exception must not end the program; the report
            // dialog lets the user decide.
            e.Handled = true;
            if (!AssemblyLoader.Exiting)
            {
                Globals.HandleException(e.Exception);
            }
        }

        private static void OnWinFormsThreadException(object sender, ThreadExceptionEventArgs e)
        {
            if (!AssemblyLoader.Exiting)
            {
                Globals.HandleException(e.Exception);
            }
        }

        /// <summary>
        /// Exceptions on other threads end the process after this handler; they are reported
        /// without the dialog.
        /// </summary>
        private static void OnDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var exception = e.ExceptionObject as Exception;
            if (exception != null && !AssemblyLoader.Exiting)
            {
                Globals.HandleException(exception, string.Empty, true);
            }
        }
    }
}
