/*
 * Pivot value-field settings dialog that edits one report column in place. After the base class's
 * background worker completes, it fills a function-type tree and a base-field tree from the
 * controller, and a calculation-type combo from a fixed table. Only then does it attach the change
 * handlers. UpdateDialogButtons copies the state of every control into MyColumn and keeps the
 * custom title empty while it equals the controller's generated title, so a change of function
 * type can refresh the shown name. HasChanges compares MyColumn with originalColumn, which OnSave
 * replaces with a fresh clone before handing over to the base save.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Prime.Client.Controls;
using Prime.Controller;
using Prime.Entities;
using Prime.GenericReporting.Controller;
using Prime.GenericReporting.SpreadsheetGenerator;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Prime.Client.Forms
{
    /// <summary>
    /// Dialog that edits one pivot value field: the summary function, how the values are shown, the
    /// base field and the display name. Edits go straight into MyColumn, and a clone taken at
    /// construction is used to detect changes.
    /// </summary>
    public class FormPivotValueSummarySettings : BaseDialog
    {
        /// <summary>
        /// Baseline for HasChanges. It is taken in the constructor and replaced in OnSave.
        /// </summary>
        private ReportColumnTemplateView originalColumn;
        /// <summary>
        /// Supplies the column list, generated titles, the name check and the drop rule used
        /// throughout the dialog.
        /// </summary>
        private BaseReportController myController;
        /// <summary>
        /// Sheet key passed to CanBeDropped to decide which fields appear in the base-field tree.
        /// </summary>
        private string baseSheeKey;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Key is the stored calculation type. Text is the German caption shown in the combo.
        /// </summary>
        public class ComboItem
        {
            public ComboItem(int key, string text)
            {
                Key = key;
                Text = text;
            }

            /// <summary>
            /// Bound as the combo's ValueMember, so SelectedValue matches on this number, and
            /// UpdateDialogButtons stores it as PivotCalculationType.
            /// </summary>
            public int Key { get; set; }
            public string Text { get; set; }

            /// <summary>
            /// This hides ToString rather than overriding it, so the combo gets its caption from
            /// DisplayMember = "Text" instead.
            /// </summary>
            public new string ToString()
            {
                return Text;
            }
        }
        /// <summary>
        /// The column being edited. Every control change is written into this object, not into a
        /// copy.
        /// </summary>
        public ReportColumnTemplateView MyColumn { get; set; }

        /// <summary>
        /// InitializeComponent runs first so buttonOK and the dialog flags exist before the
        /// constructor sets them. The clone is taken before any edit, so HasChanges starts from the
        /// column as passed in.
        /// </summary>
        public FormPivotValueSummarySettings(BaseReportController controller, ReportColumnTemplateView column, string baseSheeKey)
        {
            myController = controller;
            this.baseSheeKey = baseSheeKey;
            InitializeComponent();
            MyColumn = column;
            // Snapshot of the column as it arrived. HasChanges compares MyColumn against it.
            originalColumn = column.Clone();

            // InitializeComponent sets ShowButtonApply to true, so this later assignment is what
            // hides Apply. AcceptButton makes Enter trigger OK.
            ShowButtonApply = false;
            AskForSaveOnClose = true;
            this.AcceptButton = buttonOK;
        }

        protected override bool IsValid
        {
            // OK needs a non-empty name and a result from HasChanges.
            get { return textBoxUserDefinedName.Text != string.Empty && HasChanges; }
        }

        protected override bool HasChanges
        {
            get { return MyColumn.CompareTo(originalColumn); }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Controls are not filled here. That happens in the OnBackgroundWorkerRunCompleted
            // override below.
            RunBackgroundWorker();
        }

        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any exception while filling goes to Globals.HandleException, and the remaining steps
            // are skipped, including attaching handlers and re-enabling the form.
            try
            {
                // The tree is set up only after the background worker finishes, so the
                // controller's data is ready by then.
                baseCheckBoxTreeFunctionType.ShowCheckBox = true;
                baseCheckBoxTreeFunctionType.ShowButton = false;
                baseCheckBoxTreeFunctionType.ShowImage = false;
                baseCheckBoxTreeFunctionType.ShowToolTips = false;
                baseCheckBoxTreeFunctionType.MultiSelect = false;
                baseCheckBoxTreeFunctionType.AllowCollapse = false;
                // The display flags are set before InitializeTree, and nodes are added only after
                // it.
                baseCheckBoxTreeFunctionType.InitializeTree(true);
                // Node keys are numeric strings that UpdateDialogButtons reads back with int.Parse
                // into PivotFunctionType. They must stay integers that match the stored function
                // codes.
                baseCheckBoxTreeFunctionType.Nodes.Add(baseCheckBoxTreeFunctionType.GetNewNode("0", "Summe", null, 0));
                baseCheckBoxTreeFunctionType.Nodes.Add(baseCheckBoxTreeFunctionType.GetNewNode("1", "Anzahl", null, 0));
                baseCheckBoxTreeFunctionType.Nodes.Add(baseCheckBoxTreeFunctionType.GetNewNode("2", "Mittelwert", null, 0));
                baseCheckBoxTreeFunctionType.Nodes.Add(baseCheckBoxTreeFunctionType.GetNewNode("3", "Maximum", null, 0));
                baseCheckBoxTreeFunctionType.Nodes.Add(baseCheckBoxTreeFunctionType.GetNewNode("4", "Minimum", null, 0));
                baseCheckBoxTreeFunctionType.Nodes.Add(baseCheckBoxTreeFunctionType.GetNewNode("5", "Produkt", null, 0));
                baseCheckBoxTreeFunctionType.Nodes.Add(baseCheckBoxTreeFunctionType.GetNewNode("6", "Anzahl Zahlen", null, 0));
                baseCheckBoxTreeFunctionType.Nodes.Add(baseCheckBoxTreeFunctionType.GetNewNode("7", "Standardabweichung (Stichprobe)", null, 0));
                baseCheckBoxTreeFunctionType.Nodes.Add(baseCheckBoxTreeFunctionType.GetNewNode("8", "Standardabweichung (Grundgesamtheit)", null, 0));
                baseCheckBoxTreeFunctionType.Nodes.Add(baseCheckBoxTreeFunctionType.GetNewNode("9", "Varianz (Stichprobe)", null, 0));
                baseCheckBoxTreeFunctionType.Nodes.Add(baseCheckBoxTreeFunctionType.GetNewNode("10", "Varianz (Grundgesamtheit)", null, 0));
                baseCheckBoxTreeFunctionType.SetCheckState(MyColumn.PivotFunctionType.ToString(), System.Windows.Forms.CheckState.Checked, true);
                baseCheckBoxTreeFunctionType.SetCheckState(MyColumn.PivotFunctionType.ToString(), System.Windows.Forms.CheckState.Checked, true);

                // Replaces the designer's MaxLength of 50.
                textBoxUserDefinedName.MaxLength = 255;
                // Uses the GetExcelTitle overload that takes the column name, while
                // UpdateDialogButtons compares against the overload that takes a clone.
                textBoxUserDefinedName.Text = myController.GetExcelTitle(MyColumn.Name);
                SourceNameValueLabel.Text = MyColumn.ExcelTitle;
                baseCheckboxTreeCalculationBaseFields.ShowCheckBox = true;
                baseCheckboxTreeCalculationBaseFields.ShowButton = false;
                baseCheckboxTreeCalculationBaseFields.ShowImage = false;
                baseCheckboxTreeCalculationBaseFields.MultiSelect = false;
                baseCheckboxTreeCalculationBaseFields.ShowToolTips = false;
                baseCheckboxTreeCalculationBaseFields.AllowCollapse = false;
                baseCheckboxTreeCalculationBaseFields.InitializeTree(true);
                // Node order follows the iteration order of Columns.Keys. Each node key is the
                // field name that UpdateDialogButtons later stores as PivotCalculationBaseField.
                foreach (var fieldName in myController.Columns.Keys)
                {
                    // Only fields the controller allows for this sheet are offered as base fields.
                    if (myController.CanBeDropped(fieldName, baseSheeKey))
                        baseCheckboxTreeCalculationBaseFields.Nodes.Add(baseCheckboxTreeCalculationBaseFields.GetNewNode(fieldName, myController.Columns[fieldName].Title, null, 0));
                }
                // A stored base field that is not in the tree gets no check, and the next update
                // then stores string.Empty.
                baseCheckboxTreeCalculationBaseFields.SetCheckState(MyColumn.PivotCalculationBaseField, System.Windows.Forms.CheckState.Checked, true);

                List<ComboItem> list = new List<ComboItem>();
                // With IntVersion below 13 the list holds keys 0, 1, 2, 3, 7 and 11, so Key 7 sits
                // at position 4. From 13 up, keys 0 to 11 appear in order and each position equals
                // its key.
                list.AddRange(new ComboItem[] { new ComboItem(0, "Keine Berechnung"), new ComboItem(1, "% des Gesamtergebnisses"), new ComboItem(2, "% des Spaltengesamtergebnisses"), new ComboItem(3, "% des Zeilengesamtergebnisses") });
                // Entries 4-6 and 8-10 are added only when SpreadsheetWriter.IntVersion is 13 or
                // higher. Keys are fixed per entry, so a stored type keeps its meaning whichever
                // entries are listed.
                if (SpreadsheetWriter.IntVersion >= 13)
                    list.AddRange(new ComboItem[] { new ComboItem(4, "% des Vorgängerzeilen-Gesamtergebnisses"), new ComboItem(5, "% des Vorgängerspalten-Gesamtergebnisses"), new ComboItem(6, "% des Vorgängergesamtergebnisses") });
                list.Add(new ComboItem(7, "Ergebnis in"));
                if (SpreadsheetWriter.IntVersion >= 13)
                    list.AddRange(new ComboItem[] { new ComboItem(8, "% von Ergebnis in"), new ComboItem(9, "Rangfolge nach Größe (aufsteigend)"), new ComboItem(10, "Rangfolge nach Größe (absteigend)") });
                list.Add(new ComboItem(11, "Index"));
                // DataSource is set before ValueMember and DisplayMember, and SelectedValue is
                // assigned only after all three, because selection by value needs ValueMember in
                // place.
                comboBoxCalculationType.DataSource = list;
                comboBoxCalculationType.ValueMember = "Key";
                comboBoxCalculationType.DisplayMember = "Text";
                // Selects by Key, not by list position.
                comboBoxCalculationType.SelectedValue = MyColumn.PivotCalculationType;

                // Handlers are attached only after every control is filled, so the initial
                // population does not write back into MyColumn.
                textBoxUserDefinedName.TextChanged += UpdateDialogButtonsEvent;
                // Leave runs UpdateText when focus leaves the name box, which checks the entered
                // name with the controller.
                textBoxUserDefinedName.Leave += UpdateText;
                comboBoxCalculationType.SelectedIndexChanged += UpdateDialogButtonsEvent;
                baseCheckboxTreeCalculationBaseFields.CheckChanged += UpdateDialogButtonsEvent;
                // The function tree gets its own handler, so the displayed title can be
                // regenerated when the function changes.
                baseCheckBoxTreeFunctionType.CheckChanged += UpdateDialogButtonsEventTree;

                // DoEvents lets pending UI messages run before the base completion handler and the
                // first UpdateDialogButtons.
                this.Cursor = Cursors.Default;
                System.Windows.Forms.Application.DoEvents();
                base.OnBackgroundWorkerRunCompleted(sender, e);
                // The trees and the form are enabled here. UpdateDialogButtons then copies the
                // loaded control state into MyColumn once, before any user edit.
                baseCheckboxTreeCalculationBaseFields.Enabled = true;
                baseCheckBoxTreeFunctionType.Enabled = true;
                this.Enabled = true;
                this.UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Runs on CheckChanged of the function tree. Example: with no custom title, switching from
        /// Summe to Anzahl leaves CustomPivotFieldTitle empty, and the text box takes the newly
        /// generated title. With a saved custom title, that title goes back into MyColumn and the
        /// text box keeps its text. Assigning the text box in the first branch can raise
        /// TextChanged and so run UpdateDialogButtonsEvent again.
        /// </summary>
        private void UpdateDialogButtonsEventTree(object sender, NodeEventArgs e)
        {
            // Keep the user's custom title, because the recalculation below needs it cleared.
            string customTitle = MyColumn.CustomPivotFieldTitle;
            UpdateDialogButtonsEvent(sender, e);
            // With the custom title cleared, GetExcelTitle yields the generated default for the
            // new function type.
            MyColumn.CustomPivotFieldTitle = string.Empty;
            string title = myController.GetExcelTitle(MyColumn.Clone());
            // With no custom title, the text box follows the new default. Otherwise the saved
            // custom title is put back.
            if (customTitle == string.Empty || MyColumn.CustomPivotFieldTitle == title)
                textBoxUserDefinedName.Text = myController.GetExcelTitle(MyColumn.Clone());
            else
                MyColumn.CustomPivotFieldTitle = customTitle;
        }

        protected override void UpdateDialogButtons()
        {
            // Only the first checked node counts. Its key is one of "0" to "10" and is parsed into
            // the function code.
            List<UltraTreeNode> funcList = baseCheckBoxTreeFunctionType.GetCheckedNodesRecursive(baseCheckBoxTreeFunctionType.Nodes);
            // If nothing is checked, the function falls back to 0 and node "0" is re-checked, so a
            // function is always selected.
            MyColumn.PivotFunctionType = funcList.Count > 0 ? int.Parse(funcList[0].Key) : 0;
            if (funcList.Count == 0)
            {
                baseCheckBoxTreeFunctionType.SetCheckState("0", System.Windows.Forms.CheckState.Checked, true);
            }
            // Cast is to ComboItem, so the combo must stay bound to the ComboItem list.
            MyColumn.PivotCalculationType = ((ComboItem)comboBoxCalculationType.SelectedItem).Key;
            // The base field is stored even while the tree is disabled, so a checked field stays
            // in MyColumn for any calculation type. Example: Key 7 "Ergebnis in" enables the tree,
            // while Key 4 or Key 11 "Index" disables it.
            List<UltraTreeNode> baseFieldList = baseCheckboxTreeCalculationBaseFields.GetCheckedNodesRecursive(baseCheckboxTreeCalculationBaseFields.Nodes);
            // With no checked base field, string.Empty is stored.
            MyColumn.PivotCalculationBaseField = baseFieldList.Count > 0 ? baseFieldList[0].Key : string.Empty;
            // The base-field tree is enabled by item Key 6 to 10, not by combo position.
            baseCheckboxTreeCalculationBaseFields.Enabled = MyColumn.PivotCalculationType >= 6 && MyColumn.PivotCalculationType <= 10;
            // Clear first so GetExcelTitle on the clone returns the generated default and not the
            // old custom title.
            MyColumn.CustomPivotFieldTitle = string.Empty;
            // A name equal to the default is stored as empty, so the field keeps following the
            // generated title. Example: default "Summe von Betrag" typed unchanged gives
            // CustomPivotFieldTitle = "".
            MyColumn.CustomPivotFieldTitle = textBoxUserDefinedName.Text == myController.GetExcelTitle(MyColumn.Clone()) ? string.Empty : textBoxUserDefinedName.Text;
            // Called only after every MyColumn field, including the normalized custom title, has
            // been written.
            base.UpdateDialogButtons();
        }

        /// <summary>
        /// Any exception is reported through Globals.HandleException, and the save then returns
        /// false.
        /// </summary>
        protected override bool OnSave()
        {
            try
            {
                // The snapshot is taken before UpdateDialogButtons, so after saving the dialog
                // compares against the saved state.
                originalColumn = MyColumn.Clone();
                // Writes the current control state into MyColumn just before base.OnSave runs.
                UpdateDialogButtons();
                return base.OnSave();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
                return false;
            }
        }

        /// <summary>
        /// Runs on Leave of the name box. Both outcomes end by assigning the column-name title to
        /// the text box, which can raise TextChanged and so run UpdateDialogButtonsEvent.
        /// </summary>
        private void UpdateText(object sender, EventArgs e)
        {
            // When CheckPivotName returns true, the text box is reset to the controller's title
            // for the column name. When it returns false, the user is told the name is taken and
            // the custom title is cleared.
            if (myController.CheckPivotName(MyColumn))
            {
                textBoxUserDefinedName.Text = myController.GetExcelTitle(MyColumn.Name);
            }
            else
            {
                // The message says the field name is already in use.
                MessageBox.Show("Der FeldName'" + textBoxUserDefinedName.Text + "' wird bereits verwendet!", "Fehler in Titel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                MyColumn.CustomPivotFieldTitle = string.Empty;
                textBoxUserDefinedName.Text = myController.GetExcelTitle(MyColumn.Name);
            }
        }

        /// <summary>
        /// components is disposed only when disposing is true and it is non-null. The base Dispose
        /// runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with two tabs. "SumsAndFilters" holds the function tree, and
        /// "LayoutAndPrint" holds the calculation combo and the base-field tree. Values set here,
        /// such as ShowCheckBox false and MaxLength 50, are overwritten later in
        /// OnBackgroundWorkerRunCompleted. ShowButtonApply true is overridden by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPivotValueSummarySettings));
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.baseCheckBoxTreeFunctionType = new Prime.Client.Controls.BaseCheckboxTree();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.baseCheckboxTreeCalculationBaseFields = new Prime.Client.Controls.BaseCheckboxTree();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxCalculationType = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.baseCheckBoxTreeFunctionType)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baseCheckboxTreeCalculationBaseFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlFieldOptions)).BeginInit();
            this.tabControlFieldOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(116, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(208, 4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(300, 4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.SourceNameValueLabel);
            this.panelMain.Controls.Add(this.SourceNameLabel);
            this.panelMain.Controls.Add(this.LabelUserDefinedName);
            this.panelMain.Controls.Add(this.textBoxUserDefinedName);
            this.panelMain.Controls.Add(this.tabControlFieldOptions);
            this.panelMain.Size = new System.Drawing.Size(390, 314);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.baseCheckBoxTreeFunctionType);
            this.ultraTabPageControl3.Controls.Add(this.label1);
            this.ultraTabPageControl3.Controls.Add(this.label2);
            this.ultraTabPageControl3.Controls.Add(this.label4);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(371, 223);
            // 
            // baseCheckBoxTreeFunctionType
            // 
            this.baseCheckBoxTreeFunctionType.AllowCollapse = false;
            this.baseCheckBoxTreeFunctionType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseCheckBoxTreeFunctionType.ExpansionAndCheckOnSameLevel = false;
            this.baseCheckBoxTreeFunctionType.Location = new System.Drawing.Point(9, 61);
            this.baseCheckBoxTreeFunctionType.Name = "baseCheckBoxTreeFunctionType";
            this.baseCheckBoxTreeFunctionType.RaiseTreeCheckChangeEvent = false;
            this.baseCheckBoxTreeFunctionType.RemoveAfterDrag = false;
            this.baseCheckBoxTreeFunctionType.ShowButton = false;
            this.baseCheckBoxTreeFunctionType.ShowCheckBox = false;
            this.baseCheckBoxTreeFunctionType.ShowImage = false;
            this.baseCheckBoxTreeFunctionType.ShowToolTips = false;
            this.baseCheckBoxTreeFunctionType.Size = new System.Drawing.Size(353, 155);
            this.baseCheckBoxTreeFunctionType.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Location = new System.Drawing.Point(6, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(349, 26);
            this.label1.TabIndex = 62;
            this.label1.Text = "Wählen Sie den Berechnungstyp aus, den Sie für die Zusammenfassung\r\nder Daten aus" +
    " dem ausgwählten Feld verwenden möchten.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(186, 13);
            this.label2.TabIndex = 60;
            this.label2.Text = "Wertfeld zusammenfassen nach";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(1, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(369, 2);
            this.label4.TabIndex = 59;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.baseCheckboxTreeCalculationBaseFields);
            this.ultraTabPageControl4.Controls.Add(this.label3);
            this.ultraTabPageControl4.Controls.Add(this.comboBoxCalculationType);
            this.ultraTabPageControl4.Controls.Add(this.label39);
            this.ultraTabPageControl4.Controls.Add(this.label40);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(371, 223);
            // 
            // baseCheckboxTreeCalculationBaseFields
            // 
            this.baseCheckboxTreeCalculationBaseFields.AllowCollapse = false;
            this.baseCheckboxTreeCalculationBaseFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseCheckboxTreeCalculationBaseFields.ExpansionAndCheckOnSameLevel = false;
            this.baseCheckboxTreeCalculationBaseFields.Location = new System.Drawing.Point(9, 80);
            this.baseCheckboxTreeCalculationBaseFields.Name = "baseCheckboxTreeCalculationBaseFields";
            this.baseCheckboxTreeCalculationBaseFields.RaiseTreeCheckChangeEvent = false;
            this.baseCheckboxTreeCalculationBaseFields.RemoveAfterDrag = false;
            this.baseCheckboxTreeCalculationBaseFields.ShowButton = false;
            this.baseCheckboxTreeCalculationBaseFields.ShowCheckBox = false;
            this.baseCheckboxTreeCalculationBaseFields.ShowImage = false;
            this.baseCheckboxTreeCalculationBaseFields.ShowToolTips = false;
            this.baseCheckboxTreeCalculationBaseFields.Size = new System.Drawing.Size(353, 136);
            this.baseCheckboxTreeCalculationBaseFields.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.Location = new System.Drawing.Point(6, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 58;
            this.label3.Text = "Basisfeld:";
            // 
            // comboBoxCalculationType
            // 
            this.comboBoxCalculationType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCalculationType.FormattingEnabled = true;
            this.comboBoxCalculationType.Location = new System.Drawing.Point(9, 33);
            this.comboBoxCalculationType.Name = "comboBoxCalculationType";
            this.comboBoxCalculationType.Size = new System.Drawing.Size(355, 21);
            this.comboBoxCalculationType.TabIndex = 0;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = System.Drawing.SystemColors.Control;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(20, 5);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(116, 13);
            this.label39.TabIndex = 54;
            this.label39.Text = "Werte &anzeigen als";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label40
            // 
            this.label40.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label40.Location = new System.Drawing.Point(1, 12);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(369, 2);
            this.label40.TabIndex = 53;
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControlFieldOptions
            // 
            this.tabControlFieldOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tabControlFieldOptions.ClientAreaAppearance = appearance1;
            this.tabControlFieldOptions.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControlFieldOptions.Controls.Add(this.ultraTabPageControl3);
            this.tabControlFieldOptions.Controls.Add(this.ultraTabPageControl4);
            this.tabControlFieldOptions.Location = new System.Drawing.Point(9, 58);
            this.tabControlFieldOptions.Name = "tabControlFieldOptions";
            this.tabControlFieldOptions.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControlFieldOptions.Size = new System.Drawing.Size(375, 249);
            this.tabControlFieldOptions.TabIndex = 0;
            this.tabControlFieldOptions.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.tabControlFieldOptions.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            ultraTab1.Key = "SumsAndFilters";
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = "Werte zusammenfassen nach";
            ultraTab2.Key = "LayoutAndPrint";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Werte anzeigen als";
            this.tabControlFieldOptions.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(371, 223);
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
            this.textBoxUserDefinedName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUserDefinedName.Location = new System.Drawing.Point(148, 32);
            this.textBoxUserDefinedName.MaxLength = 50;
            this.textBoxUserDefinedName.Name = "textBoxUserDefinedName";
            this.textBoxUserDefinedName.Size = new System.Drawing.Size(233, 20);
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
            // FormPivotValueSummarySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 367);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Location = new System.Drawing.Point(10, 10);
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(406, 405);
            this.Name = "FormPivotValueSummarySettings";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.ShowStatusStripSizingGrip = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Wertfeldeinstellungen";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baseCheckBoxTreeFunctionType)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baseCheckboxTreeCalculationBaseFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlFieldOptions)).EndInit();
            this.tabControlFieldOptions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Controls created in InitializeComponent. Outside the designer code, only
        /// textBoxUserDefinedName, SourceNameValueLabel, comboBoxCalculationType and the two
        /// BaseCheckboxTree fields are used.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControlFieldOptions;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private System.Windows.Forms.Label SourceNameLabel;
        private System.Windows.Forms.Label LabelUserDefinedName;
        private System.Windows.Forms.TextBox textBoxUserDefinedName;
        private System.Windows.Forms.Label SourceNameValueLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxCalculationType;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private BaseCheckboxTree baseCheckBoxTreeFunctionType;
        private BaseCheckboxTree baseCheckboxTreeCalculationBaseFields;
    }
}
