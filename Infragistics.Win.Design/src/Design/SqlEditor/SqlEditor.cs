/*
 * Provides the SQL text editor control that colors T-SQL as it is parsed and reports key and text
 * events to ISqlEditor subscribers. Typing raises the SqlEditor events; a parser reports back
 * through OnParseComplete, which rebuilds the text as markup spans by token type, and through
 * OnParseSuccessful or OnParseError, which install or clear error filters. Parse callbacks may
 * arrive off the UI thread, in which case they are marshalled with BeginInvoke. The
 * suspendTextChanged flag, shared between CreateFormattedTextRun and OnTextChanged, keeps the
 * reformatting from being reported as a text change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Designers.SqlEditor;

namespace Infragistics.Win.Design.SqlEditor
{
    /// <summary>
    /// An extension of <i>Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor</i>
    /// which provides basic support for editing (coloring) formatted text.
    /// </summary>
    [ToolboxItem(false)]
    internal class SqlEditor : UltraFormattedTextEditor, ISqlEditor, ISqlErrorConsumer
    {
        /// <summary>
        /// Set only while CreateFormattedTextRun assigns the markup value, so OnTextChanged raises
        /// no SqlEditorTextChanged for that assignment.
        /// </summary>
        private bool suspendTextChanged;
        /// <summary>
        /// These delegate types exist so ShowErrors and CreateFormattedTextRun can be passed to
        /// BeginInvoke.
        /// </summary>
        private delegate void ParseErrorMarshaller(IEnumerable<ParseError> errors);
        private delegate void ParseTokenMarshaller(IList<ParseToken> nodes);
        /// <summary>
        /// Created lazily on the first read of ISqlEditor.Parser.
        /// </summary>
        private Infragistics.Win.Design.Internal.TSqlParserWrapper parser;

        public SqlEditor()
        {
            Appearance.FontData.Name = "Lucida Console";
            Appearance.FontData.SizeInPoints = 10F;
        }

        /// <summary>
        /// These events are also exposed through the explicit ISqlEditor event accessors further
        /// down.
        /// </summary>
        internal event SqlEditorTextChangedHandler SqlEditorTextChanged;
        internal event SqlEditorKeyDownHandler SqlEditorKeyDown;
        internal event SqlEditorKeyPressHandler SqlEditorKeyPress;

        protected override bool IsInputKey(Keys keyData)
        {
            // A null AutoCompleteProvider counts as a closed dropdown.
            bool isDroppedDown = (this.AutoCompleteProvider != null) ? this.AutoCompleteProvider.IsDroppedDown : false;

            if (isDroppedDown)
            {
                switch (keyData)
                {
                    case Keys.Back:      // 0x8 BACKSPACE key
                    case Keys.Tab:       // 0x9 TAB key
                    case Keys.Return:    // 0xD ENTER key
                    case Keys.Escape:    // 0x1B ESC key
                    case Keys.Prior:     // 0x21 PAGE UP key
                    case Keys.Next:      // 0x22 PAGE DOWN key
                    case Keys.End:       // 0x23 END key
                    case Keys.Home:      // 0x24 HOME key
                    case Keys.Up:        // 0x26 UP ARROW key
                    case Keys.Down:      // 0x28 DOWN ARROW key
                    case Keys.Delete:    // 0x2E DEL key
                        {
                            // While the dropdown is open these keys must reach the control instead
                            // of being used for dialog navigation.
                            return true;
                        }
                }
            }
            else if (keyData == Keys.Return || keyData == Keys.Escape)
            {
                // With no dropdown, Enter and Escape are left to dialog key processing, so the
                // containing form can act on them.
                return false;
            }

            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.SqlEditorKeyDown != null)
            {
                // Subscribers can set Handled to keep the base editor from seeing the key; the key
                // value and modifiers are passed as plain ints.
                SqlEditorKeyDownEventArgs args = new SqlEditorKeyDownEventArgs((int)e.KeyValue, (int)e.Modifiers);
                this.SqlEditorKeyDown(this, args);
                e.Handled = args.Handled;
            }

            if (!e.Handled)
                base.OnKeyDown(e);
        }

        /// <summary>
        /// Subscribers see the key press first; the base editor then processes it once.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The args are not read back, so unlike OnKeyDown a subscriber cannot stop the base
            // editor from handling the key.
            if (this.SqlEditorKeyPress != null)
            {
                SqlEditorKeyPressEventArgs args = new SqlEditorKeyPressEventArgs(e.KeyChar);
                this.SqlEditorKeyPress(this, args);
            }

            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // The text changed notification still reaches the base handler; only the SqlEditor
            // subscribers are skipped during reformatting.
            if (!this.suspendTextChanged && this.SqlEditorTextChanged != null)
                this.SqlEditorTextChanged(this, new SqlEditorTextChangedEventArgs(this.Text));
        }

        // helpers to get caret location

        public Point CaretLocation
        {
            get
            {
                // Returns Point.Empty when the control has no UI element yet or no caret element
                // exists; otherwise the caret's top-left in screen coordinates.
                UIElement uiElement = this.UIElement;
                UIElement caretElement = uiElement != null ? uiElement.GetDescendant(typeof(FormattedLinkLabel.CaretUIElement)) as CaretUIElement : null;

                if (caretElement == null)
                    return Point.Empty;

                return this.PointToScreen(caretElement.Rect.Location);
            }
        }

        /// <summary>
        /// Used only by IsInputKey to check whether the autocomplete dropdown is showing.
        /// </summary>
        internal IAutoCompleteProvider AutoCompleteProvider { get; set; }

        // implementation of ISqlEditor interface 
        void ISqlEditor.ClearText()
        {
            this.Text = string.Empty;
        }

        event SqlEditorTextChangedHandler ISqlEditor.TextChanged
        {
            add { this.SqlEditorTextChanged += value; }
            remove { this.SqlEditorTextChanged -= value; }
        }

        event SqlEditorKeyDownHandler ISqlEditor.KeyDown
        {
            add { this.SqlEditorKeyDown += value; }
            remove { this.SqlEditorKeyDown -= value; }
        }

        event SqlEditorKeyPressHandler ISqlEditor.KeyPress
        {
            add { this.SqlEditorKeyPress += value; }
            remove { this.SqlEditorKeyPress -= value; }
        }

        void ISqlEditor.OnParseComplete(ParseResult result, bool invokeRequired)
        {
            // When true the token stream is formatted later on the control's thread through
            // BeginInvoke, which does not wait for it.
            if (invokeRequired)
            {
                ParseTokenMarshaller parser = new ParseTokenMarshaller(CreateFormattedTextRun);
                base.BeginInvoke(parser, result.TokenStream);
            }
            else
            {
                CreateFormattedTextRun(result.TokenStream);
            }
        }

        private void CreateFormattedTextRun(IList<ParseToken> tokens)
        {
            StringBuilder parsedText = new StringBuilder();

            // Checks run in order: whitespace, string literal, identifier, keyword, then a plain
            // span, so a token matching several is styled by the first.
            foreach (ParseToken t in tokens)
            {
                string tokenType = t.TokenType;
                string text = t.Text;
                string ws;

                // Tokens after the end-of-file marker are ignored.
                if (tokenType == "EndOfFile")
                    break;

                // Angle brackets and ampersands would be read as markup, so they are escaped
                // before the text is wrapped in a span.
                text = text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");

                if (ConvertWhiteSpace(text, out ws))
                {
                    parsedText.AppendFormat("<span>{0}</span>", ws);
                    continue;
                }
                else if (tokenType == "AsciiStringLiteral")
                {
                    parsedText.AppendFormat("<span style=\"color:#800000\">{0}</span>", text);
                    continue;
                }
                else if (tokenType == "Identifier" || tokenType == "QuotedIdentifier")
                {
                    parsedText.AppendFormat("<span style=\"color:#008080\">{0}</span>", text);
                    continue;
                }
                else if (SqlParser.IsKeyword(tokenType))
                {
                    // Keywords are shown uppercased, so the displayed text can differ in case from
                    // what was typed.
                    text = text.ToUpper();
                    parsedText.AppendFormat("<span style=\"color:#0000FF\">{0}</span>", text);
                    continue;
                }

                parsedText.AppendFormat("<span>{0}</span>", text);
            }

            // The caret offset is kept and put back after the value is replaced.
            int saveSelectionStart = this.EditInfo.SelectionStart;

            try
            {
                this.suspendTextChanged = true;
                this.Value = new ParsedFormattedTextValue(parsedText.ToString());
            }
            finally
            {
                this.suspendTextChanged = false;
                this.EditInfo.SelectionStart = saveSelectionStart;
            }
        }

        private static bool ConvertWhiteSpace(string value, out string ws)
        {
            // Returns false when Trim removes nothing. Otherwise every character becomes one
            // "&edsp;" entity; e.g. a three-space token yields three entities and true.
            ws = string.Empty;

            string t = value.Trim();
            if (t.Length == value.Length)
                return false;

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
                sb.Append("&edsp;");

            ws = sb.ToString();

            return true;
        }

        bool ISqlEditor.InvokeRequired
        {
            get { return this.InvokeRequired; }
        }

        TimeSpan ISqlEditor.AutoParseLatency
        {
            // One second is given to the parser as the automatic parse delay.
            get { return TimeSpan.FromSeconds(1.0); }
        }

        int ISqlEditor.CaretPosition
        {
            get { return this.EditInfo.SelectionStart; }
        }

        string ISqlEditor.Text
        {
            get { return this.Text; }
        }

        bool ISqlEditor.IsParseTrigger(string token)
        {
            // A parse is triggered by a whitespace token, compared without case, or by any
            // punctuation token.
            return string.Equals(token, "whitespace", StringComparison.InvariantCultureIgnoreCase)
                || SqlParser.IsPunctuation(token);
        }

        ITSqlParser ISqlEditor.Parser
        {
            get
            {
                if (this.parser == null)
                    this.parser = new Infragistics.Win.Design.Internal.TSqlParserWrapper();

                return this.parser;
            }
        }

        // implementation of ISqlErrorConsumer interface
        public void OnParseSuccessful(bool invokeRequired)
        {
            // A null error list makes ShowErrors remove both error filters, clearing earlier error
            // marks.
            IEnumerable<ParseError> errors = null;

            if (invokeRequired)
            {
                ParseErrorMarshaller marshaller = new ParseErrorMarshaller(this.ShowErrors);
                base.BeginInvoke(marshaller, errors);
            }
            else
            {
                this.ShowErrors(errors);
            }
        }

        public void OnParseError(IEnumerable<ParseError> errors, bool invokeRequired)
        {
            if (invokeRequired)
            {
                ParseErrorMarshaller marshaller = new ParseErrorMarshaller(this.ShowErrors);
                base.BeginInvoke(marshaller, errors);
            }
            else
            {
                this.ShowErrors(errors);
            }
        }

        private void ShowErrors(IEnumerable<ParseError> errors)
        {
            // Both filters receive the same error list; with null errors both are cleared.
            this.CreationFilter = errors != null
                ? new ParseErrorCreationFilter(this, errors) : null;
            this.DrawFilter = errors != null
                ? new ParseErrorDrawFilter(this, errors) : null;

            // The child elements are dirtied and the control refreshed so the new filters take
            // effect on the next paint.
            this.UIElement.DirtyChildElements(true);
            this.Refresh();
        }

    }
}
