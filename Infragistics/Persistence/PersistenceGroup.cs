using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace Infragistics.Persistence
{
    /// <summary>
    /// Represents a Group of objects that may persisted as a group.
    /// </summary>
    public class PersistenceGroup
    {
        private List<DependencyObject> _registeredObjects;
        private ReadOnlyCollection<DependencyObject> _objects;

        private PersistenceEvents _events;

        /// <summary>
        /// Initializes a new instance of <see cref="PersistenceGroup"/> 
        /// class.
        /// </summary>
        public PersistenceGroup()
        {
            this._registeredObjects = new List<DependencyObject>();
            // The read-only view wraps the live list rather than a copy, so objects registered or
            // unregistered later show up through RegisteredObjects without rebuilding it.
            this._objects = new ReadOnlyCollection<DependencyObject>(this._registeredObjects);
        }

        /// <summary>
        /// Gets a collection of objects that are registered
        /// with the group and will be effected by either the
        /// <see cref="PersistenceManager.Save(PersistenceGroup)"/>
        /// or <see cref="PersistenceManager.Load(PersistenceGroup)"/>
        /// operations.
        /// </summary>
        public ReadOnlyCollection<DependencyObject> RegisteredObjects
        {
            get
            {
                return this._objects;
            }
        } 

        /// <summary>
        /// Gets the <see cref="PersistenceEvents"/> instance for this group.
        /// </summary>
        public PersistenceEvents Events
        {
            get
            {
                // Created lazily on first read, so this getter never returns null, even after the
                // setter was given null.
                if (this._events == null)
                {
                    this._events = new PersistenceEvents();
                }

                return this._events;
            }
            set
            {
                // Replacing the instance drops handlers attached to the old one; code that cached
                // the previous Events object keeps a separate set of handlers.
                this._events = value;
            }
        }

        internal void RegisterObject(DependencyObject obj)
        {
            // Duplicates and null are not rejected, so the same object can appear more than once.
            this._registeredObjects.Add(obj);
        }

        internal void UnregisterObject(DependencyObject obj)
        {
            // Removes only the first matching entry; an object registered twice stays registered
            // once.
            this._registeredObjects.Remove(obj);
        }
    }
}
