/*
 * Tells whether a value is zero or greater by parsing its string form, trying decimal, then
 * double, then int. Null, unparsable text and reported errors give false, and converting back is
 * unsupported.
 */
using System;
using System.Globalization;

namespace Prime.Client.Converter
{
    public class DecimalIsPositiveConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return false;
                }

                // Parsing uses the current culture, and zero counts as positive: "0" gives true
                // and "-0.5" gives false.
                if (decimal.TryParse(value.ToString(), out decimal dec))
                {
                    return dec >= 0;
                }

                // Double parsing also accepts exponent forms that the decimal parse rejects, so
                // "1E3" gives true here.
                if (double.TryParse(value.ToString(), out double dou))
                {
                    return dou >= 0;
                }

                if (int.TryParse(value.ToString(), out int i))
                {
                    return i >= 0;
                }

                return false;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }


            return false;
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
