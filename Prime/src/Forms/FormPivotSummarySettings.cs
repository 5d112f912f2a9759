/*
 * Edits the pivot options of one report column in a dialog: its title, which subtotals it uses,
 * the outline or table layout, and print options. The constructor stores the controller and column
 * and takes a snapshot. OnLoad starts the background worker, and only when that worker completes
 * are the controls filled from MyColumn and their change handlers attached. From then on, every
 * change runs UpdateView, which writes all controls back into MyColumn and then refreshes the
 * enabled states through UpdateDialogButtons. HasChanges and IsValid compare MyColumn with the
 * snapshot, and OnSave normalizes the sum type and takes a new snapshot.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Prime.Client.Controls;
using Prime.Common;
using Prime.Entities;
using Prime.GenericReporting;
using Prime.GenericReporting.Controller;
using Prime.GenericReporting.SpreadsheetGenerator;

namespace Prime.Client.Forms
{
	/// <summary>
	/// Dialog to edit the pivot field options of a report column
	/// </summary>
	public class FormPivotSummarySettings : BaseDialog
    {
        #region Member Fields
        /// <summary>
        /// Supplies the default spreadsheet title for a column name through GetExcelTitle and runs
        /// the duplicate-name check through CheckPivotName.
        /// </summary>
        private BaseReportController MyController;
	    /// <summary>
	    /// Copy of the column used only as the comparison baseline; it is replaced in the
	    /// constructor and after each save.
	    /// </summary>
	    private ReportColumnTemplateView originalColumn;
        #endregion

        #region Constructors
        /// <summary>
        /// column must not be null, because Clone is called on it directly. InitializeComponent
        /// runs first, so the property settings below override the ones the designer sets.
        /// </summary>
        public FormPivotSummarySettings(BaseReportController controller, ReportColumnTemplateView column)
        {
            InitializeComponent();

            this.MyController = controller;
	        this.MyColumn = column;
	        // The snapshot is the baseline for HasChanges; MyColumn itself is edited in place
	        // while the dialog is open.
	        this.originalColumn = column.Clone();

	        // InitializeComponent sets ShowButtonApply to true. This assignment runs after it, so
	        // the Apply button stays hidden.
	        this.ShowButtonApply = false;
            this.AskForSaveOnClose = true;
	        this.AcceptButton = this.buttonOK;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Holds the same object the caller passed in, so the caller sees every edit made through
        /// this property without copying anything back.
        /// </summary>
        public ReportColumnTemplateView MyColumn { get; set; }

        protected override bool IsValid
        {
            // Valid requires both a non-empty title and a difference from the snapshot, so an
            // unchanged dialog cannot be confirmed.
            get { return this.textBoxUserDefinedName.Text != string.Empty && this.HasChanges; }
        }

        protected override bool HasChanges
        {
            // Compares the edited column with the snapshot taken at construction or at the last
            // save.
            get { return this.MyColumn.CompareTo(this.originalColumn); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Starting the worker here is what defers all control filling to
        /// OnBackgroundWorkerRunCompleted; before that, the controls still show their designer
        /// values.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.RunBackgroundWorker();
        }

        /// <summary>
        /// Fills every control from MyColumn, then attaches the handlers, then runs one sync pass.
        /// Any exception goes to Globals.HandleException and is not rethrown, so a failure here can
        /// leave handlers unattached.
        /// </summary>
        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Overrides the designer limit of 50 characters, allowing titles up to 255.
                textBoxUserDefinedName.MaxLength = 255;
                // An empty stored title shows the generated default title instead. For example, an
                // empty CustomPivotFieldTitle shows GetExcelTitle(Name) in the box.
                this.textBoxUserDefinedName.Text = this.MyColumn.CustomPivotFieldTitle == string.Empty
                    ? this.MyController.GetExcelTitle(this.MyColumn.Name)
                    : this.MyColumn.CustomPivotFieldTitle;
                // The label shows the column's ExcelTitle for reference; it is never written back.
                this.SourceNameValueLabel.Text = this.MyColumn.ExcelTitle;

                // "0" means no subtotals and "1" automatic; any other value, including a
                // ";"-separated key list, selects custom.
                this.radioButtonSummaryNone.Checked = this.MyColumn.PivotSumType == "0";
                this.radioButtonSummaryAutomatic.Checked = this.MyColumn.PivotSumType == "1";
                this.radioButtonSummaryCustom.Checked = this.MyColumn.PivotSumType != "0" && this.MyColumn.PivotSumType != "1";

                // The designer creates the tree with check boxes hidden, so they are switched on
                // here before the nodes are added.
                this.baseCheckBoxTreeSums.ShowCheckBox = true;
                this.baseCheckBoxTreeSums.InitializeTree();
                // Node keys "2" to "12" are the values stored in PivotSumType. The loop below and
                // UpdateView both depend on these exact keys.
                this.baseCheckBoxTreeSums.Nodes.Add(this.baseCheckBoxTreeSums.GetNewNode("2", "Summe"));
                this.baseCheckBoxTreeSums.Nodes.Add(this.baseCheckBoxTreeSums.GetNewNode("3", "Anzahl"));
                this.baseCheckBoxTreeSums.Nodes.Add(this.baseCheckBoxTreeSums.GetNewNode("4", "Mittelwert"));
                this.baseCheckBoxTreeSums.Nodes.Add(this.baseCheckBoxTreeSums.GetNewNode("5", "Maximum"));
                this.baseCheckBoxTreeSums.Nodes.Add(this.baseCheckBoxTreeSums.GetNewNode("6", "Minimum"));
                this.baseCheckBoxTreeSums.Nodes.Add(this.baseCheckBoxTreeSums.GetNewNode("7", "Produkt"));
                this.baseCheckBoxTreeSums.Nodes.Add(this.baseCheckBoxTreeSums.GetNewNode("8", "Anzahl Zahlen"));
                this.baseCheckBoxTreeSums.Nodes.Add(this.baseCheckBoxTreeSums.GetNewNode("9", "Standardabweichung (Stichprobe)"));
                this.baseCheckBoxTreeSums.Nodes.Add(this.baseCheckBoxTreeSums.GetNewNode("10", "Standardabweichung (Gesamtheit)"));
                this.baseCheckBoxTreeSums.Nodes.Add(this.baseCheckBoxTreeSums.GetNewNode("11", "Varianz (Stichprobe)"));
                this.baseCheckBoxTreeSums.Nodes.Add(this.baseCheckBoxTreeSums.GetNewNode("12", "Varianz (Gesamtheit)"));
                // The range 2 to 12 covers exactly the eleven node keys added above. A new node
                // needs this bound widened, or its stored state is never shown.
                for (int i = 2; i <= 12; i++)
                {
                    // The leading ";" lets the first key match too, and ";" + i + ";" keeps "2"
                    // from matching inside "12". Example: stored "2;12;" becomes ";2;12;", so 2
                    // and 12 are checked and nothing else. A value of "0" or "1" checks no node.
                    this.baseCheckBoxTreeSums.SetCheckState(i.ToString(),
                        (";" + this.MyColumn.PivotSumType).Contains(";" + i + ";") ? CheckState.Checked : CheckState.Unchecked, true);
                }

                this.checkBoxIncludeNewItemsInManualFilter.Checked = this.MyColumn.IncludeNewItemsInManualFilter;

                // Every position except Table is one of the outline variants, which the two check
                // boxes below break down.
                this.radioButtonPivotElementPositionOutline.Checked = this.MyColumn.PivotElementPosition != PivotElementPosition.Table;
                this.checkBoxPivotElementPositionSameColumn.Checked = this.MyColumn.PivotElementPosition == PivotElementPosition.OutlineSameColumnNoSubTotals ||
                                                                      this.MyColumn.PivotElementPosition == PivotElementPosition.OutlineSameColumnSubTotals;
                this.checkBoxPivotElementPositionSubTotals.Checked = this.MyColumn.PivotElementPosition == PivotElementPosition.OutlineSameColumnSubTotals ||
                                                                     this.MyColumn.PivotElementPosition == PivotElementPosition.OutlineNoSameColumnSubTotals;
                this.radioButtonPivotElementPositionTable.Checked = this.MyColumn.PivotElementPosition == PivotElementPosition.Table;
                this.checkBoxPivotRepeatElementNames.Checked = this.MyColumn.PivotRepeatElementNames;
                this.checkBoxPivotInsertEmptyRowAfterElementName.Checked = this.MyColumn.PivotInsertEmptyRowAfterElementName;
                this.checkBoxPivotShowElementsWithoutData.Checked = this.MyColumn.PivotShowElementsWithoutData;
                this.checkBoxPivotInsertPageBreakAfterElements.Checked = this.MyColumn.PivotInsertPageBreakAfterElements;

                #region Apply the eventhandlers
                // Handlers are attached only after all controls are filled, so loading does not
                // run UpdateView and overwrite the column with half-set values.
                this.textBoxUserDefinedName.TextChanged += this.UpdateView;
                // The title is checked for duplicates only when focus leaves the box, not on every
                // keystroke.
                this.textBoxUserDefinedName.Leave += this.UpdateText;
                this.radioButtonSummaryNone.CheckedChanged += this.UpdateView;
                this.radioButtonSummaryAutomatic.CheckedChanged += this.UpdateView;
                this.radioButtonSummaryCustom.CheckedChanged += this.UpdateView;
                this.baseCheckBoxTreeSums.CheckChanged += this.UpdateView;
                this.checkBoxIncludeNewItemsInManualFilter.CheckedChanged += this.UpdateView;
                this.radioButtonPivotElementPositionOutline.CheckedChanged += this.UpdateView;
                this.checkBoxPivotElementPositionSameColumn.CheckedChanged += this.UpdateView;
                this.checkBoxPivotElementPositionSubTotals.CheckedChanged += this.UpdateView;
                this.radioButtonPivotElementPositionTable.CheckedChanged += this.UpdateView;
                this.checkBoxPivotRepeatElementNames.CheckedChanged += this.UpdateView;
                this.checkBoxPivotInsertEmptyRowAfterElementName.CheckedChanged += this.UpdateView;
                this.checkBoxPivotShowElementsWithoutData.CheckedChanged += this.UpdateView;
                this.checkBoxPivotInsertPageBreakAfterElements.CheckedChanged += this.UpdateView;
                #endregion
                // DoEvents processes pending window messages before the base completion handler
                // runs.
                this.Cursor = Cursors.Default;
                Application.DoEvents();
                base.OnBackgroundWorkerRunCompleted(sender, e);

                // Runs last, after base completion, so the enabled states it sets in
                // UpdateDialogButtons are the final ones.
                this.Enabled = true;
                // One explicit pass syncs the column with the controls and sets the enabled states
                // before the user does anything.
                this.UpdateView(null, null);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Called after every UpdateView pass and after a save. It only toggles Enabled flags, then
        /// defers to the base class.
        /// </summary>
        protected override void UpdateDialogButtons()
        {
            // The tree is editable only in custom mode. Its check marks remain while disabled, but
            // UpdateView reads them only when custom is selected.
            this.baseCheckBoxTreeSums.Enabled = this.radioButtonSummaryCustom.Checked;
            this.checkBoxPivotElementPositionSameColumn.Enabled = SpreadsheetWriter.IntVersion >= 12;
            // Repeat-element-names depends only on SpreadsheetWriter.IntVersion being at least 13;
            // no later line overrides it.
            this.checkBoxPivotRepeatElementNames.Enabled = SpreadsheetWriter.IntVersion >= 13;
            // The new-items filter option is always disabled, yet its value is still loaded and
            // written back in UpdateView.
            this.checkBoxIncludeNewItemsInManualFilter.Enabled = false;
            // This overrides the version check two lines above, so the same-column option follows
            // only the outline radio button.
            this.checkBoxPivotElementPositionSameColumn.Enabled = this.radioButtonPivotElementPositionOutline.Checked;
            // Subtotals, like same-column, is usable only under the outline layout. In table
            // layout, the position becomes Table whatever these boxes show.
            this.checkBoxPivotElementPositionSubTotals.Enabled = this.radioButtonPivotElementPositionOutline.Checked;
            base.UpdateDialogButtons();
        }

        /// <summary>
        /// Normalizes the sum type, resets the baseline, refreshes the button states, and returns
        /// the base result. It returns false only if an exception is caught here.
        /// </summary>
        protected override bool OnSave()
        {
            try
            {
                // An empty sum type can only come from custom mode with nothing checked; it is
                // stored as "0", the same as no subtotals.
                if (this.MyColumn.PivotSumType == string.Empty)
                {
                    this.MyColumn.PivotSumType = "0";
                }
                // Taking a new snapshot after saving makes HasChanges false again until the next
                // edit.
                this.originalColumn = this.MyColumn.Clone();
                this.UpdateDialogButtons();
                // The snapshot is already replaced when base.OnSave runs, so HasChanges reads
                // false inside it.
                return base.OnSave();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                return false;
            }
        }
        #endregion

        #region Eventhandler
        /// <summary>
        /// Runs when focus leaves the title box. By then TextChanged has already run UpdateView, so
        /// MyColumn already holds the typed title that CheckPivotName examines.
        /// </summary>
        private void UpdateText(object sender, EventArgs e)
        {
            // On a duplicate name the custom title is dropped and the default spreadsheet title is
            // shown again; setting the text fires UpdateView, which stores it as empty.
            if (!this.MyController.CheckPivotName(this.MyColumn))
            {
                MessageBox.Show("Der FeldName' " + this.textBoxUserDefinedName.Text + "' wird bereits verwendet!", "Fehler in Titel!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.MyColumn.CustomPivotFieldTitle = string.Empty;
                // The title is cleared before the text is reset, so the duplicate does not stay in
                // MyColumn even if the reset text equals the current one and TextChanged does not
                // fire.
                this.textBoxUserDefinedName.Text = this.MyController.GetExcelTitle(this.MyColumn.Name);
            }
        }

        /// <summary>
        /// Rebuilds every pivot property of MyColumn from the current control states, whatever
        /// triggered it; sender and e are never read, so passing null is allowed. Switching a radio
        /// button raises CheckedChanged on both buttons, which runs this twice, and each pass
        /// recomputes everything from scratch.
        /// </summary>
        private void UpdateView(object sender, EventArgs e)
        {
            try
            {
                // The title is cleared before it is recomputed, so the column never keeps a stale
                // custom title if the comparison below throws.
                this.MyColumn.CustomPivotFieldTitle = string.Empty;
                // Text equal to the generated spreadsheet title is stored as empty, so a column
                // only carries a custom title when it differs from the default. The load step
                // reverses this by showing the default when the stored title is empty.
                this.MyColumn.CustomPivotFieldTitle =
                    (this.textBoxUserDefinedName.Text == this.MyController.GetExcelTitle(this.MyColumn.Name) ? string.Empty : this.textBoxUserDefinedName.Text);
                // The three summary checks are independent ifs. When none of the radios is
                // checked, PivotSumType keeps its previous value.
                if (this.radioButtonSummaryNone.Checked)
                {
                    this.MyColumn.PivotSumType = "0";
                }
                if (this.radioButtonSummaryAutomatic.Checked)
                {
                    this.MyColumn.PivotSumType = "1";
                }
                if (this.radioButtonSummaryCustom.Checked)
                {
                    // Custom mode rebuilds the list from the checked nodes, each key followed by
                    // ";", e.g. "3;5;". With no node checked the value stays empty; OnSave turns
                    // that into "0".
                    this.MyColumn.PivotSumType = string.Empty;
                    // The order of keys in the string follows the order GetCheckedNodesRecursive
                    // returns them in. The load loop matches each key separately, so that order
                    // does not affect what is shown.
                    foreach (UltraTreeNode node in this.baseCheckBoxTreeSums.GetCheckedNodesRecursive(this.baseCheckBoxTreeSums.Nodes))
                    {
                        this.MyColumn.PivotSumType += node.Key + ";";
                    }
                }

                // Written back even though UpdateDialogButtons always disables this box, so the
                // loaded value survives unchanged unless code sets it.
                this.MyColumn.IncludeNewItemsInManualFilter = this.checkBoxIncludeNewItemsInManualFilter.Checked;

                // Outline with its two check boxes maps to four positions: same column plus
                // subtotals, same column only, subtotals only, or normal.
                if (this.radioButtonPivotElementPositionOutline.Checked)
                {
                    this.MyColumn.PivotElementPosition = this.checkBoxPivotElementPositionSameColumn.Checked
                        ? (this.checkBoxPivotElementPositionSubTotals.Checked ? PivotElementPosition.OutlineSameColumnSubTotals : PivotElementPosition.OutlineSameColumnNoSubTotals)
                        : (this.checkBoxPivotElementPositionSubTotals.Checked ? PivotElementPosition.OutlineNoSameColumnSubTotals : PivotElementPosition.OutlineNoSameColumnNoSubTotals);
                }
                // When neither layout radio is checked, PivotElementPosition keeps its previous
                // value.
                if (this.radioButtonPivotElementPositionTable.Checked)
                {
                    this.MyColumn.PivotElementPosition = PivotElementPosition.Table;
                }
                this.MyColumn.PivotRepeatElementNames = this.checkBoxPivotRepeatElementNames.Checked;
                this.MyColumn.PivotInsertEmptyRowAfterElementName = this.checkBoxPivotInsertEmptyRowAfterElementName.Checked;
                this.MyColumn.PivotShowElementsWithoutData = this.checkBoxPivotShowElementsWithoutData.Checked;
                this.MyColumn.PivotInsertPageBreakAfterElements = this.checkBoxPivotInsertPageBreakAfterElements.Checked;
                // Refreshing here keeps the enabled states in step with the radios after each
                // change, for example enabling the tree as soon as custom is picked.
                this.UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is not null; the controls added to the form are
            // disposed by the base call.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form Controls
        private IContainer components;
        private UltraTabControl tabControlFieldOptions;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private GroupBox groupBoxFilter;
        private CheckBox checkBoxIncludeNewItemsInManualFilter;
        private GroupBox groupBoxSummaries;
        private RadioButton radioButtonSummaryCustom;
        private RadioButton radioButtonSummaryNone;
        private RadioButton radioButtonSummaryAutomatic;
        /// <summary>
        /// Node keys are numeric strings that double as the entries of the semicolon list in
        /// PivotSumType.
        /// </summary>
        private BaseCheckboxTree baseCheckBoxTreeSums;
        private Label SourceNameLabel;
        private Label LabelUserDefinedName;
        /// <summary>
        /// The designer limits this box to 50 characters; the completion handler raises the limit
        /// before the text is filled.
        /// </summary>
        private TextBox textBoxUserDefinedName;
        private GroupBox groupBoxPrint;
        private CheckBox checkBoxPivotInsertPageBreakAfterElements;
        private GroupBox groupBoxLayout;
        private CheckBox checkBoxPivotElementPositionSubTotals;
        private CheckBox checkBoxPivotElementPositionSameColumn;
        private RadioButton radioButtonPivotElementPositionTable;
        private RadioButton radioButtonPivotElementPositionOutline;
        private CheckBox checkBoxPivotShowElementsWithoutData;
        private CheckBox checkBoxPivotInsertEmptyRowAfterElementName;
        private CheckBox checkBoxPivotRepeatElementNames;
        private Label SourceNameValueLabel;
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBoxFilter = new System.Windows.Forms.GroupBox();
            this.checkBoxIncludeNewItemsInManualFilter = new System.Windows.Forms.CheckBox();
            this.groupBoxSummaries = new System.Windows.Forms.GroupBox();
            this.baseCheckBoxTreeSums = new Prime.Client.Controls.BaseCheckboxTree();
            this.radioButtonSummaryCustom = new System.Windows.Forms.RadioButton();
            this.radioButtonSummaryNone = new System.Windows.Forms.RadioButton();
            this.radioButtonSummaryAutomatic = new System.Windows.Forms.RadioButton();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBoxPrint = new System.Windows.Forms.GroupBox();
            this.checkBoxPivotInsertPageBreakAfterElements = new System.Windows.Forms.CheckBox();
            this.groupBoxLayout = new System.Windows.Forms.GroupBox();
            this.checkBoxPivotShowElementsWithoutData = new System.Windows.Forms.CheckBox();
            this.checkBoxPivotInsertEmptyRowAfterElementName = new System.Windows.Forms.CheckBox();
            this.checkBoxPivotRepeatElementNames = new System.Windows.Forms.CheckBox();
            this.checkBoxPivotElementPositionSubTotals = new System.Windows.Forms.CheckBox();
            this.checkBoxPivotElementPositionSameColumn = new System.Windows.Forms.CheckBox();
            this.radioButtonPivotElementPositionTable = new System.Windows.Forms.RadioButton();
            this.radioButtonPivotElementPositionOutline = new System.Windows.Forms.RadioButton();
            this.tabControlFieldOptions = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.LabelUserDefinedName = new System.Windows.Forms.Label();
            this.textBoxUserDefinedName = new System.Windows.Forms.TextBox();
            this.SourceNameLabel = new System.Windows.Forms.Label();
            this.SourceNameValueLabel = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.groupBoxFilter.SuspendLayout();
            this.groupBoxSummaries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baseCheckBoxTreeSums)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.groupBoxPrint.SuspendLayout();
            this.groupBoxLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlFieldOptions)).BeginInit();
            this.tabControlFieldOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            //
            this.buttonOK.Location = new System.Drawing.Point(87, 4);
            //
            // buttonApply
            //
            this.buttonApply.Location = new System.Drawing.Point(179, 4);
            //
            // buttonCancel
            //
            this.buttonCancel.Location = new System.Drawing.Point(271, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.SourceNameValueLabel);
            this.panelMain.Controls.Add(this.SourceNameLabel);
            this.panelMain.Controls.Add(this.LabelUserDefinedName);
            this.panelMain.Controls.Add(this.textBoxUserDefinedName);
            this.panelMain.Controls.Add(this.tabControlFieldOptions);
            this.panelMain.Size = new System.Drawing.Size(361, 424);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.groupBoxFilter);
            this.ultraTabPageControl3.Controls.Add(this.groupBoxSummaries);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(342, 333);
            // 
            // groupBoxFilter
            // 
            this.groupBoxFilter.Controls.Add(this.checkBoxIncludeNewItemsInManualFilter);
            this.groupBoxFilter.Location = new System.Drawing.Point(11, 271);
            this.groupBoxFilter.Name = "groupBoxFilter";
            this.groupBoxFilter.Size = new System.Drawing.Size(321, 51);
            this.groupBoxFilter.TabIndex = 7;
            this.groupBoxFilter.TabStop = false;
            this.groupBoxFilter.Text = "Filter";
            // 
            // checkBoxIncludeNewItemsInManualFilter
            // 
            this.checkBoxIncludeNewItemsInManualFilter.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxIncludeNewItemsInManualFilter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxIncludeNewItemsInManualFilter.Location = new System.Drawing.Point(11, 19);
            this.checkBoxIncludeNewItemsInManualFilter.Name = "checkBoxIncludeNewItemsInManualFilter";
            this.checkBoxIncludeNewItemsInManualFilter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxIncludeNewItemsInManualFilter.Size = new System.Drawing.Size(289, 17);
            this.checkBoxIncludeNewItemsInManualFilter.TabIndex = 8;
            this.checkBoxIncludeNewItemsInManualFilter.Text = "Neue Elemente &in manuellen Filter einschliessen";
            this.checkBoxIncludeNewItemsInManualFilter.UseCompatibleTextRendering = true;
            this.checkBoxIncludeNewItemsInManualFilter.UseVisualStyleBackColor = false;
            // 
            // groupBoxSummaries
            // 
            this.groupBoxSummaries.Controls.Add(this.baseCheckBoxTreeSums);
            this.groupBoxSummaries.Controls.Add(this.radioButtonSummaryCustom);
            this.groupBoxSummaries.Controls.Add(this.radioButtonSummaryNone);
            this.groupBoxSummaries.Controls.Add(this.radioButtonSummaryAutomatic);
            this.groupBoxSummaries.Location = new System.Drawing.Point(11, 6);
            this.groupBoxSummaries.Name = "groupBoxSummaries";
            this.groupBoxSummaries.Size = new System.Drawing.Size(321, 252);
            this.groupBoxSummaries.TabIndex = 2;
            this.groupBoxSummaries.TabStop = false;
            this.groupBoxSummaries.Text = "Teilergebnisse";
            // 
            // baseCheckBoxTreeSums
            // 
            this.baseCheckBoxTreeSums.AllowCollapse = false;
            this.baseCheckBoxTreeSums.ExpansionAndCheckOnSameLevel = false;
            this.baseCheckBoxTreeSums.Location = new System.Drawing.Point(33, 91);
            this.baseCheckBoxTreeSums.Name = "baseCheckBoxTreeSums";
            this.baseCheckBoxTreeSums.RaiseTreeCheckChangeEvent = false;
            this.baseCheckBoxTreeSums.RemoveAfterDrag = false;
            this.baseCheckBoxTreeSums.ShowButton = false;
            this.baseCheckBoxTreeSums.ShowCheckBox = false;
            this.baseCheckBoxTreeSums.ShowImage = false;
            this.baseCheckBoxTreeSums.ShowToolTips = false;
            this.baseCheckBoxTreeSums.Size = new System.Drawing.Size(268, 139);
            this.baseCheckBoxTreeSums.TabIndex = 6;
            // 
            // radioButtonSummaryCustom
            // 
            this.radioButtonSummaryCustom.AutoSize = true;
            this.radioButtonSummaryCustom.Location = new System.Drawing.Point(15, 68);
            this.radioButtonSummaryCustom.Name = "radioButtonSummaryCustom";
            this.radioButtonSummaryCustom.Size = new System.Drawing.Size(104, 17);
            this.radioButtonSummaryCustom.TabIndex = 5;
            this.radioButtonSummaryCustom.TabStop = true;
            this.radioButtonSummaryCustom.Text = "&Benutzerdefiniert";
            this.radioButtonSummaryCustom.UseVisualStyleBackColor = true;
            // 
            // radioButtonSummaryNone
            // 
            this.radioButtonSummaryNone.AutoSize = true;
            this.radioButtonSummaryNone.Location = new System.Drawing.Point(15, 45);
            this.radioButtonSummaryNone.Name = "radioButtonSummaryNone";
            this.radioButtonSummaryNone.Size = new System.Drawing.Size(52, 17);
            this.radioButtonSummaryNone.TabIndex = 4;
            this.radioButtonSummaryNone.TabStop = true;
            this.radioButtonSummaryNone.Text = "Kein&e";
            this.radioButtonSummaryNone.UseVisualStyleBackColor = true;
            // 
            // radioButtonSummaryAutomatic
            // 
            this.radioButtonSummaryAutomatic.AutoSize = true;
            this.radioButtonSummaryAutomatic.Location = new System.Drawing.Point(15, 22);
            this.radioButtonSummaryAutomatic.Name = "radioButtonSummaryAutomatic";
            this.radioButtonSummaryAutomatic.Size = new System.Drawing.Size(83, 17);
            this.radioButtonSummaryAutomatic.TabIndex = 3;
            this.radioButtonSummaryAutomatic.TabStop = true;
            this.radioButtonSummaryAutomatic.Text = "&Automatisch";
            this.radioButtonSummaryAutomatic.UseVisualStyleBackColor = true;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.groupBoxPrint);
            this.ultraTabPageControl4.Controls.Add(this.groupBoxLayout);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(342, 333);
            // 
            // groupBoxPrint
            // 
            this.groupBoxPrint.Controls.Add(this.checkBoxPivotInsertPageBreakAfterElements);
            this.groupBoxPrint.Location = new System.Drawing.Point(11, 270);
            this.groupBoxPrint.Name = "groupBoxPrint";
            this.groupBoxPrint.Size = new System.Drawing.Size(321, 51);
            this.groupBoxPrint.TabIndex = 17;
            this.groupBoxPrint.TabStop = false;
            this.groupBoxPrint.Text = "Drucken";
            // 
            // checkBoxPivotInsertPageBreakAfterElements
            // 
            this.checkBoxPivotInsertPageBreakAfterElements.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxPivotInsertPageBreakAfterElements.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxPivotInsertPageBreakAfterElements.Location = new System.Drawing.Point(11, 19);
            this.checkBoxPivotInsertPageBreakAfterElements.Name = "checkBoxPivotInsertPageBreakAfterElements";
            this.checkBoxPivotInsertPageBreakAfterElements.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxPivotInsertPageBreakAfterElements.Size = new System.Drawing.Size(289, 17);
            this.checkBoxPivotInsertPageBreakAfterElements.TabIndex = 18;
            this.checkBoxPivotInsertPageBreakAfterElements.Text = "Seitenumbruch nach jedem Element einfügen";
            this.checkBoxPivotInsertPageBreakAfterElements.UseCompatibleTextRendering = true;
            this.checkBoxPivotInsertPageBreakAfterElements.UseVisualStyleBackColor = false;
            // 
            // groupBoxLayout
            // 
            this.groupBoxLayout.Controls.Add(this.checkBoxPivotShowElementsWithoutData);
            this.groupBoxLayout.Controls.Add(this.checkBoxPivotInsertEmptyRowAfterElementName);
            this.groupBoxLayout.Controls.Add(this.checkBoxPivotRepeatElementNames);
            this.groupBoxLayout.Controls.Add(this.checkBoxPivotElementPositionSubTotals);
            this.groupBoxLayout.Controls.Add(this.checkBoxPivotElementPositionSameColumn);
            this.groupBoxLayout.Controls.Add(this.radioButtonPivotElementPositionTable);
            this.groupBoxLayout.Controls.Add(this.radioButtonPivotElementPositionOutline);
            this.groupBoxLayout.Location = new System.Drawing.Point(11, 6);
            this.groupBoxLayout.Name = "groupBoxLayout";
            this.groupBoxLayout.Size = new System.Drawing.Size(321, 252);
            this.groupBoxLayout.TabIndex = 9;
            this.groupBoxLayout.TabStop = false;
            this.groupBoxLayout.Text = "Layout";
            // CheckBoxPivotShowElementsWithoutData
            this.checkBoxPivotShowElementsWithoutData.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxPivotShowElementsWithoutData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxPivotShowElementsWithoutData.Location = new System.Drawing.Point(15, 175);
            this.checkBoxPivotShowElementsWithoutData.Name = "checkBoxPivotShowElementsWithoutData";
            this.checkBoxPivotShowElementsWithoutData.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxPivotShowElementsWithoutData.Size = new System.Drawing.Size(260, 18);
            this.checkBoxPivotShowElementsWithoutData.TabIndex = 16;
            this.checkBoxPivotShowElementsWithoutData.Text = "&Elemente ohne Daten anzeigen";
            this.checkBoxPivotShowElementsWithoutData.UseCompatibleTextRendering = true;
            this.checkBoxPivotShowElementsWithoutData.UseVisualStyleBackColor = false;
            // CheckBoxPivotInsertEmptyRowAfterElementName
            this.checkBoxPivotInsertEmptyRowAfterElementName.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxPivotInsertEmptyRowAfterElementName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxPivotInsertEmptyRowAfterElementName.Location = new System.Drawing.Point(15, 152);
            this.checkBoxPivotInsertEmptyRowAfterElementName.Name = "checkBoxPivotInsertEmptyRowAfterElementName";
            this.checkBoxPivotInsertEmptyRowAfterElementName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxPivotInsertEmptyRowAfterElementName.Size = new System.Drawing.Size(260, 18);
            this.checkBoxPivotInsertEmptyRowAfterElementName.TabIndex = 15;
            this.checkBoxPivotInsertEmptyRowAfterElementName.Text = "&Leerzeile nach jedem Elementnamen einfügen";
            this.checkBoxPivotInsertEmptyRowAfterElementName.UseCompatibleTextRendering = true;
            this.checkBoxPivotInsertEmptyRowAfterElementName.UseVisualStyleBackColor = false;
            // CheckBoxPivotRepeatElementNames
            this.checkBoxPivotRepeatElementNames.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxPivotRepeatElementNames.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxPivotRepeatElementNames.Location = new System.Drawing.Point(15, 129);
            this.checkBoxPivotRepeatElementNames.Name = "checkBoxPivotRepeatElementNames";
            this.checkBoxPivotRepeatElementNames.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxPivotRepeatElementNames.Size = new System.Drawing.Size(260, 18);
            this.checkBoxPivotRepeatElementNames.TabIndex = 14;
            this.checkBoxPivotRepeatElementNames.Text = "Elementnamen wiede&rholen";
            this.checkBoxPivotRepeatElementNames.UseCompatibleTextRendering = true;
            this.checkBoxPivotRepeatElementNames.UseVisualStyleBackColor = false;
            // 
            // checkBoxPivotElementPositionSubTotals
            // 
            this.checkBoxPivotElementPositionSubTotals.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxPivotElementPositionSubTotals.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxPivotElementPositionSubTotals.Location = new System.Drawing.Point(30, 75);
            this.checkBoxPivotElementPositionSubTotals.Name = "checkBoxPivotElementPositionSubTotals";
            this.checkBoxPivotElementPositionSubTotals.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxPivotElementPositionSubTotals.Size = new System.Drawing.Size(289, 17);
            this.checkBoxPivotElementPositionSubTotals.TabIndex = 12;
            this.checkBoxPivotElementPositionSubTotals.Text = "Teilergebnisse &oberhalb jeder Gruppe anzeigen";
            this.checkBoxPivotElementPositionSubTotals.UseCompatibleTextRendering = true;
            this.checkBoxPivotElementPositionSubTotals.UseVisualStyleBackColor = false;
            // 
            // checkBoxPivotElementPositionSameColumn
            // 
            this.checkBoxPivotElementPositionSameColumn.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxPivotElementPositionSameColumn.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxPivotElementPositionSameColumn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxPivotElementPositionSameColumn.Location = new System.Drawing.Point(30, 45);
            this.checkBoxPivotElementPositionSameColumn.Name = "checkBoxPivotElementPositionSameColumn";
            this.checkBoxPivotElementPositionSameColumn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxPivotElementPositionSameColumn.Size = new System.Drawing.Size(256, 28);
            this.checkBoxPivotElementPositionSameColumn.TabIndex = 11;
            this.checkBoxPivotElementPositionSameColumn.Text = "&Beschriftungen aus dem nächsten Feld \r\nin der gleichen Spalte anzeigen";
            this.checkBoxPivotElementPositionSameColumn.UseCompatibleTextRendering = true;
            this.checkBoxPivotElementPositionSameColumn.UseVisualStyleBackColor = false;
            // 
            // radioButtonPivotElementPositionTable
            // 
            this.radioButtonPivotElementPositionTable.AutoSize = true;
            this.radioButtonPivotElementPositionTable.Location = new System.Drawing.Point(15, 98);
            this.radioButtonPivotElementPositionTable.Name = "radioButtonPivotElementPositionTable";
            this.radioButtonPivotElementPositionTable.Size = new System.Drawing.Size(227, 17);
            this.radioButtonPivotElementPositionTable.TabIndex = 13;
            this.radioButtonPivotElementPositionTable.TabStop = true;
            this.radioButtonPivotElementPositionTable.Text = "Elementnamen im &Tabellenformat anzeigen";
            this.radioButtonPivotElementPositionTable.UseVisualStyleBackColor = true;
            // 
            // radioButtonPivotElementPositionOutline
            // 
            this.radioButtonPivotElementPositionOutline.AutoSize = true;
            this.radioButtonPivotElementPositionOutline.Location = new System.Drawing.Point(15, 22);
            this.radioButtonPivotElementPositionOutline.Name = "radioButtonPivotElementPositionOutline";
            this.radioButtonPivotElementPositionOutline.Size = new System.Drawing.Size(245, 17);
            this.radioButtonPivotElementPositionOutline.TabIndex = 10;
            this.radioButtonPivotElementPositionOutline.TabStop = true;
            this.radioButtonPivotElementPositionOutline.Text = "Elementnamen in &Gliederungsansicht anzeigen";
            this.radioButtonPivotElementPositionOutline.UseVisualStyleBackColor = true;
            // 
            // tabControlFieldOptions
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tabControlFieldOptions.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControlFieldOptions.Controls.Add(this.ultraTabPageControl3);
            this.tabControlFieldOptions.Controls.Add(this.ultraTabPageControl4);
            this.tabControlFieldOptions.Location = new System.Drawing.Point(9, 58);
            this.tabControlFieldOptions.Name = "tabControlFieldOptions";
            this.tabControlFieldOptions.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControlFieldOptions.Size = new System.Drawing.Size(346, 359);
            this.tabControlFieldOptions.TabIndex = 1;
            this.tabControlFieldOptions.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.tabControlFieldOptions.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            ultraTab1.Key = "SumsAndFilters";
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = "Teilergebnisse und Filter";
            ultraTab2.Key = "LayoutAndPrint";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Layout und Drucken";
            this.tabControlFieldOptions.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(342, 333);
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(200, 100);
            this.ultraExplorerBarContainerControl1.TabIndex = 0;
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(200, 100);
            this.ultraExplorerBarContainerControl2.TabIndex = 0;
            this.ultraExplorerBarContainerControl2.Visible = false;
            // 
            // LabelUserDefinedName
            // 
            this.LabelUserDefinedName.AutoSize = true;
            this.LabelUserDefinedName.Location = new System.Drawing.Point(16, 35);
            this.LabelUserDefinedName.Name = "LabelUserDefinedName";
            this.LabelUserDefinedName.Size = new System.Drawing.Size(126, 13);
            this.LabelUserDefinedName.TabIndex = 22;
            this.LabelUserDefinedName.Text = "Benutzerdefinierter Na&me";
            // 
            // textBoxUserDefinedName
            // 
            this.textBoxUserDefinedName.Location = new System.Drawing.Point(148, 32);
            this.textBoxUserDefinedName.MaxLength = 50;
            this.textBoxUserDefinedName.Name = "textBoxUserDefinedName";
            this.textBoxUserDefinedName.Size = new System.Drawing.Size(204, 20);
            this.textBoxUserDefinedName.TabIndex = 0;
            // 
            // SourceNameLabel
            // 
            this.SourceNameLabel.AutoSize = true;
            this.SourceNameLabel.Location = new System.Drawing.Point(16, 9);
            this.SourceNameLabel.Name = "SourceNameLabel";
            this.SourceNameLabel.Size = new System.Drawing.Size(69, 13);
            this.SourceNameLabel.TabIndex = 24;
            this.SourceNameLabel.Text = "Quellenname";
            // 
            // SourceNameValueLabel
            // 
            this.SourceNameValueLabel.AutoSize = true;
            this.SourceNameValueLabel.Location = new System.Drawing.Point(91, 9);
            this.SourceNameValueLabel.Name = "SourceNameValueLabel";
            this.SourceNameValueLabel.Size = new System.Drawing.Size(69, 13);
            this.SourceNameValueLabel.TabIndex = 25;
            this.SourceNameValueLabel.Text = "Quellenname";
            // 
            // FormPivotSummarySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(361, 477);
            this.Location = new System.Drawing.Point(10, 10);
            this.MinimumSize = new System.Drawing.Size(259, 375);
            this.Name = "FormPivotSummarySettings";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Pivot Feld Optionen";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.groupBoxFilter.ResumeLayout(false);
            this.groupBoxSummaries.ResumeLayout(false);
            this.groupBoxSummaries.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baseCheckBoxTreeSums)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.groupBoxPrint.ResumeLayout(false);
            this.groupBoxLayout.ResumeLayout(false);
            this.groupBoxLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlFieldOptions)).EndInit();
            this.tabControlFieldOptions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
