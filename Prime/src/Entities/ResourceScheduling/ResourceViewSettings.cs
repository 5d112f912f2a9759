/*
 * Holds the display settings of the resource scheduling view: a template dictionary of
 * TemplateItems keyed by TemplateItemBaseKey, fonts, colors, the shown date range, employee and
 * project filters, and row and column flags. Color settings are kept as strings. Each color setter
 * parses its string with ColorConverter, rebuilds the matching SolidColorBrush and raises
 * PropertyChanged. Several boolean setters and BookingMode write their value straight into
 * UserSettings.Default. Setting StartDate or TimeRange recomputes FinishDate through
 * UpdateFinisshDate. ApplyTemmplate swaps in a new template and records which checked row type
 * comes last, which IsLastResourceType then compares against.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using Prime.Client.Entities.ResourceScheduling.Frontend;
using Prime.Client.Properties;
using Prime.Common;
using static Prime.Common.TemplateDefinitions;
using Prime.Entities;

namespace Prime.Client.Entities.ResourceScheduling
{
    public class ResourceViewSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Selects the span that UpdateFinisshDate computes: 0 to 3 and any other value other than
        /// 4 count whole weeks, and 4 means one calendar month.
        /// </summary>
        private int timeRange;

        /// <summary>
        /// Lookup behind Columns and all template-backed getters. ApplyTemmplate replaces it as a
        /// whole.
        /// </summary>
        private Dictionary<TemplateItemBaseKey, TemplateItem> template;
        private ResourceBookingsMode bookingMode;

        /// <summary>
        /// Keeps the dictionary reference, not a copy, so the getters see later changes made to
        /// that dictionary by its owner.
        /// </summary>
        public ResourceViewSettings(Dictionary<TemplateItemBaseKey, TemplateItem> template)
        {
            this.template = template;
        }

        public static ResourceViewSettings CreateDefault()
        {
            // The initializer sets TimeRange before StartDate. While StartDate is still
            // DateTime.MinValue, UpdateFinisshDate leaves FinishDate alone; the later StartDate
            // assignment then computes it. Color setters run here before anyone can subscribe, so
            // their PropertyChanged null checks skip raising.
            return new ResourceViewSettings(DefaultTemplates.Items[Templates.Resource].TemplateItem.Data)
            {
                Font9 = 13,
                Font8 = 12,
                Font11 = 14,
                // Colors
                Edit = Brushes.White.Color.ToString(),
                OverBooked = Brushes.Red.Color.ToString(),
                UnderBooked = Brushes.LimeGreen.Color.ToString(),
                HasTime = Brushes.Black.Color.ToString(),
                AvailableTime = Brushes.Gray.Color.ToString(),
                Main = "#FFB6B6B6",
                AdditionalInformationRed = Brushes.Red.Color.ToString(),
                AdditionalInformationOrange = Brushes.Orange.Color.ToString(),
                Weekend = "#FFE6EDF7",
                Selected = Brushes.MediumBlue.Color.ToString(),
                Active = Brushes.LightBlue.Color.ToString(),
                Holiday = Brushes.DarkOrange.Color.ToString(),
                FullyAbsent = Brushes.Orange.Color.ToString(),
                HalfDayAbsent = Brushes.Orange.Color.ToString(),
                // Settings
                TimeRange = UserSettings.Default.LastResourceTimeRange,
                Mode = ResourceMode.Project,
                StartDate = DateTime.Now.Date,
                ShowHours = UserSettings.Default.LastResourceShowHours,
                Employees = new List<int>(),
                Projects = new List<int>(),
                DateType = DatePartEnum.Week,
                ShowSaturdays = UserSettings.Default.ResourceCommonSettingShowSaturdays,
                ShowSundays = UserSettings.Default.ResourceCommonSettingShowSundays,
                ShowUnderBookingsGreen = UserSettings.Default.ResourceCommonSettingShowUnderBookingsGreen,
                ShowOverBookingsRed = UserSettings.Default.ResourceCommonSettingShowOverBookingsRed,
                BookingMode = UserSettings.Default.ResourceCommonSettingBookingMode == 1 ? ResourceBookingsMode.Reservations : ResourceBookingsMode.Bookings
            };
        }

        public DatePartEnum DateType { get; set; }

        /// <summary>
        /// Stores and returns only the date part, so a value of 14:30 becomes midnight of that day.
        /// Every set recomputes FinishDate.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return startDate.Date;
            }
            set
            {
                startDate = value.Date;
                UpdateFinisshDate();
            }
        }

        /// <summary>
        /// A direct set is not checked against StartDate. It stays until the next StartDate or
        /// TimeRange change overwrites it.
        /// </summary>
        public DateTime FinishDate
        {
            get
            {
                return finishDate.Date;
            }
            set
            {
                finishDate = value.Date;
            }
        }

        public int TimeRange
        {
            get
            {
                return timeRange;
            }
            // Recomputes FinishDate right away. With no StartDate set yet, that recompute does
            // nothing.
            set
            {
                timeRange = value;
                UpdateFinisshDate();
            }
        }

        public ResourceMode Mode { get; set; }
        public EmployeeViewMode EmployeeViewMode { get; set; }

        public List<int> Employees { get; set; }
        public List<int> Projects { get; set; }

        /// <summary>
        /// Write-through: the value is copied into UserSettings.Default, which is where
        /// CreateDefault reads it from. No PropertyChanged is raised.
        /// </summary>
        public bool ShowSundays
        {
            get
            {
                return showSundays;
            }
            set
            {
                showSundays = value;
                UserSettings.Default.ResourceCommonSettingShowSundays = value;
            }
        }

        /// <summary>
        /// Write-through to UserSettings.Default like ShowSundays, without change notification.
        /// </summary>
        public bool ShowSaturdays
        {
            get
            {
                return showSaturdays;
            }
            set
            {
                showSaturdays = value;
                UserSettings.Default.ResourceCommonSettingShowSaturdays = value;
            }
        }

        /// <summary>
        /// Write-through to UserSettings.Default, without change notification.
        /// </summary>
        public bool ShowOverBookingsRed
        {
            get
            {
                return showOverBookingsRed;
            }
            set
            {
                showOverBookingsRed = value;
                UserSettings.Default.ResourceCommonSettingShowOverBookingsRed = value;
            }
        }

        /// <summary>
        /// Write-through to UserSettings.Default, without change notification.
        /// </summary>
        public bool ShowUnderBookingsGreen
        {
            get
            {
                return showUnderBookingsGreen;
            }
            set
            {
                showUnderBookingsGreen = value;
                UserSettings.Default.ResourceCommonSettingShowUnderBookingsGreen = value;
            }
        }

        /// <summary>
        /// Write-through to UserSettings.Default (LastResourceShowHours), without change
        /// notification.
        /// </summary>
        public bool ShowHours
        {
            get
            {
                return showHours;
            }
            set
            {
                showHours = value;
                UserSettings.Default.LastResourceShowHours = value;
            }
        }

        /// <summary>
        /// Derived only from EmployeeViewMode and never notified, so bindings must be refreshed
        /// some other way after EmployeeViewMode changes.
        /// </summary>
        public bool ShowCompanyDevisions
        {
            get
            {
                return EmployeeViewMode == EmployeeViewMode.CompanyDivisions;
            }
        }

        /// <summary>
        /// Stores the enum's numeric value in UserSettings.Default. CreateDefault reads that number
        /// back as Reservations when it is 1 and as Bookings for anything else.
        /// </summary>
        public ResourceBookingsMode BookingMode
        {
            get
            {
                return bookingMode;
            }
            set
            {
                UserSettings.Default.ResourceCommonSettingBookingMode = (int)value;
                bookingMode = value;
            }
        }

        /// <summary>
        /// Builds a new list on every read, holding the template entries whose Owner is "Columns",
        /// in the dictionary's enumeration order. An empty template yields an empty list.
        /// </summary>
        public List<TemplateItem> Columns
        {
            get
            {
                var result = new List<TemplateItem>();
                foreach (KeyValuePair<TemplateItemBaseKey, TemplateItem> entry in template)
                {
                    if (entry.Value.Owner == "Columns")
                    {
                        result.Add(entry.Value);
                    }
                }

                return result;
            }
        }
        public const int ChildOffsetX = 17;

        /// <summary>
        /// Each template-backed getter indexes the dictionary directly, so a template missing the
        /// key makes the read throw KeyNotFoundException rather than return a default.
        /// </summary>
        public bool EmployeeSelectionAfterProjectSelectionReservation { get { return template[TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionReservation].IsChecked; } }
        public bool EmployeeSelectionAfterProjectSelectionAssignment { get { return template[TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionAssignments].IsChecked; } }

        public TemplateItem RowPlanningTotal { get { return template[TemplateItemBaseKey.ResourceRowDemandBookingsTotal]; } }
        public TemplateItem RowRequests { get { return template[TemplateItemBaseKey.ResourceRowDemandProposal]; } }
        public TemplateItem RowProjectTasks { get { return template[TemplateItemBaseKey.ResourceRowTaskPlanning]; } }
        public TemplateItem RowTimeBookings { get { return template[TemplateItemBaseKey.ResourceRowTimeBookings]; } }
        public bool ShowRestFromBookings { get { return template[TemplateItemBaseKey.ResourceCommonSettingShowRestFromPlan].IsChecked; } }
        public bool ShowBraches { get { return template[TemplateItemBaseKey.ResourceCommonSettingShowBranch].IsChecked; } }
        public bool ShowDepartments { get { return template[TemplateItemBaseKey.ResourceCommonSettingShowDepartment].IsChecked; } }
        public bool ShowColumnBookedTime { get { return template[TemplateItemBaseKey.ResourceColumnBookedTime].IsChecked; } }
        public bool ShowColumnHasReservationsAfterTimeRange { get { return template[TemplateItemBaseKey.ResourceColumnHasReservations].IsChecked; } }
        public bool ShowColumnAdditionalInformation { get { return template[TemplateItemBaseKey.ResourceColumnAdditionalInformation].IsChecked; } }
        public bool ShowColumnSumToStart { get { return template[TemplateItemBaseKey.ResourceColumnSumToStart].IsChecked; } }
        public bool ShowColumnSumToEnd { get { return template[TemplateItemBaseKey.ResourceColumnSumToEnd].IsChecked; } }

        //Fonts
        public double Font9 { get; set; }
        public double Font8 { get; set; }
        public double Font11 { get; set; }

        // #Color settings
        public DrawingBrush XdottedYdottedBrush { get; set; }

        public DrawingBrush XdottedYsolidBrush { get; set; }
        public DrawingBrush XdottedYsolidRightBrush { get; set; }
        public DrawingBrush XsolidYdottedBrush { get; set; }

        public Brush HolidayBrush { get; set; }

        public Brush AdditionalInformationOrangeBrush { get; set; }
        public Brush AdditionalInformationRedBrush { get; set; }
        public Brush MainBackgroundBrush { get; set; }

        public Brush WeekendBrush { get; set; }

        public Brush ActiveBrush { get; set; }

        public Brush SelectedBrush { get; set; }

        public Brush FullyAbsentBrush { get; set; }

        public Brush HalfAbsentBrush { get; set; }

        public Brush EditBrush { get; set; }

        public Brush OverBookedBrush { get; set; }

        public Brush UnderBookedBrush { get; set; }

        public Brush HasTimeBrush { get; set; }

        public Brush AvailableTimeBrush { get; set; }

        /// <summary>
        /// Stores the string and notifies. Unlike the other color properties, it derives no brush.
        /// </summary>
        public string MainBorder
        {
            get
            {
                return mainBorder;
            }
            set
            {
                mainBorder = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("MainBorder"));
                }
            }
        }

        /// <summary>
        /// The string is stored before it is parsed, so if conversion yields null the string
        /// changes but MainBackgroundBrush and the notification stay untouched. The same pattern is
        /// repeated by every color setter below.
        /// </summary>
        public string Main
        {
            get
            {
                return main;
            }
            set
            {
                main = value;
                // Reads back through the getter, so it parses the value just stored.
                object converted = ColorConverter.ConvertFromString(Main);
                if (converted != null)
                {
                    MainBackgroundBrush = new SolidColorBrush((Color)converted);
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Main"));
                    }
                }
            }
        }

        /// <summary>
        /// Same store, parse, brush and notify sequence as Main, feeding
        /// AdditionalInformationOrangeBrush.
        /// </summary>
        public string AdditionalInformationOrange
        {
            get
            {
                return additionalInformationOrange;
            }
            set
            {
                additionalInformationOrange = value;
                object converted = ColorConverter.ConvertFromString(AdditionalInformationOrange);
                if (converted != null)
                {
                    AdditionalInformationOrangeBrush = new SolidColorBrush((Color)converted);
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("AdditionalInformationOrange"));
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as Main, feeding AdditionalInformationRedBrush.
        /// </summary>
        public string AdditionalInformationRed
        {
            get
            {
                return additionalInformationRed;
            }
            set
            {
                additionalInformationRed = value;
                object converted = ColorConverter.ConvertFromString(AdditionalInformationRed);
                if (converted != null)
                {
                    AdditionalInformationRedBrush = new SolidColorBrush((Color)converted);
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("AdditionalInformationRed"));
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as Main, feeding EditBrush.
        /// </summary>
        public string Edit
        {
            get
            {
                return edit;
            }
            set
            {
                edit = value;
                object converted = ColorConverter.ConvertFromString(Edit);
                if (converted != null)
                {
                    EditBrush = new SolidColorBrush((Color)converted);
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Edit"));
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as Main, feeding WeekendBrush.
        /// </summary>
        public string Weekend
        {
            get
            {
                return weekend;
            }
            set
            {
                weekend = value;
                object converted = ColorConverter.ConvertFromString(Weekend);
                if (converted != null)
                {
                    WeekendBrush = new SolidColorBrush((Color)converted);
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Weekend"));
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as Main, feeding SelectedBrush.
        /// </summary>
        public string Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
                object converted = ColorConverter.ConvertFromString(Selected);
                if (converted != null)
                {
                    SelectedBrush = new SolidColorBrush((Color)converted);
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Selected"));
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as Main, feeding ActiveBrush.
        /// </summary>
        public string Active
        {
            get
            {
                return active;
            }
            set
            {
                active = value;
                object converted = ColorConverter.ConvertFromString(Active);
                if (converted != null)
                {
                    ActiveBrush = new SolidColorBrush((Color)converted);
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Active"));
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as Main, feeding HolidayBrush.
        /// </summary>
        public string Holiday
        {
            get
            {
                return holiday;
            }
            set
            {
                holiday = value;
                object converted = ColorConverter.ConvertFromString(Holiday);
                if (converted != null)
                {
                    HolidayBrush = new SolidColorBrush((Color)converted);
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Holiday"));
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as Main, feeding FullyAbsentBrush.
        /// </summary>
        public string FullyAbsent
        {
            get
            {
                return fullyAbsent;
            }
            set
            {
                fullyAbsent = value;
                object converted = ColorConverter.ConvertFromString(FullyAbsent);
                if (converted != null)
                {
                    FullyAbsentBrush = new SolidColorBrush((Color)converted);
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("FullyAbsent"));
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as Main, but the brush property is named HalfAbsentBrush while the
        /// notification uses "HalfDayAbsent".
        /// </summary>
        public string HalfDayAbsent
        {
            get
            {
                return halfDayAbsent;
            }
            set
            {
                halfDayAbsent = value;
                object converted = ColorConverter.ConvertFromString(HalfDayAbsent);
                if (converted != null)
                {
                    HalfAbsentBrush = new SolidColorBrush((Color)converted);
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("HalfDayAbsent"));
                    }
                }
            }
        }
        /// <summary>
        /// Same sequence as Main, feeding OverBookedBrush.
        /// </summary>
        public string OverBooked
        {
            get
            {
                return overBooked;
            }
            set
            {
                overBooked = value;
                object converted = ColorConverter.ConvertFromString(OverBooked);
                if (converted != null)
                {
                    OverBookedBrush = new SolidColorBrush((Color)converted);
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("OverBooked"));
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as Main, feeding UnderBookedBrush.
        /// </summary>
        public string UnderBooked
        {
            get
            {
                return underBooked;
            }
            set
            {
                underBooked = value;
                object converted = ColorConverter.ConvertFromString(UnderBooked);
                if (converted != null)
                {
                    UnderBookedBrush = new SolidColorBrush((Color)converted);
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("UnderBooked"));
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as Main, feeding HasTimeBrush.
        /// </summary>
        public string HasTime
        {
            get
            {
                return hasTime;
            }
            set
            {
                hasTime = value;
                object converted = ColorConverter.ConvertFromString(HasTime);
                if (converted != null)
                {
                    HasTimeBrush = new SolidColorBrush((Color)converted);
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("HasTime"));
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as Main, feeding AvailableTimeBrush.
        /// </summary>
        public string AvailableTime
        {
            get
            {
                return availableTime;
            }
            set
            {
                availableTime = value;
                object converted = ColorConverter.ConvertFromString(AvailableTime);
                if (converted != null)
                {
                    AvailableTimeBrush = new SolidColorBrush((Color)converted);
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("AvailableTime"));
                    }
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private string mainBorder;
        private string main;
        private string additionalInformationRed;
        private string additionalInformationOrange;
        private bool showHours;
        private string edit;
        private int? currentEmployeeLevel;
        /// <summary>
        /// Notifies only on an actual change. A null to 0 change counts as a change, while setting
        /// the same value again raises nothing.
        /// </summary>
        public int? CurrentMaxLevel
        {
            get
            {
                return currentMaxLevel;
            }
            set
            {
                if (currentMaxLevel != value)
                {
                    currentMaxLevel = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("CurrentMaxLevel"));
                    }
                }
            }
        }

        /// <summary>
        /// Change-only notification like CurrentMaxLevel. UpdateMaxPossibleAndEmployeeLevel writes
        /// it.
        /// </summary>
        public int? CurrentEmployeeLevel
        {
            get
            {
                return currentEmployeeLevel;
            }
            set
            {
                if (currentEmployeeLevel != value)
                {
                    currentEmployeeLevel = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("CurrentEmployeeLevel"));
                    }
                }
            }
        }

        private int? currentMaxPossibleLevel;
        private int? currentMaxLevel;
        private DateTime startDate;
        private DateTime finishDate;
        private bool showSundays;

        /// <summary>
        /// Written step by step by UpdateMaxPossibleAndEmployeeLevel, so one update can raise
        /// several notifications with intermediate values.
        /// </summary>
        public int? CurrentMaxPossibleLevel
        {
            get
            {
                return currentMaxPossibleLevel;
            }
            set
            {
                if (currentMaxPossibleLevel != value)
                {
                    currentMaxPossibleLevel = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("CurrentMaxPossibleLevel"));
                    }
                }
            }
        }
        private string availableTime;
        private string hasTime;
        private string underBooked;
        private string overBooked;
        private string halfDayAbsent;
        private string fullyAbsent;
        private string active;
        private string selected;
        private string weekend;
        private bool showUnderBookingsGreen;
        private bool showOverBookingsRed;
        private bool showSaturdays;

        private string holiday;

        /// <summary>
        /// Holds a boxed ResourceType. It is assigned only in ApplyTemmplate, so IsLastResourceType
        /// relies on that having run first.
        /// </summary>
        private object lastType;

        /// <summary>
        /// Walks the given items in enumeration order, keeping a running position. A checked "Rows"
        /// entry at or beyond the last accepted position moves that position and, if its Id is one
        /// of the four known rows, sets lastType. For example, checked TimeBookings at 1 and
        /// TaskPlanning at 3 give ProjectProject. A later entry at position 2 is skipped. Equal
        /// positions let the later entry win. With no checked row, lastType stays Booking.
        /// </summary>
        public void ApplyTemmplate(Dictionary<TemplateItemBaseKey, TemplateItem> templateItems)
        {
            lastType = ResourceType.Booking;
            int lastPosition = 0;
            foreach (KeyValuePair<TemplateItemBaseKey, TemplateItem> entry in templateItems)
            {
                if (entry.Value.IsChecked && entry.Value.Owner == "Rows" && lastPosition <= entry.Value.Position)
                {
                    switch (entry.Value.Id)
                    {
                        case (int)TemplateItemBaseKey.ResourceRowTimeBookings:
                            lastType = ResourceType.ProjectBooking;
                            break;
                        case (int)TemplateItemBaseKey.ResourceRowTaskPlanning:
                            lastType = ResourceType.ProjectProject;
                            break;
                        case (int)TemplateItemBaseKey.ResourceRowDemandProposal:
                            lastType = ResourceType.Requests;
                            break;
                        case (int)TemplateItemBaseKey.ResourceRowDemandBookingsTotal:
                            lastType = ResourceType.ManualFull;
                            break;
                        // Rows with other ids still advance lastPosition but keep the earlier
                        // lastType.
                        default:
                            break;
                    }
                    lastPosition = entry.Value.Position;
                }
            }

            // Replaced only after the scan, so the getters switch to the new template as a whole.
            this.template = templateItems;
        }

        /// <summary>
        /// Unboxes lastType, so it needs ApplyTemmplate to have run at least once.
        /// </summary>
        public bool IsLastResourceType(ResourceType resourceType)
        {
            return resourceType == (ResourceType)lastType;
        }

        /// <summary>
        /// Notifies every color string property in one go, MainBorder included. The brush
        /// properties themselves never raise notifications.
        /// </summary>
        public void RaiseColorChange()
        {
            PropertyChanged(this, new PropertyChangedEventArgs("MainBorder"));
            PropertyChanged(this, new PropertyChangedEventArgs("Main"));
            PropertyChanged(this, new PropertyChangedEventArgs("Edit"));
            PropertyChanged(this, new PropertyChangedEventArgs("Weekend"));
            PropertyChanged(this, new PropertyChangedEventArgs("Selected"));
            PropertyChanged(this, new PropertyChangedEventArgs("Active"));
            PropertyChanged(this, new PropertyChangedEventArgs("Holiday"));
            PropertyChanged(this, new PropertyChangedEventArgs("FullyAbsent"));
            PropertyChanged(this, new PropertyChangedEventArgs("HalfDayAbsent"));
            PropertyChanged(this, new PropertyChangedEventArgs("OverBooked"));
            PropertyChanged(this, new PropertyChangedEventArgs("UnderBooked"));
            PropertyChanged(this, new PropertyChangedEventArgs("HasTime"));
            PropertyChanged(this, new PropertyChangedEventArgs("AvailableTime"));
        }

        /// <summary>
        /// With StartDate 1 March and TimeRange 0, FinishDate is StartDate + 6 days, so 7 March.
        /// TimeRange 1 gives +13 days and TimeRange 3 gives +27. TimeRange 4 uses AddMonths(1),
        /// which clamps to the month end, so 31 Jan becomes 28 or 29 Feb. A negative TimeRange or
        /// an unset StartDate leaves FinishDate unchanged.
        /// </summary>
        public void UpdateFinisshDate()
        {
            if (TimeRange >= 0)
            {
                if (StartDate.Date != DateTime.MinValue.Date)
                {
                    FinishDate = TimeRange != 4 ? StartDate.AddDays((TimeRange + 1) * 7 - 1) : StartDate.AddMonths(1);
                }
            }
        }

        /// <summary>
        /// Counts one level for shown departments and one for shown branches. The employee level
        /// equals that count, and the max possible level is one more. Organisation mode then adds
        /// one to the employee level. With both flags on, Project mode gives max 3 and employee 2,
        /// while Organisation gives 3 and 3. With neither flag on, Project mode gives 1 and 0.
        /// </summary>
        public void UpdateMaxPossibleAndEmployeeLevel()
        {
            // Starting from 0 keeps the nullable arithmetic below non-null.
            CurrentMaxPossibleLevel = 0;
            if (ShowDepartments)
            {
                CurrentMaxPossibleLevel++;
            }

            if (ShowBraches)
            {
                CurrentMaxPossibleLevel++;
            }

            CurrentEmployeeLevel = CurrentMaxPossibleLevel;

            CurrentMaxPossibleLevel++;

            if (Mode == ResourceMode.Organisation)
            {
                CurrentEmployeeLevel++;
            }
        }
    }
}
