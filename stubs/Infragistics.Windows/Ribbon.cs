// Stand-in for the Infragistics WPF ribbon (Infragistics.Windows.Ribbon), written from this repository's callers.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Infragistics.Windows
{
    /// <summary>Registers dependency properties with framework metadata.</summary>
    internal static class Dp
    {
        public static DependencyProperty Register<TOwner>(string name, Type type, object defaultValue = null, PropertyChangedCallback changed = null)
        {
            return DependencyProperty.Register(name, type, typeof(TOwner), new FrameworkPropertyMetadata(defaultValue, changed));
        }
    }
}

namespace Infragistics.Windows.Ribbon
{
    public enum QuickAccessToolbarLocation { AboveRibbon, BelowRibbon }

    /// <summary>A window that hosts a ribbon through its RibbonWindowContentHost content.</summary>
    public class XamRibbonWindow : Window { }

    /// <summary>The content of a ribbon window: the ribbon above, the content, a status bar below.</summary>
    public class RibbonWindowContentHost : ContentControl
    {
        /// <summary>
        /// Ribbon and StatusBar only become logical children; the default ContentControl look shows
        /// Content alone, so neither is drawn, unlike the library's host, which lays them out above
        /// and below the content.
        /// </summary>
        public static readonly DependencyProperty RibbonProperty = Dp.Register<RibbonWindowContentHost>("Ribbon", typeof(XamRibbon), null, OnPartChanged);
        public static readonly DependencyProperty StatusBarProperty = Dp.Register<RibbonWindowContentHost>("StatusBar", typeof(object), null, OnPartChanged);

        public XamRibbon Ribbon { get { return (XamRibbon)GetValue(RibbonProperty); } set { SetValue(RibbonProperty, value); } }
        public object StatusBar { get { return GetValue(StatusBarProperty); } set { SetValue(StatusBarProperty, value); } }

