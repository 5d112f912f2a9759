/*
 * Supplies the daily planned time of one employee summed over all projects, as a child row of an
 * EmployeeRecord, which ApplyDateRange requires by casting its parent. Its data comes from the
 * view cache for the current date range, and each cell is an EmployeeProjectPlanningField.
 * EmployeeField reads these cells as its Total and shifts them by the delta of each edit. Border
 * and font depend on whether this row type is the last one shown.
 */
using Prime.Client.Entities.ResourceScheduling.Base;
using System.Windows.Media;
using Prime.Client.Entities.ResourceScheduling.Frontend;
using Prime.Common.Calendars;
using Prime.Common.Collections;

namespace Prime.Client.Entities.ResourceScheduling.View
{
    /// <summary>
    /// Row showing the employee's planned time totalled over all projects for each day.
    /// </summary>
    public class EmployeePlanningTotalRecord : ResourceRecord
    {
        public EmployeePlanningTotalRecord(ResourceView resourceView, ResourceRecord parent, TimeDictionary timeDict)
            : base(resourceView, parent, timeDict)
        {
        }

        /// <summary>
        /// Read from the view settings, so the row order set there decides where the parent's sort
        /// of its children puts this row.
        /// </summary>
        public override int Position
        {
            get { return View.ViewSettings.RowPlanningTotal.Position; }
        }

        public override ResourceType ResourceType
        {
            get { return ResourceType.ManualFull; }
        }

        protected override ResourceFieldBase CreateField(int index)
        {
            return new EmployeeProjectPlanningField(this, index);
        }


        public override void ApplyDateRange()
        {
            // The cached total is cloned because the field edits made through EmployeeField write
            // into this dictionary and must not alter the cache.
            TimesDict = View.Cache.GetEmployeeScheduleTotal(((EmployeeRecord)Parent).EmployeeId, View.MinDate, View.MaxDate).Clone();
            base.ApplyDateRange();
        }

        public override Brush RowBorderBrush
        {
            get { return View.ViewSettings.IsLastResourceType(ResourceType) ? Brushes.Black : View.ViewSettings.XdottedYsolidBrush; }
        }

        public override Brush RowBorderBrushRight
        {
            get { return View.ViewSettings.IsLastResourceType(ResourceType) ? Brushes.Black : View.ViewSettings.XdottedYsolidRightBrush; }
        }

        public override double FontSizeTime
        {
            get { return View.ViewSettings.IsLastResourceType(ResourceType) ? View.ViewSettings.Font9 : View.ViewSettings.Font8; }
        }
    }
}
