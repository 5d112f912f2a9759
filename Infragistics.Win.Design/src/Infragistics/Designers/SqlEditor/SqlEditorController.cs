/*
 * Connects an SQL editor's key and text events to a background parser and an auto-complete
 * drop-down. Each text change stores a millisecond timestamp, restarts a timer and asks for an
 * unforced parse. If the timestamp is still set once the editor's latency has passed, the timer
 * forces a parse. The parser calls OnAfterParse from its worker thread. That call clears the
 * timestamp, shows auto-complete for unforced parses and raises AfterParse. While the drop-down is
 * open, key events go to the auto-complete provider, and Dispose unhooks every handler.
 */
using System;
using System.Collections.Generic;
using System.Timers;

namespace Infragistics.Designers.SqlEditor
{
    internal class SqlEditorController : IDisposable
    {
        private const int AutoParseLatency = 1000;
        /// <summary>
        /// Created on first use by the Parser property, then reused for every later parse.
        /// </summary>
        private SqlParser parser;
        /// <summary>
        /// Millisecond timestamp from Ticks of the last text change; 0 means no change is waiting
        /// for a timer-driven parse.
        /// </summary>
        private long lastTextChanged = 0;
        private Timer timer;
        private SqlEditorKeyDownEventArgs lastKeyDown;
        /// <summary>
        /// Taken only around the timestamp reset in OnAfterParse, which runs on the parser's worker
        /// thread.
        /// </summary>
        private object locker = new object();

        /// <summary>
        /// Builds name lookups from the provider's tables and columns, answers schema or table
        /// lookups through its indexer, and in Show picks which list to drop down for a parse
        /// context.
        /// </summary>
        public class AutoCompleteController
        {
            /// <summary>
            /// Cache for All; built on first access and never rebuilt.
            /// </summary>
            private List<DBEntity> allEntities;
            /// <summary>
            /// Cache for SchemasAndTables, filtered once from All.
            /// </summary>
            private List<DBEntity> schemasAndTables;
            /// <summary>
            /// Schema name to the names of its tables, taken from each table entity's Parent.
            /// </summary>
            private Dictionary<string, List<string>> schemas;
            /// <summary>
            /// Table name to the names of its columns, taken from each column entity's Parent;
            /// keyed by table name only, so same-named tables in different schemas share one list.
            /// </summary>
            private Dictionary<string, List<string>> tables;
            private HashSet<string> columns;
          
            /// <summary>
            /// Throws ArgumentNullException with no parameter name when provider is null, and the
            /// outer controller passes its provider here unchecked.
            /// </summary>
            internal AutoCompleteController(IAutoCompleteProvider provider)
            {
                if (provider == null)
                {
                    throw new ArgumentNullException();
                }
                this.Provider = provider;
                this.Initialize(provider.Tables, provider.Columns);
            }

            /// <summary>
            /// Entities with a null or empty Parent are left out of both maps, and duplicates are
            /// appended again. For example, tables (Orders, dbo) and (Users, dbo) give
            /// schemas["dbo"] = [Orders, Users]. The dictionaries use the default case-sensitive
            /// comparer, so undotted lookups in the indexer must match case exactly.
            /// </summary>
            private void Initialize(IList<DBEntity> tables, IList<DBEntity> columns)
            {
                schemas = new Dictionary<string, List<string>>();
                this.tables = new Dictionary<string, List<string>>();
                this.columns = new HashSet<string>();

                foreach (var t in tables)
                {
                    if (string.IsNullOrEmpty(t.Parent) == false)
                    {
                        List<string> objs = null;
                        if (schemas.TryGetValue(t.Parent, out objs) == false)
                        {
                            objs = new List<string>();
                            schemas.Add(t.Parent, objs);
                        }
                        objs.Add(t.Name);
                    }
                }

                foreach (var c in columns)
                {
                    if (string.IsNullOrEmpty(c.Parent) == false)
                    {
                        List<string> objs = null;
                        if (this.tables.TryGetValue(c.Parent, out objs) == false)
                        {
                            objs = new List<string>();
                            this.tables.Add(c.Parent, objs);
                        }
                        objs.Add(c.Name);
                    }
                }

                // Unlike the maps, this set takes every column name, including those without a
                // Parent.
                foreach (var c in columns)
                {
                    this.columns.Add(c.Name);
                }
            }

            internal IAutoCompleteProvider Provider
            {
                get;
                private set;
            }

