/*
 * A settings panel for a pivot grid data source built from a relational query. The user picks a
 * provider and connection string, writes a SQL query, and lists comma-separated axis members for
 * columns, filters, measures and rows, plus cube and dimension names. Every text or selection
 * change goes through a small set of shared handlers. These handlers enable the browse buttons,
 * raise ValueChanged, and open the connection builder, the SQL editor or the axis member selector.
 * Running the query goes through GetConnection, which keeps the last adapter and its column list
 * in fields that the axis buttons reuse. Connection strings are remembered in a registry key as
 * "[Provider].connectionString" values: they are loaded when the control is built and added when
 * the connection box loses focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.Design.WinPivotGrid
{
    using Infragistics.Olap.FlatData;
    using Infragistics.Olap.FlatData.Adapters;
    using Infragistics.Win.Design.Internal;
    using Infragistics.Win.Design.SqlEditor;
    using Infragistics.Win.UltraWinToolTip;
    using Microsoft.Win32;

    internal partial class FlatDataSourceDesigner : UserControl
    {
        #region Constants
        /// <summary>
        /// Dimension name given to the axis selector for the measures axis, in place of the user's
        /// dimension name.
        /// </summary>
        private const string MEASURES_NAME = "Measures";
        /// <summary>
        /// Registry path under the local machine hive. Each string value under it holds one
        /// remembered connection string, prefixed with its provider name in brackets.
        /// </summary>
        private const string REG_KEY_MRU = @"Software\Infragistics\UltraWinPivotGrid\DataSourceDesigner\ConnectionStringMRU";
        #endregion //Constants

        #region Private Variables
        /// <summary>
        /// Column list from the last caching GetConnection call. It is null before any query has
        /// run, after a failed connection, and after Initialize clears it.
        /// </summary>
        private IList<ColumnDescriptor> columns;
        /// <summary>
        /// Adapter kept by a caching GetConnection call. The control owns it and disposes it when a
        /// different adapter replaces it, and in Dispose.
        /// </summary>
        private FlatDataSourceAdapterBase currentConnection;
        /// <summary>
        /// Registered with the components container, so disposing components also releases it.
        /// </summary>
        private UltraToolTipManager toolTipManager;
        #endregion //Private Variables

        #region Constructor
        public FlatDataSourceDesigner()
        {
            // The child controls must exist before anything below touches them.
            this.InitializeComponent();

            // The provider list is filled before HookEvents, so its SelectedIndex of 0 is set
            // while no handler is attached and does not run Reset or raise ValueChanged.
            this.PopulateDataSourceComboBox();
            this.PopulateConnectionStringComboBox();
            this.HookEvents(true);

            // Each axis browse button carries its text box in Tag. OnButtonClick writes the
            // selector result through Tag, and ParseHierarchyNames reads the current members
            // through it.
            this.cmdColumns.Tag = this.txtColumns;
            this.cmdFilters.Tag = this.txtFilters;
            this.cmdMeasures.Tag = this.txtMeasures;
            this.cmdRows.Tag = this.txtRows;

            // Every browse button except the connection builder starts disabled. OnTextChanged
            // enables the query editor once a connection string exists, and the axis buttons once
            // the query returns at least one column.
            this.cmdQueryString.Enabled = false;
            this.cmdColumns.Enabled = false;
            this.cmdFilters.Enabled = false;
            this.cmdMeasures.Enabled = false;
            this.cmdRows.Enabled = false;

            this.SetToolTips();
        }

        /// <summary>
        /// Builds balloon tooltips from localized resource strings. One info object is shared by a
        /// label and its input, so hovering either one shows the same help.
        /// </summary>
        private void SetToolTips()
        {
            this.toolTipManager = new UltraToolTipManager(components);
            this.toolTipManager.DisplayStyle = ToolTipDisplayStyle.BalloonTip;
            this.toolTipManager.AutoPopDelay = 10000;

            UltraToolTipInfo toolTipInfo = null;
            toolTipInfo = new UltraToolTipInfo();
            toolTipInfo.ToolTipTitle = Infragistics.Shared.SR.GetString("PivotGrid.FlatDataSourceDesigner.lblDataSource");
            // Environment.NewLine is passed as a format argument, so the resource text can place
            // line breaks where it needs them.
            toolTipInfo.ToolTipText = Infragistics.Shared.SR.GetString("PivotGrid.FlatDataSourceDesigner.ToolTip.DataSource", Environment.NewLine);
            toolTipInfo.ToolTipImage = ToolTipImage.Info;
            this.toolTipManager.SetUltraToolTip(this.lblDataSource, toolTipInfo);
            this.toolTipManager.SetUltraToolTip(this.cboProvider, toolTipInfo);

            toolTipInfo = new UltraToolTipInfo();
            toolTipInfo.ToolTipTitle = Infragistics.Shared.SR.GetString("PivotGrid.FlatDataSourceDesigner.lblConnectionString");
            toolTipInfo.ToolTipText = Infragistics.Shared.SR.GetString("PivotGrid.FlatDataSourceDesigner.ToolTip.ConnectionString", Environment.NewLine);
            toolTipInfo.ToolTipImage = ToolTipImage.Info;
            this.toolTipManager.SetUltraToolTip(this.lblConnectionString, toolTipInfo);
            this.toolTipManager.SetUltraToolTip(this.cboConnection, toolTipInfo);

            toolTipInfo = new UltraToolTipInfo();
            toolTipInfo.ToolTipTitle = Infragistics.Shared.SR.GetString("PivotGrid.FlatDataSourceDesigner.grpQueryString");
            toolTipInfo.ToolTipText = Infragistics.Shared.SR.GetString("PivotGrid.FlatDataSourceDesigner.ToolTip.QueryString");
            toolTipInfo.ToolTipImage = ToolTipImage.Info;
            this.toolTipManager.SetUltraToolTip(this.txtQueryString, toolTipInfo);

            toolTipInfo = new UltraToolTipInfo();
            toolTipInfo.ToolTipTitle = Infragistics.Shared.SR.GetString("PivotGrid.FlatDataSourceDesigner.grpAxes");
            toolTipInfo.ToolTipText = Infragistics.Shared.SR.GetString("PivotGrid.FlatDataSourceDesigner.ToolTip.Axes", Environment.NewLine);
            toolTipInfo.ToolTipImage = ToolTipImage.Info;
            this.toolTipManager.SetUltraToolTip(this.lblColumns, toolTipInfo);
            this.toolTipManager.SetUltraToolTip(this.lblFilters, toolTipInfo);
            this.toolTipManager.SetUltraToolTip(this.lblMeasures, toolTipInfo);
            this.toolTipManager.SetUltraToolTip(this.lblRows, toolTipInfo);
            this.toolTipManager.SetUltraToolTip(this.txtColumns, toolTipInfo);
            this.toolTipManager.SetUltraToolTip(this.txtFilters, toolTipInfo);
            this.toolTipManager.SetUltraToolTip(this.txtMeasures, toolTipInfo);
            this.toolTipManager.SetUltraToolTip(this.txtRows, toolTipInfo);

            toolTipInfo = new UltraToolTipInfo();
            toolTipInfo.ToolTipTitle = Infragistics.Shared.SR.GetString("PivotGrid.FlatDataSourceDesigner.grpName");
            toolTipInfo.ToolTipText = Infragistics.Shared.SR.GetString("PivotGrid.FlatDataSourceDesigner.ToolTip.Name", Environment.NewLine);
            toolTipInfo.ToolTipImage = ToolTipImage.Info;
            this.toolTipManager.SetUltraToolTip(this.lblDisplayName, toolTipInfo);
            this.toolTipManager.SetUltraToolTip(this.txtDisplayName, toolTipInfo);
            this.toolTipManager.SetUltraToolTip(this.lblDimensionName, toolTipInfo);
            this.toolTipManager.SetUltraToolTip(this.txtDimensionName, toolTipInfo);
        }
        #endregion //Constructor

        #region Properties
        /// <summary>
        /// Tests the current provider, connection string and query and caches the result; any error
        /// is discarded.
        /// </summary>
        private FlatDataSourceAdapterBase GetConnection()
        {
            Exception e = null;
            return this.GetConnection(this.AdapterType, this.ConnectionString, this.QueryString, out e);
        }

        /// <summary>
        /// Same as the overload above, but hands the error back to the caller.
        /// </summary>
        private FlatDataSourceAdapterBase GetConnection(out Exception exception)
        {
            return this.GetConnection(this.AdapterType, this.ConnectionString, this.QueryString, out exception);
        }

        /// <summary>
        /// Creates an adapter, tests it and reads its columns. When cache is true (the default),
        /// the new adapter and columns replace the cached ones on every exit. After a failed test
        /// the method returns null, yet the untested adapter is still cached, with a null column
        /// list. When an exception occurs, null is cached for both. When cache is false, nothing is
        /// stored and the caller owns the returned adapter.
        /// </summary>
        private FlatDataSourceAdapterBase GetConnection(FlatDataSourceAdapterType adapterType, string connectionString, string queryString, out Exception exception, bool cache = true)
        {
            exception = null;
            FlatDataSourceAdapterBase connection = null;
            IList<ColumnDescriptor> columns = null;

            // Without caching, a cached adapter whose type, connection string or query differs
            // from the arguments is disposed first, so a stale connection is not kept open.
            if (!cache && this.currentConnection != null)
            {
                if (this.currentConnection.AdapterType != adapterType
                    || this.currentConnection.Connection.ConnectionString != connectionString
                    || this.currentConnection.QueryString != queryString)
                {
                    this.currentConnection.Dispose();
                    this.currentConnection = null;
                }
            }

            // query for the columns
            try
            {
                connection = FlatDataSourceAdapterBase.Create(this.AdapterType, connectionString, queryString);
                // A failed test is reported through exception, and the method returns before any
                // columns are read.
                if (!connection.TestConnection(ref exception, false))
                    return null;

                // Runs the query to learn its result columns; these feed the axis buttons and the
                // axis member selector.
                columns = connection.GetColumns(queryString);
            }
            catch (Exception ex)
            {
                // On any failure the error is handed out and the half-built adapter is disposed,
                // so nothing open is leaked or returned.
                exception = ex;
                if (connection != null)
                    connection.Dispose();
                connection = null;
            }
            finally
            {
                // Also runs after the early return for a failed test. The previous adapter is
                // disposed only when it is a different object, so reusing the same instance does
                // not dispose the one being cached.
                if (cache)
                {
                    if (this.currentConnection != null && this.currentConnection != connection)
                        this.currentConnection.Dispose();
                    this.currentConnection = connection;
                    this.columns = columns;
                }
            }

            return connection;
        }

        /// <summary>
        /// Each read runs GetConnection again against the current UI values, opening and testing a
        /// connection. It never returns null: when no columns are cached it returns a new empty
        /// list.
        /// </summary>
        private IList<ColumnDescriptor> QueryColumns
        {
            get
            {
                this.GetConnection();
                if (this.columns == null)
                    return new List<ColumnDescriptor>();

                return this.columns;
            }
        }
        #endregion //Properties

        #region Methods

        /// <summary>
        /// Checks the connection string before the query string, so when both are empty only the
        /// connection string error is returned. When both are present, it opens a caching
        /// connection, so a successful check also refreshes the cached column list. The exception
        /// is null exactly when the result is true.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength", Justification = "Ignore warning as value can be null")]
        public bool IsValid(out Exception exception)
        {
            exception = null;

            string message = null;
            if (string.IsNullOrEmpty(this.ConnectionString))
            {
                message = Infragistics.Shared.SR.GetString("PivotGrid.FlatDataSourceDesigner.InvalidConnectionString");
            }
            else if (string.IsNullOrEmpty(this.QueryString))
            {
                message = Infragistics.Shared.SR.GetString("PivotGrid.FlatDataSourceDesigner.InvalidQueryString");
            }

            if (!string.IsNullOrEmpty(message))
            {
                exception = new Exception(message);
                return false;
            }

            // check to see if we can open a connection
            this.GetConnection(this.AdapterType, this.ConnectionString, this.QueryString, out exception);

            return exception == null;
        }

        /// <summary>
        /// The provider must be set first. A change of provider index runs Reset(false), which
        /// would clear every field assigned after it. The enum value is cast to an index, which
        /// matches PopulateDataSourceComboBox adding Sql and then OleDb. Setting the connection
        /// text then fires OnTextChanged, which tries a connection with the query box's current
        /// text.
        /// </summary>
        internal void Initialize(FlatDataSourceDesignerSettings settings)
        {
            this.cboProvider.SelectedIndex = (int)settings.AdapterType;
            this.cboConnection.Text = settings.ConnectionString;
            this.txtDisplayName.Text = settings.DisplayName;
            this.txtQueryString.Text = settings.QueryString;
            this.txtColumns.Text = settings.Columns;
            this.txtFilters.Text = settings.Filters;
            this.txtMeasures.Text = settings.Measures;
            this.txtRows.Text = settings.Rows;
            this.txtDimensionName.Text = settings.DimensionName;

            // Drops the cached column list. The cached adapter is kept until the next caching
            // GetConnection call replaces it.
            this.columns = null;

            // Restores the button-to-text-box links that OnButtonClick and ParseHierarchyNames
            // depend on.
            this.cmdColumns.Tag = this.txtColumns;
            this.cmdFilters.Tag = this.txtFilters;
            this.cmdMeasures.Tag = this.txtMeasures;
            this.cmdRows.Tag = this.txtRows;
        }
        /// <summary>
        /// Each remembered string becomes a ConnectionStringMRUItem. The list shows only its
        /// connection string, while the item keeps its provider for OnSelectedIndexChanged.
        /// </summary>
        private void PopulateConnectionStringComboBox()
        {
            this.cboConnection.Items.Clear();

            string[] items = this.GetConnectionStringMRUItems();

            foreach (string data in items)
            {
                ConnectionStringMRUItem mruItem = new ConnectionStringMRUItem(data);
                this.cboConnection.Items.Add(mruItem);
            }
        }

        /// <summary>
        /// Items are added in the order Sql, OleDb. Initialize and OnSelectedIndexChanged turn an
        /// adapter type into a list index by casting, so this order and the enum order must match.
        /// </summary>
        private void PopulateDataSourceComboBox()
        {
            ValueListItem dsSql = new ValueListItem(FlatDataSourceAdapterType.Sql, Infragistics.Shared.SR.GetString("PivotGrid.FlatDataSourceDesigner.DataSource_SQL"));
            ValueListItem dsOleDb = new ValueListItem(FlatDataSourceAdapterType.OleDb, Infragistics.Shared.SR.GetString("PivotGrid.FlatDataSourceDesigner.DataSource_OLEDB"));

            this.cboProvider.Items.Clear();
            this.cboProvider.Items.Add(dsSql);
            this.cboProvider.Items.Add(dsOleDb);
            this.cboProvider.SelectedIndex = 0;
        }

        /// <summary>
        /// Raised after every handled text change and selection change, including the ones caused
        /// by Initialize, Reset and the dialogs.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// The getter falls back to Sql when no ValueListItem is selected, the same fallback
        /// OnButtonClick uses.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength", Justification = "Ignore warning as value can be null")]
        public FlatDataSourceAdapterType AdapterType
        {
            get
            {
                ValueListItem item = this.cboProvider.SelectedItem as ValueListItem;
                if (item == null)
                    return FlatDataSourceAdapterType.Sql;

                return (FlatDataSourceAdapterType)item.DataValue;
            }
            set
            {
                this.cboProvider.SelectedValue = value;
            }
        }

        public string DisplayName
        {
            get { return this.txtDisplayName.Text; }
            set { this.txtDisplayName.Text = value; }
        }

        public string DimensionName
        {
            get { return this.txtDimensionName.Text; }
            set { this.txtDimensionName.Text = value; }
        }

        /// <summary>
        /// Reads the combo's text, so a typed string is treated the same as one picked from the
        /// remembered list.
        /// </summary>
        public string ConnectionString
        {
            get { return this.cboConnection.Text; }
            set { this.cboConnection.Text = value; }
        }

        public string QueryString
        {
            get { return this.txtQueryString.Text; }
            set { this.txtQueryString.Text = value; }
        }

        /// <summary>
        /// The axis lists are read-only here. They are filled by Initialize, by typing, or by the
        /// axis member selector, as comma-separated entries such as "[Dim].City".
        /// </summary>
        public string Columns
        {
            get { return this.txtColumns.Text; }
        }

        public string Filters
        {
            get { return this.txtFilters.Text; }
        }

        public string Measures
        {
            get { return this.txtMeasures.Text; }
        }

        public string Rows
        {
            get { return this.txtRows.Text; }
        }

        /// <summary>
        /// Returns null when IsValid fails, and the error is dropped. IsValid's test adapter goes
        /// to the cache; the adapter returned here is a separate new instance that the caller owns
        /// and must dispose.
        /// </summary>
        public FlatDataSourceAdapterBase CreateAdapter()
        {
            Exception exception = null;
            if (!this.IsValid(out exception))
                return null;


            ValueListItem providerItem = this.cboProvider.SelectedItem as ValueListItem;
            FlatDataSourceAdapterType adapterType = (FlatDataSourceAdapterType)providerItem.DataValue;

            return FlatDataSourceAdapterBase.Create(adapterType, this.ConnectionString, this.QueryString);
        }

        /// <summary>
        /// Every handler is first removed and then added back only when hook is true. Calling with
        /// true twice therefore does not subscribe twice, and calling with false just detaches.
        /// Removal works because delegates made from the same method and target compare equal.
        /// </summary>
        private void HookEvents(bool hook)
        {
            EventHandler onSelectedIndexChanged = this.OnSelectedIndexChanged;
            EventHandler onLeave = this.OnLeave;
            EventHandler onTextChanged = this.OnTextChanged;
            EventHandler onButtonClick = this.OnButtonClick;

            this.cboProvider.SelectedIndexChanged -= onSelectedIndexChanged;
            this.cboConnection.SelectedIndexChanged -= onSelectedIndexChanged;
            this.cboConnection.TextChanged -= onTextChanged;
            this.txtQueryString.TextChanged -= onTextChanged;
            this.txtDisplayName.TextChanged -= onTextChanged;
            this.txtDimensionName.TextChanged -= onTextChanged;
            this.txtColumns.TextChanged -= onTextChanged;
            this.txtFilters.TextChanged -= onTextChanged;
            this.txtMeasures.TextChanged -= onTextChanged;
            this.txtRows.TextChanged -= onTextChanged;
            this.cmdQueryString.Click -= onButtonClick;
            this.cmdConnection.Click -= onButtonClick;
            this.cmdColumns.Click -= onButtonClick;
            this.cmdFilters.Click -= onButtonClick;
            this.cmdMeasures.Click -= onButtonClick;
            this.cmdRows.Click -= onButtonClick;
            this.cboConnection.Leave -= onLeave;
            this.txtDimensionName.Leave -= onLeave;

            if (hook)
            {
                this.cboProvider.SelectedIndexChanged += onSelectedIndexChanged;
                this.cboConnection.SelectedIndexChanged += onSelectedIndexChanged;
                this.cboConnection.TextChanged += onTextChanged;
                this.txtQueryString.TextChanged += onTextChanged;
                this.txtDisplayName.TextChanged += onTextChanged;
                this.txtDimensionName.TextChanged += onTextChanged;
                this.txtColumns.TextChanged += onTextChanged;
                this.txtFilters.TextChanged += onTextChanged;
                this.txtMeasures.TextChanged += onTextChanged;
                this.txtRows.TextChanged += onTextChanged;
                this.cmdQueryString.Click += onButtonClick;
                this.cmdConnection.Click += onButtonClick;
                this.cmdColumns.Click += onButtonClick;
                this.cmdFilters.Click += onButtonClick;
                this.cmdMeasures.Click += onButtonClick;
                this.cmdRows.Click += onButtonClick;
                this.cboConnection.Leave += onLeave;
                this.txtDimensionName.Leave += onLeave;
            }
        }

        #region Connection String MRU
        /// <summary>
        /// Returns an empty array when the key is missing or has no values. A value that is not a
        /// string becomes a null entry.
        /// </summary>
        private string[] GetConnectionStringMRUItems()
        {
            // OpenSubKey opens the key read-only under the local machine hive, or returns null if absent.
            RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(REG_KEY_MRU);
            if (key == null)
                return new string[0];

            string[] valueNames = key.GetValueNames();

            if (valueNames == null || valueNames.Length == 0)
                return new string[0];

            string[] items = new string[valueNames.Length];

            for (int i = 0; i < valueNames.Length; i++)
            {
                items[i] = key.GetValue(valueNames[i]) as string;
            }

            return items;
        }

        /// <summary>
        /// Returns false for an empty value or a duplicate, and true after storing. Duplicates are
        /// compared with the provider prefix and case ignored, so the same string under another
        /// provider is stored separately. A new GUID serves as the value name, so names never
        /// clash.
        /// </summary>
        private bool AddConnectionStringMRUItem(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            // For example, provider OleDb and value "Data Source=a.db" give the stored string
            // "[OleDb].Data Source=a.db".
            string data = string.Format("[{0}].{1}", this.AdapterType, value);
            RegistryKey key = Registry.LocalMachine.CreateSubKey(REG_KEY_MRU);
            string[] valueNames = key.GetValueNames();

            foreach (string name in valueNames)
            {
                string item = key.GetValue(name) as string;
                if (string.Equals(item, data, StringComparison.InvariantCultureIgnoreCase))
                    return false;
            }

            Guid itemName = Guid.NewGuid();
            key.SetValue(itemName.ToString(), data, RegistryValueKind.String);
            // Inserts the plain string at the top of the list, not a ConnectionStringMRUItem.
            // Picking this entry later in the same session therefore leaves the provider
            // unchanged, because OnSelectedIndexChanged only reacts to ConnectionStringMRUItem
            // entries.
            this.cboConnection.Items.Insert(0, value);

            return true;
        }

        /// <summary>
        /// Splits a stored "[Provider].connectionString" value. For "[OleDb].Data Source=a.db",
        /// IndexOf("].") is 6, the provider is Substring(1, 5) = "OleDb", and the connection string
        /// is everything from index 8. A value without the bracket prefix is taken as a Sql string
        /// as a whole. A prefix that does not parse leaves AdapterType at the enum's zero value.
        /// </summary>
        private class ConnectionStringMRUItem
        {
            public ConnectionStringMRUItem(string data)
            {
                int index = data[0] == '[' ? data.IndexOf("].") : -1;
                if (index >= 0)
                {
                    string provider = data.Substring(1, index - 1);

                    FlatDataSourceAdapterType adapterType;
                    if (Enum.TryParse<FlatDataSourceAdapterType>(provider, out adapterType))
                        this.AdapterType = adapterType;
                    this.ConnectionString = data.Substring(index + 2);
                }
                else
                {
                    this.AdapterType = FlatDataSourceAdapterType.Sql;
                    this.ConnectionString = data;
                }
            }

            public FlatDataSourceAdapterType AdapterType { get; set; }
            public string ConnectionString { get; set; }

            /// <summary>
            /// The combo box displays this text for the item.
            /// </summary>
            public override string ToString()
            {
                return this.ConnectionString;
            }
        }
        #endregion Connection String MRU

        #region Axis Member Management
        /// <summary>
        /// Rewrites the dimension prefix of every entry in the columns, filters and rows boxes.
        /// Measures are left alone because they use the fixed Measures name. For example, with the
        /// new name "Geo", "[Dim].City, [Dim].Region" becomes "[Geo].City, [Geo].Region". An entry
        /// with no dot gets the prefix added. An entry with more than two dot-separated parts is
        /// dropped. An empty name falls back to DefaultDimensionName.
        /// </summary>
        private void OnDimensionNameChanged(string newValue)
        {
            TextBox[] textBoxes = new TextBox[] { this.txtColumns, this.txtFilters, this.txtRows };

            if (string.IsNullOrEmpty(newValue))
                newValue = FlatDataSourceAdapterBase.DefaultDimensionName;

            // process the rows, filters and columns
            foreach (TextBox textBox in textBoxes)
            {
                if (textBox.TextLength == 0)
                    continue;

                // update the name
                string[] members = textBox.Text.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                StringBuilder builder = new StringBuilder();

                for (int i = 0, l = members.Length - 1; i <= l; i++)
                {
                    string member = members[i];
                    string[] mbrInfo = member.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);

                    if (mbrInfo == null || mbrInfo.Length == 0 || mbrInfo.Length > 2)
                        continue;

                    string mbr = mbrInfo.Length == 1 ? mbrInfo[0] : mbrInfo[1];

                    builder.AppendFormat("[{0}].{1}", newValue, mbr);
                    if (i < l)
                        builder.Append(", ");
                }

                // Assigning the text fires OnTextChanged, which raises ValueChanged.
                textBox.Text = builder.ToString();
            }
        }
        #endregion Axis Member Management

        #region Event Handlers
        /// <summary>
        /// Called with false when the provider changes, so the newly chosen provider is kept while
        /// the connection string and every text box are cleared.
        /// </summary>
        private void Reset(bool resetProvider = true)
        {
            if (resetProvider)
                this.cboProvider.SelectedIndex = 0;

            this.cboConnection.Text = string.Empty;
            ClearAllTextFields();
        }

        private void ClearAllTextFields()
        {
            ClearAllTextFields(this.Controls);
        }

        /// <summary>
        /// Recurses because the text boxes sit inside group boxes. The connection combo is not a
        /// TextBox, so Reset clears it separately.
        /// </summary>
        private static void ClearAllTextFields(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                TextBox textBox = control as TextBox;
                if (textBox != null)
                    textBox.Text = string.Empty;
                if (control.HasChildren)
                {
                    ClearAllTextFields(control.Controls);
                }
            }
        }

        /// <summary>
        /// Changing the provider clears the other fields. Picking a remembered connection string
        /// switches the provider to the one stored with it.
        /// </summary>
        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == this.cboProvider)
            {
                this.Reset(false);
            }
            else if (sender == this.cboConnection)
            {
                ConnectionStringMRUItem mruItem = this.cboConnection.SelectedItem as ConnectionStringMRUItem;
                if (mruItem != null)
                {
                    // The provider handler is detached while the index is set, so Reset does not
                    // clear the connection string that was just selected. The finally block
                    // attaches it again even if setting the index throws.
                    EventHandler handler = this.OnSelectedIndexChanged;
                    try
                    {
                        this.cboProvider.SelectedIndexChanged -= handler;

                        this.cboProvider.SelectedIndex = (int)mruItem.AdapterType;
                    }
                    finally
                    {
                        this.cboProvider.SelectedIndexChanged += handler;
                    }
                }
            }

            this.RaiseValueChanged();
        }

        /// <summary>
        /// When focus leaves the connection box, the string is remembered and the cube name may be
        /// defaulted from it. When focus leaves the dimension box, the axis entries are renamed.
        /// Doing this on leave rather than per keystroke means partial input is never stored or
        /// applied.
        /// </summary>
        private void OnLeave(object sender, EventArgs e)
        {
            if (sender == this.cboConnection)
            {
                this.AddConnectionStringMRUItem(this.cboConnection.Text);
                this.UpdateDisplayName(this.cboConnection.Text);
            }
            else if (sender == this.txtDimensionName)
            {
                this.OnDimensionNameChanged(this.txtDimensionName.Text);
            }
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            if (sender == this.cboConnection)
            {
                // Query editing needs only a non-empty connection string; it does not need a
                // working connection.
                this.cmdQueryString.Enabled = !string.IsNullOrEmpty(this.cboConnection.Text);
            }

            if (sender == this.cboConnection ||
                sender == this.txtQueryString)
            {
                // Each QueryColumns read opens and tests a connection, so every keystroke in the
                // connection or query box runs the query twice. Axis buttons stay enabled only
                // while the query yields columns.
                bool columnQueryExists = this.QueryColumns != null && this.QueryColumns.Count > 0;
                this.cmdColumns.Enabled = columnQueryExists;
                this.cmdFilters.Enabled = columnQueryExists;
                this.cmdMeasures.Enabled = columnQueryExists;
                this.cmdRows.Enabled = columnQueryExists;
            }

            this.RaiseValueChanged();
        }

        private void RaiseValueChanged()
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Routes every browse button click through one handler, which tells the buttons apart by
        /// sender.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Ignore warning as we need to pass the adapter back")]
        private void OnButtonClick(object sender, EventArgs e)
        {
            ValueListItem item = this.cboProvider.SelectedItem as ValueListItem;
            FlatDataSourceAdapterType adapterType = item != null ? (FlatDataSourceAdapterType)item.DataValue : FlatDataSourceAdapterType.Sql;

            if (sender == this.cmdConnection)
            {
                using (frmConnectionStringBuilder builder = new frmConnectionStringBuilder())
                {
                    // The builder dialog starts from the current text. On OK, the text is
                    // replaced, which fires OnTextChanged. Select puts focus in the combo, so
                    // leaving it later runs OnLeave and saves the string.
                    DialogResult dr = builder.ShowMe(this.AdapterType, this, this.cboConnection.Text);
                    if (dr == DialogResult.OK)
                    {
                        this.cboConnection.Text = builder.ConnectionString;
                        this.cboConnection.Select();
                    }
                }
            }
            else if (sender == this.cmdQueryString)
            {
                Exception exception = null;
                string connectionString = this.cboConnection.Text;

                FlatDataSourceAdapterBase connection = null;
                // Any provider other than Sql is served by the OleDb adapter.
                if (adapterType != FlatDataSourceAdapterType.Sql)
                {
                    connection = new Infragistics.Olap.FlatData.Adapters.OleDb.OleDbAdapter(connectionString);
                }
                else
                {
                    connection = new Infragistics.Olap.FlatData.Adapters.Sql.SqlAdapter(connectionString);
                }

                if (connection != null)
                {
                    // A failed test throws its exception out of the click handler. If the test
                    // fails without an exception, the editor still opens.
                    if (!connection.TestConnection(ref exception, true))
                    {
                        if (exception != null)
                            throw exception;
                    }
                }

                frmSQLEditor editor = new frmSQLEditor();
                // The editor checks queries through ValidateQueryString, which caches. Validating
                // a query therefore also refreshes the cached columns.
                editor.ValidationCallback = this.ValidateQueryString;

                if (editor.ShowMe(this, connection, this.txtQueryString.Text, true) == DialogResult.OK)
                {
                    this.txtQueryString.Text = editor.Value;
                }

                // The editor's adapter is closed and disposed after the dialog, whatever the
                // dialog result.
                if (connection != null)
                {
                    connection.Connection.Close();
                    connection.Dispose();
                    connection = null;
                }
            }
            else if (sender == this.cmdColumns ||
                     sender == this.cmdFilters ||
                     sender == this.cmdMeasures ||
                     sender == this.cmdRows)
            {
                Button button = sender as Button;

                ColumnDescriptor[] queryColumns = null;
                bool[] checkedItems = null;
                string dimensionName = null;
                frmAxisMemberSelector.AxisMemberType hierarchyType;
                // Returns false when the query has no columns, in which case no selector opens.
                if (this.GetHierarchySelectorParams(button, out queryColumns, out checkedItems, out dimensionName, out hierarchyType))
                {
                    frmAxisMemberSelector selector = new frmAxisMemberSelector();
                    // These callbacks let the selector ask which other axis already holds a
                    // member, and remove the member from that axis.
                    Func<string, frmAxisMemberSelector.AxisMemberType, frmAxisMemberSelector.AxisMemberType?> validate = this.OnAxisMemberSelectorValidate;
                    Func<string, frmAxisMemberSelector.AxisMemberType, bool> remove = this.OnAxisMemberSelectorRemove;

                    DialogResult result = selector.ShowMe(this, queryColumns, checkedItems, dimensionName, hierarchyType, validate, remove);
                    if (result == DialogResult.OK)
                    {
                        // Tag links the clicked button to the text box that receives the
                        // selector's result.
                        TextBox textbox = button.Tag as TextBox;
                        textbox.Text = selector.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false for an unknown axis type. Otherwise it rebuilds the list without the
        /// entries equal to qualifiedName, using an exact, case-sensitive match. For example,
        /// "[D].A, [D].B" minus "[D].A" becomes "[D].B".
        /// </summary>
        private bool OnAxisMemberSelectorRemove(string qualifiedName, frmAxisMemberSelector.AxisMemberType remove)
        {
            TextBox textbox = null;
            switch (remove)
            {
                case frmAxisMemberSelector.AxisMemberType.Rows:
                    textbox = this.txtRows;
                    break;

                case frmAxisMemberSelector.AxisMemberType.Measures:
                    textbox = this.txtMeasures;
                    break;

                case frmAxisMemberSelector.AxisMemberType.Filters:
                    textbox = this.txtFilters;
                    break;

                case frmAxisMemberSelector.AxisMemberType.Columns:
                    textbox = this.txtColumns;
                    break;

                default:
                    textbox = null;
                    break;
            }

            if (textbox == null)
                return false;

            // The text is split on the separator and only entries that exactly match are dropped,
            // so no stray ", " is left and other members are untouched.
            textbox.Text = string.Join(", ", textbox.Text.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0 && s != qualifiedName).ToArray());
            return true;
        }

        /// <summary>
        /// Checks columns, filters, measures and then rows, skipping the excluded axis. It returns
        /// the first axis whose text contains qualifiedName as a case-insensitive substring, or
        /// null when none does.
        /// </summary>
        private frmAxisMemberSelector.AxisMemberType? OnAxisMemberSelectorValidate(string qualifiedName, frmAxisMemberSelector.AxisMemberType exclude)
        {
            // check columns
            if (exclude != frmAxisMemberSelector.AxisMemberType.Columns && this.txtColumns.Text.IndexOf(qualifiedName, StringComparison.InvariantCultureIgnoreCase) >= 0)
                return frmAxisMemberSelector.AxisMemberType.Columns;

            // check filters
            if (exclude != frmAxisMemberSelector.AxisMemberType.Filters && this.txtFilters.Text.IndexOf(qualifiedName, StringComparison.InvariantCultureIgnoreCase) >= 0)
                return frmAxisMemberSelector.AxisMemberType.Filters;

            // check measures
            if (exclude != frmAxisMemberSelector.AxisMemberType.Measures && this.txtMeasures.Text.IndexOf(qualifiedName, StringComparison.InvariantCultureIgnoreCase) >= 0)
                return frmAxisMemberSelector.AxisMemberType.Measures;

            // check rows
            if (exclude != frmAxisMemberSelector.AxisMemberType.Rows && this.txtRows.Text.IndexOf(qualifiedName, StringComparison.InvariantCultureIgnoreCase) >= 0)
                return frmAxisMemberSelector.AxisMemberType.Rows;

            return null;
        }

        /// <summary>
        /// Fills the cube name only while it is empty. The provider's connection class parses the
        /// string without opening it, and Database returns the catalog named there. A malformed
        /// string throws and is ignored, which leaves the name empty.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength", Justification = "Ignore warning as value can be null")]
        private void UpdateDisplayName(string connectionString)
        {
            // Default to the database name if one was not specified
            if (!string.IsNullOrEmpty(this.txtDisplayName.Text))
                return;

            try
            {
                IDbConnection connection;
                if (this.AdapterType != FlatDataSourceAdapterType.Sql)
                {
                    OleDbConnection oleDbConnection = new OleDbConnection(connectionString);
                    connection = oleDbConnection;
                }
                else
                {
                    SqlConnection sqlConnection = new SqlConnection(connectionString);
                    connection = sqlConnection;
                }

                this.txtDisplayName.Text = connection.Database;
            }
            catch { }
        }

        /// <summary>
        /// Prepares the selector's inputs. Any button other than columns, filters or measures maps
        /// to Rows. The measures axis gets only numeric columns and the fixed Measures name. Other
        /// axes get every column and the user's dimension name, or the default name when that is
        /// empty. checkedItems marks the columns already named in the button's text box: for
        /// example, "[Dim].City" checks the column named City.
        /// </summary>
        private bool GetHierarchySelectorParams(Button button, out ColumnDescriptor[] queryColumns, out bool[] checkedItems, out string dimensionName, out frmAxisMemberSelector.AxisMemberType hierarchyType)
        {
            queryColumns = null;
            checkedItems = null;
            dimensionName = null;
            hierarchyType = button == this.cmdColumns
                                        ? frmAxisMemberSelector.AxisMemberType.Columns
                                        : button == this.cmdFilters
                                                    ? frmAxisMemberSelector.AxisMemberType.Filters
                                                    : button == this.cmdMeasures
                                                                ? frmAxisMemberSelector.AxisMemberType.Measures
                                                                : frmAxisMemberSelector.AxisMemberType.Rows;

            // Returns false when the query yields no columns. The out values are assigned before
            // this check, so they are still set when false is returned.
            if (this.QueryColumns == null || this.QueryColumns.Count == 0)
                return false;

            // parse the axis member names from the associated textbox
            HashSet<string> columnNames = ParseHierarchyNames(button);

            // create an array of all the database columns
            ColumnDescriptor[] array = this.QueryColumns.ToArray();
            // Measures always use MEASURES_NAME. Other axes use the user's dimension name, or
            // DefaultDimensionName when that is empty.
            dimensionName = hierarchyType == frmAxisMemberSelector.AxisMemberType.Measures
                                            ? MEASURES_NAME
                                            : !string.IsNullOrEmpty(this.DimensionName) ? this.DimensionName : FlatDataSourceAdapterBase.DefaultDimensionName;

            // creat a list of database columns based on the data we care about
            List<ColumnDescriptor> list = new List<ColumnDescriptor>();
            for (int i = 0; i < array.Length; i++)
            {
                ColumnDescriptor column = array[i];
                // Measures must be numeric, so on that axis only columns that IsNumericType
                // accepts are offered.
                if (hierarchyType != frmAxisMemberSelector.AxisMemberType.Measures || FlatDataSource.IsNumericType(column.DataType))
                {
                    list.Add(column);
                }
            }

            // checkedItems runs parallel to queryColumns, so each flag belongs to the column at
            // the same index.
            queryColumns = list.ToArray();
            checkedItems = new bool[queryColumns.Length];
            for (int i = 0; i < queryColumns.Length; i++)
            {
                ColumnDescriptor column = queryColumns[i];
                checkedItems[i] = columnNames.Contains(column.Name);
            }

            return true;
        }

        /// <summary>
        /// Maps an axis type to its browse button, then parses that button's text box.
        /// </summary>
        private HashSet<string> ParseHierarchyNames(frmAxisMemberSelector.AxisMemberType memberType)
        {
            Button button = null;
            switch (memberType)
            {
                case frmAxisMemberSelector.AxisMemberType.Columns:
                    button = this.cmdColumns;
                    break;

                case frmAxisMemberSelector.AxisMemberType.Filters:
                    button = this.cmdFilters;
                    break;

                case frmAxisMemberSelector.AxisMemberType.Measures:
                    button = this.cmdMeasures;
                    break;

                case frmAxisMemberSelector.AxisMemberType.Rows:
                    button = this.cmdRows;
                    break;
            }

            return ParseHierarchyNames(button);
        }

        /// <summary>
        /// Returns the bare member names from the button's text box. Entries without a dot are
        /// skipped. The last dot-separated part is trimmed and its brackets are removed, so
        /// "[Dim].[City Name]" gives "City Name". Duplicates collapse into one set entry.
        /// </summary>
        private static HashSet<string> ParseHierarchyNames(Button button)
        {
            TextBox textBox = button.Tag as TextBox;
            string data = textBox.Text;

            string[] parts = data.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            HashSet<string> names = new HashSet<string>();

            foreach (string part in parts)
            {
                string[] pair = part.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                if (pair.Length > 1)
                {
                    string name = pair[pair.Length - 1];
                    name = name.Trim();
                    name = name.Replace("[", string.Empty);
                    name = name.Replace("]", string.Empty);

                    names.Add(name);
                }
            }

            return names;
        }

        /// <summary>
        /// Returns null when the query runs. Because it uses the caching overload, a valid query
        /// also replaces the cached adapter and columns.
        /// </summary>
        private Exception ValidateQueryString(string value)
        {
            Exception exception = null;

            this.GetConnection(this.AdapterType, this.ConnectionString, value, out exception);

            return exception;
        }
        #endregion //Event Handlers

        #region Localization
        /// <summary>
        /// Sets each non-button control's Text from the resource key
        /// "PivotGrid.FlatDataSourceDesigner." followed by the control's Name; for example, grpAxes
        /// reads "PivotGrid.FlatDataSourceDesigner.grpAxes". Buttons keep their "..." text and are
        /// not searched for children. Text and combo boxes are not skipped, so their Text is also
        /// set from resources.
        /// </summary>
        internal void LocalizeDialogStrings()
        {
            LocalizeDialogStrings(this.Controls);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        private static void LocalizeDialogStrings(Control.ControlCollection controls)
        {
            string format = "PivotGrid.FlatDataSourceDesigner.{0}";

            foreach (Control control in controls)
            {
                if (control is Button)
                    continue;

                {
                    string key = string.Format(format, control.Name);
                    string text = Infragistics.Shared.SR.GetString(key);
                    control.Text = text;

                    if (control.HasChildren)
                    {
                        LocalizeDialogStrings(control.Controls);
                    }
                }
            }
        }
        #endregion //Localization
        #endregion //Methods

        #region Disposal
        /// <summary>
        /// Handlers are detached first, so disposing the child controls cannot run them. The cached
        /// adapter is then released. The components container also holds the tooltip manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.HookEvents(false);

                if (this.currentConnection != null)
                {
                    this.currentConnection.Dispose();
                    this.currentConnection = null;
                }

                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion //Disposal
    }
}
