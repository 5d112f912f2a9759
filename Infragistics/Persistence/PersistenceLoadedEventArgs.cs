using System;
using System.Collections.ObjectModel;

namespace Infragistics.Persistence
{
    /// <summary>
    /// Represents information regarding the loading of a property once it has successfully loaded.
    /// </summary>
    public class PersistenceLoadedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public PersistenceLoadedEventArgs(ReadOnlyCollection<PropertyPersistenceExceptionDetails> exceptions)
        {
            // The collection is kept as passed, not copied; a null argument leaves
            // PropertyExceptions null, so handlers should check before enumerating.
            PropertyExceptions = exceptions;
        }

        /// <summary>
        /// Gets a collection of <see cref="PropertyPersistenceExceptionDetails"/>
        /// describing the exceptions that were encountered when persisting the 
        /// group of objects.
        /// </summary>
        /// <value>The property exceptions.</value>
        public ReadOnlyCollection<PropertyPersistenceExceptionDetails> PropertyExceptions { get; private set; }


    }
}
