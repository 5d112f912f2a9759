using Infragistics.Designers.SqlEditor;
using Infragistics.Win.Design;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using System;
using System.Windows.Forms;



namespace Infragistics.Designers.SqlEditor
{
    #region SqlEditorTextChangedEventArgs

    /// <summary>
    /// Event arguments for a change of the SQL text.
    /// </summary>
    public class SqlEditorTextChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates and initializes a new <see cref="SqlEditorTextChangedEventArgs"/>
        /// </summary>
        /// <param name="text">The new SQL string</param>
        public SqlEditorTextChangedEventArgs(string text)
        {
            this.Text = text;
        }

        /// <summary>
        /// The new SQL statement
        /// </summary>
        public string Text { get; private set; }
    }

    #endregion // SqlEditorTextChangedEventArgs

    #region SqlEditorKeyDownEventArgs

    /// <summary>
    /// SqlEditorKeyDown event arguments.
    /// </summary>
    public class SqlEditorKeyDownEventArgs : EventArgs
    {
        /// <summary>
        /// Creates and initializes a new <see cref="SqlEditorKeyDownEventArgs"/>
        /// </summary>
        public SqlEditorKeyDownEventArgs(int keyCode, int modifiers)
        {
            this.KeyCode = keyCode;
            this.Modifiers = modifiers;
        }

        public int KeyCode { get; private set; }

        public int Modifiers { get; private set; }

        /// <summary>
        /// Set by a handler to mark the key as consumed.
        /// </summary>
        public bool Handled { get; set; }
    }

    #endregion // SqlEditorKeyDownEventArgs

    #region SqlEditorKeyPressEventArgs

    /// <summary>
    /// SqlEditorKeyPress event arguments.
    /// </summary>
    public class SqlEditorKeyPressEventArgs : EventArgs
    {
        /// <summary>
        /// Creates and initializes a new <see cref="SqlEditorKeyPressEventArgs"/>
        /// </summary>
        public SqlEditorKeyPressEventArgs(char character)
        {
            this.Character = character;
        }

        public char Character { get; private set; }
    }

    #endregion // SqlEditorKeyPressEventArgs

    #region AfterParseEventArgs

    /// <summary>
    /// AfterParse event arguments.
    /// </summary>
    public class AfterParseEventArgs : EventArgs
    {
        internal AfterParseEventArgs(bool success, bool invokeRequired)
        {
            this.Success = success;
            this.InvokeRequired = invokeRequired;
        }

        public bool Success { get; private set; }

        /// <summary>
        /// Tells handlers whether the parse finished off the UI thread and must be marshalled
        /// before touching controls.
        /// </summary>
        public bool InvokeRequired { get; private set; }
    }

    #endregion // AfterParseEventArgs
}
