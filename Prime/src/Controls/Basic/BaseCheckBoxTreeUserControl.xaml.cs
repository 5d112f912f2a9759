/*
 * Shows a hierarchy of TemplateItem objects in an Infragistics XamDataTree with optional check
 * boxes, text filtering, drag-and-drop and keyboard reordering. Data enters through SetDataSource
 * or SetDataSourceUnfiltered, which sort items by Position, hook every item's Filter event, link
 * each item to its tree node and rebuild CheckedIds. Each programmatic check change follows one
 * order: freeze the tree with BeginInit unless a caller already did, detach the NodeCheckedChanged
 * handler, change states, call UpdateCheckedIds, reattach the handler and raise CheckChanged. When
 * AllowDragDrop is false the tree binds to a filtered collection view. When it is true the tree
 * binds to the raw collections, and moves are written back into each item's Position and
 * ParentKey.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Shapes;
using Infragistics.Collections;
using Infragistics.Controls.Menus;
using Infragistics.DragDrop;
using Prime.Common;
using Prime.Entities;
using OperationType = Infragistics.DragDrop.OperationType;
using FrameworkElement = System.Windows.FrameworkElement;
using FrameworkPropertyMetadata = System.Windows.FrameworkPropertyMetadata;
using Key = System.Windows.Input.Key;
using Keyboard = System.Windows.Input.Keyboard;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MenuItem = System.Windows.Controls.MenuItem;
using MouseButtonEventArgs = System.Windows.Input.MouseButtonEventArgs;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using PropertyMetadata = System.Windows.PropertyMetadata;
using RoutedEventArgs = System.Windows.RoutedEventArgs;
using Separator = System.Windows.Controls.Separator;
using Visibility = System.Windows.Visibility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Prime.Client.Controls.Basic {
    public partial class BaseCheckBoxTreeUserControl {
        #region Delegates

        /// <summary>
        /// Double-click subscribers receive the raw mouse arguments, while the NodeEventArgs passed
        /// by TreeMouseDoubleClick is always a new, empty instance.
        /// </summary>
        public delegate void DoubleClickDelegate(object sender, NodeEventArgs nodeEventArgs, MouseEventArgs mouseEventArgs);

        /// <summary>
        /// The same predicate shape serves Filter, an extra visibility test, and
        /// IsNodePartOfSelection, which decides whether a checked item is counted in CheckedIds.
        /// </summary>
        public delegate bool FilterDelegate(TemplateItem templateItem);

        #endregion

        /// <summary>
        /// True while one of the public methods holds the tree between BeginInit and EndInit. A
        /// method that finds it already true leaves BeginInit and EndInit to whoever set it.
        /// </summary>
        private bool isFrozen;
        /// <summary>
        /// Substring that marks an item's Key as one whose title is tested against the filter text.
        /// Items without it are shown only when their own children survive the filter.
        /// </summary>
        private string filterEntityKey;
        /// <summary>
        /// Kept non-null so FilterCondition can lower-case it. An empty value matches every title,
        /// because Contains with an empty string is true.
        /// </summary>
        private string currentFilterText;
        private bool multiSelect;
        private bool allowDragDrop;
        /// <summary>
        /// Set between drag start and drag end; node expansion changes are cancelled while it is
        /// true.
        /// </summary>
        private bool isCurrentlyDragging;

        /// <summary>
        /// Root items after GetSorted. Both the tree binding and the key or check walks start here.
        /// </summary>
        private ObservableCollection<TemplateItem> DataSource { get; set; }

        /// <summary>
        /// Rebuilt from scratch by UpdateCheckedIds. It maps the Key with the RealId text removed
        /// to the RealIds of checked items, so Key "Project12" with RealId 12 adds 12 under
        /// "Project".
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Dictionary<string, List<object>> CheckedIds { get; set; }

        /// <summary>
        /// Data item of the tree's active node, assigned in TreeActiveNodeChanged.
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TemplateItem ActiveNode { get; set; }

        /// <summary>
        /// In single selection the select-all and select-none menu entries, their separator and the
        /// check boxes are all hidden.
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool MultiSelect { get { return multiSelect; } set {
            // The indexes depend on the menu order built in the constructor: two check entries,
            // then a separator.
            multiSelect = value;

            ((MenuItem)tree.ContextMenu.Items[0]).Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            ((MenuItem)tree.ContextMenu.Items[1]).Visibility = ((MenuItem)tree.ContextMenu.Items[0]).Visibility;
            ((Separator)tree.ContextMenu.Items[2]).Visibility = ((MenuItem)tree.ContextMenu.Items[0]).Visibility;

            tree.SelectionSettings.NodeSelection = value ? TreeSelectionType.Multiple : TreeSelectionType.Single;
            tree.CheckBoxSettings.CheckBoxVisibility = value ? Visibility.Visible : Visibility.Collapsed;
        } }

        /// <summary>
        /// SetDataSource reads this flag to choose between the raw collection and the filtered
        /// view, so the flag should be set before data is assigned.
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool AllowDragDrop { get { return allowDragDrop; } set {
            allowDragDrop = value;
            tree.AllowDrop = value;
            tree.IsDraggable = value;
            tree.IsDropTarget = value;
            
            // With drag-drop on, child rows bind to the raw Childs collection so moves change the
            // data; otherwise they bind to the filtered ChildsView. Only the first global layout
            // is changed, and nothing happens if there is none.
            if (tree.GlobalNodeLayouts.Count >= 1) {
                tree.GlobalNodeLayouts[0].Key = AllowDragDrop ? "Childs" : "ChildsView";
                tree.GlobalNodeLayouts[0].IsDropTarget = value;
                tree.GlobalNodeLayouts[0].IsDraggable = value;
            }
        } }

        public event EventHandler<NodeEventArgs> ActiveNodeChanged;
        public event EventHandler<NodeEventArgs> CheckChanged;
        public event DoubleClickDelegate TreeDoubleClicked;
        public event EventHandler<RoutedEventArgs> DraggingStarted;
        public event EventHandler<RoutedEventArgs> DraggingStopped;
        public event FilterDelegate Filter;
        public event FilterDelegate IsNodePartOfSelection;

        /// <summary>
        /// Wires tree events and builds the context menu. The two check entries share one handler
        /// that tells them apart by header text, and the underscores mark WPF access keys.
        /// </summary>
        public BaseCheckBoxTreeUserControl() {
            this.InitializeComponent();            

            currentFilterText = string.Empty;
            
            tree.ActiveNodeChanged += this.TreeActiveNodeChanged;
            tree.NodeCheckedChanged += TreeNodeCheckedChanged;
            tree.PreviewMouseDoubleClick += this.TreeMouseDoubleClick;
            tree.PreviewKeyDown += TreePreviewKeyDown;

            // Context menu
            tree.ContextMenu = new ContextMenu();
            tree.ContextMenu.Items.Add(new MenuItem { Header = "_Alle auswählen" });
            tree.ContextMenu.Items.Add(new MenuItem { Header = "_Nichts auswählen" });
            tree.ContextMenu.Items.Add(new Separator());
            tree.ContextMenu.Items.Add(new MenuItem { Header = "Alles au_fklappen" });
            tree.ContextMenu.Items.Add(new MenuItem { Header = "Alles _zuklappen" });
            ((MenuItem)tree.ContextMenu.Items[0]).Click += BaseCheckBoxTreeUserControlClick;
            ((MenuItem)tree.ContextMenu.Items[1]).Click += BaseCheckBoxTreeUserControlClick;
            ((MenuItem)tree.ContextMenu.Items[3]).Click += ExpandClick;
            ((MenuItem)tree.ContextMenu.Items[4]).Click += CollapseClick;
        }

        /// <summary>
        /// Works on the data items' IsExpanded values, not on tree nodes, so collapsed state is
        /// reached whether or not a row is shown.
        /// </summary>
        public void CollapseAll() {
            this.CollapseAll(DataSource);
        }

        /// <summary>
        /// Expands only visible items that have at least one visible child, as decided by the
        /// static overload.
        /// </summary>
        public void ExpandAll() {
            ExpandAll(DataSource);
        }

        /// <summary>
        /// Estimates the pixel height of the shown rows, capped at max. The running total starts
        /// from the caller's desiredSize, not from zero.
        /// </summary>
        public void GetDesiredHeight(double max, ref double desiredSize) {
            var determinedSize = 0d;
            GetDesiredHeight(tree.Nodes, max, ref determinedSize, ref desiredSize);
        }

        /// <summary>
        /// Every row is assumed to be as tall as the first one measured. Each expanded parent adds
        /// one extra pixel. Example with 20-pixel rows and max 100: root 20, second root 40, its
        /// two children 60 and 80, plus 1 makes 81, third root 101, capped to 100.
        /// </summary>
        public void GetDesiredHeight(XamDataTreeNodesCollection nodes, double max, ref double determinedSize, ref double desiredSize) {
            if (desiredSize >= max) {
                desiredSize = max;
                return;
            }

            foreach (XamDataTreeNode node in nodes) {
                // Zero means nothing has been measured yet. The value is shared by ref through the
                // recursion, so only one throwaway control is measured.
                if (determinedSize == 0) {
                    var c = new XamDataTreeNodeControl {Content = node};
                    c.Measure(new Size(2000, 2000));
                    determinedSize = c.DesiredSize.Height;
                }
                
                desiredSize += determinedSize;

                if (node.HasChildren && node.IsExpanded) {
                    this.GetDesiredHeight(node.Nodes, max, ref determinedSize, ref desiredSize);

                    desiredSize += 1;
                }
                if (desiredSize >= max) {
                    desiredSize = max;
                    return;
                }
            }
        }

        /// <summary>
        /// Stores the filter text, re-runs the view filter, optionally expands matches, recomputes
        /// check states and optionally activates a row.
        /// </summary>
        public void SetFilter(string checkString, bool expand, bool select) {
            bool init = isFrozen;
            if (!init) {
                tree.BeginInit();
                isFrozen = true;
            }

            // A null filter text becomes empty, which shows every item that passes the other
            // filter tests.
            currentFilterText = checkString ?? string.Empty;
            
            // Removing twice takes off up to two subscriptions before exactly one is added back,
            // so the programmatic changes below do not run TreeNodeCheckedChanged.
            this.tree.NodeCheckedChanged -= TreeNodeCheckedChanged;
            this.tree.NodeCheckedChanged -= TreeNodeCheckedChanged;

            // The view filter only exists when drag-drop is off, so there is nothing to refresh
            // otherwise.
            if (!AllowDragDrop) {
                CollectionViewSource.GetDefaultView(DataSource).Refresh();

                if (expand) {
                    this.ExpandAll();
                }
            }

            // Parent tri-state values are recomputed from the nodes now in the tree before
            // CheckedIds is rebuilt.
            this.UpdateCheckedIds();
            
            this.tree.NodeCheckedChanged += this.TreeNodeCheckedChanged;

            // Only the call that froze the tree ends the init and clears the flag.
            if (!init) {
                tree.EndInit();
                isFrozen = false;    
            }
            
            if (select) {
                // Follows the first-child chain down and activates and selects the last node on
                // it.
                SelectFirstVisible(tree.Nodes);
            }
        }

        public XamDataTreeNode GetTreeNodeByKey(string key) {
            return GetTreeNodeByKey(tree.Nodes, key);
        }

        public TemplateItem GetDataItemByKey(string key) {
            return GetDataItemByKey(DataSource, key);
        }

        public List<TemplateItem> GetValidTemplates() {
            return this.GetValidTemplates(tree.Nodes);
        }
        
        public void SetDataSourceUnfiltered(Dictionary<TemplateDefinitions.TemplateItemBaseKey, TemplateItem> data, string key, string entityKey) {
            this.SetDataSourceUnfiltered(data, key, new List<TemplateItem>(), entityKey);
        }

        /// <summary>
        /// Builds the root list from parentItems followed by every item whose Owner equals key.
        /// Items of other owners are dropped.
        /// </summary>
        public void SetDataSourceUnfiltered(Dictionary<TemplateDefinitions.TemplateItemBaseKey, TemplateItem> data, string key, List<TemplateItem> parentItems, string entityKey) {
            var ds = new ObservableCollection<TemplateItem>();
            foreach (var p in parentItems) {
                ds.Add(p);
            }
            
            foreach (var pair in data) {
                if (pair.Value.Owner == key) {
                    // Items with a ParentKey go under the item with that key anywhere in ds. The
                    // search only sees what has been added so far.
                    if (!string.IsNullOrEmpty(pair.Value.ParentKey)) {
                        var parent = GetDataItemByKey(ds, pair.Value.ParentKey);
                        // When no parent is found, a helper group is created with Id -100, titled
                        // with the key, not draggable and expanded. IsHelper keeps it out of
                        // GetValidTemplates.
                        if (parent == null) {
                            parent = new TemplateItem();
                            parent.Id = -100;
                            parent.Key = pair.Value.ParentKey;
                            parent.Title = pair.Value.ParentKey;
                            parent.Owner = key;
                            parent.IsDraggable = false;
                            parent.IsHelper = true;
                            parent.IsExpanded = true;
                            ds.Add(parent);
                        }
                        pair.Value.Parent = parent;
                        parent.Childs.Add(pair.Value);
                    }
                    else {
                        ds.Add(pair.Value);
                    }
                }
            }

            this.SetDataSource(ds, entityKey);
        }

        /// <summary>
        /// GetSorted gives the roots and every Childs list new collections, which are the ones the
        /// tree binds to.
        /// </summary>
        public void SetDataSource(ObservableCollection<TemplateItem> data, string entityKey) {
            filterEntityKey = entityKey;
            DataSource = GetSorted(data);
            // Removing before adding keeps a single subscription. The handler writes the new order
            // back into Position and ParentKey.
            DataSource.CollectionChanged -= this.DataSourceCollectionChanged;
            DataSource.CollectionChanged += this.DataSourceCollectionChanged;

            if (!AllowDragDrop) {
                var view = CollectionViewSource.GetDefaultView(DataSource);                
                view.Filter = this.FilterCondition;
                tree.ItemsSource = view;
            }
            else {
                tree.ItemsSource = DataSource;
            }

            // Each item's Filter event is pointed at FilterCondition, recursively through all
            // children.
            HookFilterMethod(DataSource);
            // Items get their TreeNode back-reference from the nodes the binding has just created.
            UpdateNodeAssignments(tree.Nodes);

            this.tree.NodeCheckedChanged -= TreeNodeCheckedChanged;
            this.tree.NodeCheckedChanged -= TreeNodeCheckedChanged;
            this.UpdateCheckedIds();
            this.tree.NodeCheckedChanged += this.TreeNodeCheckedChanged;
        }

        /// <summary>
        /// Replaces all checks. Every data item is unchecked first, then only items whose Key is
        /// nodeType followed by an id from value are checked. CheckChanged is raised once.
        /// </summary>
        public void SetCheckStates(List<object> value, string nodeType) {
            bool init = isFrozen;
            if (!init) {
                tree.BeginInit();
                isFrozen = true;
            }
           
            this.tree.NodeCheckedChanged -= TreeNodeCheckedChanged;
            this.tree.NodeCheckedChanged -= TreeNodeCheckedChanged;

            CheckNodesRecursive(DataSource, false);
            CheckNodesRecursive(true, nodeType, value, tree.Nodes);

            this.UpdateCheckedIds();
            this.tree.NodeCheckedChanged += this.TreeNodeCheckedChanged;
            if (this.CheckChanged != null) this.CheckChanged(this, new NodeEventArgs());

            if (!init) {
                tree.EndInit();
                isFrozen = false;    
            }
        }
        
        /// <summary>
        /// Checks/Unchecks all nodes of a given type in the tree.
        /// </summary>
        /// <param name="checkState">Check or Uncheck.</param>
        /// <param name="type">TemplateItem Child type of nodes to be updated.</param>
        /// <param name="projectIds">A list of node IDs which are to be updated.</param>
        public void CheckNodesRecursive(bool checkState, string type, List<object> projectIds) {
            bool init = isFrozen;
            if (!init) {
                tree.BeginInit();
                isFrozen = true;
            }
            
            this.tree.NodeCheckedChanged -= TreeNodeCheckedChanged;
            this.tree.NodeCheckedChanged -= TreeNodeCheckedChanged;

            CheckNodesRecursive(checkState, type, projectIds, tree.Nodes);
            this.UpdateCheckedIds();
            this.tree.NodeCheckedChanged += this.TreeNodeCheckedChanged;
            if (this.CheckChanged != null) this.CheckChanged(this, new NodeEventArgs());

            if (!init) {
                tree.EndInit();
                isFrozen = false;
            }
        }

        /// <summary>
        /// Checks or unchecks all nodes of the tree.
        /// </summary>
        /// <param name="checkState">The new check state of the nodes.</param>
        public void CheckNodesRecursive(bool checkState) {
            bool init = isFrozen;
            if (!init) {
                tree.BeginInit();
                isFrozen = true;
            }
            
            this.tree.NodeCheckedChanged -= TreeNodeCheckedChanged;
            this.tree.NodeCheckedChanged -= TreeNodeCheckedChanged;
            
            CheckNodesRecursive(DataSource, checkState);
            this.UpdateCheckedIds();
            this.tree.NodeCheckedChanged += this.TreeNodeCheckedChanged;
            if (this.CheckChanged != null) this.CheckChanged(this, new NodeEventArgs());

            if (!init) {
                tree.EndInit();
                isFrozen = false;
            }
        }

        #region Event-Handlers

        /// <summary>
        /// Makes the row that raised the event selected. The hard cast throws for any sender that
        /// is not a node control.
        /// </summary>
        private void EventSetter_OnHandler(object sender, RoutedEventArgs e) {
            var node = (XamDataTreeNodeControl) sender;
            if (node != null && node.Node != null) {
                node.Node.IsSelected = true;
            }
        }

        /// <summary>
        /// Passes focus on to the tree and re-activates its remembered active node so keyboard
        /// handling keeps working.
        /// </summary>
        private void UserControlGotFocus(object sender, RoutedEventArgs e) {
            tree.Focus();
            if (tree.ActiveNode != null && !tree.ActiveNode.IsActive) {
                tree.ActiveNode.IsActive = true;
            }
        }

        /// <summary>
        /// Depth first; nodes under collapsed parents are added too if their Nodes collection is
        /// filled.
        /// </summary>
        private void SelectNodes(IEnumerable<XamDataTreeNode> nodes) {
            foreach (var node in nodes) {
                tree.SelectionSettings.SelectedNodes.Add(node);
                SelectNodes(node.Nodes);
            }
        }

        /// <summary>
        /// Ctrl+A selects all rows in multi-select mode. Ctrl+Up or Ctrl+Down moves a draggable
        /// item among its siblings. Space sets the check state of every selected row.
        /// </summary>
        private void TreePreviewKeyDown(object sender, KeyEventArgs e) {
            if (tree.ActiveNode != null) {
                if (MultiSelect && Keyboard.Modifiers == System.Windows.Input.ModifierKeys.Control && e.Key == Key.A) {
                    tree.SelectionSettings.SelectedNodes.Clear();
                    SelectNodes(tree.Nodes);
                    
                    e.Handled = true;
                }
                if (AllowDragDrop) {
                    if (e.Key == Key.Down || e.Key == Key.Up) {
                        if (Keyboard.Modifiers == System.Windows.Input.ModifierKeys.Control) {
                            bool up = e.Key == Key.Up;
                            var activeNode = tree.ActiveNode;

                            if (activeNode != null && ((TemplateItem)activeNode.Data).IsDraggable) {
                                // Target slot is the neighbour's index. Moving the first item up
                                // gives -1, which the bounds test rejects, so nothing moves.
                                var index = activeNode.Index + (up ? -1 : 1);
                                if (((TemplateItem)activeNode.Data).Parent != null) {
                                    if (index < ((TemplateItem)activeNode.Data).Parent.Childs.Count && index >= 0) {
                                        ((TemplateItem)activeNode.Data).Parent.Childs.Move(activeNode.Index, index);
                                    }
                                }
                                else {
                                    if (index < DataSource.Count && index >= 0) {
                                        // Moving inside the root collection raises
                                        // DataSourceCollectionChanged, which rewrites every
                                        // Position.
                                        DataSource.Move(activeNode.Index, index);
                                    }
                                }
                            }

                            // Marked handled even when no move happened, so Ctrl+arrow never
                            // reaches the tree's own navigation.
                            e.Handled = true;
                        }
                    }
                }
            }

            if (e.Key == Key.Space && MultiSelect && tree.SelectionSettings.SelectedNodes != null && tree.SelectionSettings.SelectedNodes.Count > 0 && tree.ActiveNode != null) {
                tree.NodeCheckedChanged -= TreeNodeCheckedChanged;
                tree.NodeCheckedChanged -= TreeNodeCheckedChanged;
                
                // The new state is the opposite of the active row's state, and an indeterminate
                // active row gives false. Checked gives false, unchecked gives true.
                var val = tree.ActiveNode.IsChecked != null && !tree.ActiveNode.IsChecked.Value;
                foreach (var node in tree.SelectionSettings.SelectedNodes) {
                    bool hasParent = false;
                    // A selected node whose parent is also selected is skipped. Its state is then
                    // set through the parent's child loop, so it is not set twice.
                    if (((TemplateItem)node.Data).Parent != null) {
                        // Only the direct parent's key is compared, so a node whose grandparent is
                        // selected is still set itself.
                        foreach (var parentnode in tree.SelectionSettings.SelectedNodes) {
                            if (((TemplateItem)parentnode.Data).Key == ((TemplateItem)node.Data).Parent.Key) {
                                hasParent = true;
                                break;
                            }
                        }
                    }
                    if (!hasParent) {
                        node.IsChecked = val;
                        // The node is set through the tree and its descendants through their data
                        // items.
                        CheckNodesRecursive(((TemplateItem)node.Data).Childs, val);
                    }
                }
                                
                this.UpdateCheckedIds();
                
                tree.NodeCheckedChanged += TreeNodeCheckedChanged;
                if (this.CheckChanged != null) this.CheckChanged(this, new NodeEventArgs());

                e.Handled = true;
            }
        }

        /// <summary>
        /// Errors go to Globals.HandleException instead of leaving the menu click handler.
        /// </summary>
        private void CollapseClick(object sender, RoutedEventArgs e) {
            try {
                this.CollapseAll();
            }
            catch (Exception exception) {
                Globals.HandleException(exception);
            }
        }

        private void ExpandClick(object sender, RoutedEventArgs e) {
            try {
                this.ExpandAll();
            }
            catch (Exception exception) {
                Globals.HandleException(exception);
            }
        }

        /// <summary>
        /// Only the exact header "_Alle auswählen" checks everything. Any other entry wired here
        /// unchecks everything, so the test must change with that header.
        /// </summary>
        private void BaseCheckBoxTreeUserControlClick(object sender, RoutedEventArgs e) {
            var menuItem = sender as MenuItem;
            if (menuItem != null) {
                CheckNodesRecursive(menuItem.Header.ToString() == "_Alle auswählen");
            }
        }

        /// <summary>
        /// After any change to the root collection, every node's Position and ParentKey are
        /// rewritten from the tree's current order, so a later GetSorted restores that order.
        /// </summary>
        private void DataSourceCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            try {
                UpdateData(tree.Nodes, null);
            }
            catch (Exception exception) {
                Globals.HandleException(exception);
            }
        }
        #region TreeMouseDoubleClick

        private void TreeMouseDoubleClick(object sender, MouseButtonEventArgs e) {
            if (TreeDoubleClicked != null) TreeDoubleClicked.Invoke(sender, new NodeEventArgs(), e);
        }

        #endregion

        /// <summary>
        /// In single selection, activating a leaf clears all checks, which raises CheckChanged, and
        /// then checks that leaf's data item. ActiveNodeChanged is raised after this.
        /// </summary>
        private void TreeActiveNodeChanged(object sender, ActiveNodeChangedEventArgs e) {
            if (tree.ActiveNode != null) {
                ActiveNode = (TemplateItem)tree.ActiveNode.Data;
                if (!MultiSelect && ActiveNode != null && ActiveNode.Childs.Count == 0) {
                    this.CheckNodesRecursive(false);
                    ActiveNode.IsChecked = true;
                }
                if (this.ActiveNodeChanged != null) this.ActiveNodeChanged.Invoke(this, new NodeEventArgs());                     
            }                        
        }

        /// <summary>
        /// Handles a user click on a check box. The handler detaches itself so the cascade does not
        /// run it again.
        /// </summary>
        private void TreeNodeCheckedChanged(object sender, NodeEventArgs e) {
            tree.NodeCheckedChanged -= TreeNodeCheckedChanged;
            tree.NodeCheckedChanged -= TreeNodeCheckedChanged;

            // A click that leaves the check box indeterminate is turned into unchecked.
            if (!e.Node.IsChecked.HasValue) {
                e.Node.IsChecked = false;
            }
            // Children follow the parent's new state through their data items. The parents are
            // then recomputed as tri-state.
            CheckNodesRecursive(((TemplateItem)e.Node.Data).Childs, e.Node.IsChecked.HasValue && e.Node.IsChecked.Value);
            this.UpdateCheckedIds();
                        
            if (this.CheckChanged != null) this.CheckChanged(this, new NodeEventArgs());
            
            tree.NodeCheckedChanged += TreeNodeCheckedChanged;
        }

        /// <summary>
        /// Clears the stroke of the drop indicator inside each node control when it loads.
        /// </summary>
        private void NodeLoaded(object sender, RoutedEventArgs e) {
            var element = Infragistics.Windows.Utilities.GetDescendantFromName(sender as XamDataTreeNodeControl, "DropOntoElem") as System.Windows.Shapes.Rectangle;
            if (element != null) {
                element.Stroke = Brushes.Transparent;
            }
        }

        private void XamDataTree1NodeDragDrop(object sender, TreeDropEventArgs e) {
            var dropParent = (XamDataTreeNodeControl)e.DragDropEventArgs.DropTarget;
            if (dropParent != null) {
                // Since && binds tighter than ||, a draggable target accepts drops only before or
                // after it, and a non-draggable target, such as a helper group, accepts drops only
                // onto it. Any other case, and a null target, is refused.
                if (((TemplateItem)dropParent.Node.Data).IsDraggable && e.DropDestination != TreeDropDestination.OnNode || !((TemplateItem)dropParent.Node.Data).IsDraggable && e.DropDestination == TreeDropDestination.OnNode) {
                    e.DragDropEventArgs.OperationType = OperationType.Move;
                    return;
                }
            }

            e.DragDropEventArgs.OperationType = OperationType.DropNotAllowed;
        }

        private void XamDataTree1NodeDraggingStart(object sender, DragDropStartEventArgs e) {
            // Non-draggable items, helper groups among them, cannot start a drag.
            if (!((TemplateItem)((XamDataTreeNodeControl)e.DragSource).Node.Data).IsDraggable) {
                e.Cancel = true;
                return;
            }

            if (this.DraggingStarted != null) this.DraggingStarted(null, new RoutedEventArgs());
            this.isCurrentlyDragging = true;
        }

        private void XamDataTree1NodeDragEnd(object sender, DragDropEventArgs e) {
            if (DraggingStopped != null) DraggingStopped(null, new RoutedEventArgs());
            this.isCurrentlyDragging = false;
            // After a drop, Position and ParentKey are written back from the new node layout.
            UpdateData(tree.Nodes, null);
        }

        private void XamDataTree1NodeExpansionChanging(object sender, CancellableNodeExpansionChangedEventArgs e) {
            if (this.isCurrentlyDragging) {
                e.Cancel = true;
            }
        }
        #endregion

        /// <summary>
        /// Adds another subscription on every call, walking the whole subtree.
        /// </summary>
        private void HookFilterMethod(IEnumerable<TemplateItem> dataSource) {
            foreach (var item in dataSource) {
                item.Filter += this.FilterCondition;
                HookFilterMethod(item.Childs);
            }
        }

        /// <summary>
        /// Returns false only for an empty collection. The recursion then leaves the activation to
        /// the deepest non-empty level.
        /// </summary>
        private bool SelectFirstVisible(XamDataTreeNodesCollection nodes) {
            if (nodes.Count > 0) {
                if (!SelectFirstVisible(nodes[0].Nodes)) {                    
                    nodes[0].IsActive = true;
                    nodes[0].IsSelected = true;
                }                
            }
            else {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Pre-order depth-first search over data items; the first match wins.
        /// </summary>
        private TemplateItem GetDataItemByKey(IEnumerable<TemplateItem> data, string key) {
            foreach (var item in data) {
                if (item.Key == key) {
                    return item;
                }
                var p = GetDataItemByKey(item.Childs, key);
                if (p != null) {
                    return p;
                }
            }

            return null;
        }

        #region Private methods

        /// <summary>
        /// Checks/Unchecks all nodes recursivly of a given type in th tree.
        /// </summary>        
        private void CheckNodesRecursive(bool checkState, string type, List<object> projectIds, IEnumerable<XamDataTreeNode> col) {
            foreach (var node in col) {
                foreach (var projectid in projectIds) {
                    if (((TemplateItem)node.Data).Key == type + (projectid != null ? projectid.ToString() : null)) {
                        if (!this.MultiSelect) {
                            node.IsActive = true;
                            node.IsSelected = true;
                        }
                        ((TemplateItem)node.Data).IsChecked = checkState;
                    }
                }
                CheckNodesRecursive(checkState, type, projectIds, node.Nodes);
            }
        }
        
        private void CheckNodesRecursive(IEnumerable<TemplateItem> data, bool checkState) {
            foreach(var node in data) {
                node.IsChecked = checkState;
                this.CheckNodesRecursive(node.Childs, checkState);
            }            
        }

        /// <summary>
        /// Pre-order list of non-helper items. Children of helper groups are still included.
        /// </summary>
        private List<TemplateItem> GetValidTemplates(IEnumerable<XamDataTreeNode> nodes) {            
            var result = new List<TemplateItem>();
            foreach (var node in nodes) {
                if (!((TemplateItem)node.Data).IsHelper) {
                    result.Add((TemplateItem)node.Data);
                }
                if (node.HasChildren) {
                    result.AddRange(this.GetValidTemplates(node.Nodes));
                }
            }

            return result;
        }

        private void UpdateNodeAssignments(XamDataTreeNodesCollection nodes) {
            foreach (var node in nodes) {
                ((TemplateItem)node.Data).TreeNode = node;
                if (node.HasChildren) {
                    this.UpdateNodeAssignments(node.Nodes);
                }
            }
        }

        /// <summary>
        /// View and item filter. Null or non-TemplateItem input is hidden, hidden items stay
        /// hidden, and any exception is reported and shows the item.
        /// </summary>
        private bool FilterCondition(object par) {
            try {
                var result = false;
                if (par != null) {
                    var pObj = par as TemplateItem;
                    if (pObj != null) {
                        result = pObj.Visible;
                        if (result) {
                            if (pObj.Key != null && pObj.Title != null) {
                                // Items whose Key contains filterEntityKey match on a
                                // case-insensitive title search: text "ab" shows title "Abc".
                                // Other items refresh their own ChildsView and are shown only if a
                                // child survives.
                                if (pObj.Key.Contains(filterEntityKey)) {
                                    result = pObj.Title.ToLower().Contains(currentFilterText.ToLower());
                                }
                                else {
                                    pObj.ChildsView.Refresh();
                                    result = !pObj.ChildsView.IsEmpty;
                                }
                            }
                            // The external Filter is asked last, and only for items that passed so
                            // far.
                            if (result) {
                                result = this.Filter == null || this.Filter.Invoke(pObj);
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex) {
                Globals.HandleException(ex);
            }
            return true;
        }

        /// <summary>
        /// Same pre-order search as GetDataItemByKey, over tree nodes instead of data items.
        /// </summary>
        private static XamDataTreeNode GetTreeNodeByKey(IEnumerable<XamDataTreeNode> nodes, string key) {
            foreach (var node in nodes) {
                if (((TemplateItem)node.Data).Key == key) {
                    return node;
                }
                var n = GetTreeNodeByKey(node.Nodes, key);
                if (n != null) {
                    return n;
                }
            }
            return null;
        }

        /// <summary>
        /// Orders items by Position. A taken Position is bumped to the next free integer, so equal
        /// values keep input order: Positions 2, 2, 1 become keys 2, 3, 1 and the order third,
        /// first, second. The bumped value is not written back.
        /// </summary>
        private ObservableCollection<TemplateItem> GetSorted(IEnumerable<TemplateItem> data) {
            var sortedData = new ObservableCollection<TemplateItem>();
            var sortingHat = new SortedList<int, TemplateItem>();

            foreach (var d in data) {
                var i = d.Position;

                while (sortingHat.ContainsKey(i)) {
                    // Make sure that it is not overwritten /it is unique!!
                    i++;
                }
                sortingHat.Add(i, d);
                // Each item's Childs is replaced by a new sorted collection, so earlier references
                // to the old collection are detached from the item.
                d.Childs = GetSorted(d.Childs); //add the childs in a sorted manner
            }

            foreach (var d in sortingHat) {
                sortedData.Add(d.Value);
            }
            return sortedData;
        }

        /// <summary>
        /// Bottom-up tri-state roll-up: children all checked give true, all unchecked give false,
        /// and any mix or indeterminate child gives null. Children true and false give null. Leaves
        /// keep their state.
        /// </summary>
        private void UpdateCheckStates(IEnumerable<XamDataTreeNode> nodes) {
            if (nodes == null) {
                throw new ArgumentNullException("nodes");
            }

            foreach (var node in nodes) {
                if (node.HasChildren) {                    
                    UpdateCheckStates(node.Nodes);

                    bool allChecked = true;
                    bool noneChecked = true;
                    foreach (var child in node.Nodes) {
                        if(child.IsChecked == null || child.IsChecked.Value) noneChecked = false;
                        if(child.IsChecked == null || !child.IsChecked.Value) allChecked = false;
                    }

                    // The state is only assigned when it differs from the current value.
                    if (node.IsChecked != (allChecked ? true : (!noneChecked ? default(bool?) : false)))
                        node.IsChecked = allChecked ? true : (!noneChecked ? default(bool?) : false);
                }
            }
        }

        /// <summary>
        /// Roots get an empty ParentKey. Every node stores its index among its siblings as
        /// Position.
        /// </summary>
        private void UpdateData(IEnumerable<XamDataTreeNode> nodes, XamDataTreeNode parent) {
            foreach (var node in nodes) {
                ((TemplateItem)node.Data).ParentKey = parent == null ? string.Empty : ((TemplateItem)parent.Data).Key;
                ((TemplateItem)node.Data).Position = node.Index;                
                if (node.HasChildren) {
                    this.UpdateData(node.Nodes, node);
                }
            }
        }
        
        /// <summary>
        /// Only visible items with at least one visible child are expanded, and the recursion
        /// follows them alone, so hidden subtrees stay as they are.
        /// </summary>
        private static void ExpandAll(IEnumerable<TemplateItem> childs) {
            foreach (var child in childs) {
                if (child != null && child.Visible && child.Childs.Count > 0) {
                    bool hasVisible = false;
                    foreach (var subChild in child.Childs) {
                        if (subChild.Visible) {
                            hasVisible = true;
                            break;
                        }
                    }

                    if (hasVisible) {
                        if (!child.Visible) {
                            child.Visible = true;
                        }
                        child.IsExpanded = true;
                        ExpandAll(child.Childs);
                    }
                }
            }
        }

        /// <summary>
        /// Children are collapsed before their parent, with no visibility test.
        /// </summary>
        private void CollapseAll(IEnumerable<TemplateItem> childs) {
            foreach (var child in childs) {
                this.CollapseAll(child.Childs);
                child.IsExpanded = false;
            }
        }
        
        /// <summary>
        /// Parent states are rolled up first so CheckedIds reflects them. A new dictionary is made
        /// each call, so a reference read earlier keeps the old contents.
        /// </summary>
        private void UpdateCheckedIds() {
            this.UpdateCheckStates(tree.Nodes);
            CheckedIds = new Dictionary<string, List<object>>();
            this.UpdateCheckedIds(DataSource);
        }
        
        /// <summary>
        /// Only checked items with non-null Key and RealId count, and IsNodePartOfSelection may
        /// veto them. Every occurrence of the RealId text is removed from the Key to form the
        /// group. The walk continues into the children of every non-null item, checked or not.
        /// </summary>
        private void UpdateCheckedIds(IEnumerable<TemplateItem> nodes) {
            foreach (var node in nodes) {
                if (node != null) {
                    if (node.Key != null && node.RealId != null && node.IsChecked) {
                        if (this.IsNodePartOfSelection == null || this.IsNodePartOfSelection(node)) {
                            var id = node.Key.Replace(node.RealId.ToString(), string.Empty);
                            if (!this.CheckedIds.ContainsKey(id)) {
                                this.CheckedIds.Add(id, new List<object>());
                            }
                            this.CheckedIds[id].Add(node.RealId);
                        }
                    }
                    this.UpdateCheckedIds(node.Childs);
                }
            }
        }
        #endregion        
    }
}
