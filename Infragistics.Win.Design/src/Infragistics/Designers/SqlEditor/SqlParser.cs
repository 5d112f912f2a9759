/*
 * Runs a T-SQL tokenizing parser on a new thread for each request, allowing one parse at a time.
 * Unforced parses continue only when the editor says that the token at the caret triggers a parse.
 * The worker sends the token stream to the editor and the errors, or success, to the error
 * consumer. It then walks left from the caret to build a ParseContext of trigger token, nearest
 * keyword and identifier chain, and reports to the controller. Static helpers classify token types
 * as identifiers, punctuation or keywords.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Infragistics.Designers.SqlEditor
{
    internal class SqlParser
    {
        /// <summary>
        /// Receives OnAfterParse after each parse that runs to completion.
        /// </summary>
        private SqlEditorController controller = null;
        /// <summary>
        /// Set on the calling thread and cleared in the worker's finally block; a Parse call while
        /// it is set is dropped and returns false.
        /// </summary>
        private bool busy = false;
        /// <summary>
        /// Built on the first IsKeyword call and shared by all instances.
        /// </summary>
        private static HashSet<string> keywords;

        public SqlParser(SqlEditorController controller, bool quotedIdentifiers = false)
        {
            this.controller = controller;
        }

        /// <summary>
        /// Returns true once the worker thread has started, not when parsing ends. A false result
        /// means an earlier parse was still running and this text was not parsed.
        /// </summary>
        public bool Parse(ISqlEditor editor, ISqlErrorConsumer errorConsumer, string sql, bool force = false)
        {
            if (this.busy == true) 
            {
                return false;
            }
            this.busy = true;
            ITSqlParser parser = editor.Parser;
            ParseInfo info = new ParseInfo(parser, editor, errorConsumer, sql, force);

            // ParameterizedThreadStart takes a single object, so all inputs travel together in a
            // ParseInfo.
            Thread th = new Thread(new ParameterizedThreadStart(this.ParseAsync));
            th.Start(info);
            return true;
        }

        /// <summary>
        /// Reads the caret position once at the start, so caret moves made while parsing are not
        /// seen.
        /// </summary>
        private void ParseAsync(object param)
        {
            bool raiseParseCompletedEvent = false;
            List<ParseError> errors = null;
            TSqlScript result = null;

            ParseInfo info = param as ParseInfo;
            ITSqlParser parser = info.Parser;
            ISqlEditor editor = info.Editor;
            ISqlErrorConsumer errorConsumer = info.ErrorConsumer;
            string sql = info.SQL;
            bool force = info.Force;

            int caretPos = editor.CaretPosition;

            try
            {
                TSqlParserToken caretToken = null;
                using (StringReader sr = new StringReader(sql))
                {
                    // This list is replaced by the parser's out argument; a null or empty result
                    // counts as success.
                    IList<TSqlParseError> errs = new List<TSqlParseError>();
                    IList<ParseToken> tokenStream = new List<ParseToken>();

                    result = parser.Parse(sr, out errs);
                    if (result != null && result.ScriptTokenStream != null)
                    {
                        // Find the token at or just before the cursor position.
                        caretToken = GetCurrentToken(caretPos, result, true);
                        if (caretToken != null && force == false)
                        {
                            // Continue only if the token at the caret triggers a parse.
                            if (editor.IsParseTrigger(caretToken.TokenType.ToString()) == false)
                            {
                                return;
                            }
                        }

                        foreach (var token in result.ScriptTokenStream)
                        {
                            tokenStream.Add(new ParseToken(token.Offset, token.TokenType.ToString(), token.Text));
                        }
                    }
                    else
                    {
                        // With no script or token stream, the editor gets the whole SQL as one
                        // None-typed token at offset 0.
                        tokenStream.Add(new ParseToken(0, TSqlTokenType.None.ToString(), sql));
                    }
                    if (errs != null && errs.Count > 0)
                    {
                        errors = new List<ParseError>(errs.Count);
                        foreach (TSqlParseError err in errs)
                        {
                            ParseError pe = new ParseError();
                            pe.Column = err.Column;
                            pe.Line = err.Line;
                            pe.Message = err.Message;
                            pe.Offset = err.Offset;
                            errors.Add(pe);
                        }
                    }
                    ParseToken parseToken = caretToken == null ? null : 
                        new ParseToken(
                            caretToken.Offset, 
                            caretToken.TokenType.ToString(), 
                            caretToken.Text);
                    // The caret token is copied into the editor-facing ParseToken type, together
                    // with the full token stream.
                    ParseResult parseResult = new ParseResult(tokenStream, parseToken);
                    editor.OnParseComplete(parseResult, editor.InvokeRequired);

                    // Errors go to the consumer if any were found, otherwise it is told that
                    // parsing succeeded; each call carries the consumer's own InvokeRequired.
                    if (errors != null)
                    {
                        errorConsumer.OnParseError(errors, errorConsumer.InvokeRequired);
                    }
                    else
                    {
                        errorConsumer.OnParseSuccessful(errorConsumer.InvokeRequired);
                    }

                    raiseParseCompletedEvent = true;
                }
            }
            finally
            {
                // Runs on every exit, including exceptions and the early return above, so busy is
                // always cleared. Forced parses report a null context with autoComplete false.
                // Unforced ones build a context from the caret and the script.
                if (raiseParseCompletedEvent == true && this.controller != null)
                {
                    bool success = errors == null;
                    ParseContext context = force == true ? null : GetContext(caretPos, result);
                    this.controller.OnAfterParse(success, context, force == false);
                }
                this.busy = false;
            }
        }

        /// <summary>
        /// The caret token is located first. The scan then moves left, skipping whitespace:
        /// identifier tokens are collected in text order across dots, and the first keyword ends
        /// the scan. Example: "SELECT * FROM dbo.Orders." with the caret after the last dot gives
        /// trigger Dot, identifier tokens [dbo, Orders] and keyword FROM. A comma seen before any
        /// identifier, as in "SELECT a, " with the caret after the space, stops collection, so only
        /// keyword SELECT is set.
        /// </summary>
        private static ParseContext GetContext(int caretPos, TSqlScript result)
        {
            if (result == null || 
                result.FragmentLength == 0 || 
                result.LastTokenIndex < 1 || 
                result.ScriptTokenStream == null)
            {
                return null;
            }

            ParseContext pc = new ParseContext();

            // Find the token at or just before the cursor position.
            int lastIndex = result.LastTokenIndex - 1;
            // The first guess is the token just before LastTokenIndex; a scan happens only when
            // the caret lies before that token's offset.
            TSqlParserToken caretToken = result.ScriptTokenStream[lastIndex];
            if (caretToken == null || caretPos < caretToken.Offset) 
            {
                // Spans include both ends, so a caret at a boundary matches the earlier token.
                // Example: FROM at offset 9 spans 9 to 13, and caret 13 finds FROM rather than the
                // token starting at 13.
                for (int i = 0; i <= result.LastTokenIndex; i++)
                {
                    TSqlParserToken currentToken = result.ScriptTokenStream[i];
                    // A token with empty text has a zero-width span and matches only when the
                    // caret equals its offset.
                    int tokenLength = string.IsNullOrEmpty(currentToken.Text) == true ? 0 : currentToken.Text.Length;
                    int start = currentToken.Offset;
                    int end = tokenLength == 0 ? start : start + tokenLength;
                    if (start <= caretPos && end >= caretPos)
                    {
                        lastIndex = i;
                        caretToken = currentToken;
                        break;
                    }
                }
            }

            if (caretToken != null)
            {
                bool isIdentifier = false;
                List<ParseToken> identifierTokens = null;
                bool columnToSeed = false;
                pc.Trigger = new ParseToken(caretToken.Offset, caretToken.TokenType.ToString(), caretToken.Text);
                for (int i = lastIndex - 1; i >= 0; i--)
                {
                    TSqlParserToken parserToken = result.ScriptTokenStream[i];
                    if (parserToken == null || parserToken.TokenType == TSqlTokenType.WhiteSpace)
                    {
                        continue;
                    }

                    string tokenName = parserToken.TokenType.ToString();
                    if (IsIdentifier(parserToken.TokenType) == true && columnToSeed == false)
                    {
                        // Collection starts only once; after the chain is broken, later
                        // identifiers further left are ignored.
                        if (isIdentifier == false && identifierTokens == null)
                        {
                            // The identifier sequence has started with the first token value.
                            isIdentifier = true;
                            identifierTokens = new List<ParseToken>();
                        }

                        if (isIdentifier)
                        {
                            // Inserting at the front keeps the tokens in text order while the scan
                            // moves leftwards.
                            identifierTokens.Insert(0, new ParseToken(parserToken.Offset, tokenName, parserToken.Text));
                        }
                    }
                    else
                    {
                        // Record whether a comma has been reached to see whether the parsing should be limited to the given column (and its table owner).
                        if (parserToken.TokenType == TSqlTokenType.Comma && identifierTokens == null)
                        {
                            columnToSeed = true; 
                        }

                        // The sequence has ended if any token is found on the left that is not a dot or an identfier.
                        if ((parserToken.TokenType == TSqlTokenType.Dot) == false && isIdentifier)
                        {
                            isIdentifier = false;
                        }

                        // Keywords are matched by token type name, so for example a type named
                        // From matches FROM.
                        if (pc.Keyword == null && IsKeyword(parserToken.TokenType) == true)
                        {
                            // First non-whitespace keyword on the left.
                            pc.Keyword = new ParseToken(parserToken.Offset, tokenName, parserToken.Text);
                            break;
                        }
                    }
                }

                // Identifier stays null when no identifier preceded the trigger, which Show treats
                // as the keyword-only case.
                if (identifierTokens != null)
                {
                    Identifier id = new Identifier();
                    id.Tokens = identifierTokens.ToArray();
                    pc.Identifier = id;
                }
            }

            return pc;
        }

        /// <summary>
        /// Uses the same caret search as GetContext. The caller must pass a non-null script.
        /// Without includeWhiteSpace, a whitespace token is replaced by the nearest non-whitespace
        /// token to its left. The result is null when there is nothing to find.
        /// </summary>
        private static TSqlParserToken GetCurrentToken(int caretPos, TSqlScript result, bool includeWhiteSpace = false)
        {
            if (result.FragmentLength == 0 || 
                result.LastTokenIndex < 1 || 
                result.ScriptTokenStream == null)
            {
                return null;
            }

            // Find the token at or just before the cursor position.
            int lastIndex = result.LastTokenIndex - 1;
            TSqlParserToken caretToken = result.ScriptTokenStream[lastIndex];
            if (caretToken == null || caretPos < caretToken.Offset) 
            {
                for (int i = 0; i <= result.LastTokenIndex; i++)
                {
                    TSqlParserToken currentToken = result.ScriptTokenStream[i];
                    int tokenLength = string.IsNullOrEmpty(currentToken.Text) == true ? 0 : currentToken.Text.Length;
                    int start = currentToken.Offset;
                    int end = tokenLength == 0 ? start : start + tokenLength;
                    if (start <= caretPos && end >= caretPos)
                    {
                        lastIndex = i;
                        caretToken = currentToken;
                        break;
                    }
                }
            }

            if (caretToken != null)
            {
                if (includeWhiteSpace == true || caretToken.TokenType != TSqlTokenType.WhiteSpace)
                {
                    return caretToken;
                }

                // Skip whitespace to the nearest token on the left.
                for (int i = lastIndex - 1; i >= 0; i--)
                {
                    TSqlParserToken parserToken = result.ScriptTokenStream[i];
                    if (parserToken != null && parserToken.TokenType != TSqlTokenType.WhiteSpace)
                    {
                        return parserToken;
                    }
                }
            }

            return null;
        }

        private static bool IsIdentifier(TSqlTokenType tokenType)
        {
            return tokenType == TSqlTokenType.Identifier || tokenType == TSqlTokenType.QuotedIdentifier;
        }

        /// <summary>
        /// Enum.TryParse here is case-sensitive, so the name must match a TSqlTokenType member
        /// exactly; unknown names give false.
        /// </summary>
        public static bool IsPunctuation(string tokenName)
        {
            TSqlTokenType tokenType = TSqlTokenType.None;
            if (System.Enum.TryParse<TSqlTokenType>(tokenName, out tokenType) == false)
            {
                return false;
            }
            return IsPunctuation(tokenType);
        }

        public static bool IsPunctuation(TSqlTokenType tokenType)
        {
            return tokenType == TSqlTokenType.Semicolon ||
                tokenType == TSqlTokenType.Comma ||
                tokenType == TSqlTokenType.Dot ||
                tokenType == TSqlTokenType.LeftParenthesis ||
                tokenType == TSqlTokenType.RightParenthesis ||
                tokenType == TSqlTokenType.LeftCurly ||
                tokenType == TSqlTokenType.RightCurly ||
                tokenType == TSqlTokenType.Colon;
        }

        public static bool IsKeyword(TSqlTokenType tokenType)
        {
            return IsKeyword(tokenType.ToString());
        }

        /// <summary>
        /// Compared ignoring case, so "select" and "Select" both match the entry SELECT.
        /// </summary>
        public static bool IsKeyword(string value)
        {
            if (keywords == null)
            {
                HashSet<string> words = new HashSet<string>(System.StringComparer.InvariantCultureIgnoreCase);
                words.Add("ADD");
                words.Add("ALL");
                words.Add("ALTER");
                words.Add("AND");
                words.Add("ANY");
                words.Add("AS");
                words.Add("ASC");
                words.Add("AUTHORIZATION");
                words.Add("BACKUP");
                words.Add("BEGIN");
                words.Add("BETWEEN");
                words.Add("BREAK");
                words.Add("BROWSE");
                words.Add("BULK");
                words.Add("BY");
                words.Add("CASCADE");
                words.Add("CASE");
                words.Add("CHECK");
                words.Add("CHECKPOINT");
                words.Add("CLOSE");
                words.Add("CLUSTERED");
                words.Add("COALESCE");
                words.Add("COLLATE");
                words.Add("COLUMN");
                words.Add("COMMIT");
                words.Add("COMPUTE");
                words.Add("CONSTRAINT");
                words.Add("CONTAINS");
                words.Add("CONTAINSTABLE");
                words.Add("CONTINUE");
                words.Add("CONVERT");
                words.Add("CREATE");
                words.Add("CROSS");
                words.Add("CURRENT");
                words.Add("CURRENT_DATE");
                words.Add("CURRENT_TIME");
                words.Add("CURRENT_TIMESTAMP");
                words.Add("CURRENT_USER");
                words.Add("CURSOR");
                words.Add("DATABASE");
                words.Add("DBCC");
                words.Add("DEALLOCATE");
                words.Add("DECLARE");
                words.Add("DEFAULT");
                words.Add("DELETE");
                words.Add("DENY");
                words.Add("DESC");
                words.Add("DISK");
                words.Add("DISTINCT");
                words.Add("DISTRIBUTED");
                words.Add("DOUBLE");
                words.Add("DROP");
                words.Add("DUMP");
                words.Add("ELSE");
                words.Add("END");
                words.Add("ERRLVL");
                words.Add("ESCAPE");
                words.Add("EXCEPT");
                words.Add("EXEC");
                words.Add("EXECUTE");
                words.Add("EXISTS");
                words.Add("EXIT");
                words.Add("EXTERNAL");
                words.Add("FETCH");
                words.Add("FILE");
                words.Add("FILLFACTOR");
                words.Add("FOR");
                words.Add("FOREIGN");
                words.Add("FREETEXT");
                words.Add("FREETEXTTABLE");
                words.Add("FROM");
                words.Add("FULL");
                words.Add("FUNCTION");
                words.Add("GOTO");
                words.Add("GRANT");
                words.Add("GROUP");
                words.Add("HAVING");
                words.Add("HOLDLOCK");
                words.Add("IDENTITY");
                words.Add("IDENTITY_INSERT");
                words.Add("IDENTITYCOL");
                words.Add("IF");
                words.Add("IN");
                words.Add("INDEX");
                words.Add("INNER");
                words.Add("INSERT");
                words.Add("INTERSECT");
                words.Add("INTO");
                words.Add("IS");
                words.Add("JOIN");
                words.Add("KEY");
                words.Add("KILL");
                words.Add("LEFT");
                words.Add("LIKE");
                words.Add("LINENO");
                words.Add("LOAD");
                words.Add("MERGE");
                words.Add("NATIONAL");
                words.Add("NOCHECK");
                words.Add("NONCLUSTERED");
                words.Add("NOT");
                words.Add("NULL");
                words.Add("NULLIF");
                words.Add("OF");
                words.Add("OFF");
                words.Add("OFFSETS");
                words.Add("ON");
                words.Add("OPEN");
                words.Add("OPENDATASOURCE");
                words.Add("OPENQUERY");
                words.Add("OPENROWSET");
                words.Add("OPENXML");
                words.Add("OPTION");
                words.Add("OR");
                words.Add("ORDER");
                words.Add("OUTER");
                words.Add("OVER");
                words.Add("PERCENT");
                words.Add("PIVOT");
                words.Add("PLAN");
                words.Add("PRECISION");
                words.Add("PRIMARY");
                words.Add("PRINT");
                words.Add("PROC");
                words.Add("PROCEDURE");
                words.Add("PUBLIC");
                words.Add("RAISERROR");
                words.Add("READ");
                words.Add("READTEXT");
                words.Add("RECONFIGURE");
                words.Add("REFERENCES");
                words.Add("REPLICATION");
                words.Add("RESTORE");
                words.Add("RESTRICT");
                words.Add("RETURN");
                words.Add("REVERT");
                words.Add("REVOKE");
                words.Add("RIGHT");
                words.Add("ROLLBACK");
                words.Add("ROWCOUNT");
                words.Add("ROWGUIDCOL");
                words.Add("RULE");
                words.Add("SAVE");
                words.Add("SCHEMA");
                words.Add("SECURITYAUDIT");
                words.Add("SELECT");
                words.Add("SEMANTICKEYPHRASETABLE");
                words.Add("SEMANTICSIMILARITYDETAILSTABLE");
                words.Add("SEMANTICSIMILARITYTABLE");
                words.Add("SESSION_USER");
                words.Add("SET");
                words.Add("SETUSER");
                words.Add("SHUTDOWN");
                words.Add("SOME");
                words.Add("STATISTICS");
                words.Add("SYSTEM_USER");
                words.Add("TABLE");
                words.Add("TABLESAMPLE");
                words.Add("TEXTSIZE");
                words.Add("THEN");
                words.Add("TO");
                words.Add("TOP");
                words.Add("TRAN");
                words.Add("TRANSACTION");
                words.Add("TRIGGER");
                words.Add("TRUNCATE");
                words.Add("TRY_CONVERT");
                words.Add("TSEQUAL");
                words.Add("UNION");
                words.Add("UNIQUE");
                words.Add("UNPIVOT");
                words.Add("UPDATE");
                words.Add("UPDATETEXT");
                words.Add("USE");
                words.Add("USER");
                words.Add("VALUES");
                words.Add("VARYING");
                words.Add("VIEW");
                words.Add("WAITFOR");
                words.Add("WHEN");
                words.Add("WHERE");
                words.Add("WHILE");
                words.Add("WITH");
                words.Add("WITHINGROUP");
                words.Add("WRITETEXT");
                keywords = words;
            }
            return keywords.Contains(value);
        }

        /// <summary>
        /// Snapshot of the inputs to a single Parse call, handed to the worker thread as one
        /// object.
        /// </summary>
        private class ParseInfo
        {
            public ParseInfo(ITSqlParser parser, ISqlEditor editor, ISqlErrorConsumer errorConsumer, string sql, bool force)
            {
                this.Parser = parser;
                this.Editor = editor;
                this.ErrorConsumer = errorConsumer;
                this.SQL = sql;
                this.Force = force;
            }

            public ISqlEditor Editor
            {
                get;
                set;
            }

            public ISqlErrorConsumer ErrorConsumer
            {
                get;
                set;
            }

            public string SQL
            {
                get;
                set;
            }

            public ITSqlParser Parser
            {
                get;
                set;
            }

            public bool Force
            {
                get;
                set;
            }
        }
    }
}
