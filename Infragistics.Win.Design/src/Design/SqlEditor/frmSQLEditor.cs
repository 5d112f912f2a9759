/*
 * Dialog for writing a SQL statement against a flat data source adapter, with a tree of schemas,
 * tables and columns on the left and a SqlEditor on the right. ShowMe wires the editor to an
 * AutoCompleteList and a SqlEditorController. The OK button is enabled only through the
 * controller's AfterParse results, so it reflects whether the latest text parsed successfully; the
 * initial value is parked in cmdOK.Tag so that its first parse does not enable OK. Dragging a
 * table from the tree into an empty editor inserts a SELECT of all its columns. On close, OK runs
 * the optional validation callback, and Cancel asks for confirmation when a parsed statement would
 * be discarded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Designers.SqlEditor;
using Infragistics.Win.UltraWinTree;

namespace Infragistics.Win.Design.SqlEditor
{
    /// <summary>
    /// frmSQLEditor - the main user interface specific bit
    /// </summary>
    public class frmSQLEditor : Form
    {
        #region Member Variables

        /// <summary>
        /// Created in ShowMe from the adapter's tables and shared by the editor and the controller.
        /// </summary>
        private AutoCompleteList autoComplete;
        /// <summary>
        /// Raises AfterParse, which drives the enabled state of the OK button.
        /// </summary>
        private Designers.SqlEditor.SqlEditorController controller;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
        #endregion // Member Variables

        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="frmSQLEditor"/>
        /// </summary>
        public frmSQLEditor()
        {
            // The tooltip setup uses the tree built here, so it must run after
            // InitializeComponent.
            this.InitializeComponent();
            this.SetToolTips();

            // Localized texts replace the literal captions set in InitializeComponent.
            this.Text = Shared.SR.GetString("frmSqlEditor.Title");
            this.cmdOK.Text = Shared.SR.GetString("frmSqlEditor.cmdOk.Text");
            this.cmdCancel.Text = Shared.SR.GetString("frmSqlEditor.cmdCancel.Text");
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Returns the entered value
        /// </summary>
        public string Value
        {
            get
            {
                // OK is enabled only after a successful parse of changed text, so a failed or
                // untouched statement yields an empty string.
                if (!this.cmdOK.Enabled)
                    return string.Empty;
                else
                    return this.editor.Text;
            }
        }

        /// <summary>
        /// Gets/Sets a callback that validates the entered text when the dialog is closed with OK; a returned exception keeps the dialog open
        /// </summary>
        public Func<string, Exception> ValidationCallback { get; set; }
        #endregion // Properties

        #region Methods

        /// <summary>
        /// Displays the modal dialog using the specified owner
        /// </summary>
        /// <param name="owner">Owner for the modal dialog. May be null.</param>
        /// <param name="adapter">Schema for which to generate SQL</param>
        /// <param name="value">Specified initial value</param>
        /// <param name="showTree">flag indicating if the tree is to be displayed on the left</param>
        /// <returns>Standard dialog result value.</returns>
        public System.Windows.Forms.DialogResult ShowMe(System.Windows.Forms.IWin32Window owner, Olap.FlatData.Adapters.FlatDataSourceAdapterBase adapter, string value = null, bool showTree = true)
        {
            // Checked before any setup, because the editor, autocomplete list and tree all depend
            // on the adapter's tables.
            if (adapter == null)
                throw new ArgumentNullException("adapter");

            this.splitContainer1.Panel1Collapsed = !showTree;
            
            // Stays disabled until a parse reports success through OnAfterParse.
            this.cmdOK.Enabled = false;

            var tables = adapter.GetTables();
            this.autoComplete = new AutoCompleteList(this.editor, adapter.GetTables());
            this.editor.WrapText = false;
            this.editor.AllowDrop = true;
            this.editor.AutoCompleteProvider = this.autoComplete;
            this.controller = new SqlEditorController(this.editor, this.editor, this.autoComplete);

            // The icons the autocomplete list uses for schemas, tables and columns are reused for
            // the tree nodes.
            var schemaImage = this.autoComplete.GetImage(DBEntityType.Schema);
            var tableImage = this.autoComplete.GetImage(DBEntityType.Table);
            var columnImage = this.autoComplete.GetImage(DBEntityType.Column);

            PopulateTree(this.tree, tables, schemaImage, tableImage, columnImage);
            // Unhooking first means a second ShowMe call on the same form does not attach the
            // control handlers twice.
            this.HookEvents(false);
            this.HookEvents(true);

            if (!string.IsNullOrEmpty(value))
            {
                this.cmdOK.Enabled = false;
                // Remembered so that OnAfterParse can ignore the parse of the unchanged initial
                // text and keep OK disabled.
                this.cmdOK.Tag = value;
                this.editor.Text = value;
            }

            return this.ShowDialog(owner);
        }

        /// <summary>
        /// Freshly created delegates can remove earlier subscriptions, because delegates compare
        /// equal by target and method.
        /// </summary>
        private void HookEvents(bool hook)
        {
            EventHandler handlerButtonClick = new EventHandler(this.OnButtonClick);
            EventHandler handlerTreeDragStart = new EventHandler(this.OnTreeDragStart);
            AfterParseHandler handlerAfterParse = new AfterParseHandler(this.OnAfterParse);
            DragEventHandler handlerDragOver = new DragEventHandler(this.OnEditorDragOver);
            DragEventHandler handlerDragDrop = new DragEventHandler(this.OnEditorDragDrop);

            this.cmdOK.Click -= handlerButtonClick;
            this.controller.AfterParse -= handlerAfterParse;
            this.tree.SelectionDragStart -= handlerTreeDragStart;
            this.editor.DragOver -= handlerDragOver;
            this.editor.DragDrop -= handlerDragDrop;

            if (hook)
            {
                this.cmdOK.Click += handlerButtonClick;
                this.controller.AfterParse += handlerAfterParse;
                this.tree.SelectionDragStart += handlerTreeDragStart;
                this.editor.DragOver += handlerDragOver;
                this.editor.DragDrop += handlerDragDrop;
            }
        }

        private void OnTreeDragStart(object sender, EventArgs e)
        {
            var selection = this.tree.SelectedNodes;
            // Only a single selected node whose Tag is a TableDescriptor starts a drag. Schema
            // nodes carry a string and column nodes a ColumnDescriptor, so dragging those does
            // nothing.
            UltraTreeNode node = selection != null && selection.Count == 1 ? selection[0] : null;

            if (node != null)
            {
                Olap.FlatData.Adapters.TableDescriptor desc = node.Tag as Olap.FlatData.Adapters.TableDescriptor;

                if (desc != null)
                {
                    this.tree.DoDragDrop(desc, DragDropEffects.Move);
                }
            }
        }

        private void OnEditorDragOver(object sender, DragEventArgs e)
        {            
            // A drop is refused as soon as the editor holds any text, so a drop never overwrites a
            // statement.
            if (!string.IsNullOrEmpty(this.editor.Text))
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            var tableDesc = e.Data.GetData(typeof(Olap.FlatData.Adapters.TableDescriptor)) as Olap.FlatData.Adapters.TableDescriptor;            
            e.Effect = tableDesc != null ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void OnEditorDragDrop(object sender, DragEventArgs e)
        {
            string text = null;
            // GetDragData repeats the empty-text and table checks and builds the statement; only a
            // Move result replaces the editor text.
            e.Effect = this.GetDragData(e.Data, out text);

            if (e.Effect == DragDropEffects.Move)
            {
                this.editor.Text = text;
            }
        }

        private DragDropEffects GetDragData(IDataObject data, out string value)
        {
            value = string.Empty;

            if (!string.IsNullOrEmpty(this.editor.Text))
                return DragDropEffects.None;

            var tableDesc = data.GetData(typeof(Olap.FlatData.Adapters.TableDescriptor)) as Olap.FlatData.Adapters.TableDescriptor;

            if (tableDesc != null)
            {
                List<Olap.FlatData.Adapters.ColumnDescriptor> columns = new List<Olap.FlatData.Adapters.ColumnDescriptor>(tableDesc.Columns);
                // In the loop, max walks from 0 up to i, the last index. For columns A and B the
                // text grows to "SELECT A, " and then "SELECT A, B ", and FROM plus the qualified
                // name and ";" follow. With no columns the loop is skipped, giving SELECT directly
                // followed by FROM.
                StringBuilder sb = new StringBuilder("SELECT ");

                // generate SELECT statement
                for (int i = columns.Count -1, max = 0; max <= i; max++)
                {
                    sb.Append(columns[max].Name);

					// we don't need a comma on the last value
					if (max < i)
						sb.Append(",");

					sb.Append(" ");
                }

                sb.Append("FROM ");
                sb.Append(tableDesc.QualifiedName);
                sb.Append(";");

                value = sb.ToString();
            }

            // Move signals that a table was found; any other data yields None and an empty value.
            return tableDesc != null ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // HookEvents attaches this handler only to cmdOK; the Cancel button closes through its
            // designer-set DialogResult.
            this.DialogResult = sender == this.cmdOK ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Calling the base first lets Closing subscribers cancel the close, in which case no
            // validation or prompt is shown.
            base.OnClosing(e);

            if (e.Cancel)
                return;

            // An enabled OK button means a successfully parsed, changed statement exists that
            // Cancel would discard.
            bool isOk = this.cmdOK.Enabled;

            switch (this.DialogResult)
            {
                case System.Windows.Forms.DialogResult.OK:
                    if (this.ValidationCallback != null)
                    {
                        // A non-null exception shows its message and keeps the dialog open; null
                        // lets the close proceed.
                        Exception error = this.ValidationCallback(this.editor.Text);

                        if (error != null)
                        {
                            MessageBox.Show(error.Message, Shared.SR.GetString("frmSqlEditor.Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                        }
                    }

                    break;
                case System.Windows.Forms.DialogResult.Cancel:
                    if (isOk)
                    {
                        var result = MessageBox.Show(Shared.SR.GetString("frmSqlEditor.Prompt.Cancel"), Shared.SR.GetString("frmSqlEditor.Title"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                        // Answering No cancels the close, so the edited statement is kept.
                        if (result == System.Windows.Forms.DialogResult.No)
                            e.Cancel = true;
                    }

                    break;
            }
        }

        private void OnAfterParse(object sender, AfterParseEventArgs e)
        {
            string value = this.cmdOK.Tag as string;

            if (value != null)
            {
                // The first parse of the unchanged initial text clears the marker and leaves OK
                // disabled; any later parse updates the button.
                if (string.Equals(this.editor.Text, value))
                {
                    this.cmdOK.Tag = null;

                    return;
                }
            }

            // Parse results that arrive off the UI thread are marshalled with BeginInvoke, so the
            // button update happens later and asynchronously.
            if (e.InvokeRequired)
            {
                EnabledStateHandler handler = new EnabledStateHandler(this.SetButtonEnabledStateAsync);
                this.BeginInvoke(handler, e.Success);
            }
            else
            {
                this.cmdOK.Enabled = e.Success;
            }
        }

        private void SetButtonEnabledStateAsync(bool enabled)
        {
            // Forces the editor's child elements to be recreated right away, before the button
            // state is set.
            this.editor.UIElement.DirtyChildElements();
            this.editor.UIElement.VerifyChildElements();
            this.cmdOK.Enabled = enabled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nodes are cleared and handlers removed before the components container is
                // disposed.
                this.tree.Nodes.Clear();
                this.HookEvents(false);

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private static void PopulateTree(Win.UltraWinTree.UltraTree tree, IEnumerable<Olap.FlatData.Adapters.TableDescriptor> tables, Image schemaImage, Image tableImage, Image columnImage)
        {
            // Stays null when no table has a schema name, which makes the overload below add a
            // flat list of tables.
            Dictionary<string, List<Olap.FlatData.Adapters.TableDescriptor>> dictionary = null;

            foreach (var table in tables)
            {
                string schemaName = table.Schema;

                // Tables with a null or empty Schema are not grouped. When at least one schema
                // exists, those tables do not appear in the tree at all.
                if (!string.IsNullOrEmpty(schemaName))
                {
                    if (dictionary == null)
                        dictionary = new Dictionary<string, List<Olap.FlatData.Adapters.TableDescriptor>>();

                    List<Olap.FlatData.Adapters.TableDescriptor> tempTables = null;

                    if (!dictionary.TryGetValue(schemaName, out tempTables))
                    {
                        tempTables = new List<Olap.FlatData.Adapters.TableDescriptor>();
                        dictionary.Add(schemaName, tempTables);
                    }

                    tempTables.Add(table);
                }
            }

            PopulateTree(dictionary, tables, tree.Nodes, schemaImage, tableImage, columnImage);
        }

        private static void PopulateTree(IDictionary<string, List<Olap.FlatData.Adapters.TableDescriptor>> schemas, IEnumerable<Olap.FlatData.Adapters.TableDescriptor> tables, Win.UltraWinTree.TreeNodesCollection nodes, Image schemaImage, Image tableImage, Image columnImage)
        {
            // Schema nodes carry the schema name as Tag and hold their tables as child nodes.
            if (schemas != null && schemas.Count > 0)
            {
                foreach (var schema in schemas)
                {
                    UltraTreeNode treeSchema = nodes.Add(null, schema.Key);
                    treeSchema.Tag = schema.Key;
                    treeSchema.LeftImages.Add(schemaImage);

                    AddTableNodes(schema.Value, treeSchema.Nodes, tableImage, columnImage);
                }
            }
            else
            {
                AddTableNodes(tables, nodes, tableImage, columnImage);
            }
        }

        private static void AddTableNodes(IEnumerable<Olap.FlatData.Adapters.TableDescriptor> tables, TreeNodesCollection nodes, Image tableImage, Image columnImage)
        {
            foreach (var table in tables)
            {
                // Table nodes carry their TableDescriptor as Tag, which OnTreeDragStart relies on
                // to start a drag.
                UltraTreeNode node = nodes.Add(null, table.Name);
                node.Tag = table;
                node.LeftImages.Add(tableImage);

                PopulateNode(table, node, columnImage);
            }
        }

        private static void PopulateNode(Olap.FlatData.Adapters.TableDescriptor table, UltraTreeNode node, Image columnImage)
        {
            foreach (var column in table.Columns)
            {
                // Each column node reads as the column name followed by the Name of its data type
                // in parentheses.
                string text = string.Format("{0} ({1})", column.Name, column.DataType.Name);
                UltraTreeNode columnNode = node.Nodes.Add(null, text);
                columnNode.LeftImages.Add(columnImage);
                columnNode.Tag = column;
            }
        }

        private void SetToolTips()
        {
            // Adds a balloon tooltip on the tree that explains dragging; AutoPopDelay is in
            // milliseconds.
            this.toolTipManager = new Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.BalloonTip;
            this.toolTipManager.AutoPopDelay = 10000; //10 secs

            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo info = null;

            info = new Win.UltraWinToolTip.UltraToolTipInfo();
            info.ToolTipTitle = Shared.SR.GetString("frmSqlEditor.DragInfo.Title");
            info.ToolTipText = Shared.SR.GetString("frmSqlEditor.DragInfo.Text", Environment.NewLine);
            info.ToolTipImage = Win.ToolTipImage.Info;

            // now show the infomation
            this.toolTipManager.SetUltraToolTip(this.tree, info);
        }

        /// <summary>
        /// Signature used to marshal the OK button update through BeginInvoke.
        /// </summary>
        private delegate void EnabledStateHandler(bool enabled);

        #endregion // Methods

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Infragistics.Win.UltraWinTree.UltraTree tree;
        private SqlEditor editor;
        private Infragistics.Win.Misc.UltraButton cmdOK;
        private Infragistics.Win.Misc.UltraButton cmdCancel;

        /// <summary>
        /// Lays out the tree and the editor in a split container above OK and Cancel, which are
        /// anchored bottom-right. The tree uses single selection with automatic drag start, whose
        /// SelectionDragStart event OnTreeDragStart handles. AcceptButton maps Enter to OK, and
        /// CancelButton, with its DialogResult of Cancel, maps Escape to the Cancel branch of
        /// OnClosing.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.editor = new SqlEditor();
            this.cmdOK = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tree)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(14, 14);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.editor);
            this.splitContainer1.Size = new System.Drawing.Size(574, 293);
            this.splitContainer1.SplitterDistance = 193;
            this.splitContainer1.SplitterWidth = 10;
            this.splitContainer1.TabIndex = 0;
            // 
            // tree
            // 
            this.tree.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree.Location = new System.Drawing.Point(0, 0);
            this.tree.Name = "tree";
            this.tree.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.tree.Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.SingleAutoDrag;
            this.tree.Size = new System.Drawing.Size(193, 293);
            this.tree.TabIndex = 0;
            // 
            // editor
            // 
            appearance1.FontData.Name = "Lucida Console";
            appearance1.FontData.SizeInPoints = 10F;
            this.editor.Appearance = appearance1;
            this.editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editor.Location = new System.Drawing.Point(0, 0);
            this.editor.Name = "editor";
            this.editor.Padding = new System.Drawing.Size(10, 10);
            this.editor.Size = new System.Drawing.Size(371, 293);
            this.editor.TabIndex = 1;
            this.editor.Value = null;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.cmdOK.Location = new System.Drawing.Point(402, 317);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(87, 27);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "Ok";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(497, 317);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(91, 27);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            // 
            // frmSQLEditor
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(602, 354);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmSQLEditor";
            this.Text = "SQL Statement Editor";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tree)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion // Windows Form Designer generated code
    }
}
