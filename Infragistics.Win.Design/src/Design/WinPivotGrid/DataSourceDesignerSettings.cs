/*
 * Holds OLAP data-source settings in designer-friendly form and converts them to and from real
 * data sources. The abstract base keeps the provider and the Columns, Rows, Measures and Filters
 * strings. One subclass covers XMLA and ADOMD servers, the other flat data read through an
 * adapter. The static From* methods copy initial settings into a settings object, ToDataSource
 * builds a data source back from one, and Clone copies through InitializeFrom. For ADOMD, the
 * connection string is split into server, user, password and OLAP version on the way in and
 * rebuilt from those parts on the way out.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Infragistics.Win.Design.WinPivotGrid
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class DataSourceDesignerSettingsBase
    {
        #region Fields

        /// <summary>
        /// Internal so the From* methods and InitializeFrom can set the enum directly instead of
        /// going through the string Provider property.
        /// </summary>
        internal DataSourceProvider provider;

        #endregion

        #region Methods

        internal abstract Infragistics.Olap.OlapDataSource ToDataSource();
        internal abstract DataSourceDesignerSettingsBase Clone();

        #endregion

        #region Properties

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public string Provider
        {
            get
            {
                // Exposes the enum value's name, so the Provider setter can parse it back.
                return this.provider.ToString();
            }
            set
            {
                DataSourceProvider parsedProvider;
                // Enum.TryParse is case-sensitive here and also accepts numeric strings. A null or
                // unrecognized name throws ArgumentException and leaves the current provider
                // unchanged.
                if (Enum.TryParse<DataSourceProvider>(value, out parsedProvider))
                {
                    this.provider = parsedProvider;
                }
                else
                {
                    throw new ArgumentException();
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public string Columns { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public string Rows { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public string Measures { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public string Filters { get; set; }

        #endregion

        #region IToString implmentation

        /// <summary>
        /// Reports the data-source type name for the provider: XMLA gives XmlaDataSource, ADOMD
        /// gives AdomdDataSource, and any other value gives FlatDataSource.
        /// </summary>
        public override string ToString()
        {
            if (this.provider == DataSourceProvider.XMLA)
            {
                return typeof(Infragistics.Olap.Xmla.XmlaDataSource).Name;
            }
            else if (this.provider == DataSourceProvider.ADOMD)
            {
                return typeof(Infragistics.Olap.Adomd.AdomdDataSource).Name;
            }
            else
            {
                return typeof(Infragistics.Olap.FlatData.FlatDataSource).Name;
            }
        }
        #endregion

        #region Static methods

        /// <summary>
        /// Null settings give null. Otherwise catalog, cube and layout strings are copied, and
        /// server, user and password are pulled out of the ADOMD connection string.
        /// </summary>
        internal static DataSourceDesignerSettings FromADOMDSettings(Infragistics.Olap.Adomd.AdomdInitialSettings settings)
        {
            if (settings == null)
            {
                return null;
            }

            DataSourceDesignerSettings designerSettings = new DataSourceDesignerSettings();
            designerSettings.provider = DataSourceProvider.ADOMD;
            designerSettings.Catalog = settings.Catalog;
            designerSettings.Cube = settings.Cube;
            designerSettings.Columns = settings.Columns;
            designerSettings.Rows = settings.Rows;
            designerSettings.Measures = settings.Measures;
            designerSettings.Filters = settings.Filters;
            string connectionString = settings.ConnectionString;
            string server, username, password;
            int olapVersion = 0;

            // The parsed OLAP version is copied onto the result so the rebuilt connection string
            // keeps it.
            DataSourceDesignerSettings.ParseConnectionString(connectionString, out server, out username, out password, out olapVersion);

            // Parts not found in the connection string arrive as empty strings and a version of 0,
            // because ParseConnectionString resets all outputs first.
            designerSettings.ServerURL = server;
            designerSettings.Username = username;
            designerSettings.Password = password;
            designerSettings.OLAPVersion = olapVersion;
            
            

            return designerSettings;
        }

        /// <summary>
        /// XMLA settings already carry server, user and password as separate values, so they are
        /// copied directly with no parsing.
        /// </summary>
        internal static DataSourceDesignerSettings FromXMLASettings(Infragistics.Olap.Xmla.XmlaInitialSettings settings)
        {
            if (settings == null)
            {
                return null;
            }

            DataSourceDesignerSettings designerSettings = new DataSourceDesignerSettings();
            designerSettings.provider = DataSourceProvider.XMLA;
            designerSettings.ServerURL = settings.ServerUrl;
            designerSettings.Catalog = settings.Catalog;
            designerSettings.Cube = settings.Cube;
            designerSettings.Columns = settings.Columns;
            designerSettings.Rows = settings.Rows;
            designerSettings.Measures = settings.Measures;
            designerSettings.Filters = settings.Filters;
            designerSettings.Username = settings.Username;
            designerSettings.Password = settings.Password;

            return designerSettings;
        }

        internal static FlatDataSourceDesignerSettings FromFlatDataSource(Infragistics.Olap.FlatData.FlatDataSource dataSource, Infragistics.Olap.FlatData.Adapters.FlatDataSourceAdapterBase adapter)
        {
            // The data source must not be null, since it is read before any check. Null initial
            // settings give a null result.
            var initialSettings = dataSource.GetInitialSettings() as Infragistics.Olap.FlatData.FlatDataSourceInitialSettings;

            if (initialSettings == null)
                return null;

            FlatDataSourceDesignerSettings settings = new FlatDataSourceDesignerSettings();
            settings.provider = DataSourceProvider.Flat;
            settings.Columns = initialSettings.Columns;
            settings.Rows = initialSettings.Rows;
            settings.Measures = initialSettings.Measures;
            settings.Filters = initialSettings.Filters;
            settings.DisplayName = dataSource.DisplayName;
            settings.DimensionName = dataSource.GetDefaultDimensionName();

            // Without an adapter, AdapterType, ConnectionString and QueryString keep their
            // defaults, so ToDataSource on the result returns null.
            if (adapter != null)
            {
                settings.AdapterType = adapter.AdapterType;
                // An adapter with no connection records an empty connection string.
                settings.ConnectionString = adapter.Connection != null ? adapter.Connection.ConnectionString : string.Empty;
                settings.QueryString = adapter.QueryString;
            }

            return settings;
        }
        #endregion
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DataSourceDesignerSettings : DataSourceDesignerSettingsBase
    {
        #region Properties

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public string ServerURL { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public string Username { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public string Password { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public string Catalog { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public string Cube { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(0)]
        public int OLAPVersion { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// All outputs are reset first, so any key not found leaves an empty string or 0. Each
        /// pattern needs lowercase keys and a trailing ';', so a key in a different case or the
        /// last pair without a ';' is not found.
        /// </summary>
        internal static void ParseConnectionString(string connectionString, out string url, out string username, out string password, out int olapVersion)
        {
            url = string.Empty;
            username = string.Empty;
            password = string.Empty;
            olapVersion = 0;

            Match match = null;
            // "user(\s*)name" below matches both "username" and "user name"; this pattern likewise
            // allows "datasource" or "data source".
            var regex_from = new Regex(@"data(\s*)source(\s*)=(\s*)[^;]+;");
            var regex_username = new Regex(@"user(\s*)name(\s*)=(\s*)[^;]+;");
            var regex_password = new Regex(@"password(\s*)=(\s*)[^;]+;");
            var regex_provider = new Regex(@"provider(\s*)=(\s*)[^;]+;");
            var regex_quotes = new Regex(@"""[^""]+""");

            match = regex_from.Match(connectionString);
            if (match.Success)
            {
                string url_Param = match.Value;
                // A quoted data source value is used with its quotes removed.
                match = regex_quotes.Match(url_Param);
                if (match.Success)
                {
                    url = match.Value.Replace(@"""", string.Empty);
                }
                else
                {
                    // An unquoted value is the text between the first '=' and the first ';' of the
                    // match, trimmed. For example, "data source= srv ;" gives "srv".
                    int fromFieldSep = url_Param.IndexOf(@"=");
                    if (fromFieldSep >= 0)
                    {
                        fromFieldSep++;
                        int fromFieldEnd = url_Param.IndexOf(@";");
                        if (fromFieldEnd >= 0)
                        {
                            int fromFieldLen = fromFieldEnd - fromFieldSep;
                            url = url_Param.Substring(fromFieldSep, fromFieldLen);
                            url = url.Trim();
                        }
                    }
                }

            }

            match = regex_username.Match(connectionString);
            if (match.Success)
            {
                // User name and password are taken only when quoted; an unquoted value leaves the
                // output as an empty string.
                match = regex_quotes.Match(match.Value);
                if (match.Success)
                {
                    username = match.Value.Replace(@"""", string.Empty);
                }
            }

            match = regex_password.Match(connectionString);
            if (match.Success)
            {
                match = regex_quotes.Match(match.Value);
                if (match.Success)
                {
                    password = match.Value.Replace(@"""", string.Empty);
                }
            }

            match = regex_provider.Match(connectionString);
            if (match.Success)
            {
                match = regex_quotes.Match(match.Value);
                if (match.Success)
                {
                    // The version is the text after the first dot of the quoted provider. For
                    // example, "abc.10" gives "10", which parses to 10. With no dot the whole
                    // value is parsed, and a failed parse leaves 0.
                    string provider = match.Value.Replace(@"""", string.Empty);
                    int dotIndex = provider.IndexOf(".");
                    if (dotIndex >= 0 && dotIndex < provider.Length)
                    {
                        provider = provider.Substring(dotIndex + 1);
                    }

                    int.TryParse(provider, out olapVersion);
                }
            }
        }

        internal void InitializeFrom(DataSourceDesignerSettings source)
        {
            // A null source resets everything to an XMLA provider with null strings and version 0.
            this.provider = source != null ? source.provider : DataSourceProvider.XMLA;
            this.Catalog = source != null ? source.Catalog : null;
            this.Cube = source != null ? source.Cube : null;
            this.Columns = source != null ? source.Columns : null;
            this.Filters = source != null ? source.Filters : null;
            this.Measures = source != null ? source.Measures : null;
            this.Password = source != null ? source.Password : null;
            this.Rows = source != null ? source.Rows : null;
            this.ServerURL = source != null ? source.ServerURL : null;
            this.Username = source != null ? source.Username : null;
            this.OLAPVersion = source != null ? source.OLAPVersion : 0;
        }

        /// <summary>
        /// XMLA carries server, user and password as separate settings. ADOMD packs them with
        /// OLAPVersion into one connection string through AdomdDataSource.BuildConnectionString.
        /// </summary>
        internal override Infragistics.Olap.OlapDataSource ToDataSource()
        {
            Infragistics.Olap.InitialSettings settings = null;

            switch (this.provider)
            {
                case DataSourceProvider.XMLA:
                    Infragistics.Olap.Xmla.XmlaInitialSettings xmlaSettings = new Infragistics.Olap.Xmla.XmlaInitialSettings();
                    xmlaSettings.Catalog = this.Catalog;
                    xmlaSettings.ServerUrl = this.ServerURL;
                    xmlaSettings.Username = this.Username;
                    xmlaSettings.Password = this.Password;
                    settings = xmlaSettings;
                    break;
                case DataSourceProvider.ADOMD:
                    Infragistics.Olap.Adomd.AdomdInitialSettings adomdSettings = new Infragistics.Olap.Adomd.AdomdInitialSettings();
                    adomdSettings.Catalog = this.Catalog;
                    adomdSettings.ConnectionString = Infragistics.Olap.Adomd.AdomdDataSource.BuildConnectionString(this.ServerURL, this.OLAPVersion, this.Username, this.Password);
                    settings = adomdSettings;
                    break;
            }

            // The layout strings are shared by both providers and applied after the
            // provider-specific part.
            settings.Columns = this.Columns;
            settings.Cube = this.Cube;
            settings.Filters = this.Filters;
            settings.Measures = this.Measures;
            settings.Rows = this.Rows;

            // XMLA gives an XmlaDataSource; any other provider falls through to an
            // AdomdDataSource.
            if (this.provider == DataSourceProvider.XMLA)
            {
                return new Infragistics.Olap.Xmla.XmlaDataSource(settings as Infragistics.Olap.Xmla.XmlaInitialSettings);
            }

            return new Infragistics.Olap.Adomd.AdomdDataSource(settings as Infragistics.Olap.Adomd.AdomdInitialSettings);
        }

        /// <summary>
        /// Copies field by field through InitializeFrom; the copied values are strings, an enum and
        /// an int, so the copy does not share state with the original.
        /// </summary>
        internal override DataSourceDesignerSettingsBase Clone()
        {
            DataSourceDesignerSettings copy = new DataSourceDesignerSettings();
            copy.InitializeFrom(this);

            return copy;
        }
        #endregion
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class FlatDataSourceDesignerSettings : DataSourceDesignerSettingsBase
    {
        #region Constuctor

        internal FlatDataSourceDesignerSettings()
        {
            // Goes through the string Provider setter, which parses "Flat" back to the enum.
            this.Provider = DataSourceProvider.Flat.ToString();
        }

        #endregion

        #region Properties

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public Infragistics.Olap.FlatData.FlatDataSourceAdapterType AdapterType { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public string ConnectionString { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public string QueryString { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public string DisplayName { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(null)]
        public string DimensionName { get; set; }

        #endregion

        #region Methods

        internal override DataSourceDesignerSettingsBase Clone()
        {
            var settings = new FlatDataSourceDesignerSettings();
            settings.InitializeFrom(this);
            return settings;
        }

        /// <summary>
        /// Copies the provider and layout strings, falling back to Flat and nulls, then the
        /// adapter, query and naming fields.
        /// </summary>
        internal void InitializeFrom(FlatDataSourceDesignerSettings source)
        {
            this.provider = source != null ? source.provider : DataSourceProvider.Flat;
            this.Columns = source != null ? source.Columns : null;
            this.Filters = source != null ? source.Filters : null;
            this.Measures = source != null ? source.Measures : null;
            this.Rows = source != null ? source.Rows : null;
            this.ConnectionString = source.ConnectionString;
            this.QueryString = source.QueryString;
            this.DisplayName = source.DisplayName;
            this.DimensionName = source.DimensionName;
            this.AdapterType = source.AdapterType;
        }

        internal override Infragistics.Olap.OlapDataSource ToDataSource()
        {
            // Both a connection string and a query string are needed to build an adapter; without
            // either, null is returned.
            if (string.IsNullOrEmpty(this.ConnectionString) || string.IsNullOrEmpty(this.QueryString))
                return null;

            // The adapter kind is chosen by AdapterType and built from the stored connection and
            // query strings.
            Infragistics.Olap.FlatData.Adapters.FlatDataSourceAdapterBase adapter = Infragistics.Olap.FlatData.Adapters.FlatDataSourceAdapterBase.Create
                (this.AdapterType, this.ConnectionString, this.QueryString);

            Infragistics.Olap.FlatData.FlatDataSourceInitialSettings settings = new Infragistics.Olap.FlatData.FlatDataSourceInitialSettings();
            settings.Columns = this.Columns;
            settings.Filters = this.Filters;
            settings.Measures = this.Measures;
            settings.Rows = this.Rows;

            // The data source is built from the adapter, display name, default dimension name and
            // layout settings, matching what FromFlatDataSource reads back.
            Infragistics.Olap.FlatData.FlatDataSource dataSource = new Infragistics.Olap.FlatData.FlatDataSource(adapter, this.DisplayName, this.DimensionName, settings);

            return dataSource;
        }

        #endregion
    }
}
