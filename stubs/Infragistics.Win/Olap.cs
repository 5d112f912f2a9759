// Stand-in for Infragistics.Olap (OLAP data sources: the flat data source over a database query, the XMLA and ADOMD sources, cubes, hierarchies, measures, the database adapters), written from this repository's callers (fragment Infragistics.Win.Design's pivot grid designer).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using Infragistics.Olap.Core.Data;
using Infragistics.Olap.FlatData.Adapters;

namespace Infragistics.Olap.Core.Data
{
	/// <summary>An element of a cube (catalog, cube, hierarchy, measure) by its unique name.</summary>
	public interface ICoreOlapElement
	{
		string Name { get; }
		string UniqueName { get; }
		string Caption { get; }
	}
}

namespace Infragistics.Olap
{
	public abstract class OlapElement : ICoreOlapElement
	{
		protected OlapElement(string name, string uniqueName, string caption) { this.Name = name; this.UniqueName = uniqueName; this.Caption = caption ?? name; }
		public string Name { get; }
		public string UniqueName { get; }
		public string Caption { get; }
		public override string ToString() { return this.Caption; }
	}

	public class Catalog : OlapElement { public Catalog(string name) : base(name, "[" + name + "]", name) { } }
	public class Cube : OlapElement { public Cube(string name, string caption) : base(name, "[" + name + "]", caption) { } }
	public class Hierarchy : OlapElement { public Hierarchy(string name, string uniqueName, string caption) : base(name, uniqueName, caption) { } }
	public class Measure : OlapElement { public Measure(string name, string uniqueName, string caption) : base(name, uniqueName, caption) { } }

	public class CatalogsCollection : List<Catalog> { }
	public class CubesCollection : List<Cube> { }
	public class HierarchiesCollection : List<Hierarchy> { }
	public class MeasuresCollection : List<Measure> { }

	/// <summary>What a data source starts with: cube and the hierarchies and measures on its axes (unique names, comma separated).</summary>
	public abstract class InitialSettings
	{
		public string Catalog { get; set; }
		public string Cube { get; set; }
		public string Columns { get; set; }
		public string Rows { get; set; }
		public string Measures { get; set; }
		public string Filters { get; set; }
	}

	public class OlapAsyncCompletedEventArgs : AsyncCompletedEventArgs
	{
		public OlapAsyncCompletedEventArgs(Exception error, object userState) : base(error, false, userState) { }
	}

	public class InitializeAsyncCompletedEventArgs : OlapAsyncCompletedEventArgs { public InitializeAsyncCompletedEventArgs(object userState) : base(null, userState) { } }
	public class SetCubeAsyncCompletedEventArgs : OlapAsyncCompletedEventArgs { public SetCubeAsyncCompletedEventArgs(Cube cube, object userState) : base(null, userState) { this.Cube = cube; } public Cube Cube { get; } }
	public class GetCubesAsyncCompletedEventArgs : OlapAsyncCompletedEventArgs { public GetCubesAsyncCompletedEventArgs(CubesCollection cubes, object userState) : base(null, userState) { this.Cubes = cubes; } public CubesCollection Cubes { get; } }
	public class GetHierarchiesAsyncCompletedEventArgs : OlapAsyncCompletedEventArgs { public GetHierarchiesAsyncCompletedEventArgs(HierarchiesCollection hierarchies, object userState) : base(null, userState) { this.Hierarchies = hierarchies; } public HierarchiesCollection Hierarchies { get; } }
	public class GetMeasuresAsyncCompletedEventArgs : OlapAsyncCompletedEventArgs { public GetMeasuresAsyncCompletedEventArgs(MeasuresCollection measures, object userState) : base(null, userState) { this.Measures = measures; } public MeasuresCollection Measures { get; } }

	public class DataSourceErrorEventArgs : EventArgs { public DataSourceErrorEventArgs(Exception exception) { this.Exception = exception; } public Exception Exception { get; } }
	public class DataSourceChangingEventArgs : CancelEventArgs { }
	public class DataSourceChangedEventArgs : EventArgs { }

	public delegate void InitializeAsyncCompletedHandler(object sender, InitializeAsyncCompletedEventArgs e);
	public delegate void SetCubeAsyncCompletedHandler(object sender, SetCubeAsyncCompletedEventArgs e);
	public delegate void GetCubesAsyncCompletedHandler(object sender, GetCubesAsyncCompletedEventArgs e);
	public delegate void GetHierarchiesAsyncCompletedHandler(object sender, GetHierarchiesAsyncCompletedEventArgs e);
	public delegate void GetMeasuresAsyncCompletedHandler(object sender, GetMeasuresAsyncCompletedEventArgs e);
	public delegate void DataSourceErrorHandler(object sender, DataSourceErrorEventArgs e);
	public delegate void DataSourceChangingHandler(object sender, DataSourceChangingEventArgs e);
	public delegate void DataSourceChangedHandler(object sender, DataSourceChangedEventArgs e);