        private static void OnPartChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var host = (RibbonWindowContentHost)d;
            if (e.OldValue != null) host.RemoveLogicalChild(e.OldValue);
            if (e.NewValue != null) host.AddLogicalChild(e.NewValue);
        }
    }

    /// <summary>The ribbon: tabs with groups of tools, contextual tab groups, the application menu and a toolbar beside the tabs.</summary>
    public class XamRibbon : Control
    {
        /// <summary>
        /// With no template, and Tabs not added as logical or visual children, nothing of the
        /// ribbon is drawn here; IsMinimized and QuickAccessToolbarLocation are only stored, while
        /// the library's ribbon renders its tabs and minimizes.
        /// </summary>
        public static readonly DependencyProperty IsMinimizedProperty = Dp.Register<XamRibbon>("IsMinimized", typeof(bool), false);
        public static readonly DependencyProperty QuickAccessToolbarLocationProperty = Dp.Register<XamRibbon>("QuickAccessToolbarLocation", typeof(QuickAccessToolbarLocation), QuickAccessToolbarLocation.AboveRibbon);

        private readonly ObservableCollection<RibbonTabItem> tabs = new ObservableCollection<RibbonTabItem>();
        private readonly ContextualTabGroupCollection contextualTabGroups = new ContextualTabGroupCollection();
        private ApplicationMenu2010 applicationMenu;
        private TabItemAreaToolbar tabItemAreaToolbar;

        public ObservableCollection<RibbonTabItem> Tabs { get { return tabs; } }
        public ContextualTabGroupCollection ContextualTabGroups { get { return contextualTabGroups; } }
        public bool IsMinimized { get { return (bool)GetValue(IsMinimizedProperty); } set { SetValue(IsMinimizedProperty, value); } }
        public QuickAccessToolbarLocation QuickAccessToolbarLocation { get { return (QuickAccessToolbarLocation)GetValue(QuickAccessToolbarLocationProperty); } set { SetValue(QuickAccessToolbarLocationProperty, value); } }

        public ApplicationMenu2010 ApplicationMenu2010
        {
            get { return applicationMenu; }
            set { ReplaceLogicalChild(applicationMenu, value); applicationMenu = value; }
        }

        public TabItemAreaToolbar TabItemAreaToolbar
        {
            get { return tabItemAreaToolbar; }
            set { ReplaceLogicalChild(tabItemAreaToolbar, value); tabItemAreaToolbar = value; }
        }

        private void ReplaceLogicalChild(object oldChild, object newChild)
        {
            if (oldChild != null) RemoveLogicalChild(oldChild);
            if (newChild != null) AddLogicalChild(newChild);
        }
    }

    /// <summary>The application menu: its items are pages (ApplicationMenu2010Item) of which one is selected while the menu is open.</summary>
    public class ApplicationMenu2010 : ItemsControl
    {
        public static readonly DependencyProperty IsOpenProperty = Dp.Register<ApplicationMenu2010>("IsOpen", typeof(bool), false, OnIsOpenChanged);
        public static readonly DependencyProperty SelectedTabItemProperty = Dp.Register<ApplicationMenu2010>("SelectedTabItem", typeof(object));
        public static readonly RoutedEvent OpenedEvent = EventManager.RegisterRoutedEvent("Opened", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ApplicationMenu2010));
        public static readonly RoutedEvent ClosedEvent = EventManager.RegisterRoutedEvent("Closed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ApplicationMenu2010));

        public bool IsOpen { get { return (bool)GetValue(IsOpenProperty); } set { SetValue(IsOpenProperty, value); } }
        public object SelectedTabItem { get { return GetValue(SelectedTabItemProperty); } set { SetValue(SelectedTabItemProperty, value); } }
        public event RoutedEventHandler Opened { add { AddHandler(OpenedEvent, value); } remove { RemoveHandler(OpenedEvent, value); } }
        public event RoutedEventHandler Closed { add { AddHandler(ClosedEvent, value); } remove { RemoveHandler(ClosedEvent, value); } }

        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var menu = (ApplicationMenu2010)d;
            menu.RaiseEvent(new RoutedEventArgs((bool)e.NewValue ? OpenedEvent : ClosedEvent, menu));
        }

        protected override bool IsItemItsOwnContainerOverride(object item) { return item is ApplicationMenu2010Item || item is ApplicationMenu2010Separator; }
        protected override DependencyObject GetContainerForItemOverride() { return new ApplicationMenu2010Item(); }
    }

    /// <summary>A page of the application menu; its content is shown while it is the selected page. A click runs its
    /// Command; an item without content is a button: it closes the menu first and doesn't become the selected page.</summary>
    public class ApplicationMenu2010Item : TabItem
    {
        public static readonly DependencyProperty CommandProperty = Dp.Register<ApplicationMenu2010Item>("Command", typeof(ICommand));

        public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            if (Content != null) base.OnMouseLeftButtonDown(e);
            else if (ItemsControl.ItemsControlFromItemContainer(this) is ApplicationMenu2010 menu) menu.IsOpen = false;
            if (Command != null && Command.CanExecute(null)) Command.Execute(null);
            e.Handled = true;
        }
    }

    public class ApplicationMenu2010Separator : Separator { }

    /// <summary>The toolbar shown beside the ribbon tabs.</summary>
    public class TabItemAreaToolbar : ContentControl { }

    public class RibbonTabItem : TabItem
    {
        private readonly RibbonGroupCollection ribbonGroups = new RibbonGroupCollection();

        public RibbonGroupCollection RibbonGroups { get { return ribbonGroups; } }
    }

    public class RibbonGroupCollection : ObservableCollection<RibbonGroup> { }

    /// <summary>A captioned group of tools on a ribbon tab.</summary>
    public class RibbonGroup : ItemsControl
    {
        public static readonly DependencyProperty CaptionProperty = Dp.Register<RibbonGroup>("Caption", typeof(string), string.Empty);

        public string Caption { get { return (string)GetValue(CaptionProperty); } set { SetValue(CaptionProperty, value); } }
    }

    /// <summary>Tabs that are shown together under one caption, keyed by Key.</summary>
    public class ContextualTabGroup : DependencyObject
    {
        public static readonly DependencyProperty CaptionProperty = Dp.Register<ContextualTabGroup>("Caption", typeof(string), string.Empty);
        public static readonly DependencyProperty KeyProperty = Dp.Register<ContextualTabGroup>("Key", typeof(string));

        private readonly ObservableCollection<RibbonTabItem> tabs = new ObservableCollection<RibbonTabItem>();

        public string Caption { get { return (string)GetValue(CaptionProperty); } set { SetValue(CaptionProperty, value); } }
        public string Key { get { return (string)GetValue(KeyProperty); } set { SetValue(KeyProperty, value); } }
        public ObservableCollection<RibbonTabItem> Tabs { get { return tabs; } }
    }

    public class ContextualTabGroupCollection : ObservableCollection<ContextualTabGroup> { }

    /// <summary>
    /// Adds nothing to Button in this stub, while the library's ribbon tools also carry a caption
    /// and small and large images.
    /// </summary>
    public class ButtonTool : Button { }

    /// <summary>A tool that drops down its items as a menu.</summary>
    public class MenuTool : MenuItem { }

    public class SeparatorTool : Separator { }

    public class RibbonContextMenu : ContextMenu { }
}
