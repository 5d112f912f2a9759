/*
 * A docking content pane that, on every ItemSelected call, builds a new FormTimeRecordSummary for
 * a fresh PrimeStructureDescription and the current time. It turns that form into a borderless
 * child form and places it as the Child of bookingOverViewControl. The view, oldItem and newItem
 * arguments are not used.
 */
using System;
using Prime.Client.Controls.MainForm.Base;

namespace Prime.Client.Controls.MainForm.Pages.Reports
{
    /// <summary>
    /// Interaction logic for BookingOverViewPage.xaml
    /// </summary>
    public partial class BookingOverViewPage : Infragistics.Windows.DockManager.ContentPane, ISelectedItemHandler
    {
        public BookingOverViewPage()
        {
            InitializeComponent();

        }

        /// <summary>
        /// TopLevel has to be false so that the Windows Forms Form can sit inside another control
        /// instead of opening its own window. Each call replaces the previously hosted form.
        /// Exceptions are reported through Globals.HandleException and not rethrown.
        /// </summary>
        public void ItemSelected(string view, Menu.MenuDependencyItem oldItem, Menu.MenuDependencyItem newItem)
        {
            try
            {
                Forms.Reporting.FormTimeRecordSummary form = new Forms.Reporting.FormTimeRecordSummary(new Common.PrimeStructureDescription(), DateTime.Now);
                form.TopLevel = false;
                form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                form.Padding = new System.Windows.Forms.Padding(0);
                form.Margin = new System.Windows.Forms.Padding(0);
                form.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                form.BackColor = System.Drawing.Color.White;
                bookingOverViewControl.Child = form;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }
    }
}
