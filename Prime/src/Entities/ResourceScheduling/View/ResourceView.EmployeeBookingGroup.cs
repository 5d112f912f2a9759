/*
 * Per-employee booking cells whose border always comes from the base details border.
 */
using Prime.Client.Entities.ResourceScheduling.Base;
using System.Windows;
using System.Windows.Media;
using Prime.Client.Entities.ResourceScheduling.Frontend;
using Prime.DataObjects;

namespace Prime.Client.Entities.ResourceScheduling.View
{
    public class EmployeeBookingField : ResourceFieldBase
    {
        private readonly EmployeeBookingRecord employeeBookingRecord;

        public EmployeeBookingField(EmployeeBookingRecord record, int index)
            : base(record, index)
        {
            this.employeeBookingRecord = record;
        }

        /// <summary>
        /// Delegates to GetDetailsBorder, so a change to the booking border look belongs in that
        /// base method.
        /// </summary>
        protected override Brush GetBorder()
        {
            return GetDetailsBorder();
        }
    }
}