            // Accepts either table or schema.table name
            public List<DBEntity> this[string name, bool includeColumns = true]
            {
                // Undotted names return the tables of a schema with that name, then, if
                // includeColumns, the columns of a table with that name; unknown names give an
                // empty list. For "dbo.Orders", the tables of schema dbo are listed, and if one
                // equals Orders ignoring case the columns of Orders are returned; otherwise the
                // result is empty.
                get
                {
                    List<DBEntity> filtered = new List<DBEntity>();
                    if(name.Contains(".") == true)
                    {
                        // We want the columns of the given schema.table
                        string[] parts = name.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                        // "a.b.c" splits into three parts and "dbo." into one, since empty entries
                        // are removed, so both fall through to the empty result.
                        if (parts.Length == 2)
                        {
                            // includeColumns is false here so that a table also named like the
                            // schema does not add its columns to the list being searched.
                            List<DBEntity> tableNames = this[parts[0], false];
                            foreach (var t in tableNames)
                            {
                                if (t.Name.Equals(parts[1], StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // The recursive lookup uses the table name alone, so the
                                    // schema part only checks that the table exists in it.
                                    return this[parts[1], includeColumns];
                                }
                            }
                        }
                        return filtered;
                    }
                    else
                    {
                        // We want either the schema.table names or table columns.
                        List<string> objs = null;
                        if (schemas.TryGetValue(name, out objs) == true)
                        {
                            // Table names of a schema
                            foreach (var s in objs)
                            {
                                // A table entry's Parent is the schema name; a column entry's
                                // Parent is the table name.
                                filtered.Add(new DBEntity(s, name, DBEntityType.Table));
                            }
                        }
                        if (includeColumns == true && tables.TryGetValue(name, out objs) == true)
                        {
                            // Column names of a table
                            foreach (var t in objs)
                            {
                                filtered.Add(new DBEntity(t, name, DBEntityType.Column));
                            }
                        }
                        filtered.Sort(new DBEntity.Comparer()); // Sort in ascending.
                        return filtered;
                    }
                }
            }

            /// <summary>
            /// Schemas and tables only, taken from All on first access; later changes to the
            /// provider are not seen, because both lists are cached.
            /// </summary>
            public IList<DBEntity> SchemasAndTables
            {
                get
                {
                    if (schemasAndTables == null)
                    {
                        schemasAndTables = new List<DBEntity>();
                        IList<DBEntity> all = this.All;
                        foreach (var i in all)
                        {
                            if (i.EntityType != DBEntityType.Column)
                            {
                                schemasAndTables.Add(i);
                            }
                        }
                    }
                    return schemasAndTables;
                }
            }

            /// <summary>
            /// Built once from the provider. d1, d2 and d3 drop repeated schema, table and column
            /// names. A table name found under two schemas is therefore listed once, with the
            /// Parent of its first occurrence. The cached list is sorted again on every access.
            /// </summary>
            public IList<DBEntity> All
            {
                get
                {
                    var provider = this.Provider;
                    if (allEntities == null)
                    {
                        allEntities = new List<DBEntity>();

                        var tables = provider.Tables;
                        var columns = provider.Columns;
                        var d1 = new HashSet<string>();
                        var d2 = new HashSet<string>();
                        var d3 = new HashSet<string>();

                        foreach (var t in tables)
                        {
                            if (string.IsNullOrEmpty(t.Parent) == false && d1.Add(t.Parent) == true) allEntities.Add(new DBEntity(t.Parent, null, DBEntityType.Schema));
                            if (d2.Add(t.Name) == true) allEntities.Add(new DBEntity(t.Name, t.Parent, DBEntityType.Table));
                        }
                        foreach (var c in columns)
                        {
                            if (d3.Add(c.Name) == true) allEntities.Add(new DBEntity(c.Name, c.Parent, DBEntityType.Column));
                        }
                    }
                    allEntities.Sort(new DBEntity.Comparer()); // Sort in ascending.
                    return allEntities;
                }
            }

            // Not thread safe
            public bool Show(ParseContext context, string editorText, int editorCaretPos)
            {
                // A context without a keyword or a trigger token never opens the drop-down.
                if (context.Keyword == null || context.Trigger == null)
                {
                    return false;
                }

                string identifier = context.Identifier != null ? context.Identifier.ToString() : null;
                // Both the keyword text and the trigger's token type name are lowercased so that
                // they can be compared with the literals below, e.g. a trigger type "WhiteSpace"
                // becomes "whitespace".
                string keyword = context.Keyword.Text.ToLower();
                string trigger = context.Trigger.TokenType.ToLower();

                IList<DBEntity> entities = null;

                switch (trigger)
                {
                    // Whitespace right after a keyword, with no identifier in between, lists
                    // schemas and tables after FROM or JOIN and every entity after SELECT,
                    // DISTINCT or WHERE; any other keyword shows nothing.
                    case "whitespace":
                        if (identifier == null)
                        {
                            // Given a keyword but no identifier... only react to the following keywords....
                            if(keyword == "select" ||
                                keyword == "distinct" || 
                                keyword == "where" ||
                                keyword == "from" ||
                                keyword == "join")
                            {
                                bool areTables = keyword == "from" || keyword == "join";
                                entities = areTables ? SchemasAndTables : All;
                            }
                        }
                        break;
                    // A dot after an identifier looks up the identifier's string form in the
                    // indexer, e.g. "dbo" gives the tables of schema dbo.
                    case "dot":
                        if (string.IsNullOrEmpty(identifier) == false)
                        {
                            entities = this[identifier, true];
                        }
                        break;
                }

                // The drop-down opens even when the chosen list is empty; only a null list
                // suppresses it.
                if (entities != null)
                {
                    this.Provider.DropDown(entities, this.Provider.InvokeRequired, editorText, editorCaretPos);
                }

                // True means a list was chosen and handed to the provider, whether or not it has
                // entries.
                return entities != null;
            }
        }