	/// <summary>
	/// A source of cubes. The "async" operations complete at once: they raise their completed event, or
	/// <see cref="DataSourceError"/> when the source cannot answer.
	/// </summary>
	public abstract class OlapDataSource
	{
		private readonly InitialSettings initialSettings;

		protected OlapDataSource(InitialSettings initialSettings) { this.initialSettings = initialSettings; }

		public event InitializeAsyncCompletedHandler InitializeAsyncCompleted;
		public event SetCubeAsyncCompletedHandler SetCubeAsyncCompleted;
		public event GetCubesAsyncCompletedHandler GetCubesAsyncCompleted;
		public event GetHierarchiesAsyncCompletedHandler GetHierarchiesAsyncCompleted;
		public event GetMeasuresAsyncCompletedHandler GetMeasuresAsyncCompleted;
		public event DataSourceErrorHandler DataSourceError;
		public event DataSourceChangingHandler DataSourceChanging;
		public event DataSourceChangedHandler DataSourceChanged;

		public Cube Cube { get; private set; }
		public bool IsInitialized { get; private set; }

		public InitialSettings GetInitialSettings() { return this.initialSettings; }

		/// <summary>The cubes the source offers (it must be initialized).</summary>
		protected abstract CubesCollection LoadCubes();
		protected abstract HierarchiesCollection LoadHierarchies(Cube cube);
		protected abstract MeasuresCollection LoadMeasures(Cube cube);
		/// <summary>Connects; throws when the source cannot be reached.</summary>
		protected abstract void Connect();

		protected void RaiseError(Exception exception) { this.DataSourceError?.Invoke(this, new DataSourceErrorEventArgs(exception)); }

		/// <summary>Runs <paramref name="operation"/>; a failure of the source is reported through DataSourceError.</summary>
		protected void Run(Action operation)
		{
			try { operation(); }
			catch (Exception e) when (e is DbException || e is InvalidOperationException || e is NotSupportedException || e is ArgumentException || e is System.Net.WebException)
			{
				this.RaiseError(e);
			}
		}

		public void InitializeAsync(object userState)
		{
			this.Run(() =>
			{
				this.Connect();
				this.IsInitialized = true;
				this.InitializeAsyncCompleted?.Invoke(this, new InitializeAsyncCompletedEventArgs(userState));
			});
		}

		public void GetCubesAsync(object userState) { this.Run(() => this.GetCubesAsyncCompleted?.Invoke(this, new GetCubesAsyncCompletedEventArgs(this.LoadCubes(), userState))); }

		public void SetCubeAsync(string cubeName, bool refresh, object userState)
		{
			this.Run(() =>
			{
				Cube cube = this.LoadCubes().FirstOrDefault(c => string.Equals(c.Name, cubeName, StringComparison.OrdinalIgnoreCase));
				if (cube == null) throw new ArgumentException("No cube named " + cubeName, nameof(cubeName));
				DataSourceChangingEventArgs changing = new DataSourceChangingEventArgs();
				this.DataSourceChanging?.Invoke(this, changing);
				if (changing.Cancel) return;
				this.Cube = cube;
				this.DataSourceChanged?.Invoke(this, new DataSourceChangedEventArgs());
				this.SetCubeAsyncCompleted?.Invoke(this, new SetCubeAsyncCompletedEventArgs(cube, userState));
			});
		}

		public void GetHierarchiesAsync(object userState) { this.Run(() => this.GetHierarchiesAsyncCompleted?.Invoke(this, new GetHierarchiesAsyncCompletedEventArgs(this.LoadHierarchies(this.RequireCube()), userState))); }
		public void GetMeasuresAsync(object userState) { this.Run(() => this.GetMeasuresAsyncCompleted?.Invoke(this, new GetMeasuresAsyncCompletedEventArgs(this.LoadMeasures(this.RequireCube()), userState))); }

		private Cube RequireCube()
		{
			if (this.Cube == null) throw new InvalidOperationException("No cube is set.");
			return this.Cube;
		}
	}
}

