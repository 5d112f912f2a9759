/*
 * Builds a plain-text error report from an exception, then can mail it or write it to the Windows
 * event log. The constructor gathers everything up front: the exception's own and current stack
 * traces, optional per-thread traces, inner and extra exceptions, fault details and host data. It
 * renders these into two texts: FullDescription, and FullUserDescription, which also holds machine
 * and process user. Almost every step runs through ExecuteHandled, so a failing step is recorded
 * in GenerateException rather than thrown. The top-level handler then appends those recorded
 * failures to its own report.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using System.ServiceModel;
using System.IO;
using System.Linq;
using System.Threading;
using Prime.Exceptions;
using Prime.DataContracts;
using Prime.Common;
using Prime.Defines;




namespace Prime.ErrorHandler
{
    /// <summary>
    /// Each instance holds one rendered report. All fields are filled once in the constructor, and
    /// the send and log methods only read them.
    /// </summary>
    public class ExceptionHandler
    {
        private const string WebServiceUrl = "http://error.errorreports.example/Service.asmx";
        /// <summary>
        /// Read once from app settings when the type is first used. A missing key falls back to the
        /// built-in default.
        /// </summary>
        private static readonly string MailHost = System.Configuration.ConfigurationManager.AppSettings["ErrorMailHost"] ?? "smtp.sendgrid.net";
        /// <summary>
        /// A port value that is not an integer makes int.Parse throw during type initialization.
        /// </summary>
        private static readonly int MailPort = int.Parse(System.Configuration.ConfigurationManager.AppSettings["ErrorMailPort"] ?? "587");
        private const string MailFrom = "error@errorreports.example";
        private const string MailTo = "support@errorreports.example";
        private static readonly string MailApiKey = System.Configuration.ConfigurationManager.AppSettings["ErrorMailApiKey"] ?? "<SENDGRID_API_KEY>";


        /// <summary>
        /// Collects the error information of an exception.
        /// </summary>
        /// <param name="exception">The exception to send.It is used for the following additional exception handling: <see cref="GenerateException"/></param>
        /// <param name="assembly">The assembly where the problem has occurred.Used for information</param>
        /// <param name="additionalNote">additional Information to be send to webservice.</param>
        /// <param name="user">data of the prime user</param>
        /// <param name="uri">The virtual path of the webservice request that generated the exception.</param>
        /// <param name="additionalStackTraces">To add to call stack</param>
        /// <param name="threads">Added Threadlocals </param>
        public ExceptionHandler(Exception exception, Assembly assembly = null, string additionalNote = "",
            string user = "", string uri = "", List<StackTrace> additionalStackTraces = null, Dictionary<string, List<StackTrace>> threads = null, bool main = true, List<Exception> additionalExceptions = null)
        {
            // Must exist before the first ExecuteHandled call, because ExecuteHandled adds every
            // caught exception to this list.
            GenerateException = new List<Exception>();
            // Index 0 becomes FullUserDescription and index 1 becomes FullDescription. AddDetail
            // writes to every builder in the list it is given, so passing only builder[0] keeps a
            // line out of FullDescription.
            var builder = new List<StringBuilder> { new StringBuilder(), new StringBuilder() };
            // Captured outside the lambdas. Inside a lambda run by ExecuteHandled, the calling
            // assembly would be this assembly instead of the caller's.
            var callerAssembly = Assembly.GetCallingAssembly();

            // The whole build is wrapped as well. An exception that escapes one of the unwrapped
            // steps skips the rest, but the builders still keep whatever was already appended.
            ExecuteHandled(() =>
            {
                Exception = exception;

                if (assembly == null)
                    ExecuteHandled(() => assembly = callerAssembly);

                AdditionalNote = additionalNote;
                User = user;
                Url = uri;
                CallingAssembly = assembly;

                StackTrace = null;
                // The second argument asks for file and line information where debug symbols allow
                // it. If this fails, StackTrace stays null and PrimeStack skips the null entry.
                ExecuteHandled(() => StackTrace = new StackTrace(Exception, true));

                FullStackTraceList = new List<StackTrace>();
                // The order matters for the stack sections: the exception's own trace comes first,
                // then the trace of where this handler was constructed, then any caller-supplied
                // traces.
                ExecuteHandled(() => FullStackTraceList.Add(StackTrace));
                ExecuteHandled(() => FullStackTraceList.Add(new StackTrace(true)));
                if (additionalStackTraces != null)
                    FullStackTraceList.AddRange(additionalStackTraces);

                Threads = threads;
                var innerIndex = 0;
                // Each inner exception gets its own handler with main set to false. Every such
                // handler also walks its own inner chain, so its FullDescription already contains
                // the deeper exceptions. AdditionalExceptions starts as null, and string
                // concatenation treats null as empty.
                for (var curex = Exception.InnerException; curex != null; curex = curex.InnerException)
                {
                    ExecuteHandled(() =>
                    {
                        var innerHandler = new ExceptionHandler(curex, null, null, string.Empty, string.Empty, null, null, false);
                        AdditionalExceptions += "----------------------- Inner Exception: " + innerIndex + " - Begin ---------------------------------\n\n";
                        AdditionalExceptions += innerHandler.FullDescription + "\n\n";
                        AdditionalExceptions += "----------------------- Inner Exception: " + innerIndex + "  - End ----------------------------------\n\n";
                        innerIndex++;
                    });
                }


                if (CallingAssembly != null)
                {
                    string asmV = CallingAssembly.GetName().Version.ToString();
                    if (asmV != string.Empty)
                    {
                        asmV = asmV.Substring(0, asmV.Length - 2);
                    }

                    // For example, "MyLib 1.2.3" when the assembly name is MyLib.
                    Component = CallingAssembly.GetName().Name + " " + asmV;
                    ComponentVersion = CallingAssembly.GetName().Version;
                }
                else
                {
                    Component = "N.A.";
                    ComponentVersion = null;
                }

                // Replaced with an empty dictionary so the per-thread loop further down can always
                // enumerate it.
                if (Threads == null)
                {
                    Threads = new Dictionary<string, List<StackTrace>>();
                }

                CommandLine = string.Empty;
                ExecuteHandled(() => CommandLine = BuildCommandLineString());

                ProcessUser = string.Empty;
                ExecuteHandled(() => ProcessUser = Environment.UserName);

                MachineName = string.Empty;
                ExecuteHandled(() => MachineName = Environment.MachineName);

                EnvironmentVersion = string.Empty;
                ExecuteHandled(() => EnvironmentVersion = Environment.Version.ToString());

                OsPlatform = string.Empty;
                ExecuteHandled(() => OsPlatform = Environment.OSVersion.Platform.ToString());

                OsVersion = string.Empty;
                ExecuteHandled(() => OsVersion = Environment.OSVersion.Version.ToString());


                string primeStack = string.Empty;
                string primeStackFull = string.Empty;
                // A service fault carries its error fields in Detail. Its remote stack texts are
                // kept and placed in front of the locally rendered stacks further down. If Detail
                // is null, these fields stay unset.
                if (Exception is FaultException<PrimeServiceFault>)
                {
                    var faultEx = Exception as FaultException<PrimeServiceFault>;

                    if (faultEx.Detail != null)
                    {
                        ErrorSource = faultEx.Detail.ErrorSource;
                        ErrorLine = faultEx.Detail.ErrorLine;
                        Function = faultEx.Detail.Function;
                        ErrorNumber = faultEx.Detail.ErrorNumber;
                        Description = faultEx.Detail.Description;

                        primeStack = faultEx.Detail.PrimeStackTrace;
                        primeStackFull = faultEx.Detail.PrimeStackTraceFull;
                    }
                }
                else if (Exception is BindingException)
                {
                    // Binding failures get fixed placeholder values, and their call stack and
                    // logical operation stack become the full stack prefix.
                    var faultEx = Exception as BindingException;

                    ErrorSource = "WpfBinding - ErrorSource";
                    ErrorLine = "WpfBinding - ErrorLine";
                    Function = "WpfBinding - Function";
                    ErrorNumber = -666;
                    Description = faultEx.Message;

                    ExecuteHandled(() => primeStackFull = faultEx.Information.Callstack + Environment.NewLine + faultEx.Information.LogicalOperationStack + Environment.NewLine);
                }
                else
                {
                    // Otherwise the error location comes from frame 0 of the exception's trace,
                    // which is the method that threw. GetFileLineNumber returns 0 when no line
                    // information is available. If ReflectedType is null, the failure is recorded
                    // and Function stays unset.
                    if (Exception.Source != null)
                        ErrorSource = Exception.Source;
                    else if (CallingAssembly != null)
                        ErrorSource = CallingAssembly.GetName().Name;

                    StackFrame stackFrame = null;
                    ExecuteHandled(() => stackFrame = StackTrace.GetFrame(0));
                    ExecuteHandled(() => ErrorLine = stackFrame != null ? stackFrame.GetFileLineNumber().ToString() : "ErrorLine: no stackframe");
                    ExecuteHandled(() => Function = stackFrame != null ? stackFrame.GetMethod().ReflectedType.Name + "." + stackFrame.GetMethod().Name : "ErrorLine: no StackFrame");

                    ExecuteHandled(() => Description = BuildDescriptionString());
                }

                string currentKey = "N.A.";
                // Background threads are labelled by their name, which may be null, and any other
                // thread is labelled "Main".
                ExecuteHandled(() => currentKey = Thread.CurrentThread.IsBackground ? Thread.CurrentThread.Name : "Main");

                // Exception.StackTrace is null for an exception that was never thrown, and then
                // this section is just the header text.
                PrimeStackTrace = "\n----------------------- Exception StackTrace      : " + Exception.StackTrace + "---------------------------------\n";

                ExecuteHandled(() => currentKey = Thread.CurrentThread.IsBackground ? Thread.CurrentThread.Name : "Main");
                PrimeStackTrace += "\n----------------------- StackTrace      : " + currentKey + "---------------------------------\n";

                // The compact stack keeps only frames from "prime" namespaces. The full stack at
                // the next step keeps every frame.
                ExecuteHandled(() => PrimeStackTrace += primeStack + PrimeStack(FullStackTraceList, false));
                PrimeStackTrace += "\n----------------------- Full StackTrace : " + currentKey + "---------------------------\n";
                ExecuteHandled(() => PrimeStackTrace += primeStackFull + PrimeStack(FullStackTraceList, true));

                ExecuteHandled(() =>
                {
                    foreach (var thread in Threads)
                    {
                        // Each supplied thread gets the same pair of compact and full sections,
                        // labelled by its dictionary key.
                        var stackList = new List<StackTrace>();
                        stackList.AddRange(thread.Value);

                        PrimeStackTrace += "\n----------------------- StackTrace       : " + thread.Key + "---------------------------------\n";
                        ExecuteHandled(() => PrimeStackTrace += PrimeStack(stackList, false));

                        PrimeStackTrace += "\n----------------------- Full  StackTrace : " + thread.Key + "---------------------------\n";
                        ExecuteHandled(() => PrimeStackTrace += primeStackFull + PrimeStack(stackList, true));
                    }
                });




                ExecuteHandled(() => ExceptionType = Exception.GetType().FullName);

                ExecuteHandled(() => AddDetail("Component", Component, builder));
                // If ComponentVersion is null, this throws, the Version line is omitted, and the
                // exception lands in GenerateException.
                ExecuteHandled(() => AddDetail("Version", ComponentVersion.Major + "." + ComponentVersion.Minor + "." + ComponentVersion.Build, builder));
                ExecuteHandled(() => AddDetail("Prime User", User, builder));
                ExecuteHandled(() => AddDetail("Url", Url, builder));
                // The leading space makes the detail non-empty even when UserNote is null, so the
                // UserNote label is always written.
                ExecuteHandled(() => AddDetail("UserNote", " " + UserNote, builder));

                ExecuteHandled(() => AddDetail("Description", Description, builder));
                ExecuteHandled(() => AddDetail("Function", Function, builder));
                ExecuteHandled(() => AddDetail("Line", ErrorLine, builder));
                ExecuteHandled(() => AddDetail("Source", ErrorSource, builder));
                ExecuteHandled(() => AddDetail("Number", ErrorNumber.ToString(), builder));


                // An empty label makes AddDetail append the stack text without a caption.
                ExecuteHandled(() => AddDetail(string.Empty, PrimeStackTrace, builder));


                // Caller-supplied exceptions are rendered through nested handlers, like the inner
                // ones. The loop runs over a copy of the list.
                if (additionalExceptions != null && additionalExceptions.Count > 0)
                {
                    var count = 0;
                    var genExc = new List<Exception>();
                    genExc.AddRange(additionalExceptions);
                    foreach (var ex in genExc)
                    {
                        AdditionalExceptions += "----------------------- Additional Exception: " + count + " - Begin ---------------------------------\n\n";
                        var wex = new ExceptionHandler(ex, null, null, string.Empty, string.Empty, null, null, false);
                        AdditionalExceptions += wex.FullDescription + "\n\n";
                        AdditionalExceptions += "----------------------- Additional Exception: " + count + "  - End ----------------------------------\n\n";
                        count++;
                    }
                }


                // Only the top-level handler reports the failures recorded during its own build.
                // Failures from the steps after this block are recorded but no longer appear in
                // the report.
                if (main && GenerateException != null && GenerateException.Count > 0)
                {
                    var count = 0;
                    var genExc = new List<Exception>();
                    genExc.AddRange(GenerateException);
                    foreach (var ex in genExc)
                    {
                        AdditionalExceptions += "----------------------- Generate Exception: " + count + " - Begin ---------------------------------\n\n";
                        var wex = new ExceptionHandler(ex, null, null, string.Empty, string.Empty, null, null, false);
                        AdditionalExceptions += wex.FullDescription + "\n\n";
                        AdditionalExceptions += "----------------------- Generate Exception: " + count + "  - End ----------------------------------\n\n";
                        count++;
                    }
                }

                AddDetail(string.Empty, AdditionalExceptions, builder);

                ExecuteHandled(() => AddDetail("Additional Note", AdditionalNote, builder));

                ExecuteHandled(() => AddDetail("CommandLine", CommandLine, builder));
                // MachineName, Process User and Application User go to builder[0] only, so they
                // appear in FullUserDescription but not in FullDescription.
                ExecuteHandled(() => AddDetail("MachineName", MachineName, new List<StringBuilder> { builder[0] }));
                ExecuteHandled(() => AddDetail("Process User", ProcessUser, new List<StringBuilder> { builder[0] }));
                ExecuteHandled(() => AddDetail("Application User", ApplicationUser, new List<StringBuilder> { builder[0] }));
                ExecuteHandled(() => AddDetail("EnvironmentVersion", EnvironmentVersion, builder));
                ExecuteHandled(() => AddDetail("OSPlatform", OsPlatform, builder));
                ExecuteHandled(() => AddDetail("OS Version", OsVersion, builder));
            });

            // These run after the wrapped block, so both properties are set even when the build
            // stopped early.
            FullUserDescription = builder[0].ToString();
            FullDescription = builder[1].ToString();
        }



		/// <summary>
		/// Report text without machine name, process user and application user.
		/// </summary>
		public string FullDescription { get; set; }
        /// <summary>
        /// Report text that includes machine name, process user and application user.
        /// </summary>
        public string FullUserDescription { get; set; }
        public string EnvironmentVersion { get; set; }
        /// <summary>
        /// Exceptions swallowed by ExecuteHandled while this handler was being built.
        /// </summary>
        public List<Exception> GenerateException { get; set; }
        /// <summary>
        /// Extra stack traces keyed by a label, each rendered in its own section.
        /// </summary>
        public Dictionary<string, List<StackTrace>> Threads { get; set; }
		public string Url { get; set; }
        public string User { get; set; }
        public List<StackTrace> FullStackTraceList { get; set; }


		/// <summary>
		/// Rendered stack sections: the exception's trace, the compact and full stacks, and one
		/// pair per thread.
		/// </summary>
		public string PrimeStackTrace { get; set; } 

        /// <summary>
        /// Concatenated reports of inner, caller-supplied and generated exceptions, each between
        /// Begin and End markers.
        /// </summary>
        public string AdditionalExceptions { get; set; } 


		public string AdditionalNote { get; set; }

        /// <summary>
        /// Not assigned by the constructor. A caller may set it before sending, and it is then
        /// written into the mail header lines.
        /// </summary>
        public string ApplicationUser { get; set; } 

        public Assembly CallingAssembly { get; private set; }

        public string CommandLine { get; set; } 

        public string Component { get; set; } 

        public Version ComponentVersion { get; set; } 

        public string Description { get; set; } 

        public string ErrorLine { get; set; } 

        public int ErrorNumber { get; set; } 

        public string ErrorSource { get; set; } 

        public Exception Exception { get; private set; }

        public string ExceptionType { get; set; } 

        public string Framework { get; set; } 

        public string Function { get; set; } 

        /// <summary>
        /// Not assigned by the constructor. SendToErrorWebService writes License, OsBuild and
        /// WebInfo as they stand, so they are empty unless a caller sets them.
        /// </summary>
        public string License { get; set; } 

        public string MachineName { get; set; } 

        public string OsBuild { get; set; } 

        public string OsPlatform { get; set; } 

        public string OsVersion { get; set; } 

        public string ProcessUser { get; set; } 

        public string ReporterVersion { get; set; } 

        public StackTrace StackTrace { get; set; } 


		/// <summary>
		/// Not assigned by the constructor. The constructor's UserNote detail therefore reflects it
		/// only if it was set during construction.
		/// </summary>
		public string UserNote { get; set; } 

        public string WebInfo { get; set; } 


        /// <summary>
        /// Mails the report. sendEmployee true includes MachineName and ProcessUser and uses
        /// FullUserDescription as the body. False blanks those two fields and uses FullDescription.
        /// Returns the result of DoSend. A null ComponentVersion throws here before anything is
        /// sent.
        /// </summary>
        public WebServiceResult SendToErrorWebService(bool sendEmployee)
        {
           
            string subject = Component + " " + ComponentVersion.Major.ToString() + "."
                    + ComponentVersion.Minor.ToString() + "." + ComponentVersion.Build.ToString() + "." + ComponentVersion.Revision.ToString()
                    + ": " + Description;

            var sb = new StringBuilder();

            sb.AppendLine("Component: " + Component);
            sb.AppendLine("Version: " + ComponentVersion.Major.ToString() + "." + ComponentVersion.Minor.ToString() + "." + ComponentVersion.Build.ToString() + "." + ComponentVersion.Revision.ToString());
            sb.AppendLine("ErrorSource: " + ErrorSource);
            sb.AppendLine("In Function: " + Function);
            sb.AppendLine("ErrorNumber: " + ErrorNumber.ToString());
            sb.AppendLine("ErrorLine: " + ErrorLine);

            sb.AppendLine("OSPlatform: " + OsPlatform);
            sb.AppendLine("OSVersion: " + OsVersion);
            sb.AppendLine("OSBuild: " + OsBuild);

            sb.AppendLine("License: " + License);
            sb.AppendLine("MachineName: " + (sendEmployee ? MachineName : string.Empty));
            sb.AppendLine("ProcessUser: " + (sendEmployee ? ProcessUser : string.Empty));
            sb.AppendLine("ApplicationUser: " + ApplicationUser);
            sb.AppendLine("CommandLine: " + CommandLine);
            sb.AppendLine("Framework: " + EnvironmentVersion);

            sb.AppendLine("WebInfo: " + WebInfo);

            // Names this class's own assembly and version, not the failing component.
            sb.AppendLine("ReporterVersion: " + GetErrorReporterVersionString());
            sb.AppendLine("UserNote: " + UserNote);
			
            sb.AppendLine();
            sb.AppendLine("========================================= Begin =========================================");
            sb.AppendLine(sendEmployee ? FullUserDescription : FullDescription);		
            sb.AppendLine("========================================= End =========================================");

            return DoSend(subject, sb.ToString());
        }

        /// <summary>
        /// Sends one message synchronously through the configured SMTP host, port and credentials.
        /// Returns a default WebServiceResult on success, and Result 1 if building or sending the
        /// message throws.
        /// </summary>
        private WebServiceResult DoSend(string subject, string body)
        {
            var client = new SmtpClient
            {
                Host = MailHost,
                Port = MailPort,
                DeliveryMethod = SmtpDeliveryMethod.Network,
                Credentials = new NetworkCredential("apikey", MailApiKey)
            };

            try
            {
                var mailMessage = new MailMessage();
                mailMessage.Sender = new MailAddress(MailFrom);
                mailMessage.From   = new MailAddress(MailFrom);
                mailMessage.Subject    = subject;
                mailMessage.IsBodyHtml = false;
                mailMessage.Body       = body;

                mailMessage.To.Clear();
                mailMessage.To.Add(new MailAddress(MailTo));

                client.Send(mailMessage);

                return new WebServiceResult();
            }
            catch (Exception)
            {
                // Cleanup has its own try, so a failure while cancelling or disposing still ends
                // in the Result 1 return.
                try
                {
                    client.SendAsyncCancel();
                    client.Dispose();
                }
                catch (Exception) { }

                return new WebServiceResult { Result = 1 };
            }
        }

        /// <summary>
        /// writes <see cref="Exception"/> ToString() to eventlog.
        /// </summary>
        /// <returns>true if write successful else false.</returns>
        public bool WriteToEventLog()
        {
            // Writes Exception.ToString() as an Error entry from source "Prime", first registering
            // that source in a log of the same name if no such log exists. Registering a source
            // usually needs administrative rights. Any exception in this process returns false
            // instead of propagating.
            try
            {
                if (!EventLog.Exists("Prime"))
                {
                    EventLog.CreateEventSource("Prime", "Prime");
                }

                EventLog.WriteEntry("Prime", Exception.ToString(), EventLogEntryType.Error);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }





        private static void AppendSqlErrorDescription(StringBuilder sb, SqlException exeption)
        {
            foreach (SqlError error in exeption.Errors)
            {
                sb.Append(error.Message);
                sb.Append(" (");
                sb.Append(error.Number);
                sb.Append(") Line ");
                sb.Append(error.LineNumber);
                if (error.Procedure != null && error.Procedure.Length > 0)
                {
                    sb.Append(" in ");
                    sb.Append(error.Procedure);
                }
                sb.Append("\n");
            }
        }

        /// <summary>
        /// Strips all double quotes, then prefixes the current directory unless the command line
        /// already starts with it. For example, directory "C:\work" and "tool.exe -v" give
        /// "C:\work\tool.exe -v". Path.Combine returns an already rooted command line unchanged. If
        /// it rejects the path text with an ArgumentException, the unprefixed string is kept.
        /// </summary>
        private static string BuildCommandLineString()
        {
            var newCommandLine = Environment.CommandLine.Replace("\"", string.Empty);

            if (!newCommandLine.StartsWith(Environment.CurrentDirectory.Replace("\"", string.Empty)))
            {
                try
                {
                    newCommandLine = Path.Combine(Environment.CurrentDirectory.Replace("\"", string.Empty), newCommandLine);
                }
                catch (ArgumentException)
                {
                }
            }
            return newCommandLine;
        }

        /// <summary>
        /// The exception message is followed directly by the SQL error lines for a SqlException,
        /// with no separator.
        /// </summary>
        private string BuildDescriptionString()
        {
            var sb = new StringBuilder(string.Empty);

            if (Exception != null)
            {
                sb.Append(Exception.Message);

                if (Exception is SqlException)
                {
                    AppendSqlErrorDescription(sb, (SqlException)Exception);
                }
            }

            return sb.ToString();
        }

        private string GetErrorReporterVersionString()
        {
            var name = GetType().Assembly.GetName();
            return string.Format("{0} {1}", name.Name, name.Version);
        }

		/// <summary>
		/// Runs one step and records any exception in GenerateException instead of letting it
		/// escape. This is what lets the constructor continue past single failures.
		/// </summary>
		private void ExecuteHandled(Action action)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				GenerateException.Add(ex);
			}

		}

		/// <summary>
		/// Flattens all frames of all non-null traces, in list order, into one line per frame:
		/// "location: method(line)". When alllibs is false, only frames whose namespace contains
		/// "prime" in any casing are kept. The location is the file name, or namespace.class when
		/// MyStackFrame reports "N.A." for the file.
		/// </summary>
		public static string PrimeStack(List<StackTrace> traces, bool alllibs)
		{
			var stackString = string.Empty;
			var primelist = new List<string>();
			var myFrames = new List<Tuple<string, string, string>>();
			foreach (var stackTrace in traces)
			{
				if (stackTrace != null && stackTrace.FrameCount > 0)
				{
					var frames = stackTrace.GetFrames();
					if (frames != null)
					{
						foreach (var frame in frames)
						{

							var myframe = new MyStackFrame(frame);
							var view = false;
							foreach (var t in primelist)
							{
								if (t.ToLower().Contains(myframe.NameSpace.ToLower()))
								{
									view = true;
									break;
								}
							}
							if (alllibs || (!view && myframe.NameSpace.ToLower().Contains("prime")))
							{
								myFrames.Add(new Tuple<string, string, string>(myframe.Line, ((myframe.FileName == "N.A.") ? (myframe.NameSpace + "." +   myframe.ClassName) : myframe.FileName), myframe.MethodName  ));
							}
						}
					}
				}
			}
			// Only the location width is used, so all method names line up.
			var padLen = new List<int> { 0, 0, 0,};
			foreach (var frame in myFrames)
			{
				if (frame.Item1.Length > padLen[0])
					padLen[0] = frame.Item1.Length;

				if (frame.Item2.Length > padLen[1])
					padLen[1] = frame.Item2.Length;

				if (frame.Item3.Length > padLen[2])
					padLen[2] = frame.Item3.Length;
			}

			foreach (var frame in myFrames)
			{

				// For example, locations "A.cs" and "Longer.cs" give a width of 9. "A.cs: " is
				// padded to 11 characters before the method name, as in "A.cs:      Run(10)".
				stackString += (frame.Item2 + ": ").PadRight(padLen[1] + 2, ' ') + frame.Item3 +  "(" + frame.Item1 + ")\n";
			}
			return stackString;
		}

		/// <summary>
		/// Appends to every builder in the list: a newline, then the label with a colon padded to
		/// 25 characters, then the detail. Null or empty details are skipped entirely, and an empty
		/// label writes the detail with no caption.
		/// </summary>
		private void AddDetail(string desc, string detail, List<StringBuilder> builder)
        {
            if (!string.IsNullOrEmpty(detail))
            {
                foreach (var sb in builder)
                {
                    sb.Append("\n");
                    if (desc != string.Empty)
                        sb.Append((desc + ":").PadRight(25, ' '));
                    sb.Append(detail);
                }
            }
        }
    }

}
