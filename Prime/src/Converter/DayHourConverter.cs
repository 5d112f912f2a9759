/*
 * Turns a duration stored in minutes into a decimal shown either as working days or as hours. The
 * choice depends on the duration view in the user interface settings and on the hours-per-day
 * value in the cached settings. Only the object-typed Convert is part of IValueConverter; the
 * decimal overload and ConvertBack return -1. On an error the exception is reported and an empty
 * string is returned in place of the number.
 */
using System;
using System.Globalization;
using Prime.Client.Caching;
using Prime.Client.MainSettings;
using Prime.Common;

namespace Prime.Client.Converter
{
    public sealed class DayHourConverter : System.Windows.Data.IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // In the working-days view, minutes / hours per day / 60 gives days: 960 at 8 gives 2.
                // Otherwise minutes / 60 gives hours, so 960 gives 16. A value that is not an int
                // counts as 0.
                var timeInDays =
                    (((decimal)(value as int?).GetValueOrDefault() /
                      (UserInterfaceSettings.Instance.DurationView == DurationView.WorkingDays ? CacheManager.Instance.PrimeSettings.HoursPerDay : 1)
                      / 60));
                // A HoursPerDay of zero in the working-days view makes the decimal division throw,
                // which ends in the empty-string fallback.
                return timeInDays;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return string.Empty;
        }

        public object Convert(decimal value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return -1;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return -1;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return string.Empty;
        }
    }
}
