/*
 * Shows a waiting window that runs a Windows Installer command elevated, reports the outcome and
 * then starts the updated program. The constructor splits the command-line arguments at marker
 * tokens into base setup arguments, update arguments, and the titles of the new and old main
 * windows. Once the content has rendered, the handler runs msiexec with the update arguments while
 * pumping messages, sends any install log through App.HandleException, and then either starts the
 * program and waits for its window or starts a manual setup run with the base arguments. Finally
 * it sets App.DoClose, which OnClosing checks, closes the window and shuts the application down.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;

namespace Prime.Installer
{
    public partial class WaitingWindow : Window
    {

        /// <summary>
        /// FindWindow returns zero when no top-level window has the given title; a null class
        /// matches any window class.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int FindWindow(string sClass, string sWindow);

        /// <summary>
        /// These four parts are filled by the constructor: the two argument strings keep a trailing
        /// space after every word, while the window names are joined with single spaces.
        /// </summary>
        private readonly string argsStringBase;
        private readonly string argsString;
        private readonly string newWindowName;
        private readonly string oldWindowName;
        public WaitingWindow(string[] eArgs)
        {
            try
            {
                InitializeComponent();
                this.argsStringBase = string.Empty;
                this.argsString = string.Empty;
                this.newWindowName = string.Empty;
                this.oldWindowName = string.Empty;

                // Each flag records whether its marker has been seen, and markers count only in
                // order, so a "wnd" before "arg1" lands in argsStringBase; for example "a b arg1 c
                // wnd X Y wnd2 Z" gives "a b ", "c ", "X Y" and "Z".
                var arg1 = false;
                var wnd = false;
                var wnd2 = false;
                foreach(var eArg in eArgs)
                {
                    if (eArg == null)
                    {
                        continue;
                    }

                    if (eArg == "arg1")
                    {
                        arg1 = true;
                    }
                    else if (!arg1)
                    {
                        this.argsStringBase = this.argsStringBase + eArg + " ";
                    }
                    else if (eArg == "wnd")
                    {
                        wnd = true;
                    }
                    else if (!wnd)
                    {
                        this.argsString = this.argsString + eArg + " ";
                    }
                    else if (eArg == "wnd2")
                    {
                        wnd2 = true;
                    }
                    else if (!wnd2)
                    {
                        // A space is inserted only between words, so the title has no leading or
                        // trailing blank.
                        this.newWindowName = this.newWindowName + (this.newWindowName == String.Empty ? String.Empty : " ") + eArg;
                    }
                    else
                    {
                        this.oldWindowName = this.oldWindowName + (this.oldWindowName == String.Empty ? String.Empty : " ") + eArg;
                    }
                    
                }

                // The work is deferred until the window has rendered, so the waiting text is
                // visible before msiexec starts.
                this.ContentRendered += ContentHasRendered;
                
            }catch(Exception ex)
            {
                // A failure here is reported, and the window is still shown with whatever was
                // parsed so far.
                App.HandleException(ex,true);
            }
        }

        private void ContentHasRendered(object sender, EventArgs e)
        {
            try
            {
                // With no update arguments nothing is run and the method goes straight to closing.
                if (!string.IsNullOrEmpty(this.argsString))
                {
                    bool ok = false;
                    // The value stays "-1" when starting msiexec throws.
                    string result = "-1";
                    bool elevationDeclined = false;
                    try
                    {
                        // UseShellExecute with the runas verb requests elevation, and
                        // Process.Start may return null, which the loop and the result lines below
                        // allow for.
                        var process = Process.Start(new ProcessStartInfo("msiexec", this.argsString)
                        {
                            UseShellExecute = true,
                            Verb = "runas"
                        });
                        // This runs on the UI thread, so every 250 ms it pumps both WinForms and
                        // WPF dispatcher messages to keep the window responsive while msiexec
                        // runs.
                        while (process != null && !process.HasExited)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            this.Dispatcher.Invoke(new Action(() => { }));
                            Thread.Sleep(250);
                        }

                        // Exit code 0 and 3010, which is success with a restart required, both
                        // count as a successful update.
                        ok = process != null && (process.ExitCode == 0 || process.ExitCode == 3010);
                        result = process == null ? string.Empty : process.ExitCode.ToString();
                    }
                    catch (Exception ex)
                    {
                        // Native error 1223 is raised when the user declines the elevation prompt.
                        // Only that case sets elevationDeclined, which skips the failure message and the manual
                        // setup start below.
                        if (ex is Win32Exception && ((Win32Exception)ex).NativeErrorCode == 1223)
                        {
                            elevationDeclined = true;
                            this.Topmost = false;
                            MessageBox.Show("Sie müssen diese Abfrage bestätigen um die neue Prime Version zu installieren!");
                            this.Topmost = true;
                        }
                    }
                    // The log path comes from this executable's own path with its file name
                    // swapped, and doubled backslashes are collapsed.
                    var logPath = Assembly.GetExecutingAssembly().Location.Replace("Installer.exe", "install.log").Replace(@"\\", @"\");
                    if (File.Exists(logPath))
                    {
                        var lines = File.ReadAllLines(logPath);
                        var logText = string.Empty;
                        try
                        {
                            foreach (var line in lines)
                            {
                                logText = logText + line + Environment.NewLine;
                            }

                            // The exception is thrown only so that App.HandleException sends it
                            // with the log text attached; on failure the exit code is appended
                            // directly, e.g. "Installation Failed1603".
                            throw new Exception(ok ? "Installation Successfull" : "Installation Failed" + result);
                        }
                        catch (Exception ex)
                        {
                            App.HandleException(ex, true, logText);
                        }
                    }
                    if (ok)
                    {
                        this.StatusText.Text = "Prime wurde erfolgreich aktualisiert";
                        // The updated program is started from this installer's own directory.
                        var prime = Process.Start(new ProcessStartInfo(Assembly.GetExecutingAssembly().Location.Replace("Installer.exe", "Prime.exe"))
                        {
                            UseShellExecute = false,
                            LoadUserProfile = true
                        });
                        Thread.Sleep(1000);
                        this.StatusText.Text = "Starte Prime";
                        // The wait ends once a window with either the new or the old title
                        // appears, or once the started program exits or shows its main window.
                        while (FindWindow(null, this.newWindowName) == 0 && FindWindow(null, this.oldWindowName) == 0)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            this.Dispatcher.Invoke(new Action(() => { }));
                            Thread.Sleep(250);
                            // Without a process object there is nothing to watch, so the wait
                            // ends.
                            if (prime == null)
                            {
                                break;
                            }
                            // Refresh discards cached process data so HasExited and
                            // MainWindowHandle reflect the current state.
                            prime.Refresh();
                            if (prime.HasExited || prime.MainWindowHandle != IntPtr.Zero)
                            {
                                break;
                            }
                        }
                    }
                    else if (!elevationDeclined)
                    {
                        // Topmost is lifted so the message box is not hidden behind this window,
                        // then restored.
                        this.Topmost = false;
                        MessageBox.Show("Fehler " + result + " bei Aktualisierung aufgetreten," + Environment.NewLine + "Prime wurde Informiert!" + Environment.NewLine + Environment.NewLine + "Bitte versuchen Sie manuell das Setup auszuführen!");
                        this.Topmost = true;
                        // The manual setup run uses the base arguments and is not waited for.
                        Process.Start(new ProcessStartInfo("msiexec", this.argsStringBase)
                        {
                            UseShellExecute = true,
                            Verb = "runas"
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                App.HandleException(ex,true);
            }
            // DoClose must be set before Close, or OnClosing would cancel it; Shutdown is still
            // needed because of explicit shutdown mode.
            App.DoClose = true;
            this.Close();
            App.Current.Shutdown();
        }
        /// <summary>
        /// Closing is refused until ContentHasRendered has set App.DoClose.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!App.DoClose)
            {
                e.Cancel = true;
            }
        }
    }
}
