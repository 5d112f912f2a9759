/*
 * Colours by a boolean: true gives a black brush and false a red one, provided the binding target
 * type is exactly Brush. Converting back is not supported; the exception is reported and false is
 * returned.
 */
using System;
using System.Globalization;
using System.Windows.Media;

namespace Prime.Client.Converter
{
    public class BooleanToColorConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (targetType != typeof(Brush))
                {
                    throw new InvalidOperationException("The target must be a Brush");
                }
                // A null or non-bool value fails this unboxing and is reported through the catch.
                var isBlack = (bool)value;
                return isBlack ? Brushes.Black : Brushes.Red;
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
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return false;
        }
    }
}
