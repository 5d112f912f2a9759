using System;
using Infragistics;

namespace Infragistics.Win.Design.StopEditor
{
    /// <summary>
    /// Contains data related to the <see cref="StopEditorControl.ThumbActivated"/> event.
    /// </summary>
    public class ThumbActivatedEventArgs : EventArgs
    {
        /// <summary>
        /// Value is NaN when Index is -1, which means no thumb is active.
        /// </summary>
        internal ThumbActivatedEventArgs(int index, float value)
        {
            this.Index = index;
            this.Value = value;
        }

        /// <summary>
        /// Gets the index of the thumb.
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// Gets the value of the thumb.
        /// </summary>
        public float Value { get; private set; }
    }
}
