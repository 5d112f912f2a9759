/*
 * Formats a DateTime using the culture's short date and short time patterns joined by a space, and
 * parses such text back with the same culture. A null culture is reported as an error. Any other
 * value type, or a failure, yields an empty string when converting and null when converting back.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Prime.Client.Converter
{
    public sealed class FullDateTimeValueConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (culture == null)
                {
                    throw new ArgumentNullException("culture");
                }
                DateTimeFormatInfo format = culture.DateTimeFormat;
                if (value != null && value is DateTime)
                {
                    DateTime dt = (DateTime)value;
                    // The composite pattern keeps the culture's order of date and time parts;
                    // seconds appear only if the short time pattern contains them.
                    return dt.ToString(format.ShortDatePattern + " " + format.ShortTimePattern, format);
                }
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
                if (culture == null)
                {
                    throw new ArgumentNullException("culture");
                }
                if (value != null && value is string)
                {
                    // DateTime.Parse throws on text it cannot read, which is reported and gives
                    // null.
                    return DateTime.Parse((string)value, culture.DateTimeFormat);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return null;
        }
    }
}
