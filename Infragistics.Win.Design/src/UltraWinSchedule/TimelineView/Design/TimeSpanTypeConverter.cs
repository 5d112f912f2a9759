#region Using directives

using System;
using System.ComponentModel;
using System.Text;
using Infragistics.Shared;
using System.Globalization;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule.TimelineView.Design
{
    /// <summary>
    /// Type converter for the TimeSpan type
    /// </summary>
    /// <remarks>
    /// <para class="body">Once added to a class's properties using the TypeConverterAttribute, the UltraPropertyGrid will
    /// display and edit the TimeSpan property using the weeks, days, hours, mins values.  Additionally, these
    /// TypeConverters can be used to display and edit in the PropertyGrid property values that were 
    /// not originally of the matching data type.  For example, a TimeSpan property can be bound to a TextBoxEditor
    /// using this type converter.  The string representation of the data can then be displayed 
    /// and edited using the specified format strings.</para>
    /// </remarks>
    public sealed class TimeSpanTypeConverter : TypeConverter
    {
        /// <summary>
        /// Format used when string conversion has resulted in an OverflowException.
        /// </summary>
        public const string FractionalDayFormat = "0.##";

        #region BaseOverrides

        #region CanConvertTo

        /// <summary>
        /// Determines if the converter can convert the value from the specified source data type.
        /// </summary>
        /// <param name="context">A TypeDescriptor.ITypeDescriptorContext value.</param>
        /// <param name="destinationType">The destination type to convert to.</param>
        /// <returns>True if converter can convert, false if it cannot.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        #endregion // CanConvertTo

        #region CanConvertFrom

        /// <summary>
        /// Determines if the converter can convert the value for the specified source data type.
        /// </summary>
        /// <param name="context">A TypeDescriptor.ITypeDescriptorContext value.</param>
        /// <param name="sourceType">The destination type to convert to.</param>
        /// <returns>True if converter can convert, false if it cannot.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        #endregion // CanConvertFrom

        #region ConvertTo
        /// <summary>
        /// Convert the source value to the destination data type.
        /// </summary>
        /// <param name="context">A TypeDescriptor.ITypeDescriptorContext value.</param>
        /// <param name="culture">A CultureInfo value.</param>
        /// <param name="value">The source value.</param>
        /// <param name="destinationType">The destination type to convert to.</param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == null)
            {
                throw new ArgumentNullException(SR.GetString("LE_V2_Exception_13"));
            }

            if (destinationType == typeof(string) && value is TimeSpan)
            {
                return TimeSpanTypeConverter.Format((TimeSpan)value);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
        #endregion // ConvertTo

        #region ConvertFrom
        /// <summary>
        /// Convert the source value to the object's data type.
        /// </summary>
        /// <param name="context">A TypeDescriptor.ITypeDescriptorContext value.</param>
        /// <param name="culture">A CultureInfo value.</param>
        /// <param name="value">The source value.</param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string)
            {
                return TimeSpanTypeConverter.Parse(value as string);
            }

            return base.ConvertFrom(context, culture, value);
        }
        #endregion // ConvertFrom

        #endregion // BaseOverrides

        #region Methods

        /// <summary>
        /// Formats whole days, hours and minutes only; seconds and smaller parts are dropped, so 1
        /// day 2 hours 30 seconds gives the days and hours text with no seconds.
        /// </summary>
        internal static string Format(TimeSpan value)
        {
            // The editor's minimum and maximum values are sentinels and get their own localized
            // text before any arithmetic is done.
            if (value.Equals(Infragistics.Win.TimeSpanEditor.MinValue))
            {
                return SR.GetString("TimeSpanTypeConverter_NoValue");
            }
            if (value.Equals(Infragistics.Win.TimeSpanEditor.MaxValue))
            {
                return SR.GetString("TimeSpanTypeConverter_MaxValue");
            }

            // Minutes, Hours and Days are the components, not totals, so Hours stays in 0 to 23
            // and anything beyond a day is counted in Days.
            int minutes = value.Minutes;
            int hours = value.Hours;
            int days = value.Days;

            // A zero part is left out entirely, so a value of exactly zero yields an empty string.
            string days_string = days == 0 ? string.Empty : string.Format("{0}", Infragistics.Shared.SR.GetString("TimeSpanTypeConverter_Days", days));
            string hours_string = hours == 0 ? string.Empty : string.Format("{0}", Infragistics.Shared.SR.GetString("TimeSpanTypeConverter_Hours", hours));
            string minutes_string = minutes == 0 ? string.Empty : string.Format("{0}", Infragistics.Shared.SR.GetString("TimeSpanTypeConverter_Minutes", minutes));

            // Separators depend only on the earlier part being positive. With days set, zero hours
            // and some minutes, space1 and an empty space2 still give a single space; with days
            // and hours but zero minutes the result ends in a trailing space.
            string space1 = days > 0 ? " " : string.Empty;
            string space2 = hours > 0 ? " " : string.Empty;

            return string.Format("{0}{1}{2}{3}{4}", days_string, space1, hours_string, space2, minutes_string);
        }

        /// <summary>
        /// Expresses the whole value in one unit as a possibly fractional number. For example, 36
        /// hours in Days gives 1.5 and in Hours gives 36.
        /// </summary>
        internal static string Format(TimeSpan value, Infragistics.Win.TimeSpanFormat format, Infragistics.Win.TimeSpanDaysPerWeek daysPerWeek)
        {
            // Zero and negative values are both shown as the no-value text.
            if (value <= TimeSpan.Zero)
            {
                return SR.GetString("TimeSpanTypeConverter_NoValue");
            }

            string text = string.Empty;
            double decimalValue = 0;

            switch (format)
            {
                case TimeSpanFormat.Days:
                case TimeSpanFormat.Weeks:

                    bool weeks = format == TimeSpanFormat.Weeks;
                    // For Weeks the total days are divided by the days-per-week enum's integer
                    // value, so the weeks text takes that quotient.
                    decimalValue = weeks ? value.TotalDays / (int)daysPerWeek : value.TotalDays;
                    text = weeks
                        ? string.Format("{0}", Infragistics.Shared.SR.GetString("TimeSpanTypeConverter_Weeks", decimalValue))
                        : string.Format("{0}", Infragistics.Shared.SR.GetString("TimeSpanTypeConverter_Days", decimalValue));

                    break;
                case TimeSpanFormat.Hours:

                    decimalValue = value.TotalHours;
                    text = string.Format("{0}", Infragistics.Shared.SR.GetString("TimeSpanTypeConverter_Hours", decimalValue));
                    break;
                case TimeSpanFormat.Minutes:

                    decimalValue = value.TotalMinutes;
                    text = string.Format("{0}", Infragistics.Shared.SR.GetString("TimeSpanTypeConverter_Minutes", decimalValue));
                    break;
            }

            // A format not covered by the switch falls through and returns an empty string.
            return text;
        }

        /// <summary>
        /// Standard TimeSpan text is tried first. Failing that, counts followed by " days", "
        /// hours" or " minutes" are pulled out and summed. For example, "2 days 3 hours" gives
        /// 2*1440 + 3*60 = 3060 minutes.
        /// </summary>
        internal static TimeSpan Parse(string value)
        {

            TimeSpan result = TimeSpan.Zero;

            if (TimeSpan.TryParse(value, out result))
                return result;

            // There was a problem interpreting the string as a timespan object
            // Try extracting numbers and speculating what is intended
            try
            {
                const string days = " days";
                const string hours = " hours";
                const string minutes = " minutes";
                // Only 1 to 10 digits directly before a single-space unit word are recognized;
                // other spellings or a different case contribute zero.
                const string regex1 = @"\d{1,10}";

                var daysMatch = System.Text.RegularExpressions.Regex.Match(value, regex1 + days);
                var hoursMatch = System.Text.RegularExpressions.Regex.Match(value, regex1 + hours);
                var minutesMatch = System.Text.RegularExpressions.Regex.Match(value, regex1 + minutes);

                var daysString = daysMatch.Success ? daysMatch.Value.Replace(days, string.Empty) : string.Empty;
                var hoursString = hoursMatch.Success ? hoursMatch.Value.Replace(hours, string.Empty) : string.Empty;
                var minutesString = minutesMatch.Success ? minutesMatch.Value.Replace(minutes, string.Empty) : string.Empty;

                // A part that is missing or fails to parse, such as a ten-digit value above
                // int.MaxValue, leaves its count at 0.
                int daysInt; int.TryParse(daysString, out daysInt);
                int hoursInt; int.TryParse(hoursString, out hoursInt);
                int minutesInt; int.TryParse(minutesString, out minutesInt);

                // This is int arithmetic, so large day counts can wrap before the conversion
                // happens.
                var totalMinutes = ((daysInt * 24) * 60) + (hoursInt * 60) + minutesInt;
                result = TimeSpan.FromMinutes(totalMinutes);
            }
            catch { }

            return result;
        }
        #endregion // Methods

    }
}
