using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Prime.Controller;
using Prime.Entities;
using System.Collections.Generic;
using System.Drawing;

namespace Prime.Client.HelperClasses {
    /// <summary>
    /// Colours the days of the holiday calendar by the colour definitions the holiday controller
    /// gives the current employee's day: the first coloured definition fills the day, a second
    /// one (e.g. a half-day absence) its lower half.
    /// </summary>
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

        /// <summary>
        /// Only elements whose context is a calendar day are changed; the default drawing always
        /// goes on (false).
        /// </summary>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams) {
            var day = drawParams.Element.PrimaryContext as Day;
            if (day == null) {
                return false;
            }
            List<Color> colors = GetDayColors(day);
            if (drawPhase == DrawPhase.BeforeDrawElement && colors.Count > 0) {
                drawParams.AppearanceData.BackColor = colors[0];
            } else if (drawPhase == DrawPhase.AfterDrawImageBackground && colors.Count > 1 && drawParams.Graphics != null) {
                Rectangle rect = drawParams.Element.Rect;
                using (var brush = new SolidBrush(colors[1])) {
                    drawParams.Graphics.FillRectangle(brush, rect.X, rect.Y + rect.Height / 2, rect.Width, rect.Height - rect.Height / 2);
                }
            }
            return false;
        }

        private List<Color> GetDayColors(Day day) {
            var colors = new List<Color>();
            var description = holidayController.TryGetDay(holidayController.CurrentEmployeeId, day.Date);
            foreach (ColorDefinition definition in holidayController.GetDefinition(description, holidayController.CurrentEmployeeId, null, true, false, false)) {
                if (definition.AdminBookingBackColor != convertedTransParent) {
                    colors.Add(definition.AdminBookingBackColor);
                }
            }
            return colors;
        }
    }
}
