/*
 * Maps five fixed MessageVersion values to and from their exact, case-sensitive names. ConvertFrom
 * matches the string against each name, and ConvertTo compares the value with each of the five
 * static versions. Any other string, source type, destination type or version goes to the base
 * TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.ServiceModel.Channels;

namespace Prime.Security
{
    /// <summary>
    /// Reads and writes the "messageVersion" attribute of the binding's configuration element by
    /// the names of the SOAP versions: Soap11, Soap12, Soap11WSAddressing10, Soap12WSAddressing10,
    /// None.
    /// </summary>
    public class MessageVersionConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // String is the only source type added; the others get the base answer.
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // A value that is not a string becomes null here and matches no case, so it reaches
            // the base call; "soap11" in lower case also misses and goes to base, which throws
            // NotSupportedException for an unconvertible value.
            switch (value as string)
            {
                case "Soap11": return MessageVersion.Soap11;
                case "Soap12": return MessageVersion.Soap12;
                case "Soap11WSAddressing10": return MessageVersion.Soap11WSAddressing10;
                case "Soap12WSAddressing10": return MessageVersion.Soap12WSAddressing10;
                case "None": return MessageVersion.None;
                default: return base.ConvertFrom(context, culture, value);
            }
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType != typeof(string) || !(value is MessageVersion))
            {
                // For a string destination the base returns the value's ToString text, or an empty
                // string for null.
                return base.ConvertTo(context, culture, value, destinationType);
            }

            var version = (MessageVersion)value;
            if (version == MessageVersion.Soap11) return "Soap11";
            if (version == MessageVersion.Soap12) return "Soap12";
            if (version == MessageVersion.Soap11WSAddressing10) return "Soap11WSAddressing10";
            if (version == MessageVersion.Soap12WSAddressing10) return "Soap12WSAddressing10";
            if (version == MessageVersion.None) return "None";
            // Reached by a MessageVersion other than these five, such as one built with
            // MessageVersion.CreateVersion. Its ToString text is not one of the names ConvertFrom
            // accepts, so it does not round-trip.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