        /// <summary>
        /// A null editor or error consumer throws at once. The auto-complete controller is always
        /// built, so a null provider throws from its constructor. Events are hooked only after
        /// every property is set.
        /// </summary>
        internal SqlEditorController(ISqlEditor editor, ISqlErrorConsumer errorConsumer, IAutoCompleteProvider autoCompleteProvider)
        {
            if (editor == null)
            {
                throw new ArgumentNullException("editor");
            }
            else if(errorConsumer == null)
            {
                throw new ArgumentNullException("errorConsumer");
            }

            this.Editor = editor;
            this.ErrorConsumer = errorConsumer;
            this.AutoComplete = new AutoCompleteController(autoCompleteProvider);

            this.HookEvents(this.Editor, this.AutoComplete.Provider, true);
        }

        private ISqlEditor Editor
        {
            get;
            set;
        }

        private ISqlErrorConsumer ErrorConsumer
        {
            get;
            set;
        }

        private AutoCompleteController AutoComplete
        {
            get;
            set;
        }

        /// <summary>
        /// Passes this controller so that the parser can report back through OnAfterParse.
        /// </summary>
        private SqlParser Parser
        {
            get
            {
                if (this.parser == null)
                {
                    this.parser = new SqlParser(this, false);
                }
                return this.parser;
            }
        }

        /// <summary>
        /// Handlers are removed before they are added, so hooking twice leaves a single
        /// subscription. Removal works with new delegates because delegates to the same method on
        /// the same instance compare equal. Unhooking also detaches the timer's handler and drops
        /// the timer.
        /// </summary>
        private void HookEvents(ISqlEditor editor, IAutoCompleteProvider autoCompleteProvider, bool hook)
        {
            var acListCommit = new EventHandler(OnAutoCompleteListCommitChanges);
            var kd = new SqlEditorKeyDownHandler(OnEditorKeyDown);
            var kp = new SqlEditorKeyPressHandler(OnEditorKeyPress);
            var tc = new SqlEditorTextChangedHandler(OnEditorTextChanged);

            editor.KeyDown -= kd;
            editor.KeyPress -= kp;
            editor.TextChanged -= tc;
            if (autoCompleteProvider != null)
            {
                autoCompleteProvider.CommitChanges -= acListCommit;
            }

            if (hook == true)
            {
                editor.KeyDown += kd;
                editor.KeyPress += kp;
                editor.TextChanged += tc;
                if (autoCompleteProvider != null)
                {
                    autoCompleteProvider.CommitChanges += acListCommit;
                }
            }
            else
            {
                // Unhook auto-parse simulator
                if (this.timer != null)
                {
                    var elapsed = new ElapsedEventHandler(OnTimerElapsed);
                    this.timer.Elapsed -= elapsed;
                    this.timer = null;
                }
            }
        }

        // When the user selects an item from auto-complete drop-down.
        private void OnAutoCompleteListCommitChanges(object sender, EventArgs e)
        {
            // A forced parse skips the parser's trigger check and produces no auto-complete, so
            // committing an item does not reopen the list.
            string editorSQL = Editor.Text;
            this.Parser.Parse(this.Editor, this.ErrorConsumer, editorSQL, true);
        }

        private void OnEditorTextChanged(object sender, SqlEditorTextChangedEventArgs e)
        {
            // The timestamp is set before the parse is requested. If Parse declines because an
            // earlier parse is still running, the timer can still force one later, as long as no
            // parse completion has cleared the timestamp in between.
            lastTextChanged = Ticks;
            StartStopTimer(true);

            string editorSQL = e.Text;
            this.Parser.Parse(this.Editor, this.ErrorConsumer, editorSQL);
        }

        private void OnEditorKeyDown(object sender, SqlEditorKeyDownEventArgs e)
        {
            lastKeyDown = e;
            if (this.AutoComplete != null)
            {
                // While the list is open, the provider sees the key first and its result becomes
                // e.Handled.
                if (this.AutoComplete.Provider.IsDroppedDown == true)
                {
                    e.Handled = this.AutoComplete.Provider.OnKeyDown(e.KeyCode, e.Modifiers);
                }
            }
        }

