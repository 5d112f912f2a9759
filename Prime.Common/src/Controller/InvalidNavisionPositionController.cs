namespace Prime.Controller
{
    using System;
    using System.Collections.Generic;
    using Prime.Entities;

    /// <summary>
    /// Controller for all invalid position items.
    /// </summary>
    public class InvalidNavisionPositionController
    {
        /// <summary>
        /// Handler for changes of the invalid position list.
        /// </summary>
        public delegate void PositionChangedHandler(object sender, EventArgs e);

        /// <summary>
        /// Event that is raised when the item in the invalid position list changes.
        /// </summary>
        public event PositionChangedHandler PositionChanged;

        /// <summary>
        /// List of the invalid position entries.
        /// </summary>
        public List<InvalidNavisionPosition> Positions { get; private set; }

        /// <summary>
        /// Invoke initialization.
        /// </summary>
        /// <param name="positions">List of the position items to be handled.</param>
        public void Initialize(List<InvalidNavisionPosition> positions) {
            // The list that is passed in is kept as it is, not copied; each item gets a back
            // reference so its property changes can reach this controller.
            Positions = positions;
            for (int i = 0; i < Positions.Count; i++) {
                Positions[i].Controller = this;
            }
        }

        /// <summary>
        /// Notify the view that the dataset has changed. Raise the event if it has listeners.
        /// </summary>
        internal void PositionPropertyChanged() {
            // Internal so that positions can report edits to their properties, which are passed on
            // as one general change notification.
            RaisePositionChanged();
        }

        /// <summary>
        /// Raise the position changed event if it has listeners.
        /// </summary>
        private void RaisePositionChanged() {
            // Raised only when there are subscribers; without this check a null event would throw.
            // The event carries no detail about which position changed.
            if (PositionChanged != null) {
                PositionChanged(this, new EventArgs());
            }
        }
    }
}
