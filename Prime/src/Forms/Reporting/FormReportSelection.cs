/*
 * Presents a launcher window with one button per report or accounting dialog the signed-in
 * employee is permitted to open, plus a smaller button for changing login data. OnLoad reads the
 * employee from the cache, checks each permission flag in a fixed order and calls AddButton, which
 * stacks buttons vertically using the shared counter. Each button's click handler opens its dialog
 * modally. Window handle creation runs under per-monitor DPI awareness.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Prime.Common;
using Prime.DataObjects;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.Caching;

namespace Prime.Client.Forms.Reporting
{
    public partial class FormReportSelection : BaseDialog
    {
        /// <summary>
        /// Selects a button's height, margin and padding in AddButton: Small gives a 30-pixel
        /// button with no top margin or top padding, Normal a 50-pixel one.
        /// </summary>
        private enum ButtonMode
        {
            Normal,
            Small
        }

        /// <summary>
        /// Number of buttons added so far. AddButton uses it as the row index for the next button's
        /// vertical position.
        /// </summary>
        private int cnt;
        /// <summary>
        /// Windows defines -4 as the handle for per-monitor DPI awareness version 2.
        /// </summary>
        private static readonly IntPtr DpiAwarenessContextPerMonitorAwareV2 = new IntPtr(-4);

        public FormReportSelection()
        {
            InitializeComponent();

            // These run after InitializeComponent, so they override the designer's values for the
            // status strip and Apply button.
            AskForSaveOnClose = true;
            ShowStatusStrip = false;
            ShowButtonApply = false;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SetThreadDpiAwarenessContext(IntPtr dpiContext);

        /// <summary>
        /// Switches the calling thread to per-monitor v2 DPI awareness only while the window handle
        /// is created, so the window takes on that awareness. Afterwards the previous thread
        /// context is put back.
        /// </summary>
        protected override void CreateHandle()
        {
            IntPtr oldContext = IntPtr.Zero;
            // A failed P/Invoke goes to Globals.HandleException and creation continues with the
            // thread's existing awareness.
            try { oldContext = SetThreadDpiAwarenessContext(DpiAwarenessContextPerMonitorAwareV2); }
            catch (Exception ex) { Globals.HandleException(ex); }

            try
            {
                base.CreateHandle();
            }
            finally
            {
                // A zero return means the call failed or threw, so there is no previous context to
                // restore.
                if (oldContext != IntPtr.Zero)
                {
                    try { SetThreadDpiAwarenessContext(oldContext); }
                    catch (Exception ex) { Globals.HandleException(ex); }
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            Globals.LoadWindowPos(this);

            Version version = Globals.GetExecutingAssemblyVersion();
            this.Text = string.Format("PRIME {0}.{1}.{2}", version.Major, version.Minor, version.Build);

            SuspendLayout();
            ShowDialogButtonPanel = false;
            // If the current user has no cache entry, no buttons are added at all, not even the
            // change-login button.
            EmployeeData currentEmployee = CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id);
            if (currentEmployee != null)
            {
                if (currentEmployee.CanSeeBookingReport)
                {
                    // Buttons appear in the order of these checks, so reordering the checks
                    // reorders the buttons.
                    AddButton("  Standardbericht", ResourceHelper.GetImage("ExcelReport32"), ShowTimeRecordReport);
                }
                if (currentEmployee.CanSeeBookingOverView)
                {
                    AddButton("   Buchungsübersicht", ResourceHelper.GetImage("ExcelReport32"), ShowTimeRecordSummary);
                }
                if (currentEmployee.CanSeeProjectReport)
                {
                    AddButton("   Projektbericht", ResourceHelper.GetImage("QuickReport32"), ShowProjectReport);
                }
                if (currentEmployee.CanSeeResourceReport)
                {
                    AddButton("   Ressourcenbericht", ResourceHelper.GetImage("ResourceReport32"), ShowRessourceReport);
                }
                if (currentEmployee.CanSeeAbsenceReport)
                {
                    AddButton("   Abwesenheitsbericht", ResourceHelper.GetImage("AbsenceReport32"), ShowAbsenceReport);
                }
                if (currentEmployee.CanSeeOrganisationReport)
                {
                    AddButton("   Organisationsbericht", ResourceHelper.GetImage("BranchReport32"), ShowOrganisationReport);
                }
                if (currentEmployee.CanSeeAccounting)
                {
                    AddButton("   Abrechnung", ResourceHelper.GetImage("EditAccounting32"), ShowAccountingDialog);
                }
                // Added whenever the employee is found, regardless of report permissions.
                AddButton("  Anmeldedaten ändern", ResourceHelper.GetImage("EditLoginData16"), ShowChangeLogin, ButtonMode.Small);
            }

            ResumeLayout();

            base.OnLoad(e);

            this.Opacity = 1.0;
        }

        private void ShowChangeLogin(object sender, EventArgs e)
        {
            new FormLoginChange().ShowDialog();
        }

        /// <summary>
        /// The button must be added to panelMain and sized explicitly because the panel is
        /// designer-configured to grow and shrink around its contents. A normal button gets y = cnt
        /// * 55 + 10 and a small one 5 pixels more. For example, with cnt = 2 a normal button lands
        /// at y = 120 and a small one at y = 125 with height 30.
        /// </summary>
        private void AddButton(string text, Bitmap image, EventHandler click, ButtonMode mode = ButtonMode.Normal)
        {
            bool small = mode == ButtonMode.Small;

            Button button = new Button();
            button.Text = text;
            panelMain.Controls.Add(button);
            button.Margin = small ? new Padding(10, 0, 10, 10) : new Padding(10);
            button.Padding = small ? new Padding(10, 0, 10, 0) : new Padding(10, 9, 10, 9);
            button.Location = new Point(10, cnt * 55 + 10 + (small ? 5 : 0));
            button.Size = new Size(320, small ? 30 : 50);
            button.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            button.Image = image;
            button.TextAlign = ContentAlignment.MiddleLeft;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
            button.ImageAlign = ContentAlignment.MiddleLeft;
            button.Click += click;
            // Incremented last so the current button used the old row index and the next one goes
            // one row lower.
            cnt++;
        }

        private void ShowTimeRecordReport(object sender, EventArgs e)
        {
            new FormExcelTimeRecordReport(new PrimeStructureDescription()).ShowDialog();
        }

        private void ShowOrganisationReport(object sender, EventArgs e)
        {
            new FormExcelOrganisationReport(new PrimeStructureDescription()).ShowDialog();
        }

        private void ShowProjectReport(object sender, EventArgs e)
        {
            new FormExcelProjectReport(new PrimeStructureDescription()).ShowDialog();
        }

        private void ShowRessourceReport(object sender, EventArgs e)
        {
            // Passes null for the two optional context arguments and marks the call as coming from
            // somewhere other than a specific caller context.
            new FormExcelRessourceReport(new PrimeStructureDescription(), null, null, RessourceReportCallSource.Other).ShowDialog();
        }

        private void ShowTimeRecordSummary(object sender, EventArgs e)
        {
            // The summary opens at the current date and time.
            new FormTimeRecordSummary(new PrimeStructureDescription(), DateTime.Now).ShowDialog();
        }

        private void ShowAbsenceReport(object sender, EventArgs e)
        {
            new FormExcelAbsenceReport(new PrimeStructureDescription()).ShowDialog();
        }

        private void ShowAccountingDialog(object sender, EventArgs e)
        {
            new FormTimeEntriesEditAccounting(new PrimeStructureDescription()).ShowDialog();
        }
    }
}
