/*
 * Shows one employee's absences in a year calendar above a summary list and an item list, and all
 * three child controls read from the single HolidayController made in the constructor. Nothing is
 * loaded until InitFrontend runs. Each call to it fills the controller from the client caches and
 * web services. Only the first call joins the children to the controller and subscribes to their
 * events; later calls just show the data again. SetUser changes the controller's employee and
 * filters and reloads through InitFrontend, and selections from the calendar or the item list land
 * in SelectedVacations and are passed on through SelectionChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Controller;
using Prime.DataObjects;

namespace Prime.Client.Controls
{
    /// <summary>
    /// The absence overview of one employee: the year calendar above, the yearly holiday summary
    /// and the list of absences below, all drawn from one HolidayController.
    /// </summary>
    public class HolidayUserControl : UserControl
    {
        /// <summary>
        /// Carries no data; SelectionChanged subscribers read SelectedVacations instead.
        /// </summary>
        public delegate void VoidDelegate();

        private readonly HolidayController controller;
        private IContainer components;
        private SplitContainer splitContainerMain;
        private SplitContainer splitContainerLists;
        private HolidayCalendar holidayCalendar;
        private HolidayListViewSummary holidayListViewSummary;
        private HolidayListViewItems holidayListViewItems;
        /// <summary>
        /// Set on the first InitFrontend call, so the children are initialized and the handlers
        /// attached once; a second attach would run OnVacationsSelected and ApplyData twice for
        /// each event.
        /// </summary>
        private bool frontendInitialized;

        public HolidayUserControl(int userId, DateTime date)
        {
            this.InitializeComponent();
            // Here the controller only holds the employee, start date and absence flag; it gets
            // its services and data in LoadController.
            this.controller = new HolidayController { CurrentEmployeeId = userId, CurrentDateFrom = date, ShowAbsences = true };
        }

        /// <summary>Raised when the selected absences (calendar or list) change.</summary>
        public event VoidDelegate SelectionChanged;

        /// <summary>The page showing this control is the shown one.</summary>
        public bool IsActive { get; set; }

        public HolidayController Controller
        {
            get { return this.controller; }
        }

        /// <summary>The absences selected in the calendar or the list.</summary>
        public List<AbsenceData> SelectedVacations { get; private set; }

        /// <summary>
        /// Loads the employee's days and absences and shows them; the child controls are joined
        /// to the controller on the first call only.
        /// </summary>
        public void InitFrontend()
        {
            // Loaded before the children are touched, so on the first call they are initialized
            // against a filled controller and on later calls ApplyData shows fresh data.
            this.LoadController();
            if (this.frontendInitialized)
            {
                this.ApplyData();
                return;
            }
            this.frontendInitialized = true;
            this.holidayCalendar.Initialize(this.controller);
            this.holidayListViewSummary.Initialize(this.controller);
            this.holidayListViewItems.Initialize(this.controller);
            // Puts the calendar on the start date that was passed to the constructor.
            this.holidayCalendar.SelectDate(this.controller.CurrentDateFrom);
            this.holidayCalendar.SelectionChanged += this.OnVacationsSelected;
            this.holidayListViewItems.SelectionChanged += this.OnVacationsSelected;
            this.holidayCalendar.RefreshEvent += this.ApplyData;
        }

        /// <summary>Shows another employee (with or without work free days and absences).</summary>
        public void SetUser(int userId, bool showWorkFreeDays, bool showAbsences)
        {
            this.controller.CurrentEmployeeId = userId;
            this.controller.ShowWorkFreeDays = showWorkFreeDays;
            this.controller.ShowAbsences = showAbsences;
            // Reset runs before InitFrontend so the reload starts from the new employee and flags.
            this.controller.Reset();
            this.InitFrontend();
        }

        /// <summary>Shows the loaded data again (after the calendar loaded another year).</summary>
        public void ApplyData()
        {
            this.holidayListViewSummary.ApplyData();
            this.holidayListViewItems.ApplyData();
            this.holidayCalendar.Refresh();
        }

        public void AutoResize()
        {
            this.holidayListViewSummary.AutoResize();
            this.holidayListViewItems.AutoResize();
        }

        private void LoadController()
        {
            // Runs on every InitFrontend call, so each call loads the days and absences again
            // instead of reusing an earlier load.
            this.controller.Initialize(CacheManager.Instance.UserInfo, WebServiceCache.ArchiveSettingsService, WebServiceCache.AbsenceService,
                WebServiceCache.FinishedDayService, WebServiceCache.EmployeeService, WebServiceCache.TimeRecordListService,
                WebServiceCache.EmployeeRestHolidaysService, CacheManager.Instance);
            this.controller.Load(CacheManager.Instance.PrimeSettings, CacheManager.Instance.DayRuleCache.GetDictionary(),
                CacheManager.Instance.AbsenceTypeCache.GetDictionary(), CacheManager.Instance.GetColorDefinitionDictionary());
        }

        private void OnVacationsSelected(List<AbsenceData> selectedVacations)
        {
            // Exceptions from SelectionChanged subscribers are handed to Globals.HandleException
            // instead of being thrown back into the child control's event.
            try
            {
                this.SelectedVacations = selectedVacations;
                if (this.SelectionChanged != null)
                {
                    this.SelectionChanged();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The calendar fills the top panel of a horizontal split (330 of 600 px). The bottom panel
        /// holds a second split with the summary on the left (300 px) and the item list on the
        /// right.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerMain = new SplitContainer();
            this.splitContainerLists = new SplitContainer();
            this.holidayCalendar = new HolidayCalendar();
            this.holidayListViewSummary = new HolidayListViewSummary();
            this.holidayListViewItems = new HolidayListViewItems();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.splitContainerLists.Panel1.SuspendLayout();
            this.splitContainerLists.Panel2.SuspendLayout();
            this.splitContainerLists.SuspendLayout();
            this.SuspendLayout();
            this.splitContainerMain.Dock = DockStyle.Fill;
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = Orientation.Horizontal;
            this.splitContainerMain.Panel1.Controls.Add(this.holidayCalendar);
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerLists);
            this.splitContainerMain.Size = new System.Drawing.Size(800, 600);
            this.splitContainerMain.SplitterDistance = 330;
            this.holidayCalendar.Dock = DockStyle.Fill;
            this.holidayCalendar.Name = "holidayCalendar";
            this.holidayCalendar.TabIndex = 0;
            this.splitContainerLists.Dock = DockStyle.Fill;
            this.splitContainerLists.Name = "splitContainerLists";
            this.splitContainerLists.Panel1.Controls.Add(this.holidayListViewSummary);
            this.splitContainerLists.Panel2.Controls.Add(this.holidayListViewItems);
            this.splitContainerLists.SplitterDistance = 300;
            this.holidayListViewSummary.Dock = DockStyle.Fill;
            this.holidayListViewSummary.Name = "holidayListViewSummary";
            this.holidayListViewSummary.TabIndex = 1;
            this.holidayListViewItems.Dock = DockStyle.Fill;
            this.holidayListViewItems.Name = "holidayListViewItems";
            this.holidayListViewItems.TabIndex = 2;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "HolidayUserControl";
            this.Size = new System.Drawing.Size(800, 600);
            this.splitContainerLists.Panel1.ResumeLayout(false);
            this.splitContainerLists.Panel2.ResumeLayout(false);
            this.splitContainerLists.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
