/*
 * Maps a DefaultableBooleans value, or a plain bool, to a nullable boolean for binding: Default
 * becomes null and True becomes true. A null input passes through as null, and a bool is returned
 * unchanged. Converting back is not supported and yields false after the exception is reported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Prime.Common;

namespace Prime.Client.Converter
{
    public class DefaultableBooleansConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return null;
                }

                // The bool check comes before the enum cast, because unboxing a bool as
                // DefaultableBooleans would throw and be reported.
                if (value is bool b)
                {
                    return b;
                }

                // Members other than Default and True map to false. A value that cannot unbox to
                // DefaultableBooleans is reported, and the result is true.
                switch ((DefaultableBooleans)value)
                {
                    case DefaultableBooleans.Default:
                        return null;
                    case DefaultableBooleans.True:
                        return true;
                    default:
                        return false;
                }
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
