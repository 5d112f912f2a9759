/*
 * A user control that wraps an Infragistics UltraTree and shows a list of IHierarchyUnit roots as
 * nodes built recursively, with each node's Tag holding its unit. Callers set DataSource and then
 * call DataBind, which adds the nodes and expands them all. Save hands that same list to the
 * assigned ITreeController and shows its error message on failure. Activating a node raises
 * SelectedHierarchyUnitChanged both on this control and through the static PrimeFormEvents, and
 * checking a node raises AfterCheck. Virtual hooks let subclasses change captions, check states
 * and check handling, and the Refresh methods reapply SetNodeProperties to nodes that already
 * exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Prime.Client.Controller;
using Prime.Entities;

namespace Prime.Client.Controls
{
    /// <summary>
    /// Wrapper for UltraTree, recursively adds child nodes
    /// </summary>
    public class TreeControlEx : UserControl
    {
        /// <summary>
        /// Used only by Save, so TreeController must be assigned before Save is called.
        /// </summary>
        [Browsable(false)]
        private ITreeController controller;

        private IContainer components;

        private UltraTree ultraTree;

        /// <summary>
        /// Starts empty, so DataBind on a fresh control adds nothing. The setter replaces the
        /// reference rather than copying the list.
        /// </summary>
        private List<IHierarchyUnit> dataSource = new List<IHierarchyUnit>();

        public TreeControlEx()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent, because ultraTree is created there.
            ultraTree.AfterActivate += OnUltraTree_AfterActivate;
            ultraTree.AfterCheck += AfterNodeCheck;
            ultraTree.BeforeCheck += BeforeNodeCheck;
        }

        public event AfterNodeChangedEventHandler AfterCheck;

        public event PrimeFormEvents.SelectedHierarchyUnitChangedHandler SelectedHierarchyUnitChanged;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<IHierarchyUnit> DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        public bool HideSelection
        {
            get { return ultraTree.HideSelection; }
            set { ultraTree.HideSelection = value; }
        }

        public NodeStyle NodeStyle
        {
            get { return ultraTree.Override.NodeStyle; }
            set { ultraTree.Override.NodeStyle = value; }
        }

        [Browsable(false)]
        public TreeNodesCollection Nodes
        {
            get { return ultraTree.Nodes; }
        }

        [Browsable(false)]
        public SelectedNodesCollection SelectedNodes
        {
            get { return ultraTree.SelectedNodes; }
        }

        /// <summary>
        /// Null when nothing is selected. With several nodes selected, only the first one's unit is
        /// returned. The cast relies on tags set by SetNodeProperties.
        /// </summary>
        public IHierarchyUnit SelectedUnit
        {
            get
            {
                if (ultraTree.SelectedNodes.Count <= 0)
                {
                    return null;
                }

                return (IHierarchyUnit)ultraTree.SelectedNodes[0].Tag;
            }
        }

        public ITreeController TreeController
        {
            get { return controller; }
            set { controller = value; }
        }

        /// <summary>
        /// Existing nodes are not cleared first, so each call appends another copy of the roots.
        /// </summary>
        public void DataBind()
        {
            //Daten landen auf jeden Fall dann im DataSource Property
            foreach (IHierarchyUnit hierarchyUnit in dataSource)
            {
                ultraTree.Nodes.Add(CreateTreeNode(hierarchyUnit));
            }

            ultraTree.ExpandAll();
        }

        /// <summary>
        /// Returns the controller's Result. When it is false, the ErrorMessage is shown in a
        /// message box owned by this control before returning.
        /// </summary>
        public bool Save()
        {
            DetailedBooleanResult savedOk = controller.SaveUnitList(DataSource);
            if (!savedOk.Result)
            {
                MessageBox.Show(this, savedOk.ErrorMessage);
            }

            return savedOk.Result;
        }

        /// <summary>
        /// Subclasses that override this without calling the base method stop AfterCheck from being
        /// raised.
        /// </summary>
        protected virtual void AfterNodeCheck(object sender, NodeEventArgs e)
        {
            RaiseAfterCheck(e);
        }

        protected virtual void BeforeNodeCheck(object sender, BeforeCheckEventArgs e)
        {
        }

        /// <summary>
        /// Erzeugt rekursiv eine TreeNode für eine IHierarchyUnit
        /// </summary>
        /// <param name="hierarchyUnit"></param>
        /// <returns></returns>
        protected virtual UltraTreeNode CreateTreeNode(IHierarchyUnit hierarchyUnit)
        {
            var node = new UltraTreeNode();

            SetNodeProperties(hierarchyUnit, node);

            if (hierarchyUnit.HasChild)
            {
                int count = hierarchyUnit.ChildCount;
                for (int i = 0; i < count; i++)
                {
                    node.Nodes.Add(CreateTreeNode(hierarchyUnit.GetChild(i)));
                }
            }

            return node;
        }

        /// <summary>
        /// Gibt den CheckState für die entsprechende Unit,
        /// nach Berechnung z.B. anhand einer config list,
        /// zurück
        /// </summary>
        protected virtual CheckState GetCheckState(IHierarchyUnit hierarchyUnit)
        {
            return CheckState.Unchecked;
        }

        /// <summary>
        /// Liest die Gruppendaten von der Quelle und gibt sie in den
        /// entsprechenden TreeNode weiter.
        /// Wird rekursiv für die gesamte Struktur ausgeführt
        /// </summary>
        protected void RefreshChilds(UltraTreeNode node)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                var childNode = node.Nodes[i];
                SetNodeProperties((IHierarchyUnit)childNode.Tag, childNode);
                RefreshChilds(childNode);
            }
        }

        /// <summary>
        /// Order is the node itself, then its descendants, then its ancestors.
        /// </summary>
        protected void RefreshNode(UltraTreeNode node, bool refreshParents, bool refreshChilds)
        {
            // Diesen Tree Knoten updaten
            SetNodeProperties((IHierarchyUnit)node.Tag, node);

            if (refreshChilds)
            {
                RefreshChilds(node);
            }

            if (refreshParents)
            {
                RefreshParents(node);
            }
        }

        /// <summary>
        /// Liest die Gruppendaten von der Quelle und gibt sie in den
        /// entsprechenden TreeNode weiter.
        /// Wird rekursiv für alle Parent Knoten ausgeführt
        /// </summary>
        protected void RefreshParents(UltraTreeNode node)
        {
            // Jetzt die Eltern-Knoten updaten
            UltraTreeNode parent = node.Parent;

            while (parent != null)
            {
                SetNodeProperties((IHierarchyUnit)parent.Tag, parent);
                parent = parent.Parent;
            }
        }

        /// <summary>
        /// Setzt die Eigenschaften eines Nodes
        /// </summary>
        /// <param name="hierarchyUnit"></param>
        /// <param name="node"></param>
        protected virtual void SetNodeProperties(IHierarchyUnit hierarchyUnit, UltraTreeNode node)
        {
            node.Text = hierarchyUnit.GetUnitCaption();
            node.Tag = hierarchyUnit;
            node.CheckedState = GetCheckState(hierarchyUnit);
        }

        /// <summary>
        /// Gets called after the node activation has changed.
        /// </summary>
        private void OnUltraTree_AfterActivate(object sender, NodeEventArgs e)
        {
            RaiseSelectedHierarchyUnitChanged((IHierarchyUnit)e.TreeNode.Tag);
        }

        private void RaiseAfterCheck(NodeEventArgs e)
        {
            if (AfterCheck != null)
            {
                AfterCheck(this, e);
            }
        }

        /// <summary>
        /// Local subscribers are notified first, and then the static PrimeFormEvents is raised, so
        /// other listeners learn of the change even when this control has no subscriber.
        /// </summary>
        private void RaiseSelectedHierarchyUnitChanged(IHierarchyUnit unit)
        {
            if (SelectedHierarchyUnitChanged != null)
            {
                SelectedHierarchyUnitChanged(unit);
            }

            PrimeFormEvents.RaiseSelectedHierarchyUnitChanged(unit);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// HideSelection false keeps the selected node highlighted when the tree loses focus.
        /// </summary>
        private void InitializeComponent()
        {
            UltraTreeColumnSet ultraTreeColumnSet1 = new UltraTreeColumnSet();
            ultraTree = new UltraTree();
            ((System.ComponentModel.ISupportInitialize)(ultraTree)).BeginInit();
            SuspendLayout();
            // 
            // ultraTree
            // 
            ultraTree.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            ultraTree.Dock = DockStyle.Fill;
            ultraTree.HideSelection = false;
            ultraTree.Location = new System.Drawing.Point(0, 0);
            ultraTree.Name = "ultraTree";
            ultraTree.Size = new System.Drawing.Size(143, 136);
            ultraTree.TabIndex = 0;
            // 
            // TreeControlEx
            // 
            Controls.Add(ultraTree);
            Name = "TreeControlEx";
            Size = new System.Drawing.Size(143, 136);
            ((System.ComponentModel.ISupportInitialize)(ultraTree)).EndInit();
            ResumeLayout(false);
        }
    }
}
