/*
 * Builds a hierarchy from a flat list of nodes that each carry a key, a parent key and a position.
 * It keeps the hierarchy, a key-ordered lookup of all nodes, and a list of removed persisted nodes
 * in step. Construction sorts the input by Position, indexes every node by key, attaches each node
 * to the root list or to its parent's ChildNodes, and renumbers positions depth-first.
 * SortedTreeNodeList calls back into this tree to register added nodes and to delete removed ones,
 * so List and DeletedNodes are shared state across the whole hierarchy.
 */
using System;
using System.Collections.Generic;
using Prime.Entities;

namespace Prime.Common
{
    public class SortedTree<TKey, TValue>
        where TValue : SortedTreeNode<TKey, TValue>
        where TKey : struct
    {
        #region Constructors

        /// <summary>
        /// Sorts the input by Position first, so siblings are attached in their stored order.
        /// </summary>
        public SortedTree(List<TValue> list)
        {
            InitTree(list, true);
        }

        /// <summary>
        /// Leaves the tree empty so a derived class can fill List itself and then build the
        /// hierarchy through ProcessList().
        /// </summary>
        protected SortedTree()
        {
            List = new SortedList<TKey, TValue>();
            RootNodes = new SortedTreeNodeList<TKey, TValue>(null, this);
            DeletedNodes = new List<TValue>();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gibt den Baum mit sämtlichen Wurzelknoten zurück.
        /// </summary>
        public SortedTreeNodeList<TKey, TValue> RootNodes { get; protected set; }

        /// <summary>
        /// Gelöschte Knoten.
        /// </summary>
        protected internal List<TValue> DeletedNodes { get; set; }

        /// <summary>
        /// Gibt nur die Knoten als lineare Liste zurück.
        /// </summary>
        protected internal SortedList<TKey, TValue> List { get; protected set; }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Laufen ab der Wurzel die Tiefe der Liste ab und
        /// versieht entsprechend die Position.
        /// </summary>
        public void RecalcPositions()
        {
            // Numbers nodes depth-first in pre-order. For roots A (children B, C) and D, the
            // result is A=0, B=1, C=2, D=3.
            int pos = 0;
            for(int i = 0; i < RootNodes.Count; i++)
                RootNodes[i].SetPosition(ref pos);
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Löscht einen Treeknoten.
        /// </summary>
        /// <param name="node">Zu löschender Knoten</param>
        protected internal void DeleteNode(TValue node)
        {
            // Nodes still in state New are simply dropped. Persisted ones are marked deleted and
            // kept in DeletedNodes.
            if(node.State != EntityState.New)
            {
                node.MarkAsDeleted();
                DeletedNodes.Add(node);
            }
            // Only the key lookup changes here; the caller removes the node from its sibling list.
            List.Remove(node.Key);
        }

        protected internal void DeleteNodes(List<TValue> nodes)
        {
            for(int i = 0; i < nodes.Count; i++)
                DeleteNode(nodes[i]);
        }

        /// <summary>
        /// Initialisiert den Baum
        /// </summary>
        /// <param name="list">Einträge für den Baum</param>
        /// <param name="sort">Einträge nach Position sortieren</param>
        protected void InitTree(List<TValue> list, bool sort)
        {
            List = new SortedList<TKey, TValue>(list.Count);
            RootNodes = new SortedTreeNodeList<TKey, TValue>(null, this);
            DeletedNodes = new List<TValue>();

            if(sort)
            {
                Comparison<TValue> comp = new Comparison<TValue>(SortCompare);
                list.Sort(comp);
            }

            // SortedList.Add throws on a duplicate key, so every node key in the input must be
            // unique.
            for(int i = 0; i < list.Count; i++)
                List.Add(list[i].Key, list[i]);

            // Passes the Position-sorted input rather than List.Values, which are in key order, so
            // siblings keep their stored sequence.
            ProcessList(list);
        }

        /// <summary>
        /// Builds from List.Values, which are in key order, so siblings are attached by key rather
        /// than by Position.
        /// </summary>
        protected void ProcessList()
        {
            IList<TValue> orders = List.Values;

            ProcessList(orders);
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// A node's parent only has to be present in List, not earlier in the input. If a child is
        /// attached before its parent is placed, its Level is corrected when the parent's Level is
        /// later set.
        /// </summary>
        protected void ProcessList(IList<TValue> list)
        {
            for(int i = 0; i < list.Count; i++)
            {
                // Wurzelebene?
                if(!list[i].ParentKey.HasValue)
                    RootNodes.AddInternal(list[i]);
                else
                {
                    // Throws KeyNotFoundException when a ParentKey names a node that is not in
                    // List.
                    TValue parent = List[(TKey)list[i].ParentKey];
                    parent.ChildNodes.AddInternal(list[i]);
                    // Setting Parent also rewrites ParentKey from the parent's Key.
                    list[i].Parent = parent;
                }
            }
            RecalcPositions();
        }

        /// <summary>
        /// Ascending by Position, used only by InitTree when sort is true.
        /// </summary>
        protected int SortCompare(TValue item1, TValue item2)
        {
            return item1.Position.CompareTo(item2.Position);
        }

        #endregion Private Methods
    }
}
