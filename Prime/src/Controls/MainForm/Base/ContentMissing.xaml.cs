/*
 * Fallback list view for node types that have no dedicated page: it shows a tree filled with
 * clones of the children of the matching navigation node and reports selections in that tree to
 * ItemHandler. InitializeLayout has to run once before use, since it calls nodeTree.Init and
 * subscribes to the tree's selection event. UpdateData then refills the tree for a given menu item
 * and turns forwarding on by setting isInUse. Hide turns forwarding off again, so selection
 * changes reach the handler only between an UpdateData and the next Hide.
 */
using System;
using System.Windows.Controls;
using Prime.Client.Controls.Menu;
using Infragistics.Windows.Ribbon;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Client.Controls.TreeViews.Nodes;
using System.Windows;
using Prime.Client.Tools;

namespace Prime.Client.Controls.MainForm.Base
{
    /// <summary>
    /// Zeigt das es sich bei dem Angezeigten Control um eine noch nicht verfügbare Funktion handelt.
    /// </summary>
    public partial class ContentMissing : UserControl, IContentControl
    {
        public MenuDependencyItem CurrentParent { get; private set; }

        public MenuDependencyItem CurrentMenuItem
        {
            get
            {
                if (this.nodeTree != null && this.nodeTree.SelectedNode != null)
                {
                    return this.nodeTree.SelectedNode.GetMenuDependencyItem();
                }
                return null;
            }
        }
        public string Header { get; set; }
        public string Key { get; set; }
        public ISelectedItemHandler ItemHandler { get; set; }
        public string DisplayType { get; set; }

        private bool isInUse;

        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse
        /// </summary>
        public ContentMissing()
        {
            this.InitializeComponent();
            this.Style = (Style)Prime.Client.Resources.ResourceHelper.ResourceHelper.GetResource("FadeStyle", null);
            this.Tag = "Show";
            // The control ends up with an empty Tag; MultiContentControl sets it to "Show" when
            // this control becomes the visible content.
            this.Tag = string.Empty;
        }

        /// <summary>
        /// Hebt die Selektion auf
        /// </summary>
        public void Hide()
        {
            // Clears isInUse before the selection is cleared and the tree deactivates, so the
            // selection events that follow are not forwarded.
            this.isInUse = false;
            this.nodeTree.ClearSelection();
            this.nodeTree.IsActive = false;
        }

        public bool FocusChild(object node, bool showInactive)
        {
            foreach (TreeViewItemBase item in this.nodeTree.GetChildrenData())
            {
                // Each item's Key is compared with node.ToString(); the first match is focused
                // with its parents expanded, and that ends the search.
                if (item.Key == node.ToString())
                {
                    this.ReFocus();
                    this.nodeTree.FocusNodeAndExpandAllParents(item);
                    return true;
                }
            }
            return false;
        }

        public bool EnsureItemselected()
        {
            this.nodeTree.SelectFirst();
            this.ReFocus();
            // Success is reported even when the tree has no node to select.
            return true;
        }

        public void ClearLoad()
        {
        }

        public void ReFocus()
        {
            try
            {
                this.Focus();
                this.nodeTree.Focus();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        public void UpdateIsActive(bool deactivate)
        {
            // The flag is written unchanged to IsActive, so true activates the tree despite the
            // parameter name.
            this.nodeTree.IsActive = deactivate;
        }


        /// <summary>
        /// Initialisiert die Anzeige, unter Berücksichtigung der bereitgestellten Elemente.
        /// </summary>
        public void InitializeLayout()
        {
            try
            {
                DispatchHelper.Invoke(this.Dispatcher, () =>
                {
                    this.nodeTree.Init(true);
                    this.nodeTree.SelectedNodeChanged += this.NodeTreeSelectedNodeChanged;
                    // The tree uses the main window's shared "Main" context menu.
                    this.nodeTree.ContextMenu = (System.Windows.Controls.ContextMenu)App.MyMainWindow.MenuManager.ContextMenus["Main"];
                });
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void NodeTreeSelectedNodeChanged(TreeViewItemBase oldNode, TreeViewItemBase newNode)
        {
            try
            {
                // Selections made while the tree is being filled or cleared are dropped, because
                // isInUse is false at those times.
                if (this.isInUse && this.ItemHandler != null)
                {
                    // Tree nodes are CloneNode wrappers, so the menu items come from the wrapped
                    // original node (CloneNodeItem), not from the clone.
                    this.ItemHandler.ItemSelected("List", oldNode != null ? ((CloneNode)oldNode).CloneNodeItem.GetMenuDependencyItem() : null, newNode != null ? ((CloneNode)newNode).CloneNodeItem.GetMenuDependencyItem() : null);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Updatet die Angezeigte Liste
        /// </summary>
        /// <param name="currentItem">Das Aktuelle Element</param>
        public void UpdateData(MenuDependencyItem currentItem)
        {
            try
            {
                DispatchHelper.Invoke(this.Dispatcher, () =>
                {
                    this.CurrentParent = currentItem;
                    this.nodeTree.ClearChilds();
                    // The navigation node for the item key is looked up within the pane's current
                    // key; Item2 of the returned tuple is the node whose children get copied.
                    Tuple<string, TreeViewItemBase, TreeViewItemBase, bool> owner = App.MyMainWindow.GetNodeWithInActive(currentItem.Key, App.MyMainWindow.navigationPane.CurrentKey);
                    if (owner  != null && owner.Item2 != null)
                    {
                        // Children are loaded first so the loop below sees the full child list.
                        owner.Item2.EnsureChildsLoaded(true);
                        foreach (TreeViewItemBase item in owner.Item2.Children)
                        {
                            CloneNode node = new CloneNode(item);
                            // Each original child is wrapped in a new CloneNode rather than added
                            // directly, and the wrapper is allowed to hide its expander.
                            node.CanHideExpander = true;
                            this.nodeTree.GetChildrenData().Add(node);
                        }
                    }
                    // isInUse is set last, after the tree is filled, and it is also set when no
                    // owner node was found and the tree stays empty.
                    this.isInUse = true;
                });
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
    }
}
