/*
 * Builds a database connection string in a modal dialog, either for a SQL Server instance or for
 * an OLE DB database file, chosen by the adapter type passed to ShowMe. ShowMe picks which panel
 * to show, can prefill the fields by parsing an existing string, and then runs the dialog. Every
 * text edit enables Ok. Clicking Ok builds, but does not open, a connection and exposes its
 * ConnectionString. Server names come from the registry at once and from a network enumeration on
 * a background thread, whose UI updates are marshalled back through BeginInvoke. Database names
 * come from running sp_databases against the chosen server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using Infragistics.Olap.FlatData;

namespace Infragistics.Win.Design.Internal 
{
    /// <summary>
    /// Callers are expected to use ShowMe rather than ShowDialog directly, because only ShowMe sets
    /// AdapterType and decides which panel is visible.
    /// </summary>
    public class frmConnectionStringBuilder : Form
    {
        /// <summary>
        /// Written as the Provider keyword of every OLE DB connection string built by
        /// CreateOleDbConnection.
        /// </summary>
        private const string OLEDB_DATA_PROVIDER = "Microsoft.Jet.OLEDB.4.0";

        /// <summary>
        /// Holds designer-created components and is disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;
        private Panel pnlSql;
        private Label lblServerName;
        private ComboBox cboServerName;
        private Panel pnlOleDb;
        private ComboBox cboDatabaseSQL;
        private Label lblDatabaseSQL;
        private GroupBox grpLogonSQL;
        private Label lblPasswordSQL;
        private Label lblUsernameSQL;
        private TextBox txtPasswordSQL;
        private TextBox txtUsernameSQL;
        private RadioButton optSqlServer;
        private RadioButton optWindows;
        private Button cmdTestConnection;
        private Button cmdCancel;
        private Button cmdOk;
        private Button cmdDatabaseOLEDB;
        private TextBox txtDatabaseOLEDB;
        private Label lblDatabaseOLEDB;
        private GroupBox grpLogonOLEDB;
        private Label lblPasswordOLEDB;
        private Label lblUsernameOLEDB;
        private TextBox txtPasswordOLEDB;
        private TextBox txtUsernameOLEDB;

        /// <summary>
        /// InitializeComponent has to run first, because HookEvents and Localize both dereference
        /// the controls it creates.
        /// </summary>
        public frmConnectionStringBuilder()
        {
            InitializeComponent();
            this.HookEvents(true);
            this.Localize();
        }

        /// <summary>
        /// Replaces the designer's default texts with strings fetched by key through SR.GetString.
        /// The SQL and OLE DB user name and password labels share the same two keys.
        /// </summary>
        private void Localize()
        {
            this.Text = Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.Text");
            
            this.lblServerName.Text = Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.lblServerNameSQL.Text");
            this.lblUsernameSQL.Text = Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.lblUsername.Text");
            this.lblPasswordSQL.Text = Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.lblPassword.Text");
            this.grpLogonSQL.Text = Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.grpLogonSQL.Text");
            this.cmdOk.Text = Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.cmdOk.Text");
            this.cmdCancel.Text = Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.cmdCancel.Text");
            this.cmdTestConnection.Text = Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.cmdTestConnection.Text");

            this.grpLogonOLEDB.Text = Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.grpLogonOLEDB.Text");
            this.lblDatabaseOLEDB.Text = Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.lblDatabaseOLEDB.Text");
            this.lblUsernameOLEDB.Text = Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.lblUsername.Text");
            this.lblPasswordOLEDB.Text = Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.lblPassword.Text");
        }

        /// <summary>
        /// Set by ShowMe before the dialog opens. It selects the SQL or Jet branch in
        /// CreateConnection, TestConnection and InitializeFrom. With any other value,
        /// CreateConnection returns null.
        /// </summary>
        private FlatDataSourceAdapterType AdapterType { get; set; }

        /// <summary>
        /// Detaches the event handlers as well, so no handler runs on controls that are being
        /// disposed.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }

                this.HookEvents(false);
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Returns the normal label text, or the text keyed with a ".Populating" suffix while the
        /// server enumeration runs.
        /// </summary>
        private static string GetServerNameLabelText( bool populating )
        {
            if (populating == false)
                return Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.lblServerNameSQL.Text");
            else
                return Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.lblServerNameSQL.Text.Populating");
        }

        /// <summary>
        /// Called from the enumeration thread. When the label belongs to another thread,
        /// BeginInvoke posts the update to the UI thread without waiting, so the worker is not
        /// blocked. Otherwise the update is applied directly.
        /// </summary>
        internal void SetServerNameLabelText(bool populating)
        {
            string value = frmConnectionStringBuilder.GetServerNameLabelText(populating);
            if (this.lblServerName.InvokeRequired)
                this.lblServerName.BeginInvoke(new StringDelegate(this.SetServerNameLabelText_Async), new object[] { value });
            else
                this.SetServerNameLabelText_Async(value);
        }

        private void SetServerNameLabelText_Async(string value)
        {
            this.lblServerName.Text = value;
        }

        /// <summary>
        /// Same marshalling pattern as SetServerNameLabelText, applied to the server combo box
        /// cursor.
        /// </summary>
        internal void SetServerNameComboBoxCursor(Cursor value)
        {
            if (this.cboServerName.InvokeRequired)
                this.cboServerName.BeginInvoke(new CursorDelegate(this.SetServerNameComboBoxCursor_Async), new object[] { value });
            else
                this.SetServerNameComboBoxCursor_Async(value);
        }

        private void SetServerNameComboBoxCursor_Async(Cursor value)
        {
            this.cboServerName.Cursor = value;
        }
        
        /// <summary>
        /// Assigned only when Ok is clicked. It is empty when no connection could be built, for
        /// example when the server name is blank.
        /// </summary>
        public string ConnectionString { get; private set; }

        /// <summary>
        /// Every handler is removed before it is added, so a repeated HookEvents(true) leaves each
        /// handler attached once. HookEvents(false) only detaches them.
        /// </summary>
        private void HookEvents(bool hook)
        {
            this.HookChanged( hook );

            this.cboServerName.DropDown -= this.cboServerName_DropDown;
            this.optWindows.CheckedChanged -= this.OnRadioButtonCheckedChanged;
            this.optSqlServer.CheckedChanged -= this.OnRadioButtonCheckedChanged;
            this.cboDatabaseSQL.DropDown -= this.cboDatabaseSQL_DropDown;
            this.cmdOk.Click -= this.OnButtonClick;
            this.cmdCancel.Click -= this.OnButtonClick;
            this.cmdTestConnection.Click -= this.OnButtonClick;
            this.cmdDatabaseOLEDB.Click -= this.OnButtonClick;

            if ( hook )
            {
                this.cboServerName.DropDown += this.cboServerName_DropDown;
                this.optWindows.CheckedChanged += this.OnRadioButtonCheckedChanged;
                this.optSqlServer.CheckedChanged += this.OnRadioButtonCheckedChanged;
                this.cboDatabaseSQL.DropDown += this.cboDatabaseSQL_DropDown;
                this.cmdOk.Click += this.OnButtonClick;
                this.cmdCancel.Click += this.OnButtonClick;
                this.cmdTestConnection.Click += this.OnButtonClick;
                this.cmdDatabaseOLEDB.Click += this.OnButtonClick;
            }
        }

        /// <summary>
        /// Uses the same remove-then-add pattern for the TextChanged events that drive
        /// OnValueChanged.
        /// </summary>
        private void HookChanged(bool hook)
        {
            this.cboServerName.TextChanged -= this.OnValueChanged;
            this.cboDatabaseSQL.TextChanged -= this.OnValueChanged;
            this.txtUsernameSQL.TextChanged -= this.OnValueChanged;
            this.txtPasswordSQL.TextChanged -= this.OnValueChanged;
            this.txtUsernameOLEDB.TextChanged -= this.OnValueChanged;
            this.txtPasswordOLEDB.TextChanged -= this.OnValueChanged;
            this.txtDatabaseOLEDB.TextChanged -= this.OnValueChanged;

            if ( hook )
            {
                this.cboServerName.TextChanged += this.OnValueChanged;
                this.cboDatabaseSQL.TextChanged += this.OnValueChanged;
                this.txtUsernameSQL.TextChanged += this.OnValueChanged;
                this.txtPasswordSQL.TextChanged += this.OnValueChanged;
                this.txtUsernameOLEDB.TextChanged += this.OnValueChanged;
                this.txtPasswordOLEDB.TextChanged += this.OnValueChanged;
                this.txtDatabaseOLEDB.TextChanged += this.OnValueChanged;
            }
        }

        /// <summary>
        /// One handler serves all four buttons and dispatches on sender. Enter and Esc also arrive
        /// here, because the form's AcceptButton and CancelButton are cmdOk and cmdCancel.
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            if (sender == cmdOk || sender == cmdCancel)
            {
                if (sender == this.cmdOk)
                {
                    Exception exception = null;
                    // The connection is only constructed here, not opened, so Ok does not check
                    // that the server is reachable. The exception from construction is discarded,
                    // and a null connection turns the result into Cancel with an empty
                    // ConnectionString.
                    IDbConnection connection = this.CreateConnection( out exception, this.cboDatabaseSQL.Text );
                    this.ConnectionString = connection != null ? connection.ConnectionString : string.Empty;
                    this.DialogResult = (connection != null) ? DialogResult.OK : DialogResult.Cancel;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }

                // DialogResult is set before Close, so ShowDialog in ShowMe returns the value
                // chosen above.
                this.Close();
            }
            else if (sender == cmdTestConnection)
            {
                this.TestConnection();
            }
            else if (sender == cmdDatabaseOLEDB)
            {
                // Puts the chosen file path into the database text box, which raises TextChanged
                // and enables Ok.
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Multiselect = false;
                    dlg.Title = Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.OpenFileDialog.Title");
                    dlg.Filter = Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.OpenFileDialog.Filter");
                    dlg.DefaultExt = "*.mdb";
                    if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.txtDatabaseOLEDB.Text = dlg.FileName;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a connection for the current adapter type, opens it once and disposes it. It
        /// reports the failure text plus the exception message, or a success message. The return
        /// value is true only when a connection was both built and opened.
        /// </summary>
        private bool TestConnection()
        {
            Exception testException = null;

            IDbConnection testConnection = null;
            switch (this.AdapterType)
            {
                case FlatDataSourceAdapterType.SQL:
                    testConnection = this.CreateSqlConnection( out testException, this.cboDatabaseSQL.Text );
                    break;
                case FlatDataSourceAdapterType.Jet:

                    testConnection = this.CreateOleDbConnection(out testException);
                    break;
            }

            // Opening is attempted only when construction succeeded, so an empty server name or an
            // empty file name is reported without any network access.
            if (testException == null && testConnection != null)
            {
                OpenConnection( testConnection, out testException );
                testConnection.Dispose();
            }

            // The message has the failure line, a blank line, and then the exception text.
            if (testException != null)
            {
                StringBuilder testMessage = new StringBuilder();

                testMessage.AppendLine( Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.TestConnection.Failure") );
                testMessage.AppendLine();
                testMessage.AppendLine( testException.Message );

                MessageBox.Show(this, testMessage.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(this, Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.TestConnection.Success"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return testConnection != null && testException == null;
        }

        /// <summary>
        /// Turns an exception thrown by Open into an out value. TestConnection ignores the returned
        /// bool and checks only the exception.
        /// </summary>
        private static bool OpenConnection( IDbConnection connection, out Exception exception )
        {
            exception = null;

            try
            {
                connection.Open();
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return false;
        }

        /// <summary>
        /// The SQL user name and password fields are enabled only when the event was raised by
        /// optSqlServer. The handler then also enables Ok.
        /// </summary>
        private void OnRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            bool enable = sender == optSqlServer;

            this.lblUsernameSQL.Enabled = enable;
            this.lblPasswordSQL.Enabled = enable;
            this.txtUsernameSQL.Enabled = enable;
            this.txtPasswordSQL.Enabled = enable;

            this.OnValueChanged(sender, e);
        }

        /// <summary>
        /// Every hooked control passes itself as sender, so any edit or authentication switch
        /// enables Ok. ShowMe disables it again at the start of each showing.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            this.cmdOk.Enabled = sender != null;
        }

        /// <summary>
        /// The order matters. The adapter type is set first because InitializeFrom branches on it.
        /// Ok and both panels are reset before the optional prefill, and only then is the matching
        /// panel shown. The return value is the dialog's ShowDialog result.
        /// </summary>
        public DialogResult ShowMe( FlatDataSourceAdapterType adapterType, IWin32Window owner = null, string connectionString = null )
        {
            this.AdapterType = adapterType;

            this.cmdOk.Enabled = false;
            this.pnlSql.Visible = false;
            this.pnlOleDb.Visible = false;

            // Windows authentication is the default, so InitializeFrom can switch to SQL
            // authentication when the parsed string has Integrated Security false.
            this.optWindows.Checked = true;
            
            // Handlers are already hooked at this point, so the texts that InitializeFrom sets
            // raise TextChanged and enable Ok for a prefilled dialog.
            if ( string.IsNullOrEmpty( connectionString ) == false )
                this.InitializeFrom( connectionString );

            switch (adapterType)
            {
                case FlatDataSourceAdapterType.SQL:
                    this.pnlSql.Visible = true;
                    break;
                case FlatDataSourceAdapterType.Jet:
                    // The designer places the OLE DB panel below the buttons, so it takes the SQL
                    // panel's bounds before being shown.
                    this.pnlOleDb.Location = this.pnlSql.Location;
                    this.pnlOleDb.Size = this.pnlSql.Size;
                    this.pnlOleDb.Visible = true;
                    break;
            }

            DialogResult result = this.ShowDialog();
            return result;
        }

        /// <summary>
        /// Copies the parts of an existing connection string into the fields. Any parse or lookup
        /// error is swallowed, so the fields keep whatever was set before the failure.
        /// </summary>
        private void InitializeFrom(string connectionString)
        {
            try
            {
                switch (this.AdapterType)
                {
                    case FlatDataSourceAdapterType.SQL:
                        SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder(connectionString);
                        this.cboServerName.Text = sqlBuilder.DataSource;
                        this.cboDatabaseSQL.Text = sqlBuilder.InitialCatalog;
                        this.txtUsernameSQL.Text = sqlBuilder.UserID;
                        this.txtPasswordSQL.Text = sqlBuilder.Password;
                        
                        // Maps the Integrated Security flag onto the two radio buttons. Their
                        // CheckedChanged events update which credential fields are enabled.
                        if (sqlBuilder.IntegratedSecurity)
                            optWindows.Checked = true;
                        else
                            optSqlServer.Checked = true;

                        break;
                    case FlatDataSourceAdapterType.Jet:
                        OleDbConnectionStringBuilder oleBuilder = new OleDbConnectionStringBuilder(connectionString);
                        
                        this.txtDatabaseOLEDB.Text = oleBuilder.DataSource;
                        // Key lookups on a connection string builder ignore case, so these find
                        // the "Username" and "Password" entries that CreateOleDbConnection adds.
                        this.txtUsernameOLEDB.Text = oleBuilder.ContainsKey("username") ? oleBuilder["username"] as string : string.Empty;
                        this.txtPasswordOLEDB.Text = oleBuilder.ContainsKey("password") ? oleBuilder["password"] as string : string.Empty;
                        break;
                }
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Runs on every drop-down, but PopulateServersComboBox returns at once after the first
        /// run.
        /// </summary>
        private void cboServerName_DropDown(object sender, EventArgs e)
        {
            this.PopulateServersComboBox(false);
        }

        /// <summary>
        /// Remembers which server the database list was filled for. PopulateDatabaseComboBox also
        /// stores this on success.
        /// </summary>
        private void cboDatabaseSQL_DropDown(object sender, EventArgs e)
        {
            bool result = this.PopulateDatabaseComboBox(this.cboServerName.Text);

            if (result == true)
                this.cboDatabaseSQL.Tag = this.cboServerName.Text;
        }

        /// <summary>
        /// The combo box Tag serves as an "already populated" flag. Local instances are added
        /// synchronously from the registry. For example, instance SQLEXPRESS on machine BOX1 gives
        /// "BOX1\SQLEXPRESS". Network servers are added later by a background thread.
        /// </summary>
        private void PopulateServersComboBox(bool force = false)
        {
            // if already populated and we are not forcing a repopulate, stop
            if (this.cboServerName.Tag != null && force == false)
                return;

            // The flag is set before the enumeration starts, so later drop-downs neither restart
            // it nor retry it if it finds nothing.
            this.cboServerName.Tag = true;
            this.cboServerName.Items.Clear();

            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Microsoft SQL Server");

            // The InstalledInstances value is read as a string array. When the key or the value is
            // missing, no local entries are added.
            string[] localInstances = key != null ? key.GetValue("InstalledInstances") as string[] : null;
            if (localInstances != null)
            {
                foreach (string instance in localInstances)
                {
                    this.cboServerName.Items.Add(string.Format("{0}\\{1}", Environment.MachineName, instance));
                }
            }

            // The worker can outlive the dialog. These two exceptions come from marshalling calls
            // made after the form or its handle is gone, and they are swallowed so that the thread
            // simply ends.
            ThreadStart ts = new ThreadStart(() =>
            {
                try
                {
                    this.PopulateServersComboBox_Async();
                }
                catch (ObjectDisposedException)
                {
                    // the dialog was closed while enumerating
                }
                catch (InvalidOperationException)
                {
                    // the dialog's window handle is gone
                }
            });
            Thread populate = new Thread(ts);
            // As a background thread, it does not keep the process alive if the designer closes
            // while the enumeration is blocked.
            populate.IsBackground = true;
            populate.Start();
        }

        /// <summary>
        /// Runs on the worker thread, and every UI change is marshalled. The finally block restores
        /// the cursor and the label even when the enumeration returns early or throws.
        /// </summary>
        private void PopulateServersComboBox_Async()
        {
            try
            {
                this.SetServerNameComboBoxCursor(Cursors.AppStarting);
                this.SetServerNameLabelText(true);

                string localMachineName = Environment.MachineName;

                // Blocks while the network is queried. That is why this runs off the UI thread.
                DataTable sqlSources = SqlDataSourceEnumerator.Instance.GetDataSources();
                if (sqlSources == null || sqlSources.Rows.Count == 0)
                    return;

                List<string> itemsToAdd = new List<string>(sqlSources.Rows.Count);
                foreach (DataRow row in sqlSources.Rows)
                {
                    string serverName = row["ServerName"] as string;
                    // Rows for the local machine are skipped, because its instances were already
                    // listed from the registry.
                    if (string.Equals(serverName, localMachineName, StringComparison.InvariantCultureIgnoreCase))
                        continue;

                    // A row with no instance name is a default instance and is listed by server
                    // name alone. Server X with instance Y is listed as "X\Y".
                    string instanceName = row["InstanceName"] as string;
                    if (string.IsNullOrEmpty(instanceName))
                        itemsToAdd.Add(serverName);
                    else
                        itemsToAdd.Add(string.Format("{0}\\{1}", serverName, instanceName));
                }

                // Items are added in one batch on the UI thread, appended after the local
                // instances.
                this.cboServerName.BeginInvoke(new AddItemsDelegate(this.AddItems_Async), new object[] { itemsToAdd.ToArray() });
            }
            finally
            {
                this.SetServerNameComboBoxCursor(Cursors.Default);
                this.SetServerNameLabelText(false);
            }
            
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke.
        /// </summary>
        private void AddItems_Async(string[] items)
        {
            this.cboServerName.Items.AddRange(items);
            this.cboServerName.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills the database list from sp_databases on the given server, reading the first column
        /// of each row. The result is cached per server name, compared without regard to case. It
        /// returns false for an empty name, a connection that cannot be built, or a failed open. It
        /// runs synchronously on the UI thread, so the drop-down waits for the connection.
        /// </summary>
        private bool PopulateDatabaseComboBox( string serverName )
        {
            if (string.IsNullOrEmpty( serverName ) == true )
                return false;

            // if the list was already filled for this server, don't refresh the data
            string lastPopulatedServerName = this.cboDatabaseSQL.Tag as string;
            if (string.IsNullOrEmpty(lastPopulatedServerName) == false && 
                 string.Equals( lastPopulatedServerName, serverName, StringComparison.InvariantCultureIgnoreCase ) == true )
            {
                return true;
            }

            // The list is cleared before the connection attempt, so a failed attempt leaves it
            // empty.
            this.cboDatabaseSQL.Items.Clear();

            Exception exception = null;

            // No database name is passed, so the connection has no Initial Catalog and can run
            // sp_databases on the server alone.
            using (SqlConnection databaselessConnection = this.CreateSqlConnection( out exception ))          
            {
                if (databaselessConnection == null)
                    return false;

                try
                {
                    databaselessConnection.Open();
                }
                catch (Exception)
                {
                    // if we can't connect, gracefully tiptoe away
                    return false;
                }

                using (SqlCommand sqlCommand = new SqlCommand())
                {                    
                    sqlCommand.Connection = databaselessConnection;
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandText = "sp_databases";

                    try
                    {
                        this.cboDatabaseSQL.Cursor = Cursors.AppStarting;

                        // The cursor is reset in finally even if the query throws, but such an
                        // exception still propagates out of this method.
                        using (SqlDataReader reader = sqlCommand.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                this.cboDatabaseSQL.Items.Add(reader.GetString(0));
                            }
                        }
                    }
                    finally
                    {
                        this.cboDatabaseSQL.Cursor = Cursors.Default;
                    }
                }

                // The server name is cached only after a successful read, so a failed server is
                // retried on the next drop-down.
                this.cboDatabaseSQL.Tag = serverName;
                return true;
            }
        }

        /// <summary>
        /// Dispatches on AdapterType. Failures come back as the out exception with a null result
        /// instead of being thrown.
        /// </summary>
        private IDbConnection CreateConnection(out Exception exception, string dbName = null)
        {
            exception = null;

            switch (this.AdapterType)
            {
                case FlatDataSourceAdapterType.SQL:
                    return this.CreateSqlConnection(out exception, dbName);
                case FlatDataSourceAdapterType.Jet:
                    return this.CreateOleDbConnection(out exception);
                default:
                    return null;
            }            
        }

        /// <summary>
        /// Reads the server, authentication and credential fields. A blank server name gives a
        /// descriptive exception and null. For example, server "BOX1\SQLEXPRESS" with Windows
        /// authentication produces "Data Source=BOX1\SQLEXPRESS;Integrated Security=True".
        /// </summary>
        private SqlConnection CreateSqlConnection( out Exception exception, string dbName = null )
        {
            exception = null;
            SqlConnection sqlConnection = null;

            if (string.IsNullOrEmpty(this.cboServerName.Text))
            {
                exception = new Exception(Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.TestConnection.ServerNameEmpty"));
                return null;
            }

            try
            {
                SqlConnectionStringBuilder builder = null;
                builder = new SqlConnectionStringBuilder();

                builder.DataSource = this.cboServerName.Text;
                
                if (this.optSqlServer.Checked)
                {
                    builder.IntegratedSecurity = false;
                    builder.UserID = this.txtUsernameSQL.Text;
                    builder.Password = this.txtPasswordSQL.Text;
                }
                else
                {
                    builder.IntegratedSecurity = true;
                }

                // A non-empty dbName only switches the catalog on. The catalog value itself is
                // read from the database combo box text.
                if (string.IsNullOrEmpty(dbName) == false)
                    builder.InitialCatalog = this.cboDatabaseSQL.Text;

                sqlConnection = new SqlConnection(builder.ConnectionString);
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            
            return sqlConnection;
        }

        /// <summary>
        /// Builds the provider and file-path string. Username and Password are added only when
        /// non-empty, so a file with no credentials yields only Provider and Data Source. An empty
        /// path gives a descriptive exception and null.
        /// </summary>
        private OleDbConnection CreateOleDbConnection( out Exception exception)
        {
            exception = null;
            OleDbConnection sqlConnection = null;

            if (this.txtDatabaseOLEDB.TextLength == 0)
            {
                exception = new Exception(Infragistics.Shared.SR.GetString("frmConnectionStringBuilder.TestConnection.DatabaseFileEmpty"));
                return null;
            }

            try
            {
                OleDbConnectionStringBuilder builder = null;
                builder = new OleDbConnectionStringBuilder();

                builder.Provider = OLEDB_DATA_PROVIDER;
                builder.DataSource = this.txtDatabaseOLEDB.Text;

                var username = this.txtUsernameOLEDB.Text;
                var password = this.txtPasswordOLEDB.Text;

                if (!string.IsNullOrEmpty(username))
                    builder.Add("Username", username);

                if (!string.IsNullOrEmpty(password))
                    builder.Add("Password", password);

                sqlConnection = new OleDbConnection(builder.ConnectionString);
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return sqlConnection;
        }

        /// <summary>
        /// Designer layout. Both panels start visible here, and ShowMe hides the one that does not
        /// apply. The OLE DB panel is positioned off to the side until ShowMe moves it.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSql = new Panel();
            this.cboDatabaseSQL = new ComboBox();
            this.lblDatabaseSQL = new Label();
            this.grpLogonSQL = new GroupBox();
            this.lblPasswordSQL = new Label();
            this.lblUsernameSQL = new Label();
            this.txtPasswordSQL = new TextBox();
            this.txtUsernameSQL = new TextBox();
            this.optSqlServer = new RadioButton();
            this.optWindows = new RadioButton();
            this.lblServerName = new Label();
            this.cboServerName = new ComboBox();
            this.pnlOleDb = new Panel();
            this.cmdDatabaseOLEDB = new Button();
            this.txtDatabaseOLEDB = new TextBox();
            this.lblDatabaseOLEDB = new Label();
            this.grpLogonOLEDB = new GroupBox();
            this.lblPasswordOLEDB = new Label();
            this.lblUsernameOLEDB = new Label();
            this.txtPasswordOLEDB = new TextBox();
            this.txtUsernameOLEDB = new TextBox();
            this.cmdTestConnection = new Button();
            this.cmdCancel = new Button();
            this.cmdOk = new Button();
            this.pnlSql.SuspendLayout();
            this.grpLogonSQL.SuspendLayout();
            this.pnlOleDb.SuspendLayout();
            this.grpLogonOLEDB.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSql
            // 
            this.pnlSql.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlSql.Controls.Add(this.cboDatabaseSQL);
            this.pnlSql.Controls.Add(this.lblDatabaseSQL);
            this.pnlSql.Controls.Add(this.grpLogonSQL);
            this.pnlSql.Controls.Add(this.lblServerName);
            this.pnlSql.Controls.Add(this.cboServerName);
            this.pnlSql.Location = new Point(12, 12);
            this.pnlSql.Name = "pnlSql";
            this.pnlSql.Size = new Size(360, 263);
            this.pnlSql.TabIndex = 0;
            // 
            // cboDatabaseSQL
            // 
            this.cboDatabaseSQL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cboDatabaseSQL.FormattingEnabled = true;
            this.cboDatabaseSQL.Location = new Point(6, 200);
            this.cboDatabaseSQL.Name = "cboDatabaseSQL";
            this.cboDatabaseSQL.Size = new Size(351, 21);
            this.cboDatabaseSQL.TabIndex = 4;
            // 
            // lblDatabaseSQL
            // 
            this.lblDatabaseSQL.AutoSize = true;
            this.lblDatabaseSQL.Location = new Point(3, 184);
            this.lblDatabaseSQL.Name = "lblDatabaseSQL";
            this.lblDatabaseSQL.Size = new Size(164, 13);
            this.lblDatabaseSQL.TabIndex = 3;
            this.lblDatabaseSQL.Text = "Select or enter a &database name:";
            // 
            // grpLogonSQL
            // 
            this.grpLogonSQL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpLogonSQL.Controls.Add(this.lblPasswordSQL);
            this.grpLogonSQL.Controls.Add(this.lblUsernameSQL);
            this.grpLogonSQL.Controls.Add(this.txtPasswordSQL);
            this.grpLogonSQL.Controls.Add(this.txtUsernameSQL);
            this.grpLogonSQL.Controls.Add(this.optSqlServer);
            this.grpLogonSQL.Controls.Add(this.optWindows);
            this.grpLogonSQL.Location = new Point(6, 45);
            this.grpLogonSQL.Name = "grpLogonSQL";
            this.grpLogonSQL.Size = new Size(351, 126);
            this.grpLogonSQL.TabIndex = 2;
            this.grpLogonSQL.TabStop = false;
            this.grpLogonSQL.Text = "Log on to the server";
            // 
            // lblPasswordSQL
            // 
            this.lblPasswordSQL.Location = new Point(33, 98);
            this.lblPasswordSQL.Name = "lblPasswordSQL";
            this.lblPasswordSQL.Size = new Size(79, 17);
            this.lblPasswordSQL.TabIndex = 4;
            this.lblPasswordSQL.Text = "&Password";
            this.lblPasswordSQL.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblUsernameSQL
            // 
            this.lblUsernameSQL.Location = new Point(33, 72);
            this.lblUsernameSQL.Name = "lblUsernameSQL";
            this.lblUsernameSQL.Size = new Size(79, 17);
            this.lblUsernameSQL.TabIndex = 2;
            this.lblUsernameSQL.Text = "&User name:";
            this.lblUsernameSQL.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtPasswordSQL
            // 
            this.txtPasswordSQL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPasswordSQL.Location = new Point(118, 95);
            this.txtPasswordSQL.Name = "txtPasswordSQL";
            this.txtPasswordSQL.Size = new Size(218, 20);
            this.txtPasswordSQL.TabIndex = 5;
            // 
            // txtUsernameSQL
            // 
            this.txtUsernameSQL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUsernameSQL.Location = new Point(118, 69);
            this.txtUsernameSQL.Name = "txtUsernameSQL";
            this.txtUsernameSQL.Size = new Size(218, 20);
            this.txtUsernameSQL.TabIndex = 3;
            // 
            // optSqlServer
            // 
            this.optSqlServer.AutoSize = true;
            this.optSqlServer.Location = new Point(15, 42);
            this.optSqlServer.Name = "optSqlServer";
            this.optSqlServer.Size = new Size(173, 17);
            this.optSqlServer.TabIndex = 1;
            this.optSqlServer.TabStop = true;
            this.optSqlServer.Text = "Use S&QL Server Authentication";
            this.optSqlServer.UseVisualStyleBackColor = true;
            // 
            // optWindows
            // 
            this.optWindows.AutoSize = true;
            this.optWindows.Location = new Point(15, 19);
            this.optWindows.Name = "optWindows";
            this.optWindows.Size = new Size(162, 17);
            this.optWindows.TabIndex = 0;
            this.optWindows.TabStop = true;
            this.optWindows.Text = "Use &Windows Authentication";
            this.optWindows.UseVisualStyleBackColor = true;
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Location = new Point(3, 2);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new Size(70, 13);
            this.lblServerName.TabIndex = 0;
            this.lblServerName.Text = "S&erver name:";
            // 
            // cboServerName
            // 
            this.cboServerName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cboServerName.FormattingEnabled = true;
            this.cboServerName.Location = new Point(6, 18);
            this.cboServerName.Name = "cboServerName";
            this.cboServerName.Size = new Size(351, 21);
            this.cboServerName.TabIndex = 1;
            // 
            // pnlOleDb
            // 
            this.pnlOleDb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlOleDb.Controls.Add(this.cmdDatabaseOLEDB);
            this.pnlOleDb.Controls.Add(this.txtDatabaseOLEDB);
            this.pnlOleDb.Controls.Add(this.lblDatabaseOLEDB);
            this.pnlOleDb.Controls.Add(this.grpLogonOLEDB);
            this.pnlOleDb.Location = new Point(146, 284);
            this.pnlOleDb.Name = "pnlOleDb";
            this.pnlOleDb.Size = new Size(299, 166);
            this.pnlOleDb.TabIndex = 3;
            // 
            // cmdDatabaseOLEDB
            // 
            this.cmdDatabaseOLEDB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdDatabaseOLEDB.Location = new Point(264, 27);
            this.cmdDatabaseOLEDB.Name = "cmdDatabaseOLEDB";
            this.cmdDatabaseOLEDB.Size = new Size(28, 23);
            this.cmdDatabaseOLEDB.TabIndex = 2;
            this.cmdDatabaseOLEDB.Text = "...";
            this.cmdDatabaseOLEDB.UseVisualStyleBackColor = true;
            // 
            // txtDatabaseOLEDB
            // 
            this.txtDatabaseOLEDB.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDatabaseOLEDB.Location = new Point(6, 29);
            this.txtDatabaseOLEDB.Name = "txtDatabaseOLEDB";
            this.txtDatabaseOLEDB.Size = new Size(252, 20);
            this.txtDatabaseOLEDB.TabIndex = 1;
            // 
            // lblDatabaseOLEDB
            // 
            this.lblDatabaseOLEDB.Location = new Point(3, 9);
            this.lblDatabaseOLEDB.Name = "lblDatabaseOLEDB";
            this.lblDatabaseOLEDB.Size = new Size(142, 17);
            this.lblDatabaseOLEDB.TabIndex = 0;
            this.lblDatabaseOLEDB.Text = "&Database file name:";
            this.lblDatabaseOLEDB.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // grpLogonOLEDB
            // 
            this.grpLogonOLEDB.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpLogonOLEDB.Controls.Add(this.lblPasswordOLEDB);
            this.grpLogonOLEDB.Controls.Add(this.lblUsernameOLEDB);
            this.grpLogonOLEDB.Controls.Add(this.txtPasswordOLEDB);
            this.grpLogonOLEDB.Controls.Add(this.txtUsernameOLEDB);
            this.grpLogonOLEDB.Location = new Point(6, 68);
            this.grpLogonOLEDB.Name = "grpLogonOLEDB";
            this.grpLogonOLEDB.Size = new Size(290, 76);
            this.grpLogonOLEDB.TabIndex = 3;
            this.grpLogonOLEDB.TabStop = false;
            this.grpLogonOLEDB.Text = "Log on to the database";
            // 
            // lblPasswordOLEDB
            // 
            this.lblPasswordOLEDB.Location = new Point(14, 48);
            this.lblPasswordOLEDB.Name = "lblPasswordOLEDB";
            this.lblPasswordOLEDB.Size = new Size(79, 17);
            this.lblPasswordOLEDB.TabIndex = 2;
            this.lblPasswordOLEDB.Text = "&Password";
            this.lblPasswordOLEDB.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblUsernameOLEDB
            // 
            this.lblUsernameOLEDB.Location = new Point(14, 22);
            this.lblUsernameOLEDB.Name = "lblUsernameOLEDB";
            this.lblUsernameOLEDB.Size = new Size(79, 17);
            this.lblUsernameOLEDB.TabIndex = 0;
            this.lblUsernameOLEDB.Text = "&User name:";
            this.lblUsernameOLEDB.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtPasswordOLEDB
            // 
            this.txtPasswordOLEDB.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPasswordOLEDB.Location = new Point(99, 45);
            this.txtPasswordOLEDB.Name = "txtPasswordOLEDB";
            this.txtPasswordOLEDB.Size = new Size(180, 20);
            this.txtPasswordOLEDB.TabIndex = 3;
            // 
            // txtUsernameOLEDB
            // 
            this.txtUsernameOLEDB.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUsernameOLEDB.Location = new Point(99, 21);
            this.txtUsernameOLEDB.Name = "txtUsernameOLEDB";
            this.txtUsernameOLEDB.Size = new Size(180, 20);
            this.txtUsernameOLEDB.TabIndex = 1;
            // 
            // cmdTestConnection
            // 
            this.cmdTestConnection.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cmdTestConnection.Location = new Point(12, 284);
            this.cmdTestConnection.Name = "cmdTestConnection";
            this.cmdTestConnection.Size = new Size(128, 23);
            this.cmdTestConnection.TabIndex = 1;
            this.cmdTestConnection.Text = "&Test Connection";
            this.cmdTestConnection.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdCancel.Location = new Point(297, 284);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOk.Location = new Point(216, 284);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(75, 23);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            // 
            // frmConnectionStringBuilder
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(384, 319);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdTestConnection);
            this.Controls.Add(this.pnlSql);
            this.Controls.Add(this.pnlOleDb);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 350);
            this.Name = "frmConnectionStringBuilder";
            this.Text = "frmConnectionStringBuilder";
            this.pnlSql.ResumeLayout(false);
            this.pnlSql.PerformLayout();
            this.grpLogonSQL.ResumeLayout(false);
            this.grpLogonSQL.PerformLayout();
            this.pnlOleDb.ResumeLayout(false);
            this.pnlOleDb.PerformLayout();
            this.grpLogonOLEDB.ResumeLayout(false);
            this.grpLogonOLEDB.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The three delegate types let BeginInvoke marshal worker-thread updates to the matching
        /// UI-thread methods.
        /// </summary>
        private delegate void AddItemsDelegate(string[] items);

        private delegate void CursorDelegate(Cursor value);

        private delegate void StringDelegate(string value);
    }
}
