/*
 * Extends the standard property-changed event arguments so handlers also get the property's
 * previous and new value, both fixed at construction and read-only afterwards.
 */
using System.ComponentModel;

namespace Prime.Entities
{
    public class PropertyChangedExtendedEventArgs<T> : PropertyChangedEventArgs
    {

        public virtual T OldValue { get; private set; }
        public virtual T NewValue { get; private set; }

        public PropertyChangedExtendedEventArgs(string propertyName, T oldValue, T newValue) : base(propertyName)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }
    }
}
