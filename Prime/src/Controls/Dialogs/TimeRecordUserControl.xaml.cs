/*
 * Hosts a grid of time records in a popup that the user resizes by dragging a thumb. Each drag
 * step keeps the size between fixed minimums and the owning window's size and stores it in user
 * settings. TimeRecordView is the row type and carries a date, a duration and a description.
 */
using Infragistics.Windows.DataPresenter;
using Prime.DataObjects;
using Prime.Entities;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prime.Client.Controls.Dialogs
{
    /// <summary>
    /// Interaction logic for TimeRecordUserControl.xaml
    /// </summary>
    public partial class TimeRecordUserControl : UserControl
    {
        /// <summary>
        /// Lower bounds for the popup size; the owning window's size caps it.
        /// </summary>
        private const double MIN_WIDTH = 300d;
        private const double MIN_HEIGHT = 300d;

        /// <summary>
        /// Initializes a new instance of the TimeRecordUserControl class.
        /// </summary>
        public TimeRecordUserControl()
        {
            InitializeComponent();
        }

        #region EventHandler
        // Save new popupsize after resizing
        private void ThumbDragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            try
            {
                System.Windows.Controls.Primitives.Thumb thumb = sender as System.Windows.Controls.Primitives.Thumb;

                if (thumb != null)
                {
                    Window parent = Window.GetWindow(this);

                    if (parent != null)
                    {
                        // Expects the thumb's parent Grid to sit directly in this control and the
                        // control directly in a Popup; otherwise the cast throws and
                        // HandleException takes over.
                        System.Windows.Controls.Primitives.Popup popup = (System.Windows.Controls.Primitives.Popup)((TimeRecordUserControl)((Grid)thumb.Parent).Parent).Parent;

                        // SizeWE resizes width, SizeNS height and SizeNWSE both. For example, a
                        // height of 400 dragged by -150 gives 250, which is raised to 300 and then
                        // capped at the window's height.
                        if (thumb.Cursor == Cursors.SizeWE || thumb.Cursor == Cursors.SizeNWSE)
                        {
                            popup.Width = Math.Min(parent.ActualWidth, Math.Max(this.ActualWidth + e.HorizontalChange, MIN_WIDTH));
                        }

                        if (thumb.Cursor == Cursors.SizeNS || thumb.Cursor == Cursors.SizeNWSE)
                        {
                            popup.Height = Math.Min(parent.ActualHeight, Math.Max(this.ActualHeight + e.VerticalChange, MIN_HEIGHT));
                        }

                        // Both dimensions are stored after every drag step, even if only one
                        // changed.
                        Properties.UserSettings.Default.LastResourceTimeBookingsPopUpHeight = popup.Height;
                        Properties.UserSettings.Default.LastResourceTimeBookingsPopUpWidth = popup.Width;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Container for displaying a row in the grid
        /// </summary>
        public class TimeRecordView
        {
            /// <summary>
            /// Values are stored as given, with no checks on date, duration or description.
            /// </summary>
            public TimeRecordView(DateTime datum, decimal duration, string description)
            {
                Date = datum;
                Duration = duration;
                Description = description;
            }

            public DateTime Date { get; set; }

            public decimal Duration { get; set; }
            public string Description { get; set; }
        }
    }
}
