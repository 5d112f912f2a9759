/*
 * A callback that a date-range picker calls when its range changes.
 */
namespace Prime.Client.Controls.Date
{
    public interface IDateRangePickerEventHandler
    {
        void OnChanged();
    }
}
