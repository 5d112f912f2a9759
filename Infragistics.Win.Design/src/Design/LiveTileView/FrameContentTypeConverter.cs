using System;
using System.Text;
using System.Globalization;
using System.ComponentModel.Design;

using Infragistics.Shared.Serialization;

namespace Infragistics.Win.Design.LiveTileView
{
    /// <summary>
    /// A converter used to convert a frame content value to a string. 
    /// </summary>
    public sealed class FrameContentTypeConverter : System.ComponentModel.ExpandableObjectConverter
    {
        #region Base Overrides


        /// <summary>
        /// Returns whether this converter can convert the object to the specified type. 
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context. </param>
        /// <param name="destinationType">A Type that represents the type you want to convert to</param>
        /// <returns>True if this converter can perform the conversion; otherwise, false.</returns>
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            // Only conversion to string is added. Other targets go to the expandable converter.
            if (destinationType == typeof(string))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts the given value object to the specified type.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="culture">An optional CultureInfo. If not supplied, the current culture is assumed.</param>
        /// <param name="value">The Object to convert.</param>
        /// <param name="destinationType">The Type to convert the value parameter to.</param>
        /// <returns>An Object that represents the converted value.</returns>
        /// <exception cref="ArgumentNullException">The destinationType parameter is null.</exception>
        /// <exception cref="NotSupportedException">The conversion cannot be performed.</exception>
        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object result;



            if (destinationType == typeof(string))
            {
                // A null value shows as an empty string in the property grid.
                if (value == null)
                    return string.Empty;

                // DBNull.Value shows as the localized DBNullLiteral text.
                if (value == null || value == DBNull.Value)
                    return Shared.SR.GetString("DBNullLiteral");

                // If Utils.ConvertValue throws, the value's own ToString is used, so conversion to
                // string still yields text.
                try
                {
                    result = Utils.ConvertValue(value, destinationType, culture);
                }
                catch
                {
                    result = value.ToString();
                }
            }
            else
                return base.ConvertTo(context, culture, value, destinationType);

            return result;
        }


        #endregion //Base Overrides

        
    }
}
