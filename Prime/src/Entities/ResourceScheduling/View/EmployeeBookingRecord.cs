/*
 * A child row under an employee row that shows time already booked on the current project, with
 * one field per date. ApplyDateRange reads two things from the view's cache through the parent
 * EmployeeRecord: the booked-time sum before the range start, and the booked time per date inside
 * the range. It then hands over to the base class. When this row type is the last resource type in
 * the view, it is drawn with black borders and the larger font.
 */
using System.Windows.Media;
using NLog;
using Prime.Common.Collections;
using Prime.DataContracts.ResourceSchedule;

namespace Prime.Client.Entities.ResourceScheduling.View
{
    public class EmployeeBookingRecord : ResourceRecord
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public EmployeeBookingRecord(ResourceView resourceView)
            : base(resourceView)
        { }

        public EmployeeBookingRecord(ResourceView resourceView, ResourceRecord parent, TimeDictionary dic)
            : base(resourceView, parent, dic)
        { }

        public override int Position
        {
            // The row's order among its siblings comes from the time-bookings row setting;
            // EmployeeRecord sorts its children with a position comparer.
            get { return View.ViewSettings.RowTimeBookings.Position; }
        }

        public override Frontend.ResourceType ResourceType
        {
            get { return Frontend.ResourceType.ProjectBooking; }
        }

        protected override Base.ResourceFieldBase CreateField(int index)
        {
            return new EmployeeBookingField(this, index);
        }

        public override Brush RowBorderBrush
        {
            // A black border marks this row as the end of the employee's block when it is the last
            // resource type; otherwise the dotted/solid brush is used.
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

        public override void ApplyDateRange()
        {
            // The cast throws if the parent is not an EmployeeRecord.
            var rec = (EmployeeRecord)Parent;
            // The sum before View.MinDate is used for both BookedTime and SumToStart.
            var booked = View.Cache.GetEmployeeBookedTimeSum(View.CurrentProjectid, rec.EmployeeId, View.MinDate);
            BookedTime = booked;
            SumToStart = booked;
            // TimesDict is refreshed before base.ApplyDateRange, so the base call runs on the
            // newly loaded times.
            var dic = View.Cache.GetEmployeeBookedTime(rec.EmployeeId, View.CurrentProjectid, View.MinDate, View.MaxDate);
            TimesDict.Update(dic);
            base.ApplyDateRange();
        }


    }
}
