// Stand-in for the Infragistics WPF dock manager (Infragistics.Windows.DockManager), written from this repository's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Infragistics.Windows.DockManager.Events;

namespace Infragistics.Windows.DockManager.Events
{
    public class PaneDragEndedEventArgs : EventArgs
    {
        public PaneDragEndedEventArgs(IEnumerable<ContentPane> panes)
        {
            Panes = new ReadOnlyCollection<ContentPane>(panes.ToList());
        }

        /// <summary>The panes that were moved.</summary>
        public ReadOnlyCollection<ContentPane> Panes { get; private set; }
    }
}

namespace Infragistics.Windows.DockManager
{
    public enum InitialPaneLocation { DockedLeft, DockedRight, DockedTop, DockedBottom }

    /// <summary>Resource keys of the brushes the dock manager looks up in its resources.</summary>
    public static class DockManagerBrushKeys
    {
        public static readonly ResourceKey TabbedListActiveTextFillKey = new ComponentResourceKey(typeof(DockManagerBrushKeys), "TabbedListActiveTextFillKey");
        public static readonly ResourceKey TabbedListNotActiveTextFillKey = new ComponentResourceKey(typeof(DockManagerBrushKeys), "TabbedListNotActiveTextFillKey");
    }

    /// <summary>
    /// Hosts docked panes (Panes) around its content. It tracks the active pane and the unpinned pane
    /// currently flown out, and saves and loads the pin state and visibility of its content panes by name.
    /// </summary>
    public class XamDockManager : ContentControl
    {
        public static readonly DependencyProperty InitialLocationProperty = DependencyProperty.RegisterAttached("InitialLocation", typeof(InitialPaneLocation), typeof(XamDockManager), new FrameworkPropertyMetadata(InitialPaneLocation.DockedLeft));
        public static readonly RoutedEvent ActivePaneChangedEvent = EventManager.RegisterRoutedEvent("ActivePaneChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<ContentPane>), typeof(XamDockManager));

        private readonly ObservableCollection<FrameworkElement> panes = new ObservableCollection<FrameworkElement>();
        private ContentPane activePane;

        public XamDockManager()
        {
            panes.CollectionChanged += OnPanesChanged;
        }

        public static InitialPaneLocation GetInitialLocation(DependencyObject d) { return (InitialPaneLocation)d.GetValue(InitialLocationProperty); }
        public static void SetInitialLocation(DependencyObject d, InitialPaneLocation value) { d.SetValue(InitialLocationProperty, value); }

        public ObservableCollection<FrameworkElement> Panes { get { return panes; } }

        public event RoutedPropertyChangedEventHandler<ContentPane> ActivePaneChanged { add { AddHandler(ActivePaneChangedEvent, value); } remove { RemoveHandler(ActivePaneChangedEvent, value); } }
        public event EventHandler<PaneDragEndedEventArgs> PaneDragEnded;

        public ContentPane ActivePane
        {
            get { return activePane; }
            internal set
            {
                if (activePane == value) return;
                var old = activePane;
                activePane = value;
                RaiseEvent(new RoutedPropertyChangedEventArgs<ContentPane>(old, value, ActivePaneChangedEvent));
            }
        }

        /// <summary>The unpinned pane that is currently shown flown out, or null.</summary>
        public ContentPane CurrentFlyoutPane { get; internal set; }

        protected override IEnumerator LogicalChildren
        {
            get { return (Content != null ? new[] { Content } : new object[0]).Concat(panes).GetEnumerator(); }
        }

        private void OnPanesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null) foreach (var item in e.OldItems) RemoveLogicalChild(item);
            if (e.NewItems != null) foreach (var item in e.NewItems) AddLogicalChild(item);
        }

        /// <summary>Called when the user has finished dragging panes to a new place.</summary>
        protected virtual void OnPaneDragEnded(PaneDragEndedEventArgs e)
        {
            var handler = PaneDragEnded;
            if (handler != null) handler(this, e);
        }

