using Infragistics.Win;
using Prime.Controller;
using System.Drawing;

namespace Prime.Client.HelperClasses {
    public partial class HolidayCatalogFilter : IUIElementDrawFilter {

        private readonly HolidayController holidayController;
        private readonly Color convertedTransParent;

        public HolidayCatalogFilter(HolidayController controller) {
            holidayController = controller;
            // Color.Transparent is a named color, and Color equality also compares named status.
            // This unnamed copy with the same ARGB value matches colors built from ARGB values.
            convertedTransParent = Color.FromArgb(Color.Transparent.ToArgb());
        }
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams) {
            return DrawPhase.BeforeDrawElement | DrawPhase.AfterDrawImageBackground;
        }
    }
}
