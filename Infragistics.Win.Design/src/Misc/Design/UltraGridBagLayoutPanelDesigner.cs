/*
 * Gives design-time support to the grid-bag layout panel. It paints a dashed border, adds glyphs
 * for resizing columns, rows and item spans, and runs drag-and-drop of controls into or within the
 * panel. OnDragOver starts a drag on its first call: StartDrag builds a layout item and its UI
 * elements, initializes the shared drag manager and creates a GridBagLayoutDragStrategy. Later
 * OnDragOver calls move that strategy, OnDragDrop ends it inside a designer transaction, and
 * OnDragLeave discards it. A non-null strategy marks an active drag, and CreateToolCore uses that
 * state to record a control created from the toolbox. A component-change subscription, made in
 * Initialize and removed in Dispose, keeps the adorners in step with panel property changes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms.Design;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;
using Infragistics.Shared;
using Infragistics.Win.Layout;
using Infragistics.Win.Design;
using Infragistics.Win.Misc.Drawing;
using Infragistics.Win;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Reflection;

namespace Infragistics.Win.Misc.Design
{
    #region UltraGridBagLayoutPanelDesigner

    /// <summary>
    /// Drag state lives in dragStrategy and lastControlCreatedInCreateToolCore, which
    /// ResetDragStrategy clears together. The drag manager and both glyph behaviors are created
    /// lazily on first use and then reused for the designer's lifetime.
    /// </summary>
    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    [PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class UltraGridBagLayoutPanelDesigner : UltraParentControlDesigner
    {

        #region Private Vars

        /// <summary>
        /// Shared by every column and row sizing glyph built in GetGlyphs; created on the first
        /// read of GridBagSizingBehavior.
        /// </summary>
        private GridBagPanelSizingBehavior
            gridBagSizingBehavior;

        /// <summary>
        /// Shared by every span glyph built in GetGlyphs; created on the first read of
        /// GridBagPanelSpanResizingBehavior.
        /// </summary>
        private GridBagPanelSpanResizingBehavior gridBagPanelSpanResizingBehavior;

        /// <summary>
        /// Non-null only from the OnDragOver that starts a drag until the drop or drag-leave that
        /// ends it; IsDragging reports exactly this.
        /// </summary>
        private GridBagLayoutDragStrategy dragStrategy;

        /// <summary>
        /// Bound to the panel when first created, then re-initialized with the item being dragged
        /// at each drag start and again on an external drop.
        /// </summary>
        private GridBagLayoutPanelDragManager dragManager;

        /// <summary>
        /// Set by CreateToolCore only while a drag strategy exists, so that OnDragDrop can find the
        /// control the base drop created from a toolbox item.
        /// </summary>
        private Control lastControlCreatedInCreateToolCore;

        #endregion Private Vars

        #region Constructors

        public UltraGridBagLayoutPanelDesigner()
        {
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Uses an as cast, so this is null when the designed control is not an
        /// UltraGridBagLayoutPanel.
        /// </summary>
        public UltraGridBagLayoutPanel Panel
        {
            get
            {
                return this.Control as UltraGridBagLayoutPanel;
            }
        }

        #endregion Public Properties

        #region Internal Properties

        /// <summary>
        /// Created on first read, bound to the panel as it is at that moment.
        /// </summary>
        internal GridBagLayoutPanelDragManager DragManager
        {
            get
            {
                if (null == this.dragManager)
                {
                    this.dragManager = new GridBagLayoutPanelDragManager(this.Panel);
                }
                return this.dragManager;
            }
        }

        /// <summary>
        /// Returns the field without creating it, so it stays null until DragManager has been read
        /// at least once.
        /// </summary>
        internal IGridBagLayoutDragManager IDragManager
        {
            get
            {
                return this.dragManager;
            }
        }

        #endregion Internal Properties

        #region Private Properties

        private GridBagPanelSizingBehavior GridBagSizingBehavior
        {
            get
            {
                if (null == this.gridBagSizingBehavior)
                {
                    this.gridBagSizingBehavior = new GridBagPanelSizingBehavior(this);
                }
                return this.gridBagSizingBehavior;
            }
        }

        private GridBagPanelSpanResizingBehavior GridBagPanelSpanResizingBehavior
        {
            get
            {
                if (null == this.gridBagPanelSpanResizingBehavior)
                {
                    this.gridBagPanelSpanResizingBehavior = new GridBagPanelSpanResizingBehavior(this);
                }
                return this.gridBagPanelSpanResizingBehavior;
            }
        }

        /// <summary>
        /// True exactly while a drag strategy exists, that is, between the starting OnDragOver and
        /// the drop or leave.
        /// </summary>
        internal bool IsDragging
        {
            get
            {
                return null != this.dragStrategy;
            }
        }

        #endregion Private Properties

        #region PRIVATE

        /// <summary>
        /// Raises a changing/changed pair for every child control of the panel while a transaction
        /// is open, with null members, so each control counts as changed as a whole rather than by
        /// one property. Nothing happens when no change service is available.
        /// </summary>
        private void DirtyAllControls()
        {
            IComponentChangeService cs = this.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            if (null != cs)
            {
                foreach (Control control in this.Panel.Controls)
                {
                    cs.OnComponentChanging(control, null);
                    cs.OnComponentChanged(control, null, null, null);
                }
            }
        }

        /// <summary>
        /// Returns early when there is no panel or it is hidden, so no border is drawn for an
        /// invisible panel.
        /// </summary>
        private void DrawBorder(PaintEventArgs pe)
        {
            if (null == this.Panel || !this.Panel.Visible)
                return;

            Graphics g = pe.Graphics;
            Rectangle r = this.Panel.ClientRectangle;

            //	graphics api's will draw using the bounds, 
            //	unlike GDI which has a +1 hack in most areas
            r.Width--;
            r.Height--;

            // For a 100 by 50 client area, the dashed rectangle spans x 0..99 and y 0..49, so its
            // right and bottom edges land on the last visible pixels.
            using (Pen p = new Pen(SystemColors.ControlDarkDark))
            {
                p.DashStyle = DashStyle.Dash;
                g.DrawRectangle(p, r);
            }
        }

        /// <summary>
        /// Keeps the panel's size but moves its origin into adorner-window coordinates, the space
        /// the glyphs built from it paint and hit-test in.
        /// </summary>
        private Rectangle GetControlBounds()
        {
            // translate the control bounds to appropriate adorner window co-ordinates
            Point menuLoc = this.BehaviorService.ControlToAdornerWindow((Control)this.Panel);
            Rectangle controlBounds = new Rectangle(menuLoc, this.Panel.Size);

            return controlBounds;
        }

        /// <summary>
        /// Reads the DragComponents property of the designer's internal drag data object, located
        /// by type name in System.Design. Returns null if the data is not a DataObject, if the type
        /// or property cannot be found, or if the value is not a collection.
        /// </summary>
        private ICollection GetDraggedComponents(DragEventArgs de)
        {
            DataObject d = de.Data as DataObject;
            if (null == d)
            {
                return null;
            }


            // there's a special internal class used over in the DropSourceBehavior when it
            // calls DoDragDrop. This doesn't have to be any specific type, it jsut has to
            // be an object. We can get around this by poking into it( with relfection )
            // to find the list of components.
            //
            Type t = Type.GetType("System.Windows.Forms.Design.Behavior.DropSourceBehavior+BehaviorDataObject, System.Design");
            if (null == t)
            {
                Debug.Assert(false, "SNH");
                return null;
            }

            // Find with false matches the property name case-sensitively.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(t);
            PropertyDescriptor dragComponentsProperty = properties.Find("DragComponents", false);

            if (null == dragComponentsProperty)
            {
                Debug.Assert(false, "SNH");
                return null;
            }

            // The as cast yields null for any value that is not an ICollection.
            ICollection dragComponents =
                dragComponentsProperty.GetValue(d) as ICollection;

            return dragComponents;
        }

        private List<Control> GetDraggedControls(DragEventArgs de)
        {
            ICollection dragComponents = this.GetDraggedComponents(de);
            return this.GetDraggedControls(dragComponents);
        }

        /// <summary>
        /// Keeps only the items that are controls, in their original order. A null input gives
        /// null, and an empty collection gives an empty list.
        /// </summary>
        private List<Control> GetDraggedControls(ICollection dragComponents)
        {
            if (null == dragComponents)
            {
                return null;
            }

            List<Control> controlList = new List<Control>(dragComponents.Count);
            foreach (object obj in dragComponents)
            {
                Control c = obj as Control;
                if (null != c)
                {
                    controlList.Add(c);
                }
            }

            return controlList;
        }

        private UIElement[] GetDraggedControlElements(ICollection dragComponents)
        {
            List<Control> controlList = this.GetDraggedControls(dragComponents);
            return this.GetDraggedControlElements(controlList);
        }

        private UIElement[] GetDraggedControlElements(DragEventArgs de)
        {
            List<Control> controlList = this.GetDraggedControls(de);
            return this.GetDraggedControlElements(controlList);
        }

        /// <summary>
        /// Returns an array parallel to the list, holding each control's LayoutItemUIElement found
        /// under the panel's main element. The result is either complete or null: a null or empty
        /// list, a control whose parent is not this panel, or a control with no element all give
        /// null. For example, two laid-out children give two elements, but null comes back if the
        /// second child sits in another container.
        /// </summary>
        private UIElement[] GetDraggedControlElements(List<Control> controlList)
        {
            UIElement[] returnValue;
            if (null != controlList && controlList.Count > 0)
            {
                UIElement mainUIElement = ((IUltraControlElement)this.Panel).MainUIElement;

                returnValue = new UIElement[controlList.Count];
                for (int i = 0; i < controlList.Count; ++i)
                {
                    Control c = controlList[i];
                    if (c.Parent == this.Panel)
                    {
                        ControlLayoutItem controlLayoutItem =
                            this.Panel.GridBagLayoutManagerComponent.GetControlLayoutItem(c, true);

                        // The element is found by its type together with the control's layout item
                        // as context.
                        UIElement element =
                            mainUIElement.GetDescendant(typeof(LayoutItemUIElement), controlLayoutItem);

                        if (null != element)
                        {
                            returnValue[i] = element;
                        }
                        else
                        {
                            if (null != controlLayoutItem)
                            {
                                bool inlayout = controlLayoutItem.IncludeInLayout;
                            }
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else
            {
                returnValue = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Called from Initialize; UnhookComponentChangeService in Dispose removes the same
        /// handler.
        /// </summary>
        private void HookComponentChangeService()
        {
            IComponentChangeService cs = this.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            if (null != cs)
            {
                cs.ComponentChanged += new ComponentChangedEventHandler(changeService_ComponentChanged);
            }
        }

        /// <summary>
        /// Finds the selection manager service by its assembly-qualified type name and invokes its
        /// public instance Refresh method when both are found. The behavior service is invalidated
        /// in every case, so the adorners repaint even when the refresh cannot be made.
        /// </summary>
        internal void RefreshSelectionManager()
        {
            Type type = Type.GetType("System.Windows.Forms.Design.Behavior.SelectionManager, System.Design");
            object selMgr = this.GetService(type);
            if (null != selMgr)
            {
                MethodInfo mi = type.GetMethod("Refresh", BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);
                if (null != mi)
                {
                    mi.Invoke(selMgr, null);
                }
            }       
            
            this.BehaviorService.Invalidate();
        }

        /// <summary>
        /// Disposes the strategy and forgets any recorded toolbox control. With no active drag it
        /// does nothing, so OnDragLeave and OnDragDrop can both call it.
        /// </summary>
        private void ResetDragStrategy()
        {
            if (null != this.dragStrategy)
            {
                this.dragStrategy.Dispose();
                this.dragStrategy = null;
                this.lastControlCreatedInCreateToolCore = null;
            }
        }

        /// <summary>
        /// Copies the computed origin and span of every layout item back into its
        /// GridBagConstraint, so the stored constraints match the current layout. Items without
        /// computed dimensions, or without a grid-bag constraint, are left unchanged.
        /// </summary>
        private void ResolveLayoutContraints()
        {
            GridBagLayoutItemDimensionsCollection dimensionsCollection = this.Panel.GridBagLayoutManagerComponent.GridBagLayoutManager.GetLayoutItemDimensions(this.Panel, null);

            foreach (ILayoutItem layoutItem in this.Panel.GridBagLayoutManagerComponent.GridBagLayoutManager.LayoutItems)
            {
                GridBagLayoutItemDimensions dims = dimensionsCollection[layoutItem];
                if (null != dims)
                {
                    GridBagConstraint constraint = null;

                    ControlLayoutItem controlLayoutItem = layoutItem as ControlLayoutItem;
                    if (null != controlLayoutItem)
                    {
                        constraint = controlLayoutItem.Constraint as GridBagConstraint;
                    }

                    // Reached for items that are not ControlLayoutItems and for ControlLayoutItems
                    // whose constraint is of another type. Only an ExternalControlLayoutItem
                    // supplies a constraint here, created on demand.
                    if (null == constraint)
                    {
                        ExternalControlLayoutItem externalCli = layoutItem as ExternalControlLayoutItem;
                        if (null != externalCli)
                        {
                            constraint = externalCli.GridBagConstraint;
                        }
                    }

                    if (null != constraint)
                    {
                        constraint.OriginX = dims.OriginX;
                        constraint.OriginY = dims.OriginY;
                        constraint.SpanX = dims.SpanX;
                        constraint.SpanY = dims.SpanY;
                    }
                }
            }
        }

        /// <summary>
        /// Handles two kinds of drag: a toolbox item and a single existing component. In any other
        /// case no strategy is created, so the next OnDragOver tries again.
        /// </summary>
        private void StartDrag(DragEventArgs de, Point pointInControlCoords)
        {
            ILayoutItem layoutItemBeingDragged;
            UIElement[] dragElements;

            // A toolbox drag. A type that fails to load gives null, for which IsAssignableFrom
            // returns false, so the drag ends here the same way as for a type that is not a
            // control.
            ToolboxItem tbi = this.MouseDragTool;
            if (null != tbi)
            {

                Type t = Type.GetType(tbi.TypeName + ", " + tbi.AssemblyName);

                if (false == typeof(Control).IsAssignableFrom(t))
                {
                    return;
                }

                // The item has no control yet, so it reports the fixed 10 by 10 preferred size and
                // IsToolBoxItem is true; the element's rectangle is sized from that.
                layoutItemBeingDragged = new ExternalControlLayoutItem(null);
                UIElement mainUIElement = ((IUltraControlElement)this.Panel).MainUIElement;
                LayoutItemUIElement layoutItemUIElement = new LayoutItemUIElement(mainUIElement);
                layoutItemUIElement.Rect = new Rectangle(Point.Empty, layoutItemBeingDragged.PreferredSize);
                dragElements = new UIElement[] { layoutItemUIElement };
                de.Effect = DragDropEffects.All;
                this.StartDrag(layoutItemBeingDragged, dragElements);
                return;
            }


            // Only a drag of exactly one component, and of one control among the components, is
            // handled. A multi-selection leaves de.Effect untouched here.
            ICollection dragComponents = this.GetDraggedComponents(de);
            if (null != dragComponents && dragComponents.Count == 1)
            {
                List<Control> dragControls = this.GetDraggedControls(dragComponents);
                if (null != dragControls && dragControls.Count == 1)
                {
                    Control dragControl = dragControls[0];
                    // A child of this panel is moved using its existing layout item and element. A
                    // control from elsewhere is wrapped in an ExternalControlLayoutItem, with a
                    // new element sized to that control's preferred size.
                    if (dragControl.Parent == this.Panel)
                    {
                        layoutItemBeingDragged =
                            this.Panel.GridBagLayoutManagerComponent.GetControlLayoutItem(dragControls[0], true);

                        dragElements = this.GetDraggedControlElements(dragControls);
                    }
                    else
                    {
                        layoutItemBeingDragged = new ExternalControlLayoutItem(dragControl);

                        UIElement mainUIElement = ((IUltraControlElement)this.Panel).MainUIElement;
                        LayoutItemUIElement layoutItemUIElement = new LayoutItemUIElement(mainUIElement);
                        layoutItemUIElement.Rect = new Rectangle(Point.Empty, layoutItemBeingDragged.PreferredSize);

                        dragElements = new UIElement[] { layoutItemUIElement };
                    }



                    // GetDraggedControlElements gives null when the child has no element yet, and
                    // in that case no drag starts.
                    if (null != dragElements && dragElements.Length == 1)
                    {
                        de.Effect = DragDropEffects.All;
                        this.StartDrag(layoutItemBeingDragged, dragElements);
                    }
                }
            }
        }

        /// <summary>
        /// The manager is initialized before the strategy is built because the strategy is
        /// constructed around it. Constraints are then resolved so that every item holds its
        /// currently computed origin and span.
        /// </summary>
        private void StartDrag(ILayoutItem itemBeingDragged, UIElement[] dragElements)
        {
            this.DragManager.Initialize(itemBeingDragged);

            this.dragStrategy = new GridBagLayoutDragStrategy(this.DragManager, false);
            this.dragStrategy.DragStart(dragElements, Point.Empty);

            this.ResolveLayoutContraints();
        }

        private void UnhookComponentChangeService()
        {
            IComponentChangeService cs = this.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            if (null != cs)
            {
                cs.ComponentChanged -= new ComponentChangedEventHandler(changeService_ComponentChanged);
            }
        }

        #endregion PRIVATE

        #region OVERRIDES

        /// <summary>
        /// Records the created control only when the tool produced exactly one component and a drag
        /// is active. Creations outside a drag leave the field as it is.
        /// </summary>
        protected override System.ComponentModel.IComponent[] CreateToolCore(ToolboxItem tool, int x, int y, int width, int height, bool hasLocation, bool hasSize)
        {
            System.ComponentModel.IComponent[] results = base.CreateToolCore(tool, x, y, width, height, hasLocation, hasSize);

            if (null != results && results.Length == 1 && null != this.dragStrategy)
            {
                this.lastControlCreatedInCreateToolCore = results[0] as Control;
            }

            return results;
        }

        /// <summary>
        /// Removes the component-change subscription before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.UnhookComponentChangeService();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds glyphs only for a selected panel that is not read-only inherited. Each
        /// LayoutItemUIElement directly under the main element gets a horizontal and a vertical
        /// span glyph. Then each column gets one vertical sizing glyph and each row one horizontal
        /// sizing glyph.
        /// </summary>
        public override GlyphCollection GetGlyphs(GlyphSelectionType selectionType)
        {
            GlyphCollection glyphs = base.GetGlyphs(selectionType);

            UltraGridBagLayoutPanel panel = this.Panel;
            if (null != panel &&
                selectionType != GlyphSelectionType.NotSelected &&
                this.InheritanceAttribute != InheritanceAttribute.InheritedReadOnly)
            {
                #region GridBagPanelSpanResizingGlyph

                Rectangle bounds = this.GetControlBounds();
                UIElement mainElement = ((IUltraControlElement)this.Panel).MainUIElement;
                if (null != mainElement)
                {
                    // Makes the child elements current before they are enumerated, so the span
                    // glyphs match the present layout.
                    mainElement.VerifyChildElements();
                    foreach (UIElement child in mainElement.ChildElements)
                    {
                        LayoutItemUIElement layoutItemUIElement =
                            child as LayoutItemUIElement;

                        if (null != layoutItemUIElement)
                        {
                            // Span glyphs get the unpadded bounds, because bounds is narrowed by
                            // the padding only after this loop.
                            GridBagPanelSpanResizingGlyph horzSpanGlyph = new GridBagPanelSpanResizingGlyph(this.GridBagPanelSpanResizingBehavior, Orientation.Horizontal, bounds, layoutItemUIElement);
                            GridBagPanelSpanResizingGlyph vertSpanGlyph = new GridBagPanelSpanResizingGlyph(this.GridBagPanelSpanResizingBehavior, Orientation.Vertical, bounds, layoutItemUIElement);
                            glyphs.Add(horzSpanGlyph);
                            glyphs.Add(vertSpanGlyph);
                        }
                    }
                }

                #endregion GridBagPanelSpanResizingGlyph

                #region GridBagPanelSizingGlyph

                GridBagLayoutManager layoutManager = panel.GridBagLayoutManagerComponent.GridBagLayoutManager;

                // account for panel padding
                bounds.X += this.Panel.Padding.Left;
                // For bounds at (10,20) sized 200 by 100 with padding Left 3, Top 4, Horizontal 6
                // and Vertical 8, the sizing glyphs get (13,24) sized 194 by 92.
                bounds.Y += this.Panel.Padding.Top;
                bounds.Width -= this.Panel.Padding.Horizontal;
                bounds.Height -= this.Panel.Padding.Vertical;

                // One glyph per column index: three column widths give vertical sizing glyphs for
                // indexes 0, 1 and 2.
                int len = layoutManager.ColumnWidths.Length;
                for (int index = 0; index < len; ++index)
                {
                    GridBagPanelSizingGlyph vertSizingGlyph = new GridBagPanelSizingGlyph(this.GridBagSizingBehavior, Orientation.Vertical, bounds, index);
                    glyphs.Add(vertSizingGlyph);
                }

                len = layoutManager.RowHeights.Length;
                for (int index = 0; index < len; ++index)
                {
                    GridBagPanelSizingGlyph horzSizingGlyph = new GridBagPanelSizingGlyph(this.GridBagSizingBehavior, Orientation.Horizontal, bounds, index);
                    glyphs.Add(horzSizingGlyph);
                }

                #endregion GridBagPanelSizingGlyph
            }

            return glyphs;
        }

        /// <summary>
        /// base.Initialize runs first, then the change-service subscription is made; Dispose
        /// removes it.
        /// </summary>
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            base.Initialize(component);

            this.HookComponentChangeService();
        }

        /// <summary>
        /// Discards any drag in progress, so the next OnDragOver starts a fresh one.
        /// </summary>
        protected override void OnDragLeave(EventArgs e)
        {
            this.ResetDragStrategy();
            base.OnDragLeave(e);
        }

        /// <summary>
        /// Converts the screen position in de to panel client coordinates. The first call of a drag
        /// tries to start one; later calls force the effect to All and move the strategy. The base
        /// handler runs every time.
        /// </summary>
        protected override void OnDragOver(DragEventArgs de)
        {

            Point point = new Point(de.X, de.Y);
            point = this.Panel.PointToClient(point);

            if (null == this.dragStrategy)
            {
                this.StartDrag(de, point);
            }
            else
            {
                de.Effect = DragDropEffects.All;
                this.dragStrategy.DragMove(point);
            }

            base.OnDragOver(de);
        }

        /// <summary>
        /// With no active strategy the base drop handles everything. An external item, from the
        /// toolbox or from outside the panel, is added by the base drop, registered with the layout
        /// component and then placed by DragEnd. A child already in the panel is only repositioned
        /// by DragEnd. Each path runs inside a designer transaction when a host is available.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs de)
        {
            if (null != this.dragStrategy)
            {
                bool dragEndSucceeded;

                Point point = new Point(de.X, de.Y);
                point = this.Panel.PointToClient(point);

                // Read before the drop changes anything, since the manager is re-initialized with
                // a different item further down.
                ILayoutItem itemBeingDroped = this.DragManager.ItemBeingDragged;

                IDesignerHost host = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
                DesignerTransaction transaction = null;

                ExternalControlLayoutItem externalControlLayoutItem = itemBeingDroped as ExternalControlLayoutItem;
                if (null != externalControlLayoutItem)
                {
                    //	NOTE: the Undo/Redo action for adding a control is bogus at best
                    if (null != host)
                    {
                        transaction = host.CreateTransaction(SR.GetString("UltraGridBagLayoutPanel_UndoAction_AddControlToPanel"));
                        this.DirtyAllControls();
                    }

                    try
                    {
                        // The previous flag is restored in finally, so it cannot stay set if the
                        // base drop throws.
                        bool originalSuspendAutoCreation = this.Panel.GridBagLayoutManagerComponent.suspendAutoCreationOfConstraints;
                        // Keeps the layout component from creating its own constraint for the
                        // control the base drop adds.
                        this.Panel.GridBagLayoutManagerComponent.suspendAutoCreationOfConstraints = true;
                        try
                        {
                            base.OnDragDrop(de);
                        }
                        finally
                        {
                            this.Panel.GridBagLayoutManagerComponent.suspendAutoCreationOfConstraints = originalSuspendAutoCreation;
                        }

                        Control control;
                        // A toolbox item has no control of its own, so the control the base drop
                        // created, which CreateToolCore recorded, is used. Otherwise the dragged
                        // control itself is used.
                        if (externalControlLayoutItem.IsToolBoxItem)
                        {
                            control = this.lastControlCreatedInCreateToolCore;
                        }
                        else
                        {
                            control = externalControlLayoutItem.Control;
                        }

                        this.Panel.GridBagLayoutManagerComponent.AddControlToList(control);


                        ControlLayoutItem controlLayoutItem = this.Panel.GridBagLayoutManagerComponent.GetControlLayoutItem(control, false);
                        // Included in layout only when the external item reports itself visible,
                        // which needs a control that implements ILayoutItem and says so. A
                        // successful DragEnd sets this to true below.
                        controlLayoutItem.IncludeInLayout = ((ILayoutItem)externalControlLayoutItem).IsVisible;

                        // When adding to panel, the onPaintComplete event will dump a runtime control onto the 
                        // panel. There is not control and the dimensions will be zero. Check for null control. 
                        if (null != externalControlLayoutItem.Control)
                        {
                            controlLayoutItem.PreferredSize = ((ILayoutItem)externalControlLayoutItem).PreferredSize;
                            controlLayoutItem.MinimumSize = ((ILayoutItem)externalControlLayoutItem).MinimumSize;
                        }

                        // Re-initialized with the real layout item so that DragEnd places the
                        // added control rather than the temporary external item; the layout is
                        // invalidated before DragEnd.
                        this.DragManager.Initialize(controlLayoutItem);
                        this.Panel.GridBagLayoutManagerComponent.GridBagLayoutManager.InvalidateLayout();

                        dragEndSucceeded = this.dragStrategy.DragEnd(point);

                        if (dragEndSucceeded)
                        {
                            controlLayoutItem.IncludeInLayout = true;

                            // PerformLayout applies the new constraints, and SyncSelection
                            // realigns the selection adorners with the controls.
                            this.Panel.PerformLayout();
                            this.BehaviorService.SyncSelection();
                        }

                        // This is done before the Transaction.Commit is called.
                        //
                        this.ResetDragStrategy();
                    }
                    catch
                    {
                        // Exceptions from the drop are caught and not rethrown; a transaction, if
                        // one exists, is cancelled.
                        if (null != transaction)
                        {
                            transaction.Cancel();
                        }
                    }
                    finally
                    {
                        if (null != transaction)
                        {
                            transaction.Commit();
                        }
                    }
                }
                else
                {
                    // Moving a child within the panel: only the drag strategy changes the layout,
                    // recorded under its own undo description.
                    if (null != host)
                    {
                        transaction = host.CreateTransaction(SR.GetString("UltraGridBagLayoutPanel_UndoAction_MoveControlWithinPanel"));
                        this.DirtyAllControls();
                    }
                    try
                    {
                        dragEndSucceeded = this.dragStrategy.DragEnd(point);

                        // This is done before the Transaction.Commit is called.
                        //
                        this.ResetDragStrategy();
                    }
                    catch
                    {
                        if (null != transaction)
                        {
                            transaction.Cancel();
                        }
                    }
                    finally
                    {
                        if (null != transaction)
                        {
                            transaction.Commit();
                        }
                    }
                }
            }
            else
            {
                base.OnDragDrop(de);
            }
        }

        /// <summary>
        /// The base implementation is not called; only the dashed border is drawn.
        /// </summary>
        protected override void OnPaintAdornments(PaintEventArgs pe)
        {
            this.DrawBorder(pe);
        }

        /// <summary>
        /// Reports that the panel takes no part in snap lines.
        /// </summary>
        public override bool ParticipatesWithSnapLines
        {
            get
            {
                return false;
            }
        }

        #endregion OVERRIDES

        #region Event Handlers

        /// <summary>
        /// Reacts only to changes of this panel that name a member. Padding and the two
        /// expand-to-fit properties invalidate the adorners so the glyphs are rebuilt against new
        /// bounds. A Modifiers change posts RefreshSelectionManager through BeginInvoke, so it runs
        /// after the current notification has returned, and only when the panel has a handle.
        /// </summary>
        void changeService_ComponentChanged(object sender, ComponentChangedEventArgs e)
        {
            if (e.Component == this.Panel && null != e.Member)
            {
                if (e.Member.Name == "ExpandToFitWidth" ||
                    e.Member.Name == "Padding" ||
                    e.Member.Name == "ExpandToFitHeight")
                {
                    this.BehaviorService.Invalidate();
                }

                if (e.Member.Name == "Modifiers" && this.Panel.IsHandleCreated)
                {
                    // The Designer behaves differently when the panel has the Modifiers property set to
                    // private compared to other ModifierVisibility(s). Updating the SelectionManager syncs the 
                    // SelectionRules and makes it perform as expected.
                    //
                    this.Panel.BeginInvoke(new MethodInvoker(this.RefreshSelectionManager));
                }
            }
        }

        #endregion Event Handlers

        #region UltraGridBagLayoutPanelActionList
        /// <summary>
        /// Smart-tag list exposing the panel's two expand-to-fit flags.
        /// </summary>
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        [PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
        public class UltraGridBagLayoutPanelActionList : Infragistics.Win.Design.UltraActionListBase<UltraGridBagLayoutPanel>
        {
            #region Constructor

            public UltraGridBagLayoutPanelActionList(UltraGridBagLayoutPanel product)
                : base(product)
            {
            }

            #endregion Constructor

            #region CreateActionItems

            /// <summary>
            /// Each item pairs a property name with a display name from resources.
            /// </summary>
            protected override void CreateActionItems(System.ComponentModel.Design.DesignerActionItemCollection actionItems)
            {
                this.AddActionPropertyItem(actionItems, "ExpandToFitWidth", SR.GetString("UltraGridBagLayoutPanelActionList_P_ExpandToFitWidth_DisplayName"), "ExpandToFitWidth");
                this.AddActionPropertyItem(actionItems, "ExpandToFitHeight", SR.GetString("UltraGridBagLayoutPanelActionList_P_ExpandToFitHeight_DisplayName"), "ExpandToFitHeight");
            }

            #endregion // CreateActionItems

            #region ExpandToFitWidth

            public bool ExpandToFitWidth
            {
                get
                {
                    // Reads and writes go by property name through the base class helpers.
                    return this.GetValueTypeValue<bool>("ExpandToFitWidth");
                }
                set
                {
                    this.SetValue("ExpandToFitWidth", value);
                }
            }

            #endregion //ExpandToFitWidth

            #region ExpandToFitHeight

            public bool ExpandToFitHeight
            {
                get
                {
                    // Reads and writes go by property name through the base class helpers.
                    return this.GetValueTypeValue<bool>("ExpandToFitHeight");
                }
                set
                {
                    this.SetValue("ExpandToFitHeight", value);
                }
            }

            #endregion //ExpandToFitHeight

        }
        #endregion // UltraGridBagLayoutPanelActionList

        #region ActionLists

        /// <summary>
        /// Built once, on first read, holding a single action list for this component.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (this.actionLists == null)
                {
                    this.actionLists = new DesignerActionListCollection();
                    this.actionLists.Add(new UltraGridBagLayoutPanelDesigner.UltraGridBagLayoutPanelActionList(this.Component as UltraGridBagLayoutPanel));
                }
                return this.actionLists;
            }
        }

        private DesignerActionListCollection actionLists;

        #endregion // ActionLists
    }
    #endregion UltraGridBagLayoutPanelDesigner

    #region ExternalControlLayoutItem

    /// <summary>
    /// Layout item for a control that is not yet a child of the panel. A null control marks a
    /// toolbox item, for which the sizes fall back to fixed values.
    /// </summary>
    internal class ExternalControlLayoutItem : ILayoutItem
    {
        private Control control;

        private GridBagConstraint gridBagConstraint;

        internal ExternalControlLayoutItem(Control control)
        {
            this.control = control;
        }

        internal Control Control
        {
            get
            {
                return this.control;
            }
        }

        /// <summary>
        /// Created on first read with Fill set to Both. ResolveLayoutContraints writes the computed
        /// origin and span into it during a drag.
        /// </summary>
        internal GridBagConstraint GridBagConstraint
        {
            get
            {
                if (null == this.gridBagConstraint)
                {
                    this.gridBagConstraint = new GridBagConstraint();
                    this.gridBagConstraint.Fill = FillType.Both;
                }
                return this.gridBagConstraint;
            }
        }

        internal bool IsToolBoxItem
        {
            get
            {
                return null == this.control;
            }
        }


        #region ILayoutItem Members

        /// <summary>
        /// True only when the control implements ILayoutItem and reports itself visible. A null or
        /// plain control gives false.
        /// </summary>
        bool ILayoutItem.IsVisible
        {
            get
            {
                if (this.control is ILayoutItem)
                {
                    return ((ILayoutItem)this.control).IsVisible;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Shared by every toolbox item as its preferred size.
        /// </summary>
        static Size toolBoxItemPreferedSize = new Size(10, 10);
        /// <summary>
        /// Size.Empty for a toolbox item, the control's own layout-item minimum when it implements
        /// ILayoutItem, otherwise Control.MinimumSize.
        /// </summary>
        Size ILayoutItem.MinimumSize
        {
            get
            {
                if (this.control == null)
                {
                    return Size.Empty;
                }
                else if (this.control is ILayoutItem)
                {
                    return ((ILayoutItem)this.control).MinimumSize;
                }
                else
                {
                    return this.control.MinimumSize;
                }
            }
        }

        /// <summary>
        /// The fixed 10 by 10 size for a toolbox item, the layout-item preferred size when the
        /// control implements ILayoutItem, otherwise the control's current Size.
        /// </summary>
        Size ILayoutItem.PreferredSize
        {
            get
            {
                if (this.control == null)
                {
                    return toolBoxItemPreferedSize;
                }
                else if (this.control is ILayoutItem)
                {
                    return ((ILayoutItem)this.control).PreferredSize;
                }
                else
                {
                    return this.control.Size;
                }
            }
        }

        #endregion
    }

    #endregion ExternalControlLayoutItem

    #region GridBagGlyph

    /// <summary>
    /// Base for the panel glyphs. It keeps an orientation, the panel bounds in adorner coordinates
    /// and a cursor created once on demand.
    /// </summary>
    internal abstract class GridBagGlyph : Glyph
    {
        private Orientation orientation;
        private Rectangle controlBounds;
        private Cursor cursor;

        internal GridBagGlyph(Behavior behavior, Orientation orientation, Rectangle controlBounds)
            : base(behavior)
        {
            // Only Vertical and Horizontal are accepted; any other value throws before any field
            // is set.
            if (orientation != Orientation.Vertical && orientation != Orientation.Horizontal)
            {
                throw new ArgumentException("Unknown Orientation value", "orientation");
            }

            this.controlBounds = controlBounds;
            this.orientation = orientation;
        }

        internal abstract Cursor GetCursor();

        /// <summary>
        /// GetCursor is called at most once per glyph; the result is cached.
        /// </summary>
        internal Cursor Cursor
        {
            get
            {
                if (this.cursor == null)
                {
                    this.cursor = this.GetCursor();
                }
                return this.cursor;
            }
        }

        internal Orientation Orientation
        {
            get
            {
                return this.orientation;
            }
        }

        internal Rectangle ControlBounds
        {
            get
            {
                return this.controlBounds;
            }
        }

        /// <summary>
        /// Offsets the point by the bounds' top-left corner. With bounds at Left 100, Top 50, a
        /// mouse position of (150,80) becomes (50,30).
        /// </summary>
        internal virtual Point GetAdjustedMouseLoc(Point mouseLoc)
        {
            Point adjusted = mouseLoc;

            // adjust from screen position to control position
            adjusted.X -= controlBounds.Left;
            adjusted.Y -= controlBounds.Top;

            return adjusted;
        }
    }

    #endregion GridBagGlyph
}
