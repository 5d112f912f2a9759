/*
 * Hosts the installer's WPF application: the constructor hooks assembly resolution so that two
 * dependency assemblies are loaded from embedded resources, and startup shows the waiting window
 * modally and then shuts down explicitly. The static DoClose flag is shared with the waiting
 * window, and while it is false both session ending and window closing are cancelled.
 * HandleException is the common error sink for both files: it either sends the exception to the
 * error web service or shows a message box, and falls back to a message box naming both errors if
 * sending itself throws.
 */
using Prime.ErrorHandler;
using System;
using System.IO;
using System.Reflection;
using System.Windows;

namespace Prime.Installer
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The waiting window sets this only after its work is finished; until then OnSessionEnding
        /// and WaitingWindow.OnClosing both cancel.
        /// </summary>
        public static bool DoClose =false;

        // Constructor. 
        public App()
        {
            // Set up an event handler to resolve assemblies. 
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;

            // With explicit shutdown the application ends only through the Shutdown calls in
            // OnStartup and ContentHasRendered, not merely because a window closed.
            this.ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown;

        }

        protected override void OnSessionEnding(SessionEndingCancelEventArgs e)
        {
            // While DoClose is false, the session end is refused so an update in progress is not
            // cut off.
            e.Cancel = !DoClose;
            base.OnSessionEnding(e);

        }

        /// <summary>
        /// Startup.
        /// </summary>
        /// <param name="e">Event Args.</param>
        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
            // ShowDialog blocks until the window closes, and all installer work runs in the
            // window's ContentRendered handler.
            new WaitingWindow(e.Args).ShowDialog();
            }
            catch(Exception ex)
            {
                HandleException(ex,true);
            }

            this.Shutdown();
            
        }
        
        /// <summary>
        /// Assembly resolve.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Event Args.</param>
        /// <returns>Assembly.</returns>
        private static Assembly CurrentDomain_AssemblyResolve(object sender, System.ResolveEventArgs args)
        {

            // Check name.
            if (args.Name.Contains("ErrorHandler"))
            {
                // Load resource.
                return Load("Prime.Installer.Prime.ErrorHandler.dll");
            }
            // Names are matched with Contains and ErrorHandler is checked first, so a name
            // containing both substrings resolves to the ErrorHandler resource; any other name
            // returns null and resolution fails normally.
            if (args.Name.Contains("Common"))
            {
                // Load resource.
                return Load("Prime.Installer.Prime.Common.dll");
            }


            // Return null. 
            return null;
        }

        /// <summary>
        /// Load Resource.
        /// </summary>
        /// <param name="resource">Resource.</param>
        /// <returns>Assembly.</returns>
        private static Assembly Load(string resource)
        {
            try
            {
                // Get resource stream.
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resource))
                {
                    // Allocate.
                    byte[] buffer = new byte[(int)stream.Length];
                    stream.Read(buffer, 0, (int)stream.Length);

                    // Return loaded assembly.
                    return Assembly.Load(buffer);
                }
            }
            catch (Exception ex)
            {
                // Sending is not attempted here because ExceptionHandler comes from an assembly
                // that is itself loaded through this resolver.
                HandleException(ex,false);
            }

            // Null tells the runtime that this handler could not supply the assembly.
            return null;
        }

        /// <summary>
        /// With send true the exception goes to the error web service, with parms as extra text
        /// such as the install log, and otherwise it is shown in a message box.
        /// </summary>
        public static void HandleException(Exception ex,bool send = true, string parms = "")
        {
            try
            {
                if (send)
                {
                    var h = new ExceptionHandler(ex, null, parms);
                    h.SendToErrorWebService(false);
                }
                else 
                    MessageBox.Show("Es ist ein unerwarteter Fehler beim aktualisieren aufgetreten!" + Environment.NewLine  + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine + Environment.NewLine + "Bitte kontaktierten Sie umgehend Prime");
                
            }
            catch (Exception exi)
            {
                // Reached when sending fails, so the message shows the sending error followed by
                // the original one.
                MessageBox.Show("Es ist ein unerwarteter Fehler beim aktualisieren aufgetreten!" + Environment.NewLine + exi.Message + Environment.NewLine + exi.StackTrace + Environment.NewLine + Environment.NewLine + "Original Fehler:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine + Environment.NewLine + "Bitte kontaktierten Sie umgehend Prime");
                
            }
        }
    }
}
