/*
 * Converts a RepeatBehavior to and from a short string: "Forever", "D:" plus a TimeSpan, or "C:"
 * plus a count. ConvertFrom reads back the text that ConvertTo writes.
 */
using System;


using System.ComponentModel;



using System.Windows.Media.Animation;



namespace Infragistics.Persistence

{
    public class RepeatBehaviorTypeConverter : TypeConverter

    {

        /// <summary>
        /// Only string sources are accepted, and CanConvertTo likewise allows only string targets.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)

        {

            if (sourceType == typeof(string))
            {
                return true;
            }



            return false;

        }



        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)

        {

            if (destinationType == typeof(string))

            {

                return true;

            }



            return false;

        }



        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)

        {

            // The cast throws for a non-string value; a null value fails the Forever check and
            // then throws when split.
            string strValue = (string)value;

            if (strValue == "Forever")

            {

                return RepeatBehavior.Forever;

            }



            // Expects "D:<timespan>" or "C:<count>". Only the first colon separates the prefix,
            // so a duration like "D:00:00:05" keeps its own colons.
            string[] parts = strValue.Split(new char[] { ':' }, 2);

            // Text with no colon, or with a prefix other than D or C, yields null rather than an
            // exception. For example "C:3" gives a count of 3, and "D:00:01:00" a one-minute
            // duration; both parses use the current culture, not the culture argument.
            if (parts.Length == 2)

            {

                if (parts[0] == "D")
                    return new RepeatBehavior(TimeSpan.Parse(parts[1]));

                else if (parts[0] == "C")
                    return new RepeatBehavior(double.Parse(parts[1]));

            }
            return null;

        }



        /// <summary>
        /// destinationType is not checked, and a non-null value must be a RepeatBehavior or the
        /// cast throws; duration is tested before count.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)

        {

            if (value != null)

            {

                RepeatBehavior rb = (RepeatBehavior)value;

                if (rb.HasDuration)

                {

                    // The TimeSpan text holds colons, for example "D:00:00:05"; ConvertFrom
                    // splits at the first colon only.
                    return "D:" + rb.Duration.ToString();

                }

                else if (rb.HasCount)

                {

                    // Count text uses the current culture, so a count of 2.5 becomes "C:2.5" where
                    // the decimal separator is a period.
                    return "C:" + rb.Count.ToString();

                }

                else

                {

                    return "Forever"; // Forever

                }

            }

            return null;

        }

    }
}
