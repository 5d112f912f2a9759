/*
 * Builds a designer panel that lists tile templates by size in four explorer-bar groups and lets
 * the user double-click one or drag it out. On first use it scans the loaded assemblies for
 * concrete content types derived from the medium, wide or large content bases, adds fixed
 * StaticTile and LiveTile entries, and renders each one into a preview bitmap by laying out a
 * single tile in a hidden UltraLiveTileView. The resulting TileTemplateTypeEntry objects become
 * list view items whose Tag carries the entry, and the handlers read the template back from that
 * Tag. A scale combo, persisted through IsolatedStorageSettings, shrinks the previews through
 * InitItemSizes and a custom draw filter. The mouse handlers share lastMouseDownPoint and
 * dragDropIndicatorManager to start, track and tear down a copy drag whose data is a
 * TileTemplateInfoEventArgs.
 */
namespace Infragistics.Win.Design.LiveTileView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Reflection;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.AppStyling;
    using Infragistics.Win.UltraWinLiveTileView;
    using Infragistics.Win.UltraWinLiveTileView.UIElements;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinEditors;
    using Internal = Infragistics.Win.UltraWinLiveTileView.Internal;

    /// <summary>
    /// User control that displays the TileTemplate types 
    /// found in the current application domain, grouped by tile size.
    /// </summary>
    internal class TemplatePickerUserControl : UserControl
    {
        #region Public & Internal Constants

        /// <summary>
        /// Matched as a substring of assembly full names. ReferencesIGAssembly looks for it among
        /// an assembly's references, and IGAssemblyLiveTileViewAssembly looks for it in the scanned
        /// assembly's own name.
        /// </summary>
        public const String IGString = "PublicKeyToken=7dd5c3163f2cd0cb";
        /// <summary>
        /// Added to the width of a large tile in the hidden preview view to give PreferredWidth.
        /// For example, a large tile 310 pixels wide yields 338.
        /// </summary>
        public const Int32 PREFERRED_WIDTH_PADDING = 28;
        /// <summary>
        /// Used by ScaleFactor when neither the combo nor the stored settings supply a value. It is
        /// also the starting scale of the draw filter.
        /// </summary>
        public const Single DEFAULT_SCALING = 1.0F;

        #endregion // Public & Internal Constants
        #region Member Variables

        /// <summary>
        /// Backs ShowOthersGroup. True keeps the Others explorer group visible.
        /// </summary>
        private Boolean showOthersGroup = true;
        /// <summary>
        /// Cache filled lazily by TileTemplateTypes and cleared on Dispose.
        /// </summary>
        private TileTemplateTypeEntry[] tileTemplateTypes;
        /// <summary>
        /// Preview view that CreateImage uses to lay out and paint one tile at a time. It is not
        /// added to any Controls collection here. It is distinct from the designer's control passed
        /// to the constructor, which only supplies its ResolutionScale.
        /// </summary>
        private UltraLiveTileView ultraLiveTileView;
        /// <summary>
        /// Client location of the last left-button press inside a list view. Null means no drag can
        /// start. MouseUp, MouseLeave and the end of a drag reset it to null.
        /// </summary>
        private Point? lastMouseDownPoint = null;
        /// <summary>
        /// Offset from the cursor to the dragged image's top-left corner, handed to the drag
        /// indicator. When SetDragOffsetPoint exits early, this keeps its previous value, which is
        /// initially (5,5).
        /// </summary>
        private Point dragOffsetPoint = new Point(5, 5);
        /// <summary>
        /// Created for each drag in ultraListView_MouseMove. MouseUp or QueryContinueDrag disposes
        /// it and sets it to null once the drag ends.
        /// </summary>
        private DragDropIndicatorManager dragDropIndicatorManager = null;
        /// <summary>
        /// Created on first read of DrawFilter. It holds the current preview scale.
        /// </summary>
        private ListViewImageSizeDrawFilter drawFilter = null;
        /// <summary>
        /// Per-designer settings store. cmbScale_ValueChanged writes the Scale key, Dispose saves
        /// it, and ScaleFactor reads it back the next time the picker opens.
        /// </summary>
        private IsolatedStorageSettings settings;

        private UltraExplorerBar ultraExplorerBar1;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private UltraListView ulvMedium;
        private UltraListView ulvWide;
        private UltraListView ulvLarge;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
        private UltraListView ulvOthers;
        private UltraComboEditor cmbScale;
        private System.ComponentModel.IContainer components;

        #endregion // Member Variables

        #region Constructor, Dispose

        /// <summary>
        /// The order of these steps matters. settings is assigned before DrawFilter is first read,
        /// because that read calls ScaleFactor, which may consult settings. The preview view is
        /// created before InitListViews, whose template scan renders previews through it.
        /// InitScalingCombo runs before InitListViews so that InitItemSizes sees the restored
        /// scale.
        /// </summary>
        internal TemplatePickerUserControl(UltraLiveTileView ultraLiveTileView)
        {
            InitializeComponent();
            settings = IsolatedStorageSettings.GetSettings("LiveTileDesigner_TemplatePicker");
            // Only ulvOthers receives the creation and draw filters, so only its images are
            // painted by ListViewImageSizeDrawFilter. The other three lists get their scaled slot
            // sizes from InitItemSizes.
            ListViewImageAreaChildElementsCreationFilter filter = new ListViewImageAreaChildElementsCreationFilter();

            this.ulvOthers.CreationFilter = filter;
            this.ulvOthers.DrawFilter = DrawFilter;

            // MouseLeave is hooked here in code, while the other mouse events are hooked in
            // InitializeComponent. Leaving drops a pending press, so re-entering a list with the
            // button still held cannot start a drag from a stale point.
            ulvMedium.MouseLeave += new EventHandler(ultraListView_MouseLeave);
            ulvWide.MouseLeave += new EventHandler(ultraListView_MouseLeave);
            ulvLarge.MouseLeave += new EventHandler(ultraListView_MouseLeave);
            ulvOthers.MouseLeave += new EventHandler(ultraListView_MouseLeave);

            this.ultraLiveTileView = new UltraLiveTileView();
            // The unqualified ultraLiveTileView here is the constructor parameter, not the field
            // created on the previous line.
            InitLiveTileView(ultraLiveTileView);

            this.InitScalingCombo();
            this.InitListViews();
            this.SortListViews();
            this.LocalizeControlStrings();

            // Set the group header images
            this.ultraExplorerBar1.Groups["Others"].Settings.AppearancesSmall.HeaderAppearance.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.TemplatesOthers);
            this.ultraExplorerBar1.Groups["Medium"].Settings.AppearancesSmall.HeaderAppearance.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.TemplatesMedium);
            this.ultraExplorerBar1.Groups["Wide"].Settings.AppearancesSmall.HeaderAppearance.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.TemplatesWide);
            this.ultraExplorerBar1.Groups["Large"].Settings.AppearancesSmall.HeaderAppearance.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.TemplatesLarge);
        }

        /// <summary>
        /// Opens the picker on the group that matches an existing tile's size. Only a LiveTile
        /// selects a group, and only for the Large, Medium or Wide sizes. Small tiles, and tiles
        /// that are not a LiveTile, keep the default group selection.
        /// </summary>
        internal TemplatePickerUserControl(TileBase tile)
            : this(tile.Control)
        {
            LiveTile liveTile = tile as LiveTile;

            if (liveTile != null)
            {
                switch (tile.CurrentSizeResolved)
                {
                    case TileSize.Large:
                        this.ultraExplorerBar1.Groups["Large"].Selected = true;
                        break;
                    case TileSize.Medium:
                        this.ultraExplorerBar1.Groups["Medium"].Selected = true;
                        break;
                    case TileSize.Wide:
                        this.ultraExplorerBar1.Groups["Wide"].Selected = true;
                        break;
                }
            }
        }

        /// <summary>
        /// base.Dispose runs first, then the owned resources are released. The settings are saved
        /// so the last chosen Scale persists, and the hidden preview view and the template cache
        /// are then released.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                this.settings.Save();
                this.settings.Dispose();
                this.settings = null;

                // Dispose the preview tile view
                if (this.ultraLiveTileView != null)
                {
                    this.ultraLiveTileView.Dispose();
                    this.ultraLiveTileView = null;
                }
                this.tileTemplateTypes = null;
            }
        }

        #endregion // Constructor, Dispose

        #region Properties
        #region Private Properties

        /// <summary>
        /// Lazy, so the constructor can attach the filter to ulvOthers before the combo is filled.
        /// Its first scale comes from ScaleFactor at that moment. InitScalingCombo and
        /// cmbScale_ValueChanged refresh it later.
        /// </summary>
        private ListViewImageSizeDrawFilter DrawFilter
        {
            get
            {
                if (drawFilter == null)
                {
                    drawFilter = new ListViewImageSizeDrawFilter();
                    drawFilter.Scale = this.ScaleFactor;
                }
                return drawFilter;
            }
        }

        /// <summary>
        /// The assembly scan and preview rendering in GetTemplateTypes run once, on the first read.
        /// Later reads return the same array, even if more assemblies have been loaded since.
        /// </summary>
        private TileTemplateTypeEntry[] TileTemplateTypes
        {
            get
            {
                if (tileTemplateTypes == null)
                {
                    tileTemplateTypes = GetTemplateTypes();
                }

                return tileTemplateTypes;
            }
        }

        #endregion // Private Properties
        #region Internal Properties

        /// <summary>
        /// Setting the current value again returns early. A change shows or hides the Others
        /// explorer group immediately.
        /// </summary>
        internal Boolean ShowOthersGroup
        {
            get
            {
                return this.showOthersGroup;
            }
            set
            {
                if (this.showOthersGroup == value)
                {
                    return; 
                }

                this.showOthersGroup = value;
                this.VerifyOthersTileListViewVisibility();
            }
        }

        /// <summary>
        /// Based on the hidden preview view's metrics, which follow the designer control's
        /// ResolutionScale because InitLiveTileView copies it.
        /// </summary>
        internal Int32 PreferredWidth
        {
            get
            {
                    return this.ultraLiveTileView.Metrics.Current.TileSizeLarge.Width + PREFERRED_WIDTH_PADDING;
            }
        }

        internal Single ScaleFactor
        {
            get
            {
                object value = cmbScale.Value;

                if (value == null && settings.CustomProperties.ContainsKey("Scale"))
                {
                    value = settings.CustomProperties["Scale"];
                }

                if (value == null)
                {
                    return DEFAULT_SCALING;
                }
                return (Single)Convert.ToDouble(value);
            }
        }
      
        #endregion // Internal Properties
        #endregion // Properties
        #region Methods
        #region Private Methods

        private void VerifyOthersTileListViewVisibility()
        {
            this.ultraExplorerBar1.Groups["Others"].Visible = this.ShowOthersGroup;
        }

        /// <summary>
        /// Copies the designer control's ResolutionScale so that previews match it and
        /// AssignTileTemplateImage picks placeholders for the same scale. The 10000x10000 size
        /// gives the hidden view a layout area larger than any single preview tile needs.
        /// </summary>
        private void InitLiveTileView(UltraLiveTileView _ultraLiveTileView)
        {
            this.ultraLiveTileView.ResolutionScale = _ultraLiveTileView.ResolutionScale;
            this.ultraLiveTileView.Size = new Size(10000, 10000);
        }

        /// <summary>
        /// Turns each discovered entry into an item whose Tag holds the entry, and routes it to a
        /// list by the entry's base class. All lists are then sized once for the current scale.
        /// </summary>
        private void InitListViews()
        {
            TileTemplateTypeEntry[] types = this.TileTemplateTypes;
            UltraListViewItem item = null;
            
            // populate the list views
            foreach (TileTemplateTypeEntry entry in types)
            {
                item = new UltraListViewItem();
                item.Key = entry.Type.Name;
                item.Value = item.Key;
                item.Tag = entry;

                // all entries will have an image
                item.Appearance.Image = entry.Image;

                // handle statics specially
                if (entry.Type == typeof(StaticTile))
                {
                    // StaticTile has two entries (Medium and Small), so the size is appended to
                    // keep keys distinct, for example StaticTileMedium and StaticTileSmall. Value
                    // then shows the size name as the item caption.
                    item.Key += entry.TileSize;
                    item.Value = entry.TileSize;
                    this.ulvOthers.Items.Add(item);
                    // The group is assigned after the item is added to ulvOthers. Static and Live
                    // are the group keys defined in InitializeComponent.
                    item.Group = this.ulvOthers.Groups["Static"];
                }
                else
                {
                    // put regular content tiles in appropriate list
                    // verify the size is correct
                    if (entry.Type.IsSubclassOf(typeof(LiveTileMediumContentBase)))
                    {
                        // Content types go to the list for their base class. An entry that matches
                        // none of these branches is not added to any list.
                        this.ulvMedium.Items.Add(item);
                    }
                    else if (entry.Type.IsSubclassOf(typeof(LiveTileWideContentBase)))
                    {
                        this.ulvWide.Items.Add(item);
                    }
                    else if (entry.Type.IsSubclassOf(typeof(LiveTileLargeContentBase)))
                    {
                        this.ulvLarge.Items.Add(item);
                    }
                    else if (entry.Type == typeof(LiveTile))
                    {
                        item.Key += entry.TileSize;
                        item.Value = entry.TileSize;
                        this.ulvOthers.Items.Add(item);
                        // The stock LiveTile entry receives the same key suffix and caption
                        // treatment as the static entries, but goes in the Live group.
                        item.Group = this.ulvOthers.Groups["Live"];
                    }
                }
            }

            this.InitItemSizes(this.ScaleFactor);
        }

        /// <summary>
        /// Sets image and item slot sizes for the current scale. In the medium, wide and large
        /// lists, the first item's image stands for the whole list. ulvOthers instead uses the
        /// largest width and the largest height found across its items, taken separately. Each slot
        /// is 16 pixels taller than its image. A list with no items keeps the sizes set in
        /// InitializeComponent.
        /// </summary>
        private void InitItemSizes(Single scale)
        {
            TileTemplateTypeEntry entry = null;
            Size size = Size.Empty;
            // Horizontal icon spacing is widened by the system drag width when it is narrower than
            // that width. After one widening the check no longer passes, so repeated calls on
            // scale changes do not keep growing it. For example, with a drag width of 4, a spacing
            // of 0 becomes 4 once and then stays.
            Size extraSpace = SystemInformation.DragSize;

            UltraListView[] listViews = new UltraListView[] { this.ulvMedium, this.ulvWide, this.ulvLarge };

            foreach (UltraListView listView in listViews)
            {
                if (listView.Items.Count > 0)
                {
                    Size spacing = listView.ViewSettingsIcons.Spacing;

                    if (spacing.Width < extraSpace.Width)
                    {
                        listView.ViewSettingsIcons.Spacing = new Size(spacing.Width + extraSpace.Width, spacing.Height);
                    }
                    
                    // Only Items[0] is read here, so every template in one of these lists is sized
                    // by the first template's preview.
                    entry = listView.Items[0].Tag as TileTemplateTypeEntry;
                    if (entry != null)
                    {
                        // Size of the image source itself
                        Size scaledSize = LiveTileViewDesignerUtils.ScaleSize(entry.Image.Size, scale);
                        // For example, a scaled 75x75 image gives a 75x91 item slot, with the
                        // extra 16 pixels below the image.
                        listView.ViewSettingsIcons.ImageSize = scaledSize;

                        // Size of the items surrounding the image (including the space for the image)
                        listView.ViewSettingsIcons.ItemSize = new Size(scaledSize.Width, scaledSize.Height + 16);

                    }
                }
            }


            // set the list view image sizes
            if (this.ulvOthers.Items.Count > 0)
            {
                Size spacing = this.ulvOthers.ViewSettingsIcons.Spacing;

                if (spacing.Width < extraSpace.Width)
                {
                    this.ulvOthers.ViewSettingsIcons.Spacing = new Size(spacing.Width + extraSpace.Width, spacing.Height);
                }

                // determine the size
                Size sizeMax = Size.Empty;
                Size sizeCur = Size.Empty;

                // The width and height maxima are tracked independently. For example, previews of
                // 150x150 and 70x310 give a 150x310 slot, which matches neither image.
                for (int i = 0; i < this.ulvOthers.Items.Count; i++)
                {
                    entry = this.ulvOthers.Items[i].Tag as TileTemplateTypeEntry;

                    if (entry != null)
                    {
                        sizeCur = entry.Image.Size;

                        if (sizeCur.Width > sizeMax.Width)
                        {
                            sizeMax.Width = sizeCur.Width;
                        }
                        if (sizeCur.Height > sizeMax.Height)
                        {
                            sizeMax.Height = sizeCur.Height;
                        }
                    }
                }

                // Size of the image source itself
                Size scaledSize = LiveTileViewDesignerUtils.ScaleSize(sizeMax, scale);
                this.ulvOthers.ViewSettingsIcons.ImageSize = scaledSize;

                // Size of the items surrounding the image (including the space for the image)
                this.ulvOthers.ViewSettingsIcons.ItemSize = new Size(scaledSize.Width, scaledSize.Height + 16);
            }
        }

        /// <summary>
        /// Moves items whose type name contains Custom to the end of each of the four lists,
        /// keeping their relative order. Matches are collected first and moved afterwards, so no
        /// collection is changed while a foreach walks it. Each loop stops when it reaches the
        /// current last item, so that item is never examined.
        /// </summary>
        private void SortListViews()
        {
            Type type = null;
            TileTemplateTypeEntry entry = null;
            List<UltraListViewItem> itemList = new List<UltraListViewItem>();

            // go through our ultraListView
            foreach (UltraListViewItem item in this.ulvMedium.Items)
            {
                // For example, with items A, CustomB, C, CustomD, only A through C are checked.
                // CustomB is moved, and the order becomes A, C, CustomD, CustomB.
                if (item.Index == this.ulvMedium.Items.Count-1) break;
                entry = item.Tag as TileTemplateTypeEntry;
                if (entry != null)
                {
                    type = entry.Type;
                    if (type.Name.Contains("Custom"))
                    { // remove it, and add it to the end
                        itemList.Add(item);
                    }
                }
            }

            foreach (UltraListViewItem item in itemList)
            {
                this.ulvMedium.Items.Remove(item);
                this.ulvMedium.Items.Add(item);
            }
            // The same scratch list is cleared and reused for the next view.
            itemList.Clear();

            foreach (UltraListViewItem item in this.ulvWide.Items)
            {
                if (item.Index == this.ulvWide.Items.Count - 1) break;
                entry = item.Tag as TileTemplateTypeEntry;
                if (entry != null)
                {
                    type = entry.Type;
                    if (type.Name.Contains("Custom"))
                    { // remove it, and add it to the end
                        itemList.Add(item);
                    }
                }
            }

            foreach (UltraListViewItem item in itemList)
            {
                this.ulvWide.Items.Remove(item);
                this.ulvWide.Items.Add(item);
            }
            itemList.Clear();

            foreach (UltraListViewItem item in this.ulvLarge.Items)
            {
                if (item.Index == this.ulvLarge.Items.Count - 1) break;
                entry = item.Tag as TileTemplateTypeEntry;
                if (entry != null)
                {
                    type = entry.Type;
                    if (type.Name.Contains("Custom"))
                    { // remove it, and add it to the end
                        itemList.Add(item);
                    }
                }
            }

            foreach (UltraListViewItem item in itemList)
            {
                this.ulvLarge.Items.Remove(item);
                this.ulvLarge.Items.Add(item);
            }
            itemList.Clear();

            foreach (UltraListViewItem item in this.ulvOthers.Items)
            {
                if (item.Index == this.ulvOthers.Items.Count-1) break;
                entry = item.Tag as TileTemplateTypeEntry;
                if (entry != null)
                {
                    type = entry.Type;
                    if (type.Name.Contains("Custom"))
                    { // remove it, and add it to the end
                        itemList.Add(item);
                    }
                }
            }

            foreach (UltraListViewItem item in itemList)
            {
                this.ulvOthers.Items.Remove(item);
                this.ulvOthers.Items.Add(item);
            }
            itemList.Clear();
        }

        /// <summary>
        /// Reflection factory used by CreateImage. It looks for a public parameterless instance
        /// constructor. It returns null when there is no such constructor, or when the created
        /// object is not a LiveTileContentBase.
        /// </summary>
        public static LiveTileContentBase TemplateFromType(Type templateType)
        {
            ConstructorInfo constructor = templateType.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);

            if (constructor == null)
            {
                return null;
            }

            return constructor.Invoke(new Object[] { }) as LiveTileContentBase;
        }


        /// <summary>
        /// Same pattern for StaticTile types. It returns null when there is no public parameterless
        /// constructor, or when the result is not a StaticTile.
        /// </summary>
        public static StaticTile TemplateFromTypeStatic(Type staticType)
        {
            ConstructorInfo constructor = staticType.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);

            if (constructor == null)
            {
                return null;
            }

            return constructor.Invoke(new Object[] { }) as StaticTile;
        }

        /// <summary>
        /// Builds the list in this order: two StaticTile entries (Medium, then Small), one LiveTile
        /// entry (Small), then each discovered content type in assembly and type order. Every entry
        /// is rendered to a bitmap as it is created, so the cost grows with the number of templates
        /// found. Only assemblies already loaded into the current AppDomain are considered.
        /// </summary>
        private TileTemplateTypeEntry[] GetTemplateTypes()
        {
            // Will contain the parsed out types
            List<TileTemplateTypeEntry> entryList = new List<TileTemplateTypeEntry>();

            // add the static template to the tile list
            Type staticType = typeof(StaticTile);
            TileTemplateTypeEntry entry;
            entry = new TileTemplateTypeEntry(staticType, CreateImage(staticType, TileSize.Medium), TileSize.Medium);
            entryList.Add(entry);
            entry = new TileTemplateTypeEntry(staticType, CreateImage(staticType, TileSize.Small), TileSize.Small);
            entryList.Add(entry);

            // add the stock live tile
            Type liveTileType = typeof(LiveTile);
            entry = new TileTemplateTypeEntry(liveTileType, CreateImage(liveTileType, TileSize.Small), TileSize.Small);
            entryList.Add(entry);

            // Obtain the currently loaded AppDomain
            // Find the appropriate assemblies to inspect
            AppDomain currentDomain = AppDomain.CurrentDomain;
            Assembly[] assembliesArray = currentDomain.GetAssemblies();

            foreach (Assembly assembly in assembliesArray)
            {
                // Assemblies whose full name contains either of these two public key tokens are
                // skipped before their references are read.
                if (!assembly.FullName.Contains("PublicKeyToken=b77a5c561934e089") && !assembly.FullName.Contains("PublicKeyToken=b03f5f7f11d50a3a")) 
                {
                    // A remaining assembly must reference some assembly whose name contains
                    // IGString. It must then either not carry IGString itself, or have
                    // UltraWinLiveTileView in its name. Application assemblies and the tile view
                    // assembly pass; other assemblies carrying IGString do not.
                    if (ReferencesIGAssembly(assembly))
                    {
                        if (IGAssemblyLiveTileViewAssembly(assembly))
                        {
                            // Parse out the types
                            Type[] typeArray = DesignerUtilities.SafeGetAssemblyTypes(assembly);

                            foreach (Type type in typeArray)
                            {
                                // Are the types worth adding?
                                if (!type.IsAbstract)
                                {
                                    // A type qualifies only if it is concrete and derives from one
                                    // of the three sized content bases. Deriving from
                                    // LiveTileContentBase alone is not enough.
                                    if (
                                        type.IsSubclassOf(typeof(LiveTileMediumContentBase)) ||
                                        type.IsSubclassOf(typeof(LiveTileWideContentBase)) ||
                                        type.IsSubclassOf(typeof(LiveTileLargeContentBase)))
                                    {
                                        // Verify that we CAN create it first
                                        if (null != type.GetConstructor(Type.EmptyTypes))
                                        {
                                            // The constructor check just above matches what
                                            // TemplateFromType needs, since CreateImage
                                            // instantiates the type in order to render it.
                                            // GetLiveTileSize is evaluated twice here and gives
                                            // the same size both times.
                                            TileTemplateTypeEntry _entry = new TileTemplateTypeEntry(type, CreateImage(type, GetLiveTileSize(type)), GetLiveTileSize(type));
                                            entryList.Add(_entry);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return entryList.ToArray();
        }

        /// <summary>
        /// Checks Medium, then Wide, then Large. A type that derives from none of the three bases
        /// falls back to Small.
        /// </summary>
        private TileSize GetLiveTileSize(Type assemblyType)
        {
            if (assemblyType.IsSubclassOf(typeof(LiveTileMediumContentBase)))
            {
                return TileSize.Medium;
            }
            if (assemblyType.IsSubclassOf(typeof(LiveTileWideContentBase)))
            {
                return TileSize.Wide;
            }
            if (assemblyType.IsSubclassOf(typeof(LiveTileLargeContentBase)))
            {
                return TileSize.Large;
            }
            return TileSize.Small;
        }

        /// <summary>
        /// True for any assembly whose name does not contain IGString. For a name that does contain
        /// it, true only when the name also contains UltraWinLiveTileView.
        /// </summary>
        private Boolean IGAssemblyLiveTileViewAssembly(Assembly assembly)
        {
            return !assembly.FullName.Contains(IGString) || assembly.FullName.Contains("UltraWinLiveTileView");
        }

        /// <summary>
        /// Scans only direct references, matching each full name against IGString. An assembly with
        /// no references returns false.
        /// </summary>
        public static Boolean ReferencesIGAssembly(Assembly assembly)
        {
            AssemblyName[] referencedAssemblies = assembly.GetReferencedAssemblies();

            foreach (AssemblyName name in referencedAssemblies)
            {
                if (name.FullName.Contains(IGString))
                {  // "Infragistics" reference exists
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Renders a one-tile preview. The hidden view's first group (created if missing) is
        /// emptied, a tile is filled with placeholder content, the element tree is rebuilt, and the
        /// first TileUIElement is painted into a new bitmap of its size. Returns null when no tile
        /// element is produced; that null is then stored in the entry.
        /// </summary>
        private Image CreateImage(Type templateType, TileSize currentSize)
        {
            TileGroup group = this.ultraLiveTileView.Groups.Count == 0 ? this.ultraLiveTileView.Groups.Add() : this.ultraLiveTileView.Groups[0];
            // Clearing matters because GetDescendant at the end picks the first tile element. A
            // tile left over from an earlier call could otherwise be painted instead.
            group.Tiles.Clear();

            if (templateType == typeof(StaticTile))
            {
                StaticTile tile = new StaticTile();
                tile.CurrentSize = currentSize;
                // Static previews show fixed sample text and the cached IG60x60 picture filling
                // the tile. At Small size the same picture is also used as the SmallImage.
                tile.DefaultView.Text = "Text";
                Bitmap bmp = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.IG60x60);
                tile.DefaultView.Image.AllResolutions.Image = bmp;
                if (currentSize == TileSize.Small)
                {
                    tile.SmallImage.AllResolutions.Image = bmp;
                }

                tile.DefaultView.Image.Scaling = ImageScaling.Fill;

                group.Tiles.Add(tile);
            }
            else
            {
                LiveTile tile = new LiveTile();
                tile.CurrentSize = currentSize;

                // The live tile joins the group before its content exists. The frame matching the
                // content's base class is added afterwards.
                group.Tiles.Add(tile);
                LiveTileContentBase content = TemplateFromType(templateType);
                Int32 imageCount = 0;
                LiveTileTemplateImage image = null;

                // Image fields are filled with placeholders before the content is attached to a
                // frame. The field index is passed along so that a template with several fields
                // can show different pictures in its slots.
                if (content is LiveTileMediumContentBase)
                {
                    imageCount = content.ImageFieldCount;
                    for (int i = 0; i < imageCount; i++)
                    {
                        image = content.GetImageField(i);
                        if (image != null)
                        {
                            this.AssignTileTemplateImage(image, i);
                        }
                    }

                    LiveTileFrameMedium frame = tile.DefaultView.MediumFrames.Add();
                    frame.Content = content as LiveTileMediumContentBase;
                }
                else if (content is LiveTileWideContentBase)
                {
                    imageCount = content.ImageFieldCount;
                    for (int i = 0; i < imageCount; i++)
                    {
                        image = content.GetImageField(i);
                        if (image != null)
                        {
                            this.AssignTileTemplateImage(image, i);
                        }
                    }

                    LiveTileFrameWide frame = tile.DefaultView.WideFrames.Add();
                    frame.Content = content as LiveTileWideContentBase;
                }
                else if (content is LiveTileLargeContentBase)
                {
                    imageCount = content.ImageFieldCount;
                    
                    for (int i = 0; i < imageCount; i++)
                    {
                        image = content.GetImageField(i);
                        if (image != null)
                        {
                            this.AssignTileTemplateImage(image, i);
                        }
                    }


                    LiveTileFrameLarge frame = tile.DefaultView.LargeFrames.Add();
                    frame.Content = content as LiveTileLargeContentBase;
                }
                else if (content == null) // For what is supposed to be a LiveTile
                {
                    // Content is null when the type has no public parameterless constructor or is
                    // not a LiveTileContentBase. In that case the tile is given only a SmallImage.
                    tile.SmallImage.AllResolutions.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.IG60x60);
                }
            }

            // Dirtying and then verifying the child elements forces the view to rebuild its UI
            // elements now, so the tile just added has a laid-out element to paint.
            this.ultraLiveTileView.UIElement.DirtyChildElements(true);
            this.ultraLiveTileView.UIElement.VerifyChildElements(true);

            TileUIElement tileElement = this.ultraLiveTileView.UIElement.GetDescendant(typeof(TileUIElement)) as TileUIElement;
            if (tileElement != null)
            {
                // The bitmap takes the element's current size. For example, a 310x150 wide tile
                // yields a 310x150 bitmap.
                Bitmap bmp = new Bitmap(tileElement.Rect.Width, tileElement.Rect.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // The element's Rect is moved to the origin so Draw paints into the bitmap at
                    // (0,0) rather than at the tile's position in the view. The next call dirties
                    // the elements again, so this change does not carry over.
                    tileElement.Rect = new Rectangle(Point.Empty, tileElement.Rect.Size);
                    tileElement.Draw(g, tileElement.Rect, true, Infragistics.Win.AlphaBlendMode.AssumeAlphaChannelPresent);
                }

                return bmp;
            }

            return null;
        }

        /// <summary>
        /// Chooses a placeholder picture for one image field from the field's TemplateImageSize and
        /// the preview view's ResolutionScale. Only the image slot for that scale is written. A
        /// size or scale without a matching case leaves the field unchanged. index selects among
        /// numbered placeholder variants when a template has several small fields.
        /// </summary>
        private void AssignTileTemplateImage(LiveTileTemplateImage liveTileTemplateImage, Int32 index)
        {
            switch (liveTileTemplateImage.TemplateImageSize)
            {
                case Internal.TileImageSize.Size320x570:
                    switch (this.ultraLiveTileView.ResolutionScale)
                    {
                        case ResolutionScale.Scale80:
                            liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.ImageCollectionMain120x120);
                            break;
                        case ResolutionScale.Scale100:
                            liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.ImageCollectionMain150x150);
                            break;
                        case ResolutionScale.Scale140:
                            liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.ImageCollectionMain210x210);
                            break;
                        case ResolutionScale.Scale180:
                            liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.ImageCollectionMain270x270);
                            break;
                    }
                    // Only some branches set Scaling to NoCropPreserveAspectRatioProportional. The
                    // 570x570, 300x300, 300x150 and 48x48 branches keep the template's own
                    // scaling.
                    liveTileTemplateImage.Scaling = ImageScaling.NoCropPreserveAspectRatioProportional;
                    break;
                case Internal.TileImageSize.Size570x570:
                    switch (this.ultraLiveTileView.ResolutionScale)
                    {
                        case ResolutionScale.Scale80:
                            liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Medium120x120);
                            break;
                        case ResolutionScale.Scale100:
                            liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Medium150x150);
                            break;
                        case ResolutionScale.Scale140:
                            liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Medium210x210);
                            break;
                        case ResolutionScale.Scale180:
                            liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Medium270x270);
                            break;
                    }
                    break;
                // Size150x150 has no body of its own and falls through to the Size71x71 handling.
                case Internal.TileImageSize.Size150x150:

                case Internal.TileImageSize.Size71x71:
                    switch (this.ultraLiveTileView.ResolutionScale)
                    {
                        case ResolutionScale.Scale80:
                            // Indices 1 to 4 select variants 1 to 4, while index 0 and anything
                            // above 4 reuse variant 1. So fields 0 and 1 of one template show the
                            // same picture.
                            switch (index)
                            {
                                case 1:
                                    liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small60x60_1);
                                    break;
                                case 2:
                                    liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small60x60_2);
                                    break;
                                case 3:
                                    liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small60x60_3);
                                    break;
                                case 4:
                                    liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small60x60_4);
                                    break;
                                default:
                                    liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small60x60_1);
                                    break;
                            }
                            break;
                        case ResolutionScale.Scale100:
                            switch (index)
                            {
                                case 1:
                                    liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small75x75_1);
                                    break;
                                case 2:
                                    liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small75x75_2);
                                    break;
                                case 3:
                                    liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small75x75_3);
                                    break;
                                case 4:
                                    liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small75x75_4);
                                    break;
                                default:
                                    liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small75x75_1);
                                    break;
                            }
                            break;
                        case ResolutionScale.Scale140:
                            switch (index)
                            {
                                case 1:
                                    liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small105x105_1);
                                    break;
                                case 2:
                                    liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small105x105_2);
                                    break;
                                case 3:
                                    liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small105x105_3);
                                    break;
                                case 4:
                                    liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small105x105_4);
                                    break;
                                default:
                                    liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small105x105_1);
                                    break;
                            }
                            break;
                        case ResolutionScale.Scale180:
                            switch (index)
                            {
                                case 1:
                                    liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small135x135_1);
                                    break;
                                case 2:
                                    liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small135x135_2);
                                    break;
                                case 3:
                                    liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small135x135_3);
                                    break;
                                case 4:
                                    liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small135x135_4);
                                    break;
                                default:
                                    liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small135x135_1);
                                    break;
                            }
                            break;
                    }
                    liveTileTemplateImage.Scaling = ImageScaling.NoCropPreserveAspectRatioProportional;
                    break;

                case Internal.TileImageSize.Size300x300:
                    // Alpha is left alone when it is already 255 and is otherwise forced to 200.
                    // For example, both 128 and 0 become 200.
                    if (liveTileTemplateImage.Alpha != 255)
                    {
                        liveTileTemplateImage.Alpha = 200;
                    }
                    switch (this.ultraLiveTileView.ResolutionScale)
                    {
                        case ResolutionScale.Scale80:
                            liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Large248x248);
                            break;
                        case ResolutionScale.Scale100:
                            liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Large310x310);
                            break;
                        case ResolutionScale.Scale140:
                            liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Large434x434);
                            break;
                        case ResolutionScale.Scale180:
                            liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Large558x558);
                            break;
                    }
                    break;
                case Internal.TileImageSize.Size300x150:
                    switch (this.ultraLiveTileView.ResolutionScale)
                    {
                        case ResolutionScale.Scale80:
                            liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Wide248x120);
                            break;
                        case ResolutionScale.Scale100:
                            liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Wide310x150);
                            break;
                        case ResolutionScale.Scale140:
                            liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Wide434x210);
                            break;
                        case ResolutionScale.Scale180:
                            liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Wide558x270);
                            break;
                    }
                    break;
                case Internal.TileImageSize.Size48x48:
                    switch (this.ultraLiveTileView.ResolutionScale)
                    {
                        case ResolutionScale.Scale80:
                            // Uses the same index-to-variant mapping as the 150x150 and 71x71
                            // case, but leaves Scaling untouched.
                            switch (index)
                            {
                                case 1:
                                    liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small60x60_1);
                                    break;
                                case 2:
                                    liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small60x60_2);
                                    break;
                                case 3:
                                    liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small60x60_3);
                                    break;
                                case 4:
                                    liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small60x60_4);
                                    break;
                                default:
                                    liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small60x60_1);
                                    break;
                            }
                            break;
                        case ResolutionScale.Scale100:
                            switch (index)
                            {
                                case 1:
                                    liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small75x75_1);
                                    break;
                                case 2:
                                    liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small75x75_2);
                                    break;
                                case 3:
                                    liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small75x75_3);
                                    break;
                                case 4:
                                    liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small75x75_4);
                                    break;
                                default:
                                    liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small75x75_1);
                                    break;
                            }
                            break;
                        case ResolutionScale.Scale140:
                            switch (index)
                            {
                                case 1:
                                    liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small105x105_1);
                                    break;
                                case 2:
                                    liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small105x105_2);
                                    break;
                                case 3:
                                    liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small105x105_3);
                                    break;
                                case 4:
                                    liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small105x105_4);
                                    break;
                                default:
                                    liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small105x105_1);
                                    break;
                            }
                            break;
                        case ResolutionScale.Scale180:
                            switch (index)
                            {
                                case 1:
                                    liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small135x135_1);
                                    break;
                                case 2:
                                    liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small135x135_2);
                                    break;
                                case 3:
                                    liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small135x135_3);
                                    break;
                                case 4:
                                    liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small135x135_4);
                                    break;
                                default:
                                    liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small135x135_1);
                                    break;
                            }
                            break;
                    }
                    break;
                case Internal.TileImageSize.Size24x24:
                case Internal.TileImageSize.Size32x32:
                    switch (this.ultraLiveTileView.ResolutionScale)
                    {
                        case ResolutionScale.Scale80:
                            // Here numbering starts at 0: indices 0, 1 and 2 pick variants 1, 2
                            // and 3, and any higher index reuses variant 1.
                            switch (index)
                            {
                                case 0:
                                    liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small32x32_1);
                                    break;
                                case 1:
                                    liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small32x32_2);
                                    break;
                                case 2:
                                    liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small32x32_3);
                                    break;
                                default:
                                    liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small32x32_1);
                                    break;
                            }
                            break;
                        case ResolutionScale.Scale100:
                            switch (index)
                            {
                                case 0:
                                    liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small40x40_1);
                                    break;
                                case 1:
                                    liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small40x40_2);
                                    break;
                                case 2:
                                    liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small40x40_3);
                                    break;
                                default:
                                    liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small40x40_1);
                                    break;
                            }
                            break;

                        case ResolutionScale.Scale140:
                            switch (index)
                            {
                                case 0:
                                    liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small56x56_1);
                                    break;
                                case 1:
                                    liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small56x56_2);
                                    break;
                                case 2:
                                    liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small56x56_3);
                                    break;
                                default:
                                    liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small56x56_1);
                                    break;
                            }
                            break;

                        case ResolutionScale.Scale180:
                            switch (index)
                            {
                                case 0:
                                    liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small72x72_1);
                                    break;
                                case 1:
                                    liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small72x72_2);
                                    break;
                                case 2:
                                    liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small72x72_3);
                                    break;
                                default:
                                    liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small72x72_1);
                                    break;
                            }
                            break;
                    }
                    liveTileTemplateImage.Scaling = ImageScaling.NoCropPreserveAspectRatioProportional;
                    break;
                case Internal.TileImageSize.Size16x16:
                case Internal.TileImageSize.Size18x18:
                    // 16x16 and 18x18 fields get a single variant, regardless of index.
                    switch (this.ultraLiveTileView.ResolutionScale)
                    {
                        case ResolutionScale.Scale80:
                            liveTileTemplateImage.Scale80Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small60x60_5);
                            break;
                        case ResolutionScale.Scale100:
                            liveTileTemplateImage.Scale100Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small75x75_5);
                            break;
                        case ResolutionScale.Scale140:
                            liveTileTemplateImage.Scale140Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small105x105_5);
                            break;
                        case ResolutionScale.Scale180:
                            liveTileTemplateImage.Scale180Percent.Image = LiveTileViewDesignerUtils.GetCachedImage(CachedImages.Small135x135_5);
                            break;
                    }
                    liveTileTemplateImage.Scaling = ImageScaling.NoCropPreserveAspectRatioProportional;
                    break;

            }
        }

        /// <summary>
        /// Sets dragOffsetPoint to the screen position of the item's preview image minus the
        /// current cursor position, so the drag indicator keeps the image where it sat relative to
        /// the cursor. It exits without changing the offset if the item has no iconic image area,
        /// no TileTemplateTypeEntry tag, or no image.
        /// </summary>
        private void SetDragOffsetPoint(UltraListViewItemUIElement listViewItemUiElement)
        {
            UltraListViewIconicImageAreaUIElement imageArea = listViewItemUiElement.GetDescendant(typeof(UltraListViewIconicImageAreaUIElement)) as UltraListViewIconicImageAreaUIElement;
            if (imageArea == null) return;
            
            TileTemplateTypeEntry entry = listViewItemUiElement.Item.Tag as TileTemplateTypeEntry;
            if (entry == null) return;

            Image image = entry.Image;
            if (image == null) return;

            Size imageSize = Size.Empty;
            Rectangle imageAreaRect = imageArea.Rect;
            // The image area is shrunk by 4 pixels on each side before the image is fitted into
            // it.
            imageAreaRect.Inflate(-4, -4);

            // Calculate the aspect ratio
            Size size = image.Size;
            // Fits the image by aspect ratio. For example, a 310x150 image in a 150x150 area
            // (inset to 142x142) has a ratio of about 2.07, counts as landscape and fits as
            // 142x68. A square image has a ratio of exactly 1, counts as portrait, and keeps the
            // full inset height.
            double aspectRatio = (double)size.Width / (double)size.Height;
            bool isLandscape = aspectRatio > 1.0d;

            if (isLandscape)
            {
                imageSize.Width = imageAreaRect.Width;
                imageSize.Height = (int)(imageAreaRect.Height / aspectRatio);
            }
            else
            {
                imageSize.Height = imageAreaRect.Height;
                imageSize.Width = (int)(imageAreaRect.Width * aspectRatio);
            }

            Rectangle rectContent = imageArea.RectInsideBorders;
            Point location = rectContent.Location;

            // Centres the fitted size within the content rectangle.
            location.X += (rectContent.Width/2) - (imageSize.Width / 2);
            location.Y += (rectContent.Height / 2) - (imageSize.Height / 2);

            // Define a rectangle with the image size
            Rectangle imageRect = new Rectangle(location, image.Size);

            // Align the rectangle within the content area
            DrawUtility.AdjustHAlign(HAlign.Center, ref imageRect, rectContent);
            DrawUtility.AdjustVAlign(VAlign.Middle, ref imageRect, rectContent);

            // The offset comes from the corner of the aligned rectangle, which has the image's own
            // pixel size and is centred in the content area. For example, a corner at screen (100,
            // 200) with the cursor at (130, 240) gives (-30, -40).
            Point mouse = Control.MousePosition;
            Point s = listViewItemUiElement.Control.PointToScreen(imageRect.Location);
            
            dragOffsetPoint = new Point(s.X - mouse.X, s.Y - mouse.Y);
        }

        /// <summary>
        /// Only the captions come from SR resources. The keys stay fixed, so lookups by Medium,
        /// Wide, Large, Others, Static and Live keep working after localization.
        /// </summary>
        private void LocalizeControlStrings()
        {
            this.ultraExplorerBar1.Groups["Medium"].Text = SR.GetString("LiveTileDesigner_TemplateGallery_GroupMediumCaption");
            this.ultraExplorerBar1.Groups["Wide"].Text = SR.GetString("LiveTileDesigner_TemplateGallery_GroupWideCaption");
            this.ultraExplorerBar1.Groups["Large"].Text = SR.GetString("LiveTileDesigner_TemplateGallery_GroupLargeCaption");
            this.ultraExplorerBar1.Groups["Others"].Text = SR.GetString("LiveTileDesigner_TemplateGallery_GroupOthersCaption");
            this.ulvOthers.Groups["Static"].Text = SR.GetString("LiveTileDesigner_TemplateGallery_GroupOthers_StaticCaption");
            this.ulvOthers.Groups["Live"].Text = SR.GetString("LiveTileDesigner_TemplateGallery_GroupOthers_LiveCaption");
        }
                                                
        /// <summary>
        /// Fills the combo with ten entries, from 100% down to 10% in steps of 10, whose data
        /// values run from 1.0F down to 0.1F. The restored scale is applied to the draw filter and
        /// selected in the combo before ValueChanged is hooked, so this initial selection does not
        /// write settings or trigger InitItemSizes.
        /// </summary>
        private void InitScalingCombo()
        {
            ValueListItemsCollection comboItems = this.cmbScale.Items;
            comboItems.Clear();
            Int32 i;
            for (i = 100; i > 0; i -= 10)
            {
                ValueListItem item = new ValueListItem();

                item.DisplayText = SR.GetString("LiveTileDesigner_ScalingItem_Text", i);
                item.DataValue = (Single)(i / 100F);

                comboItems.Add(item);
            }

            // Read after the items are rebuilt. With no value in the combo, this falls back to the
            // stored setting or DEFAULT_SCALING.
            Single scale = this.ScaleFactor;
            this.DrawFilter.Scale = scale;

            this.cmbScale.Value = scale;
            this.cmbScale.ValueChanged += new EventHandler(cmbScale_ValueChanged);
        }

        /// <summary>
        /// Stores the new scale in settings, where Dispose will save it. It also updates the draw
        /// filter used by ulvOthers and recomputes slot sizes in all four lists.
        /// </summary>
        private void cmbScale_ValueChanged(object sender, EventArgs e)
        {
            Single scale = this.ScaleFactor;
            settings.CustomProperties["Scale"] = scale;
            this.DrawFilter.Scale = scale;
            this.InitItemSizes(scale);
        }
        #endregion // Private Methods
        #region Internal Methods

        /// <summary>
        /// Handler shapes for the three events this control raises. The cancel handler receives
        /// only the sender, with no template.
        /// </summary>
        public delegate void TileTemplateDoubleClickHandler(object sender, TileTemplateInfoEventArgs e);
        public delegate void TileTemplateDragStartedHandler(object sender, TileTemplateInfoEventArgs e);
        public delegate void TileTemplateDragCancelledHandler(object sender);

        public event TileTemplateDoubleClickHandler TileTemplateDoubleClick;
        public event TileTemplateDragCancelledHandler TileTemplateDragCancelled;
        public event TileTemplateDragStartedHandler TileTemplateDragStarted;

        /// <summary>
        /// Raises the event only when a handler is attached. The other two On methods follow the
        /// same pattern.
        /// </summary>
        private void OnTileTemplateDoubleClick(TileTemplateInfoEventArgs args)
        {
            if (this.TileTemplateDoubleClick != null)
            {
                this.TileTemplateDoubleClick(this, args);
            }
        }

        /// <summary>
        /// An item whose Tag is not a TileTemplateTypeEntry raises nothing.
        /// </summary>
        private void ultraListView_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            TileTemplateTypeEntry typeEntry = e.Item.Tag as TileTemplateTypeEntry;

            if (typeEntry != null)
            {
                this.OnTileTemplateDoubleClick(new TileTemplateInfoEventArgs(typeEntry));
            }
        }

        private void OnTileTemplateDragStarted(TileTemplateInfoEventArgs args)
        {
            if (this.TileTemplateDragStarted != null)
            {
                this.TileTemplateDragStarted(this, args);
            }
        }

        /// <summary>
        /// Only a left press arms a drag. Other buttons leave any earlier press point in place.
        /// </summary>
        private void ultraListView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.lastMouseDownPoint = e.Location;
            }
        }

        /// <summary>
        /// Starts a copy drag once the cursor has moved far enough from a left press that landed on
        /// an item. The item is found from the press point, not the current cursor, so the dragged
        /// template is the one that was pressed.
        /// </summary>
        private void ultraListView_MouseMove(object sender, MouseEventArgs e)
        {
            Point tmp = e.Location;
            UltraListView ultraListView = sender as UltraListView;

            if (ultraListView == null)
            {
                return;
            }

            if (!this.lastMouseDownPoint.HasValue)
            {
                return;
            }

            UIElement element = ultraListView.UIElement.ElementFromPoint(this.lastMouseDownPoint.Value);

            if (element == null)
            {
                return;
            }

            UltraListViewItemUIElement ultraListViewItemUIElement = element.GetAncestor(typeof(UltraListViewItemUIElement)) as UltraListViewItemUIElement;

            if (ultraListViewItemUIElement == null)
            {
                return;
            }

            // Measures the straight-line distance from the press point. For example, moving 3
            // right and 4 down gives 5. That starts a drag when the system drag width is 5 or
            // less, but not when it is 6 or more.
            int dxSquared = Math.Abs(tmp.X - this.lastMouseDownPoint.Value.X);
            int dySquared = Math.Abs(tmp.Y - this.lastMouseDownPoint.Value.Y);
            double distance = Math.Sqrt(Math.Pow(dxSquared, 2) + Math.Pow(dySquared, 2));

            if (distance < SystemInformation.DragSize.Width)
            {
                return;
            }

            TileTemplateTypeEntry typeEntry = ultraListViewItemUIElement.Item.Tag as TileTemplateTypeEntry;

            if (typeEntry != null)
            {
                // Ensure we initialize the drag offset point and the drag indicator
                // before kicking off the drag/drop operation.

                this.SetDragOffsetPoint(ultraListViewItemUIElement);

                // A new indicator manager is created for each drag. It receives the computed
                // offset, the pressed item's UI element and the source list view.
                this.dragDropIndicatorManager = new DragDropIndicatorManager(this.dragOffsetPoint, new UIElement[] { ultraListViewItemUIElement }, System.Windows.Forms.Orientation.Horizontal, ultraListView, 0.7);
                this.dragDropIndicatorManager.InitializeDragIndicator(typeEntry.Image);

                if (!this.dragDropIndicatorManager.IsDragIndicatorVisible)
                {
                    this.dragDropIndicatorManager.ShowDragIndicator(ultraListView.PointToScreen(tmp));
                }

                // We (UI) design team asked us to turn the operation into what
                // is really a copy/duplicate because that's what it really is.

                TileTemplateInfoEventArgs args = new TileTemplateInfoEventArgs(typeEntry);
                // DoDragDrop blocks until the drop completes or is cancelled, so
                // TileTemplateDragStarted is raised before it, so subscribers see the drag start.
                this.OnTileTemplateDragStarted(args);
                ultraListView.DoDragDrop(args, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Ends any pending press and tears down an indicator left over from a drag.
        /// </summary>
        private void ultraListView_MouseUp(object sender, MouseEventArgs e)
        {
            this.lastMouseDownPoint = null;
            if (this.dragDropIndicatorManager != null)
            {
                this.dragDropIndicatorManager.HideDragIndicator();
                this.dragDropIndicatorManager.Dispose();
                this.dragDropIndicatorManager = null;
            }
        }

        private void ultraListView_MouseLeave(object sender, EventArgs e)
        {
            this.lastMouseDownPoint = null;
        }

        private void OnTileTemplateDragCancelled()
        {
            if (this.TileTemplateDragCancelled != null)
            {
                this.TileTemplateDragCancelled(this);
            }
        }

        /// <summary>
        /// Called repeatedly while a drag is in progress. When the action is no longer Continue (a
        /// drop or a cancel), the press point and the indicator are cleared; otherwise the
        /// indicator follows the cursor's screen position. Escape raises TileTemplateDragCancelled
        /// regardless of the action check.
        /// </summary>
        private void ultraListView_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.Action != DragAction.Continue)
            {
                this.lastMouseDownPoint = null;
                if (this.dragDropIndicatorManager != null)
                {
                    this.dragDropIndicatorManager.HideDragIndicator();
                    this.dragDropIndicatorManager.Dispose();
                    this.dragDropIndicatorManager = null;
                }
            }
            else if (this.dragDropIndicatorManager != null)
            {
                Point p = Control.MousePosition;
                this.dragDropIndicatorManager.ShowDragIndicator(p);
            }

            if (e.EscapePressed)
            {
                this.OnTileTemplateDragCancelled();
            }
        }

        #endregion // Internal Methods
        #endregion // Methods

        #region Component Designer generated code

        /// <summary>
        /// The Medium, Wide and Large containers start hidden at (-10000, -10000), while the Others
        /// container is placed and visible. The ImageSize and ItemSize values set here are defaults
        /// that InitItemSizes overwrites for any list with items. The explorer-bar group keys and
        /// ulvOthers group keys defined here are the ones other methods look up. ultraExplorerBar1
        /// is added to Controls before cmbScale, so WinForms docks the combo to the top first and
        /// the bar fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            UltraListViewGroup ultraListViewGroup1 = new UltraListViewGroup();
            UltraListViewGroup ultraListViewGroup2 = new UltraListViewGroup();
            UltraExplorerBarGroup ultraExplorerBarGroup1 = new UltraExplorerBarGroup();
            UltraExplorerBarGroup ultraExplorerBarGroup2 = new UltraExplorerBarGroup();
            UltraExplorerBarGroup ultraExplorerBarGroup3 = new UltraExplorerBarGroup();
            UltraExplorerBarGroup ultraExplorerBarGroup4 = new UltraExplorerBarGroup();
            this.ultraExplorerBarContainerControl1 = new UltraExplorerBarContainerControl();
            this.ulvMedium = new UltraListView();
            this.ultraExplorerBarContainerControl2 = new UltraExplorerBarContainerControl();
            this.ulvWide = new UltraListView();
            this.ultraExplorerBarContainerControl3 = new UltraExplorerBarContainerControl();
            this.ulvLarge = new UltraListView();
            this.ultraExplorerBarContainerControl4 = new UltraExplorerBarContainerControl();
            this.ulvOthers = new UltraListView();
            this.ultraExplorerBar1 = new UltraExplorerBar();
            this.cmbScale = new UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScale)).BeginInit();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvMedium)).BeginInit();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvWide)).BeginInit();
            this.ultraExplorerBarContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvLarge)).BeginInit();
            this.ultraExplorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvOthers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
            this.ultraExplorerBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.ulvMedium);
            this.ultraExplorerBarContainerControl1.Location = new Point(-10000, -10000);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new Size(332, 443);
            this.ultraExplorerBarContainerControl1.TabIndex = 0;
            this.ultraExplorerBarContainerControl1.Visible = false;
            // 
            // ulvMedium
            // 
            this.ulvMedium.Dock = DockStyle.Fill;
            this.ulvMedium.ItemSettings.SelectionType = SelectionType.Single;
            this.ulvMedium.Location = new Point(0, 0);
            this.ulvMedium.Name = "ulvMedium";
            this.ulvMedium.Size = new Size(332, 443);
            this.ulvMedium.TabIndex = 0;
            this.ulvMedium.Text = "ultraListView1";
            this.ulvMedium.ViewSettingsIcons.ImageSize = new Size(150, 150);
            this.ulvMedium.ViewSettingsIcons.ItemSize = new Size(150, 166);
            this.ulvMedium.ItemDoubleClick += new ItemDoubleClickEventHandler(this.ultraListView_ItemDoubleClick);
            this.ulvMedium.QueryContinueDrag += new QueryContinueDragEventHandler(this.ultraListView_QueryContinueDrag);
            this.ulvMedium.MouseDown += new MouseEventHandler(this.ultraListView_MouseDown);
            this.ulvMedium.MouseMove += new MouseEventHandler(this.ultraListView_MouseMove);
            this.ulvMedium.MouseUp += new MouseEventHandler(this.ultraListView_MouseUp);
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Controls.Add(this.ulvWide);
            this.ultraExplorerBarContainerControl2.Location = new Point(-10000, -10000);
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            this.ultraExplorerBarContainerControl2.Size = new Size(332, 443);
            this.ultraExplorerBarContainerControl2.TabIndex = 1;
            this.ultraExplorerBarContainerControl2.Visible = false;
            // 
            // ulvWide
            // 
            this.ulvWide.Dock = DockStyle.Fill;
            this.ulvWide.ItemSettings.SelectionType = SelectionType.Single;
            this.ulvWide.Location = new Point(0, 0);
            this.ulvWide.Name = "ulvWide";
            this.ulvWide.Size = new Size(332, 443);
            this.ulvWide.TabIndex = 1;
            this.ulvWide.Text = "ultraListView1";
            this.ulvWide.ViewSettingsIcons.ImageSize = new Size(310, 150);
            this.ulvWide.ViewSettingsIcons.ItemSize = new Size(310, 166);
            this.ulvWide.ItemDoubleClick += new ItemDoubleClickEventHandler(this.ultraListView_ItemDoubleClick);
            this.ulvWide.QueryContinueDrag += new QueryContinueDragEventHandler(this.ultraListView_QueryContinueDrag);
            this.ulvWide.MouseDown += new MouseEventHandler(this.ultraListView_MouseDown);
            this.ulvWide.MouseMove += new MouseEventHandler(this.ultraListView_MouseMove);
            this.ulvWide.MouseUp += new MouseEventHandler(this.ultraListView_MouseUp);
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Controls.Add(this.ulvLarge);
            this.ultraExplorerBarContainerControl3.Location = new Point(-10000, -10000);
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            this.ultraExplorerBarContainerControl3.Size = new Size(332, 443);
            this.ultraExplorerBarContainerControl3.TabIndex = 2;
            this.ultraExplorerBarContainerControl3.Visible = false;
            // 
            // ulvLarge
            // 
            this.ulvLarge.Dock = DockStyle.Fill;
            this.ulvLarge.ItemSettings.AllowEdit = DefaultableBoolean.False;
            this.ulvLarge.ItemSettings.SelectionType = SelectionType.Single;
            this.ulvLarge.Location = new Point(0, 0);
            this.ulvLarge.Name = "ulvLarge";
            this.ulvLarge.Size = new Size(332, 443);
            this.ulvLarge.TabIndex = 1;
            this.ulvLarge.Text = "ultraListView1";
            this.ulvLarge.ViewSettingsIcons.ImageSize = new Size(310, 310);
            this.ulvLarge.ViewSettingsIcons.ItemSize = new Size(310, 326);
            this.ulvLarge.ItemDoubleClick += new ItemDoubleClickEventHandler(this.ultraListView_ItemDoubleClick);
            this.ulvLarge.QueryContinueDrag += new QueryContinueDragEventHandler(this.ultraListView_QueryContinueDrag);
            this.ulvLarge.MouseDown += new MouseEventHandler(this.ultraListView_MouseDown);
            this.ulvLarge.MouseMove += new MouseEventHandler(this.ultraListView_MouseMove);
            this.ulvLarge.MouseUp += new MouseEventHandler(this.ultraListView_MouseUp);
            // 
            // ultraExplorerBarContainerControl4
            // 
            this.ultraExplorerBarContainerControl4.Controls.Add(this.ulvOthers);
            this.ultraExplorerBarContainerControl4.Location = new Point(3, 87);
            this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
            this.ultraExplorerBarContainerControl4.Size = new Size(332, 422);
            this.ultraExplorerBarContainerControl4.TabIndex = 3;
            // 
            // ulvOthers
            // 
            this.ulvOthers.Dock = DockStyle.Fill;
            ultraListViewGroup1.Key = "Static";
            ultraListViewGroup1.Text = "Static";
            ultraListViewGroup2.Key = "Live";
            ultraListViewGroup2.Text = "Live";
            this.ulvOthers.Groups.AddRange(new UltraListViewGroup[] { ultraListViewGroup1, ultraListViewGroup2 });
            this.ulvOthers.ItemSettings.SelectionType = SelectionType.Single;
            this.ulvOthers.Location = new Point(0, 0);
            this.ulvOthers.Name = "ulvOthers";
            this.ulvOthers.Size = new Size(332, 422);
            this.ulvOthers.TabIndex = 1;
            this.ulvOthers.Text = "ultraListView1";
            this.ulvOthers.ViewSettingsIcons.ImageSize = new Size(150, 150);
            this.ulvOthers.ViewSettingsIcons.ItemSize = new Size(150, 166);
            this.ulvOthers.ItemDoubleClick += new ItemDoubleClickEventHandler(this.ultraListView_ItemDoubleClick);
            this.ulvOthers.QueryContinueDrag += new QueryContinueDragEventHandler(this.ultraListView_QueryContinueDrag);
            this.ulvOthers.MouseDown += new MouseEventHandler(this.ultraListView_MouseDown);
            this.ulvOthers.MouseMove += new MouseEventHandler(this.ultraListView_MouseMove);
            this.ulvOthers.MouseUp += new MouseEventHandler(this.ultraListView_MouseUp);
            // 
            // ultraExplorerBar1
            // 
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl2);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl3);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl4);
            this.ultraExplorerBar1.Dock = DockStyle.Fill;
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup1.Key = "Medium";
            ultraExplorerBarGroup1.Text = "Medium";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup2.Key = "Wide";
            ultraExplorerBarGroup2.Text = "Wide";
            ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl3;
            ultraExplorerBarGroup3.Key = "Large";
            ultraExplorerBarGroup3.Text = "Large";
            ultraExplorerBarGroup4.Container = this.ultraExplorerBarContainerControl4;
            ultraExplorerBarGroup4.Key = "Others";
            ultraExplorerBarGroup4.Text = "Others";
            this.ultraExplorerBar1.Groups.AddRange(new UltraExplorerBarGroup[] { ultraExplorerBarGroup1, ultraExplorerBarGroup2, ultraExplorerBarGroup3, ultraExplorerBarGroup4 });
            this.ultraExplorerBar1.GroupSettings.AllowDrag = DefaultableBoolean.False;
            this.ultraExplorerBar1.GroupSettings.AllowEdit = DefaultableBoolean.False;
            this.ultraExplorerBar1.GroupSettings.AllowItemDrop = DefaultableBoolean.False;
            this.ultraExplorerBar1.GroupSettings.Style = GroupStyle.ControlContainer;
            this.ultraExplorerBar1.Location = new Point(0, 0);
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.NavigationOverflowButtonAreaVisible = false;
            this.ultraExplorerBar1.ShowDefaultContextMenu = false;
            this.ultraExplorerBar1.Size = new Size(338, 533);
            this.ultraExplorerBar1.Style = UltraExplorerBarStyle.OutlookNavigationPane;
            this.ultraExplorerBar1.TabIndex = 0;
            this.ultraExplorerBar1.UseOsThemes = DefaultableBoolean.True;
            // 
            // cmbScale
            // 
            this.cmbScale.Dock = DockStyle.Top;
            this.cmbScale.DropDownStyle = DropDownStyle.DropDownList;
            this.cmbScale.Location = new Point(0, 0);
            this.cmbScale.Name = "cmbScale";
            this.cmbScale.Size = new Size(284, 21);
            this.cmbScale.TabIndex = 0;
            // 
            // TemplatePickerUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ultraExplorerBar1);
            this.Controls.Add(this.cmbScale);
            this.Name = "TemplatePickerUserControl";
            this.Size = new Size(338, 533);
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulvMedium)).EndInit();
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulvWide)).EndInit();
            this.ultraExplorerBarContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulvLarge)).EndInit();
            this.ultraExplorerBarContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulvOthers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
            this.ultraExplorerBar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbScale)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion // Component Designer generated code

        #region Inner Classes

        #region TileTemplateInfoEventArgs
        
        /// <summary>
        /// Event args containing a type information.
        /// </summary>
        internal class TileTemplateInfoEventArgs : EventArgs
        {
            /// <summary>
            /// The entry the user picked. It is passed to the double-click and drag-start handlers
            /// and is also the data object handed to DoDragDrop.
            /// </summary>
            private TileTemplateTypeEntry tileTemplateInfo;

            internal TileTemplateInfoEventArgs(TileTemplateTypeEntry tileTemplateTypeEntry)
            {
                this.tileTemplateInfo = tileTemplateTypeEntry;
            }

            internal TileTemplateTypeEntry TileTemplateInfo
            {
                get
                { return this.tileTemplateInfo; }
            }
        }

        #endregion // TileTemplateInfoEventArgs
        #region TileTemplateTypeEntry

        /// <summary>
        /// Helper class used to pass a type and its corresponding 
        /// preview image and tile size.
        /// </summary>
        internal class TileTemplateTypeEntry
        {
            /// <summary>
            /// Fixed at construction: the template type, its rendered preview and the size it
            /// stands for. StaticTile entries share one Type and differ only in TileSize.
            /// </summary>
            private Type type;
            private Image image;
            private TileSize tileSize;

            internal TileTemplateTypeEntry(Type type, Image image, TileSize tileSize)
            {
                this.type = type;
                // The image is null when CreateImage found no tile element. SetDragOffsetPoint and
                // the draw filter check for that case.
                this.image = image;
                this.tileSize = tileSize;
            }

            internal Type Type
            {
                get
                { return this.type; }
            }

            internal Image Image
            {
                get
                { return this.image; }
            }

            internal TileSize TileSize
            {
                get
                { return this.tileSize; }
            }

        }

        #endregion // TileTemplateTypeEntry
        #region Internal Class

        /// <summary>
        /// Suppresses the default children of iconic image areas. Returning true from
        /// BeforeCreateChildElements tells the list view that the children were handled, so those
        /// areas get no default child elements and the draw filter paints the preview instead.
        /// </summary>
        internal class ListViewImageAreaChildElementsCreationFilter : Infragistics.Win.IUIElementCreationFilter
        {
            /// <summary>
            /// Nothing to adjust after child creation.
            /// </summary>
            public void AfterCreateChildElements(Infragistics.Win.UIElement parent)
            {
                return;
            }

            public bool BeforeCreateChildElements(Infragistics.Win.UIElement parent)
            {
                return parent is Infragistics.Win.UltraWinListView.UltraListViewIconicImageAreaUIElement;
            }
        }

        /// <summary>
        /// Paints a template's preview at Scale times its pixel size, centred in the item's image
        /// area.
        /// </summary>
        internal class ListViewImageSizeDrawFilter : Infragistics.Win.IUIElementDrawFilter
        {
            private float scale = DEFAULT_SCALING;

            internal Single Scale
            {
                get { return scale; }
                set { scale = value; }
            }

            /// <summary>
            /// Filters only iconic image areas whose item Tag is a TileTemplateTypeEntry, and only
            /// in the AfterDrawImageBackground phase. Every other element draws normally.
            /// </summary>
            public Infragistics.Win.DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
            {
                UltraListViewIconicImageAreaUIElement e = drawParams.Element as UltraListViewIconicImageAreaUIElement;
                UltraListViewItemUIElement e2 = e != null ? e.GetAncestor(typeof(UltraListViewItemUIElement)) as UltraListViewItemUIElement : null;
                UltraListViewItem item = e2 != null ? e2.Item : null;

               if (item != null && item.Tag is TileTemplateTypeEntry)
                {
                    return Infragistics.Win.DrawPhase.AfterDrawImageBackground;
                }
                return Infragistics.Win.DrawPhase.None;
            }


            /// <summary>
            /// Returns true to tell the list view the element has been drawn. It returns false,
            /// leaving default drawing in place, when no item, entry or image is found.
            /// </summary>
            public bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
            {
                UltraListViewIconicImageAreaUIElement imageAreaUIElement = drawParams.Element as UltraListViewIconicImageAreaUIElement;

                if (imageAreaUIElement != null)
                {
                    UltraListViewItem item = imageAreaUIElement.GetContext(typeof(UltraListViewItem)) as UltraListViewItem;
                    
                    if (item == null)
                    {
                        return false;
                    }

                    TileTemplateTypeEntry entry = item.Tag as TileTemplateTypeEntry;
                    if (entry == null)
                    {
                        return false;
                    }

                    Image img = entry.Image;
                    if (img == null)
                    {
                        return false;
                    }

                    Rectangle imageAreaRect = imageAreaUIElement.Rect;

                    Size size = img.Size;
                    Rectangle containingRect = imageAreaUIElement.RectInsideBorders;
                    // For example, a 150x150 preview at Scale 0.5 becomes a 75x75 rectangle, which
                    // the two alignment calls then centre inside the border-inset area. Fractional
                    // sizes are truncated by the int casts.
                    Rectangle itemRect = new Rectangle(containingRect.Location,
                        new Size((int)(img.Width * scale), (int)(img.Height * scale)));

                    DrawUtility.AdjustHAlign(HAlign.Center, ref itemRect, containingRect);
                    DrawUtility.AdjustVAlign(VAlign.Middle, ref itemRect, containingRect);

                    drawParams.Graphics.DrawImage(img, itemRect);
                    return true;
                }

                return false;
            }
        }
 
        #endregion // Internal Class
        #endregion // Inner Classes
    }
}
