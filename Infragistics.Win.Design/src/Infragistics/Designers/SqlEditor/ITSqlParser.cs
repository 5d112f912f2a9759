using System.Collections.Generic;
using System.IO;

namespace Infragistics.Designers.SqlEditor
{
	/// <summary>
	/// Parses T-SQL text.
	/// </summary>
	internal interface ITSqlParser
	{
		/// <summary>
		/// Errors come back through the out list beside the script, so a caller must check both
		/// results.
		/// </summary>
		TSqlScript Parse(TextReader reader, out IList<TSqlParseError> errors);
	}
}
