using System;
using System.Collections.Generic;

namespace Infragistics.Designers.SqlEditor
{
	/// <summary>
	/// Provides the auto complete list of the sql editor.
	/// </summary>
	internal interface IAutoCompleteProvider
	{
		/// <summary>
		/// The methods below take an invokeRequired flag, so callers can say whether the call must
		/// be marshalled to the UI thread.
		/// </summary>
		bool InvokeRequired { get; }

		IList<DBEntity> Tables { get; }

		IList<DBEntity> Columns { get; }

		/// <summary>
		/// Given the caret position and current text, the provider decides what to show from the
		/// list. Its result tells whether the drop-down was shown.
		/// </summary>
		bool DropDown(IList<DBEntity> list, bool invokeRequired, string editorText, int editorCaretPosition);

		bool IsDroppedDown { get; }

		/// <summary>
		/// Returns a bool, so a key the drop-down handles can be kept from reaching the editor.
		/// </summary>
		bool OnKeyDown(int keyCode, int modifiers);

		void OnKeyPress(char character);

		event EventHandler CommitChanges;
	}
}
