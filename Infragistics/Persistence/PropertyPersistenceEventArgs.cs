using System;
using System.Reflection;
using System.Windows;

namespace Infragistics.Persistence
{
    /// <summary>
    /// Represents the base class for events 
    /// called when a property is about to be persisted.
    /// </summary>
    public abstract class PropertyPersistenceEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="rootOwner">The root owner.  This object may or may not be the actual owner of the property.</param>
        /// <param name="pi">The <see cref="PropertyInfo"/> defining the property being persisted.</param>
        /// <param name="propertyPath">The path to the property being persisted, i.e. Background.Color.  When only the root owner is defined,
        /// this property path will default to the entire PropertyInfo.Name.</param>
        protected PropertyPersistenceEventArgs(DependencyObject rootOwner, PropertyInfo pi, string propertyPath)
        {
            // Values are stored as given with no null checks, so handlers may see a null path,
            // property info or root owner if a caller passes one.
            PropertyPath = propertyPath;
            PropertyInfo = pi;
            RootOwner = rootOwner;
        }

        /// <summary>
        /// Gets the path to the property being persisted, i.e. "Background.Color". When only the root owner is defined,
        /// this property path will default to the entire PropertyInfo.Name.
        /// </summary>
        /// <value>The property path.</value>
        public string PropertyPath { get; private set; }

        /// <summary>
        /// Gets the <see cref="PropertyInfo"/> defining the property being persisted.
        /// </summary>
        /// <value>The property info.</value>
        public PropertyInfo PropertyInfo { get; private set; }

        /// <summary>
        /// Gets the root owner of the property to persist.  This object may or may not be the true owner of the property, but will be used to lookup/resolve the owner of the property.
        /// </summary>
        /// <value>The root owner.</value>
        public DependencyObject RootOwner { get; private set; }
    }
}
