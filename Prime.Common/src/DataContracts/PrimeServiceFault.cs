/*
 * Builds a data-contract fault from an exception. It reads the exception's top stack frame, with
 * file information, to get the throwing method's assembly name and version, its line number and
 * its Type.Method name. ErrorSource comes from Exception.Source or, if that is null, from the
 * calling assembly. Description is the message followed, for SqlException, by one line per
 * SqlError.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Prime.Common;

namespace Prime.DataContracts
{
	[DataContract(Name = "PrimeServiceFault", Namespace = "Prime.DataContracts")]
	public class PrimeServiceFault
	{
		#region Properties

		/// <summary>
		/// Namespace of the component where the exception was caught.
		/// </summary>
		[DataMember]
		public string Component { get; set; }
		/// <summary>
		/// Version of the component where the exception was caught.
		/// </summary>
		[DataMember]
		public Version ComponentVersion { get; set; }
		/// <summary>
		/// Description of the exception that was caught.
		/// </summary>
		[DataMember]
		public string Description { get; set; }
		[DataMember]
		public string ErrorLine { get; set; }
		[DataMember]
		public int ErrorNumber { get; set; }
		[DataMember]
		public string ErrorSource { get; set; }
		[DataMember]
		public string Function { get; set; }
		[DataMember]
		public string PrimeStackTrace { get; set; }
		[DataMember]
		public string PrimeStackTraceFull { get; set; }

		#endregion

		#region Constructors

		public PrimeServiceFault()
		{
		}

		/// <summary>
		/// The exception must already have been thrown. For a never-thrown exception the trace has
		/// no frames, GetFrame(0) returns null and the next line throws NullReferenceException.
		/// </summary>
		public PrimeServiceFault(Exception exception)
		{
			var stackTrace = new StackTrace(exception, true);
			var stackFrame = stackTrace.GetFrame(0);

			var method = stackFrame.GetMethod();
			var declaringType = method.DeclaringType;
			var assembly = declaringType.Assembly;

			var assemblyName = assembly.GetName();

			this.Component = assemblyName.Name;
			this.ComponentVersion = assemblyName.Version;

			if (exception.Source != null)
			{
				this.ErrorSource = exception.Source;
			}
			else
			{
				// GetCallingAssembly names the assembly of the method that called this
				// constructor, not the one that threw.
				var callingAssembly = Assembly.GetCallingAssembly();

				if (callingAssembly != null)
				{
					this.ErrorSource = callingAssembly.GetName().Name;
				}
			}

			// GetFileLineNumber returns 0 when no symbol file is available, so ErrorLine is then
			// "0".
			this.ErrorLine = stackFrame.GetFileLineNumber().ToString();
			// Uses ReflectedType, so Function reads as Type.Method for the method in frame 0.
			this.Function = stackFrame.GetMethod().ReflectedType.Name + "." + stackFrame.GetMethod().Name;
			this.Description = BuildDescriptionString(exception);
		}

		#endregion

		#region Private methods

		private static void AppendSqlErrorDescription(StringBuilder sb, SqlException exeption)
		{
			foreach (SqlError error in exeption.Errors)
			{
				sb.Append(error.Message);
				sb.Append(" (");
				sb.Append(error.Number);
				sb.Append(") Line ");
				sb.Append(error.LineNumber);

				if (error.Procedure.Length > 0)
				{
					sb.Append(" in ");
					sb.Append(error.Procedure);
				}

				sb.Append("\n");
			}
		}

		/// <summary>
		/// A null exception yields an empty string. For SqlException the error list follows the
		/// message directly, with no separator.
		/// </summary>
		private static string BuildDescriptionString(Exception ex)
		{
			var builder = new StringBuilder(string.Empty);

			if (ex != null)
			{
				builder.Append(ex.Message);

				if (ex is SqlException)
				{
					AppendSqlErrorDescription(builder, ((SqlException)ex));
				}
			}

			return builder.ToString();
		}

		#endregion
	}
}
