/*
 * Displays a legend grid in which each row is one colour definition or absence type, with one
 * sample cell for each display target (calendar, web, booking overview, report) drawn in that
 * target's colours. The host calls Init once to build the columns, layout and event wiring, then
 * SetDataSource to bind rows. Binding fires LegendInitializeRow, which colours each row's cells.
 * Filter, the toolbar's two state buttons and Init all go through UpdateFilter, which rebuilds the
 * Id and AdminBookingActive column filters. Double-clicking a cell or clicking the Details button
 * opens an edit dialog through ShowDetails, and GetGermanName maps an arbitrary colour to a name
 * through the nearest known colour.
 */
namespace Prime.Client.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using HelperClasses;

    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;

    using Prime.Client.Caching;
    using Prime.Client.Properties;
    using Prime.Entities;

    using Color = System.Drawing.Color;

    /// <summary>
    /// Color Legend Grid
    /// </summary>
    public partial class ColorLegendGrid : UserControl
    {
        #region Private

        /// <summary>
        /// The convert transparent color to an removeable color
        /// </summary>
        private readonly Color convertedTransParent;

        /// <summary>
        /// The color item collection
        /// </summary>
        private Dictionary<string, string> colorItems;

        /// <summary>
        /// The description column
        /// </summary>
        private string descriptionColumn;

        /// <summary>
        /// The cell color items
        /// </summary>
        private List<string> cells;

        /// <summary>
        /// is edit mode
        /// </summary>
        private bool fullEditMode;

        /// <summary>
        /// is absence mode
        /// </summary>
        private bool isAbsenceLayout;

        /// <summary>
        /// only active items
        /// </summary>
        private bool onlyActive;

        /// <summary>
        /// only relevant items
        /// </summary>
        private bool onlyRelevant;

        /// <summary>
        /// filter options
        /// </summary>
        private IList<ColorDefinition> filterOptions;

        /// <summary>
        /// key: ColorDefinition id - value: default value for this color definition
        /// </summary>
        private Dictionary<Guid, ColorDefinition> ColorDefinitionDefaults;

        /// <summary>
        /// key: RGB value as hex string - value: German color name
        /// </summary>
        private Dictionary<string, string> Names = new Dictionary<string, string>()
        {
            { "FAEBD7", "Antikweiß" },
            { "7FFFD4", "Aquamarin" },
            { "F0FFFF", "Azurblau / Himmelblau" },
            { "F5F5DC", "Beige" },
            { "FFE4C4", "Biskuit / Porzellanfarben" },
            { "000000", "Schwarz" },
            { "FFEBCD", "Mandelweiß" },
            { "0000FF", "Blau" },
            { "8A2BE2", "Blauviolet" },
            { "A52A2A", "Braun" },
            { "DEB887", "Stammholz" },
            { "5F9EA0", "Kadettenblau" },
            { "7FFF00", "Grüngelb" },
            { "D2691E", "Schokolade" },
            { "FF7F50", "Koralle" },
            { "6495ED", "Kornblumenblau" },
            { "FFF8DC", "Kornseide" },
            { "DC143C", "Karmesinrot / Blutrot" },
            { "00FFFF", "Cyan" },
            { "00008B", "Dunkelblau" },
            { "008B8B", "Dunkelcyan" },
            { "B8860B", "Dunkelgoldrute" },
            { "A9A9A9", "Dunkelgrau" },
            { "006400", "Dunkelgrün" },
            { "BDB76B", "Dunkelkhaki" },
            { "8B008B", "Dunkelmagenta" },
            { "556B2F", "Dunkelolivengrün" },
            { "FF8C00", "Dunkelorange" },
            { "9932CC", "Dunkelorchideefarben" },
            { "8B0000", "Dunkelrot" },
            { "E9967A", "Dunkellachsfarben" },
            { "8FBC8F", "Dunkelmeergrün" },
            { "483D8B", "Dunkelschieferblau" },
            { "2F4F4F", "Dunkelschiefergrau" },
            { "00CED1", "Dunkeltürkis" },
            { "9400D3", "Dunkelviolet" },
            { "FF1493", "Dunkelrosarot" },
            { "00BFFF", "Dunkeles Himmelblau" },
            { "696969", "Dunkelgrau" },
            { "1E90FF", "Persenningblau" },
            { "B22222", "Ziegelfarben" },
            { "FFFAF0", "Blumenweiß" },
            { "228B22", "Waldgrün" },
            { "FF00FF", "Fuchsie" },
            { "DCDCDC", "Gainsboro" },
            { "F8F8F8", "Geisterweiß" },
            { "FFD700", "Gold" },
            { "DAA520", "Goldrute" },
            { "808080", "Grau" },
            { "008000", "Grün" },
            { "ADFF2F", "Grüngelb" },
            { "F0FFF0", "Honigmelone" },
            { "FF69B4", "Knallrosa" },
            { "CD5C5C", "Indischrot" },
            { "4B0082", "Indigo" },
            { "FFFFF0", "Elfenbein" },
            { "F0E68C", "Khaki" },
            { "E6E6FA", "Lavendelfarben" },
            { "FFF0F5", "Lavendelrot" },
            { "7CFC00", "Rasengrün" },
            { "FFFACD", "Zitronenchiffon" },
            { "ADD8E6", "Hellblau" },
            { "F08080", "Hellkorall" },
            { "E9FFFF", "Hellcyan" },
            { "FAFAD2", "Helles Goldrutengelb" },
            { "90EE90", "Hellgrün" },
            { "D3D3D3", "Hellgrau" },
            { "FFB6C1", "Hellpink" },
            { "FFA07A", "Helllachsfarben" },
            { "20B2AA", "Helles Meergrün" },
            { "87CEFA", "Helles Himmelblau" },
            { "778899", "Helles Schiefergrau" },
            { "B0C4DE", "Helles Stahlblau" },
            { "FFFFE0", "Hellgelb" },
            { "00FF00", "Limone" },
            { "32CD32", "Limonengrün" },
            { "FAF0E6", "Leinen" },
            { "800000", "Kastanienbraun" },
            { "66CDAA", "Mittleres Aquamarin" },
            { "0000CD", "Mittleres Blau" },
            { "BA55D3", "Mittel Orchideenfarben" },
            { "9370DB", "Mittleres Purpur" },
            { "3CB371", "Mittleres Meergrün" },
            { "7B68EE", "Mittleres Schieferblau" },
            { "00FA9A", "Mittleres Frühlingsgrün" },
            { "48D1CC", "Mittleres Türkis" },
            { "C71585", "Mittleres Violetrot" },
            { "191970", "Mitternachtsblau" },
            { "F5FFFA", "Pfefferminzcreme" },
            { "FFE4E1", "Blaß Rosenfarben" },
            { "FFE4B5", "Mokassin" },
            { "FFDEAD", "Navajoweiß" },
            { "000080", "Marineblau" },
            { "FDF5E6", "Alte Spitze" },
            { "808000", "Olive" },
            { "6B8E23", "Olivengraubraun" },
            { "FFA500", "Orange" },
            { "FF4500", "Orangenrot" },
            { "DA70D6", "Orchideenfarben" },
            { "EEE8AA", "Blasse Goldrute" },
            { "98FB98", "Blassgrün" },
            { "AFEEEE", "Blasstürkis" },
            { "DB7093", "Blassvioletrot" },
            { "FFEFD5", "Papayacreme" },
            { "FFDAB9", "Pfirsich" },
            { "CD853F", "Peru" },
            { "FFC0CB", "Pink" },
            { "DDA0DD", "Pflaumenfarben" },
            { "B0E0E6", "Pulverblau" },
            { "800080", "Purpur" },
            { "FF0000", "Rot" },
            { "BC8F8F", "Rosiges Braun" },
            { "4169E1", "Königsblau" },
            { "8B4513", "Sattelbraun" },
            { "FA8072", "Lachsfarben" },
            { "F4A460", "Sandbraun" },
            { "2E8B57", "Meergrün" },
            { "FFF5EE", "Seemuschel" },
            { "A0522D", "Sienaerde" },
            { "C0C0C0", "Silber" },
            { "87CEEB", "Himmelblau" },
            { "6A5ACD", "Schieferblau" },
            { "708090", "Schiefergrau" },
            { "FFFAFA", "Schneefarben" },
            { "00FF7F", "Frühlingsgrün" },
            { "4682B4", "Stahlblau" },
            { "D2B48C", "Gerbbraun" },
            { "008080", "Blaugrün" },
            { "D8BFD8", "Distelfarben" },
            { "FF6347", "Tomatenfarben" },
            { "40E0D0", "Türkisfarben" },
            { "EE82EE", "Violett" },
            { "F5DEB3", "Weizenfarben" },
            { "FFFFFF", "Weiß" },
            { "F5F5F5", "Rauchfarben" },
            { "FFFF00", "Gelb" },
            { "9ACD32", "Gelbgrün" }
        };

        #endregion

        #region Constructor

        /// <summary>
        /// initializes a new instance of the <see cref="ColorLegendGrid"/> class.
        /// </summary>
        public ColorLegendGrid()
        {
            // Has to run first, because it creates gridBaseLegend and ultraToolbarsManager, and
            // every later method uses them.
            this.InitializeComponent();
            // Starts empty so that UpdateFilter can run from Init before Filter ever supplies a
            // list; with no entries and "only active" unchecked, no Id conditions are added and
            // every row passes.
            this.filterOptions = new List<ColorDefinition>();
            // System.Drawing.Color equality also compares the name and known-colour state, so the
            // named Color.Transparent would not equal a colour built from the same ARGB value;
            // this unnamed copy is what LegendInitializeRow compares the definition colours
            // against.
            this.convertedTransParent = Color.FromArgb(Color.Transparent.ToArgb());
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the grid.
        /// </summary>
        /// <value>
        /// The grid.
        /// </value>
        public GridBase Grid
        {
            get
            {
                // Gives callers the inner grid so they can reach rows, selection and events
                // directly; Init has already set its layout and handlers.
                return this.gridBaseLegend;
            }
        }

        #endregion

        #region Public

        /// <summary>
        /// Initializes the specified allow edit.
        /// </summary>
        /// <param name="allowEdit">if set to <c>true</c> [allow edit].</param>
        /// <param name="visible">The visible.</param>
        /// <param name="isAbsence">if set to <c>true</c> [is absence].</param>
        /// <param name="fullView">if set to <c>true</c> [full view].</param>
        /// <param name="defaults">defaults</param>
        public void Init(bool allowEdit, List<string> visible, bool isAbsence, bool fullView, BindingList<ColorDefinition> defaults)
        {
            try
            {
                // The lookup is rebuilt on every call and handed to the detail dialogs in
                // ShowDetails. A duplicate Id makes Add throw, and a null list throws on
                // enumeration; either way the catch below takes over before any column is created.
                ColorDefinitionDefaults = new Dictionary<Guid, ColorDefinition>();
                foreach (var cd in defaults)
                {
                    ColorDefinitionDefaults.Add(cd.Id, cd);   
                }

                // Both flags are read again later by AddDescription, UpdateFilter, ShowDetails and
                // LegendInitializeRow, so they have to be set before any of those run.
                this.isAbsenceLayout = isAbsence;
                this.fullEditMode = fullView;
                this.gridBaseLegend.AllowEdit = allowEdit;
                // Each key becomes a column named "Sample" + key and picks a colour set in the
                // switch of LegendInitializeRow; each value is the header text.
                this.colorItems = new Dictionary<string, string>();
                // The calendar sample's header depends on the ModuleEditColors setting, but its
                // key stays "Calender", so the column name and the colour lookup do not change.
                this.colorItems.Add("Calender", CacheManager.Instance.PrimeSettings.ModuleEditColors ? "Style" : "Kalender");
                this.colorItems.Add("Web", "Web");
                this.colorItems.Add("Booking", "Buchungsübersicht");
                this.colorItems.Add("Report", "Abwesenheitsbericht");

                // UpdateFilter puts its Id conditions on this column, so it is created in every
                // layout.
                this.gridBaseLegend.AddColumn("Id", "Id", typeof(Guid), true);

                // The absence layout has no AdminBookingActive column, which is why UpdateFilter
                // skips all filtering in that layout.
                if (!this.isAbsenceLayout)
                {
                    // AdminBookingActive carries the "only active" filter, and RealSortPosition
                    // holds the sort key registered on the next lines; both get the same
                    // last-argument flag as the Id column.
                    this.gridBaseLegend.AddColumn("AdminBookingActive", "AdminBookingActive", typeof(bool), true);
                    this.gridBaseLegend.AddColumn("Type", "Type", typeof(int), true);
                    this.gridBaseLegend.AddColumn("RealSortPosition", "RealSortPosition", typeof(int), true);
                    this.gridBaseLegend.AddSortedColumn("RealSortPosition", false, false);
                }

                // The order of the steps decides the column order. In full edit mode the Details
                // button and the description come before the sample columns; otherwise the
                // description follows the samples and the button comes last.
                if (this.fullEditMode)
                {
                    this.AddButton(allowEdit);
                    this.AddDescription();
                }
                else if (!this.isAbsenceLayout)
                {
                    // The popup with the two state buttons is attached only in compact non-absence
                    // mode, and ToolClick is only subscribed here, so the filter buttons can
                    // change nothing in the other modes.
                    this.ultraToolbarsManager.SetContextMenuUltra(this.gridBaseLegend, "PopupMenuToolFields");
                    ((StateButtonTool)this.ultraToolbarsManager.Tools["StateButtonToolShowOnlyActive"]).Checked = UserSettings.Default.LegendShowOnlyActive;
                    ((StateButtonTool)this.ultraToolbarsManager.Tools["StateButtonToolShowOnlyRelevant"]).Checked = UserSettings.Default.LegendShowOnlyRelevant;
                    this.ultraToolbarsManager.ToolClick += this.UltraToolbarsManagerToolClick;
                }

                foreach (var colorItem in this.colorItems)
                {
                    // The last argument is the negation of visible.Contains(key), so a key missing
                    // from visible gets the same flag as the Id and helper columns. For example,
                    // visible = {"Web"} sets it for Calender, Booking and Report.
                    this.gridBaseLegend.AddColumn("Sample" + colorItem.Key, colorItem.Value, typeof(string), !visible.Contains(colorItem.Key));

                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].CellAppearance.BorderColor = System.Drawing.Color.Black;
                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].CellActivation = Activation.ActivateOnly;
                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.URL;
                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].LockedWidth = true;
                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].Header.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].SortIndicator = SortIndicator.Disabled;
                    // Width, MinWidth and MaxWidth are all 55 so the sample swatches keep one size
                    // whatever the auto-fit style does.
                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].Width = 55;
                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].MinWidth = 55;
                    this.gridBaseLegend.Columns["Sample" + colorItem.Key].MaxWidth = 55;
                }

                // In compact mode the description is added here, after the samples; full edit mode
                // already added it before them.
                if (!this.fullEditMode)
                {
                    this.AddDescription();
                }

                // By this point AddDescription has run in either branch, so descriptionColumn is
                // set. The cells list names the plain text columns that LegendInitializeRow paints
                // black on white.
                this.cells = new List<string>();
                this.cells.Add(this.descriptionColumn);

                // In the absence layout there are three fixed-width text columns, each registered
                // in cells so that it gets the neutral row colouring.
                if (this.isAbsenceLayout)
                {
                    this.cells.Add("AbsenceClass");
                    this.gridBaseLegend.AddColumn("AbsenceClass", "Typ", typeof(string), false);
                    this.gridBaseLegend.Columns["AbsenceClass"].Width = 83;
                    this.gridBaseLegend.Columns["AbsenceClass"].MinWidth = 83;
                    this.gridBaseLegend.Columns["AbsenceClass"].MaxWidth = 83;

                    this.cells.Add("CanBeDeclaredText");
                    this.gridBaseLegend.AddColumn("CanBeDeclaredText", "Antrag", typeof(string), false);
                    this.gridBaseLegend.Columns["CanBeDeclaredText"].Width = 67;
                    this.gridBaseLegend.Columns["CanBeDeclaredText"].MinWidth = 67;
                    this.gridBaseLegend.Columns["CanBeDeclaredText"].MaxWidth = 67;
                    this.gridBaseLegend.Columns["CanBeDeclaredText"].Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    this.gridBaseLegend.Columns["CanBeDeclaredText"].Header.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    this.gridBaseLegend.Columns["CanBeDeclaredText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    this.gridBaseLegend.Columns["CanBeDeclaredText"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    // A transparent background and border let the row colour show through these
                    // centred text cells.
                    this.gridBaseLegend.Columns["CanBeDeclaredText"].CellAppearance.BackColor = Color.Transparent;
                    this.gridBaseLegend.Columns["CanBeDeclaredText"].CellAppearance.BorderColor = Color.Transparent;
                    // Changing the editor value goes to AbsenceGridBoolEditorAfterCloseUp, which
                    // flips the active cell's value and drops the activation.
                    this.gridBaseLegend.Columns["CanBeDeclaredText"].Editor.ValueChanged += this.AbsenceGridBoolEditorAfterCloseUp;

                    this.cells.Add("NeedsVerificationText");
                    this.gridBaseLegend.AddColumn("NeedsVerificationText", "Prüfen", typeof(string), false);
                    this.gridBaseLegend.Columns["NeedsVerificationText"].Width = 96;
                    this.gridBaseLegend.Columns["NeedsVerificationText"].MinWidth = 96;
                    this.gridBaseLegend.Columns["NeedsVerificationText"].MaxWidth = 96;
                    this.gridBaseLegend.Columns["NeedsVerificationText"].Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    this.gridBaseLegend.Columns["NeedsVerificationText"].Header.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    this.gridBaseLegend.Columns["NeedsVerificationText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    this.gridBaseLegend.Columns["NeedsVerificationText"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    this.gridBaseLegend.Columns["NeedsVerificationText"].CellAppearance.BackColor = Color.Transparent;
                    this.gridBaseLegend.Columns["NeedsVerificationText"].CellAppearance.BorderColor = Color.Transparent;
                    // The same toggle handler is attached as for the "Antrag" column above.
                    this.gridBaseLegend.Columns["NeedsVerificationText"].Editor.ValueChanged += this.AbsenceGridBoolEditorAfterCloseUp;
                }

                // In compact mode the Details button becomes the last column.
                if (!this.fullEditMode)
                {
                    this.AddButton(allowEdit);
                }
                else
                {
                    // The Comment column appears only in full edit mode; it is listed in cells for
                    // neutral colouring and styled like the description column.
                    this.cells.Add("Comment");
                    this.gridBaseLegend.AddColumn("Comment", "Info", typeof(string), false);

                    this.gridBaseLegend.Columns["Comment"].CellAppearance.BorderColor = System.Drawing.Color.Black;
                    this.gridBaseLegend.Columns["Comment"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                    this.gridBaseLegend.Columns["Comment"].CellActivation = Activation.ActivateOnly;
                    this.gridBaseLegend.Columns["Comment"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.URL;
                    this.gridBaseLegend.Columns["Comment"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    this.gridBaseLegend.Columns["Comment"].AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                    this.gridBaseLegend.Columns["Comment"].LockedWidth = true;
                    this.gridBaseLegend.Columns["Comment"].SortIndicator = SortIndicator.Disabled;
                }

                // Column headers show only in full edit mode. The absence layout lets its last
                // column take the leftover width, while the others resize all columns to fit.
                this.gridBaseLegend.Grid.DisplayLayout.Bands[0].HeaderVisible = false;
                this.gridBaseLegend.Grid.DisplayLayout.Bands[0].ColHeadersVisible = this.fullEditMode;
                this.gridBaseLegend.Grid.DisplayLayout.AutoFitStyle = this.isAbsenceLayout ? AutoFitStyle.ExtendLastColumn : AutoFitStyle.ResizeAllColumns;
                this.gridBaseLegend.Grid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.gridBaseLegend.Grid.DisplayLayout.Override.CellSpacing = 5;
                this.gridBaseLegend.Grid.DisplayLayout.Override.TipStyleCell = TipStyle.Show;
                this.gridBaseLegend.Grid.DisplayLayout.Override.DefaultRowHeight = 30;
                this.gridBaseLegend.Grid.DisplayLayout.Override.MinRowHeight = 30;
                this.gridBaseLegend.Grid.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
                this.gridBaseLegend.Grid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
                this.gridBaseLegend.Grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
                this.gridBaseLegend.Grid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
                this.gridBaseLegend.Grid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
                this.gridBaseLegend.Grid.DisplayLayout.Override.BorderStyleRowSelector = Infragistics.Win.UIElementBorderStyle.None;
                this.gridBaseLegend.Grid.DisplayLayout.Override.CellAppearance.BorderColor = Color.Black;
                // The light grey marks the active or selected row in the absence layout; other
                // layouts use white, so selection leaves the look of the row unchanged.
                var toolBringColor = Color.FromArgb(230, 230, 230);
                this.gridBaseLegend.Grid.DisplayLayout.Override.ActiveCellAppearance.BackColor = this.isAbsenceLayout ? toolBringColor : Color.White;
                this.gridBaseLegend.Grid.DisplayLayout.Override.ActiveCellAppearance.BorderColor = this.isAbsenceLayout ? toolBringColor : Color.White;
                this.gridBaseLegend.Grid.DisplayLayout.Override.SelectedCellAppearance.BorderColor = this.isAbsenceLayout ? toolBringColor : Color.White;
                this.gridBaseLegend.Grid.DisplayLayout.Override.SelectedCellAppearance.BackColor = this.isAbsenceLayout ? toolBringColor : Color.White;
                this.gridBaseLegend.Grid.DisplayLayout.Override.RowAppearance.BorderColor = Color.Black;
                this.gridBaseLegend.Grid.DisplayLayout.Override.RowAppearance.BackColor = Color.White;
                this.gridBaseLegend.Grid.DisplayLayout.Override.ActiveRowAppearance.BorderColor = Color.Black;
                this.gridBaseLegend.Grid.DisplayLayout.Override.ActiveRowAppearance.BackColor = this.isAbsenceLayout ? toolBringColor : Color.White;
                this.gridBaseLegend.Grid.DisplayLayout.Override.SelectedRowAppearance.BorderColor = Color.Black;
                this.gridBaseLegend.Grid.DisplayLayout.Override.SelectedRowAppearance.BackColor = this.isAbsenceLayout ? toolBringColor : Color.White;

                // Some of these settings repeat the designer values or earlier lines. Where two
                // assignments differ, the later one wins: SelectOnRightClick ends up true.
                this.gridBaseLegend.AllowCustomSort = false;
                this.gridBaseLegend.FullRowSelect = true;
                this.gridBaseLegend.HandleKeys = true;
                this.gridBaseLegend.SelectOnRightClick = false;

                this.gridBaseLegend.EditOnDoubleClick = false;
                this.gridBaseLegend.AllowCustomSort = false;
                this.gridBaseLegend.AllowAddNew = AllowAddNew.Yes;
                this.gridBaseLegend.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
                this.gridBaseLegend.SelectOnRightClick = true;
                // These handlers are attached on every Init call; InitializeRow has to be wired
                // before SetDataSource binds rows, or the rows would keep their default colours.
                this.gridBaseLegend.Grid.InitializeRow += this.LegendInitializeRow;
                this.gridBaseLegend.Grid.ClickCellButton += this.GridClickCellButton;
                this.gridBaseLegend.Grid.DoubleClickCell += this.GridClickCell;
                this.gridBaseLegend.Grid.DrawFilter = new ColorLegendDrawFilter();

                // Applies the initial filter from the state buttons and any filterOptions list
                // already set.
                this.UpdateFilter();
            }
            catch (Exception e)
            {
                // Any failure during setup is passed to the shared exception handler, and the grid
                // is left with whatever columns were created up to that point.
                Globals.HandleException(e);
            }
        }

        /// <summary>
        /// Handles the user click tool.
        /// </summary>
        /// <param name="sender">Source of the Event</param>
        /// <param name="e">Event Arguments</param>
        private void UltraToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
        {
            // Both button states are read whichever tool was clicked, so the saved settings always
            // match the toolbar as a whole.
            Prime.Client.Properties.UserSettings.Default.LegendShowOnlyActive = ((StateButtonTool)this.ultraToolbarsManager.Tools["StateButtonToolShowOnlyActive"]).Checked;
            Prime.Client.Properties.UserSettings.Default.LegendShowOnlyRelevant = ((StateButtonTool)this.ultraToolbarsManager.Tools["StateButtonToolShowOnlyRelevant"]).Checked;
            // Persisting here makes the next Init restore the same states through the Checked
            // assignments in its compact branch.
            Prime.Client.Properties.UserSettings.Default.Save();
            this.UpdateFilter();
        }

        /// <summary>
        /// Add the Description column to the dynamic grid
        /// </summary>
        private void AddDescription()
        {
            // The column key depends on the layout, and LegendInitializeRow hard-codes the same
            // two names when it sets the tooltip, so the two places must stay in step.
            this.descriptionColumn = this.isAbsenceLayout ? "Description" : "TypeDescription";
            this.gridBaseLegend.AddColumn(this.descriptionColumn, "Bezeichnung", typeof(string), false);

            this.gridBaseLegend.Columns[this.descriptionColumn].CellAppearance.BorderColor = System.Drawing.Color.Black;
            this.gridBaseLegend.Columns[this.descriptionColumn].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            this.gridBaseLegend.Columns[this.descriptionColumn].CellActivation = Activation.ActivateOnly;
            this.gridBaseLegend.Columns[this.descriptionColumn].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.URL;
            this.gridBaseLegend.Columns[this.descriptionColumn].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.gridBaseLegend.Columns[this.descriptionColumn].AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
            this.gridBaseLegend.Columns[this.descriptionColumn].LockedWidth = true;
            this.gridBaseLegend.Columns[this.descriptionColumn].SortIndicator = SortIndicator.Disabled;
        }

        /// <summary>
        /// Sets the data source.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        public void SetDataSource(object dataSource)
        {
            try
            {
                // Binding makes the grid raise InitializeRow for each row, so LegendInitializeRow
                // colours the cells during this call.
                this.gridBaseLegend.SetDataSource(dataSource, true);
                this.gridBaseLegend.Grid.DisplayLayout.Override.TipStyleCell = TipStyle.Show;
                // Resizes the columns to the newly bound content; fixed-width columns keep their
                // locked widths.
                this.gridBaseLegend.PerformAutoResize();
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Absences the grid bool editor after close up.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void AbsenceGridBoolEditorAfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                // Without an active cell there is no target, and the handler does nothing.
                if (gridBaseLegend.Grid.ActiveCell != null)
                {
                    gridBaseLegend.Grid.ActiveCell.Row.Selected = true;
                    // The value is cast to bool and inverted, so true becomes false. A value that
                    // is not a bool throws here, and the catch hands it on.
                    gridBaseLegend.Grid.ActiveCell.Value = !(bool)gridBaseLegend.Grid.ActiveCell.Value;
                    // Clears the activation once the toggle has been done, so the grid has no
                    // active cell afterwards.
                    gridBaseLegend.Grid.ActiveCell = null;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Handles the ClickCell event of the GridClickCell control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DoubleClickCellEventArgs"/> instance containing the event data.</param>
        private void GridClickCell(object sender, DoubleClickCellEventArgs e)
        {
            try
            {
                // The double-clicked row's bound object goes to the same dialog path as the
                // Details button.
                this.ShowDetails(e.Cell.Row.ListObject);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Opens a form that shows details of the specific database object.
        /// </summary>
        /// <param name="sender">The specific database object.</param>
        /// <returns>
        /// returns DialogResult if successfull
        /// </returns>
        public DialogResult? ShowDetails(object sender)
        {
            try
            {
                DialogResult? result = null;
                // When editing is off no dialog opens and the result stays null, but the resize
                // below still runs.
                if (this.gridBaseLegend.AllowEdit)
                {
                    // Without ModuleEditColors the absence type form is used even outside the
                    // absence layout; if the row object is a ColorDefinition, the "as" cast passes
                    // null.
                    if (!CacheManager.Instance.PrimeSettings.ModuleEditColors)
                    {
                        result = App.MyMainWindow.ShowFormAbsenceType(sender as AbsenceType, this.ColorDefinitionDefaults);
                    }
                    else if (this.isAbsenceLayout)
                    {
                        // With ModuleEditColors on, the absence layout still uses the absence type
                        // form.
                        result = App.MyMainWindow.ShowFormAbsenceType(sender as AbsenceType, this.ColorDefinitionDefaults);
                    }
                    else
                    {
                        // Only with ModuleEditColors on and outside the absence layout does the
                        // colour definition form open, receiving the defaults built in Init.
                        result = App.MyMainWindow.ShowFormColorDefinition(sender as ColorDefinition, this.ColorDefinitionDefaults);
                    }
                }

                // Resizes the columns so that edits made in the dialog are reflected in the column
                // widths.
                this.gridBaseLegend.PerformAutoResize();

                return result;
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }

            // Reached only after an exception was handled, so a caller cannot tell a failure from
            // "no dialog shown".
            return null;
        }

        /// <summary>
        /// Handles the ClickCellButton event of the GridClickCellButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CellEventArgs"/> instance containing the event data.</param>
        private void GridClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                // In this grid only the Details column has the Button style, so this always passes
                // the clicked row's object to ShowDetails.
                this.ShowDetails(e.Cell.Row.ListObject);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Handles the InitializeRow event of the GridManageColorDefinitions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="InitializeRowEventArgs"/> instance containing the event data.</param>
        private void LegendInitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                // Rows without a bound object are left untouched.
                if (e.Row.ListObject != null)
                {
                    // In the absence layout a ColorDefinition is built from the absence type's
                    // internal data so that both layouts can read the same colour properties. A
                    // row object that is not an AbsenceType makes the "as" cast null and throws,
                    // and the catch below takes over.
                    ColorDefinition cd = this.isAbsenceLayout ? new ColorDefinition((e.Row.ListObject as AbsenceType).InternalData, 4) : e.Row.ListObject as ColorDefinition;

                    foreach (KeyValuePair<string, string> colorItem in this.colorItems)
                    {
                        // The admin colour set is the default, used for the "Calender" key, which
                        // the switch below does not list.
                        bool setBold = cd.AdminSetBold;
                        Color backColor = cd.AdminBackColor;
                        Color foreColor = cd.AdminForeColor;
                        Color borderColor = cd.AdminBorderColor;

                        // Web, Booking and Report replace all four values with their own set; the
                        // keys must match those added to colorItems in Init.
                        switch (colorItem.Key)
                        {
                            case "Web":
                                backColor = cd.WebBackColor;
                                setBold = cd.WebBold;
                                foreColor = cd.WebForeColor;
                                borderColor = cd.WebBorderColor;
                                break;
                            case "Booking":
                                backColor = cd.AdminBookingBackColor;
                                setBold = cd.AdminBookingBold;
                                foreColor = cd.AdminBookingForeColor;
                                borderColor = cd.AdminBookingBorderColor;
                                break;
                            case "Report":
                                backColor = cd.AdminReportBackColor;
                                setBold = cd.ReportBold;
                                foreColor = cd.AdminReportForeColor;
                                borderColor = cd.AdminReportBorderColor;
                                break;
                        }

                        // A transparent colour is replaced by a visible fallback: black text,
                        // white background and black border. For example, a WebBackColor equal to
                        // convertedTransParent is drawn white.
                        e.Row.Cells["Sample" + colorItem.Key].Appearance.ForeColor = foreColor == this.convertedTransParent ? Color.Black : foreColor;
                        e.Row.Cells["Sample" + colorItem.Key].Appearance.BackColor = backColor == this.convertedTransParent ? Color.White : backColor;
                        e.Row.Cells["Sample" + colorItem.Key].Appearance.BorderColor = borderColor == this.convertedTransParent ? Color.Black : borderColor;
                        e.Row.Cells["Sample" + colorItem.Key].Appearance.FontData.Bold = setBold ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;

                        // Active and selected appearances copy the normal one, so clicking or
                        // selecting a row never changes a swatch's look.
                        e.Row.Cells["Sample" + colorItem.Key].ActiveAppearance.ForeColor = e.Row.Cells["Sample" + colorItem.Key].Appearance.ForeColor;
                        e.Row.Cells["Sample" + colorItem.Key].ActiveAppearance.BackColor = e.Row.Cells["Sample" + colorItem.Key].Appearance.BackColor;
                        e.Row.Cells["Sample" + colorItem.Key].ActiveAppearance.BorderColor = e.Row.Cells["Sample" + colorItem.Key].Appearance.BorderColor;
                        e.Row.Cells["Sample" + colorItem.Key].ActiveAppearance.FontData.Bold = e.Row.Cells["Sample" + colorItem.Key].Appearance.FontData.Bold;

                        e.Row.Cells["Sample" + colorItem.Key].SelectedAppearance.ForeColor = e.Row.Cells["Sample" + colorItem.Key].Appearance.ForeColor;
                        e.Row.Cells["Sample" + colorItem.Key].SelectedAppearance.BackColor = e.Row.Cells["Sample" + colorItem.Key].Appearance.BackColor;
                        e.Row.Cells["Sample" + colorItem.Key].SelectedAppearance.BorderColor = e.Row.Cells["Sample" + colorItem.Key].Appearance.BorderColor;
                        e.Row.Cells["Sample" + colorItem.Key].SelectedAppearance.FontData.Bold = e.Row.Cells["Sample" + colorItem.Key].Appearance.FontData.Bold;
                    }

                    // Text columns listed in cells get black on white with a white border, and the
                    // active and selected appearances copy it the same way.
                    foreach (var c in this.cells)
                    {
                        e.Row.Cells[c].Appearance.ForeColor = Color.Black;
                        e.Row.Cells[c].Appearance.BackColor = Color.White;
                        e.Row.Cells[c].Appearance.BorderColor = Color.White;

                        e.Row.Cells[c].ActiveAppearance.ForeColor = e.Row.Cells[c].Appearance.ForeColor;
                        e.Row.Cells[c].ActiveAppearance.BackColor = e.Row.Cells[c].Appearance.BackColor;
                        e.Row.Cells[c].ActiveAppearance.BorderColor = e.Row.Cells[c].Appearance.BorderColor;
                        e.Row.Cells[c].ActiveAppearance.FontData.Bold = e.Row.Cells[c].Appearance.FontData.Bold;

                        e.Row.Cells[c].SelectedAppearance.ForeColor = e.Row.Cells[c].Appearance.ForeColor;
                        e.Row.Cells[c].SelectedAppearance.BackColor = e.Row.Cells[c].Appearance.BackColor;
                        e.Row.Cells[c].SelectedAppearance.BorderColor = e.Row.Cells[c].Appearance.BorderColor;
                        e.Row.Cells[c].SelectedAppearance.FontData.Bold = e.Row.Cells[c].Appearance.FontData.Bold;
                    }

                    // The description cell's tooltip shows the object's Comment; TipStyleCell was
                    // set to Show in Init and SetDataSource.
                    UltraGridCell ultraGridCell = e.Row.Cells[this.isAbsenceLayout ? "Description" : "TypeDescription"];
                    ultraGridCell.ToolTipText = this.isAbsenceLayout ? ((AbsenceType)e.Row.ListObject).Comment : ((ColorDefinition)e.Row.ListObject).Comment;

                    // Non-editable absence types have their description greyed out in all three
                    // appearances.
                    if (this.isAbsenceLayout && e.Row.ListObject is AbsenceType && !(e.Row.ListObject as AbsenceType).Editable)
                    {
                        e.Row.Cells["Description"].Appearance.ForeColor = Color.DarkGray;
                        e.Row.Cells["Description"].SelectedAppearance.ForeColor = Color.DarkGray;
                        e.Row.Cells["Description"].ActiveAppearance.ForeColor = Color.DarkGray;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is handed on to the shared handler, and the row keeps whatever
                // appearance it had been given so far.
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Filter the infragistics grid
        /// </summary>
        /// <param name="possible">The possible color definitions</param>
        /// <param name="inactive">active or inactive</param>
        /// <param name="all">all Items</param>
        public void Filter(IList<ColorDefinition> possible, bool inactive, bool all)
        {
            // Keeps a reference to the caller's list, so UpdateFilter and later toolbar clicks
            // read the list as it is at that time.
            this.filterOptions = possible;
            this.UpdateFilter();
        }

        /// <summary>
        /// filter the grid
        /// </summary>
        private void UpdateFilter()
        {
            // The absence layout has no AdminBookingActive column, so there it only re-applies
            // sorting and filtering.
            if (!this.isAbsenceLayout)
            {
                // The states come from the toolbar buttons, which Init set from the user settings.
                this.onlyActive = ((StateButtonTool)this.ultraToolbarsManager.Tools["StateButtonToolShowOnlyActive"]).Checked;
                this.onlyRelevant = ((StateButtonTool)this.ultraToolbarsManager.Tools["StateButtonToolShowOnlyRelevant"]).Checked;

                // Clearing both filters first keeps repeated calls from piling up conditions.
                this.gridBaseLegend.Grid.Rows.ColumnFilters["AdminBookingActive"].ClearFilterConditions();
                this.gridBaseLegend.Grid.Rows.ColumnFilters["Id"].ClearFilterConditions();
                // "Only active" adds a freshly generated Guid as an Id condition and requires
                // AdminBookingActive to be true; a row must pass both column filters. For example,
                // with two definitions in filterOptions, a row is shown only if its Id matches the
                // new Guid, id1 or id2, and its AdminBookingActive is true.
                if (this.onlyActive)
                {
                    this.gridBaseLegend.Grid.Rows.ColumnFilters["Id"].LogicalOperator = FilterLogicalOperator.Or;
                    this.gridBaseLegend.Grid.Rows.ColumnFilters["Id"].FilterConditions.Add(FilterComparisionOperator.Equals, Guid.NewGuid());

                    this.gridBaseLegend.Grid.Rows.ColumnFilters["AdminBookingActive"].LogicalOperator = FilterLogicalOperator.And;
                    this.gridBaseLegend.Grid.Rows.ColumnFilters["AdminBookingActive"].FilterConditions.Add(FilterComparisionOperator.Equals, true);
                }

                // Each definition in filterOptions adds an OR'ed Id condition. With "only
                // relevant" checked, the definition whose Id is the fixed Guid below is left out,
                // so its row does not pass once the Id filter has conditions.
                foreach (var colorDefinition in this.filterOptions)
                {
                    if (!this.onlyRelevant || colorDefinition.Id != new Guid("00000000-0000-0000-0000-000000000003"))
                    {
                        this.gridBaseLegend.Grid.Rows.ColumnFilters["Id"].LogicalOperator = FilterLogicalOperator.Or;
                        this.gridBaseLegend.Grid.Rows.ColumnFilters["Id"].FilterConditions.Add(FilterComparisionOperator.Equals, colorDefinition.Id);
                    }
                }
            }

            // Makes the grid apply the new conditions and the sort at once instead of lazily.
            this.gridBaseLegend.Grid.Rows.EnsureSortedAndFiltered();
        }

        /// <summary>
        /// Add a detailbutton to the infragistics grid
        /// </summary>
        /// <param name="allowEdit">True if edit is possible</param>
        private void AddButton(bool allowEdit)
        {
            try
            {
                // Added directly to the band, not through AddColumn, so the column is not bound to
                // any data field; its key "Details" is the one whose button clicks reach
                // GridClickCellButton.
                var col = this.gridBaseLegend.Grid.DisplayLayout.Bands[0].Columns.Add("Details", string.Empty);
                col.ButtonDisplayStyle = ButtonDisplayStyle.Always;
                col.CellButtonAppearance.Image = Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImage("Edit16");
                col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                // Without edit rights the column is hidden rather than left out, so the column
                // layout stays the same.
                col.Hidden = !allowEdit;
                // Width, MinWidth and MaxWidth are all 16 so that the column fits the icon
                // exactly.
                col.Width = 16;
                col.MinWidth = 16;
                col.MaxWidth = 16;
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
        }

        /// <summary>
        /// Distance is the sum of the absolute R, G and B differences; alpha is ignored. For
        /// example, (10,20,30) against black gives 10 + 20 + 30 = 60, and the largest possible
        /// value is 765.
        /// </summary>
        private int ColorDiff(Color color, Color curr)
        {
            return Math.Abs(color.R - curr.R)
                + Math.Abs(color.G - curr.G)
                + Math.Abs(color.B - curr.B);
        }

        /// <summary>
        /// Finds the KnownColor nearest to the input by ColorDiff and names it. For example,
        /// (255,0,0) is 0 away from Red, its hex is "FF0000", and the table returns "Rot".
        /// </summary>
        public string GetGermanName(Color rgbColor)
        {
            // Every KnownColor value is enumerated, so system colours such as Control take part in
            // the search alongside the web colours.
            var allKnownColors =
                Enum.GetValues(typeof(System.Drawing.KnownColor))
                .Cast<System.Drawing.KnownColor>()
                .Select(Color.FromKnownColor);

            // The search starts from Black, and the strict "<" keeps the earlier candidate on a
            // tie, so an input at equal distance from two colours gets the one met first.
            var similarKnownColor = allKnownColors.Aggregate(Color.Black, (accu, curr)
                => ColorDiff(rgbColor, curr) < ColorDiff(rgbColor, accu)
                    ? curr
                    : accu);

            // The nearest colour's RGB, without alpha, becomes the key for the Names lookup.
            var sKnownColorAsHex = toHex(similarKnownColor).ToUpperInvariant();

            string germanName;
            // A table hit wins; otherwise the name of the nearest known colour is used, and the
            // hex string is the last fallback.
            if (Names.TryGetValue(sKnownColorAsHex, out germanName)) return germanName;

            // try to get the "build in" name of the color 
            if (similarKnownColor.IsNamedColor) return similarKnownColor.Name;

            // return Hexadecimal RGB-Value
            return "#" + sKnownColorAsHex;
        }

        /// <summary>
        /// Formats each channel as two uppercase hex digits. For example, R 255, G 128, B 0 gives
        /// "FF8000", matching the key format of Names.
        /// </summary>
        private string toHex(Color c)
        {
            return $"{c.R:X2}{c.G:X2}{c.B:X2}";
        }

        #endregion
    }
}
