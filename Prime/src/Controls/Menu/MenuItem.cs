/*
 * Turns menu entries into bindable objects that also act as their own commands. Each setter raises
 * PropertyChanged only when the value changes, so bound ribbon or menu controls refresh. Command
 * returns the item itself, so CanExecute and Execute run here, and Execute hands every click to
 * the owning MenuManager through RaiseMenuClick. Children are added through AddChild and read back
 * filtered by visibility. MenuDependencyItem is a separate value holder that captures a key, list
 * key, selection type, reference data and command map from a data object or a tree node.
 */
using Infragistics.Windows.Ribbon;
using Prime.Client.Resources.ResourceHelper;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Prime.Client.Controls.Menu
{
    /// <summary>
    /// Plain holder of a key, a list key, a display type, a selection type, reference data and a
    /// command map. It is filled from a data object, a tree node or another instance.
    /// </summary>
    public class MenuDependencyItem
    {
        public string Key { get; set; }
        public string ListKey { get; set; }
        public string DisplayType { get; set; }
        public Common.PrimeSelectionType PrimeSelectionType { get; set; }
        public CacheInterfaces.IPrimeData ReferenceData { get; set; }
        public Dictionary<string, string> MyCommands { get; set; }
        public bool HasChildren { get; set; }

        public MenuDependencyItem()
        {
        }

        /// <summary>
        /// Only the data-object fields are set, so ListKey and DisplayType stay null and
        /// HasChildren stays false.
        /// </summary>
        public MenuDependencyItem(CacheInterfaces.IPrimeData data)
        {
            Key = data.Key;
            ReferenceData = data;
            PrimeSelectionType = data.SelectionType;
            MyCommands = data.GetCommands();
        }

        public MenuDependencyItem(TreeViews.Base.TreeViewItemBase node)
        {
            Key = node.Key;
            // The display type is appended to a base name. For a node with ListKey "Orders" and
            // DisplayType "Grid" the result is "OrdersGrid". A CloneNode uses its CloneNodeItem's
            // full type name as the base, and a node with an empty ListKey uses its own full type
            // name.
            ListKey = ((node is TreeViews.Nodes.CloneNode) ? ((TreeViews.Nodes.CloneNode)node).CloneNodeItem.GetType().ToString() : (!string.IsNullOrEmpty(node.ListKey)) ? node.ListKey : node.GetType().ToString()) + node.DisplayType;
            DisplayType = node.DisplayType;
            // When the reference data is a PrimeFolder, GetBaseData's result is stored instead, so
            // consumers get the folder's underlying data rather than the folder wrapper.
            ReferenceData = (node.ReferenceData is TreeViews.Base.PrimeFolder) ? ((TreeViews.Base.PrimeFolder)node.ReferenceData).GetBaseData() : node.ReferenceData;
            PrimeSelectionType = node.GetPrimeSelectionType();
            MyCommands = node.GetMyCommands();
            HasChildren = node.HasChildren;
        }

        /// <summary>
        /// The copy is shallow: ReferenceData and the MyCommands dictionary are the same instances
        /// as in the source, so changing the dictionary through one item is seen through the other.
        /// </summary>
        public MenuDependencyItem(MenuDependencyItem source)
        {
            Key = source.Key;
            ListKey = source.ListKey;
            DisplayType = source.DisplayType;
            ReferenceData = source.ReferenceData;
            PrimeSelectionType = source.PrimeSelectionType;
            MyCommands = source.MyCommands;
            HasChildren = source.HasChildren;
        }

        /// <summary>
        /// Produces the same shallow copy as the copy constructor.
        /// </summary>
        public MenuDependencyItem Clone()
        {
            MenuDependencyItem item = new MenuDependencyItem();

            item.Key = Key;
            item.ListKey = ListKey;
            item.DisplayType = DisplayType;
            item.PrimeSelectionType = PrimeSelectionType;
            item.ReferenceData = ReferenceData;
            item.MyCommands = MyCommands;
            item.HasChildren = HasChildren;

            return item;
        }
    }

    public class MenuItem : INotifyPropertyChanged, ICommand
    {
        /// <summary>
        /// Receives every click from Execute, so the item itself holds no click logic.
        /// </summary>
        private readonly MenuManager manager;

        private ImageSource image;
        /// <summary>
        /// Holds all children, hidden ones included; the public Children property filters them.
        /// </summary>
        private readonly ObservableCollection<MenuItem> children;

        private bool isSeperator;

        private string itemHeader;
        private bool isCheckable;
        private bool isVisible;
        private bool isEnabled;
        private bool isChecked;
        private string toolTip;

        public string ToolTip
        {
            get
            {
                return toolTip;
            }

            set
            {
                // Underscores are removed before the change check, so "_Save" and "Save" count as
                // the same tool tip and raise no notification.
                value = value.Replace("_", string.Empty);

                if (value != toolTip)
                {
                    this.toolTip = value;
                    RaisePropertyChanged("ToolTip");
                }
            }
        }

        public bool HasContent { get; set; }

        private MainForm.Base.ApplicationMenuContentControl myContent;

        public MainForm.Base.ApplicationMenuContentControl MyContent
        {
            get => myContent;
            set
            {
                if (value != myContent)
                {
                    myContent = value;
                    RaisePropertyChanged("MyContent");
                    RaisePropertyChanged("HasContent");
                }
            }
        }

        public bool IsBold { get; set; }

        /// <summary>
        /// Fields are written directly here, so no PropertyChanged fires during construction,
        /// except through the ToolTip setter, which strips underscores. With defaultImage "Save"
        /// and addSize true, Image loads "Save16", ImageLarge loads "Save32" and ImageSrc is
        /// "Save16". With addSize false, all three use "Save".
        /// </summary>
        public MenuItem(MenuManager manager, string name, string defaultHeader, string defaultImage = null, bool visible = true, bool enabled = true, bool seperator = false, string toolTip = "", bool addSize = true)
        {
            this.manager = manager;
            children = new ObservableCollection<MenuItem>();
            Command = (ICommand)this;
            this.Name = name;
            itemHeader = defaultHeader;
            if (!string.IsNullOrEmpty(defaultImage))
            {
                image = ResourceHelper.GetImageResource(defaultImage + (!addSize ? string.Empty : "16"));
                imageLarge = ResourceHelper.GetImageResource(defaultImage + (!addSize ? string.Empty : "32"));
                ImageSrc = defaultImage + (!addSize ? string.Empty : "16");
            }
            this.isVisible = visible;
            this.isEnabled = enabled;
            this.isSeperator = seperator;
            this.ToolTip = toolTip;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; }

        public string Header
        {
            get
            {
                if (!string.IsNullOrEmpty(itemHeader))
                {
                    if (MyGroup == null) return itemHeader;
                    // The group's caption is removed from the header, case-insensitively and as
                    // literal text because of Regex.Escape, and the rest is trimmed. In a group
                    // captioned "Export", the header "Export Data" shows as "Data". Every
                    // occurrence is removed, not just a leading one.
                    return Regex.Replace(itemHeader, Regex.Escape(MyGroup.Caption), string.Empty, RegexOptions.IgnoreCase).Trim();
                }

                return string.Empty;
            }
            set
            {
                if (value != itemHeader)
                {
                    itemHeader = value;
                    RaisePropertyChanged("Header");
                    RaisePropertyChanged("HeaderFormated");
                    // KeyTip and HeaderFormated are both derived from itemHeader, so they are
                    // announced together with Header.
                    RaisePropertyChanged("KeyTip");
                }
            }
        }

        /// <summary>
        /// Works on the raw header, so the group caption is not stripped here.
        /// </summary>
        public string HeaderFormated => itemHeader.Replace("_", string.Empty);

        public string KeyTip
        {
            get
            {
                // Only the first underscore counts. "_Save" yields "S" and "Sa_ve" yields "v". A
                // header without an underscore yields an empty string.
                int underscoreIndex = itemHeader.IndexOf('_');
                if (underscoreIndex != -1)
                {
                    return itemHeader.Substring(underscoreIndex + 1, 1);
                }

                return string.Empty;
            }
        }

        public bool Visible
        {
            get
            {
                return isVisible;
            }
            set
            {
                if (isVisible != value)
                {
                    isVisible = value;
                    RaisePropertyChanged("Visible");
                    RaisePropertyChanged("CanExecute");
                }
            }
        }

        public bool Enabled
        {
            get
            {
                return isEnabled;
            }
            set
            {
                if (isEnabled != value)
                {
                    isEnabled = value;
                    RaisePropertyChanged("Enabled");
                    RaisePropertyChanged("CanExecute");
                }
            }
        }

        public bool HasVisibleChilds
        {
            get
            {
                // Separators and hidden children do not count. An item whose children are all
                // separators reports false.
                foreach (MenuItem mi in this.children)
                {
                    if (mi.Visible && !mi.IsSeperator)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public bool HasVisibleChildsChilds
        {
            get
            {
                // Looks only two levels down. It is true when any direct child, whether visible or
                // not, has a visible non-separator child of its own.
                foreach (MenuItem mi in this.children)
                {
                    if (mi.HasVisibleChilds)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Each read builds a fresh collection holding only the currently visible children,
        /// separators included. Adding to the returned collection does not add a child; use
        /// AddChild for that.
        /// </summary>
        public ObservableCollection<MenuItem> Children
        {
            get
            {
                ObservableCollection<MenuItem> childs = new ObservableCollection<MenuItem>();
                foreach (MenuItem mi in children)
                {
                    if (mi.Visible)
                    {
                        childs.Add(mi);
                    }
                }

                return new ObservableCollection<MenuItem>(childs);
            }
        }

        public ImageSource Image
        {
            get { return image; }
            set
            {
                if (value != image)
                {
                    image = value;
                    RaisePropertyChanged("Image");
                }
            }
        }

        private ImageSource imageLarge;

        public ImageSource ImageLarge
        {
            get { return imageLarge; }
            set
            {
                if (value != imageLarge)
                {
                    imageLarge = value;
                    RaisePropertyChanged("ImageLarge");
                }
            }
        }

        public bool IsChecked
        {
            get
            {
                return isChecked;
            }

            set
            {
                // Checking also announces ToolTip, so bindings on the tool tip re-read it whenever
                // the checked state flips.
                if (value != isChecked)
                {
                    isChecked = value;
                    RaisePropertyChanged("IsChecked");
                    RaisePropertyChanged("ToolTip");
                }
            }
        }

        public bool IsCheckable
        {
            get { return isCheckable; }
            set
            {
                // Unlike the other setters, this one raises the notification even when the value
                // is unchanged.
                isCheckable = value;
                RaisePropertyChanged("IsCheckable");
            }
        }

        public bool IsSeperator
        {
            get
            {
                return isSeperator;
            }

            set
            {
                if (value != isSeperator)
                {
                    isSeperator = value;
                    RaisePropertyChanged("IsSeperator");
                }
            }
        }

        public FontWeight MyFontWeight
        {
            get
            {
                if (!IsBold) return FontWeights.Normal;
                return FontWeights.Bold;
            }
        }

        /// <summary>
        /// Set once in the constructor to the item itself.
        /// </summary>
        public ICommand Command { get; }

        public event EventHandler CanExecuteChanged;

        public RibbonTabItem MyTab { get; set; }

        public RibbonGroup MyGroup { get; set; }

        public bool RegularCommand { get; set; }

        public bool MainCommand { get; set; }

        /// <summary>
        /// Copies display state from another item, but not its checked or checkable state or its
        /// children. ActualKey takes the source's Name, and Header takes the source's already
        /// group-stripped header. When the source's name starts with "Delete", " (ENTF)" is
        /// appended, so a source tool tip "Delete row" becomes "Delete row (ENTF)".
        /// </summary>
        public void Apply(MenuItem item)
        {
            this.ImageSrc = item.ImageSrc;
            this.ActualKey = item.Name;
            this.Header = item.Header;
            this.Image = item.Image;
            this.ImageLarge = item.ImageLarge;
            this.Visible = item.Visible;
            this.Enabled = item.Enabled;
            this.ToolTip = item.ToolTip + (item.Name.StartsWith("Delete") ? " (ENTF)" : string.Empty);
        }

        public string ActualKey { get; set; }

        public bool NoWait { get; set; }

        public MenuItem AddChild(MenuItem menuItem)
        {
            // No duplicate check and no notification. UpdateChilds and UpdateChildsChilds are the
            // calls that announce the derived HasVisible properties.
            children.Add(menuItem);

            return menuItem;
        }

        public bool CanExecute(object parameter)
        {
            // Visibility plays no part: a hidden but enabled, non-separator item still reports
            // that it can execute.
            return !isSeperator && Enabled;
        }

        /// <summary>
        /// CanExecuteChanged fires only through this method. The Enabled setter does not raise it,
        /// so command sources that listen to CanExecuteChanged need this call after Enabled
        /// changes.
        /// </summary>
        public void InvokeCanExecuteChanged(System.EventArgs e)
        {
            EventHandler handler = CanExecuteChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public void Execute(object parameter)
        {
            GlobalsBase.Debug("MenuItem Click " + Name, 2);
            // The parameter is ignored, and the manager decides what the click does. A checkable
            // item's tool is a plain button, so the click flips its state before the handlers read it.
            if (IsCheckable) IsChecked = !IsChecked;
            manager.RaiseMenuClick(this, false);
        }

        public void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first keeps a handler that unsubscribes between the
            // null check and the call from causing a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void UpdateChilds()
        {
            RaisePropertyChanged("HasVisibleChilds");
        }

        public void UpdateChildsChilds()
        {
            RaisePropertyChanged("HasVisibleChildsChilds");
        }

        public override string ToString()
        {
            return Name + ": " + Header;
        }

        /// <summary>
        /// Mirrors the constructor's image loading. SetImage("Save") loads "Save16" and "Save32",
        /// while SetImage("Save", true) uses "Save" for ImageSrc and both images. Each assignment
        /// goes through its setter, so bindings refresh.
        /// </summary>
        public void SetImage(string newImage, bool force = false)
        {
            ImageSrc = newImage + (force ? string.Empty : "16");
            Image = ResourceHelper.GetImageResource(newImage + (force ? string.Empty : "16"));
            ImageLarge = ResourceHelper.GetImageResource(newImage + (force ? string.Empty : "32"));
        }

        public string ImageSrc { get; set; }

        public bool ApplicationMenuCommand { get; set; }
    }
}
