/*
 * Holds the ordered children of one node, or the tree's root nodes when owner is null, and keeps
 * each item's Index, Level and Parent matched to its place. Public Add and Insert also register
 * the item and all its descendants in the tree's key lookup and notify the owner. AddInternal and
 * InsertInternal, used while building the tree, skip that registration. Each change that shifts
 * items renumbers Index values and then has the tree recompute depth-first positions. RemoveAt
 * deletes the node through the tree, while RemoveAtInternal only detaches it.
 */
using System;
using System.Collections.Generic;

namespace Prime.Common
{
    public class SortedTreeNodeList<TKey, TValue>
        where TValue : SortedTreeNode<TKey, TValue>
        where TKey : struct
    {
        /// <summary>
        /// Backing store whose order defines each item's Index.
        /// </summary>
        private readonly List<TValue> list;
        /// <summary>
        /// Null for the root list of a tree.
        /// </summary>
        private readonly TValue owner;
        /// <summary>
        /// May be null; every tree call below is guarded, except those in Clear and RemoveAt.
        /// </summary>
        private readonly SortedTree<TKey, TValue> tree;

        protected internal SortedTreeNodeList(TValue owner, SortedTree<TKey, TValue> tree)
        {
            this.owner = owner;
            this.tree = tree;
            list = new List<TValue>();
        }

        public int Count
        {
            get
            {
                return list.Count;
            }
        }

        #region Properties

        private int ChildLevel
        {
            get
            {
                // Roots get level 0, and children of a node at level 2 get level 3.
                return owner == null ? 0 : owner.Level + 1;
            }
        }

        public TValue this[int index]
        {
            get
            {
                return list[index];
            }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Only Add consults the owner's CanAddChild; Insert and the internal variants do not.
        /// </summary>
        public void Add(TValue item)
        {
            if(!CanInsert(item))
                throw new InvalidOperationException("Child insert not allowed");

            // Registers the key before appending, so a duplicate key makes SortedList.Add throw
            // while this list is still unchanged.
            AddToTreeList(item);
            list.Add(item);

            // Setting Level here cascades to the item's existing descendants through the Level
            // setter.
            SetItemProperties(item, list.Count - 1);
            UpdateChildIndexes();

            if(owner != null)
                owner.OnChildAdded(item);
        }

        public bool Contains(TValue item)
        {
            return list.Contains(item);
        }

        public void CopyTo(TValue[] array, int arrayIndex)
        {
            list.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Performs no CanAddChild check. An index equal to Count appends the item.
        /// </summary>
        public void Insert(int index, TValue item)
        {
            AddToTreeList(item);
            list.Insert(index, item);
            SetItemProperties(item, index);
            UpdateChildIndexes();

            if(owner != null)
                owner.OnChildAdded(item);
        }

        /// <summary>
        /// "Down" here means toward index 0, so index 2 swaps with 1 and index 0 is left as is.
        /// </summary>
        public void MoveItemDown(int index)
        {
            if(index > 0)
                SwapItems(index, index - 1);
        }

        /// <summary>
        /// Moves toward the end; the last item is left as is.
        /// </summary>
        public void MoveItemUp(int index)
        {
            if(index < list.Count - 1)
                SwapItems(index, index + 1);
        }

        /// <summary>
        /// The two nodes trade Position values as well, then the tree's positions are
        /// recalculated so descendants follow their moved parents.
        /// </summary>
        public void SwapItems(int index1, int index2)
        {
            if(index1 == index2)
                return;

            TValue node1 = list[index1];
            TValue node2 = list[index2];

            list[index2] = node1;
            list[index1] = node2;

            node1.Index = index2;
            node2.Index = index1;

            // When a tree is present, RecalcPositions renumbers everything from the new list
            // order, so this exchange of Position values only persists for a list without a tree.
            int node1Pos = node1.Position;
            node1.Position = node2.Position;
            node2.Position = node1Pos;
            if(tree != null)
                tree.RecalcPositions();

            // Callbacks run after Index and Position have both settled.
            node1.OnIndexChanged();
            node2.OnIndexChanged();
        }

        /// <summary>
        /// Returns the backing list itself, so direct changes to it skip the Index, Level and
        /// Position upkeep done here.
        /// </summary>
        public List<TValue> Getlist()
        {
            return list;
        }
        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Used during tree building: it skips tree registration, CanAddChild and OnChildAdded.
        /// </summary>
        internal void AddInternal(TValue item)
        {
            list.Add(item);
            SetItemProperties(item, list.Count - 1);
            UpdateChildIndexes();
        }

        /// <summary>
        /// Clears depth-first, so grandchildren reach DeleteNodes before their parents. It does not
        /// call OnChildRemoved.
        /// </summary>
        internal void Clear()
        {
            foreach(TValue item in list)
            {
                if(item.ChildNodes.Count > 0)
                    item.ChildNodes.Clear();
            }
            // Removes every item's key from the tree and records the persisted ones as deleted.
            tree.DeleteNodes(list);
            list.Clear();
        }

        /// <summary>
        /// Like Insert without tree registration, but it still notifies the owner.
        /// </summary>
        internal void InsertInternal(int index, TValue item)
        {
            list.Insert(index, item);
            SetItemProperties(item, index);
            UpdateChildIndexes();

            if(owner != null)
                owner.OnChildAdded(item);
        }

        /// <summary>
        /// Deletes only this node from the tree lookup; its descendants stay registered unless its
        /// ChildNodes were cleared first, as Delete does.
        /// </summary>
        internal void RemoveAt(int index)
        {
            // Kept so the owner can be told which item went away after the list has changed.
            TValue item = list[index];

            tree.DeleteNode(list[index]);
            list.RemoveAt(index);

            UpdateChildIndexes();

            if(owner != null)
                owner.OnChildRemoved(item);
        }

        /// <summary>
        /// Detaches the item without touching the tree lookup or DeletedNodes.
        /// </summary>
        internal void RemoveAtInternal(int index)
        {
            TValue item = list[index];

            list.RemoveAt(index);

            UpdateChildIndexes();

            if(owner != null)
                owner.OnChildRemoved(item);
        }

        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// Recurses so a subtree added as one item has every descendant key registered. It does
        /// nothing when there is no tree.
        /// </summary>
        private void AddToTreeList(TValue item)
        {
            if(tree != null)
            {
                tree.List.Add(item.Key, item);
                for(int i = 0; i < item.ChildNodes.Count; i++)
                    AddToTreeList(item.ChildNodes[i]);
            }
        }

        private bool CanInsert(TValue item)
        {
            // The root list, which has no owner, accepts every item.
            return owner == null || owner.CanAddChild(item);
        }

        private void SetItemProperties(TValue item, int index)
        {
            item.Index = index;
            item.Level = ChildLevel;
            // Setting Parent also rewrites the item's ParentKey, so the key follows the list the
            // item sits in.
            item.Parent = owner;
        }

        /// <summary>
        /// Renumbers all indexes from zero, because one insert or removal shifts every later
        /// sibling.
        /// </summary>
        private void UpdateChildIndexes()
        {
            for(int i = 0; i < list.Count; i++)
                list[i].Index = i;
            if(tree != null)
                tree.RecalcPositions();
        }

        #endregion Private Methods
    }
}
