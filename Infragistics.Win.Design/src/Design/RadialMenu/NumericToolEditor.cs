/*
 * Provides an editor panel for a radial menu's numeric tool: a text box for the initial value and
 * a grid of tickmark rows, each with a label flag and an integer value. The grid is bound to the
 * udsTickmarks data source. Buttons and grid events edit those rows, and each change that can
 * alter the row count ends in VerifyCanCreateGauge, which updates CanCreateGauge.
 * CreateNumericTool then reads the grid rows in display order and the parsed initial value to
 * build either a RadialMenuNumericGaugeTool or a RadialMenuNumericTool with that gauge as its
 * child. Button enabled states follow the selected row through VerifyButtonsEnabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;
using Infragistics.Win.UltraWinRadialMenu;
using Infragistics.Shared;

namespace Infragistics.Win.Design.RadialMenu
{
    /// <summary>
    /// Lets the user edit an initial value and an ordered list of tickmarks, then builds a numeric
    /// tool with an optional gauge, or the gauge alone. Raises PropertyChanged for CanCreateGauge
    /// whenever the tickmark list becomes empty or non-empty.
    /// </summary>
    public class NumericToolEditor : System.Windows.Forms.UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        #region Events

        /// <summary>
        /// Key for this control's Events list. Both the interface event and OnPropertyChanged use
        /// it, so they share one handler list.
        /// </summary>
        private static readonly object EVENT_PropertyChanged = new object();

        #endregion //Events

        #region Member Variables
        /// <summary>
        /// Holds the components created with it, including udsTickmarks, so Dispose can release
        /// them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton btnDeleteTickmark;
        private Infragistics.Win.Misc.UltraButton btnClearTickmarks;
        private Infragistics.Win.Misc.UltraButton btnMoveTickmarkRowDown;
        private Infragistics.Win.Misc.UltraButton btnMoveTickmarkRowUp;
        private Infragistics.Win.Misc.UltraButton btnResetToDefaultTickmarks;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugTickmarks;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumericToolInitialValue;
        private Infragistics.Win.Misc.UltraLabel lblValue;
        /// <summary>
        /// Source of truth for the tickmark rows. The grid is bound to it, so Rows.Clear and
        /// Rows.Add here show up in the grid without touching grid rows.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsTickmarks;
        /// <summary>
        /// Starts true because the designer loads nine tickmark rows.
        /// </summary>
        private bool canCreateGauge = true;
        #endregion
        /// <summary>
        /// InitializeComponent must run first because InitializeDialogStrings and the default value
        /// assignment both read controls and columns that it creates.
        /// </summary>
        internal NumericToolEditor()
        {
            this.InitializeComponent();
            this.InitializeDialogStrings();
            //Need to initialize the default value for "Tickmark Value" column in the UltraDataSource,
            //because the UltraDataSource gives an error when set in designer.
            this.udsTickmarks.Band.Columns["Tickmark Value"].DefaultValue = 0;
        }

        #region Helper Methods

        /// <summary>
        /// Prefers the first selected row and falls back to the active row. Returns null when
        /// neither exists.
        /// </summary>
        private UltraGridRow GetSelectedTickmarkRow()
        {
            UltraGridRow selectedRow;
            if (this.ugTickmarks.Selected.Rows.Count > 0)
            {
                selectedRow = this.ugTickmarks.Selected.Rows[0];
            }
            else
            {
                selectedRow = this.ugTickmarks.ActiveRow;
            }
            return selectedRow;
        }

        /// <summary>
        /// Replaces the designer's fixed English texts with localized strings. The grid's Text is
        /// its caption, so the header label over the tickmarks changes too.
        /// </summary>
        private void InitializeDialogStrings()
        {
            //Numeric Tool Grid

            lblValue.Text = SR.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_InitialValueLabel");
            ugTickmarks.Text = SR.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_TickmarksGridHeaderLabel");
            btnResetToDefaultTickmarks.Text = SR.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_ResetToDefaultTickmarksButton");
            btnClearTickmarks.Text = SR.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_ClearTickmarksButton");
            btnDeleteTickmark.Text = SR.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_DeleteTickmarkButton");
            btnMoveTickmarkRowUp.Text = SR.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_MoveTickmarkRowUpButton");
            btnMoveTickmarkRowDown.Text = SR.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_MoveTickmarkRowDownButton");
        }

        /// <summary>
        /// Reads the handler list stored under EVENT_PropertyChanged. That entry is null until a
        /// handler is attached through INotifyPropertyChanged, so raising the event with no
        /// listeners does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            System.ComponentModel.PropertyChangedEventHandler eventHandler = (System.ComponentModel.PropertyChangedEventHandler)Events[NumericToolEditor.EVENT_PropertyChanged];
            if (eventHandler != null)
                eventHandler(this, e);
        }

        #region ResetTickmarksToDefaults

        /// <summary>
        /// Same nine rows that InitializeComponent loads: 9 with its label hidden, then 9, 11, 13,
        /// 16, 20, 26, 36 and 72 with labels shown. Each array is { Visible, Tickmark Value }.
        /// </summary>
        private void ResetTickmarksToDefaults()
        {
            //Clear the UltraGrid of old data.
            this.udsTickmarks.Rows.Clear();

            //Populate the grid with new tickmarks.
            this.udsTickmarks.Rows.Add(false, new object[] { false, 9 });
            this.udsTickmarks.Rows.Add(false, new object[] { true, 9 });
            this.udsTickmarks.Rows.Add(false, new object[] { true, 11 });
            this.udsTickmarks.Rows.Add(false, new object[] { true, 13 });
            this.udsTickmarks.Rows.Add(false, new object[] { true, 16 });
            this.udsTickmarks.Rows.Add(false, new object[] { true, 20 });
            this.udsTickmarks.Rows.Add(false, new object[] { true, 26 });
            this.udsTickmarks.Rows.Add(false, new object[] { true, 36 });
            this.udsTickmarks.Rows.Add(false, new object[] { true, 72 });

            // The rows are changed on the data source directly rather than through the grid, so
            // CanCreateGauge is recomputed explicitly.
            this.VerifyCanCreateGauge();
        }
        #endregion //ResetTickmarksToDefaults

        #region VerifyButtonsEnabled

        /// <summary>
        /// Called from AfterSelectChange and after each Move, so the Delete and Move buttons always
        /// match the current row. Example: with nine data rows, a row at VisibleIndex 8 equals 9 -
        /// 1, so Move down is disabled and Move up stays enabled.
        /// </summary>
        private void VerifyButtonsEnabled()
        {
            UltraGridRow activeTickmarkRow = this.GetSelectedTickmarkRow();
            // The template add row, filter row and fixed rows are excluded, so Delete and Move act
            // only on real tickmark rows.
            bool activeRowIsValid = activeTickmarkRow != null && !activeTickmarkRow.IsTemplateAddRow && 
                                                                    !activeTickmarkRow.IsUnmodifiedTemplateAddRow && 
                                                                        !activeTickmarkRow.Fixed && !activeTickmarkRow.IsFilterRow;
            if (activeTickmarkRow != null && activeRowIsValid)
            {
                this.btnDeleteTickmark.Enabled = true;
                bool rowIsFirst = activeTickmarkRow.VisibleIndex == 0;
                // Compares against the data source row count, so "last" means the final data row.
                // Disabling the buttons at either end keeps the Move target index in range.
                bool rowIsLast = activeTickmarkRow.VisibleIndex == this.udsTickmarks.Rows.Count - 1;
                this.btnMoveTickmarkRowUp.Enabled = !rowIsFirst;
                this.btnMoveTickmarkRowDown.Enabled = !rowIsLast;
            }
            else
            {
                this.btnDeleteTickmark.Enabled = false;
                this.btnMoveTickmarkRowUp.Enabled = false;
                this.btnMoveTickmarkRowDown.Enabled = false;
            }
        }
        #endregion //VerifyButtonsEnabled

        /// <summary>
        /// Every path that can change the row count ends here, which keeps CanCreateGauge in step
        /// with the data source.
        /// </summary>
        private void VerifyCanCreateGauge()
        {
            // Commits pending grid edits first, so a row that was just added or cancelled is
            // reflected in the data source count.
            this.ugTickmarks.UpdateData();
            this.CanCreateGauge = this.udsTickmarks.Rows.Count > 0;
        }
        #endregion

        /// <summary>
        /// With gaugeOnly true, returns the gauge keyed by key, or null when there are no rows.
        /// Otherwise returns a RadialMenuNumericTool with key and text and the gauge as its child.
        /// Example: text "50" sets Value 50 on both the gauge and the tool, while "abc" leaves both
        /// values unset.
        /// </summary>
        internal RadialMenuNumericToolBase CreateNumericTool(string key, string text, bool gaugeOnly)
        {
            int initialValue;
            // If the text is empty or not an int, no Value is assigned to either the gauge or the
            // tool, so each keeps its own default.
            bool isValidValue = int.TryParse(this.txtNumericToolInitialValue.Text, out initialValue);

            //Create new tool and add tickmarks
            RadialMenuNumericGaugeTool newGauge;
            // With no tickmark rows no gauge is built. A gaugeOnly call then returns null, and the
            // numeric tool gets no child gauge.
            if (this.ugTickmarks.Rows.Count > 0)
            {
                // create the gauge
                newGauge = new RadialMenuNumericGaugeTool();

                // Commits any edit still pending in the grid so the loop reads the cell values the
                // user sees. Without it, a value being typed in the active row would be missed.
                this.ugTickmarks.UpdateData();
                // Grid row order becomes tickmark order on the gauge, so Move up and Move down
                // change the order of the result.
                foreach (UltraGridRow row in this.ugTickmarks.Rows)
                {
                    // The casts rely on the data source columns. "Tickmark Value" is typed int,
                    // does not allow DBNull and defaults to 0 (set in the constructor). "Visible"
                    // is typed bool and defaults to true.
                    int value = (int)row.Cells["Tickmark Value"].Value;
                    bool showLabel = (bool)row.Cells["Visible"].Value;
                    // Each Add returns the new tickmark so its label flag can be set. With the
                    // default rows, the first tickmark at 9 has its label hidden and the other
                    // eight show theirs.
                    NumericGaugeToolTickmark tickmark = newGauge.Tickmarks.Add(value);
                    tickmark.ShowLabel = showLabel;
                }

                // set the gauge value
                if (isValidValue)
                {
                    newGauge.Value = initialValue;
                }
            }
            else
            {
                newGauge = null;
            }

            // retain just the gauge if they want that
            if (gaugeOnly)
            {
                // Only in this path does the gauge get the key, because here it is the tool being
                // returned. Callers must handle a null result when the list is empty.
                if (newGauge != null)
                    newGauge.Key = key;

                return newGauge;
            }

            // OK, if we get here we need to create the numeric tool
            RadialMenuNumericTool tool = new RadialMenuNumericTool( key );
            tool.Text = text;

            // The gauge becomes a child tool of the numeric tool, so it carries the tickmarks
            // built above.
            if (newGauge != null)
                tool.Tools.Add( newGauge );

            // and we may need to set its value
            if (isValidValue)
                tool.Value = initialValue;

            return tool;
        }

        #region CanCreateGauge

        /// <summary>
        /// True when at least one tickmark row exists. Only VerifyCanCreateGauge assigns it after
        /// construction, and the change is announced through PropertyChanged.
        /// </summary>
        internal bool CanCreateGauge
        {
            get
            {
                return canCreateGauge;
            }
            set
            {
                // Listeners are notified only when the value actually flips between true and
                // false.
                if (value == canCreateGauge)
                    return;

                canCreateGauge = value;

                System.ComponentModel.PropertyChangedEventArgs ea = new System.ComponentModel.PropertyChangedEventArgs("CanCreateGauge");
                this.OnPropertyChanged(ea);
            }
        }
        #endregion //CanCreateGauge

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Implemented explicitly, so handlers can be attached only through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            // Handlers are combined in the control's Events list under the shared key, so
            // OnPropertyChanged sees every attached handler.
            add
            {
                this.Events.AddHandler(EVENT_PropertyChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EVENT_PropertyChanged, value);
            }
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Leaves the list empty, so CanCreateGauge becomes false and PropertyChanged fires if it
        /// was true before.
        /// </summary>
        private void btnClearTickmarks_Click(object sender, System.EventArgs e)
        {
            //Clear the UltraGrid of old data.
            this.udsTickmarks.Rows.Clear();

            this.VerifyCanCreateGauge();
        }

        private void btnDeleteTickmark_Click(object sender, System.EventArgs e)
        {
            UltraGridRow selectedRow = this.GetSelectedTickmarkRow();
            if (selectedRow != null)
            {
                // No confirmation prompt appears because BeforeRowsDeleted turns it off.
                // AfterRowsDeleted then updates CanCreateGauge.
                selectedRow.Delete();
            }
        }

        /// <summary>
        /// Moves the row one place toward the top of its collection. For example, a row at
        /// VisibleIndex 3 ends at 2, and the next CreateNumericTool adds its tickmark one position
        /// earlier.
        /// </summary>
        private void btnMoveTickmarkRowUp_Click(object sender, System.EventArgs e)
        {
            UltraGridRow selectedRow = this.GetSelectedTickmarkRow();
            if (selectedRow != null)
            {
                // Selection does not change on a move, so AfterSelectChange never fires and the
                // buttons have to be rechecked here.
                selectedRow.ParentCollection.Move(selectedRow, selectedRow.VisibleIndex - 1);
                this.VerifyButtonsEnabled();
            }
        }

        /// <summary>
        /// Mirror of Move up. The row goes to VisibleIndex + 1, and the buttons are rechecked for
        /// the same reason.
        /// </summary>
        private void btnMoveTickmarkRowDown_Click(object sender, System.EventArgs e)
        {
            UltraGridRow selectedRow = this.GetSelectedTickmarkRow();
            if (selectedRow != null)
            {
                selectedRow.ParentCollection.Move(selectedRow, selectedRow.VisibleIndex + 1);
                this.VerifyButtonsEnabled();
            }
        }

        /// <summary>
        /// Restores the nine default tickmarks. ResetTickmarksToDefaults also recomputes
        /// CanCreateGauge.
        /// </summary>
        private void btnResetToDefaultTickmarks_Click(object sender, System.EventArgs e)
        {
            this.ResetTickmarksToDefaults();
        }

        private void ugTickmarks_AfterRowActivate(object sender, System.EventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;
            UltraGridRow activeRow = grid.ActiveRow;
            if (activeRow != null)
            {
                // Keeps the selection in step with the active row. That way GetSelectedTickmarkRow
                // and AfterSelectChange see the same row the user activated.
                activeRow.Selected = true;
            }
            else
            {
                // With no active row the selection is cleared, so GetSelectedTickmarkRow returns
                // null and Delete and Move have no row to act on.
                grid.Selected.Rows.Clear();
            }
        }

        /// <summary>
        /// Cancelling a new row's update can remove that row, so the count is checked again.
        /// </summary>
        private void ugTickmarks_AfterRowCancelUpdate(object sender, RowEventArgs e)
        {
            this.VerifyCanCreateGauge();
        }

        /// <summary>
        /// An insert through the add row can make an empty list non-empty, which turns
        /// CanCreateGauge back to true.
        /// </summary>
        private void ugTickmarks_AfterRowInsert(object sender, RowEventArgs e)
        {
            this.VerifyCanCreateGauge();
        }

        /// <summary>
        /// Deleting the last remaining row empties the list, which turns CanCreateGauge to false.
        /// </summary>
        private void ugTickmarks_AfterRowsDeleted(object sender, System.EventArgs e)
        {
            this.VerifyCanCreateGauge();
        }

        private void ugTickmarks_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            //Ensures no dialog will popup when rows are deleted, if wanted need to handle the
            //the grid's AfterRowsDeleted event. 
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Selection is the only row state the buttons depend on, so every selection change
        /// reevaluates them.
        /// </summary>
        private void ugTickmarks_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            this.VerifyButtonsEnabled();
        }

        /// <summary>
        /// Runs when the grid lays out its bound band. It localizes both column captions, sizes the
        /// columns to their content, and sets how rows may be selected, added and deleted.
        /// columnDisplayText refers to the "Tickmark Value" column.
        /// </summary>
        private void ugTickmarks_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            #region Save a few things to local variables

            UltraGridLayout layout = e.Layout;
            UltraGridBand rootBand = layout.Bands[0];
            UltraGridColumn columnVisible = rootBand.Columns["Visible"];
            UltraGridColumn columnDisplayText = rootBand.Columns["Tickmark Value"];
            UltraGridOverride gridOverride = layout.Override;
            #endregion //Save a few things to local variables

            columnVisible.Header.Caption = SR.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_VisibleColumnHeaderCaption");
            columnDisplayText.Header.Caption = SR.GetString("RadialMenuDesigner_AddNewToolDialog_NumericTool_TickmarkValueColumnHeaderCaption");
            //Ensures that the grid will delete rows correctly and sync with the Currency Manager.
            this.ugTickmarks.SyncWithCurrencyManagerAfterRowDeletion = true;
            // Widths are fitted to the rows currently visible, so values in rows scrolled out of
            // view are not measured.
            layout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows, 
                AutoResizeColumnWidthOptions.All);

            #region Configure the ultragrid's appearance

            // Single row selection means GetSelectedTickmarkRow only ever needs Selected.Rows[0].
            gridOverride.SelectTypeRow = SelectType.Single;
            // Cells and columns cannot be selected, which leaves whole rows as the only selectable
            // unit.
            gridOverride.SelectTypeCell = SelectType.None;
            gridOverride.SelectTypeCol = SelectType.None;
            gridOverride.HeaderClickAction = HeaderClickAction.Select;

            // The active row is highlighted while its active cell keeps normal window colors, so a
            // cell being edited stays readable.
            gridOverride.ActiveRowAppearance.BackColor = System.Drawing.SystemColors.Highlight;
            gridOverride.ActiveRowAppearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            gridOverride.ActiveCellAppearance.BackColor = System.Drawing.SystemColors.Window;
            gridOverride.ActiveCellAppearance.ForeColor = System.Drawing.SystemColors.WindowText;

            // Rows added through the fixed add row raise AfterRowInsert, which updates
            // CanCreateGauge.
            gridOverride.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
            // Also enables deleting rows with the keyboard. Those deletions pass through
            // BeforeRowsDeleted and AfterRowsDeleted just like the Delete button.
            gridOverride.AllowDelete = DefaultableBoolean.True;

            #endregion //Configure the ultragrid's appearance
        }

        private void ugTickmarks_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // handled via the Error event
        }

        /// <summary>
        /// Replaces the grid's error text for data errors in the "Tickmark Value" column with a
        /// localized message that includes the trimmed input. Example: typing "abc" puts "abc" into
        /// the message, and blank input uses the localized placeholder text instead.
        /// </summary>
        private void ugTickmarks_Error(object sender, ErrorEventArgs e)
        {
            if (e.ErrorType == ErrorType.Data)
            {
                DataErrorInfo info = e.DataErrorInfo;
                if (info != null)
                {
                    UltraGridCell cell = e.DataErrorInfo.Cell;
                    // Only data errors in the "Tickmark Value" column get custom text. All other
                    // errors keep the grid's own message.
                    if (cell != null && cell.Column.Key == "Tickmark Value")
                    {
                        string s = cell.Text.Trim();
                        // Cleared or blank input is shown in the message using a localized
                        // placeholder instead of an empty string.
                        if (string.IsNullOrEmpty(s))
                        {
                            s = SR.GetString("RadialMenuDesigner_NewToolDialog_InvalidTickmarkValue_NullText");
                        }

                        e.ErrorText = SR.GetString("RadialMenuDesigner_NewToolDialog_InvalidTickmarkValue_Text", s);
                    }
                }
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// components holds udsTickmarks. The child controls are released by the base Dispose
        /// because they sit in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion //Dispose

        #region Component Designer generated code

        /// <summary>
        /// Builds the child controls, binds the grid to udsTickmarks and defines its two columns:
        /// "Visible" (bool, default true) and "Tickmark Value" (int, DBNull not allowed). It loads
        /// the nine default rows and wires the grid and button events. BeginInit and EndInit
        /// bracket the setup so the grid, data source and editor apply their settings once, at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumericToolEditor));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Visible");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Tickmark Value");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Visible");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Tickmark Value");
            this.btnDeleteTickmark = new Infragistics.Win.Misc.UltraButton();
            this.btnClearTickmarks = new Infragistics.Win.Misc.UltraButton();
            this.btnMoveTickmarkRowDown = new Infragistics.Win.Misc.UltraButton();
            this.btnMoveTickmarkRowUp = new Infragistics.Win.Misc.UltraButton();
            this.btnResetToDefaultTickmarks = new Infragistics.Win.Misc.UltraButton();
            this.ugTickmarks = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.udsTickmarks = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.txtNumericToolInitialValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblValue = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ugTickmarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsTickmarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumericToolInitialValue)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDeleteTickmark
            // 
            this.btnDeleteTickmark.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.ForeColorDisabled = System.Drawing.Color.White;
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            appearance1.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackgroundDisabled")));
            this.btnDeleteTickmark.Appearance = appearance1;
            this.btnDeleteTickmark.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)9;
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            this.btnDeleteTickmark.HotTrackAppearance = appearance2;
            this.btnDeleteTickmark.Location = new System.Drawing.Point(208, 167);
            this.btnDeleteTickmark.Name = "btnDeleteTickmark";
            this.btnDeleteTickmark.ShowOutline = false;
            this.btnDeleteTickmark.Size = new System.Drawing.Size(127, 24);
            this.btnDeleteTickmark.TabIndex = 35;
            this.btnDeleteTickmark.Text = "Delete";
            this.btnDeleteTickmark.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnDeleteTickmark.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnDeleteTickmark.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnDeleteTickmark.Click += new System.EventHandler(this.btnDeleteTickmark_Click);
            // 
            // btnClearTickmarks
            // 
            this.btnClearTickmarks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.ForeColorDisabled = System.Drawing.Color.White;
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            appearance3.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackgroundDisabled")));
            this.btnClearTickmarks.Appearance = appearance3;
            this.btnClearTickmarks.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)9;
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.btnClearTickmarks.HotTrackAppearance = appearance4;
            this.btnClearTickmarks.Location = new System.Drawing.Point(208, 79);
            this.btnClearTickmarks.Name = "btnClearTickmarks";
            this.btnClearTickmarks.ShowOutline = false;
            this.btnClearTickmarks.Size = new System.Drawing.Size(127, 24);
            this.btnClearTickmarks.TabIndex = 34;
            this.btnClearTickmarks.Text = "Clear";
            this.btnClearTickmarks.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnClearTickmarks.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnClearTickmarks.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnClearTickmarks.Click += new System.EventHandler(this.btnClearTickmarks_Click);
            // 
            // btnMoveTickmarkRowDown
            // 
            this.btnMoveTickmarkRowDown.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.ForeColorDisabled = System.Drawing.Color.White;
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            appearance5.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackgroundDisabled")));
            this.btnMoveTickmarkRowDown.Appearance = appearance5;
            this.btnMoveTickmarkRowDown.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)9;
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            this.btnMoveTickmarkRowDown.HotTrackAppearance = appearance6;
            this.btnMoveTickmarkRowDown.Location = new System.Drawing.Point(208, 227);
            this.btnMoveTickmarkRowDown.Name = "btnMoveTickmarkRowDown";
            this.btnMoveTickmarkRowDown.ShowOutline = false;
            this.btnMoveTickmarkRowDown.Size = new System.Drawing.Size(127, 24);
            this.btnMoveTickmarkRowDown.TabIndex = 33;
            this.btnMoveTickmarkRowDown.Text = "Move down";
            this.btnMoveTickmarkRowDown.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnMoveTickmarkRowDown.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnMoveTickmarkRowDown.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnMoveTickmarkRowDown.Click += new System.EventHandler(this.btnMoveTickmarkRowDown_Click);
            // 
            // btnMoveTickmarkRowUp
            // 
            this.btnMoveTickmarkRowUp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance7.ForeColor = System.Drawing.Color.White;
            appearance7.ForeColorDisabled = System.Drawing.Color.White;
            appearance7.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackground")));
            appearance7.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance7.ImageBackgroundDisabled")));
            this.btnMoveTickmarkRowUp.Appearance = appearance7;
            this.btnMoveTickmarkRowUp.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)9;
            appearance8.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance8.ImageBackground")));
            this.btnMoveTickmarkRowUp.HotTrackAppearance = appearance8;
            this.btnMoveTickmarkRowUp.Location = new System.Drawing.Point(208, 197);
            this.btnMoveTickmarkRowUp.Name = "btnMoveTickmarkRowUp";
            this.btnMoveTickmarkRowUp.ShowOutline = false;
            this.btnMoveTickmarkRowUp.Size = new System.Drawing.Size(127, 24);
            this.btnMoveTickmarkRowUp.TabIndex = 32;
            this.btnMoveTickmarkRowUp.Text = "Move up";
            this.btnMoveTickmarkRowUp.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnMoveTickmarkRowUp.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnMoveTickmarkRowUp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnMoveTickmarkRowUp.Click += new System.EventHandler(this.btnMoveTickmarkRowUp_Click);
            // 
            // btnResetToDefaultTickmarks
            // 
            this.btnResetToDefaultTickmarks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance9.ForeColor = System.Drawing.Color.White;
            appearance9.ForeColorDisabled = System.Drawing.Color.White;
            appearance9.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
            appearance9.ImageBackgroundDisabled = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackgroundDisabled")));
            this.btnResetToDefaultTickmarks.Appearance = appearance9;
            this.btnResetToDefaultTickmarks.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)9;
            appearance10.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackground")));
            this.btnResetToDefaultTickmarks.HotTrackAppearance = appearance10;
            this.btnResetToDefaultTickmarks.Location = new System.Drawing.Point(208, 49);
            this.btnResetToDefaultTickmarks.Name = "btnResetToDefaultTickmarks";
            this.btnResetToDefaultTickmarks.ShowOutline = false;
            this.btnResetToDefaultTickmarks.Size = new System.Drawing.Size(127, 24);
            this.btnResetToDefaultTickmarks.TabIndex = 31;
            this.btnResetToDefaultTickmarks.Text = "Reset to default";
            this.btnResetToDefaultTickmarks.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnResetToDefaultTickmarks.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnResetToDefaultTickmarks.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnResetToDefaultTickmarks.Click += new System.EventHandler(this.btnResetToDefaultTickmarks_Click);
            // 
            // ugTickmarks
            // 
            this.ugTickmarks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ugTickmarks.DataSource = this.udsTickmarks;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 61;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridBand1.Columns.AddRange(new object[] { ultraGridColumn1, ultraGridColumn2 });
            this.ugTickmarks.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugTickmarks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugTickmarks.Location = new System.Drawing.Point(4, 49);
            this.ugTickmarks.Name = "ugTickmarks";
            this.ugTickmarks.Size = new System.Drawing.Size(198, 208);
            this.ugTickmarks.TabIndex = 30;
            this.ugTickmarks.Text = "Tickmarks";
            this.ugTickmarks.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugTickmarks_InitializeLayout);
            this.ugTickmarks.AfterRowActivate += new System.EventHandler(this.ugTickmarks_AfterRowActivate);
            this.ugTickmarks.AfterRowsDeleted += new System.EventHandler(this.ugTickmarks_AfterRowsDeleted);
            this.ugTickmarks.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugTickmarks_AfterRowInsert);
            this.ugTickmarks.AfterRowCancelUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugTickmarks_AfterRowCancelUpdate);
            this.ugTickmarks.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugTickmarks_AfterSelectChange);
            this.ugTickmarks.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ugTickmarks_BeforeRowsDeleted);
            this.ugTickmarks.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.ugTickmarks_Error);
            this.ugTickmarks.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ugTickmarks_CellDataError);
            // 
            // udsTickmarks
            // 
            ultraDataColumn1.DataType = typeof(bool);
            ultraDataColumn1.DefaultValue = true;
            ultraDataColumn2.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
            ultraDataColumn2.DataType = typeof(int);
            this.udsTickmarks.Band.Columns.AddRange(new object[] { ultraDataColumn1, ultraDataColumn2 });
            this.udsTickmarks.Rows.AddRange(new object[] {
                new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] { "Visible", false, "Tickmark Value", 9 }),
                new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] { "Visible", true, "Tickmark Value", 9 }),
                new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] { "Visible", true, "Tickmark Value", 11 }),
                new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] { "Visible", true, "Tickmark Value", 13 }),
                new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] { "Visible", true, "Tickmark Value", 16 }),
                new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] { "Visible", true, "Tickmark Value", 20 }),
                new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] { "Visible", true, "Tickmark Value", 26 }),
                new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] { "Visible", true, "Tickmark Value", 36 }),
                new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] { "Visible", true, "Tickmark Value", 72 })});
            // 
            // txtNumericToolInitialValue
            // 
            this.txtNumericToolInitialValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtNumericToolInitialValue.Location = new System.Drawing.Point(3, 22);
            this.txtNumericToolInitialValue.Name = "txtNumericToolInitialValue";
            this.txtNumericToolInitialValue.Size = new System.Drawing.Size(332, 21);
            this.txtNumericToolInitialValue.TabIndex = 29;
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(3, 3);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(104, 23);
            this.lblValue.TabIndex = 28;
            this.lblValue.Text = "Initial Value";
            // 
            // NumericToolEditor
            // 
            this.Controls.Add(this.btnDeleteTickmark);
            this.Controls.Add(this.btnClearTickmarks);
            this.Controls.Add(this.btnMoveTickmarkRowDown);
            this.Controls.Add(this.btnMoveTickmarkRowUp);
            this.Controls.Add(this.btnResetToDefaultTickmarks);
            this.Controls.Add(this.ugTickmarks);
            this.Controls.Add(this.txtNumericToolInitialValue);
            this.Controls.Add(this.lblValue);
            this.Name = "NumericToolEditor";
            this.Size = new System.Drawing.Size(338, 260);
            ((System.ComponentModel.ISupportInitialize)(this.ugTickmarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsTickmarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumericToolInitialValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion //Component Designer generated code
    }
}
