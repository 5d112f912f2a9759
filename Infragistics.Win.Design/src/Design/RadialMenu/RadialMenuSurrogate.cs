/*
 * Wraps an UltraRadialMenu in a type descriptor adapter that drops the Expanded and About
 * properties from the properties it offers, and leaves every other property to the base class's
 * filtering.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Layout;
using Infragistics.Shared;
using Infragistics.Win.Design.RadialMenu;
using Infragistics.Win.UltraWinRadialMenu; 
            
namespace Infragistics.Win.Design.RadialMenu
{
    internal class RadialMenuSurrogate : CustomTypeDescriptorAdapter
    {
        /// <summary>
        /// Creates an instance of RadialMenuSurrogate
        /// </summary>
        /// <param name="radialMenu">The <see cref="UltraRadialMenu"/> instance this surrogate is for.</param>
        internal RadialMenuSurrogate(UltraRadialMenu radialMenu)
            : base((object)radialMenu)
        {
        }

        protected override bool ShouldIncludeProperty(System.ComponentModel.PropertyDescriptor propertyDescriptor, System.Attribute[] attributes)
        {
            string name = propertyDescriptor.Name;

            // The match is exact and case-sensitive, so a name such as "expanded" falls through to
            // the base check.
            if (name == "Expanded" ||
                name == "About")
                return false;

            // The base rule may still exclude the remaining properties based on the given
            // attributes.
            return base.ShouldIncludeProperty(propertyDescriptor, attributes);
        }
    }
}
