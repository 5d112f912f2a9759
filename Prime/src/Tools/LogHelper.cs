/*
 * Builds one log line from the current call stack, with each method written as Type.Method and
 * frames joined by " | ", and writes it to an NLog logger at the given level.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using NLog;

namespace Prime.Client.Tools
{
	public static class LogHelper
	{
		public static void LogMethodStack(Logger logger, LogLevel logLevel, int frameCount)
		{
			var t = new StackTrace();
			var sb = new StringBuilder();
			// Frame 0 is this method, so counting starts at the caller. With frameCount 3, frames
			// 1 to 3 are logged, stopping early if the stack is shorter.
			for (var i = 1; i <= frameCount && i < t.FrameCount; i++)
			{
				if (sb.Length > 0)
					sb.Append(" | ");
				var s = t.GetFrame(i);
				var mi = s.GetMethod();
				sb.AppendFormat("{0}.{1}", mi.DeclaringType, mi.Name);
			}
			logger.Log(logLevel, sb.ToString());
		}

		public static void LogMethodStack(Logger logger, LogLevel logLevel, object instance, int frameCount, bool useFileInfo)
		{
			var t = new StackTrace(useFileInfo);
			var sb = new StringBuilder();
			var s = t.GetFrame(1);

			// The first frame is labelled with the runtime type of instance rather than the
			// method's declaring type, so a call made from an inherited method shows the derived
			// class. instance must not be null.
			AppendFrame(sb, s, instance.GetType());
			for (var i = 2; i <= frameCount && i < t.FrameCount; i++)
			{
				sb.Append(" | ");
				s = t.GetFrame(i);
				AppendFrame(sb, s, null);
				
			}
			logger.Log(logLevel, sb.ToString());
		}

		private static void AppendFrame(StringBuilder sb, StackFrame frame, Type type)
		{
			var mi = frame.GetMethod();
			var lineNumber = frame.GetFileLineNumber();
			if (type == null) type = mi.DeclaringType;
			// The frame has a line number only when useFileInfo was true and symbol data is
			// present. A frame with one is written as Foo.Bar(42); otherwise as Foo.Bar.
			if (lineNumber > 0)
			{
				sb.AppendFormat("{0}.{1}({2})", type.Name, mi.Name, lineNumber);
			}
			else
			{
				sb.AppendFormat("{0}.{1}", type.Name, mi.Name);
			}
		}
	}
}
