/*
 * Describes a date editor with a range, bounds, a single date and a change event.
 */
using System;

namespace Prime.Client.Controls {
    public interface IDateEditor {
        bool Enabled { get; set; }
        DateTime DateFrom { get; set; }
        DateTime DateTo { get; set; }
        DateTime MinDate { get; set; }
        DateTime MaxDate { get; set; }
        DateTime DateTime { get; set; }
        DateTime DateToWithMax { get; set; }

        event EventHandler ValueChanged;
    }
}