        private void OnEditorKeyPress(object sender, SqlEditorKeyPressEventArgs e)
        {
            if (this.AutoComplete != null)
            {
                // Key presses are forwarded only while the list is open, and no handled flag is
                // set.
                if (this.AutoComplete.Provider.IsDroppedDown == true)
                {
                    this.AutoComplete.Provider.OnKeyPress(e.Character);
                }
            }
        }

        // Because the black box API of the ISqlEditor implementation may omit OnEditorTextChanged events after a long pause express
        // -ly signalling the need for auto-complete, we simulate a very long delay so that this controller itself can verify that
        // Control has been given enough time (after the last text change) to render a parse and be confident that no finished
        // textchanged event will be fired along to signal a new fresh parse - and reset the auto-parse count-down.
        private void StartStopTimer(bool start)
        {
            // A latency of zero or less disables the timer completely; in that case even a stop
            // request returns without touching an existing timer.
            var lat = Editor.AutoParseLatency;
            if(lat.TotalMilliseconds <= 0)
            {
                return;
            }

            var elapsed = new ElapsedEventHandler(OnTimerElapsed);
            if (start == true)
            {
                // Starting always replaces the timer: any running one is stopped and detached
                // first, so only one timer is ever live.
                if (this.timer != null)
                {
                    this.StartStopTimer(false);
                }

                // The interval is the editor's latency in milliseconds, e.g. a 500 ms latency
                // fires Elapsed 500 ms after the last text change.
                this.timer = new Timer(lat.TotalMilliseconds);
                this.timer.Elapsed -= elapsed;
                this.timer.Elapsed += elapsed;
                this.timer.Start();
            }
            else
            {
                if (this.timer == null)
                {
                    return;
                }
                this.timer.Stop();
                this.timer.Elapsed -= elapsed;
                this.timer = null;                
            }
        }

        /// <summary>
        /// The timer is stopped first, so each start produces at most one check. Example: a change
        /// at 10,000 ms with a 1,000 ms latency, checked at 11,005 ms, gives diff 1,005 &gt; 1,000
        /// and forces a parse. A diff of exactly 1,000 does nothing, and the timer is not
        /// restarted.
        /// </summary>
        private void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            long latency = (long)Editor.AutoParseLatency.TotalMilliseconds;            
            this.StartStopTimer(false);
            long diff = Ticks - lastTextChanged;
            if (lastTextChanged > 0 && diff > latency)
            {
                // Reset so that the same change doesn't trigger another parse.
                lastTextChanged = 0;

                string editorSQL = Editor.Text;
                this.Parser.Parse(this.Editor, this.ErrorConsumer, editorSQL, true);
            }
        }

        /// <summary>
        /// Runs on the parser's worker thread after each completed parse. Clearing the timestamp
        /// stops the timer from parsing the same text again. A null Editor, as after Dispose, ends
        /// the call before auto-complete or the event.
        /// </summary>
        internal void OnAfterParse(bool success, ParseContext context, bool autoComplete)
        {
            lock (locker)
            {
                lastTextChanged = 0;
            }

            var editor = this.Editor;
            if (editor == null)
            {
                return;
            }

            // The parser passes autoComplete as true and a context only for unforced parses, so
            // forced parses never show the drop-down.
            if (autoComplete == true && context != null && this.AutoComplete != null)
            {
                string editorText = editor.Text;
                int editorCaretPosition = editor.CaretPosition;

                this.AutoComplete.Show(context, editorText, editorCaretPosition);
            }

            if (AfterParse != null)
            {
                // The editor's InvokeRequired is passed along with the success flag.
                AfterParseEventArgs e = new AfterParseEventArgs(success, editor.InvokeRequired);
                AfterParse(this, e);
            }
        }

        /// <summary>
        /// Converts DateTime.Now's 100-nanosecond ticks to milliseconds, so the result can be
        /// compared directly with the latency in milliseconds; TicksPerMillisecond is 10,000.
        /// </summary>
        internal static long Ticks
        {
            get
            {
                var ticks = System.DateTime.Now.Ticks;
                return ticks / TimeSpan.TicksPerMillisecond;
            }
        }

        /// <summary>
        /// Unhooks editor and provider events and drops the timer. Nulling Editor makes any parse
        /// still finishing return early from OnAfterParse.
        /// </summary>
        public void Dispose()
        {
            IAutoCompleteProvider autoCompleteProvider = this.AutoComplete != null ? this.AutoComplete.Provider : null;
            this.HookEvents(Editor, autoCompleteProvider, false);
            Editor = null;
            lastKeyDown = null;
        }

        /// <summary>
        /// Raised from the parser's worker thread after each completed parse.
        /// </summary>
        public event AfterParseHandler AfterParse;
    }
}
