/*
 * Defines rules that pick out properties by name, path or type, and a collection that finds the
 * first rule matching a given property. Each rule answers DoesPropertyMeetCriteria from a
 * PropertyInfo and a path string. The base class also carries optional save text, a TypeConverter
 * and two conversion hooks that return null unless overridden.
 */
using System;


using System.Collections.ObjectModel;

using System.Linq;


using System.Reflection;

using System.Windows;
using System.ComponentModel;



namespace Infragistics.Persistence

{
    public class PropertyPersistenceInfoBaseCollection : ObservableCollection<PropertyPersistenceInfoBase>

    {

        /// <summary>
        /// Scans in collection order and returns the first rule that matches, so earlier entries
        /// win over later ones; an empty collection or no match gives null.
        /// </summary>
        public PropertyPersistenceInfoBase GetPropertyPersistenceInfo(PropertyInfo pi, string propertyPath)

        {

            foreach (PropertyPersistenceInfoBase ppib in this)

            {

                if (ppib.DoesPropertyMeetCriteria(pi, propertyPath))
                    return ppib;

            }



            return null;

        }

    }

    public class PropertyNamePersistenceInfo : PropertyPersistenceInfoBase

    {

        /// <summary>
        /// Contains is the default, so a rule with only PropertyName set does substring matching on
        /// the path.
        /// </summary>
        public PropertyNamePersistenceInfo()

        {

            Options = global::Infragistics.Persistence.Primitives.PropertyNamePersistenceOptions.Contains;

        }

        public string PropertyName { get; set; }
        public Infragistics.Persistence.Primitives.PropertyNamePersistenceOptions Options { get; set; }


        public override bool DoesPropertyMeetCriteria(PropertyInfo pi, string propertyPath)

        {

            // With a null pi this branch is skipped and no later branch handles PropertyName, so
            // the result is false.
            if (pi != null && Options == global::Infragistics.Persistence.Primitives.PropertyNamePersistenceOptions.PropertyName)

            {

                return pi.Name == PropertyName;

            }

            if (Options == global::Infragistics.Persistence.Primitives.PropertyNamePersistenceOptions.PropertyPath)

            {

                // Exact, case-sensitive comparison of the whole path.
                return PropertyName == propertyPath;
            }

            if (Options == global::Infragistics.Persistence.Primitives.PropertyNamePersistenceOptions.Contains)

            {

                // Ordinal substring test: with PropertyName "Width", both "Columns.Width" and
                // "MaxWidth" match. A null propertyPath or null PropertyName makes this call
                // throw.
                return propertyPath.Contains(PropertyName);
            }



            return false;

        }
    }

    public abstract class PropertyPersistenceInfoBase

    {

        /// <summary>

        /// Returns whether or not the specification of this PropertyPersistenceInfoBase matches with the parameters

        /// </summary>
        public abstract bool DoesPropertyMeetCriteria(PropertyInfo pi, string propertyPath);

        /// <summary>

        /// Optional field used to uniquely identify the saved value

        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]

        public string Identifier { get; set; }

        public string SaveValue { get; set; }

        public TypeConverter TypeConverter { get; set; }

        public virtual string SaveValueToString(PropertyInfo pi, string propertyPath, object value)

        {

            return null;

        }

        public virtual object LoadObjectFromString(PropertyInfo pi, string propertyPath, string value)

        {

            return null;

        }

    }



    /// <summary>

    /// PropertyPersistenceInfo used to specify properties to save/load based on the PropertyType

    /// </summary>

    public class PropertyTypePersistenceInfo : PropertyPersistenceInfoBase

    {

        public Type PropertyType { get; set; }


        public override bool DoesPropertyMeetCriteria(PropertyInfo pi, string propertyPath)

        {

            // Exact type equality: a rule for a base type does not match a property whose type
            // derives from it.
            return (pi != null && pi.PropertyType == PropertyType);

        }

    }
}
