using System;
using System.Text;
using Infragistics.Shared;
using Infragistics.Win.UltraWinRadialMenu;
using Infragistics.Win.Layout;

namespace Infragistics.Win.Design.RadialMenu
{
    class RadialMenuDesignerUtilities
    {
        /// <summary>
        /// String that represents the constant "RadialMenuDesigner"
        /// </summary>
        internal const string RADIALMENU_DESIGNER_ISL_NAME = "RadialMenuDesigner";        

        /// <summary>
        /// Returns the text for the specified <see cref="ToolType"/> from the resources
        /// </summary>
        /// <param name="toolType"><see cref="ToolType"/> to return the string for</param>
        /// <returns>Localized text of specified <see cref="ToolType"/></returns>
        public static string GetLocalizedString(ToolType toolType)
        {
            // The resource key is built from the enum member's name, so adding a ToolType member
            // needs a matching "RadialMenuDesigner_ToolType_" resource entry.
            string key = string.Format("RadialMenuDesigner_ToolType_{0}", toolType.ToString());
            return SR.GetString(key);
        }

        /// <summary>
        /// Iterate recursive through all controls and subcontrols to set the isl name
        /// </summary>
        /// <param name="control">The control being built in the designer</param>
        internal static void SetStyleLibraryName(System.Windows.Forms.Control control)
        {
            // Only UltraControlBase-derived controls carry a StyleLibraryName; other controls are
            // skipped but their children are still visited.
            UltraControlBase controlBase = control as UltraControlBase;
            if (null != controlBase)
            {
                controlBase.StyleLibraryName = RADIALMENU_DESIGNER_ISL_NAME;
            }

            // Recursing depth-first covers nested containers, so every descendant gets the
            // designer style library, not just direct children.
            foreach (System.Windows.Forms.Control subControl in control.Controls)
            {
                SetStyleLibraryName(subControl);
            }
        }
    }
}
