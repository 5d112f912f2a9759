using System;

namespace Infragistics.Designers.SqlEditor
{
	/// <summary>
	/// The editor in which the sql text is typed.
	/// </summary>
	internal interface ISqlEditor
	{
		event SqlEditorTextChangedHandler TextChanged;

		event SqlEditorKeyDownHandler KeyDown;

		event SqlEditorKeyPressHandler KeyPress;

		/// <summary>
		/// Called with the parse result; invokeRequired tells the editor whether it must marshal to
		/// its own thread.
		/// </summary>
		void OnParseComplete(ParseResult result, bool invokeRequired);

		bool InvokeRequired { get; }

		int CaretPosition { get; }

		string Text { get; }

		/// <summary>
		/// Decides from a token type name whether typing that token should start a parse.
		/// </summary>
		bool IsParseTrigger(string tokenType);

		/// <summary>
		/// The time to wait after typing before the text is parsed automatically.
		/// </summary>
		TimeSpan AutoParseLatency { get; }

		void ClearText();

		ITSqlParser Parser { get; }
	}
}
