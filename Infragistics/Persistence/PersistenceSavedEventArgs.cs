using System;
namespace Infragistics.Persistence
{
    /// <summary>
    /// Represents information regarding the persisting of a property once it has been successfully saved.
    /// </summary>
    public class PersistenceSavedEventArgs : EventArgs
    {

    }
}
