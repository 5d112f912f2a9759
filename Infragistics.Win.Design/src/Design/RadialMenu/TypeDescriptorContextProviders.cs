/*
 * Provides design-time helpers for the radial menu: two ITypeDescriptorContext implementations
 * that let type editors or converters work against a ValueList or a label's Appearance, and a draw
 * filter that marks the active tool. Both contexts send every service request to the provider
 * given to their constructor and accept any change without raising notifications. The draw filter
 * acts only on RadialMenuToolUIElement instances, and its ActiveTool must be set before a redraw
 * for the cue to appear.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinRadialMenu;
using Infragistics.Win.Misc;

namespace Infragistics.Win.Design.RadialMenu
{
    // ITypeDescriptorContext for ValueList
    internal class ListToolTypeDescriptorContext : ITypeDescriptorContext
    {
        private IServiceProvider serviceProvider;
        private ValueList valueList;
        private IContainer container;

        /// <summary>
        /// Stores the arguments without checks; a null serviceProvider makes GetService throw a
        /// NullReferenceException.
        /// </summary>
        public ListToolTypeDescriptorContext(ValueList valueList, IContainer container, IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
            this.container = container;
            this.valueList = valueList;

        }

        #region ITypeDescriptorContext Members

        public IContainer Container
        {
            get { return container; }
        }

        public object Instance
        {
            get { return valueList; }
        }

        public void OnComponentChanged()
        {
        }

        /// <summary>
        /// Returning true lets any edit go ahead, and OnComponentChanged does nothing, so no change
        /// events are raised.
        /// </summary>
        public bool OnComponentChanging()
        {
            return true;
        }

        /// <summary>
        /// Null because this context is not tied to any one property; a consumer sees only
        /// Instance.
        /// </summary>
        public PropertyDescriptor PropertyDescriptor
        {
            get { return null; }
        }

        #endregion ITypeDescriptorContext Members

        #region IServiceProvider Members

        public object GetService(Type serviceType)
        {
            return serviceProvider.GetService(serviceType);
        }

        #endregion IServiceProvider Members
    }

    // ITypeDescriptorContext for Appearance.Image
    internal class AppearanceImageTypeDescriptorContext : ITypeDescriptorContext
    {
        private IServiceProvider serviceProvider;
        private UltraLabel label;
        private IContainer container;

        public AppearanceImageTypeDescriptorContext(UltraLabel label, IContainer container, IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
            this.container = container;
            this.label = label;

        }

        #region ITypeDescriptorContext Members

        public IContainer Container
        {
            get { return container; }
        }

        public object Instance
        {
            // Reads label.Appearance on every access, so the result follows the label's current
            // Appearance object.
            get { return label.Appearance; }
        }

        public void OnComponentChanged()
        {
        }

        public bool OnComponentChanging()
        {
            return true;
        }

        public PropertyDescriptor PropertyDescriptor
        {
            get
            {
                // Looks up the descriptor again on each call; the collection indexer returns null
                // if Appearance has no property named Image.
                PropertyDescriptorCollection col = TypeDescriptor.GetProperties(label.Appearance);
                return col["Image"];
            }
        }

        #endregion ITypeDescriptorContext Members

        #region IServiceProvider Members

        public object GetService(Type serviceType)
        {
            return serviceProvider.GetService(serviceType);
        }

        #endregion IServiceProvider Members
    }

    /// <summary>
    /// Used to draw the selection focus cue around the active tool.
    /// </summary>
    internal class RadialMenuControlDrawFilter : IUIElementDrawFilter
    {
        private RadialMenuTool activeTool;

        public RadialMenuTool ActiveTool
        {
            get { return this.activeTool; }
            set
            {
                if (this.activeTool == value)
                    return;

                this.activeTool = value;
            }
        }

        bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            // Only this phase is requested in GetPhasesToFilter, so the focus rectangle is drawn
            // before the element's text.
            if (drawPhase == DrawPhase.BeforeDrawText)
            {
                RadialMenuToolUIElement uiElement = drawParams.Element as RadialMenuToolUIElement;

                if (uiElement != null &&
                    this.ActiveTool == uiElement.Tool)
                {
                    drawParams.DrawFocusRectangle(uiElement.Rect);
                }
            }
            // Returning false lets normal drawing continue, so the rectangle is added to the
            // element's usual rendering instead of replacing it.
            return false;
        }

        /// <summary>
        /// Other element types get DrawPhase.None, so they are never routed to DrawElement.
        /// </summary>
        DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            if (drawParams.Element is RadialMenuToolUIElement)
                return DrawPhase.BeforeDrawText;

            return DrawPhase.None;
        }
    }
}