namespace Infragistics.Olap.Mdx
{
	public class GetCatalogsAsyncCompletedEventArgs : OlapAsyncCompletedEventArgs { public GetCatalogsAsyncCompletedEventArgs(CatalogsCollection catalogs, object userState) : base(null, userState) { this.Catalogs = catalogs; } public CatalogsCollection Catalogs { get; } }
	public class SetCatalogAsyncCompletedEventArgs : OlapAsyncCompletedEventArgs { public SetCatalogAsyncCompletedEventArgs(CubesCollection cubes, object userState) : base(null, userState) { this.Cubes = cubes; } public CubesCollection Cubes { get; } }

	public delegate void GetCatalogsAsyncCompletedHandler(object sender, GetCatalogsAsyncCompletedEventArgs e);
	public delegate void SetCatalogAsyncCompletedHandler(object sender, SetCatalogAsyncCompletedEventArgs e);

	/// <summary>Data source answering MDX from an analysis server. This repository has no OLAP server or client library, so connecting reports that the server cannot be reached.</summary>
	public abstract class MdxDataSource : OlapDataSource
	{
		protected MdxDataSource(InitialSettings initialSettings) : base(initialSettings) { }

		public event GetCatalogsAsyncCompletedHandler GetCatalogsAsyncCompleted;
		public event SetCatalogAsyncCompletedHandler SetCatalogAsyncCompleted;

		public Catalog Catalog { get; private set; }

		/// <summary>Where the source connects to, for the error message.</summary>
		protected abstract string ServerDescription { get; }

		/// <summary>
		/// Connect always throws here, unlike the XMLA and ADOMD sources of Infragistics, which
		/// open a connection to the analysis server. NotSupportedException is among the types Run
		/// catches, so InitializeAsync on an XmlaDataSource or AdomdDataSource always ends in
		/// DataSourceError. InitializeAsyncCompleted is never raised and IsInitialized stays false.
		/// </summary>
		protected override void Connect() { throw new NotSupportedException("No analysis server client is available to connect to " + this.ServerDescription + "."); }
		/// <summary>
		/// This always gives an empty list, whereas the library's MDX sources read the cubes of the
		/// chosen catalog from the server. As a result, SetCubeAsync on these sources always throws
		/// ArgumentException for any name, and Run reports it through DataSourceError.
		/// </summary>
		protected override CubesCollection LoadCubes() { return new CubesCollection(); }
		/// <summary>
		/// This always gives an empty list, whereas the library reads the cube's hierarchies from
		/// the server's metadata. The cube argument is ignored.
		/// </summary>
		protected override HierarchiesCollection LoadHierarchies(Cube cube) { return new HierarchiesCollection(); }
		/// <summary>
		/// This always gives an empty list, whereas the library reads the cube's measures from the
		/// server. The cube argument is ignored.
		/// </summary>
		protected override MeasuresCollection LoadMeasures(Cube cube) { return new MeasuresCollection(); }

		/// <summary>
		/// This always reports an empty catalog list, whereas the library asks the server for its
		/// catalogs. It needs no connection, so it raises GetCatalogsAsyncCompleted even when
		/// InitializeAsync has failed.
		/// </summary>
		public void GetCatalogsAsync(object userState) { this.Run(() => this.GetCatalogsAsyncCompleted?.Invoke(this, new GetCatalogsAsyncCompletedEventArgs(new CatalogsCollection(), userState))); }

		public void SetCatalogAsync(string catalogName, bool refresh, object userState)
		{
			this.Run(() =>
			{
				// Any catalog name is accepted as given, with no check against the server and no
				// changing or changed events. Because LoadCubes gives nothing, the completed event
				// always carries an empty cube list.
				this.Catalog = new Catalog(catalogName);
				this.SetCatalogAsyncCompleted?.Invoke(this, new SetCatalogAsyncCompletedEventArgs(this.LoadCubes(), userState));
			});
		}
	}
}

namespace Infragistics.Olap.Xmla
{
	public class XmlaInitialSettings : InitialSettings
	{
		public string ServerUrl { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
	}

	public class XmlaDataSource : Mdx.MdxDataSource
	{
		public XmlaDataSource(XmlaInitialSettings initialSettings) : base(initialSettings) { }
		protected override string ServerDescription { get { return (this.GetInitialSettings() as XmlaInitialSettings)?.ServerUrl; } }
	}
}

namespace Infragistics.Olap.Adomd
{
	public class AdomdInitialSettings : InitialSettings
	{
		public string ConnectionString { get; set; }
	}

