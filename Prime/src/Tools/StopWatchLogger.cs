using System.Diagnostics;
using NLog;

namespace Prime.Client.Tools
{
	/// <summary>
	/// Pairs an NLog logger with a stopwatch. All output is written at Trace level and skipped
	/// entirely when Trace is disabled.
	/// </summary>
	public class StopWatchLogger
	{
		private readonly Logger log;
		private readonly Stopwatch stopWatch;

		public StopWatchLogger(Logger logger, Stopwatch stopwatch)
		{
			this.log = logger;
			this.stopWatch = stopwatch;
		}

		/// <summary>
		/// Gleiche Methode wie in Stopwatch ermöglicht aber direkten start und das logging mit NLog
		/// </summary>
		/// <param name="logger">NLog Logger</param>
		public static StopWatchLogger StartNew(Logger logger)
		{
			// The stopwatch is already running when returned, so times are measured from this
			// call.
			return new StopWatchLogger(logger, Stopwatch.StartNew());
		}

		//
		// Zusammenfassung:
		//     Logs information that might be helpful to diagnose problems.
		//
		// Parameter:
		//   message:
		//     Log message.
		public void Trace(string message)
		{
			if (this.log.IsTraceEnabled)
				this.log.Trace(message);
		}
		//
		// Zusammenfassung:
		//     Logs information that might be helpful to diagnose problems.
		//
		// Parameter:
		//   message:
		//     A System.String containing format items.
		//
		//   args:
		//     Arguments to format.
		public void Trace(string message, params object[] args)
		{
			if (this.log.IsTraceEnabled)
				this.log.Trace(message, args);
		}
		//
		// Zusammenfassung:
		//     Loggt die Zeit wie lange in Milisekunden seit dem Start vergangen ist.
		//
		// Parameter:
		//   message:
		//     A message
		public void TraceTime(string message)
		{
			// The elapsed time is appended with no separator, so the message must end with its
			// own. For example, "Load: " becomes "Load: 12.34567".
			if (this.log.IsTraceEnabled)
				this.log.Trace(message + this.ElapsedMillisecods);
		}
		//
		// Zusammenfassung:
		//     Loggt die Zeit wie lange in Milisekunden seit dem Start vergangen ist.
		//
		// Parameter:
		//   message:
		//     A message with placeholders for arguments
		//
		//   args:
		//     Arguments for a message
		public void TraceTime(string message, params object[] args)
		{
			// The check comes first, so string.Format runs only when Trace is enabled.
			if (this.log.IsTraceEnabled)
				this.log.Trace(string.Format(message, args) + this.ElapsedMillisecods);
		}

		private string ElapsedMillisecods
		{
			get
			{
				// N5 uses the current culture with group separators and five decimals. For
				// example, 1234.5 ms becomes "1,234.50000" under en-US.
				return string.Format("{0:N5}", this.stopWatch.Elapsed.TotalMilliseconds);
			}
		}
	}
}