        /// <summary>Every content pane in the panes and the content, depth first.</summary>
        internal IEnumerable<ContentPane> GetPanes()
        {
            return panes.Concat(new[] { Content }).SelectMany(Descendants);
        }

        private static IEnumerable<ContentPane> Descendants(object element)
        {
            var pane = element as ContentPane;
            if (pane != null) yield return pane;
            var items = element as ItemsControl;
            var children = items != null ? items.Items.Cast<object>() : element is ContentControl && !(element is ContentPane) ? new[] { ((ContentControl)element).Content } : Enumerable.Empty<object>();
            foreach (var child in children)
                foreach (var p in Descendants(child)) yield return p;
        }

        /// <summary>The layout as XML: name, pin state and visibility of each named content pane.</summary>
        public string SaveLayout()
        {
            var root = new XElement("xamDockManager",
                GetPanes().Where(p => !string.IsNullOrEmpty(p.Name)).Select(p => new XElement("contentPane",
                    new XAttribute("name", p.Name), new XAttribute("isPinned", p.IsPinned), new XAttribute("visibility", p.Visibility))));
            return root.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>Applies a layout written by SaveLayout; panes it does not name keep their state.</summary>
        public void LoadLayout(string layout)
        {
            var root = XElement.Parse(layout);
            if (root.Name != "xamDockManager") throw new InvalidDataException("Not a dock manager layout.");
            var byName = GetPanes().Where(p => !string.IsNullOrEmpty(p.Name)).GroupBy(p => p.Name).ToDictionary(g => g.Key, g => g.First());
            foreach (var element in root.Elements("contentPane"))
            {
                ContentPane pane;
                if (!byName.TryGetValue((string)element.Attribute("name"), out pane)) continue;
                pane.IsPinned = (bool)element.Attribute("isPinned");
                pane.Visibility = (Visibility)Enum.Parse(typeof(Visibility), (string)element.Attribute("visibility"));
            }
            if (CurrentFlyoutPane != null && CurrentFlyoutPane.IsPinned) CurrentFlyoutPane = null;
        }
    }

    /// <summary>A pane that splits its area among the panes it holds.</summary>
    public class SplitPane : ItemsControl { }

    /// <summary>A pane that shows the content panes it holds as tabs; the tab of each pane is a PaneTabItem.</summary>
    public class TabGroupPane : TabControl
    {
        protected override bool IsItemItsOwnContainerOverride(object item) { return item is PaneTabItem; }
        protected override DependencyObject GetContainerForItemOverride() { return new PaneTabItem(); }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            var tab = (PaneTabItem)element;
            tab.Pane = item as ContentPane;
            if (tab.Pane != null) tab.Header = tab.Pane.Header;
        }
    }

    /// <summary>The tab of a content pane in a TabGroupPane.</summary>
    public class PaneTabItem : TabItem
    {
        public ContentPane Pane { get; internal set; }
    }

    /// <summary>A pane with a header and content; when not pinned it is shown flown out while active.</summary>
    public class ContentPane : HeaderedContentControl
    {
        public static readonly DependencyProperty IsPinnedProperty = Dp.Register<ContentPane>("IsPinned", typeof(bool), true);

        public bool IsPinned { get { return (bool)GetValue(IsPinnedProperty); } set { SetValue(IsPinnedProperty, value); } }

        /// <summary>Selects this pane in its tab group and makes it the active pane of its dock manager.</summary>
        public bool Activate()
        {
            var group = LogicalTreeHelper.GetParent(this) as TabGroupPane;
            if (group != null) group.SelectedItem = this;
            DependencyObject node = this;
            while (node != null && !(node is XamDockManager)) node = LogicalTreeHelper.GetParent(node);
            var dockManager = node as XamDockManager;
            if (dockManager == null) return false;
            dockManager.CurrentFlyoutPane = IsPinned ? null : this;
            dockManager.ActivePane = this;
            return true;
        }
    }
}
