// Stand-in for the Infragistics WPF shared resource classes and the persistence event arguments that fragment Infragistics/Persistence uses, written from this repository's callers.
// The Infragistics.Shared types are internal: the WinForms stand-in owns the public ones, and Prime references both assemblies.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace Infragistics.Shared
{
    /// <summary>Holds strings that replace the built-in resource strings, by resource name.</summary>
    internal class ResourceCustomizer
    {
        private readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public void SetCustomizedString(string name, string value)
        {
            if (value == null) strings.Remove(name);
            else strings[name] = value;
        }

        /// <summary>The customized text, or null when the name has none.</summary>
        public string GetCustomizedString(string name)
        {
            string value;
            return name != null && strings.TryGetValue(name, out value) ? value : null;
        }
    }

    /// <summary>A resource string looked up each time it is read, so customizations made later are seen.</summary>
    internal abstract class DynamicResourceString
    {
        private readonly ResourceCustomizer customizer;
        private readonly CultureInfo culture;
        private readonly string resourceName;
        private readonly object[] args;

        protected DynamicResourceString(ResourceCustomizer customizer, CultureInfo cultureInfo, string resourceName, object[] args)
        {
            this.customizer = customizer;
            this.culture = cultureInfo;
            this.resourceName = resourceName;
            this.args = args;
        }

        protected abstract string GetStringFromResource(string resourceName, CultureInfo culture);

        public string Value
        {
            get
            {
                var s = (customizer != null ? customizer.GetCustomizedString(resourceName) : null) ?? GetStringFromResource(resourceName, culture) ?? string.Empty;
                return args != null && args.Length > 0 ? string.Format(culture, s, args) : s;
            }
        }

        public override string ToString() { return Value; }

        /// <summary>Key of a resource string: culture, name and arguments.</summary>
        public sealed class ID : IEquatable<ID>
        {
            private readonly CultureInfo culture;
            private readonly string name;
            private readonly object[] args;

            public ID(CultureInfo culture, string name, object[] args)
            {
                this.culture = culture;
                this.name = name;
                this.args = args ?? new object[0];
            }

            public bool Equals(ID other)
            {
                return other != null && Equals(culture, other.culture) && name == other.name && args.SequenceEqual(other.args);
            }

            public override bool Equals(object obj) { return Equals(obj as ID); }

            public override int GetHashCode()
            {
                var hash = (name ?? string.Empty).GetHashCode() ^ (culture != null ? culture.GetHashCode() : 0);
                foreach (var a in args) hash = hash * 31 + (a != null ? a.GetHashCode() : 0);
                return hash;
            }
        }
    }
}

/// <summary>Gives the resource customizer of this assembly.</summary>
internal static class ResourceCustomizerLocator
{
    private static readonly Infragistics.Shared.ResourceCustomizer customizer = new Infragistics.Shared.ResourceCustomizer();

    public static Infragistics.Shared.ResourceCustomizer Customizer { get { return customizer; } }
}

namespace Infragistics.Persistence
{
    /// <summary>Raised for each property while an object is saved; Value is the value being saved.</summary>
    public class SavePropertyPersistenceEventArgs : PropertyPersistenceEventArgs
    {
        public SavePropertyPersistenceEventArgs(DependencyObject rootOwner, PropertyInfo pi, string propertyPath, object value)
            : base(rootOwner, pi, propertyPath)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    /// <summary>Raised for each property while an object is loaded; Value is the value read back.</summary>
    public class LoadPropertyPersistenceEventArgs : PropertyPersistenceEventArgs
    {
        public LoadPropertyPersistenceEventArgs(DependencyObject rootOwner, PropertyInfo pi, string propertyPath, object value)
            : base(rootOwner, pi, propertyPath)
        {
            Value = value;
        }

        public object Value { get; set; }
    }
}
