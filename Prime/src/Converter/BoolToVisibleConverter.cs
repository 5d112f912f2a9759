/*
 * Maps a boolean to WPF Visibility and back, and Invert flips the sense in both directions. True
 * shows the element, while false or null collapses it. ConvertBack requires a Visibility target
 * and treats only Visible as true, so Hidden counts the same as Collapsed.
 */
using System;
using System.Globalization;
using System.Windows;

namespace Prime.Client.Converter
{
    public class BoolToVisibleConverter : System.Windows.Data.IValueConverter
    {
        public bool Invert { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var nullableValue = (bool?)value;

                if (Invert)
                {
                    // Lifted negation keeps null as null, so a null input collapses the element
                    // whether or not Invert is set.
                    nullableValue = !nullableValue;
                }

                return nullableValue != null && nullableValue.Value ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            // After a reported error the element stays visible.
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (targetType != typeof(Visibility) && targetType != typeof(Visibility?))
                {
                    throw new InvalidOperationException("The target must be a Visibility");
                }
                var visibility = (Visibility?)value;

                return visibility != null && (!Invert ? visibility == Visibility.Visible : visibility != Visibility.Visible);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return false;
        }
    }
}
