using System.Collections.Generic;

namespace Infragistics.Designers.SqlEditor
{
	/// <summary>
	/// Receives the outcome of parsing the sql text.
	/// </summary>
	internal interface ISqlErrorConsumer
	{
		/// <summary>
		/// The same invokeRequired flag as on the editor is passed, for the thread rule stated
		/// there.
		/// </summary>
		void OnParseSuccessful(bool invokeRequired);

		void OnParseError(IEnumerable<ParseError> errors, bool invokeRequired);

		bool InvokeRequired { get; }
	}
}
