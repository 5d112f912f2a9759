/*
 * Extension helpers for Infragistics UltraTree controls that walk node collections recursively to
 * set expansion and check states, derive a parent's check state from its children, collect checked
 * tags, snapshot and restore node states by key, filter by visibility, find the first or last
 * visible node, and measure the height the visible rows occupy. Bulk mutators wrap their recursive
 * internal worker in the control's update context so that many node changes happen inside one
 * block. Snapshots from GetNodeStates are keyed by node Key and are meant to be fed back into
 * RestoreNodeStates after the tree is rebuilt.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinTree;

namespace Prime.Client.Controls.Extensions
{
    /// <summary>
    /// Stateless helpers that only read or write properties of the nodes and tree passed in.
    /// </summary>
    public static class UltraTreeExtensions
    {
        public static void SetNodesExpansion(this TreeNodesCollection nodesCollection, bool expanded,
                 bool recursiv = true)
        {
            // The using block disposes the update context even if a node setter throws, so the
            // tree is not left inside the block.
            using (nodesCollection.Control.BeginUpdateContext())
            {
                SetNodesExpansionInternal(nodesCollection, expanded, recursiv);
            }
        }

        private static void SetNodesExpansionInternal(TreeNodesCollection nodesCollection, bool expanded,
            bool recursiv)
        {
            // With recursiv false only the direct members of the collection change and deeper
            // nodes keep their Expanded value.
            foreach (UltraTreeNode node in nodesCollection)
            {
                node.Expanded = expanded;
                if (recursiv)
                {
                    // Passes true explicitly because this branch is only reached when recursion
                    // was requested.
                    SetNodesExpansionInternal(node.Nodes, expanded, true);
                }
            }
        }

        public static void SetNodesCheckStateRecursiv(this TreeNodesCollection nodesCollection,
            System.Windows.Forms.CheckState checkState, bool recursiv = true)
        {
            // Same pattern as SetNodesExpansion: one update context around the whole recursive
            // walk.
            using (nodesCollection.Control.BeginUpdateContext())
            {
                SetNodesCheckStateInternal(nodesCollection, checkState, recursiv);
            }
        }

        private static void SetNodesCheckStateInternal(TreeNodesCollection nodesCollection,
            System.Windows.Forms.CheckState checkState, bool recursiv)
        {
            foreach (UltraTreeNode node in nodesCollection)
            {
                // Each node, parent or child, gets the same state; no parent-from-children
                // derivation happens here.
                node.CheckedState = checkState;
                if (recursiv)
                {
                    SetNodesCheckStateInternal(node.Nodes, checkState, true);
                }
            }
        }

        /// <summary>
        /// Setzt den <see cref="UltraTreeNode.CheckedState" /> eines Knoten von allen untergeordneten Knoten das ihr Zustand einheitlich ist.
        /// Bei Einheitlichkeit wird <see cref="UltraTreeNode.CheckedState" /> von allen untergeordneten Knoten übernommen ansonsten wird
        /// <see cref="UltraTreeNode.CheckedState" /> auf Indeterminate gesetzt.
        /// Dies Aktion erfolgt Rekursiv für alle Knoten des Baums.
        /// </summary>
        /// <param name="ultraTree">TreeView in dem die Aktion ausgeführt wird.</param>
        public static void ApplyTreeNodeCheckStateFromChilds(UltraTree ultraTree)
        {
            // Each root is processed with children first and no upward propagation, because roots
            // have no parent.
            foreach (UltraTreeNode node in ultraTree.Nodes)
            {
                ApplyTreeNodeCheckStateFromChilds(node, false, true);
            }
        }

        /// <summary>
        /// Setzt den <see cref="UltraTreeNode.CheckedState" /> eines Knoten von allen untergeordneten Knoten das ihr Zustand einheitlich ist.
        /// Bei Einheitlichkeit wird <see cref="UltraTreeNode.CheckedState" /> von allen untergeordneten Knoten übernommen ansonsten wird
        /// <see cref="UltraTreeNode.CheckedState" /> auf Indeterminate gesetzt.
        /// Dies Aktion erfolgt Rekursiv für alle übergeordneten Knoten.
        /// </summary>
        /// <param name="treeNode">Knoten für das der <see cref="UltraTreeNode.CheckedState" /> geprüft wird.</param>
        /// <param name="updateParents">true wenn die übergeordneten Knoten rekursiv aktualisiert werden sollen ansonsten false</param>
        /// <param name="updateChilds">true wenn die untergeordneten Knoten rekursiv aktualisiert werden sollen ansonsten false</param>
        public static void ApplyTreeNodeCheckStateFromChilds(UltraTreeNode treeNode, bool updateParents, bool updateChilds)
        {
            // A leaf has nothing to derive from, so its own CheckedState is kept as is.
            if (treeNode.Nodes.Count == 0)
            {
                return;
            }

            if (updateChilds)
            {
                // Post-order: children are settled before this node reads their states, so a
                // grandchild change is reflected at this level in the same pass.
                foreach (UltraTreeNode childTreeNode in treeNode.Nodes)
                {
                    ApplyTreeNodeCheckStateFromChilds(childTreeNode, false, true);
                }
            }

            // Starts from the first child and drops to Indeterminate at the first mismatch.
            // Example: Checked, Checked, Unchecked gives Indeterminate; three Checked children
            // give Checked.
            var checkState = treeNode.Nodes[0].CheckedState;
            for (var i = 1; i < treeNode.Nodes.Count; ++i)
            {
                if (treeNode.Nodes[i].CheckedState == checkState)
                {
                    continue;
                }

                checkState = System.Windows.Forms.CheckState.Indeterminate;
                break;
            }

            // Returning when nothing changes also stops the walk upward, since an unchanged node
            // cannot alter its parent's result.
            if (treeNode.CheckedState == checkState)
            {
                return;
            }

            treeNode.CheckedState = checkState;
            if (updateParents && treeNode.Parent != null)
            {
                // Walks upward with updateChilds false, so siblings are not recomputed; each
                // ancestor only re-reads its direct children.
                ApplyTreeNodeCheckStateFromChilds(treeNode.Parent, true, false);
            }
        }

        public static IList<T> GetCheckedNodeTags<T>(this UltraTree ultraTree)
        {
            var selectedNodes = new List<T>();
            // Depth-first pre-order, so tags come out in the order the nodes appear in the tree.
            GetCheckedNodeTags<T>(selectedNodes, ultraTree.Nodes);
            return selectedNodes;
        }

        private static void GetCheckedNodeTags<T>(List<T> selectedNodes,
            TreeNodesCollection nodeCollection)
        {
            foreach (UltraTreeNode treeNode in nodeCollection)
            {
                // The type test is exact: a Tag whose runtime type is a subclass of T, or a
                // different type assignable to T, is not collected.
                if (treeNode.CheckedState == System.Windows.Forms.CheckState.Checked
                    && treeNode.Tag != null
                    && treeNode.Tag.GetType() == typeof(T))
                {
                    selectedNodes.Add((T) treeNode.Tag);
                }
                // Descends whether or not this node matched, so checked nodes under an unchecked
                // parent are still found.
                GetCheckedNodeTags<T>(selectedNodes, treeNode.Nodes);
            }
        }

        public static IDictionary<string, UltraTreeNodeState> GetNodeStates(this UltraTree ultraTree)
        {
            var dict = new Dictionary<string, UltraTreeNodeState>();
            GetNodeStatesInternal(dict, ultraTree.Nodes);
            return dict;
        }

        private static void GetNodeStatesInternal(IDictionary<string, UltraTreeNodeState> dict,
            TreeNodesCollection nodeCollection)
        {
            foreach (UltraTreeNode treeNode in nodeCollection)
            {
                // A node without a Key is skipped together with its whole subtree, because the
                // recursion below is never reached for it.
                if (String.IsNullOrEmpty(treeNode.Key))
                {
                    continue;
                }

                var state = new UltraTreeNodeState(treeNode);
                // Dictionary.Add throws ArgumentException if two nodes share a Key.
                dict.Add(treeNode.Key, state);
                GetNodeStatesInternal(dict, treeNode.Nodes);
            }
        }

        public static void RestoreNodeStates(this UltraTree ultraTree, IDictionary<string, UltraTreeNodeState> dict)
        {
            // Entries whose Key no longer exists in the tree are ignored. If several entries have
            // IsActive set, the last one enumerated ends up as ActiveNode.
            foreach (var pair in dict)
            {
                var node = ultraTree.GetNodeByKey(pair.Key);
                if (node == null)
                {
                    continue;
                }
                // CheckedState, Expanded and Selected are assigned directly, with no update
                // context around the loop.
                node.CheckedState = pair.Value.CheckState;
                node.Expanded = pair.Value.Expaned;
                node.Selected = pair.Value.IsSelected;
                if (pair.Value.IsActive)
                {
                    ultraTree.ActiveNode = node;
                }
            }
        }

        public static void FilterNodes(this UltraTree tree, Func<UltraTreeNode, bool> filterFunction)
        {
            using (tree.BeginUpdateContext())
            {
                FilterNodes(tree.Nodes, filterFunction);
            }
        }

        /// <summary>
        /// Returns true if any node in the collection ended up visible, which lets the caller
        /// decide its own visibility.
        /// </summary>
        public static bool FilterNodes(TreeNodesCollection nodesCollection, Func<UltraTreeNode, bool> filterFunction)
        {
            var atLeastOneNodeVisible = false;
            foreach (UltraTreeNode node in nodesCollection)
            {
                if (node.Nodes.Count == 0)
                {
                    // Only leaves are judged by filterFunction; a parent's own data never decides
                    // its visibility.
                    node.Visible = filterFunction(node);
                }
                else
                {
                    // A parent is visible exactly when at least one descendant leaf passed, and it
                    // is expanded so those matches are shown. Example: a parent with leaves A
                    // (pass) and B (fail) stays visible and expanded, A visible, B hidden.
                    node.Visible = FilterNodes(node.Nodes, filterFunction);
                    node.Expanded = node.Visible;
                }
                if (node.Visible)
                {
                    atLeastOneNodeVisible = true;
                }
            }
            return atLeastOneNodeVisible;
        }

        public static void FilterNodes<T>(this UltraTree tree, Func<T, bool> filterFunction)
            where T : class
        {
            using (tree.BeginUpdateContext())
            {
                FilterNodes(tree.Nodes, filterFunction);
            }
        }

        public static void FilterNodes<T>(TreeNodesCollection nodesCollection, Func<T, bool> filterFunction)
            where T : class
        {
            foreach (UltraTreeNode node in nodesCollection)
            {
                // Each root returns a bool, but the results are not combined here.
                FilterNode(node, filterFunction);
            }
        }

        private static bool FilterNode<T>(UltraTreeNode node, Func<T, bool> filterFunction)
            where T : class
        {
            // A node whose Tag is a T is decided by the filter alone, and its children are not
            // visited, so they keep whatever Visible value they had.
            if (node.Tag is T nodeTag)
            {
                node.Visible = filterFunction(nodeTag);
                return node.Visible;
            }
            // A node whose Tag is not a T is shown only if some descendant is shown; a non-T node
            // with no children is therefore hidden.
            var atLeastOneNodeVisible = false;
            foreach (UltraTreeNode childNode in node.Nodes)
            {
                if (FilterNode(childNode, filterFunction))
                {
                    atLeastOneNodeVisible = true;
                }
            }
            node.Visible = atLeastOneNodeVisible;
            // Expanded follows visibility only for these container nodes; nodes judged by the
            // filter keep their Expanded value.
            node.Expanded = atLeastOneNodeVisible;
            return atLeastOneNodeVisible;
        }

        public static void ClearFilter(this UltraTree tree)
        {
            using (tree.BeginUpdateContext())
            {
                ClearFilter(tree.Nodes);
            }
        }

        public static void ClearFilter(TreeNodesCollection nodesCollection)
        {
            foreach (UltraTreeNode node in nodesCollection)
            {
                // Only Visible is reset; Expanded values set by filtering are left as they are.
                node.Visible = true;
                ClearFilter(node.Nodes);
            }
        }

        public static UltraTreeNode GetFirstVisibleNode<T>(this UltraTree tree)
            where T : class
        {
            return GetFirstVisibleNode<T>(tree.Nodes);
        }

        public static UltraTreeNode GetFirstVisibleNode<T>(TreeNodesCollection nodeCollection)
            where T : class
        {
            // Depth-first pre-order over visible nodes only; a hidden node's subtree is skipped
            // entirely, while collapsed but visible nodes are still searched.
            foreach (UltraTreeNode node in nodeCollection)
            {
                if (!node.Visible)
                {
                    continue;
                }
                if (node.Tag is T)
                {
                    return node;
                }
                var child = GetFirstVisibleNode<T>(node.Nodes);
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }

        public static UltraTreeNode GetLastVisibleNode(this UltraTree tree)
        {
            // Descends into expanded nodes, so the result is the deepest last visible row rather
            // than the last visible root.
            return tree.Nodes.GetLastVisibleNodeOrChildNode();
        }

        public static UltraTreeNode GetLastVisibleNode(this TreeNodesCollection nodesCollection)
        {
            // Scans only this collection from the end and never looks at child nodes.
            for (var i = nodesCollection.Count - 1; i >= 0; i--)
            {
                if (nodesCollection[i].Visible)
                {
                    return nodesCollection[i];
                }
            }
            return null;
        }

        public static UltraTreeNode GetLastVisibleNodeOrChildNode(this TreeNodesCollection nodesCollection)
        {
            if (nodesCollection.Count == 0)
            {
                return null;
            }
            for (var i = nodesCollection.Count - 1; i >= 0; i--)
            {
                var node = nodesCollection[i];
                if (!node.Visible)
                {
                    continue;
                }
                // Collapsed nodes are not descended into because their children are not on screen.
                if (node.Expanded && node.Nodes.Count > 0)
                {
                    var child = node.Nodes.GetLastVisibleNodeOrChildNode();
                    // If every child is hidden, the expanded node itself counts as the last
                    // visible row.
                    if (child != null)
                    {
                        return child;
                    }
                }
                return node;
            }
            return null;
        }

        public static Int32 CalculateTreeHeight(this UltraTree tree)
        {
            // Example: last visible row bottom at 180 and a 17 px horizontal scrollbar give 180 +
            // 17 + 4 = 201.
            var height = tree.Nodes.CalculateTreeNodeCollectionHeight();
            var scrollBarUiElement = tree.GetScrollBarUiElement(System.Windows.Forms.Orientation.Horizontal);
            var scrollbarHeight = scrollBarUiElement != null ? scrollBarUiElement.Rect.Height : 0;
            return height + scrollbarHeight + 4; // Add 2 px as before and after padding
        }

        public static Int32 CalculateTreeNodeCollectionHeight(this TreeNodesCollection nodesCollection)
        {
            // Uses the bottom edge of the last visible row; an empty or fully hidden tree yields
            // 0.
            var lastNode = nodesCollection.GetLastVisibleNodeOrChildNode();
            if (lastNode != null)
            {
                return lastNode.Bounds.Bottom;
            }
            return 0;
        }

        public static ScrollBarUIElement GetScrollBarUiElement(this UltraTree tree, System.Windows.Forms.Orientation orientation)
        {
            var uiElement = tree.UIElement;
            if (uiElement == null)
            {
                // Without a UI element there is nothing to search, so null is returned instead of
                // throwing.
                return null;
            }
            uiElement.VerifyChildElements(); // Attention uiElement.ChildElements can be null if this isn't called
            // Searches the descendants for a ScrollBarUIElement, passing the orientation as
            // context; the as cast yields null when none is found.
            return uiElement.GetDescendant(typeof(ScrollBarUIElement), orientation) as ScrollBarUIElement;
        }
    }

    /// <summary>
    /// A snapshot of four per-node flags, created from a live node by GetNodeStates and applied
    /// back by RestoreNodeStates.
    /// </summary>
    public class UltraTreeNodeState
    {
        public UltraTreeNodeState() { }

        public UltraTreeNodeState(UltraTreeNode node)
        {
            // Values are copied once; later changes to the node do not update this snapshot.
            CheckState = node.CheckedState;
            Expaned = node.Expanded;
            IsActive = node.IsActive;
            IsSelected = node.Selected;
        }

        public System.Windows.Forms.CheckState CheckState { get; set; }

        public Boolean Expaned { get; set; }

        public Boolean IsActive { get; set; }

        public Boolean IsSelected { get; set; }
    }
}
