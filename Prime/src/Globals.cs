/*
 * Holds the client's process-wide helpers and its maintenance-window watcher. Globals keeps a
 * locked list of registered background workers. HandleException uses that list, the client log and
 * cached server and user data to build an error report, then either sends it straight away or
 * shows it in a modal dialog and exits. It also offers WPF dispatcher helpers, saving and
 * restoring form and splitter layouts, and cached screen DPI. UpdateCheck polls the update service
 * on a one-minute WinForms timer, warns users before a scheduled update in three escalating steps,
 * and ends the process when the shutdown point is reached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Prime;
using Prime.Client;
using Prime.Client.Caching;
using Prime.Client.Controls;
using Prime.Client.Extensions;
using Prime.Client.Settings;
using Prime.Client.Tools;
using Prime.Client.WebService;
using Prime.Client.Windows;
using Prime.ErrorHandler;
using Prime.Properties;
using Application = System.Windows.Application;
using Clipboard = System.Windows.Clipboard;
using DataFormats = System.Windows.DataFormats;
using Form = System.Windows.Forms.Form;
using MessageBox = System.Windows.Forms.MessageBox;
using UserControl = System.Windows.Forms.UserControl;

namespace Prime.Client
{
    /// <summary>
    /// Derives from GlobalsBase, which is where members such as App, ClientLog and
    /// DispatchHelper-related state not declared here come from.
    /// </summary>
    public class Globals : GlobalsBase
    {
        #region Singleton

        /// <summary>
        /// The static initializer runs the instance constructor below, so the static Worker list
        /// exists as soon as the class is initialized.
        /// </summary>
        public static readonly Globals Instance = new Globals();

        public Globals()
        {
            // Worker is static but is assigned here, so each further new Globals() replaces the
            // shared list and drops any workers registered before.
            Worker = new List<object>();
        }

        #endregion

        // This is A useful Function For Controls that support Themes.

        public static bool ThemesEnabled
        {
            get
            {
                // True only when the operating system supports themes and the WinForms application
                // is set to render with visual styles.
                return OSFeature.Feature.IsPresent(OSFeature.Themes) && System.Windows.Forms.Application.RenderWithVisualStyles;
            }
        }

        /// <summary>
        /// Liefert die Version der Ausführbaren Datei.
        /// </summary>
        /// <returns></returns>
        public static Version GetExecutingAssemblyVersion()
        {
            // GetExecutingAssembly returns the assembly that contains Globals, which is not
            // necessarily the entry executable.
            var assembly = Assembly.GetExecutingAssembly();
            return assembly.GetName().Version;
        }

        /// <summary>
        /// Processes all UI messages currently in the message queue.
        /// </summary>
        public static void DoEvents()
        {
            // An empty action is queued at SystemIdle, the lowest dispatcher priority, through
            // DispatchHelper.Invoke3; any waiting that lets queued messages run first is done by
            // that helper.
            DispatchHelper.Invoke3(CurrentDispatcher, new Action(delegate { }), DispatcherPriority.SystemIdle);
        }

        /// <summary>
        /// The WPF application's dispatcher, which the error dialog code below uses to marshal UI
        /// work onto the UI thread.
        /// </summary>
        public static Dispatcher CurrentDispatcher
        {
            get { return Application.Current.Dispatcher; }
        }

        /// <summary>
        /// Builds the error report from the exception, stack traces of other worker threads and the
        /// main thread, the server URL, the user name and the client log. When sendonly is false it
        /// shows the report dialog, reports again if the user did not send it, and always ends the
        /// process. When sendonly is true it only sends and returns.
        /// </summary>
        public static void HandleException(Exception exception, string msg = "",bool sendonly = false)
        {
            // If an error dialog is already open or ForceSendOnly is set, a nested exception is
            // only sent, so a second dialog never stacks on the first.
            sendonly = sendonly | ExceptionHandlerWindow.IsOpen;
            sendonly = sendonly | ForceSendOnly;
            // A bare handler is created before the try block, so the catch block always has
            // something to send if building the full report fails.
            ExceptionHandler exceptionHandler = new ExceptionHandler(exception, null, "", "", "");
            try
            {
                StackTrace stack = null;
                Dictionary<string, List<StackTrace>> actualTraceList = new Dictionary<string, List<StackTrace>>();
                // The workers are enumerated under the same lock that AddBackGroundWorker and
                // RemoveBackGroundWorker take, so the list cannot change while traces are
                // collected.
                ExecuteHandled(() =>
                {
                    lock (Worker)
                    {
                        foreach (object worker in Worker)
                        {
                            ExecuteHandled(() =>
                            {
                                var bw = (IMyBackGroundWorker) worker;
                                // Workers on another thread contribute two traces, the calling
                                // trace and the stack taken while paused. The worker on the
                                // current thread is treated separately below.
                                if (bw.GetThreadId() != Thread.CurrentThread.ManagedThreadId)
                                {
                                    var threadTraces = new List<StackTrace>();
                                    ExecuteHandled(() => threadTraces.Add(bw.GetCallingTrace()));
                                    ExecuteHandled(() => threadTraces.Add(bw.PauseAndGetStack()));

                                    string name = "N.A.";
                                    ExecuteHandled(() => name = bw.GetName());
                                    // Keys are made unique by a counter suffix. For example, two
                                    // workers that both report the name "Loader" are stored as
                                    // "Loader1" and "Loader2".
                                    int iteration = 1;
                                    while (actualTraceList.ContainsKey(name + iteration.ToString()))
                                    {
                                        iteration++;
                                    }
                                    actualTraceList.Add(name + iteration.ToString(), threadTraces);
                                    return;
                                }
                                // When the exception occurs on a background thread, the calling
                                // trace of the first matching worker on that thread is kept as the
                                // extra stack passed to the report.
                                if (Thread.CurrentThread.IsBackground && stack == null)
                                {
                                    ExecuteHandled(() => stack = bw.GetCallingTrace());
                                }
                            });
                        }
                    }
                });
                ExecuteHandled(
                    delegate
                        {
                            // From a background thread the main UI thread is suspended so its
                            // stack can be captured, then resumed. Each step is wrapped
                            // separately, so the resume is still attempted if capturing fails.
                            if (Thread.CurrentThread.IsBackground)
                            {
                                ExecuteHandled(() => App.Thread.Suspend());
                                ExecuteHandled(
                                    () =>
                                    actualTraceList.Add("Main",
                                                        new List<StackTrace> {new StackTrace(App.Thread, true)}));
                                ExecuteHandled(() => App.Thread.Resume());
                            }
                        });
                // URL and user name default to empty strings, and any failure while reading them
                // from the caches is ignored so that the report can still be built.
                string primeurl = string.Empty;
                string username = string.Empty;
                try
                {
                    primeurl += WebServiceCache.PrimeInfo.Url;
                }
                catch (Exception)
                {
                }
                try
                {
                    username += CacheManager.Instance.UserInfo.UserName;
                }
                catch (Exception)
                {
                }
                Assembly assembly = null;
                if (assembly == null)
                {
                    // The assembly is taken from the caller of HandleException and is handed to
                    // the ExceptionHandler.
                    ExecuteHandled(() => assembly = Assembly.GetCallingAssembly());
                }
                // Log entries are appended to the message under the ClientLog lock, with the
                // namespace prefix "Prime.Client" removed from each entry.
                if (ClientLog.Count > 0)
                {
                    msg += "\nClient Log:\n";
                    lock (ClientLog)
                    {
                        foreach (string s in ClientLog)
                        {
                            msg += s.Replace("Prime.Client", string.Empty);
                        }
                    }
                }
                // The full report includes the collected thread traces and AdditionalExceptions;
                // the current-thread stack is passed as a list of zero or one entry.
                exceptionHandler = new ExceptionHandler(exception, assembly, msg, username, primeurl,
                                                        stack == null ? new List<StackTrace>() : new List<StackTrace> {stack},actualTraceList,true, AdditionalExceptions);
                if (!sendonly)
                {
                    // The flag is set before the dialog exists, so any exception raised while the
                    // dialog is being built or shown takes the send-only path.
                    ExceptionHandlerWindow.IsOpen = true;
                    ExceptionHandlerWindow dialog = null;
                    // Creating the dialog, setting its owner, setting the exception and ShowDialog
                    // are each separate dispatcher calls on the UI thread, made in this order.
                    DispatchHelper.Invoke(CurrentDispatcher,
                        new Action(() => dialog = new ExceptionHandlerWindow()), DispatcherPriority.SystemIdle);
                    DispatchHelper.Invoke(CurrentDispatcher,
                        new Action(delegate
                        {
                            // The main window becomes the owner only if it exists and is visible.
                            if (System.Windows.Application.Current.MainWindow != null &&Application.Current.MainWindow.IsVisible)
                            {
                                ExecuteHandled(() => dialog.Owner = App.MyMainWindow);
                            }

                        }), DispatcherPriority.SystemIdle);
                    DispatchHelper.Invoke(CurrentDispatcher, new Action(() => dialog.SetException(exceptionHandler)), DispatcherPriority.SystemIdle);
                    DispatchHelper.Invoke(CurrentDispatcher, new Action(() => dialog.ShowDialog()), DispatcherPriority.SystemIdle);

                    // If the dialog was never created or the user did not send the report, it is
                    // sent anyway, with a note in the user description that generation failed.
                    if (dialog == null || !dialog.HasSend)
                    {
                        if (exceptionHandler != null)
                        {
                            ExecuteHandled(() =>
                                               {
                                                   if (exceptionHandler.FullUserDescription != null)
                                                       exceptionHandler.FullUserDescription =
                                                           exceptionHandler.FullUserDescription.Replace("UserNote: ",
                                                                                                        "UserNote: Exception Generation Failed!");
                                                   exceptionHandler.SendToErrorWebService(true);
                                               });
                        }
                    }
                    // Ends the process whatever the user chose in the dialog.
                    ShutDown();
                    return;
                }
                else
                {

                    // In send-only mode the exceptions that were added to the report are cleared
                    // after sending, so the next report does not repeat them.
                    exceptionHandler.SendToErrorWebService(true);
                    ExecuteHandled(() => AdditionalExceptions.Clear());
                }
            }
            catch (Exception e)
            {
                // Fallback path: the partial report is sent, then a second report about the
                // failure itself, then a German message box tells the user to keep it open and
                // contact support, and finally the process exits.
                if (exceptionHandler != null)
                {
                    ExecuteHandled(() =>
                                       {
                                           if (exceptionHandler.FullUserDescription != null)
                                               exceptionHandler.FullUserDescription =
                                                   exceptionHandler.FullUserDescription.Replace("UserNote: ",
                                                                                                "UserNote: Exception Generation Failed!");
                                       });
                    ExecuteHandled(() => exceptionHandler.SendToErrorWebService(true));
                }
                ExecuteHandled(
                    () => new ExceptionHandler(e, null, "", "", "").SendToErrorWebService(true));
                ExecuteHandled(
                    delegate
                        {
                            Prime.Client.Tools.DispatchHelper.Invoke(System.Windows.Application.Current.Dispatcher, new Action(() => MessageBox.Show("Es ist ein unerwarteter Fehler in der Fehlerermittlung aufgetreten!\nBitte lassen Sie diese Nachricht offen und kontaktieren Sie Prime!" +
                                                                          "\n\n" + e.Message + "\n" + e.StackTrace)), DispatcherPriority.SystemIdle);
                        });
                ShutDown();
            }
        }

        /// <summary>
        /// Registered background workers. All access in this class is guarded by locking the list
        /// itself.
        /// </summary>
        public static List<object> Worker { get; set; }

        /// <summary>
        /// When set, HandleException never shows the dialog and only sends the report.
        /// </summary>
        public static bool ForceSendOnly { get; set; }

        /// <summary>
        /// Extra exceptions attached to the next report. They are cleared only after a successful
        /// send-only report.
        /// </summary>
        public static readonly List<Exception> AdditionalExceptions = new List<Exception>();

        public static void AddBackGroundWorker(object myBackGroundWorker)
        {
            lock (Worker)
            {
                Worker.Add(myBackGroundWorker);
            }
        }

        public static void RemoveBackGroundWorker(object myBackGroundWorker)
        {
            lock (Worker)
            {
                Worker.Remove(myBackGroundWorker);
            }
        }

        /// <summary>
        /// Cancels all running Background Operations
        /// </summary>

        public static void CancelAllTasks()
        {
            // Each entry is cast to BackgroundWorker before CancelAsync is called on it.
            lock (Worker)
            {
                foreach (Object item in Worker)
                {
                    ((BackgroundWorker) item).CancelAsync();
                }
            }
        }

        public static void ShutDown()
        {
            // Exits the process at once with code 0, without an orderly shutdown of the WPF or
            // WinForms application.
            Environment.Exit(0);
        }

        /// <summary>
        /// Runs the action. Any exception it throws is reported to the error web service and then
        /// ends the process through ShutDown. Failures inside that reporting are swallowed, so this
        /// method itself never throws.
        /// </summary>
        public static void ExecuteHandled(Action action)
        {
            try
            {
                action.Invoke();
            }
            catch (Exception e)
            {
                
                try
                {
                    var exHandler = new ExceptionHandler(e, null, "", "", "");
                    try
                    {
                        if (exHandler.FullUserDescription != null)
                        {
                            exHandler.FullUserDescription = exHandler.FullUserDescription.Replace("UserNote:",
                                                                                              "UserNote:Exception Generation Failed!");
                        }
                    }
                    catch (Exception)
                    {
                    }
                    exHandler.SendToErrorWebService(true);

                    ShutDown();
                }
                catch (Exception)
                {
                }
            }
        }

        #region Restore & Save Position

        public static void LoadSplitContainerPos(SplitContainer splitContainer)
        {
            var settings = FormLayout.Default.SplitContainerSettings.GetSplitContainer(splitContainer);
            var distance = settings.SplitterDistance;
            // A saved distance outside the range 2 to Width-1 falls back to half the width. For
            // example, with a width of 400, a saved value of 0 or 450 both become 200.
            if (distance >= splitContainer.Width || distance <= 1)
            {
                distance = splitContainer.Width/2;
            }
            splitContainer.SplitterDistance = distance;
        }

        public static void LoadWindowPos(Form form)
        {
            // If no layout is stored for the form, the form is left unchanged.
            var settings = FormLayout.Default.FormLayouts.GetFormLayout(form);
            if (settings != null)
            {
                form.Location = new System.Drawing.Point(settings.Left, settings.Top);
                // Manual start position is needed so that WinForms keeps the restored location
                // instead of placing the form itself.
                form.StartPosition = FormStartPosition.Manual;
                // Saved width and height are applied only to resizable forms, so fixed dialogs
                // keep their designed size.
                var sizeable = form.FormBorderStyle == FormBorderStyle.Sizable ||
                               form.FormBorderStyle == FormBorderStyle.SizableToolWindow;
                if (sizeable)
                {
                    form.Width = settings.Width;
                    form.Height = settings.Height;
                }
                ControlUtils.FitIntoScreenFromBounds(form, sizeable);
                // Maximized state is restored last, after the bounds have been fitted to the
                // screen, so the normal bounds stay on a visible screen.
                if (settings.WindowState == FormWindowState.Maximized && sizeable)
                {
                    form.WindowState = FormWindowState.Maximized;
                }
            }
        }

        public static void SaveSplitContainerPos(SplitContainer splitContainer)
        {
            FormLayout.Default.SplitContainerSettings.SetSplitContainer(splitContainer);
            // Each save writes the layout settings immediately.
            FormLayout.Default.Save();
        }

        public static void SaveWindowPos(Form form)
        {
            FormLayout.Default.FormLayouts.SetFormLayout(form);
            FormLayout.Default.Save();
        }

        #endregion

        /// <summary>
        /// Lazily cached DPI values. A null value means they have not been measured yet.
        /// </summary>
        private static float? y;
        private static float? x;

        public static float GetScaleY()
        {
            if (!Globals.y.HasValue)
            {
                var graphics = new UserControl().CreateGraphics();
                try
                {
                    // The vertical DPI of a fresh control's graphics plus 4 is measured once and
                    // cached. For example, 96 DPI gives 100.
                    y = graphics.DpiY + 4; // add buffer
                }
                catch (Exception)
                {
                    // On failure, -1 is cached and returned on every later call, so the
                    // measurement is not retried.
                    y = -1;
                }
                finally
                {
                    graphics.Dispose();
                }
            }
            return Globals.y.Value;
        }

        public static float GetScaleX()
        {
            if (!x.HasValue)
            {
                var graphics = new UserControl().CreateGraphics();
                try
                {
                    // Same rule as GetScaleY, but for the horizontal DPI.
                    x = graphics.DpiX + 4; // add buffer
                }
                catch (Exception)
                {
                    x = -1;
                }
                finally
                {
                    graphics.Dispose();
                }
            }
            return Globals.x.Value;
        }
    }

    /// <summary>
    /// Watches for a scheduled server update and warns, then shuts down the client, as the update
    /// start time approaches.
    /// </summary>
    public class UpdateCheck
    {
        /// <summary>
        /// The intervals are in minutes and hold these defaults only until the first successful
        /// response from the update service replaces them.
        /// </summary>
        private int checkIntervall = 2;
        private int initialWarn = 15;
        private int lastWarning = 10;
        private int shutDown = 5;
        private int serviceTime = 120;
        /// <summary>
        /// A WinForms timer, so ticks run on the UI thread and can show message boxes directly.
        /// </summary>
        private readonly global::System.Windows.Forms.Timer updateTimer = new System.Windows.Forms.Timer();
        private DateTime? LastCheck { get; set; }
        /// <summary>
        /// Escalation state: null means no warning yet, 1 means the initial warning was shown, 2
        /// means the last warning was shown, and 3 means shutdown.
        /// </summary>
        private int? WarningLevel { get; set; }
        private DateTime? UpdateStartTime { get; set; }
        /// <summary>
        /// Offset in ticks from DateTime.UtcNow to the server's clock expressed in local time.
        /// </summary>
        private long? timeDiff;
        private bool firstTime = true;

        public void InitializeUpdateTimer()
        {
            // The first check runs synchronously while firstTime is still true, so a client
            // started during an update exits at once with an informational message.
            UpdateTimerTick(null, new EventArgs());
            // The timer ticks every minute, but the update service is queried only every
            // checkIntervall minutes.
            updateTimer.Interval = 60*1000;
            updateTimer.Enabled = true;
            updateTimer.Tick += UpdateTimerTick;
            updateTimer.Start();
        }

        private void UpdateTimerTick(object sender, EventArgs e)
        {
            try
            {
                // Settings are fetched on the first tick and again once checkIntervall minutes
                // have passed since the last fetch. Warnings are evaluated on every tick using the
                // cached values.
                if (LastCheck == null || LastCheck.Value.AddMinutes(checkIntervall) < DateTime.Now)
                {
                    var updateData = WebServiceCache.PrimeUpdateService.GetUpdateSettings();
                    LastCheck = DateTime.Now;

                    UpdateStartTime = updateData.UpdateStartTime;
                    checkIntervall = updateData.CheckIntervall;
                    initialWarn = updateData.InitialWarning;
                    lastWarning = updateData.LastWarning;
                    shutDown = updateData.ShutDownTime;
                    serviceTime = updateData.ServiceTime;
                    ServerInfo serverinfo = WebServiceCache.PrimeInfo.GetServerInformation();


                    // The server clock (UTC, as LoginController compares it) is taken in local
                    // time like UpdateStartTime, and its difference from DateTime.UtcNow is kept in
                    // ticks; the warning checks below shift DateTime.UtcNow by it.
                    timeDiff = (serverinfo.ServerTime.ToLocalTime() - DateTime.UtcNow).Ticks;
                }

                // Warnings are considered only when a start time is known and the server clock
                // offset has been measured.
                if (UpdateStartTime != null && timeDiff.HasValue)
                {
                    // Warnings apply only when the adjusted server date equals the date of the
                    // update start.
                    if (UpdateStartTime.Value.Date ==
                        (DateTime.UtcNow.AddTicks(timeDiff.Value)).Date
                        )
                    {
                        DateTime current = DateTime.UtcNow.AddTicks(timeDiff.Value);
                        DateTime serviceAgain = UpdateStartTime.Value.AddMinutes(serviceTime);
                        // The blocks run from the highest level to the lowest, so one tick shows
                        // at most one message and levels are never skipped backwards. For a start
                        // at 20:00 with initialWarn 15, lastWarning 10 and shutDown 5: level 1 at
                        // 19:45, level 2 at 19:50 (announcing shutdown at 19:55), and level 3 at
                        // 19:55. Each window ends one hour after the start time.
                        if (WarningLevel == null || WarningLevel == 2)
                        {
                            if (current >= UpdateStartTime.Value.AddMinutes(-shutDown) &&
                                current <= UpdateStartTime.Value.AddHours(1))
                            {
                                WarningLevel = 3;
                                updateTimer.Enabled = false;
                                // On the first check the update is already running, so the
                                // application exits normally. On later ticks the process is ended
                                // at once with Environment.Exit.
                                if (firstTime)
                                {
                                    MessageBox.Show(
                                        string.Format(
                                            "Prime wird seit dem {0} aktualisiert." +
                                            "{1}" +
                                            "Ab dem {2} wird Prime wieder verfügbar sein.",
                                            UpdateStartTime.Value.ToString("dd.MM.yyyy - HH:mm"),
                                            Environment.NewLine,
                                            serviceAgain.ToString("dd.MM.yyyy - HH:mm")),
                                        "Prime Update",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                    // AssemblyLoader.Exiting is set before either exit path.
                                    AssemblyLoader.Exiting = true;
                                    System.Windows.Forms.Application.Exit();
                                }
                                else
                                {
                                    MessageBox.Show(
                                        string.Format(
                                            "Prime wird am {0} aktualisiert." +
                                            "{1}" +
                                            "Ab dem {2} wird Prime wieder verfügbar sein." +
                                            "{1}" +
                                            "{1}" +
                                            "Das Verwaltungsprogramm wird nun beendet!",
                                            UpdateStartTime.Value.ToString("dd.MM.yyyy - HH:mm"),
                                            Environment.NewLine,
                                            serviceAgain.ToString("dd.MM.yyyy - HH:mm")),
                                        "Prime Update",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                                    AssemblyLoader.Exiting = true;
                                    Environment.Exit(0);
                                }
                            }
                        }
                        // Reached either with no warning yet or after the initial warning. It
                        // moves to level 2, which the shutdown block checks on later ticks.
                        if (WarningLevel == null || WarningLevel == 1)
                        {
                            if (current >= UpdateStartTime.Value.AddMinutes(-lastWarning) &&
                                current <= UpdateStartTime.Value.AddHours(1))
                            {
                                WarningLevel = 2;
                                MessageBox.Show(
                                    string.Format(
                                        "Prime wird am {0} aktualisiert!" +
                                        "{1}" +
                                        "Ab dem {3} wird Prime wieder verfügbar sein." +
                                        "{1}" +
                                        "{1}" +
                                        "Das Verwaltungsprogramm wird automatisch am {2} beendet!" +
                                        "{1}" +
                                        "Bitte schließen Sie bis dahin alle Arbeiten in Prime ab!",
                                        UpdateStartTime.Value.ToString("dd.MM.yyyy - HH:mm"),
                                        Environment.NewLine,
                                        UpdateStartTime.Value.AddMinutes(-shutDown).ToString("dd.MM.yyyy - HH:mm"),
                                        serviceAgain.ToString("dd.MM.yyyy - HH:mm")),
                                    "Prime Update",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                            }
                        }
                        // Applies only when no warning has been shown yet and the time falls
                        // inside the initialWarn window.
                        if (WarningLevel == null)
                        {
                            if (current >= UpdateStartTime.Value.AddMinutes(-initialWarn) &&
                                current <= UpdateStartTime.Value.AddHours(1))
                            {
                                WarningLevel = 1;
                                MessageBox.Show(
                                    string.Format(
                                        "Prime wird am {0} aktualisiert!" +
                                        "{1}" +
                                        "Ab dem {3} wird Prime wieder verfügbar sein." +
                                        "{1}" +
                                        "{1}" +
                                        "Das Verwaltungsprogramm wird automatisch am {2} beendet!" +
                                        "{1}" +
                                        "Bitte schließen Sie bis dahin alle Arbeiten in Prime ab!",
                                        UpdateStartTime.Value.ToString("dd.MM.yyyy - HH:mm"),
                                        Environment.NewLine,
                                        UpdateStartTime.Value.AddMinutes(-shutDown).ToString("dd.MM.yyyy - HH:mm"),
                                        serviceAgain.ToString("dd.MM.yyyy - HH:mm")),
                                    "Prime Update",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
                // Cleared only when the tick completes without an exception; after a
                // TimeoutException the next tick still counts as the first.
                firstTime = false;
            }
            catch (TimeoutException)
            {
            }
            catch (Exception ex)
            {
                // Timeouts are ignored and retried on the next tick. Any other failure stops the
                // timer before it is handed to HandleException, so the same error is not raised
                // every minute.
                updateTimer.Enabled = false;
                Globals.HandleException(ex);
            }
        }
    }
}