	public class AdomdDataSource : Mdx.MdxDataSource
	{
		public AdomdDataSource(AdomdInitialSettings initialSettings) : base(initialSettings) { }
		protected override string ServerDescription { get { return (this.GetInitialSettings() as AdomdInitialSettings)?.ConnectionString; } }

		/// <summary>The connection string of the analysis server's OLE DB provider (MSOLAP, of <paramref name="olapVersion"/> when known).</summary>
		public static string BuildConnectionString(string server, int olapVersion, string username, string password)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder["Provider"] = olapVersion > 0 ? "MSOLAP." + olapVersion : "MSOLAP";
			builder["Data Source"] = server;
			if (!string.IsNullOrEmpty(username)) builder["User ID"] = username;
			if (!string.IsNullOrEmpty(password)) builder["Password"] = password;
			return builder.ConnectionString;
		}
	}
}

namespace Infragistics.Olap.FlatData
{
	public class FlatDataSourceInitialSettings : InitialSettings { }

	/// <summary>
	/// OLAP view of the rows of a database query: one cube named after <see cref="DisplayName"/>, a hierarchy per column
	/// (in the dimension <see cref="GetDefaultDimensionName"/>) and a measure per numeric column.
	/// </summary>
	public class FlatDataSource : OlapDataSource
	{
		private string dimensionName;

		public FlatDataSource(FlatDataSourceInitialSettings initialSettings) : base(initialSettings) { }

		public FlatDataSource(FlatDataSourceAdapterBase adapter, string displayName, string dimensionName, FlatDataSourceInitialSettings initialSettings) : base(initialSettings)
		{
			this.Adapter = adapter;
			this.DisplayName = displayName;
			this.dimensionName = dimensionName;
		}

		public FlatDataSourceAdapterBase Adapter { get; internal set; }
		public string DisplayName { get; set; }
		/// <summary>The rows read by the adapter (see <see cref="FlatDataSourceAdapterBase.Fill"/>).</summary>
		public DataTable Data { get; internal set; }

		public string GetDefaultDimensionName() { return string.IsNullOrEmpty(this.dimensionName) ? FlatDataSourceAdapterBase.DefaultDimensionName : this.dimensionName; }

		public static bool IsNumericType(Type type)
		{
			type = Nullable.GetUnderlyingType(type) ?? type;
			switch (Type.GetTypeCode(type))
			{
				case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32: case TypeCode.UInt32:
				case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
					return true;
				default:
					return false;
			}
		}

		private IEnumerable<DataColumn> Columns
		{
			get
			{
				if (this.Data == null) this.Adapter?.Fill(this);
				return this.Data == null ? Enumerable.Empty<DataColumn>() : this.Data.Columns.Cast<DataColumn>();
			}
		}

		protected override void Connect()
		{
			if (this.Adapter == null) throw new InvalidOperationException("The flat data source has no adapter.");
			if (this.Data == null) this.Adapter.Fill(this);
		}

		protected override CubesCollection LoadCubes() { return new CubesCollection { new Cube(this.DisplayName ?? "Cube", this.DisplayName) }; }

		protected override HierarchiesCollection LoadHierarchies(Cube cube)
		{
			HierarchiesCollection result = new HierarchiesCollection();
			string dimension = this.GetDefaultDimensionName();
			foreach (DataColumn column in this.Columns)
				result.Add(new Hierarchy(column.ColumnName, "[" + dimension + "].[" + column.ColumnName + "]", column.ColumnName));
			return result;
		}

		protected override MeasuresCollection LoadMeasures(Cube cube)
		{
			MeasuresCollection result = new MeasuresCollection();
			foreach (DataColumn column in this.Columns.Where(c => IsNumericType(c.DataType)))
				result.Add(new Measure(column.ColumnName, "[Measures].[" + column.ColumnName + "]", column.ColumnName));
			return result;
		}
	}
}

namespace Infragistics.Olap.FlatData.Adapters
{
	/// <summary>A database connection and query that feed a flat data source.</summary>
	public abstract class FlatDataSourceAdapterBase : IDisposable
	{
		/// <summary>Dimension the column hierarchies go to when no name is given.</summary>
		public static readonly string DefaultDimensionName = "Dimension";

		protected FlatDataSourceAdapterBase(DbConnection connection, string queryString)
		{
			this.Connection = connection;
			this.QueryString = queryString;
		}

		public DbConnection Connection { get; }
		public string QueryString { get; set; }
		public string Database { get { return this.Connection.Database; } }
		public abstract FlatDataSourceAdapterType AdapterType { get; }

