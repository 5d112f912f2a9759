/*
 * Shows a lazily loaded tree of `TreeViewItemBase` nodes in a grid configured as a tree, with
 * optional tri-state check boxes. `Init` binds the grid to a view over the root collection, adds
 * the `Key`/`Text`/`Children` fields, and hooks grid events. Expanding a node loads its children
 * asynchronously. Collapsing a node that holds the active record moves focus to that node.
 * `ClearSearch` sets `isClearing` until the dispatcher is idle, so collapses raised while the
 * search is cleared are cancelled. Check helpers set leaf states first, then derive parent states
 * bottom-up. `SelectedNodeChanged` fires from the grid's `SelectedItemChanged`.
 */
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Prime.Client.Controls.Grids;
using Prime.Client.Tools;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;
using System.Windows.Data;
using System.Windows;
using System.Windows.Threading;
using Prime.Client.Resources.ResourceHelper;

namespace Prime.Client.Controls.TreeViews.Base
{
    public class TreeBase : GridControlBase
    {

        /// <summary>
        /// The view wrapped around `childs`; the grid's `DataSource` is its `View`, and the
        /// top-level walks enumerate that view.
        /// </summary>
        CollectionViewSource children;
        /// <summary>
        /// The root nodes. `GetChildrenData` returns this same collection, so changes to it appear
        /// in the grid.
        /// </summary>
        ObservableCollection<TreeViewItemBase> childs;

        /// <summary>
        /// Set once the first `EnsureLoaded` starts, so later calls do nothing.
        /// </summary>
        bool isFullyInitialized;
        /// <summary>
        /// True from a `ClearSearch` call until the dispatcher reaches `ApplicationIdle`;
        /// `NodeCollapsing` reads it.
        /// </summary>
        bool isClearing;

        /// <summary>
        /// Passed to a leaf's `DoubleClick` when Return is pressed or the leaf is double-clicked.
        /// </summary>
        public bool CanExecute { get; set; }

        /// <summary>Nodes show their text only, without the icon of their data (set before Init).</summary>
        public bool HideIcons { get; set; }

        public delegate void TreeViewItemSelectedDelegate(TreeViewItemBase oldNode, TreeViewItemBase newNode);
        public event TreeViewItemSelectedDelegate SelectedNodeChanged;

        public ObservableCollection<TreeViewItemBase> GetChildrenData()
        {
            return childs;
        }

        /// <summary>
        /// Set by `ItemSelected`, cleared by `ClearSelection`, and set directly by
        /// `FocusNodeAndExpandAllParents` while the main window is still loading.
        /// </summary>
        public TreeViewItemBase SelectedNode { get; private set; }

        public TreeBase()
        {
            InitializeComponent();
            IsTreeGrid = true;
        }

