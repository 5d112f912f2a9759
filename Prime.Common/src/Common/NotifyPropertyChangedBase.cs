// Written from this repository's callers: the first commit defines no NotifyPropertyChangedBase.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Prime.Common
{
    /// <summary>
    /// Base of bindable view models: SetValue stores a new value in its field and raises
    /// PropertyChanged only when the value really changed; it returns whether it did.
    /// </summary>
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetValue<T>(ref T field, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Takes the property name from an access such as () => Name.
        /// </summary>
        protected bool SetValue<T>(ref T field, T value, Expression<Func<T>> property)
        {
            var body = property.Body as MemberExpression;
            if (body == null)
            {
                throw new ArgumentException("The expression must access a property, e.g. () => Name.", "property");
            }
            return SetValue(ref field, value, body.Member.Name);
        }

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
