/*
 * Shows another tree item at a second place in a tree. The node is built with no data of its own
 * and takes its reference data, key, text, image, type, commands, selection type and active state
 * from the wrapped item. A double click moves the main window's focus to the wrapped item's menu
 * dependency item.
 */
using System.Collections.Generic;
using Prime.Client.Controls.TreeViews.Base;
using Prime.CacheInterfaces;
using Prime.Common;

namespace Prime.Client.Controls.TreeViews.Nodes
{
    public class CloneNode : TreeViewItemBase
    {
        private readonly TreeViewItemBase cloneNode;
        private bool myIsSelected;

        /// <summary>
        /// The base gets null data, so everything this node shows comes from the item passed in
        /// here.
        /// </summary>
        public CloneNode(TreeViewItemBase clone)
            : base(null)
        {
            cloneNode = clone;
        }

        public TreeViewItemBase CloneNodeItem
        {
            get { return cloneNode; }
        }

        public override IPrimeData ReferenceData
        {
            // This is the only member that checks the wrapped item for null; with no wrapped item
            // it returns null.
            get { return cloneNode != null ? cloneNode.ReferenceData : null; }
        }

        public override PrimeSelectionType GetPrimeSelectionType()
        {
            return cloneNode.GetPrimeSelectionType();
        }

        public override Dictionary<string, string> GetMyCommands()
        {
            return cloneNode.GetMyCommands();
        }

        public override bool ItemActive
        {
            get { return cloneNode.ItemActive; }
        }
        public override string Key
        {
            get { return cloneNode.Key; }
        }

        public override string DisplayType { get { return cloneNode.DisplayType; } }

        public override string Text
        {
            get { return cloneNode.Text; }
        }


        public override string Image
        {
            get { return cloneNode.Image; }
        }

        /// <summary>
        /// Navigation goes through the wrapped item's menu dependency item, not through this node.
        /// </summary>
        public override void DoubleClick(bool canDelete)
        {
            App.MyMainWindow.FocusNode(cloneNode.GetMenuDependencyItem());
        }
    }
}