        /// <summary>
        /// Must be called before the other members, which use `childs` and `children`. A second
        /// call replaces both collections with empty ones. Any exception, including one from
        /// `ShowIcons`, goes to `Globals.HandleException`.
        /// </summary>
        public void Init(bool setContext = true)
        {
            try
            {
                childs = new ObservableCollection<TreeViewItemBase>();
                children = new CollectionViewSource();
                children.Source = childs;

                grid.DataSource = children.View;

                DoLimitLayoutChange = true;

                InitializeLayout();
                UpdatePrivileges();

                grid.FieldLayoutSettings.LabelLocation = LabelLocation.Hidden;
                grid.FieldLayoutSettings.ReevaluateFiltersOnDataChange = true;
                grid.FieldLayoutSettings.ReevaluateFiltersOnRecordsAdded = true;

                // Three fields: a hidden `Key`, the expandable `Text` column, and the `Children`
                // child list that gives the tree its depth.
                AddHidden("Key", "Key", typeof(string));
                AddExpander("Text", "Text", typeof(string), true);
                AddChildList("Children", true);

                InitialyExpand = false;

                // Rows are bold when `IsBold` is true, and their foreground changes through the
                // `ItemActive` trigger.
                BindRowBoldToTrigger("IsBold", true);
                BindRowForegroundToTrigger("ItemActive", false);

                if (!HideIcons)
                    ShowIcons("Text");

                ShowRecordSelectors = false;

                SetTreeView(false, "Text");

                RegisterEvents(true);
                RegisterActualEvents(true);

                if (setContext)
                    this.ContextMenu = App.MyMainWindow.MenuManager.GetContextMenu("Main");
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        /// <summary>
        /// Shows each node's icon (TreeViewItemBase.ImageSource) before its text in the field,
        /// keeping the row triggers of the grid.
        /// </summary>
        private void ShowIcons(string fieldName)
        {
            // The template is a horizontal panel holding a 16×16 image with a 4-unit right margin,
            // followed by a text block. Both bind through `DataItem`, because the cell presenter's
            // data context is the record, not the node.
            var panel = new FrameworkElementFactory(typeof(System.Windows.Controls.StackPanel));
            panel.SetValue(System.Windows.Controls.StackPanel.OrientationProperty, System.Windows.Controls.Orientation.Horizontal);
            var image = new FrameworkElementFactory(typeof(System.Windows.Controls.Image));
            image.SetBinding(System.Windows.Controls.Image.SourceProperty, new Binding("DataItem.ImageSource"));
            image.SetValue(FrameworkElement.WidthProperty, 16.0);
            image.SetValue(FrameworkElement.HeightProperty, 16.0);
            image.SetValue(FrameworkElement.MarginProperty, new Thickness(0, 0, 4, 0));
            var text = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
            text.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new Binding("DataItem." + fieldName));
            panel.AppendChild(image);
            panel.AppendChild(text);
            // The new style is based on the grid-wide `CellValuePresenterStyle`, so its setters
            // still apply. It is assigned only to the named field, and `First` throws if no field
            // has that name.
            var style = new Style(typeof(CellValuePresenter), grid.FieldSettings.CellValuePresenterStyle);
            style.Setters.Add(new Setter(System.Windows.Controls.Control.TemplateProperty, new System.Windows.Controls.ControlTemplate(typeof(CellValuePresenter)) { VisualTree = panel }));
            Fields.First(f => f.Name == fieldName).Settings.CellValuePresenterStyle = style;
        }

        public void RegisterActualEvents(bool register)
        {
            try
            {
                if (register)
                {
                    // Unhooking first means repeated registration leaves exactly one subscription
                    // per handler, since removing a delegate that is not subscribed does nothing.
                    RegisterActualEvents(false);
                    grid.RecordExpanded += new EventHandler<RecordExpandedEventArgs>(NodeExpanded);
                    grid.RecordCollapsing += new EventHandler<RecordCollapsingEventArgs>(NodeCollapsing);
                    grid.RecordCollapsed += new EventHandler<RecordCollapsedEventArgs>(NodeCollapsed);
                    ReturnPressed += new Action(DoubleClick);
                    DoubleClicked += new Action(DoubleClick);
                    SelectedItemChanged += new GridItemSelectedDelegate(ItemSelected);
                }
                else
                {
                    grid.RecordExpanded -= new EventHandler<RecordExpandedEventArgs>(NodeExpanded);
                    grid.RecordCollapsed -= new EventHandler<RecordCollapsedEventArgs>(NodeCollapsed);
                    grid.RecordCollapsing -= new EventHandler<RecordCollapsingEventArgs>(NodeCollapsing);
                    ReturnPressed -= new Action(DoubleClick);
                    DoubleClicked -= new Action(DoubleClick);
                    SelectedItemChanged -= new GridItemSelectedDelegate(ItemSelected);
                }
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        /// <summary>
        /// A depth-first walk that lists a node's key before its descendants' keys, and only when
        /// `IsChecked` is true. Indeterminate (null) and unchecked nodes are skipped, but their
        /// children are still visited. Example: parent P and leaves a and b all checked gives ["P",
        /// "a", "b"].
        /// </summary>
        public List<string> GetCheckedNodes(TreeViewItemBase child = null)
        {
            List<string> ret = new List<string>();
            try
            {
                if (child == null)
                {
                    foreach (TreeViewItemBase node in children.View)
                        ret.AddRange(GetCheckedNodes(node));
                }
                else
                {
                    if (child.IsChecked.HasValue)
                        if (child.IsChecked ?? false)
                            ret.Add(child.Key);

                    if (child.HasChildren)
                        foreach (TreeViewItemBase node in child.Children)
                            ret.AddRange(GetCheckedNodes(node));
                }
            }
            catch (Exception ex) { Globals.HandleException(ex); }
            return ret;
        }

        /// <summary>
        /// Only leaves receive a state: true if their key is in the list, false otherwise. Parent
        /// states are then recomputed once, after the whole walk from the roots. Example: parent P
        /// with leaves a and b and list ["a"] gives a = true, b = false, P = null.
        /// </summary>
        public void SetCheckedNodes(List<string> checkedNodes, TreeViewItemBase child = null)
        {
            try
            {
                if (child == null)
                {
                    foreach (TreeViewItemBase node in children.View)
                        SetCheckedNodes(checkedNodes, node);

                    ValidateCheckStates();
                }
                else
                {
                    if (child.HasChildren)
                    {
                        foreach (TreeViewItemBase node in child.Children)
                            SetCheckedNodes(checkedNodes, node);
                    }
                    else
                        child.IsChecked = checkedNodes.Contains(child.Key);
                }
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        /// <summary>
        /// Same walk as `SetCheckedNodes`, but every leaf gets `isChecked`; parents are derived
        /// afterwards by `ValidateCheckStates`.
        /// </summary>
        public void CheckNodesRecursive(bool isChecked, TreeViewItemBase child = null)
        {
            try
            {
                if (child == null)
                {
                    foreach (TreeViewItemBase node in children.View)
                        CheckNodesRecursive(isChecked, node);

                    ValidateCheckStates();
                }
                else
                {
                    if (child.HasChildren)
                    {
                        foreach (TreeViewItemBase node in child.Children)
                            CheckNodesRecursive(isChecked, node);
                    }
                    else
                        child.IsChecked = isChecked;
                }
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        /// <summary>
        /// A post-order walk: a node's children are settled before the node takes its state from
        /// them, so deeper levels feed upward. Leaves keep their own state.
        /// </summary>
        public bool? ValidateCheckStates(TreeViewItemBase child = null)
        {
            try
            {
                if (child == null)
                {
                    foreach (TreeViewItemBase node in children.View)
                        ValidateCheckStates(node);
                }
                else
                {
                    if (child.HasChildren)
                    {
                        foreach (TreeViewItemBase node in child.Children)
                            ValidateCheckStates(node);

                        child.IsChecked = GetChildsChecked(child);
                    }
                }
            }
            catch (Exception ex) { Globals.HandleException(ex); }
            return false;
        }

        /// <summary>
        /// Returns the state shared by all direct children, or null as soon as one child differs
        /// from the first. Examples: [true, true] gives true, [true, false] gives null, and [null,
        /// true] gives null. A node with no children keeps its own `IsChecked`.
        /// </summary>
        bool? GetChildsChecked(TreeViewItemBase record)
        {
            bool? tmp = null;
            bool first = true;

            try
            {
                foreach (TreeViewItemBase child in record.Children)
                {
                    if (first)
                    {
                        tmp = child.IsChecked;
                        first = false;
                    }
                    else
                    {
                        if (child.IsChecked != tmp)
                            return null;
                    }
                }
            }
            catch (Exception ex) { Globals.HandleException(ex); }

            if (first == false)
                return tmp;
            else
                return record.IsChecked;
        }

        /// <summary>
        /// While a search is being cleared, a collapse is cancelled when the collapsing record is
        /// the active record or one of its ancestors, found by walking `ParentDataRecord` upward
        /// from the active record. This keeps the active node visible.
        /// </summary>
        void NodeCollapsing(object sender, RecordCollapsingEventArgs e)
        {
            try
            {
                if (isClearing)
                {
                    if (e.Record is DataRecord)
                    {
                        Record rec = this.ActiveRecord;
                        while (rec != null && rec != e.Record)
                            rec = rec.ParentDataRecord;
                        if (rec != null && rec == e.Record)
                            e.Cancel = true;
                    }
                }
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        /// <summary>
        /// When the collapsed record is the active record or one of its ancestors, that collapsed
        /// node becomes the focused, selected node, taking over from the hidden descendant.
        /// </summary>
        void NodeCollapsed(object sender, RecordCollapsedEventArgs e)
        {
            try
            {
                if (e.Record is DataRecord)
                {
                    Record rec = this.ActiveRecord;
                    while (rec != null && rec != e.Record)
                        rec = rec.ParentDataRecord;

                    if (rec != null && rec == e.Record)
                        this.FocusNodeAndExpandAllParents((Prime.Client.Controls.TreeViews.Base.TreeViewItemBase)(((DataRecord)rec).DataItem));
                }
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        /// <summary>
        /// Expanding a data record starts the asynchronous load of that node's children.
        /// </summary>
        void NodeExpanded(object sender, RecordExpandedEventArgs e)
        {
            try
            {
                if (e.Record is DataRecord)
                {
                    DataRecord rec = (DataRecord)e.Record;
                    ((TreeViewItemBase)rec.DataItem).LoadAsync();
                }
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        public void ClearSelection()
        {
            try
            {
                base.ClearSelection();
                SelectedNode = null;
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        /// <summary>
        /// The clear runs through `DispatchHelper` on this control's dispatcher at `SystemIdle`
        /// priority, and raises a `PropertyChanged` for `Children`.
        /// </summary>
        public void ClearChilds()
        {
            try
            {
                DispatchHelper.Invoke(Dispatcher, () =>
                {
                    childs.Clear();
                    OnPropertyChanged("Children");
                }, DispatcherPriority.SystemIdle);
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        /// <summary>
        /// Brings the node into view and makes it the active, selected record. A null node does
        /// nothing.
        /// </summary>
        public void FocusNodeAndExpandAllParents(TreeViewItemBase node)
        {
            try
            {
                if (node == null)
                    return;

                this.GridBringDataItemIntoView(node);

                // If the node is already active (compared by hash code), the record is deselected
                // and `ActiveDataItem` cleared with the tree's own handlers unhooked, so this
                // reset raises none of them. The assignment below then sets the node afresh.
                if (ActiveDataItem != null && ActiveDataItem.GetHashCode() == node.GetHashCode())
                {
                    RegisterActualEvents(false);

                    if (ActiveRecord != null)
                        ActiveRecord.IsSelected = false;

                    ActiveDataItem = null;

                    RegisterActualEvents(true);
                }

                ActiveDataItem = node;

                if (ActiveRecord != null)
                    ActiveRecord.IsSelected = true;

                // Once the main window has finished loading, `SelectedNode` follows only from
                // `ItemSelected`.
                if (!App.MyMainWindow.FinishedLoading)
                    SelectedNode = node;
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        /// <summary>
        /// Walks from the active record up through `ParentRecord`, prepending each data record's
        /// key with a colon. Non-data records add nothing. Example: active child B under root A
        /// gives "A:B:". With no active record the result is empty.
        /// </summary>
        public string GetSelectedPath()
        {
            string ret = string.Empty;
            try
            {
                Record rec = this.ActiveRecord;
                while (rec != null)
                {
                    if (rec is DataRecord)
                        ret = ((TreeViewItemBase)(((DataRecord)(rec)).DataItem)).Key + ":" + ret;

                    rec = rec.ParentRecord;
                }
            }
            catch (Exception ex) { Globals.HandleException(ex); }
            return ret;
        }

        /// <summary>
        /// Focuses the first root only when nothing is selected and at least one root exists.
        /// </summary>
        public void SelectFirst()
        {
            try
            {
                if (SelectedNode == null && childs.Count > 0)
                    FocusNodeAndExpandAllParents(childs[0]);
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        /// <summary>
        /// Refreshes the views of every node whose child list is loaded, descending only into
        /// loaded levels so nothing new is fetched.
        /// </summary>
        public void RefreshNode(TreeViewItemBase node)
        {
            try
            {
                if (node.IsChildListLoaded)
                {
                    node.Children.Refresh();
                    foreach (TreeViewItemBase child in node.Children)
                        RefreshNode(child);
                }
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        /// <summary>
        /// For a colon-separated path, the parts are tried from last to first, and the first part
        /// for which `GetNodeDetail` finds a node wins. Example: "A:B" asks for "B" first, then
        /// "A". Any failure returns null.
        /// </summary>
        public Tuple<TreeViewItemBase, TreeViewItemBase> GetNode(string key, bool getParent = false)
        {
            try
            {
                if (key.IndexOf(":") >= 0)
                {
                    Tuple<TreeViewItemBase, TreeViewItemBase> item = null;
                    string[] parts = key.Split(':');
                    for (int i = parts.Length - 1; item == null && i >= 0; i--)
                        item = GetNodeDetail(parts[i], getParent);
                    return item;
                }
                else
                    return GetNodeDetail(key, getParent);
            }
            catch (Exception ex) { Globals.HandleException(ex); }
            return null;
        }

        /// <summary>
        /// The lookup hook for subclasses; here it always returns null, so `GetNode` finds nothing
        /// unless it is overridden.
        /// </summary>
        protected virtual Tuple<TreeViewItemBase, TreeViewItemBase> GetNodeDetail(string key, bool getParent)
        {
            return null;
        }

        /// <summary>
        /// Returns the first entry of the view whose key ends with (`ends`) or starts with `key`,
        /// paired with the given parent. Returns null when the view is null or nothing matches.
        /// </summary>
        protected Tuple<TreeViewItemBase, TreeViewItemBase> GetChild(string key, ICollectionView childs, TreeViewItemBase parent, bool ends = false)
        {
            try
            {
                if (childs != null)
                    foreach (TreeViewItemBase child in childs)
                        if (ends ? child.Key.EndsWith(key) : child.Key.StartsWith(key))
                            return new Tuple<TreeViewItemBase, TreeViewItemBase>(child, parent);
            }
            catch (Exception ex) { Globals.HandleException(ex); }
            return null;
        }

        protected override void ClearSearch(object sender, RoutedEventArgs routedEventArgs)
        {
            try
            {
                isClearing = true;
                base.ClearSearch(null, null);
                // The flag is reset at `ApplicationIdle`, after the collapses queued by the base
                // clearing have run, so `NodeCollapsing` still sees it during them.
                App.Current.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() => { isClearing = false; }));
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        public void EnsureLoaded()
        {
            try
            {
                // The flag is set before the loop, so a load that throws part-way is not retried.
                if (!isFullyInitialized)
                {
                    isFullyInitialized = true;
                    foreach (TreeViewItemBase child in childs)
                        child.EnsureSubtreeLoaded();
                }
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        public void ShowSearch()
        {
            try
            {
                // Loads every subtree first, so nodes that were never expanded are present in the
                // data the search box works on.
                EnsureLoaded();
                clearSearchButtonImage.Source = ResourceHelper.GetImageResource("Delete16");
                clearSearchButton.Visibility = Visibility.Collapsed;
                searchBox.Visibility = Visibility.Visible;
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        void DoubleClick()
        {
            try
            {
                // Acts only when the active record is also selected. A leaf runs its own
                // `DoubleClick` with `CanExecute`; a node with children toggles its expansion
                // instead.
                if (ActiveDataItem == null || ActiveRecord == null || !ActiveRecord.IsSelected)
                    return;

                if (!((Prime.Client.Controls.TreeViews.Base.TreeViewItemBase)this.ActiveDataItem).HasChildren)
                    ((Prime.Client.Controls.TreeViews.Base.TreeViewItemBase)this.ActiveDataItem).DoubleClick(CanExecute);
                else
                    ActiveRecord.IsExpanded = !ActiveRecord.IsExpanded;
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        void ItemSelected(object oldItem, object newItem)
        {
            try
            {
                // The previous node is kept so that handlers receive both the old and the new
                // selection.
                TreeViewItemBase oldNode = SelectedNode;
                SelectedNode = (TreeViewItemBase)newItem;

                if (SelectedNodeChanged != null)
                    SelectedNodeChanged(oldNode, SelectedNode);
            }
            catch (Exception ex) { Globals.HandleException(ex); }
        }

        /// <summary>
        /// The hover, active and selected highlights are all transparent, so the grid draws no row
        /// highlighting for these states.
        /// </summary>
        public override Brush HoverBrush
        {
            get { return Brushes.Transparent; }
        }

        public override Brush ActiveBrush
        {
            get { return Brushes.Transparent; }
        }

        public override Brush SelectedBrush
        {
            get { return Brushes.Transparent; }
        }

    }

}
