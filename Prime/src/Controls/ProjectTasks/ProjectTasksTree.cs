/*
 * Mirrors the task hierarchy of a ProjectTaskControllerBase in an UltraTree. RefreshTreeNodes
 * clears and rebuilds all nodes from the controller's root nodes, restoring expanded nodes and the
 * active task by their guid keys. Creating, removing or moving a task in the controller triggers
 * such a rebuild, while a property change only redraws the one node. The isFilling flag keeps
 * rebuilds from raising SelectedTaskChanged or TaskExpansionChanged. Renaming uses a separate text
 * box, and copy, cut and paste work on a task reference held here, not on the system clipboard;
 * the tree itself changes only when PasteNode hands the task to the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinTree;
using Prime.Common;
using Prime.Controller;
using Prime.Entities.ProjectControlling;

namespace Prime.Client.Controls.ProjectTasks
{
    /// <summary>
    /// The task tree of the project task window: one node per task (key = task guid, Tag = the
    /// task), as a plain tree or as a grid with dates and effort. Labels are edited in place;
    /// copy, cut and paste move or copy a task behind the selected one.
    /// </summary>
    public class ProjectTasksTree : UserControl
    {
        /// <summary>
        /// Passed with TaskExpansionChanged after a task node is expanded or collapsed outside of a
        /// rebuild.
        /// </summary>
        public class TaskExpansionChangedEventArgs : EventArgs
        {
            public TaskExpansionChangedEventArgs(ProjectTask projectTask, bool expanded)
            {
                ProjectTask = projectTask;
                Expanded = expanded;
            }

            public ProjectTask ProjectTask { get; private set; }

            public bool Expanded { get; private set; }
        }

        private IContainer components;
        private UltraTree ultraTree;
        private TextBox editBox;
        private ProjectTaskControllerBase controller;
        private ProjectTaskTreeViewStyle view;
        private PrimeEffortView effortView = PrimeEffortView.Hour;
        private bool showWarnings;
        /// <summary>
        /// Task waiting to be pasted; with clipboardIsCut set it is moved on paste, otherwise
        /// copied.
        /// </summary>
        private ProjectTask clipboardTask;
        private bool clipboardIsCut;
        /// <summary>
        /// True while RefreshTreeNodes adds nodes, so activation and expansion caused by the
        /// rebuild are not passed on.
        /// </summary>
        private bool isFilling;

        public ProjectTasksTree()
        {
            this.InitializeComponent();
            this.ultraTree.AfterActivate += this.UltraTreeAfterActivate;
            this.ultraTree.AfterExpand += (s, e) => this.OnExpansionChanged(e.TreeNode, true);
            this.ultraTree.AfterCollapse += (s, e) => this.OnExpansionChanged(e.TreeNode, false);
            this.editBox.KeyDown += this.EditBoxKeyDown;
            // Leaving the edit box, e.g. by clicking into the tree, accepts the typed name.
            this.editBox.Leave += (s, e) => this.EndEdit(true);
        }

        public event EventHandler SelectedTaskChanged;

        public event EventHandler<TaskExpansionChangedEventArgs> TaskExpansionChanged;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UltraTree TreeControl
        {
            get { return this.ultraTree; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScrollBarInfo VerticalScrollBarInfo
        {
            get { return this.ultraTree.ScrollbarControl.VerticalScroll; }
        }

        /// <summary>The task of the active node; null when none is active.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProjectTask SelectedTask
        {
            get { return this.ultraTree.ActiveNode != null ? this.ultraTree.ActiveNode.Tag as ProjectTask : null; }
            // Null clears the active node.
            set { this.ultraTree.ActiveNode = value != null ? this.GetNodeByprojectTaskGuid(value.Guid) : null; }
        }

        /// <summary>Labels may be edited (BeginEdit).</summary>
        public DefaultableBoolean AllowLabelEdit { get; set; }

        public bool IsInEditMode
        {
            // Edit mode is simply whether the edit box is shown.
            get { return this.editBox.Visible; }
        }

        /// <summary>Plain tree or grid with start, finish, duration and effort columns.</summary>
        public ProjectTaskTreeViewStyle View
        {
            get { return this.view; }
            set
            {
                this.view = value;
                // Rebuilt because columns and cell values exist only in grid view.
                this.ultraTree.ViewStyle = value == ProjectTaskTreeViewStyle.Grid ? ViewStyle.Grid : ViewStyle.Standard;
                this.RefreshTreeNodes();
            }
        }

        /// <summary>Unit of the effort column.</summary>
        public PrimeEffortView EffortView
        {
            get { return this.effortView; }
            set
            {
                this.effortView = value;
                this.RefreshTreeNodes();
            }
        }

        /// <summary>Tasks whose employees are over booked are written in red.</summary>
        public bool ShowWarnings
        {
            get { return this.showWarnings; }
            set
            {
                this.showWarnings = value;
                this.RefreshTreeNodes();
            }
        }

        public bool CanCopyNode
        {
            // The root task is the project itself and can be neither copied nor cut.
            get { return this.SelectedTask != null && !this.SelectedTask.IsRoot; }
        }

        public bool CanCutNode
        {
            get { return this.CanCopyNode && this.SelectedTask.CanDelete; }
        }

        /// <summary>A copied or cut task can be put behind the selected task (not behind the root; a cut task not behind itself).</summary>
        public bool CanPasteNode
        {
            // Blocks moving a cut task into its own subtree, e.g. cutting A and selecting its
            // child B gives IsSelfOrBelow(B, A) true; a copy may go behind any task but the root.
            get { return this.clipboardTask != null && this.SelectedTask != null && !this.SelectedTask.IsRoot && (!this.clipboardIsCut || !IsSelfOrBelow(this.SelectedTask, this.clipboardTask)); }
        }

        /// <summary>True when task is ancestor itself or lies below it.</summary>
        private static bool IsSelfOrBelow(ProjectTask task, ProjectTask ancestor)
        {
            // Walks up the Parent chain comparing references, so the cost grows with the depth of
            // task.
            for (ProjectTask current = task; current != null; current = current.Parent)
            {
                if (current == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Shows the tasks of the controller and follows its changes.</summary>
        public void Initialize(ProjectTaskControllerBase projectTaskController)
        {
            // Handlers on an earlier controller are removed first, so it no longer triggers
            // rebuilds of this tree.
            if (this.controller != null)
            {
                this.controller.TaskCreated -= this.OnControllerTaskChanged;
                this.controller.TaskRemoved -= this.OnControllerTaskChanged;
                this.controller.TaskMoved -= this.OnControllerTaskChanged;
                this.controller.TaskChanged -= this.OnControllerTaskPropertyChanged;
            }
            this.controller = projectTaskController;
            // Any task held from before is dropped, even when the same controller is passed again.
            this.clipboardTask = null;
            this.controller.TaskCreated += this.OnControllerTaskChanged;
            this.controller.TaskRemoved += this.OnControllerTaskChanged;
            this.controller.TaskMoved += this.OnControllerTaskChanged;
            this.controller.TaskChanged += this.OnControllerTaskPropertyChanged;
            this.RefreshTreeNodes();
            // After the rebuild the first root node is expanded and made active, so a fresh tree
            // opens with its top level shown.
            if (this.ultraTree.Nodes.Count > 0)
            {
                this.ultraTree.Nodes[0].Expanded = true;
                this.ultraTree.ActiveNode = this.ultraTree.Nodes[0];
            }
        }

        /// <summary>Builds the nodes again, keeping expanded nodes and the active task.</summary>
        public void RefreshTreeNodes()
        {
            // Before Initialize there is nothing to show.
            if (this.controller == null)
            {
                return;
            }
            // Expanded keys and the active guid are collected before Clear removes the nodes;
            // since keys are task guids, rebuilt nodes for the same tasks get their state back.
            var expanded = new HashSet<string>();
            foreach (UltraTreeNode node in this.AllNodes(this.ultraTree.Nodes))
            {
                if (node.Expanded)
                {
                    expanded.Add(node.Key);
                }
            }
            Guid? active = this.SelectedTask != null ? this.SelectedTask.Guid : (Guid?)null;
            this.isFilling = true;
            // BeginUpdate and EndUpdate hold back repainting while all nodes are added.
            this.ultraTree.BeginUpdate();
            this.ultraTree.Nodes.Clear();
            // Columns are set up before nodes are added, because UpdateNode fills cells only when
            // a column set exists.
            this.UpdateColumns();
            for (int i = 0; i < this.controller.RootNodes.Count; i++)
            {
                this.AddNode(this.ultraTree.Nodes, this.controller.RootNodes[i], expanded);
            }
            this.ultraTree.EndUpdate();
            this.isFilling = false;
            // A task that no longer exists has no node, and then no active node is restored.
            UltraTreeNode activeNode = active.HasValue ? this.GetNodeByprojectTaskGuid(active.Value) : null;
            if (activeNode != null)
            {
                this.ultraTree.ActiveNode = activeNode;
            }
        }

        public UltraTreeNode GetNodeByprojectTaskGuid(Guid projectTaskGuid)
        {
            // Keys use the same Guid.ToString form as AddNode.
            return this.ultraTree.GetNodeByKey(projectTaskGuid.ToString());
        }

        /// <summary>Expands or collapses the task's node; false when it has none or already is so.</summary>
        public bool SetTaskExpansion(Guid projectTaskGuid, bool expanded)
        {
            UltraTreeNode node = this.GetNodeByprojectTaskGuid(projectTaskGuid);
            // Returns false when no node has that guid or nothing would change, so true means the
            // state was actually switched.
            if (node == null || node.Expanded == expanded)
            {
                return false;
            }
            node.Expanded = expanded;
            return true;
        }

        /// <summary>Scrolls so that the visible node with that index is the first one shown.</summary>
        public void SetFirstVisibleNode(int index)
        {
            List<UltraTreeNode> visible = this.ultraTree.VisibleNodes;
            if (visible.Count == 0)
            {
                return;
            }
            // Clamps into the visible range, e.g. with 10 visible nodes 15 becomes 9 and -3
            // becomes 0; the scrollbar is then set to the same index.
            index = Math.Max(0, Math.Min(index, visible.Count - 1));
            this.ultraTree.TopNode = visible[index];
            this.VerticalScrollBarInfo.Value = index;
        }

        public void SetEnabledState(bool enabled)
        {
            this.ultraTree.Enabled = enabled;
            if (!enabled)
            {
                // Disabling throws away a running rename instead of saving it.
                this.EndEdit(false);
            }
        }

        /// <summary>Starts editing the name of the selected task (not the project itself).</summary>
        public void BeginEdit()
        {
            // Only an explicit False blocks editing, so Default as well as True allow it; the root
            // is never renamed.
            if (this.AllowLabelEdit == DefaultableBoolean.False || this.SelectedTask == null || this.SelectedTask.IsRoot)
            {
                return;
            }
            this.editBox.Text = this.SelectedTask.Name;
            this.editBox.Visible = true;
            // BringToFront keeps the box above the tree; SelectAll makes typing replace the old
            // name.
            this.editBox.BringToFront();
            this.editBox.Focus();
            this.editBox.SelectAll();
        }

        /// <summary>Leaves edit mode, writing the new name when accept is set.</summary>
        public void EndEdit(bool accept)
        {
            if (!this.editBox.Visible)
            {
                return;
            }
            // Hidden first, so a second call, e.g. from Leave when focus goes back to the tree,
            // returns at the check above.
            this.editBox.Visible = false;
            ProjectTask task = this.SelectedTask;
            // Empty or unchanged text writes nothing; the name goes straight to the task and the
            // active node is redrawn here.
            if (accept && task != null && !string.IsNullOrEmpty(this.editBox.Text) && this.editBox.Text != task.Name)
            {
                task.Name = this.editBox.Text;
                this.UpdateNode(this.ultraTree.ActiveNode);
            }
        }

        public void CopyNode()
        {
            if (this.CanCopyNode)
            {
                // Only the reference is stored; the controller makes the copy at paste time, so
                // changes to the task before pasting are copied too.
                this.clipboardTask = this.SelectedTask;
                this.clipboardIsCut = false;
            }
        }

        public void CutNode()
        {
            if (this.CanCutNode)
            {
                this.clipboardTask = this.SelectedTask;
                this.clipboardIsCut = true;
                // Redraws the node so it gets the scissors mark; the task stays in place until
                // pasted.
                this.UpdateNode(this.ultraTree.ActiveNode);
            }
        }

        /// <summary>Forgets a cut task without moving it.</summary>
        public void UndoCut()
        {
            if (this.clipboardIsCut)
            {
                ProjectTask task = this.clipboardTask;
                // Cleared before the redraw, so UpdateNode no longer adds the mark.
                this.clipboardTask = null;
                this.clipboardIsCut = false;
                UltraTreeNode node = task != null ? this.GetNodeByprojectTaskGuid(task.Guid) : null;
                if (node != null)
                {
                    this.UpdateNode(node);
                }
            }
        }

        /// <summary>Moves the cut task (or a copy of the copied one) behind the selected task.</summary>
        public void PasteNode()
        {
            if (!this.CanPasteNode)
            {
                return;
            }
            if (this.clipboardIsCut)
            {
                // Moving uses up the cut, so the clipboard is emptied; a copied task stays held
                // and can be pasted several times.
                this.controller.MoveTaskInsertAfter(this.clipboardTask, this.SelectedTask);
                this.clipboardTask = null;
                this.clipboardIsCut = false;
            }
            else
            {
                this.controller.CopyTaskInsertAfter(this.clipboardTask, this.SelectedTask);
            }
            // Rebuilds the whole tree so it shows the new position or the new copy.
            this.RefreshTreeNodes();
        }

        /// <summary>
        /// Depth-first, each parent before its children; the caller reads all of it before any node
        /// is cleared.
        /// </summary>
        private IEnumerable<UltraTreeNode> AllNodes(TreeNodesCollection nodes)
        {
            foreach (UltraTreeNode node in nodes)
            {
                yield return node;
                foreach (UltraTreeNode child in this.AllNodes(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        private void AddNode(TreeNodesCollection nodes, ProjectTask task, HashSet<string> expanded)
        {
            // The key is the guid string, which RefreshTreeNodes, GetNodeByprojectTaskGuid and the
            // expanded set all rely on.
            UltraTreeNode node = nodes.Add(task.Guid.ToString(), task.Name);
            node.Tag = task;
            this.UpdateNode(node);
            for (int i = 0; i < task.ChildNodes.Count; i++)
            {
                this.AddNode(node.Nodes, task.ChildNodes[i], expanded);
            }
            // Set after the children exist and while isFilling is true, so restoring state raises
            // no TaskExpansionChanged.
            node.Expanded = expanded.Contains(node.Key);
        }

        private void UpdateColumns()
        {
            // Outside grid view the column set is removed, so the tree shows plain nodes.
            if (this.view != ProjectTaskTreeViewStyle.Grid)
            {
                this.ultraTree.Override.ColumnSet = null;
                return;
            }
            // The column set is created once and kept; later calls only retitle the effort column.
            if (this.ultraTree.Override.ColumnSet == null)
            {
                var columnSet = new UltraTreeColumnSet("Tasks");
                columnSet.Columns.Add("Name", "Vorgang");
                columnSet.Columns.Add("StartDate", "Anfang");
                columnSet.Columns.Add("FinishDate", "Ende");
                columnSet.Columns.Add("Duration", "Dauer");
                columnSet.Columns.Add("Effort", "Aufwand");
                this.ultraTree.Override.ColumnSet = columnSet;
            }
            // ManDay gets one header text, every other unit the other.
            this.ultraTree.Override.ColumnSet.Columns["Effort"].Text = this.effortView == PrimeEffortView.ManDay ? "Aufwand (PT)" : "Aufwand (Std.)";
        }

        /// <summary>Text, cells and color of the task's node.</summary>
        private void UpdateNode(UltraTreeNode node)
        {
            var task = (ProjectTask)node.Tag;
            // The cut task carries a scissors prefix, which also goes into the Name cell below.
            node.Text = (this.clipboardIsCut && task == this.clipboardTask ? "✂ " : string.Empty) + task.Name;
            bool warn = this.showWarnings && task.WarnOverBooked == DefaultableBooleans.True;
            // Color.Empty falls back to the tree's default color, so the red goes away once the
            // warning no longer applies.
            node.Override.NodeAppearance.ForeColor = warn ? Color.Red : Color.Empty;
            if (this.view == ProjectTaskTreeViewStyle.Grid && this.ultraTree.Override.ColumnSet != null)
            {
                node.Cells["Name"].Value = node.Text;
                node.Cells["StartDate"].Value = task.StartDate;
                node.Cells["FinishDate"].Value = task.FinishDate;
                node.Cells["Duration"].Value = task.Duration;
                // ManDay shows EffortManDay, Minute shows Effort, and any other unit, including
                // the default Hour, shows EffortHours.
                node.Cells["Effort"].Value = this.effortView == PrimeEffortView.ManDay ? task.EffortManDay : this.effortView == PrimeEffortView.Minute ? task.Effort : task.EffortHours;
            }
        }

        private void OnControllerTaskChanged(object sender, ProjectTask task)
        {
            try
            {
                // Any structural change rebuilds the whole tree; exceptions go to
                // Globals.HandleException instead of back into the controller.
                this.RefreshTreeNodes();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void OnControllerTaskPropertyChanged(object sender, ProjectTask task, string propertyName)
        {
            try
            {
                // Only the changed task's node is redrawn, whatever property changed; tasks
                // without a node are ignored.
                UltraTreeNode node = task != null ? this.GetNodeByprojectTaskGuid(task.Guid) : null;
                if (node != null)
                {
                    this.UpdateNode(node);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void UltraTreeAfterActivate(object sender, NodeEventArgs e)
        {
            // Activations made by a rebuild are not reported.
            if (this.isFilling)
            {
                return;
            }
            try
            {
                this.EndEdit(true);
                if (this.SelectedTaskChanged != null)
                {
                    this.SelectedTaskChanged(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void OnExpansionChanged(UltraTreeNode node, bool expanded)
        {
            // Skips expansion set during a rebuild and any node without a task in its Tag.
            if (this.isFilling || !(node.Tag is ProjectTask))
            {
                return;
            }
            try
            {
                if (this.TaskExpansionChanged != null)
                {
                    this.TaskExpansionChanged(this, new TaskExpansionChangedEventArgs((ProjectTask)node.Tag, expanded));
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void EditBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                // Enter keeps the new name, Escape discards it; either way focus goes back to the
                // tree.
                this.EndEdit(e.KeyCode == Keys.Enter);
                this.ultraTree.Focus();
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// HideSelection off keeps the active node highlighted while the edit box has focus; the
        /// edit box is docked at the top and starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraTree = new UltraTree();
            this.editBox = new TextBox();
            ((ISupportInitialize)(this.ultraTree)).BeginInit();
            this.SuspendLayout();
            this.editBox.Dock = DockStyle.Top;
            this.editBox.Name = "editBox";
            this.editBox.Visible = false;
            this.ultraTree.Dock = DockStyle.Fill;
            this.ultraTree.HideSelection = false;
            this.ultraTree.Name = "ultraTree";
            this.ultraTree.TabIndex = 0;
            this.Controls.Add(this.ultraTree);
            this.Controls.Add(this.editBox);
            this.Name = "ProjectTasksTree";
            this.Size = new Size(300, 400);
            ((ISupportInitialize)(this.ultraTree)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
