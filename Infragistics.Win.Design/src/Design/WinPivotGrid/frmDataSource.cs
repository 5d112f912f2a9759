/*
 * Lets a designer pick an XMLA, ADOMD or flat data source for a pivot grid, connect to it, and
 * choose the catalog, cube and axes. Initialize or the private Settings setter feeds settings in.
 * InitializeUI keeps a clone in initialSettings and fills the controls, and settings given before
 * the window handle exists wait in pendingSettings until OnCreateControl. Connect builds the
 * source, and OnModeChanged(Connecting) starts a chain of asynchronous calls: each completion
 * handler calls EndAsyncMethod, which restores the controls and starts the next step through
 * StartAsyncMethod, with inProgress allowing one pending call. The Settings getter reads the
 * result back, from the live combos and checked lists when connected and from the text boxes
 * otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Olap;
using Infragistics.Olap.Core.Data;
using Infragistics.Shared;
using Microsoft.Win32;
using System.Collections.Generic;
using Infragistics.Olap.Adomd;
using Infragistics.Olap.Mdx;
using Infragistics.Olap.Xmla;
using Infragistics.Olap.FlatData;
using Infragistics.Olap.FlatData.Adapters;
using Infragistics.Win.Misc;

namespace Infragistics.Win.Design.WinPivotGrid
{
	/// <summary>
	/// Design-time dialog that collects provider, connection and axis settings and returns them
	/// through Settings.
	/// </summary>
	internal class frmDataSource : System.Windows.Forms.Form
	{
		internal const string UI_TYPE_EDITOR = "System.Drawing.Design.UITypeEditor, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";

		#region Data

		#region Private Vars

		private System.ComponentModel.IContainer components;
		private GroupBox grpProvider;
		private RadioButton optADOMD;
		private RadioButton optXMLA;
		private Button cmdOk;
		private Button cmdCancel;
		private RadioButton optFlat;
		private Panel pnlMain;
		private GroupBox grpServer;
		private Button cmdReset;
		private Button cmdConnect;
		private TextBox txtPassword;
		private Label lblPassword;
		private TextBox txtUsername;
		private Label lblUsername;
		private TextBox txtURL;
		private Label lblURL;
        private GroupBox grpProperties;
        private TabControl tbProperties;
		private TabPage tpCatalog;
		private Label lblCube;
		private Label lblCatalog;
		private ComboBox cboCube;
		private ComboBox cboCatalog;
		private TabPage tpColumns;
		private CheckedListBox lstColumns;
		private TabPage tpFilters;
		private CheckedListBox lstFilters;
		private TabPage tpMeasures;
		private CheckedListBox lstMeasures;
		private TabPage tpRows;
		private CheckedListBox lstRows;
		private Panel pnlProperties;
		private TextBox txtRows;
		private Label lblRows;
		private TextBox txtMeasures;
		private Label lblMeasures;
		private TextBox txtFilters;
		private Label lblFilters;
		private TextBox txtColumns;
		private Label lblColumns;
		private TextBox txtCube;
		private Label lblCube2;
		private TextBox txtCatalog;
		private Label lblCatalog2;

        #endregion // Private Vars

		#region Private

		/// <summary>
		/// The live source built by Connect. OnTabChanging compares it with each list's Tag to
		/// decide whether a reload is needed, and InitializeUI and a reset drop it.
		/// </summary>
		private OlapDataSource dataSource;
		/// <summary>
		/// The one asynchronous call that is pending, or None when idle. StartAsyncMethod sets it
		/// and EndAsyncMethod clears it, and OnComboBoxSelection starts nothing while it is set.
		/// </summary>
		private AsyncMethod inProgress;
		/// <summary>
		/// Moves Disconnected to Connecting in Connect, and Connecting to Connected at the end of
		/// the chain in EndAsyncMethod. OnDataSourceError moves a failed Connecting back to
		/// Disconnected.
		/// </summary>
		private Mode mode = Mode.Disconnected;
		/// <summary>
		/// A clone of the settings the dialog opened with, or null after a reset. Edits to the
		/// controls never change it.
		/// </summary>
		private DataSourceDesignerSettingsBase initialSettings;
		/// <summary>
		/// Set only when a connection completes in OnModeChanged, and cleared by Reset so the next
		/// Connect cannot skip itself.
		/// </summary>
		private string lastConnectionURL;
		/// <summary>
		/// Null means no snapshot is waiting to be restored.
		/// </summary>
		private DialogSection? lastEnabledState;
		/// <summary>
		/// Backing field for the lazily created flat designer. Always read it through the
		/// FlatDataSourceDesigner property, never directly.
		/// </summary>
		private FlatDataSourceDesigner flatDataSourceDesigner;
        /// <summary>
        /// Settings given to InitializeFrom while the handle did not yet exist. OnCreateControl
        /// consumes them once and then sets this back to null.
        /// </summary>
        private DataSourceDesignerSettingsBase pendingSettings;

		#endregion // Private

		#endregion // Data

		#region Constructor

		public frmDataSource()
		{
			// The controls must exist before LocalizeDialogStrings walks them and replaces their
			// designer-set text with resource strings.
			InitializeComponent();

			LocalizeDialogStrings(this);
		}

        #endregion // Constructor

        #region Properties

        #region Private Properties

		// Made the FlatDataSourceDesigner a property to facilitate creation on demand.
		// 
		private FlatDataSourceDesigner FlatDataSourceDesigner
		{
			// Created on demand and added to pnlMain on first access, so this getter never returns
			// null.
			get
			{
				// The first read creates the designer and adds it to pnlMain. OnCreateControl then
				// sizes, docks and hides it.
				if ( null == this.flatDataSourceDesigner )
				{
					flatDataSourceDesigner = new FlatDataSourceDesigner( );
					flatDataSourceDesigner.TabIndex = 3;
					pnlMain.Controls.Add( flatDataSourceDesigner );
				}

				return this.flatDataSourceDesigner;
			}
		}

		/// <summary>
		/// The OK button's enabled state is the dirty flag. Any path that enables OK marks the
		/// dialog modified, and the Reset and Cancel prompts depend on it.
		/// </summary>
		private bool Modified
		{
			get
			{
				return cmdOk.Enabled;
			}
		}

		/// <summary>
		/// Reads the default value of the msolap\curver key under HKEY_CLASSES_ROOT, strips
		/// "MSOLAP." and parses the rest, so "MSOLAP.5" gives 5. A missing key or an unparsable
		/// remainder gives 0.
		/// </summary>
		private int OlapVersion
		{
			get
			{
				// Registry.ClassesRoot is HKEY_CLASSES_ROOT. The value read here feeds both the
				// ADOMD connection string in Connect and OLAPVersion in Settings.
				RegistryKey key = Registry.ClassesRoot.OpenSubKey("msolap\\curver");
				string keyName = key != null ? key.Name : null;
				if (string.IsNullOrEmpty(keyName))
					return 0;

				string version = key.GetValue(null) as string;
				version = version.Replace("MSOLAP.", string.Empty);

				int olapVersion = 0;
				// TryParse sets olapVersion to 0 when the remainder is not a number, so no
				// exception escapes from parsing.
				int.TryParse(version, out olapVersion);
				return olapVersion;
			}
		}

		#endregion // Private Properties

		#region Public Properties

		/// <summary>
		/// Returns null when the dialog was cancelled. Catalog, cube and axes come from the combos
		/// and checked lists when connected, and from the typed text boxes otherwise.
		/// </summary>
		public DataSourceDesignerSettingsBase Settings
		{
			get
			{
				if ( this.DialogResult == DialogResult.Cancel )
					return null;

				// ADOMD is tested first, then XMLA. Any other state, including no radio button
				// checked after an unknown provider string, counts as Flat.
				DataSourceProvider p = optADOMD.Checked ? DataSourceProvider.ADOMD : optXMLA.Checked ? DataSourceProvider.XMLA : DataSourceProvider.Flat;

				// The settings type follows the provider, so exactly one of the two casts below
				// yields a non-null object.
				DataSourceDesignerSettingsBase designerSettings = 
					p == DataSourceProvider.Flat ? (DataSourceDesignerSettingsBase)new FlatDataSourceDesignerSettings( )
					: new DataSourceDesignerSettings( );

				DataSourceDesignerSettings olapDesignerSetting = designerSettings as DataSourceDesignerSettings;
				FlatDataSourceDesignerSettings flatDesignerSetting = designerSettings as FlatDataSourceDesignerSettings;

				// Stores the enum name, such as "XMLA". InitializeFrom matches this name
				// case-insensitively when the settings come back.
				designerSettings.Provider = p.ToString( );

				if ( null != olapDesignerSetting )
				{
					olapDesignerSetting.ServerURL = txtURL.Text;
					olapDesignerSetting.Username = txtUsername.Text;
					olapDesignerSetting.Password = txtPassword.Text;
				}

				// Connected mode reads the live controls. In Disconnected or Connecting mode the
				// typed text boxes are used instead.
				if ( mode == Mode.Connected )
				{
					if ( null != olapDesignerSetting )
					{
						olapDesignerSetting.Catalog = cboCatalog.Text;
						olapDesignerSetting.Cube = cboCube.Text;
					}

					// For the flat provider these axis values are overwritten below by the flat
					// designer's values.
					designerSettings.Columns = GenerateList( lstColumns );
					designerSettings.Filters = GenerateList( lstFilters );
					designerSettings.Measures = GenerateList( lstMeasures );
					designerSettings.Rows = GenerateList( lstRows );
				}
				else
				{
					// For the flat provider nothing is taken from the text boxes here. Its values
					// come from the flat designer further down.
					if ( null != olapDesignerSetting )
					{
						olapDesignerSetting.Catalog = txtCatalog.Text;
						olapDesignerSetting.Cube = txtCube.Text;
						olapDesignerSetting.Columns = txtColumns.Text;
						olapDesignerSetting.Filters = txtFilters.Text;
						olapDesignerSetting.Measures = txtMeasures.Text;
						olapDesignerSetting.Rows = txtRows.Text;
					}
				}

				// The OLAP version is read from the registry on every get.
				if ( null != olapDesignerSetting )
					olapDesignerSetting.OLAPVersion = this.OlapVersion;

				// The designer getter never returns null, so this test depends on the settings
				// type alone. Reading the property creates the designer if it does not yet exist.
				if ( null != flatDesignerSetting && null != FlatDataSourceDesigner )
				{
					flatDesignerSetting.AdapterType = FlatDataSourceDesigner.AdapterType;
					flatDesignerSetting.ConnectionString = FlatDataSourceDesigner.ConnectionString;
					flatDesignerSetting.QueryString = FlatDataSourceDesigner.QueryString;
					flatDesignerSetting.DisplayName = FlatDataSourceDesigner.DisplayName;
					flatDesignerSetting.Columns = FlatDataSourceDesigner.Columns;
					flatDesignerSetting.Filters = FlatDataSourceDesigner.Filters;
					flatDesignerSetting.Measures = FlatDataSourceDesigner.Measures;
					flatDesignerSetting.Rows = FlatDataSourceDesigner.Rows;
					flatDesignerSetting.DimensionName = FlatDataSourceDesigner.DimensionName;
				}

				return designerSettings;
			}
			private set
			{
				// Goes through InitializeFrom rather than InitializeUI, so initialSettings is left
				// as it was and only the controls change.
				this.InitializeFrom(value);
			}
		}

		#endregion // Public Properties

        #endregion // Properties

        #region Methods

		#region Private Methods

		#region ClearAllTextBoxes

		private void ClearAllTextBoxes()
		{
			// Starts at the form itself, so every text box in the dialog, however deeply nested,
			// is emptied.
			ClearAllTextBoxes( this.Controls );
		}

		/// <summary>
		/// Recurses into every child control, so text boxes inside nested containers are cleared as
		/// well.
		/// </summary>
		private static void ClearAllTextBoxes( Control.ControlCollection controls )
		{
			foreach ( Control control in controls )
			{
				TextBox textBox = control as TextBox;

				// Clear raises TextChanged. While HookChanged is attached this enables OK, and
				// when txtURL is cleared OnTextChanged disables the URL section.
				if ( textBox != null )
					textBox.Clear();

				if ( control.HasChildren )
					ClearAllTextBoxes( control.Controls );
			}
		}

		#endregion // ClearAllTextBoxes

		#region AxisPropertyValueFromListBox

		/// <summary>
		/// Returns empty when there are no initial settings, and null for a list that is not one of
		/// the four axis lists.
		/// </summary>
		private string AxisPropertyValueFromListBox( CheckedListBox listBox )
		{
			if ( initialSettings == null )
				return string.Empty;

			// Compares by reference against the four list fields. Any other CheckedListBox falls
			// through to null.
			if ( listBox == this.lstColumns )
				return this.initialSettings.Columns;
			else if ( listBox == this.lstMeasures )
				return this.initialSettings.Measures;
			else if ( listBox == this.lstFilters )
				return this.initialSettings.Filters;
			else if ( listBox == this.lstRows )
				return this.initialSettings.Rows;

			return null;
		}

		#endregion // AxisPropertyValueFromListBox

		#region Connect

		/// <summary>
		/// While connected, an unchanged URL (compared case-insensitively) returns at once, so
		/// changing only the provider, username or password does not reconnect. A different URL
		/// drops the old source's handlers before a new source is built.
		/// </summary>
		private void Connect()
		{
			if ( mode == Mode.Connected )
			{
				// Both the current text and the stored URL may be null or empty. string.Equals
				// treats two nulls as equal, so an unchanged empty URL also returns early.
				if ( string.Equals( txtURL.Text, lastConnectionURL, StringComparison.InvariantCultureIgnoreCase ) )
					return;

				// The old source's handlers are removed before it is dropped, so late completions
				// from it no longer reach this form.
				HookDataSourceEvents( dataSource, false );
				dataSource = null;

				mode = Mode.Connecting;
			}

            DataSourceProvider provider = optADOMD.Checked ? DataSourceProvider.ADOMD : optXMLA.Checked ? DataSourceProvider.XMLA : DataSourceProvider.Flat;

            OlapDataSource ds = null;
            switch (provider)
            {
                case DataSourceProvider.ADOMD:
                    AdomdInitialSettings adomdSettings = new AdomdInitialSettings();

					// The connection string is built from the URL, the registry OLAP version and
					// the credentials. With no msolap key the version passed is 0.
					string connectionString = AdomdDataSource.BuildConnectionString(this.txtURL.Text, this.OlapVersion,
						txtUsername.Text, txtPassword.Text);
                    adomdSettings.ConnectionString = connectionString;

                    ds = new AdomdDataSource(adomdSettings);
                    break;
                case DataSourceProvider.XMLA:
                    XmlaInitialSettings xmlaSettings = new XmlaInitialSettings();
                    // XMLA takes the raw fields directly and builds no connection string here.
                    xmlaSettings.ServerUrl = txtURL.Text;
                    xmlaSettings.Username = txtUsername.Text;
                    xmlaSettings.Password = txtPassword.Text;

                    ds = new XmlaDataSource(xmlaSettings);
                    break;
                case DataSourceProvider.Flat:
                    // The flat source starts from default initial settings. Its data comes only
                    // from the adapter the designer creates.
                    FlatDataSourceInitialSettings s = new FlatDataSourceInitialSettings();
                    ds = new FlatDataSource(s);
					
					// CreateAdapter may return null, and then the flat source is left unfilled.
					FlatDataSourceAdapterBase adapter = this.FlatDataSourceDesigner.CreateAdapter();
					if ( null != adapter )
						adapter.Fill( ds as FlatDataSource );

                    break;

            }

            // OnModeChanged(Connecting) hooks the new source's events and starts Initialize.
            if (ds != null)
            {
                // The field is assigned before OnModeChanged, because HookDataSourceEvents and
                // StartAsyncMethod read dataSource rather than ds.
                dataSource = ds;
            
                mode = Mode.Connecting;
                OnModeChanged(mode);
			}
		}

		#endregion // Connect

		#region EnabledState

		/// <summary>
		/// Each section's state is read from one representative control, such as lstColumns for
		/// Axes and cboCatalog for CatalogAndCube.
		/// </summary>
		private DialogSection EnabledState
		{
			get
			{
				// The result goes to SetEnabledState(true, flags) in EndAsyncMethod. That only
				// turns sections on, so a section missing from the flags stays disabled after
				// StartAsyncMethod.
				DialogSection flags = DialogSection.None;

				if (lstColumns.Enabled) flags |= DialogSection.Axes;
				if (cboCatalog.Enabled) flags |= DialogSection.CatalogAndCube;
				if (cmdConnect.Enabled) flags |= DialogSection.ConnectButton;
				if (cmdReset.Enabled) flags |= DialogSection.ResetButton;
				if (cmdConnect.Enabled) flags |= DialogSection.ConnectButton;
				if (cmdReset.Enabled) flags |= DialogSection.ResetButton;
				if (grpProperties.Enabled) flags |= DialogSection.Properties;
				if (grpProvider.Enabled) flags |= DialogSection.Provider;
				if (grpServer.Enabled) flags |= DialogSection.Server;
				if (cmdOk.Enabled) flags |= DialogSection.OkButton;

				return flags;
			}
		}

		#endregion // EnabledState

		#region EndAsyncMethod

		/// <summary>
		/// The connect chain is Initialize, GetCatalogs, GetCubes, then SetCatalog and SetCube when
		/// the saved settings name them, and finally Connected. For example, a saved catalog and
		/// cube give GetCubes, SetCatalog, SetCube, Connected. With no saved catalog the chain goes
		/// from GetCubes straight to Connected.
		/// </summary>
		private void EndAsyncMethod(AsyncMethod method, object[] args = null)
		{
			// A completion for a method other than the pending one is dropped. AsyncMethod.None
			// always passes, which lets the error handler release whatever call was pending.
			if (method != AsyncMethod.None && inProgress != method)
				return;

			// Must be cleared before the switch below, because each next step calls
			// StartAsyncMethod, which throws while inProgress is set.
			inProgress = AsyncMethod.None;

			this.Cursor = Cursors.Default;

			// The snapshot taken in StartAsyncMethod is restored before the next step starts,
			// because that step takes a new snapshot and disables everything again.
			if (lastEnabledState != null)
			{
				DialogSection savedState = lastEnabledState.Value;
				lastEnabledState = null;

				// Only the sections that were enabled before the call are re-enabled. The rest
				// stay off from SetEnabledState(false, All).
				SetEnabledState(true, savedState);
			}

			// Null for flat settings or after a reset. The chain then never schedules SetCatalog
			// or SetCube and ends in Connected after GetCubes.
			DataSourceDesignerSettings settings = initialSettings as DataSourceDesignerSettings;

			switch (method)
			{
				// Initialize has no branching: it always continues with GetCatalogs, which always
				// continues with GetCubes.
				case AsyncMethod.Initialize:
					StartAsyncMethod(AsyncMethod.GetCatalogs);
					break;

				case AsyncMethod.GetCatalogs:
					StartAsyncMethod(AsyncMethod.GetCubes);
					break;

				case AsyncMethod.SetCatalog:
				case AsyncMethod.GetCubes:
					// The chain only advances while Connecting. After Connected, a catalog or cube
					// picked by the user ends here without changing mode.
					if (mode == Mode.Connecting)
					{
						// After GetCubes, a saved catalog name selects that catalog. After
						// SetCatalog, a saved cube name selects that cube. Each of these replaces
						// the Connected transition.
						if (method == AsyncMethod.GetCubes && settings != null && !string.IsNullOrEmpty(settings.Catalog))
						{
							StartAsyncMethod(AsyncMethod.SetCatalog, new object[] { settings.Catalog });
						}
						else if (method == AsyncMethod.SetCatalog && settings != null && !string.IsNullOrEmpty(settings.Cube))
						{
							StartAsyncMethod(AsyncMethod.SetCube, new object[] { settings.Cube });
						}
						else
						{
							mode = Mode.Connected;
							OnModeChanged(mode);
						}
					}

					break;

				case AsyncMethod.SetCube:

					// Clearing the list tags makes the next axis tab visit reload its list for the
					// new cube.
					Cube cube = dataSource.Cube;
					// Runs for every SetCube completion, whether the chain or a cube pick in the
					// combo caused it, so the axis lists reload for the new cube.
					OnCubeChanged(cube != null ? cube.Name : string.Empty);

					if (mode == Mode.Connecting)
					{
						mode = Mode.Connected;
						OnModeChanged(mode);
					}

					break;

				case AsyncMethod.GetMeasures:
					// args[0] is the collection passed by OnGetMeasuresAsyncCompleted. The as-cast
					// gives null if the type differs.
					MeasuresCollection measures = args[0] as MeasuresCollection;
					PopulateListbox(lstMeasures, measures);
					break;

				case AsyncMethod.GetHierarchies:
					// The same collection fills all three lists in the same order.
					// ValidateCheckedItem depends on each index naming one hierarchy across them.
					HierarchiesCollection hierarchies = args[0] as HierarchiesCollection;
					PopulateListbox(lstFilters, hierarchies);
					PopulateListbox(lstColumns, hierarchies);
					PopulateListbox(lstRows, hierarchies);
					break;
			}
		}

		#endregion // EndAsyncMethod

		#region GenerateList

		/// <summary>
		/// Joins the checked items' unique names with ", ", so two checked items give "A, B".
		/// ParseList reverses this.
		/// </summary>
		private string GenerateList(CheckedListBox listBox)
		{
			StringBuilder sb = new StringBuilder();

			// count is the index of the last checked item, so zero checked items give -1 and an
			// empty string is returned.
			int count = listBox.CheckedItems.Count - 1;
			if (count < 0) return string.Empty;

			// A separator follows every item except the last. With three checked items the result
			// is "A, B, C".
			for (int i = 0; i <= count; i++)
			{
				ValueListItem item = listBox.CheckedItems[i] as ValueListItem;
				ICoreOlapElement hierarchy = item != null ? item.DataValue as ICoreOlapElement : null;

				// An item with an empty unique name adds nothing but still gets its separator, so
				// "A, , C" can come out. ParseList drops that empty part.
				if (!string.IsNullOrEmpty(hierarchy.UniqueName))
					sb.Append(hierarchy.UniqueName);

				if (i < count)
					sb.Append(", ");
			}

			return sb.ToString();
		}

		#endregion // GenerateList

		#region HookChanged

		/// <summary>
		/// Every hook method removes its handlers first so repeated calls never attach twice. A new
		/// delegate for the same method on this instance compares equal, so -= removes it.
		/// </summary>
		private void HookChanged(bool hook)
		{
			// optFlat is not in this list. Flat changes reach the OK button through
			// OnFlatDataSourceValueChanged instead.
			EventHandler valueChanging = new EventHandler(OnValueChanged);

			optADOMD.CheckedChanged -= valueChanging;
			optXMLA.CheckedChanged -= valueChanging;

			txtURL.TextChanged -= valueChanging;
			txtUsername.TextChanged -= valueChanging;
			txtPassword.TextChanged -= valueChanging;

			// The combos also carry OnComboBoxSelection from HookComboBoxEvents. One selection
			// both enables OK and starts SetCatalog or SetCube.
			cboCatalog.SelectedIndexChanged -= valueChanging;
			cboCube.SelectedIndexChanged -= valueChanging;
			lstColumns.SelectedIndexChanged -= valueChanging;
			lstFilters.SelectedIndexChanged -= valueChanging;
			lstRows.SelectedIndexChanged -= valueChanging;
			lstMeasures.SelectedIndexChanged -= valueChanging;

			txtCatalog.TextChanged -= valueChanging;
			txtCube.TextChanged -= valueChanging;
			txtColumns.TextChanged -= valueChanging;
			txtFilters.TextChanged -= valueChanging;
			txtMeasures.TextChanged -= valueChanging;
			txtRows.TextChanged -= valueChanging;

			if (hook)
			{
				optADOMD.CheckedChanged += valueChanging;
				optXMLA.CheckedChanged += valueChanging;

				txtURL.TextChanged += valueChanging;
				txtUsername.TextChanged += valueChanging;
				txtPassword.TextChanged += valueChanging;

				cboCatalog.SelectedIndexChanged += valueChanging;
				cboCube.SelectedIndexChanged += valueChanging;
				lstColumns.SelectedIndexChanged += valueChanging;
				lstFilters.SelectedIndexChanged += valueChanging;
				lstRows.SelectedIndexChanged += valueChanging;
				lstMeasures.SelectedIndexChanged += valueChanging;

				txtCatalog.TextChanged += valueChanging;
				txtCube.TextChanged += valueChanging;
				txtColumns.TextChanged += valueChanging;
				txtFilters.TextChanged += valueChanging;
				txtMeasures.TextChanged += valueChanging;
				txtRows.TextChanged += valueChanging;
			}
		}

		#endregion // HookChanged

		#region HookComboBoxEvents

		private void HookComboBoxEvents(bool hook)
		{
			// InitializeFrom turns this handler off while it restores saved combo text, then turns
			// it back on.
			EventHandler selectionChanged = new EventHandler(OnComboBoxSelection);

			cboCatalog.SelectedIndexChanged -= selectionChanged;
			cboCube.SelectedIndexChanged -= selectionChanged;

			if (hook)
			{
				cboCatalog.SelectedIndexChanged += selectionChanged;
				cboCube.SelectedIndexChanged += selectionChanged;
			}
		}

		#endregion // HookComboBoxEvents

		#region HookCheckedListBoxBoxEvents

		private void HookCheckedListBoxBoxEvents(bool hook)
		{
			// ValidateCheckedItem turns this off while it unchecks items in the other lists, so
			// those changes do not call it again.
			ItemCheckEventHandler itemCheck = new ItemCheckEventHandler(OnCheckedListBoxItemCheck);

			lstColumns.ItemCheck -= itemCheck;
			lstFilters.ItemCheck -= itemCheck;
			lstMeasures.ItemCheck -= itemCheck;
			lstRows.ItemCheck -= itemCheck;

			if (hook)
			{
				lstColumns.ItemCheck += itemCheck;
				lstFilters.ItemCheck += itemCheck;
				lstMeasures.ItemCheck += itemCheck;
				lstRows.ItemCheck += itemCheck;
			}
		}

		#endregion // HookCheckedListBoxBoxEvents

		#region HookDataSourceEvents

		/// <summary>
		/// A null source is ignored. Catalog events exist only on MdxDataSource.
		/// </summary>
		private void HookDataSourceEvents(OlapDataSource dataSource, bool hook)
		{
			if (dataSource == null)
				return;

			// Fresh delegates are made on every call. Delegates for the same method on the same
			// instance compare equal, so -= removes earlier ones.
			DataSourceErrorHandler error = new DataSourceErrorHandler(OnDataSourceError);
			DataSourceChangedHandler changed = new DataSourceChangedHandler(OnDataSourceChanged);
			DataSourceChangingHandler changing = new DataSourceChangingHandler(OnDataSourceChanging);
			GetCatalogsAsyncCompletedHandler getCats = new GetCatalogsAsyncCompletedHandler(OnGetCatalogsAsyncCompleted);
			GetCubesAsyncCompletedHandler getCubes = new GetCubesAsyncCompletedHandler(OnGetCubesAsyncCompleted);
			InitializeAsyncCompletedHandler init = new InitializeAsyncCompletedHandler(OnInitializeAsyncCompleted);
			SetCatalogAsyncCompletedHandler setCats = new SetCatalogAsyncCompletedHandler(OnSetCatalogAsyncCompleted);
			SetCubeAsyncCompletedHandler setCubes = new SetCubeAsyncCompletedHandler(OnSetCubeAsyncCompleted);
			GetHierarchiesAsyncCompletedHandler getHiers = new GetHierarchiesAsyncCompletedHandler(OnGetHierarchiesAsyncCompleted);
			GetMeasuresAsyncCompletedHandler getMeasures = new GetMeasuresAsyncCompletedHandler(OnGetMeasuresAsyncCompleted);

			// For a source that is not an MdxDataSource, the catalog completion events are neither
			// added nor removed.
			MdxDataSource mdx = dataSource as MdxDataSource;

			dataSource.DataSourceError -= error;
			dataSource.DataSourceChanging -= changing;
			dataSource.DataSourceChanged -= changed;
			if ( null != mdx )
			{
				mdx.GetCatalogsAsyncCompleted -= getCats;
				mdx.SetCatalogAsyncCompleted -= setCats;
			}
			dataSource.GetCubesAsyncCompleted -= getCubes;
			dataSource.SetCubeAsyncCompleted -= setCubes;
			dataSource.InitializeAsyncCompleted -= init;
			dataSource.GetHierarchiesAsyncCompleted -= getHiers;

			dataSource.GetMeasuresAsyncCompleted -= getMeasures;

			if (hook)
			{
				dataSource.DataSourceError += error;
				dataSource.DataSourceChanging += changing;
				dataSource.DataSourceChanged += changed;
				if ( null != mdx )
				{
					mdx.GetCatalogsAsyncCompleted += getCats;
					mdx.SetCatalogAsyncCompleted += setCats;
				}
				dataSource.GetCubesAsyncCompleted += getCubes;
				dataSource.SetCubeAsyncCompleted += setCubes;
				dataSource.InitializeAsyncCompleted += init;
				dataSource.GetHierarchiesAsyncCompleted += getHiers;

				dataSource.GetMeasuresAsyncCompleted += getMeasures;
			}
		}

		#endregion // HookDataSourceEvents

		#region HookUIEvents

		/// <summary>
		/// Reading FlatDataSourceDesigner here creates the designer on first use.
		/// </summary>
		private void HookUIEvents(bool hook)
		{
            // The handlers are collected first so that the remove pass and the add pass use equal
            // delegates.
            EventHandler flatChanged = new EventHandler(this.OnFlatDataSourceValueChanged);
			TabControlCancelEventHandler tabChanging = new TabControlCancelEventHandler(OnTabChanging);
			EventHandler text = new EventHandler(OnTextChanged);
			EventHandler buttonClick = new EventHandler(OnButtonClick);
			EventHandler optionChanged = new EventHandler(OnOptionChanged);
			ItemCheckEventHandler checkedListBoxItemCheck = new ItemCheckEventHandler(OnCheckedListBoxItemCheck);

			// Options
			optXMLA.CheckedChanged -= optionChanged;
			optADOMD.CheckedChanged -= optionChanged;
            optFlat.CheckedChanged -= optionChanged;

			// Buttons
			cmdOk.Click -= buttonClick;
			cmdCancel.Click -= buttonClick;
			cmdConnect.Click -= buttonClick;
			cmdReset.Click -= buttonClick;

			// Misc.
			txtURL.TextChanged -= text;
			// txtURL also carries OnValueChanged from HookChanged. Typing a URL both marks the
			// dialog modified and toggles the URL section.
			tbProperties.Selecting -= tabChanging;
            this.FlatDataSourceDesigner.ValueChanged -= flatChanged;

			// CheckeBoxListBox.ItemCheck
			HookCheckedListBoxBoxEvents(false);

			// ComboBox SelectionChanged
			HookComboBoxEvents(false);

			if (hook)
			{
				// Options
				optADOMD.CheckedChanged += optionChanged;
				optXMLA.CheckedChanged += optionChanged;
                optFlat.CheckedChanged += optionChanged;

				// Buttons
				cmdOk.Click += buttonClick;
				cmdCancel.Click += buttonClick;
				cmdConnect.Click += buttonClick;
				cmdReset.Click += buttonClick;

				// Misc.
				txtURL.TextChanged += text;
				tbProperties.Selecting += tabChanging;
                this.FlatDataSourceDesigner.ValueChanged += flatChanged;

				// CheckeBoxListBox.ItemCheck
				HookCheckedListBoxBoxEvents(true);

				// ComboBox SelectionChanged
				HookComboBoxEvents(true);
			}
		}

		#endregion // HookUIEvents

		#region InitializeConnectedProperties

		/// <summary>
		/// Setting the combo text can raise SelectedIndexChanged, which enables OK. If the dialog
		/// was not modified before, OK is disabled again.
		/// </summary>
		private void InitializeConnectedProperties(DataSourceDesignerSettingsBase settings)
		{
			if (initialSettings == null || settings == null)
				return;

			DataSourceDesignerSettings olapSetting = settings as DataSourceDesignerSettings;

			// Captured before the combo text is set, because the selection change can enable OK
			// and would make the dialog look modified.
			bool issueModifiedCall = Modified;

			if (null != olapSetting)
			{
				// Both combos are DropDownList, so setting Text selects the item with that text.
				// Because inProgress is already None here, the resulting selection change can
				// start a SetCatalog or SetCube call.
				cboCatalog.Text = olapSetting.Catalog;
				cboCube.Text = olapSetting.Cube;
			}

			if (!issueModifiedCall)
				SetEnabledState(false, DialogSection.OkButton);
		}

		#endregion // InitializeConnectedProperties

		#region InitializeFrom

		/// <summary>
		/// Before the handle exists the settings are parked in pendingSettings, and OnCreateControl
		/// replays them through InitializeUI. Null settings reset the dialog to default settings
		/// and drop the current data source.
		/// </summary>
		private void InitializeFrom(DataSourceDesignerSettingsBase settings)
		{
            // Until the handle exists the controls cannot be filled reliably, so only the latest
            // settings are kept. A second early call replaces the first.
            if (!this.IsHandleCreated)
            {
                this.pendingSettings = settings;
                return;
            }

			bool resetValues = false;
			if (settings == null)
			{
				resetValues = true;
				// The default settings are of the OLAP type. A reset therefore takes the OLAP
				// branch below and fills the server and catalog boxes with the default values.
				settings = new DataSourceDesignerSettings();
			}
					
			// The provider is applied before any text box is filled because OnOptionChanged clears
			// every text box. OnOptionChanged is also called directly, since setting Checked on a
			// button that is already checked raises no CheckedChanged.
			if (string.Equals(settings.Provider, DataSourceProvider.ADOMD.ToString(), StringComparison.InvariantCultureIgnoreCase))
			{
				optADOMD.Checked = true;
				OnOptionChanged(optADOMD, EventArgs.Empty);
			}
			else if (string.Equals(settings.Provider, DataSourceProvider.XMLA.ToString(), StringComparison.InvariantCultureIgnoreCase))
			{
				optXMLA.Checked = true;
				OnOptionChanged(optXMLA, EventArgs.Empty);
            }
			else if (string.Equals(settings.Provider, DataSourceProvider.Flat.ToString(), StringComparison.InvariantCultureIgnoreCase))
			{
				optFlat.Checked = true;
				OnOptionChanged(optFlat, EventArgs.Empty);
            }
			else
			{
                // An unknown provider string leaves no provider selected.
                optADOMD.Checked = false;
                optXMLA.Checked = false;
                optFlat.Checked = false;
			}

			DataSourceDesignerSettings olapSetting = settings as DataSourceDesignerSettings;
			// Settings that are OLAP are never treated as flat, so at most one of these two
			// variables is non-null.
			FlatDataSourceDesignerSettings flatSetting = null != olapSetting ? null : settings as FlatDataSourceDesignerSettings;

			if (null != olapSetting)
			{
				txtURL.Text = olapSetting.ServerURL;
				txtUsername.Text = olapSetting.Username;
				txtPassword.Text = olapSetting.Password;
				txtCatalog.Text = olapSetting.Catalog;
				txtCube.Text = olapSetting.Cube;
			}
			else if ( null != flatSetting )
			{
				FlatDataSourceDesigner designer = FlatDataSourceDesigner;
				// Reading the property creates the designer if needed before it is filled from the
				// flat settings.
				designer.Initialize( flatSetting );
			}

			// The axis text boxes are filled for both settings types. For flat settings they are
			// not read back by the Settings getter.
			txtColumns.Text = settings.Columns;
			txtFilters.Text = settings.Filters;
			txtMeasures.Text = settings.Measures;
			txtRows.Text = settings.Rows;

			if (false == resetValues && null != olapSetting)
			{
				// Combo events are unhooked so that restoring the saved catalog and cube text
				// starts no SetCatalog or SetCube call.
				HookComboBoxEvents(false);
				cboCatalog.Text = olapSetting.Catalog;
				cboCube.Text = olapSetting.Cube;
				HookComboBoxEvents(true);
			}

			// Everything is switched off first and then Server, Properties and Provider are
			// switched back on. This leaves OK, Connect, Reset and the combos and lists disabled.
			SetEnabledState(false, DialogSection.All);
			SetEnabledState(true, DialogSection.Server);
			SetEnabledState(true, DialogSection.Properties);
			SetEnabledState(true, DialogSection.Provider);

			if (resetValues)
			{
				// Handlers come off before the field is cleared, so the dropped source cannot call
				// back into the dialog.
				HookDataSourceEvents(dataSource, false);
				dataSource = null;
			}

			// A non-empty URL enables the URL, username and password section.
			if (txtURL.TextLength > 0)
				SetEnabledState(true, DialogSection.UrlUsernamePassword);
		}

		#endregion // InitializeFrom

		#region InitializeUI

		/// <summary>
		/// initialSettings keeps the Clone() result. The later pre-checking of list items and the
		/// connect chain read from it.
		/// </summary>
		private void InitializeUI(DataSourceDesignerSettingsBase designerSettings, bool hookEvents = true)
		{
			// The field is cleared without unhooking the old source's handlers.
			dataSource = null;

			// Index 0 is the Catalog/Cube tab, which has no list. Selecting it starts no hierarchy
			// or measure fetch.
			tbProperties.SelectedIndex = 0;
			// The clone keeps initialSettings independent of the caller's object. A null argument
			// leaves it null, which InitializeFrom treats as a reset.
			initialSettings = designerSettings != null ? designerSettings.Clone() : null;

			// With every button cleared, the Checked = true in InitializeFrom really changes state
			// and raises CheckedChanged.
			optXMLA.Checked = false;
			optADOMD.Checked = false;
            optFlat.Checked = false;

			OnModeChanged(Mode.Disconnected);

			// CheckOnClick toggles an item with a single click. IntegralHeight is false so the
			// docked lists fill their tab instead of snapping to whole rows.
			MakeListBoxesLessAnnoying();

			// Connection is disabled until a URL is present. InitializeFrom turns the URL section
			// back on when the restored URL is not empty.
			SetEnabledState(false, DialogSection.Connection);
			InitializeFrom(initialSettings);

			// A reset passes false because the handlers from the first call are still attached.
			if (hookEvents)
			{
				HookUIEvents(true);
				HookChanged(true);
			}

			// OK is disabled last because filling the controls above raises value-changed handlers
			// that enable it. The dialog therefore starts out unmodified.
			SetEnabledState(false, DialogSection.OkButton);
		}
		#endregion // InitializeUI

		#region LocalizeDialogStrings

		private static void LocalizeDialogStrings(frmDataSource form)
		{
			// The form title comes from its own key, separate from the per-control keys built in
			// the overload below.
			form.Text = SR.GetString("PivotGrid.frmDataSource.Text");

			LocalizeDialogStrings(form.Controls);
		}

		/// <summary>
		/// The resource key is "PivotGrid.frmDataSource." plus the control name, for example
		/// "PivotGrid.frmDataSource.cmdOk". The flat designer localizes itself, so its children are
		/// skipped.
		/// </summary>
		private static void LocalizeDialogStrings(Control.ControlCollection controls)
		{
			string prefix = "PivotGrid.frmDataSource.{0}";
			foreach (Control control in controls)
			{
                // Localization handled by the designer.
                // 
                if (control is FlatDataSourceDesigner)
                {
                    ((FlatDataSourceDesigner)control).LocalizeDialogStrings();
                    continue;
                }

				// The lookup uses the control's Name property. For cmdOk this gives
				// "PivotGrid.frmDataSource.cmdOk".
				string resourceKey = string.Format(prefix, control.Name);

				// Every control, text boxes included, gets its Text from the resource, so the text
				// set in InitializeComponent is replaced.
				string text = SR.GetString(resourceKey);
				control.Text = text;

				if (control.HasChildren)
					LocalizeDialogStrings(control.Controls);
			}
		}

		#endregion // LocalizeDialogStrings

		#region ListBoxFromTabPage

		/// <summary>
		/// The Catalog/Cube tab has no list.
		/// </summary>
		private CheckedListBox ListBoxFromTabPage(TabPage tabPage)
		{
			// Compares by reference against the tab fields. Any other page, like the catalog page,
			// yields null, and OnTabChanging then starts nothing.
			if (tabPage == this.tpCatalog)
				return null;
				
			if (tabPage == this.tpColumns)
				return this.lstColumns;
				
			if (tabPage == this.tpMeasures)
				return this.lstMeasures;
				
			if (tabPage == this.tpFilters)
				return this.lstFilters;
				
			if (tabPage == this.tpRows)
				return this.lstRows;

			return null;
		}

		#endregion // ListBoxFromTabPage

		#region MakeListBoxesLessAnnoying

		private void MakeListBoxesLessAnnoying()
		{
			CheckedListBox[] listBoxes = new[] { lstColumns, lstRows, lstFilters, lstMeasures };
			foreach (CheckedListBox listBox in listBoxes)
			{
				listBox.CheckOnClick = true;
				listBox.IntegralHeight = false;
			}
		}

		#endregion // MakeListBoxesLessAnnoying

		#region OnButtonClick

		private void OnButtonClick(object sender, EventArgs e)
		{
			// OK and Cancel only set DialogResult and then Close, so OnClosing can still keep the
			// dialog open.
			bool close = true;
			if (sender == cmdOk)
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			else if (sender == cmdCancel)
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			else if (sender == cmdConnect)
			{
				// Connect keeps the dialog open. Its results arrive later through the data
				// source's completion events.
				this.Connect();
				close = false;
			}
			else if (sender == this.cmdReset)
			{
				close = false;
				// Prompt returns None when nothing was modified, so an unmodified dialog resets
				// without asking. Events are not rehooked because they are still attached.
				DialogResult dlgResult = this.Prompt( _Prompt.Reset );
				if ( dlgResult == DialogResult.Yes || dlgResult == DialogResult.None )
				{
					this.lastConnectionURL = null;
					// A null settings argument gives a reset: initialSettings becomes null and the
					// controls go back to their default state.
					this.InitializeUI( null, false );
				}
			}

			if (close)
				this.Close();
		}

		/// <summary>
		/// Only the Flat provider is checked here. An invalid flat setup keeps the dialog open on
		/// OK, and a modified dialog asks for confirmation on Cancel.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);

            // For ADOMD and XMLA the dialog closes with no validation and no cancel prompt.
            if (false == this.optFlat.Checked)
                return;

			switch (this.DialogResult)
			{
				case DialogResult.OK:

                    Exception exception;
                    // exception is set by IsValid. Its message is shown only when validation
                    // fails.
                    if (this.FlatDataSourceDesigner.IsValid(out exception))
                    {
                        return;
                    }

                    MessageBox.Show(exception.Message, SR.GetString("frmDataSource.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Setting e.Cancel keeps the dialog open, so the user can correct the flat
                    // settings.
                    e.Cancel = true;

					break;

				case DialogResult.Cancel:

					if (this.Modified)
					{
						DialogResult result =
							MessageBox.Show(SR.GetString("frmDataSource.Prompt.Cancel"),
							SR.GetString("frmDataSource.Prompt.Caption"),
							MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

						// Answering No keeps the dialog open.
						e.Cancel = result == DialogResult.No;
					}

					break;
			}
		}

		#endregion // OnButtonClick

		#region OnCheckedListBoxItemCheck

		/// <summary>
		/// Only a change to Checked matters. Measures have no counterpart list.
		/// </summary>
		private void OnCheckedListBoxItemCheck(object sender, ItemCheckEventArgs e)
		{
			CheckedListBox listBox = sender as CheckedListBox;
			// ItemCheck fires before the check state changes, so NewValue is the state the item is
			// about to take. Unchecking needs no fix-up.
			if (e.NewValue != CheckState.Checked)
				return;

			if (listBox == this.lstColumns || listBox == this.lstFilters || listBox == this.lstRows)
			{
				this.ValidateCheckedItem(listBox, e.Index);
			}
		}

		#endregion // OnCheckedListBoxItemCheck

		#region OnComboBoxSelection

		private void OnComboBoxSelection(object sender, System.EventArgs e)
		{
			ComboBox cb = sender as ComboBox;

			// Items are ValueListItem objects from PopulateCatalogs and PopulateCubes, and
			// DataValue holds the Catalog or Cube they wrap.
			ValueListItem selectedItem = cb.SelectedItem as ValueListItem;

			if (cb == this.cboCatalog)
			{
				Catalog value = selectedItem.DataValue as Catalog;
				// Selections made while a call is pending, including those caused by repopulating
				// the combos during the connect chain, start nothing. This keeps StartAsyncMethod
				// from throwing.
				if (inProgress == AsyncMethod.None)
				{
					// The SetCatalog completion repopulates the cube combo from the cubes of the
					// new catalog.
					StartAsyncMethod(AsyncMethod.SetCatalog, new[] { value.Name });
				}
			}
			else if (cb == this.cboCube)
			{
				Cube value = selectedItem.DataValue as Cube;

				if (inProgress == AsyncMethod.None)
				{
					StartAsyncMethod(AsyncMethod.SetCube, new[] { value.Name });
				}
			}
		}

		#endregion // OnComboBoxSelection

		#region OnCubeChanged

		private void OnCubeChanged(string cubeName)
		{
			// With the Tags cleared, OnTabChanging's cached-source test fails, so each axis list
			// reloads on its next visit.
			lstColumns.Tag = null;
			lstFilters.Tag = null;
			lstMeasures.Tag = null;
			lstRows.Tag = null;
		}

		#endregion // OnCubeChanged

		#region OnDataSourceChanged

		private void OnDataSourceChanged(object sender, DataSourceChangedEventArgs e)
		{

		}

		#endregion // OnDataSourceChanged

		#region OnDataSourceChanging

		private void OnDataSourceChanging(object sender, DataSourceChangingEventArgs e)
		{

		}

		#endregion // OnDataSourceChanging

		#region OnDataSourceError

		/// <summary>
		/// Ending with None releases whatever call was pending. Only a failure during Connecting
		/// shows the message and returns the mode to Disconnected.
		/// </summary>
		private void OnDataSourceError(object sender, DataSourceErrorEventArgs e)
		{
			// Must run first so inProgress is clear and the controls are restored before the mode
			// check below.
			EndAsyncMethod(AsyncMethod.None);

			if (mode == Mode.Connecting)
			{
				// The exception message becomes the box text. Prompt takes it from args[0].
				Prompt(_Prompt.ConnectionFailed, new object[] { e.Exception.Message });
				mode = Mode.Disconnected;
				// Connect stays disabled until the URL is edited. OnTextChanged then enables the
				// URL, username and password section again.
				SetEnabledState(false, DialogSection.ConnectButton);
				SetEnabledState(true, DialogSection.UsernamePassword);
				// Selecting all of the URL and focusing the box lets the user retype it at once.
				txtURL.SelectAll();
				txtURL.Select();
			}
		}

		#endregion // OnDataSourceError

		#region OnFlatDataSourceValueChanged

		private void OnFlatDataSourceValueChanged(object sender, EventArgs e)
		{
			// Any flat designer change marks the dialog modified, the same way OnValueChanged does
			// for the OLAP controls.
			this.SetEnabledState( true, DialogSection.OkButton );
		}

		#endregion // OnFlatDataSourceValueChanged

		#region OnGetCatalogsAsyncCompleted

		private void OnGetCatalogsAsyncCompleted(object sender, GetCatalogsAsyncCompletedEventArgs e)
		{
			// The combo is filled before EndAsyncMethod, so the items already exist when the chain
			// moves on.
			PopulateCatalogs(e.Catalogs);

			EndAsyncMethod(AsyncMethod.GetCatalogs);
		}

		#endregion // OnGetCatalogsAsyncCompleted

		#region OnGetCubesAsyncCompleted

		private void OnGetCubesAsyncCompleted(object sender, GetCubesAsyncCompletedEventArgs e)
		{
			// Same ordering as for catalogs: the items are in place before the chain decides on
			// SetCatalog or Connected.
			PopulateCubes(e.Cubes);

			EndAsyncMethod(AsyncMethod.GetCubes);
		}

		#endregion // OnGetCubesAsyncCompleted

		#region OnGetHierarchiesAsyncCompleted

		private void OnGetHierarchiesAsyncCompleted(object sender, GetHierarchiesAsyncCompletedEventArgs e)
		{
			// The collection travels through args, and EndAsyncMethod fills the three axis lists
			// from it.
			EndAsyncMethod(AsyncMethod.GetHierarchies, new[] { e.Hierarchies });
		}

		#endregion // OnGetHierarchiesAsyncCompleted

		#region OnGetMeasuresAsyncCompleted

		private void OnGetMeasuresAsyncCompleted(object sender, GetMeasuresAsyncCompletedEventArgs e)
		{
			// The measures go to lstMeasures in EndAsyncMethod, using the same args route as
			// hierarchies.
			EndAsyncMethod(AsyncMethod.GetMeasures, new[] { e.Measures });
		}

		#endregion // OnGetMeasuresAsyncCompleted

		#region OnInitializeAsyncCompleted

		private void OnInitializeAsyncCompleted(object sender, InitializeAsyncCompletedEventArgs e)
		{
			// Initialize delivers no data of its own. Its completion only advances the chain to
			// GetCatalogs.
			EndAsyncMethod(AsyncMethod.Initialize);
		}

		#endregion // OnInitializeAsyncCompleted

		#region OnModeChanged

		/// <summary>
		/// Connected shows the tabs with live lists. Disconnected shows the panel of plain text
		/// boxes instead.
		/// </summary>
		private void OnModeChanged(Mode mode)
		{
			switch (mode)
			{
				case Mode.Connected:
					// The text box panel and the tab control share grpProperties. Only one of them
					// is shown at a time, docked to fill it.
					pnlProperties.Visible = false;
					tbProperties.Dock = DockStyle.Fill;
					tbProperties.Visible = true;
					// Connect is switched off right after, because reconnecting is only offered
					// once the URL is edited.
					SetEnabledState(true, DialogSection.AllExceptOkButton);
					SetEnabledState(false, DialogSection.ConnectButton);
					// Connect compares the URL against this value to skip reconnecting.
					lastConnectionURL = txtURL.Text;
					// Puts the saved catalog and cube into the combos once they are filled, while
					// keeping the modified state the dialog had before.
					InitializeConnectedProperties(initialSettings);
					SetEnabledState(true, DialogSection.ResetButton);
					this.Cursor = Cursors.Default;
					break;

				case Mode.Connecting:
					// Everything except OK is locked while connecting. Cancel is still re-enabled
					// by SetEnabledState.
					SetEnabledState(false, DialogSection.AllExceptOkButton);
					this.Cursor = Cursors.AppStarting;
					// The source's handlers are removed before they are added so they are attached
					// exactly once.
					HookDataSourceEvents(dataSource, false);
					HookDataSourceEvents(dataSource, true);
					StartAsyncMethod(AsyncMethod.Initialize);
					break;

				case Mode.Disconnected:
					// Provider and Properties are the only sections left on, so the typed text
					// boxes can still be edited.
					tbProperties.Visible = false;
					pnlProperties.Dock = DockStyle.Fill;
					pnlProperties.Visible = true;
					SetEnabledState(false, DialogSection.All);
					SetEnabledState(true, DialogSection.Provider);
					SetEnabledState(true, DialogSection.Properties);
					break;
			}
		}

		#endregion // OnModeChanged

		#region OnOptionChanged

		/// <summary>
		/// CheckedChanged fires for both the button losing the check and the one gaining it, so
		/// this runs twice per switch.
		/// </summary>
		private void OnOptionChanged(object sender, EventArgs e)
		{
			// Be sure to remove all values in the text boxes as we don't need to save those values if the user changes the provider.
			this.ClearAllTextBoxes();

			// The flat designer replaces the Server and Properties groups. It occupies the same
			// space in pnlMain.
			if (optFlat.Checked)
			{
				this.grpProperties.Visible = false;
				this.grpServer.Visible = false;
				this.FlatDataSourceDesigner.Visible = true;
			}
			else
			{
				this.FlatDataSourceDesigner.Visible = false;
				this.grpProperties.Visible = true;
				this.grpServer.Visible = true;

				this.SetEnabledState(true, DialogSection.Server);
				this.SetEnabledState(true, DialogSection.Properties);

				// With no ADOMD or XMLA button checked, as happens during a switch when the old
				// button has already cleared, Connection stays disabled.
				bool enabled = optADOMD.Checked || optXMLA.Checked;

				this.SetEnabledState(enabled, DialogSection.Connection);
			}
		}

		#endregion // OnOptionChanged

		#region OnSetCatalogAsyncCompleted

		private void OnSetCatalogAsyncCompleted(object sender, SetCatalogAsyncCompletedEventArgs e)
		{
			// The cube combo is refilled from the new catalog before the chain decides whether to
			// set a saved cube.
			PopulateCubes(e.Cubes);
			EndAsyncMethod(AsyncMethod.SetCatalog, new object[] { e.Cubes });
		}

		#endregion // OnSetCatalogAsyncCompleted

		#region OnSetCubeAsyncCompleted

		private void OnSetCubeAsyncCompleted(object sender, SetCubeAsyncCompletedEventArgs e)
		{
			EndAsyncMethod(AsyncMethod.SetCube);
		}

		#endregion // OnSetCubeAsyncCompleted

		#region OnTabChanging

		/// <summary>
		/// A list's Tag holds the data source that last filled it. When it matches the current
		/// source the list is up to date and no reload starts.
		/// </summary>
		private void OnTabChanging(object sender, TabControlCancelEventArgs e)
		{
			TabControl tabControl = sender as TabControl;

			TabPage tabPage = e.TabPage;
			CheckedListBox lb = ListBoxFromTabPage(tabPage);
			// Tag holds the source that filled the list, set by PopulateListbox. The Catalog/Cube
			// page has no list, so lb is null there.
			MdxDataSource cachedDs = lb != null ? lb.Tag as MdxDataSource : null;

			if (cachedDs != null && cachedDs == this.dataSource)
				return;

			// One hierarchy fetch fills Filters, Columns and Rows together in EndAsyncMethod.
			if (tabPage == tpFilters || tabPage == tpColumns || tabPage == tpRows)
			{
				// The Selecting event is never cancelled. The tab switch goes ahead while the
				// fetch runs, and the list fills when it completes.
				StartAsyncMethod(AsyncMethod.GetHierarchies);

				return;
			}
			else if (tabPage == tpMeasures)
			{
				StartAsyncMethod(AsyncMethod.GetMeasures);
				return;
			}
		}

		#endregion // OnTabChanging

		#region OnTextChanged

		/// <summary>
		/// An empty URL disables the URL, username and password section.
		/// </summary>
		private void OnTextChanged(object sender, EventArgs e)
		{
			TextBox textBox = sender as TextBox;
			// A null sender or an empty text gives false.
			bool enable = textBox != null && textBox.Text.Length > 0;

			if (sender == this.txtURL)
				SetEnabledState(enable, DialogSection.UrlUsernamePassword);
		}

		#endregion // OnTextChanged

		#region OnValueChanged

		private void OnValueChanged(object sender, EventArgs e)
		{
			// Any tracked edit enables OK, which is also the dialog's modified flag.
			SetEnabledState(true, DialogSection.OkButton);
		}

		#endregion // OnValueChanged

		#region ParseList

		/// <summary>
		/// Splits on commas, drops empty parts and trims each one, so "A, ,B" gives "A" and "B".
		/// Null or empty input yields nothing.
		/// </summary>
		private IEnumerable<string> ParseList(string s)
		{
			if (string.IsNullOrEmpty(s))
				yield break;

			// RemoveEmptyEntries drops only truly empty parts. A part of spaces survives the split
			// and becomes "" after Trim.
			foreach (string part in s.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries))
				yield return part.Trim();
		}

		#endregion // ParseList

		#region PopulateCatalogs

		private void PopulateCatalogs(CatalogsCollection catalogs)
		{
			cboCatalog.Items.Clear();
			// Each item keeps the Catalog as DataValue and shows its Name. OnComboBoxSelection
			// reads DataValue back from the selected item.
			foreach (Catalog cat in catalogs)
			{
				ValueListItem item = new ValueListItem(cat, cat.Name);
				cboCatalog.Items.Add(item);
			}
		}

		#endregion // PopulateCatalogs

		#region PopulateCubes

		private void PopulateCubes(CubesCollection cubes)
		{
			cboCube.Items.Clear();
			// Same layout as the catalog combo: the Cube is the DataValue and its Name is the
			// display text.
			foreach (Cube cat in cubes)
			{
				ValueListItem item = new ValueListItem(cat, cat.Name);
				cboCube.Items.Add(item);
			}
		}

		#endregion // PopulateCubes

		#region PopulateListbox (1)

		/// <summary>
		/// Items whose UniqueName appears in the saved axis string are pre-checked. The Tag records
		/// the source that filled the list for OnTabChanging.
		/// </summary>
		private void PopulateListbox(CheckedListBox listBox, IEnumerable<Hierarchy> hierarchies)
		{
			listBox.Items.Clear();

			// When no initial settings exist, AxisPropertyValueFromListBox returns empty, so
			// nothing is pre-checked.
			string s = AxisPropertyValueFromListBox(listBox);
			IEnumerable<string> values = string.IsNullOrEmpty(s) ? null : this.ParseList(s);
			// The HashSet uses the default comparer, so unique names must match exactly, including
			// case.
			HashSet<string> hash = values != null ? new HashSet<string>(values) : null;

			foreach (var h in hierarchies)
			{
				ValueListItem item = new ValueListItem(h, h.Caption);
				int index = listBox.Items.Add(item);

				// SetItemCheckState raises ItemCheck, and ValidateCheckedItem unchecks the same
				// index in the other lists. Filters, then Columns, then Rows are filled, so a
				// hierarchy saved on several axes stays checked only on the last of those.
				if (hash != null && hash.Contains(h.UniqueName))
					listBox.SetItemCheckState(index, CheckState.Checked);
			}

			// Recording the source marks this list as current. OnTabChanging then skips reloading
			// it until the source changes or OnCubeChanged clears the Tag.
			listBox.Tag = this.dataSource;
		}

		#endregion // PopulateListbox (1)

		#region PopulateListbox (2)

		/// <summary>
		/// Works the same way as the hierarchy overload, for measures.
		/// </summary>
		private void PopulateListbox(CheckedListBox listBox, IEnumerable<Measure> measures)
		{
			listBox.Items.Clear();

			// Same pre-checking as the hierarchy overload, but measures have no counterpart lists,
			// so nothing else is unchecked.
			string s = AxisPropertyValueFromListBox(listBox);
			IEnumerable<string> values = string.IsNullOrEmpty(s) ? null : this.ParseList(s);
			HashSet<string> hash = values != null ? new HashSet<string>(values) : null;

			foreach (var m in measures)
			{
				ValueListItem item = new ValueListItem(m, m.Caption);
				int index = listBox.Items.Add(item);

				if (hash != null && hash.Contains(m.UniqueName))
					listBox.SetItemCheckState(index, CheckState.Checked);
			}

			listBox.Tag = this.dataSource;
		}

		#endregion // PopulateListbox (2)

		#region Prompt

		/// <summary>
		/// A Reset prompt returns None without showing anything when the dialog is unmodified.
		/// ConnectionFailed shows args[0] as its text.
		/// </summary>
		private DialogResult Prompt(_Prompt prompt, object[] args = null)
		{
			string caption = string.Empty;
			string text = string.Empty;

			MessageBoxButtons buttons = MessageBoxButtons.OK;
			// Every prompt uses the warning icon. Only the button set differs between the cases.
			MessageBoxIcon icon = MessageBoxIcon.Warning;

			switch (prompt)
			{
				case _Prompt.Reset:
					// OnButtonClick treats None like Yes, so an unmodified dialog is reset without
					// a question.
					if (!this.Modified)
						return DialogResult.None;

					caption = SR.GetString("PivotGrid.Prompt.Reset.Caption");
					text = SR.GetString("PivotGrid.Prompt.Reset.Text");
					buttons = MessageBoxButtons.YesNo;
					break;

				case _Prompt.ConnectionFailed:
					caption = SR.GetString("PivotGrid.Prompt.ConnectionFailed.Caption");
					// args must hold the message at index 0. OnDataSourceError passes the
					// exception message there.
					text = args[0] as string;
					buttons = MessageBoxButtons.OK;
					break;
			}

			// None matches no case, so it would reach this call with an empty caption and an empty
			// text.
			return MessageBox.Show(this, text, caption, buttons, icon);
		}

		#endregion // Prompt

		#region SetEnabledState

		/// <summary>
		/// Each flag is tested as a full mask. Cancel is re-enabled on every call so the dialog can
		/// always be dismissed.
		/// </summary>
		private void SetEnabledState(bool value, DialogSection section = DialogSection.AllExceptOkButton)
		{
			// A flag takes effect only when all of its bits are in section. For example, All
			// disables every group and the default AllExceptOkButton leaves OK untouched.
			if ((section & DialogSection.Axes) == DialogSection.Axes)
			{
				lstColumns.Enabled = value;
				lstRows.Enabled = value;
				lstMeasures.Enabled = value;
				lstFilters.Enabled = value;
			}

			if ((section & DialogSection.CatalogAndCube) == DialogSection.CatalogAndCube)
			{
				cboCatalog.Enabled = value;
				cboCube.Enabled = value;
			}

			if ((section & DialogSection.ConnectButton) == DialogSection.ConnectButton)
				cmdConnect.Enabled = value;

			if ((section & DialogSection.ResetButton) == DialogSection.ResetButton)
				cmdReset.Enabled = value;

			// The group box and the text box panel switch together, so Properties covers both the
			// connected and the disconnected layout.
			if ((section & DialogSection.Properties) == DialogSection.Properties)
			{
				grpProperties.Enabled = value;
				pnlProperties.Enabled = value;
			}

			if ((section & DialogSection.Provider) == DialogSection.Provider)
				grpProvider.Enabled = value;

			if ((section & DialogSection.Server) == DialogSection.Server)
				grpServer.Enabled = value;

			if ((section & DialogSection.OkButton) == DialogSection.OkButton)
				cmdOk.Enabled = value;

			// Cancel is enabled whatever the value and section, even when a call disables All.
			cmdCancel.Enabled = true;
		}

		#endregion // SetEnabledState

		#region StartAsyncMethod

		/// <summary>
		/// Only one call may be pending at a time, and a second start throws. Every start must be
		/// matched by an EndAsyncMethod for the same method, or by one with None.
		/// </summary>
		private void StartAsyncMethod(AsyncMethod method, object[] args = null)
		{
			if (inProgress != AsyncMethod.None)
				throw new Exception(string.Format("StartAsyncMethod({0}) called when {1} still in progress.", method, inProgress));

			inProgress = method;

			// The busy cursor stays until EndAsyncMethod restores the default, on success or
			// through OnDataSourceError.
			this.Cursor = Cursors.AppStarting;

			// The enabled state is captured before everything is disabled. Otherwise the snapshot
			// would record an all-disabled dialog and restoring it would change nothing.
			lastEnabledState = EnabledState;
			SetEnabledState(false, DialogSection.All);

			// Catalog calls exist only on MdxDataSource.
			MdxDataSource mdx = dataSource as MdxDataSource;

			switch (method)
			{
				case AsyncMethod.Initialize:
					// The form is passed as the last argument to every asynchronous call.
					dataSource.InitializeAsync(this);
					break;

				case AsyncMethod.GetCatalogs:
					// For a source that is not an MdxDataSource no request is issued, but
					// inProgress still records the method.
					if (mdx != null)
						mdx.GetCatalogsAsync(this);
					break;

				case AsyncMethod.GetCubes:
					dataSource.GetCubesAsync(this);
					break;

				case AsyncMethod.SetCatalog:
					if (mdx != null)
					{
						// args[0] is the catalog name from the saved settings or from the selected
						// Catalog.
						string catalogName = args[0] as string;
						mdx.SetCatalogAsync(catalogName, true, this);
					}
					break;

				case AsyncMethod.SetCube:
					// args[0] is the cube name from the saved settings or from the selected Cube.
					string cubeName = args[0] as string;
					dataSource.SetCubeAsync(cubeName, true, this);
					break;

				case AsyncMethod.GetHierarchies:
					dataSource.GetHierarchiesAsync(this);
					break;

				case AsyncMethod.GetMeasures:
					dataSource.GetMeasuresAsync(this);
					break;
			}
		}

		#endregion // StartAsyncMethod

		#region ValidateCheckedItem

		/// <summary>
		/// Columns, Filters and Rows are filled from one hierarchies collection in the same order,
		/// so an index names the same hierarchy in all three. Checking index i in one list unchecks
		/// index i in the other two, which keeps a hierarchy on at most one axis.
		/// </summary>
		private void ValidateCheckedItem(CheckedListBox listBox, int index)
		{
			try
			{
				// We need to perform some fix-up here when checking items for certain list boxes

				this.HookCheckedListBoxBoxEvents(false);

				// Each axis list is paired with the other two. Measures, or any other list, gives
				// null and no fix-up.
				CheckedListBox[] listBoxes = 
					listBox == this.lstColumns ? new[] { lstFilters, lstRows } :
					listBox == this.lstFilters ? new[] { lstColumns, lstRows } :
					listBox == this.lstRows ? new[] { lstColumns, lstFilters } :
					null;

				if (listBoxes == null)
					return;

				foreach (var lst in listBoxes)
				{
					// CheckedIndices lists only checked positions. A match means the same
					// hierarchy is already checked on another axis.
					for (int i = 0; i < lst.CheckedIndices.Count; i++)
					{
						int checkedIndex = lst.CheckedIndices[i];

						if (checkedIndex == index)
						{
							// The collection changes when the item is unchecked, so the loop stops
							// at once. Each index can appear only once in a list anyway.
							lst.SetItemCheckState(index, CheckState.Unchecked);
							break;
						}
					}
				}
			}
			finally
			{
				// Runs on every exit path, so the lists never stay without their ItemCheck
				// handler.
				this.HookCheckedListBoxBoxEvents(true);
			}
		}

		#endregion // ValidateCheckedItem

		#endregion // Private Methods

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed here. Child controls, including the flat
			// designer in pnlMain, go through base.Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpProvider = new System.Windows.Forms.GroupBox();
            this.optFlat = new System.Windows.Forms.RadioButton();
            this.optADOMD = new System.Windows.Forms.RadioButton();
			this.optXMLA = new System.Windows.Forms.RadioButton();
			this.cmdOk = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.grpServer = new System.Windows.Forms.GroupBox();
			this.cmdReset = new System.Windows.Forms.Button();
			this.cmdConnect = new System.Windows.Forms.Button();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtUsername = new System.Windows.Forms.TextBox();
			this.lblUsername = new System.Windows.Forms.Label();
			this.txtURL = new System.Windows.Forms.TextBox();
			this.lblURL = new System.Windows.Forms.Label();
			this.grpProperties = new System.Windows.Forms.GroupBox();
			this.pnlProperties = new System.Windows.Forms.Panel();
			this.txtRows = new System.Windows.Forms.TextBox();
			this.lblRows = new System.Windows.Forms.Label();
			this.txtMeasures = new System.Windows.Forms.TextBox();
			this.lblMeasures = new System.Windows.Forms.Label();
			this.txtFilters = new System.Windows.Forms.TextBox();
			this.lblFilters = new System.Windows.Forms.Label();
			this.txtColumns = new System.Windows.Forms.TextBox();
			this.lblColumns = new System.Windows.Forms.Label();
			this.txtCube = new System.Windows.Forms.TextBox();
			this.lblCube2 = new System.Windows.Forms.Label();
			this.txtCatalog = new System.Windows.Forms.TextBox();
			this.lblCatalog2 = new System.Windows.Forms.Label();
			this.tbProperties = new System.Windows.Forms.TabControl();
			this.tpCatalog = new System.Windows.Forms.TabPage();
			this.lblCube = new System.Windows.Forms.Label();
			this.lblCatalog = new System.Windows.Forms.Label();
			this.cboCube = new System.Windows.Forms.ComboBox();
			this.cboCatalog = new System.Windows.Forms.ComboBox();
			this.tpColumns = new System.Windows.Forms.TabPage();
			this.lstColumns = new System.Windows.Forms.CheckedListBox();
			this.tpFilters = new System.Windows.Forms.TabPage();
			this.lstFilters = new System.Windows.Forms.CheckedListBox();
			this.tpMeasures = new System.Windows.Forms.TabPage();
			this.lstMeasures = new System.Windows.Forms.CheckedListBox();
			this.tpRows = new System.Windows.Forms.TabPage();
			this.lstRows = new System.Windows.Forms.CheckedListBox();
			this.grpProvider.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.grpServer.SuspendLayout();
			this.grpProperties.SuspendLayout();
			this.pnlProperties.SuspendLayout();
			this.tbProperties.SuspendLayout();
			this.tpCatalog.SuspendLayout();
			this.tpColumns.SuspendLayout();
			this.tpFilters.SuspendLayout();
			this.tpMeasures.SuspendLayout();
			this.tpRows.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpProvider
			// 
			this.grpProvider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
            this.grpProvider.Controls.Add(this.optFlat);
            this.grpProvider.Controls.Add(this.optADOMD);
			this.grpProvider.Controls.Add(this.optXMLA);
			this.grpProvider.Location = new System.Drawing.Point(8, 8);
			this.grpProvider.Name = "grpProvider";
			this.grpProvider.Size = new System.Drawing.Size(368, 56);
			this.grpProvider.TabIndex = 0;
			this.grpProvider.TabStop = false;
			this.grpProvider.Text = "Data Source Provider";
			// 
			// optFlat
			// 
			this.optFlat.AutoSize = true;
			this.optFlat.Location = new System.Drawing.Point(255, 24);
			this.optFlat.Name = "optFlat";
			this.optFlat.Size = new System.Drawing.Size(100, 17);
			this.optFlat.TabIndex = 2;
			this.optFlat.Text = "Flat (non-OLAP)";
			this.optFlat.UseVisualStyleBackColor = true;
            // 
            // optADOMD
            // 
            this.optADOMD.AutoSize = true;
            this.optADOMD.Location = new System.Drawing.Point(141, 24);
			this.optADOMD.Name = "optADOMD";
			this.optADOMD.Size = new System.Drawing.Size(65, 17);
			this.optADOMD.TabIndex = 1;
			this.optADOMD.Text = "ADOMD";
			this.optADOMD.UseVisualStyleBackColor = true;
			// 
			// optXMLA
			// 
			this.optXMLA.AutoSize = true;
			this.optXMLA.Checked = true;
			this.optXMLA.Location = new System.Drawing.Point(8, 24);
			this.optXMLA.Name = "optXMLA";
			this.optXMLA.Size = new System.Drawing.Size(54, 17);
			this.optXMLA.TabIndex = 0;
			this.optXMLA.TabStop = true;
			this.optXMLA.Text = "XMLA";
			this.optXMLA.UseVisualStyleBackColor = true;
			// 
			// cmdOk
			// 
			this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOk.Location = new System.Drawing.Point(224, 487);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 4;
			this.cmdOk.Text = "Ok";
			this.cmdOk.UseVisualStyleBackColor = true;
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(304, 487);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			// 
			// pnlMain
			// 
			this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlMain.Controls.Add(this.grpServer);
			this.pnlMain.Controls.Add(this.grpProperties);
			this.pnlMain.Location = new System.Drawing.Point(8, 70);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(368, 409);
			this.pnlMain.TabIndex = 6;
			// 
			// grpServer
			// 
			this.grpServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
            this.grpServer.Controls.Add(this.cmdReset);
			this.grpServer.Controls.Add(this.cmdConnect);
			this.grpServer.Controls.Add(this.txtPassword);
			this.grpServer.Controls.Add(this.lblPassword);
			this.grpServer.Controls.Add(this.txtUsername);
			this.grpServer.Controls.Add(this.lblUsername);
			this.grpServer.Controls.Add(this.txtURL);
			this.grpServer.Controls.Add(this.lblURL);
			this.grpServer.Location = new System.Drawing.Point(0, 1);
			this.grpServer.Name = "grpServer";
			this.grpServer.Size = new System.Drawing.Size(368, 136);
			this.grpServer.TabIndex = 1;
			this.grpServer.TabStop = false;
			this.grpServer.Text = "Server";
			// 
			// cmdReset
			// 
			this.cmdReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdReset.Location = new System.Drawing.Point(286, 107);
			this.cmdReset.Name = "cmdReset";
			this.cmdReset.Size = new System.Drawing.Size(75, 23);
			this.cmdReset.TabIndex = 7;
			this.cmdReset.Text = "Reset";
			this.cmdReset.UseVisualStyleBackColor = true;
			// 
			// cmdConnect
			// 
			this.cmdConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdConnect.Location = new System.Drawing.Point(205, 107);
			this.cmdConnect.Name = "cmdConnect";
			this.cmdConnect.Size = new System.Drawing.Size(75, 23);
			this.cmdConnect.TabIndex = 6;
			this.cmdConnect.Text = "Connect";
			this.cmdConnect.UseVisualStyleBackColor = true;
			// 
			// txtPassword
			// 
			this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtPassword.Location = new System.Drawing.Point(72, 72);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(289, 20);
			this.txtPassword.TabIndex = 5;
			this.txtPassword.UseSystemPasswordChar = true;
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(8, 72);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(64, 20);
			this.lblPassword.TabIndex = 4;
			this.lblPassword.Text = "Password";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUsername
			// 
			this.txtUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtUsername.Location = new System.Drawing.Point(72, 48);
			this.txtUsername.Name = "txtUsername";
			this.txtUsername.Size = new System.Drawing.Size(289, 20);
			this.txtUsername.TabIndex = 3;
			// 
			// lblUsername
			// 
			this.lblUsername.Location = new System.Drawing.Point(8, 48);
			this.lblUsername.Name = "lblUsername";
			this.lblUsername.Size = new System.Drawing.Size(64, 20);
			this.lblUsername.TabIndex = 2;
			this.lblUsername.Text = "Username";
			this.lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtURL
			// 
			this.txtURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtURL.Location = new System.Drawing.Point(72, 24);
			this.txtURL.Name = "txtURL";
			this.txtURL.Size = new System.Drawing.Size(289, 20);
			this.txtURL.TabIndex = 1;
			// 
			// lblURL
			// 
			this.lblURL.Location = new System.Drawing.Point(8, 24);
			this.lblURL.Name = "lblURL";
			this.lblURL.Size = new System.Drawing.Size(64, 20);
			this.lblURL.TabIndex = 0;
			this.lblURL.Text = "URL";
			this.lblURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpProperties
			// 
			this.grpProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpProperties.Controls.Add(this.pnlProperties);
			this.grpProperties.Controls.Add(this.tbProperties);
			this.grpProperties.Location = new System.Drawing.Point(0, 145);
			this.grpProperties.Name = "grpProperties";
			this.grpProperties.Size = new System.Drawing.Size(368, 256);
			this.grpProperties.TabIndex = 2;
			this.grpProperties.TabStop = false;
			this.grpProperties.Text = "Properties";
			// 
			// pnlProperties
			// 
			this.pnlProperties.Controls.Add(this.txtRows);
			this.pnlProperties.Controls.Add(this.lblRows);
			this.pnlProperties.Controls.Add(this.txtMeasures);
			this.pnlProperties.Controls.Add(this.lblMeasures);
			this.pnlProperties.Controls.Add(this.txtFilters);
			this.pnlProperties.Controls.Add(this.lblFilters);
			this.pnlProperties.Controls.Add(this.txtColumns);
			this.pnlProperties.Controls.Add(this.lblColumns);
			this.pnlProperties.Controls.Add(this.txtCube);
			this.pnlProperties.Controls.Add(this.lblCube2);
			this.pnlProperties.Controls.Add(this.txtCatalog);
			this.pnlProperties.Controls.Add(this.lblCatalog2);
			this.pnlProperties.Location = new System.Drawing.Point(205, 19);
			this.pnlProperties.Name = "pnlProperties";
			this.pnlProperties.Size = new System.Drawing.Size(152, 160);
			this.pnlProperties.TabIndex = 3;
			// 
			// txtRows
			// 
			this.txtRows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtRows.Location = new System.Drawing.Point(88, 128);
			this.txtRows.Name = "txtRows";
			this.txtRows.Size = new System.Drawing.Size(56, 20);
			this.txtRows.TabIndex = 11;
			// 
			// lblRows
			// 
			this.lblRows.Location = new System.Drawing.Point(8, 128);
			this.lblRows.Name = "lblRows";
			this.lblRows.Size = new System.Drawing.Size(72, 20);
			this.lblRows.TabIndex = 10;
			this.lblRows.Text = "Rows";
			this.lblRows.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtMeasures
			// 
			this.txtMeasures.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtMeasures.Location = new System.Drawing.Point(88, 104);
			this.txtMeasures.Name = "txtMeasures";
			this.txtMeasures.Size = new System.Drawing.Size(56, 20);
			this.txtMeasures.TabIndex = 9;
			// 
			// lblMeasures
			// 
			this.lblMeasures.Location = new System.Drawing.Point(8, 104);
			this.lblMeasures.Name = "lblMeasures";
			this.lblMeasures.Size = new System.Drawing.Size(72, 20);
			this.lblMeasures.TabIndex = 8;
			this.lblMeasures.Text = "Measures";
			this.lblMeasures.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFilters
			// 
			this.txtFilters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtFilters.Location = new System.Drawing.Point(88, 80);
			this.txtFilters.Name = "txtFilters";
			this.txtFilters.Size = new System.Drawing.Size(56, 20);
			this.txtFilters.TabIndex = 7;
			// 
			// lblFilters
			// 
			this.lblFilters.Location = new System.Drawing.Point(8, 80);
			this.lblFilters.Name = "lblFilters";
			this.lblFilters.Size = new System.Drawing.Size(72, 20);
			this.lblFilters.TabIndex = 6;
			this.lblFilters.Text = "Filters";
			this.lblFilters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtColumns
			// 
			this.txtColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtColumns.Location = new System.Drawing.Point(88, 56);
			this.txtColumns.Name = "txtColumns";
			this.txtColumns.Size = new System.Drawing.Size(56, 20);
			this.txtColumns.TabIndex = 5;
			// 
			// lblColumns
			// 
			this.lblColumns.Location = new System.Drawing.Point(8, 56);
			this.lblColumns.Name = "lblColumns";
			this.lblColumns.Size = new System.Drawing.Size(72, 20);
			this.lblColumns.TabIndex = 4;
			this.lblColumns.Text = "Columns";
			this.lblColumns.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCube
			// 
			this.txtCube.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtCube.Location = new System.Drawing.Point(88, 32);
			this.txtCube.Name = "txtCube";
			this.txtCube.Size = new System.Drawing.Size(56, 20);
			this.txtCube.TabIndex = 3;
			// 
			// lblCube2
			// 
			this.lblCube2.Location = new System.Drawing.Point(8, 32);
			this.lblCube2.Name = "lblCube2";
			this.lblCube2.Size = new System.Drawing.Size(72, 20);
			this.lblCube2.TabIndex = 2;
			this.lblCube2.Text = "Cube";
			this.lblCube2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCatalog
			// 
			this.txtCatalog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtCatalog.Location = new System.Drawing.Point(88, 8);
			this.txtCatalog.Name = "txtCatalog";
			this.txtCatalog.Size = new System.Drawing.Size(56, 20);
			this.txtCatalog.TabIndex = 1;
			// 
			// lblCatalog2
			// 
			this.lblCatalog2.Location = new System.Drawing.Point(8, 8);
			this.lblCatalog2.Name = "lblCatalog2";
			this.lblCatalog2.Size = new System.Drawing.Size(72, 20);
			this.lblCatalog2.TabIndex = 0;
			this.lblCatalog2.Text = "Catalog";
			this.lblCatalog2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbProperties
			// 
			this.tbProperties.Controls.Add(this.tpCatalog);
			this.tbProperties.Controls.Add(this.tpColumns);
			this.tbProperties.Controls.Add(this.tpFilters);
			this.tbProperties.Controls.Add(this.tpMeasures);
			this.tbProperties.Controls.Add(this.tpRows);
			this.tbProperties.Location = new System.Drawing.Point(16, 24);
			this.tbProperties.Name = "tbProperties";
			this.tbProperties.SelectedIndex = 0;
			this.tbProperties.Size = new System.Drawing.Size(168, 216);
			this.tbProperties.TabIndex = 4;
			// 
			// tpCatalog
			// 
			this.tpCatalog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.tpCatalog.Controls.Add(this.lblCube);
			this.tpCatalog.Controls.Add(this.lblCatalog);
			this.tpCatalog.Controls.Add(this.cboCube);
			this.tpCatalog.Controls.Add(this.cboCatalog);
			this.tpCatalog.Location = new System.Drawing.Point(4, 22);
			this.tpCatalog.Name = "tpCatalog";
			this.tpCatalog.Size = new System.Drawing.Size(160, 190);
			this.tpCatalog.TabIndex = 4;
			this.tpCatalog.Text = "Catalog/Cube";
			this.tpCatalog.UseVisualStyleBackColor = true;
			// 
			// lblCube
			// 
			this.lblCube.Location = new System.Drawing.Point(8, 48);
			this.lblCube.Name = "lblCube";
			this.lblCube.Size = new System.Drawing.Size(64, 20);
			this.lblCube.TabIndex = 2;
			this.lblCube.Text = "Cube";
			this.lblCube.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCatalog
			// 
			this.lblCatalog.Location = new System.Drawing.Point(8, 16);
			this.lblCatalog.Name = "lblCatalog";
			this.lblCatalog.Size = new System.Drawing.Size(64, 20);
			this.lblCatalog.TabIndex = 0;
			this.lblCatalog.Text = "Catalog";
			this.lblCatalog.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboCube
			// 
			this.cboCube.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cboCube.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCube.FormattingEnabled = true;
			this.cboCube.Location = new System.Drawing.Point(80, 48);
			this.cboCube.Name = "cboCube";
			this.cboCube.Size = new System.Drawing.Size(72, 21);
			this.cboCube.TabIndex = 3;
			// 
			// cboCatalog
			// 
			this.cboCatalog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.cboCatalog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCatalog.FormattingEnabled = true;
			this.cboCatalog.Location = new System.Drawing.Point(80, 16);
			this.cboCatalog.Name = "cboCatalog";
			this.cboCatalog.Size = new System.Drawing.Size(72, 21);
			this.cboCatalog.TabIndex = 1;
			// 
			// tpColumns
			// 
			this.tpColumns.Controls.Add(this.lstColumns);
			this.tpColumns.Location = new System.Drawing.Point(4, 22);
			this.tpColumns.Name = "tpColumns";
			this.tpColumns.Padding = new System.Windows.Forms.Padding(3);
			this.tpColumns.Size = new System.Drawing.Size(160, 190);
			this.tpColumns.TabIndex = 0;
			this.tpColumns.Text = "Columns";
			this.tpColumns.UseVisualStyleBackColor = true;
			// 
			// lstColumns
			// 
			this.lstColumns.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstColumns.FormattingEnabled = true;
			this.lstColumns.Location = new System.Drawing.Point(3, 3);
			this.lstColumns.Name = "lstColumns";
			this.lstColumns.Size = new System.Drawing.Size(154, 184);
			this.lstColumns.TabIndex = 0;
			// 
			// tpFilters
			// 
			this.tpFilters.Controls.Add(this.lstFilters);
			this.tpFilters.Location = new System.Drawing.Point(4, 22);
			this.tpFilters.Name = "tpFilters";
			this.tpFilters.Padding = new System.Windows.Forms.Padding(3);
			this.tpFilters.Size = new System.Drawing.Size(160, 70);
			this.tpFilters.TabIndex = 1;
			this.tpFilters.Text = "Filters";
			this.tpFilters.UseVisualStyleBackColor = true;
			// 
			// lstFilters
			// 
			this.lstFilters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstFilters.FormattingEnabled = true;
			this.lstFilters.Location = new System.Drawing.Point(3, 3);
			this.lstFilters.Name = "lstFilters";
			this.lstFilters.Size = new System.Drawing.Size(154, 64);
			this.lstFilters.TabIndex = 0;
			// 
			// tpMeasures
			// 
			this.tpMeasures.Controls.Add(this.lstMeasures);
			this.tpMeasures.Location = new System.Drawing.Point(4, 22);
			this.tpMeasures.Name = "tpMeasures";
			this.tpMeasures.Size = new System.Drawing.Size(160, 70);
			this.tpMeasures.TabIndex = 2;
			this.tpMeasures.Text = "Measures";
			this.tpMeasures.UseVisualStyleBackColor = true;
			// 
			// lstMeasures
			// 
			this.lstMeasures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstMeasures.FormattingEnabled = true;
			this.lstMeasures.Location = new System.Drawing.Point(0, 0);
			this.lstMeasures.Name = "lstMeasures";
			this.lstMeasures.Size = new System.Drawing.Size(160, 70);
			this.lstMeasures.TabIndex = 0;
			// 
			// tpRows
			// 
			this.tpRows.Controls.Add(this.lstRows);
			this.tpRows.Location = new System.Drawing.Point(4, 22);
			this.tpRows.Name = "tpRows";
			this.tpRows.Size = new System.Drawing.Size(160, 70);
			this.tpRows.TabIndex = 3;
			this.tpRows.Text = "Rows";
			this.tpRows.UseVisualStyleBackColor = true;
			// 
			// lstRows
			// 
			this.lstRows.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstRows.FormattingEnabled = true;
			this.lstRows.Location = new System.Drawing.Point(0, 0);
			this.lstRows.Name = "lstRows";
			this.lstRows.Size = new System.Drawing.Size(160, 70);
			this.lstRows.TabIndex = 0;
			// 
			// frmDataSource
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(384, 516);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.grpProvider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MinimumSize = new System.Drawing.Size(400, 550);
			this.Name = "frmDataSource";
			this.Text = "DataSource";
			this.grpProvider.ResumeLayout(false);
			this.grpProvider.PerformLayout();
			this.pnlMain.ResumeLayout(false);
			this.grpServer.ResumeLayout(false);
			this.grpServer.PerformLayout();
			this.grpProperties.ResumeLayout(false);
			this.pnlProperties.ResumeLayout(false);
			this.pnlProperties.PerformLayout();
			this.tbProperties.ResumeLayout(false);
			this.tpCatalog.ResumeLayout(false);
			this.tpColumns.ResumeLayout(false);
			this.tpFilters.ResumeLayout(false);
			this.tpMeasures.ResumeLayout(false);
			this.tpRows.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion // Windows Form Designer generated code

        #region Protected Methods

        #region OnCreateControl

        /// <summary>
        /// The flat designer fills pnlMain and stays hidden until the Flat provider is chosen.
        /// pendingSettings is cleared before InitializeUI so the settings are applied only once.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Reading the property creates the designer and adds it to pnlMain if this has not
            // happened yet.
            FlatDataSourceDesigner fdd = this.FlatDataSourceDesigner;
            // Sized to the panel before docking, so it starts with the panel's dimensions.
            fdd.Size = this.pnlMain.Size;

            this.pnlMain.Controls.Add(fdd);
            // Docking fills pnlMain, in the same space that grpServer and grpProperties use for
            // the OLAP providers.
            fdd.Dock = DockStyle.Fill;
            // Hidden until OnOptionChanged sees the Flat provider checked.
            fdd.Visible = false;

            // Settings are replayed only if InitializeFrom parked them before the handle existed.
            // Otherwise they were applied directly.
            if (this.pendingSettings != null)
            {
                DataSourceDesignerSettingsBase settings = this.pendingSettings;
                this.pendingSettings = null;
                this.InitializeUI(settings);
            }
        }

        #endregion // OnCreateControl

        #region OnHandleCreated

        protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated( e );
		}

		#endregion // OnHandleCreated

		#endregion // Protected Methods

		#region Internal Methods

		#region Initialize

		/// <summary>
		/// XMLA settings take precedence over ADOMD, and ADOMD over flat. A null source or
		/// unrecognised settings leave designerSettings null, which InitializeUI treats as a reset.
		/// </summary>
		public void Initialize(OlapDataSource dataSource)
		{
			// The call to InitializeUI results in a call to InitializeFrom, which sets txtColumns, txtRows, etc.,
			// so start from empty text boxes.
			this.ClearAllTextBoxes();

			// A null source gives null settings, which flows on to a reset of the dialog.
			InitialSettings initialSettings = dataSource != null ? dataSource.GetInitialSettings() : null;
			FlatDataSource flatDataSource = dataSource as FlatDataSource;
			// The adapter is read only from a flat source, since FromFlatDataSource needs it to
			// rebuild the flat designer settings.
			FlatDataSourceAdapterBase adapter = null != flatDataSource ? flatDataSource.Adapter : null;

			XmlaInitialSettings xmlaSettings = initialSettings as XmlaInitialSettings;
			// The chain of as-casts means that at most one of the three settings variables is
			// non-null.
			AdomdInitialSettings adomdSettings = null == xmlaSettings ? initialSettings as AdomdInitialSettings : null;
			FlatDataSourceInitialSettings flatDataSourceInitialSettings = xmlaSettings == null && adomdSettings == null ?
				initialSettings as FlatDataSourceInitialSettings : null;

			DataSourceDesignerSettingsBase designerSettings = null;

			if (xmlaSettings != null)
			{
				designerSettings = DataSourceDesignerSettingsBase.FromXMLASettings(xmlaSettings);
			}
			else if (adomdSettings != null)
			{
				designerSettings = DataSourceDesignerSettingsBase.FromADOMDSettings(adomdSettings);
			}
			else if (flatDataSourceInitialSettings != null)
			{
				// The flat branch builds from the source and its adapter rather than from the
				// initial settings object alone.
				designerSettings = DataSourceDesignerSettingsBase.FromFlatDataSource(dataSource as FlatDataSource, adapter);
			}

			// InitializeUI clones the settings into initialSettings before filling the controls.
			// It also hooks the UI and change handlers each time it is called this way.
			this.InitializeUI(designerSettings);
		}

		#endregion // Initialize

		#endregion // Internal Methods

		#endregion // Methods

		#region _Prompt

		private enum _Prompt
		{
			/// <summary>
			/// None matches no case in Prompt's switch.
			/// </summary>
			None = 0,
			Reset = 1,
			ConnectionFailed = 2,
		}

		#endregion // _Prompt
	}
}
