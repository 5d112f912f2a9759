using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Infragistics.Designers.SqlEditor
{
    /// <summary>
    /// Represents an identifier (a string of the character on the left of the current 
    /// position which may or may not be delimited). E.g. dawd.[[awd.2].s[s] ]
    /// </summary>
    public class Identifier
    {
        internal Identifier()
        {
        }

        /// <summary>
        /// Contains all fully-qualified identifiers that have been encountered while parsing.
        /// </summary>
        public ParseToken[] Tokens { get; internal set; }

        /// <summary>
        /// Represents the string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            var list = this.Tokens;

            // Joins the token texts with dots in order; for tokens a, b and c it gives "a.b.c".
            // Tokens must be set, since a null array throws here.
            for (int index = list.Length - 1, i = 0; i <= index; i++)
            {
                sb.Append(list[i].Text);

                if (i < index)
                    sb.Append(".");
            }

            return sb.ToString();
        }
    }

    /// <summary>
    /// Texts at and around the current position.
    /// </summary>
    public class ParseContext
    {
        internal ParseContext()
        {
        }

        public ParseToken Keyword { get; internal set; }

        public Identifier Identifier { get; internal set; }

        public ParseToken Trigger { get; internal set; }

        /// <summary>
        /// Returns true when all fields are null. Basically, indicates whether the 
        /// ParseContext struct is initialized or not.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Any one of the three set makes the context non-empty.
                return this.Keyword == null &&
                    this.Trigger == null &&
                    this.Identifier == null;
            }
        }

        /// <summary>
        /// Represents the text.
        /// </summary>
        public override string ToString()
        {
            if (this.IsEmpty)
                return "{Empty}";

            StringBuilder sb = new StringBuilder();

            if (this.Keyword != null)
                sb.AppendFormat("Keyword: {0}; ", this.Keyword);

            if (this.Identifier != null)
                sb.AppendFormat("Identifier: '{0}'; ", this.Identifier.ToString());

            if (this.Trigger != null)
                sb.AppendFormat("Trigger: {0}; ", this.Trigger);

            return sb.ToString();
        }
    }

    public class ParseError
    {
        /// <summary>
        /// Represents the text.
        /// </summary>
        public override string ToString()
        {
            // Example output: "(Ln3 Col7) Incorrect syntax".
            return string.Format("(Ln{0} Col{1}) {2}", this.Line, this.Column, this.Message);
        }

        public int Column { get; internal set; }
        public string Identifier { get; internal set; }
        public int Line { get; internal set; }
        public string Message { get; internal set; }
        public int Offset { get; internal set; }
    }

    /// <summary>
    /// The result of a parse test.
    /// </summary>
    public class ParseResult
    {
        internal ParseResult(IList<ParseToken> tokenStream, ParseToken currentToken)
        {
            this.TokenStream = tokenStream;
            this.CurrentToken = currentToken;
        }

        public IList<ParseToken> TokenStream { get; private set; }

        /// <summary>
        /// Non null if an IToken exists at the position where the parse test was performed. 
        /// Could be the token being edited - e.g. test at the end of the keyword 'ORD' would 
        /// return the ORDER BY token (if ORDER not a reserved word); test at the end of the 
        /// keyword 'LENG' would return null.
        /// </summary>
        public ParseToken CurrentToken { get; private set; }
    }

    /// <summary>
    /// A generic token.
    /// </summary>
    public class ParseToken
    {
        internal ParseToken(int start, string tokenType, string text)
        {
            this.Start = start;
            this.Text = text;
            this.TokenType = tokenType;
        }

        public string Text { get; private set; }
        public string TokenType { get; private set; }
        public int Start { get; private set; }

        public int Length
        {
            get
            {
                // A null or empty Text gives a length of zero.
                if (!string.IsNullOrEmpty(this.Text))
                    return this.Text.Length;

                return 0;
            }
        }

        public int End
        {
            get
            {
                int l = this.Length;

                // End is the inclusive index of the last character; a token at 10 with text "FROM"
                // ends at 13, and an empty token ends at its Start.
                return l == 0 ? this.Start : this.Start + l - 1;
            }
        }

        /// <summary>
        /// Represents the text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("({0}) '{1}'", this.TokenType, this.Text);
        }
    }
}