		public string ConnectionString { get { return this.Connection.ConnectionString; } set { this.Connection.ConnectionString = value; } }

		public static FlatDataSourceAdapterBase Create(FlatDataSourceAdapterType adapterType, string connectionString, string queryString)
		{
			return adapterType == FlatDataSourceAdapterType.Sql ? (FlatDataSourceAdapterBase)new Sql.SqlAdapter(connectionString, queryString) : new OleDb.OleDbAdapter(connectionString, queryString);
		}

		private void Open() { if (this.Connection.State != ConnectionState.Open) this.Connection.Open(); }

		/// <summary>Opens the connection; a failure is handed back in <paramref name="exception"/>. With <paramref name="close"/> the connection is closed again.</summary>
		public bool TestConnection(ref Exception exception, bool close)
		{
			try
			{
				this.Open();
				if (close) this.Connection.Close();
				return true;
			}
			catch (Exception e) when (e is DbException || e is InvalidOperationException || e is ArgumentException)
			{
				exception = e;
				return false;
			}
		}

		private List<ColumnDescriptor> ReadColumns(string commandText, TableDescriptor table)
		{
			this.Open();
			using (DbCommand command = this.Connection.CreateCommand())
			{
				command.CommandText = commandText;
				using (DbDataReader reader = command.ExecuteReader(CommandBehavior.SchemaOnly))
				{
					List<ColumnDescriptor> columns = new List<ColumnDescriptor>();
					for (int i = 0; i < reader.FieldCount; i++) columns.Add(table.AddColumn(reader.GetName(i), reader.GetFieldType(i)));
					return columns;
				}
			}
		}

		/// <summary>The columns the query returns.</summary>
		public IList<ColumnDescriptor> GetColumns(string queryString) { return this.ReadColumns(queryString, new TableDescriptor(null, "Query")); }

		/// <summary>The database's tables with their columns.</summary>
		public IEnumerable<TableDescriptor> GetTables()
		{
			this.Open();
			List<TableDescriptor> tables = new List<TableDescriptor>();
			foreach (DataRow row in this.Connection.GetSchema("Tables").Rows)
			{
				string type = row.Table.Columns.Contains("TABLE_TYPE") ? Convert.ToString(row["TABLE_TYPE"]) : "TABLE";
				if (type.IndexOf("TABLE", StringComparison.OrdinalIgnoreCase) < 0 && type.IndexOf("VIEW", StringComparison.OrdinalIgnoreCase) < 0) continue;
				if (type.IndexOf("SYSTEM", StringComparison.OrdinalIgnoreCase) >= 0) continue;
				TableDescriptor table = new TableDescriptor(row.Table.Columns.Contains("TABLE_SCHEMA") ? Convert.ToString(row["TABLE_SCHEMA"]) : null, Convert.ToString(row["TABLE_NAME"]));
				this.ReadColumns("SELECT * FROM " + table.QualifiedName, table);
				tables.Add(table);
			}
			return tables;
		}

		/// <summary>Reads the query's rows into <paramref name="dataSource"/>, which takes this adapter.</summary>
		public void Fill(FlatDataSource dataSource)
		{
			this.Open();
			using (DbCommand command = this.Connection.CreateCommand())
			{
				command.CommandText = this.QueryString;
				DataTable table = new DataTable();
				using (DbDataReader reader = command.ExecuteReader()) table.Load(reader);
				dataSource.Data = table;
				dataSource.Adapter = this;
			}
		}

		public void Dispose() { this.Connection.Dispose(); }
	}
}

namespace Infragistics.Olap.FlatData.Adapters.Sql
{
	public class SqlAdapter : FlatDataSourceAdapterBase
	{
		public SqlAdapter(string connectionString) : this(connectionString, null) { }
		public SqlAdapter(string connectionString, string queryString) : base(new System.Data.SqlClient.SqlConnection(connectionString), queryString) { }
		public override FlatDataSourceAdapterType AdapterType { get { return FlatDataSourceAdapterType.Sql; } }
	}
}

namespace Infragistics.Olap.FlatData.Adapters.OleDb
{
	public class OleDbAdapter : FlatDataSourceAdapterBase
	{
		public OleDbAdapter(string connectionString) : this(connectionString, null) { }
		public OleDbAdapter(string connectionString, string queryString) : base(new System.Data.OleDb.OleDbConnection(connectionString), queryString) { }
		public override FlatDataSourceAdapterType AdapterType { get { return FlatDataSourceAdapterType.OleDb; } }
	}
}
