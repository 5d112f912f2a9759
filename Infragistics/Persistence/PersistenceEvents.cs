using System;

namespace Infragistics.Persistence
{
    /// <summary>
    /// Exposes events that can be raised at different times 
    /// during a <see cref="PersistenceManager"/>'s <see cref="PersistenceManager.Load(PersistenceGroup)"/>
    /// or <see cref="PersistenceManager.Save(PersistenceGroup)"/>.
    /// </summary>
    public class PersistenceEvents
    {
        /// <summary>
        /// Indicates that a Property of an object in the PersistenceGroup will be persisted.
        /// </summary>
        public event EventHandler<SavePropertyPersistenceEventArgs> SavePropertyPersistence;
        /// <summary>
        /// Subclasses must call this on behalf of the event.
        /// </summary>
        /// <param name="args"></param>
        internal void OnSavePropertyPersistence(SavePropertyPersistenceEventArgs args)
        {
            // Each raiser does nothing when no handler is attached, so callers may raise
            // unconditionally. The field is read twice, so a handler removed on another thread
            // between the check and the call could still fault.
            if (this.SavePropertyPersistence != null)
                this.SavePropertyPersistence(this, args);
        }

        /// <summary>
        /// Indicates that a Property of an object in the PersistenceGroup will be loaded.
        /// </summary>
        public event EventHandler<LoadPropertyPersistenceEventArgs> LoadPropertyPersistence;
        /// <summary>
        /// Subclasses must call this on behalf of the event.
        /// </summary>
        /// <param name="args"></param>
        internal void OnLoadPropertyPersistence(LoadPropertyPersistenceEventArgs args)
        {
            // Handlers run synchronously with the shared args instance, so any change a handler
            // makes to args is visible to the caller once this returns.
            if (this.LoadPropertyPersistence != null)
                this.LoadPropertyPersistence(this, args);
        }

        /// <summary>
        /// Indicates that a <see cref="PersistenceGroup"/> has finished loading.
        /// </summary>
        public event EventHandler<PersistenceLoadedEventArgs> PersistenceLoaded; 
        /// <summary>
        /// Subclasses must call this on behalf of the event.
        /// </summary>
        /// <param name="args"></param>
        internal void OnPersistenceLoaded(PersistenceLoadedEventArgs args)
        {
            // The sender is this PersistenceEvents object, not the PersistenceGroup, so handlers
            // shared across groups cannot tell which group finished from the sender alone.
            if (this.PersistenceLoaded != null)
                this.PersistenceLoaded(this, args);
        }

        /// <summary>
        /// Indicates that a <see cref="PersistenceGroup"/> has finished saving.
        /// </summary>
        public event EventHandler<PersistenceSavedEventArgs> PersistenceSaved;
        /// <summary>
        /// Subclasses must call this on behalf of the event.
        /// </summary>
        /// <param name="args"></param>
        internal void OnPersistenceSaved(PersistenceSavedEventArgs args)
        {
            // Like the other raisers, exceptions thrown by a handler propagate to the caller of
            // this method.
            if (this.PersistenceSaved != null)
                this.PersistenceSaved(this, args);
        }
    }
}
