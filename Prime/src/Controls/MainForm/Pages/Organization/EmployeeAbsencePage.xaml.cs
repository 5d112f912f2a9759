/*
 * Hosts a HolidayUserControl inside the absenceControl element and implements the main form's
 * content-control interface around it. InitializeLayout creates the control, attaches it, runs its
 * InitFrontend and subscribes to SelectionChanged, each step through its own dispatcher call at
 * SystemIdle priority. Hide, ReFocus and UpdateIsActive use absenceForm without a null check, so
 * InitializeLayout has to run first. UpdateData copies the menu item through Clone, rewrites the
 * copy's key and points the form at the referenced user's id.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prime.Client.Controls.MainForm.Pages.Organization
{
    /// <summary>
    /// Interaction logic for EmployeeAbsencePage.xaml
    /// </summary>
    public partial class EmployeeAbsencePage : UserControl, MainForm.Base.IContentControl
    {
        /// <summary>
        /// Stays null until InitializeLayout creates it; only the size handler checks for null.
        /// </summary>
        private HolidayUserControl absenceForm = null;
        /// <summary>
        /// Set to true by UpdateData and back to false by Hide.
        /// </summary>
        private bool isInUse = false;

        public EmployeeAbsencePage()
        {
            InitializeComponent();
            this.Style = (Style)Prime.Client.Resources.ResourceHelper.ResourceHelper.GetResource("FadeStyle");
            this.Tag = "Show";
            this.Tag = "";
        }

        public void Hide()
        {
            // Deactivates the hosted form and marks the page as no longer in use.
            this.absenceForm.IsActive = false;
            isInUse = false;
        }

        public bool FocusChild(object node, bool showInactive)
        {
            this.ReFocus();
            return false;
        }

        public void ReFocus()
        {
            this.Focus();
            absenceForm.Focus();
            this.absenceControl.Focus();
        }

        public bool EnsureItemselected()
        {
            this.ReFocus();
            return false;
        }

        public MainForm.Base.ISelectedItemHandler ItemHandler
        {
            get;
            set;
        }

        public string DisplayType
        {
            get;
            set;
        }

        public Menu.MenuDependencyItem CurrentMenuItem
        {
            get;
            set;
        }

        public string Header
        {
            get;
            set;
        }

        public string Key
        {
            get;
            set;
        }

        public void ClearLoad()
        {

        }

        /// <summary>
        /// The null check covers size changes that happen while absenceForm has not been created.
        /// </summary>
        private void AbsencePageSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (absenceForm != null)
                absenceForm.AutoResize();
        }

        /// <summary>
        /// Passes the flag straight to the form's IsActive property.
        /// </summary>
        public void UpdateIsActive(bool deactivate)
        {
            absenceForm.IsActive = deactivate;
        }

        /// <summary>
        /// The steps depend on each other in order: creation, then attaching as Child, then
        /// InitFrontend, then the event subscription. The delegate absenceForm.InitFrontend is
        /// bound to whatever absenceForm holds when that line runs, so the form must already exist
        /// at that point.
        /// </summary>
        public void InitializeLayout()
        {
            Tools.DispatchHelper.Invoke(this.Dispatcher, () =>
            {
                absenceForm = new HolidayUserControl(1, DateTime.Now);
            }, System.Windows.Threading.DispatcherPriority.SystemIdle);

            Tools.DispatchHelper.Invoke(this.Dispatcher, () =>
            {
                absenceControl.Child = absenceForm;
            }, System.Windows.Threading.DispatcherPriority.SystemIdle);

            Tools.DispatchHelper.Invoke(this.Dispatcher, absenceForm.InitFrontend, System.Windows.Threading.DispatcherPriority.SystemIdle);

            Tools.DispatchHelper.Invoke(this.Dispatcher, () =>
            {
                absenceForm.SelectionChanged += new HolidayUserControl.VoidDelegate(ControlSelectedItem);
            }, System.Windows.Threading.DispatcherPriority.SystemIdle);

            // Subscribed directly rather than through the dispatcher; the handler checks for null
            // itself.
            this.SizeChanged += new SizeChangedEventHandler(AbsencePageSizeChanged);
        }

        private void ControlSelectedItem()
        {
        }

        /// <summary>
        /// The key is rewritten on the result of item.Clone() and not on the item passed in.
        /// Replace changes every occurrence, so a key "XCalender" becomes "XCalenderDetail".
        /// ReferenceData.MyId is cast to int for SetUser. Any exception is passed to
        /// Globals.HandleException and not rethrown.
        /// </summary>
        public void UpdateData(Menu.MenuDependencyItem item)
        {
            try
            {

                this.isInUse = true;
                this.CurrentMenuItem = item.Clone();
                this.CurrentMenuItem.Key = this.CurrentMenuItem.Key.Replace("Calender", "CalenderDetail");
                Tools.DispatchHelper.Invoke(this.Dispatcher, () =>
                {
                    absenceForm.SetUser((int)CurrentMenuItem.ReferenceData.MyId, false, true);
                }, System.Windows.Threading.DispatcherPriority.SystemIdle);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }
    }
}
