using System;
using Infragistics;

namespace Infragistics.Win.Design.StopEditor
{
    /// <summary>
    /// Contains data related to the <see cref="StopEditorControl.StopsChanged"/> event.
    /// </summary>
    public class StopsChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Only ValueChange supplies both values; every other change type leaves them NaN, so
        /// handlers should check Change before reading them.
        /// </summary>
        internal StopsChangedEventArgs(StopsChangedType change, float oldValue = Single.NaN, float newValue = Single.NaN)
        {
            this.Change = change;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        /// <summary>
        /// Gets the type of change.
        /// </summary>
        public StopsChangedType Change { get; private set; }

        /// <summary>
        /// Gets the 'before' value associated with the change.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property has no meaning if <see cref="Change"/> = <see cref="StopsChangedType.Add"/></para>
        /// </remarks>
        public float OldValue { get; private set; }

        /// <summary>
        /// Gets the 'after' value associated with the change.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property has no meaning if <see cref="Change"/> = <see cref="StopsChangedType.Add"/></para>
        /// </remarks>
        public float NewValue { get; private set; }
    }
}
