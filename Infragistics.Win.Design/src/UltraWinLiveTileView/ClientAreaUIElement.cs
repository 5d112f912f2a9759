/*
 * Lays out the editing surface inside a CustomContentEditor. Each layout first adds optional
 * gridline children, then one child per text or image content element, and finally a selector
 * around the editor's active element. Each child is placed at its element's Bounds offset by this
 * element's inner top-left. Children from the previous layout are pulled back out by type and
 * reinitialised rather than rebuilt. GetContext maps requests for content, tile or tile group
 * types onto the content being edited.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Win;
using Infragistics.Shared;
using System.Drawing;
using Infragistics.Win.UltraWinLiveTileView.UIElements;

namespace Infragistics.Win.UltraWinLiveTileView
{
    internal class ClientAreaUIElement : UIElement, IDesignerElement
    {
        internal ClientAreaUIElement(UIElement parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Null when the hosting control is not a CustomContentEditor; the appearance and layout
        /// code below uses it without a null check.
        /// </summary>
        internal CustomContentEditor ContentEditor
        {
            get
            {
                return this.Control as CustomContentEditor;
            }
        }
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                return UIElementBorderStyle.None;
            }
        }
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            CustomContentEditor editor = this.ContentEditor;
            editor.ResolveAppearance(ref appearance, ref requestedProps);
        }

        protected override void PositionChildElements()
        {
            Rectangle containerRect = this.RectInsideBorders;
            CustomContentEditor editor = this.ContentEditor;
            // The previous children are kept in exist and the live collection is dropped, so
            // ChildElements starts empty and only elements re-added below survive this layout.
            UIElementsCollection exist = this.ChildElements;

            this.childElementsCollection = null;
            // Gridlines go in before any content, so they come first in ChildElements.
            this.DrawGridlines(exist);

            ITileContent content = editor.Content;
            if (content == null)
            {
                return;
            }

            // The tile view is reached through the content's LiveTile; if the tile is not a
            // LiveTile or has no control, layout stops after the gridlines, since image children
            // are built from the view.
            LiveTile tile = content.Tile as LiveTile;
            UltraLiveTileView ultraLiveTileView = tile != null ? tile.Control : null;
            if (ultraLiveTileView == null)
            {
                return;
            }

            foreach (LiveTileContentElementBase contentElement in content.Elements)
            {
                LiveTileContentTextElement textElement = contentElement as LiveTileContentTextElement;
                // An element that is neither text nor image gets no child of its own but can still
                // get a selector below.
                LiveTileContentImageElement imageElement = (textElement == null) ? contentElement as LiveTileContentImageElement : null;

                Rectangle r = contentElement.Bounds;
                // Content bounds are relative to the client area: Bounds (10,20,40,30) in an area
                // whose inner rect starts at (5,5) becomes (15,25,40,30).
                r.Offset(containerRect.Location);

                if (textElement != null)
                {
                    TileTextUIElement textUIElement = ExtractExistingElement(exist, typeof(TileTextUIElement), true) as TileTextUIElement;
                    if (textUIElement == null)
                    {
                        textUIElement = new TileTextUIElement(this, textElement);
                    }
                    else
                    {
                        textUIElement.Initialize(textElement);
                    }
                    textUIElement.Rect = r;
                    this.ChildElements.Add(textUIElement);
                }
                else if (imageElement != null)
                {
                    TileImageUIElement imageUIElement = ExtractExistingElement(exist, typeof(TileImageUIElement), true) as TileImageUIElement;
                    TileImage tileImage = imageElement.Image[ultraLiveTileView.ResolutionScale];
                    if (imageUIElement == null)
                    {
                        imageUIElement = new TileImageUIElement(this, ultraLiveTileView, imageElement);
                    }
                    else
                    {
                        imageUIElement.Initialize(ultraLiveTileView, imageElement);
                    }
                    imageUIElement.Rect = r;
                    this.ChildElements.Add(imageUIElement);
                }

                // The selector gets the already offset rect; Create inflates it so its grabbers
                // surround the content.
                if (editor.ActiveElement == contentElement)
                {
                    SelectorUIElement su = SelectorUIElement.Create(this, exist, contentElement, r);
                    this.ChildElements.Add(su);
                }
            }
        }

        /// <summary>
        /// Answers by type: LiveTileContentBase or a subclass gives the content, TileBase or a
        /// subclass gives the content's tile, and exactly TileGroup gives that tile's group; a null
        /// type, a non-editor control or any other type falls through to the base lookup.
        /// </summary>
        public override object GetContext(Type type, bool checkParentElementContexts)
        {
            CustomContentEditor ed = this.Control as CustomContentEditor;
            if (type == null || ed == null)
            {
                return base.GetContext(type, checkParentElementContexts);
            }
            Type ltceType = typeof(LiveTileContentBase);
            ITileContent content = ed.Content;
            // Content that is not a LiveTileContentBase yields null here rather than falling
            // through.
            if (type == ltceType || type.IsSubclassOf(ltceType))
            {
                return content as LiveTileContentBase;
            }
            Type tileType = typeof(TileBase);
            if (type == tileType || type.IsSubclassOf(tileType))
            {
                return content != null ? content.Tile : null;
            }
            if (type == typeof(TileGroup))
            {
                if (content == null || content.Tile == null)
                {
                    return null;
                }
                return content.Tile.Group;
            }
            return base.GetContext(type, checkParentElementContexts);
        }


        protected override bool ClipChildren
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Adds one horizontal gridline per grid row when ShowGrid is on, spaced GridSize.Height
        /// apart with a dash period of GridSize.Width; for a 100-pixel-high area and an 8x8 grid,
        /// lines fall at offsets 0, 8, ..., 96, thirteen in all.
        /// </summary>
        private void DrawGridlines(UIElementsCollection recycled)
        {
            CustomContentEditor ed = this.ContentEditor;
            if (!ed.ShowGrid)
            {
                return;
            }
            Rectangle rect = this.RectInsideBorders;
            GridLineUIElement grid = null;
            Size size = ed.GridSize;

            // Skipped only when both dimensions are under 2 pixels.
            if (rect.Width < 2 && rect.Height < 2)
            {
                return;
            }
            // left holds rect.Top and top holds rect.Left; each line spans the full width starting
            // at the left edge.
            int left = rect.Top;
            int top = rect.Left;
            for (int y = left; y <= rect.Bottom; y += size.Height)
            {
                Rectangle r = new Rectangle(top, y, rect.Width, 1);
                grid = this.GetGridLineUIElement(recycled, Orientation.Horizontal, size.Width);
                grid.Rect = r;
                this.ChildElements.Add(grid);
            }
        }
        /// <summary>
        /// Reuses a leftover gridline, resetting its orientation and dash size, or makes a new one.
        /// </summary>
        private GridLineUIElement GetGridLineUIElement(UIElementsCollection oldElements, Orientation orientation, int size)
        {
            GridLineUIElement element = CustomContentEditorUIElement.Recycle(oldElements, typeof(GridLineUIElement)) as GridLineUIElement;
            if (element != null)
            {
                element.Initialize(orientation, size);
            }
            else
            {
                element = new GridLineUIElement(this, orientation, size);
            }
            return element;
        }
    }
}
