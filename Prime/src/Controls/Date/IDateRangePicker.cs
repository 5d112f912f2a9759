/*
 * Describes a date-range picker with enable state and min and max bounds that notifies a
 * registered handler.
 */
using System;

namespace Prime.Client.Controls.Date {
    public interface IDateRangePicker {

        bool Enabled { get; set; }
        DateTime DateFrom { get; set; }
        DateTime DateTo { get; set; }
        DateTime MinDate { get; set; }
        DateTime MaxDate { get; set; }

        void RegisterEventHandler(IDateRangePickerEventHandler eh);
    }
}
