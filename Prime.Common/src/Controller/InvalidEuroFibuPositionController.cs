using System;
using System.Collections.Generic;
using Prime.Entities;

namespace Prime.Controller
{
    /// <summary>
    /// Gives a list of invalid euro bookkeeping entries one point through which a change in any
    /// entry is reported.
    /// </summary>
    public class InvalidEuroFibuPositionController
    {
        #region delegates
        public delegate void PositionChangedHandler(object sender, EventArgs e);
        #endregion

        #region events
        public event PositionChangedHandler PositionChanged;
        #endregion

        #region public properties

        /// <summary>
        /// Gets the positions
        /// </summary>
        public List<InvalidEuroFibuPosition> Positions { get; private set; }

        #endregion

        #region public methods

        /// <summary>
        /// Initializes the controller with the specified positions
        /// </summary>
        /// <param name="positions">The positions</param>
        public void Initialize(List<InvalidEuroFibuPosition> positions)
        {
            // The list is kept by reference rather than copied. Each entry is pointed back at this
            // controller, so entries added to the list later do not report changes.
            Positions = positions;
            for (int i = 0; i < Positions.Count; i++)
            {
                Positions[i].Controller = this;
            }
        }

        #endregion

        #region internal methods

        /// <summary>
        /// Raised after a Property has been changed in a position
        /// </summary>
        internal void PositionPropertyChanged()
        {
            RaisePositionChanged();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Raises the positionChanged event
        /// </summary>
        private void RaisePositionChanged()
        {
            if (PositionChanged != null)
            {
                PositionChanged(this, new EventArgs());
            }
        }

        #endregion

    }
}
