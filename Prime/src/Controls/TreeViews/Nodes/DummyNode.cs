/*
 * Placeholder item shown under a node whose children are still loading. It carries no data, and
 * its key, text and image are fixed; only the hasChildren flag passed to the base differs between
 * instances.
 */
using Prime.Client.Controls.TreeViews.Base;
using Prime.Common;
using Prime.CacheInterfaces;

namespace Prime.Client.Controls.TreeViews.Nodes
{
    /// <summary>
    /// Represents waiting items. Root of unloaded items
    /// </summary>
    public class DummyNode : TreeViewItemBase
    {
        public DummyNode(bool hasChildren)
            : base(null, hasChildren)
        {
        }

        public override string Key
        {
            get { return "DummyNode"; }
        }

        public override string Text
        {
            get { return "Daten werden geladen ... "; }
        }

        public override string Image
        {
            get { return "Loading16"; }
        }
    }
}
