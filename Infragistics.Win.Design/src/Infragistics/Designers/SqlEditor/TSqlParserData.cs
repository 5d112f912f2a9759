/*
 * Holds the parser's output: an error with its offset, line, column and message; a token with its
 * type, offset and text; and a script made of a token stream plus the fragment length and last
 * token index that SqlParser checks before locating the caret. Every value is set only in a
 * constructor.
 */
using System.Collections.Generic;

namespace Infragistics.Designers.SqlEditor
{
    internal class TSqlParseError
    {
        public TSqlParseError(int offset, int line, int column, string message)
        {
            this.Offset = offset;
            this.Line = line;
            this.Column = column;
            this.Message = message;
        }

        public int Column
        {
            get;
            private set;
        }

        public int Line
        {
            get;
            private set;
        }

        public string Message
        {
            get;
            private set;
        }

        public int Offset
        {
            get;
            private set;
        }
    }

    internal class TSqlParserToken
    {
        public TSqlParserToken(TSqlTokenType tokenType, int offset, string text)
        {
            this.TokenType = tokenType;
            this.Offset = offset;
            this.Text = text;
        }

        public TSqlTokenType TokenType
        {
            get;
            private set;
        }

        /// <summary>
        /// Character offset into the parsed SQL; SqlParser compares it with the editor's caret
        /// position.
        /// </summary>
        public int Offset
        {
            get;
            private set;
        }

        public string Text
        {
            get;
            private set;
        }

        /// <summary>
        /// Formats the token as type followed by quoted text, e.g. Identifier ('dbo').
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ('{1}')", this.TokenType, this.Text);
        }
    }

    internal class TSqlScript
    {
        public TSqlScript(IList<TSqlParserToken> tokenStream, int fragmentLength, int lastTokenIndex)
        {
            this.ScriptTokenStream = tokenStream;
            this.FragmentLength = fragmentLength;
            this.LastTokenIndex = lastTokenIndex;
        }

        public IList<TSqlParserToken> ScriptTokenStream
        {
            get;
            private set;
        }

        /// <summary>
        /// SqlParser treats zero as nothing to search and returns no caret token or context.
        /// </summary>
        public int FragmentLength
        {
            get;
            private set;
        }

        /// <summary>
        /// Used by SqlParser as an inclusive index into ScriptTokenStream; a value below 1 makes it
        /// return no caret token or context.
        /// </summary>
        public int LastTokenIndex
        {
            get;
            private set;
        }
    }
}
