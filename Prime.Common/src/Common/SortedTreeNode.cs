using System;
using System.Collections.Generic;
using Prime.Entities;

namespace Prime.Common
{
    /// <summary>
    /// Stellt einen Knoten in einem sortierten Baum (ähnlich der <see cref = "TreeNode" />
    /// Klasse) dar.
    /// </summary>
    /// <typeparam name="TKey">Typ des Knotenkey</typeparam>
    /// <typeparam name="TValue">Typ der Knoten Klasse</typeparam>
    public abstract class SortedTreeNode<TKey, TValue> : EntityBase
        where TValue : SortedTreeNode<TKey, TValue>
        where TKey : struct
    {
        #region Fields

        private readonly SortedTree<TKey, TValue> tree;
        private int level;
        private TValue parent;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The node list gets the node itself as owner, so children are given this node as Parent
        /// and a Level one deeper.
        /// </summary>
        protected SortedTreeNode(SortedTree<TKey, TValue> tree)
        {
            this.tree = tree;
            ChildNodes = new SortedTreeNodeList<TKey, TValue>(this as TValue, tree);
        }

        /// <summary>
        /// Without a tree, ChildNodes stays null; any member that reads ChildNodes throws on such a
        /// node.
        /// </summary>
        protected SortedTreeNode()
        {
        }

        #endregion Constructors

        #region Properties

        public virtual bool CanAddNewChild { get { return true; } }

        public virtual bool CanDelete { get { return true; } }

        public List<TValue> Children
        {
            get
            {
                return ChildNodes.Getlist();
            }
        }

        /// <summary>
        /// Gibt eine private Liste der Kindknoten zurück.
        /// </summary>
        public SortedTreeNodeList<TKey, TValue> ChildNodes { get; protected set; }

        /// <summary>
        /// Gibt den Schlüsselwert des Knotens zurück oder legt diesen fest.
        /// </summary>
        public abstract TKey Key { get; }

        /// <summary>
        /// Gibt die Indizierung des Items bezogen auf die Collection zurück.
        /// </summary>
        public int Index { get; protected internal set; }

        /// <summary>
        /// Gibt die Tiefe des Knotens bezogen auf den Baum zurück.
        /// </summary>
        public int Level
        {
            get
            {
                return level;
            }
            // Setting a level passes the new depth on to every descendant. The walk stops at any
            // child whose level already matches.
            internal set
            {
                if(value != level)
                {
                    level = value;
                    for(int i = 0; i < ChildNodes.Count; i++)
                        ChildNodes[i].Level = level + 1;
                }
            }
        }

        /// <summary>
        /// Gibt eine Liste der Nachbarknoten zurück.
        /// </summary>
        public SortedTreeNodeList<TKey, TValue> List
        {
            // The sibling list comes from the parent, or from the tree's root list for top-level
            // nodes.
            get
            {
                if(parent != null)
                    return parent.ChildNodes;
                return tree.RootNodes;
            }
        }

        /// <summary>
        /// Gibt den  nächsten gleichrangigen Knotenpunkt zurück.
        /// </summary>
        public TValue NextSibling
        {
            get
            {
                // Null for the last sibling; Index must be kept up to date by the owning list.
                return Index > List.Count - 2 ? null : List[Index + 1];
            }
        }

        /// <summary>
        /// Gibt EIN parent/Hauptknoten des Knotens zurück.
        /// (Im Gegensatz zu einem Treeview-Knoten gibt es nur einen Vorgänger)
        /// </summary>
        public TValue Parent
        {
            get
            {
                return parent;
            }
            protected internal set
            {
                parent = value;
                // ParentKey is kept in step with Parent, and set to null for root nodes.
                ParentKey = parent != null ? parent.Key : new Nullable<TKey>();
            }
        }

        /// <summary>
        /// Gibt den vorherigen gleichrangigen Knotenpunkt zurück.
        /// </summary>
        public TValue PreviousSibling
        {
            get
            {
                return Index == 0 ? null : List[Index - 1];
            }
        }

        /// <summary>
        /// Gibt einen Hauptknotenschlüssel zurück oder legt diesen fest
        /// </summary>
        public abstract Nullable<TKey> ParentKey { get; protected set; }

        /// <summary>
        /// Gibt die Position innerhalb der hierarchischen Struktur
        /// </summary>
        public abstract int Position { get; protected internal set; }

        #endregion Properties

        #region Public Methods

        public virtual bool CanAddChild(TValue child)
        {
            return true;
        }

        /// <summary>
        /// Löscht einen Knoten aus dem Baum.
        /// </summary>
        /// <returns>
        /// Flag, das angibt, ob der Eintrag gelöscht wurde
        /// </returns>
        public bool Delete()
        {

            // A node is removed only when every direct child allows it; grandchildren are not
            // checked.
            for(int i = 0; i < ChildNodes.Count; i++)
            {
                if(ChildNodes[i].CanDelete == false)
                    return false;
            }
            if(OnBeforeRemove() == false)
                return false;

            // Children are removed first and handed to the tree for deletion; their OnRemove is
            // not called.
            ChildNodes.Clear();
            if(Parent != null)
                Parent.ChildNodes.RemoveAt(Index);
            else
                tree.RootNodes.RemoveAt(Index);
            OnRemove();
            return true;
        }

        #endregion Public Methods

        #region Internal and Protected Methods

        internal virtual void OnChildAdded(TValue newChild)
        {
        }

        internal virtual void OnChildRemoved(TValue newChild)
        {
        }

        internal void SetPosition(ref int pos)
        {
            // Pre-order numbering: the node takes its number before its children, so the last
            // number of a subtree comes right before its next sibling.
            Position = pos++;
            for(int i = 0; i < ChildNodes.Count; i++)
                ChildNodes[i].SetPosition(ref pos);
        }

        #endregion Internal and Protected Methods

        #region Protected Virtual Methods

        protected internal virtual void OnIndexChanged()
        {
        }

        /// <summary>
        /// Callback-Funktion, um nach dem Löschen eine Geschäftslogik zu realisieren.
        /// Wird NICHT gerufen, wenn der Knoten rekursiv von parent entfernt wird.
        /// </summary>
        protected internal virtual void OnRemove()
        {
        }

        #endregion Protected Virtual Methods

        /// <summary>
        /// Nachdem alle Kindelemente entfernt wurden kann der Vaterknoten entfernt werden.
        /// </summary>
        protected virtual bool OnBeforeRemove()
        {
            return true;
        }
    }
}
