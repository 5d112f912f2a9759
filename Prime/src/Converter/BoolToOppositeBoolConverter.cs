/*
 * WPF value converter that negates a boolean in both directions, after checking that the binding
 * target is bool or bool?. A null input gives true when converting and false when converting back.
 * A wrong target type or a non-bool value goes to Globals.HandleException, and the same fallback
 * is returned.
 */
using System;
using System.Globalization;

namespace Prime.Client.Converter
{
    public class BoolToOppositeBoolConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (targetType != typeof(bool) && targetType != typeof(bool?))
                {
                    throw new InvalidOperationException("The target must be a boolean");
                }
                bool? b = (bool?)value;

                // Null becomes true here but false in ConvertBack, so a null does not survive a
                // round trip.
                return b.HasValue ? !b.Value : true;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (targetType != typeof(bool) && targetType != typeof(bool?))
                {
                    throw new InvalidOperationException("The target must be a boolean");
                }
                bool? b = (bool?)value;

                return b.HasValue ? !b.Value : false;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return false;
        }
    }
}
