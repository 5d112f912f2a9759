/*
 * Lets a tile group in the Collapsed view show as selected by standing in as its state provider.
 * Appearance, role and hot tracking pass straight through to the wrapped group. The reported state
 * drops the Pressed flag and adds Selected while ShowAsSelected is set. After a group element
 * builds its children, any existing state depiction is replaced by one sized to the tile area that
 * reads this filter's state. Dispose drops the group reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinLiveTileView.UIElements;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.UltraWinLiveTileView.Internal;
using Infragistics.Win;
using System.Drawing;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.Design.LiveTileView
{
    /// <summary>
    /// This filter adorns the state from the underlying TileGroup to include the selected state.
    /// The IsSelected appearance does NOT look good for a group because all the background image is dropped out. So this
    /// class draws the selection on top of a group in the Collapsed view, while the group otherwise keeps its normal look.
    /// </summary>
    internal class CollapsedViewSelectionCreationFilter : IUIElementCreationFilter, IStateProvider, IDisposable
    {
        #region Private Variables

        /// <summary>
        /// The group every IStateProvider call is passed to; set by the constructor and cleared by
        /// Dispose.
        /// </summary>
        private TileGroup _group;

        #endregion // Private Variables

        #region Constructor

        internal CollapsedViewSelectionCreationFilter(TileGroup group)
        {

            _group = group;
        }

        #endregion // Constructor

        #region BaseStateProvider    

        private IStateProvider BaseStateProvider
        {
            get { return _group; }
        }

        #endregion //BaseStateProvider

        #region Internal Properties

        /// <summary>
        /// Set by the caller; when true, State adds the Selected flag to the group's own state.
        /// </summary>
        internal bool ShowAsSelected { get; set; }

        #endregion // Internal Properties

        #region IStateProvider Members


        public void ResolveAppearance(int state, ref AppearanceData appearance, ref AppearancePropFlags flags)
        {
            this.BaseStateProvider.ResolveAppearance(state, ref appearance, ref flags);
        }

        public Color ResolveSelectionCheckmarkForeColor(Color backgroundColor)
        {
            return this.BaseStateProvider.ResolveSelectionCheckmarkForeColor(backgroundColor);
        }

        public AppStyling.UIRole Role
        {
            get { return this.BaseStateProvider.Role; }
        }

        public void SetHotTracking(bool value)
        {
            this.BaseStateProvider.SetHotTracking(value);
        }

        public int State
        {
            get 
            {
                // Starts from the group's real state, so flags such as hot tracking still show
                // through.
                UIStates state = (UIStates)this.BaseStateProvider.State;
                // Pressed is always cleared, so the depiction never draws a pressed look. For
                // example, Pressed|HotTracked with ShowAsSelected true becomes
                // HotTracked|Selected.
                state &= ~UIStates.Pressed;

                if (this.ShowAsSelected)
                    state |= UIStates.Selected;

                return (int)state;
            }
        }

        #endregion

        #region IUIElementCreationFilter Members

        public void AfterCreateChildElements(UIElement parent)
        {
            if (parent is TileGroupUIElement)
            {
                // Any depiction the group element already made is removed first, so the element
                // keeps a single depiction instead of stacking a second one.
                StateDepictionUIElement StateDepictionElement = parent.GetDescendant(typeof(StateDepictionUIElement)) as StateDepictionUIElement;

                if (StateDepictionElement != null)
                    StateDepictionElement.Parent.ChildElements.Remove(StateDepictionElement);

                UIElement tileArea =  parent.GetDescendant(typeof(TileAreaUIElement));

                // Passing this filter as the state provider makes the new depiction draw with the
                // adjusted State above, sized to the tile area's rectangle.
                StateDepictionUIElement.AddStateDepictionElement(parent, this, tileArea.Rect, this._group.Control, null, true);
            }
        }

        public bool BeforeCreateChildElements(UIElement parent)
        {
            // Returning false lets the element create its usual children, which
            // AfterCreateChildElements then adjusts.
            return false;
        }

        #endregion

        #region IDispose memebers

        public void Dispose()
        {
            this._group = null;
        }

        #endregion // IDispose memebers

    }
}
