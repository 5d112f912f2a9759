/*
 * Combines two DateEditor controls and a set of radio buttons into one date-range picker whose
 * granularity (day, week, month, quarter, year or a deactivated state) is kept in DateState and
 * pushed to both editors. Radio clicks and context-menu presets change the range through the
 * DateState, DateFrom and DateTo setters, while editor edits are checked against each other before
 * being reported. Changes reach callers through the cancellable BeforeValueChanged event and then
 * ValueChanged and Changed. Editor and radio handlers are attached only by RegisterEvents(true),
 * which the DateState setter also calls, while the menu's ToolClick handler is attached once in
 * the constructor. The preventRaiseChanged flag batches the many assignments of a preset into one
 * notification, and DateDescription turns state and range into a caption and display text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Prime.Common;

namespace Prime.Client.Controls.Date
{
    public partial class DateRangePicker : UserControl, IDateRangePicker, IDateEditor
    {
        /// <summary>
        /// Horizontal scale factor, the screen's DpiX divided by 100 (0.96 at 96 DPI), used to
        /// scale the fixed pixel gaps in the resize layout; dy is the vertical counterpart.
        /// </summary>
        private float dx;
        private float dy;

        public DateRangePicker()
        {
            InitializeComponent();

            // If reading the DPI throws, both factors fall back to 1, so the resize layout uses
            // its gaps unscaled.
            using (System.Drawing.Graphics graphs = this.CreateGraphics())
            {
                try
                {
                    dx = graphs.DpiX / 100;
                    dy = graphs.DpiY / 100;
                }
                catch (Exception)
                {
                    dx = 1;
                    dy = 1;
                }
            }

            // Goes through the DateState setter, which acts only when the value differs from the
            // field's current value; when it does, it pushes Day to both editors, syncs the radio
            // buttons and ends by calling RegisterEvents(true).
            this.DateState = DatePartEnum.Day;

            // The To editor takes its date bounds from the From editor, so both start with the
            // same limits, which the MinDate and MaxDate properties then keep in step.
            dateEditorTo.MinDate = dateEditorFrom.MinDate;
            dateEditorTo.MaxDate = dateEditorFrom.MaxDate;

            // The Deactivate option stays hidden until a caller sets ShowDeactivate to true.
            radioButtonDeactivate.Visible = false;

            // Attached here rather than in RegisterEvents, so context-menu presets work before
            // RegisterEvents(true) is called and are not detached by RegisterEvents(false).
            ultraToolbarsManager.ToolClick += (OnUltraToolbarsManagerToolClick);
        }

        /// <summary>
        /// Exposes the From editor's weekDay field; QuarterDay below does the same for quarters and
        /// is what DateDescription uses for quarter numbers.
        /// </summary>
        public WeekDay WeekDay
        {
            get { return dateEditorFrom.weekDay; }
        }

        public QuarterDay QuarterDay
        {
            get { return dateEditorFrom.quarterDay; }
        }

        /// <summary>
        /// Attaches (true) or detaches (false) the handlers of both editors, all six radio buttons
        /// and Resize. Attaching first detaches everything, and since removing a delegate that is
        /// not subscribed is a no-op in C#, repeated calls leave one subscription per handler
        /// instead of firing each handler twice.
        /// </summary>
        public void RegisterEvents(bool register)
        {
            if (register)
            {
                this.RegisterEvents(false);

                this.dateEditorFrom.ValueChanged += (this.DateEditorFromValueChanged);
                this.dateEditorTo.ValueChanged += (this.DateEditorToValueChanged);
                this.dateEditorFrom.BeforeValueChanged += (OnDateEditorFromBeforeValueChanged);
                this.dateEditorTo.BeforeValueChanged += (OnDateEditorToBeforeValueChanged);

                radioButtonDeactivate.CheckedChanged += (this.RadioButtonDeactivateCheckedChanged);
                radioButtonWeek.CheckedChanged += (this.RadioButtonWeekCheckedChanged);
                radioButtonYear.CheckedChanged += (this.RadioButtonYearCheckedChanged);
                radioButtonQuarter.CheckedChanged += (this.RadioButtonQuarterCheckedChanged);
                radioButtonMonth.CheckedChanged += (this.RadioButtonMonthCheckedChanged);
                radioButtonDay.CheckedChanged += (this.RadioButtonDayCheckedChanged);

                this.Resize += (this.DateRangePickerResize);
            }
            else
            {
                this.dateEditorFrom.ValueChanged -= (this.DateEditorFromValueChanged);
                this.dateEditorTo.ValueChanged -= (this.DateEditorToValueChanged);
                this.dateEditorFrom.BeforeValueChanged -= (OnDateEditorFromBeforeValueChanged);
                this.dateEditorTo.BeforeValueChanged -= (OnDateEditorToBeforeValueChanged);

                radioButtonDeactivate.CheckedChanged -= (this.RadioButtonDeactivateCheckedChanged);
                radioButtonWeek.CheckedChanged -= (this.RadioButtonWeekCheckedChanged);
                radioButtonYear.CheckedChanged -= (this.RadioButtonYearCheckedChanged);
                radioButtonQuarter.CheckedChanged -= (this.RadioButtonQuarterCheckedChanged);
                radioButtonMonth.CheckedChanged -= (this.RadioButtonMonthCheckedChanged);
                radioButtonDay.CheckedChanged -= (this.RadioButtonDayCheckedChanged);

                this.Resize -= (this.DateRangePickerResize);
            }
        }

        /// <summary>
        /// Re-raises the editor's cancellable event as this control's BeforeValueChanged with the
        /// same CancelEventArgs, so a Cancel set by a subscriber is written into the args object
        /// the editor supplied; the From editor's handler below does the same.
        /// </summary>
        private void OnDateEditorToBeforeValueChanged(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var beforeValueChangedEventHandler = BeforeValueChanged;
            beforeValueChangedEventHandler?.Invoke(this, e);
        }

        private void OnDateEditorFromBeforeValueChanged(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var beforeValueChangedEventHandler = BeforeValueChanged;
            beforeValueChangedEventHandler?.Invoke(this, e);
        }

        /// <summary>
        /// Hiding the button does not change DateState, so a Deactivate state stays in effect while
        /// its button is hidden.
        /// </summary>
        public bool ShowDeactivate
        {
            get { return radioButtonDeactivate.Visible; }
            set { radioButtonDeactivate.Visible = value; }
        }

        #region Resize

        /// <summary>
        /// Splits the width left after a 28-pixel DPI-scaled allowance equally between the editors
        /// and places the To editor 19 scaled pixels past that half. Example: width 269 at dx 0.96
        /// gives editorsize 242.12, each editor 121 wide and the To editor's Left at 139.
        /// </summary>
        private void DateRangePickerResize(object sender, EventArgs e)
        {
            float editorsize = this.Size.Width - 28f * dx;

            dateEditorFrom.Width = (int) (editorsize/2);
            dateEditorTo.Width = (int) (editorsize/2);

            dateEditorTo.Left = (int) (editorsize/2 + 19f * dx);

            // In the normal layout Month and Quarter share a column and are centered together
            // using Month's width (width 269 with a 54-wide button gives 134 - 27 = 107 by integer
            // division); after SpecialRanges Month sits at the left edge, so only Quarter is
            // centered.
            if ((isa) == false)
            {
                var pos = (int) (this.Width/2 - this.radioButtonMonth.Width/2);
                radioButtonMonth.Left = pos;
                radioButtonQuarter.Left = pos;
            }
            else
            {
                radioButtonQuarter.Left = this.Width/2 - radioButtonQuarter.Width/2;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting compares against the From editor only and then writes both editors, keeping
        /// their lower bounds identical; MaxDate below follows the same rule.
        /// </summary>
        public DateTime MinDate
        {
            get { return dateEditorFrom.MinDate; }
            set
            {
                if (dateEditorFrom.MinDate != value)
                {
                    dateEditorFrom.MinDate = value;
                    dateEditorTo.MinDate = value;
                }
            }
        }

        public DateTime MaxDate
        {
            get { return dateEditorFrom.MaxDate; }
            set
            {
                if (dateEditorFrom.MaxDate != value)
                {
                    dateEditorFrom.MaxDate = value;
                    dateEditorTo.MaxDate = value;
                }
            }
        }

        public DateTime DateTime { get; set; }

        /// <summary>
        /// Backing field compared by the DateState setter; it is changed only there, and only when
        /// BeforeValueChanged is not cancelled.
        /// </summary>
        private DatePartEnum _dateState;

        public DatePartEnum DateState
        {
            get { return _dateState; }
            set
            {
                // Assigning the current value does nothing: no BeforeValueChanged, no radio update
                // and no ValueChanged.
                if (_dateState != value)
                {
                    // Subscribers may cancel the change before any state is touched.
                    var beforeValueChanged = new System.ComponentModel.CancelEventArgs(false);
                    BeforeValueChanged?.Invoke(this, beforeValueChanged);

                    // Handlers are detached so that checking radio buttons below does not re-enter
                    // this setter through their CheckedChanged handlers, and so no editor
                    // ValueChanged handler runs while both editors switch state.
                    this.RegisterEvents(false);

                    if (beforeValueChanged.Cancel == false)
                    {
                        _dateState = value;
                        dateEditorFrom.DateState = _dateState;
                        dateEditorTo.DateState = _dateState;
                    }

                    // The radio buttons are synced to _dateState, not to value, so on cancel they
                    // are pushed back to the old state; e.g. clicking Month while in Day with a
                    // cancelling subscriber re-checks the Day button.
                    if (radioButtonDay.Checked != (_dateState == DatePartEnum.Day))
                    {
                        radioButtonDay.Checked = (_dateState == DatePartEnum.Day);
                    }
                    if (radioButtonWeek.Checked != (_dateState == DatePartEnum.Week))
                    {
                        radioButtonWeek.Checked = (_dateState == DatePartEnum.Week);
                    }
                    if (radioButtonMonth.Checked != (_dateState == DatePartEnum.Month))
                    {
                        radioButtonMonth.Checked = (_dateState == DatePartEnum.Month);
                    }
                    if (radioButtonQuarter.Checked != (_dateState == DatePartEnum.Quarter))
                    {
                        radioButtonQuarter.Checked = (_dateState == DatePartEnum.Quarter);
                    }
                    if (radioButtonYear.Checked != (_dateState == DatePartEnum.Year))
                    {
                        radioButtonYear.Checked = (_dateState == DatePartEnum.Year);
                    }
                    if (radioButtonDeactivate.Checked != (_dateState == DatePartEnum.Deactivate))
                    {
                        radioButtonDeactivate.Checked = (_dateState == DatePartEnum.Deactivate);
                    }

                    // Re-attaches all handlers, even if they were not attached before this setter
                    // ran.
                    this.RegisterEvents(true);

                    if (beforeValueChanged.Cancel == false)
                    {
                        // The sender is the string "DateState", letting ValueChanged subscribers
                        // tell a state change from an editor change; nothing is raised while
                        // preventRaiseChanged is set.
                        RaiseValueChangedEvent("DateState");
                    }

                    // Editors are disabled only in the Deactivate state; this runs even when the
                    // change was cancelled.
                    dateEditorFrom.Enabled = !(radioButtonDeactivate.Checked);
                    dateEditorTo.Enabled = !(radioButtonDeactivate.Checked);
                }
            }
        }

        /// <summary>
        /// Reads the From editor's DateFrom, but setting writes the editor's DateTime and is
        /// skipped when the value already equals DateFrom; while handlers are attached, any
        /// ValueChanged the editor raises goes to DateEditorFromValueChanged.
        /// </summary>
        public DateTime DateFrom
        {
            get { return dateEditorFrom.DateFrom; }
            set
            {
                if (dateEditorFrom.DateFrom != value)
                {
                    dateEditorFrom.DateTime = value;
                }
            }
        }

        /// <summary>
        /// Like DateTo, but the getter clamps the end to MaxDate; e.g. with MaxDate 3000-02-01 and
        /// an end of 3000-02-28 it returns 3000-02-01. DateDescription reads the end only through
        /// this property.
        /// </summary>
        public DateTime DateToWithMax
        {
            get
            {
                return dateEditorTo.DateTo > MaxDate ? MaxDate : dateEditorTo.DateTo;
            }
            set
            {
                if (dateEditorTo.DateFrom != value)
                {
                    dateEditorTo.DateTime = value;
                }
            }
        }

        /// <summary>
        /// The setter compares the new value with the To editor's DateFrom, not its DateTo, before
        /// writing the editor's DateTime.
        /// </summary>
        public DateTime DateTo
        {
            get { return dateEditorTo.DateTo; }
            set
            {
                if (dateEditorTo.DateFrom != value)
                {
                    dateEditorTo.DateTime = value;
                }
            }
        }

        /// <summary>
        /// Height of one radio button; SpecialRanges removes this much height after moving the
        /// remaining buttons into one row.
        /// </summary>
        public int ButtonHeight
        {
            get { return radioButtonDay.Height; }
        }

        #endregion

        #region EventHandling

        /// <summary>
        /// Subscribes the handler's OnChanged to Changed and attaches all internal handlers; each
        /// call adds another Changed subscription, while RegisterEvents keeps the internal ones
        /// single.
        /// </summary>
        public void RegisterEventHandler(IDateRangePickerEventHandler eh)
        {
            Changed += eh.OnChanged;
            RegisterEvents(true);
        }

        /// <summary>
        /// Raised before DateState or a preset changes the range and forwarded from both editors;
        /// setting Cancel stops a DateState change or a whole preset.
        /// </summary>
        public event System.ComponentModel.CancelEventHandler BeforeValueChanged;

        /// <summary>
        /// Carries the originating sender: an editor, the string "DateState", or null after a
        /// preset. Changed below is the parameterless counterpart raised right after it.
        /// </summary>
        public event EventHandler ValueChanged;

        public event Action Changed;

        #endregion

        /// <summary>
        /// Set only by SpecialRanges and not cleared in this class; DateRangePickerResize reads it
        /// to pick the centering rule.
        /// </summary>
        private bool isa = false;
        #region Special

        /// <summary>
        /// Switches to a month, quarter and year layout: Day and Week buttons are hidden, Month,
        /// Quarter and Year go to the top row, the editors move up one button height and the
        /// control shrinks by that height. DateState is not changed, so a Day or Week state stays
        /// active with its button hidden.
        /// </summary>
        public void SpecialRanges()
        {
            isa = true;

            radioButtonDay.Visible = false;
            radioButtonWeek.Visible = false;

            // Order matters: Quarter takes Month's old X before Month moves, and Month then reads
            // Quarter's new Y, giving Month (8, 5) and Quarter (113, 5) with the designer
            // positions.
            radioButtonQuarter.Location = new System.Drawing.Point(radioButtonMonth.Location.X, radioButtonYear.Location.Y);
            radioButtonMonth.Location = new System.Drawing.Point(radioButtonDay.Location.X, radioButtonQuarter.Location.Y);

            radioButtonQuarter.Anchor = AnchorStyles.Top;
            radioButtonMonth.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            radioButtonYear.Anchor = AnchorStyles.Right | AnchorStyles.Top;

            // The editors rise by one button height, e.g. from Y 51 to 33 with an 18-pixel button.
            dateEditorFrom.Location = new System.Drawing.Point(dateEditorFrom.Location.X, dateEditorFrom.Location.Y - radioButtonDay.Height);
            dateEditorTo.Location = new System.Drawing.Point(dateEditorTo.Location.X, dateEditorTo.Location.Y - radioButtonDay.Height);

            // The minimum size is lowered before the height is reduced, and it also pins the
            // minimum width to the current width.
            MinimumSize = new Size(this.Width, this.Height - ButtonHeight);

            this.Height = this.Height - ButtonHeight;

            // Day and week presets are hidden from the context menu to match the hidden radio
            // buttons.
            ultraToolbarsManager.Tools["Today"].SharedProps.Visible = false;
            ultraToolbarsManager.Tools["Yesterday"].SharedProps.Visible = false;
            ultraToolbarsManager.Tools["TwoDaysAgo"].SharedProps.Visible = false;
            ultraToolbarsManager.Tools["CurrentWeek"].SharedProps.Visible = false;
            ultraToolbarsManager.Tools["LastWeek"].SharedProps.Visible = false;

            ultraToolbarsManager.Tools["Today"].SharedProps.Visible = false;
            ultraToolbarsManager.Tools["Yesterday"].SharedProps.Visible = false;
            ultraToolbarsManager.Tools["TwoDaysAgo"].SharedProps.Visible = false;
            ultraToolbarsManager.Tools["CurrentWeek"].SharedProps.Visible = false;
            ultraToolbarsManager.Tools["LastWeek"].SharedProps.Visible = false;
        }

        #endregion

        #region Eventhandler der Editoren

        /// <summary>
        /// If From now starts after To ends, To is set to From's value and nothing is raised here;
        /// any ValueChanged that assignment raises reaches DateEditorToValueChanged, which checks
        /// again and reports. Otherwise the change is reported with the editor as sender.
        /// Exceptions go to the global handler instead of leaving the event.
        /// </summary>
        private void DateEditorFromValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (dateEditorFrom.DateFrom > dateEditorTo.DateTo)
                {
                    dateEditorTo.DateTime = dateEditorFrom.DateTime;
                }
                else
                {
                    RaiseValueChangedEvent(sender);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Mirror of the From handler: if To now ends before From starts, From is set to To's value
        /// and the From handler is left to report the change.
        /// </summary>
        private void DateEditorToValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (dateEditorFrom.DateFrom > dateEditorTo.DateTo)
                {
                    dateEditorFrom.DateTime = dateEditorTo.DateTime;
                }
                else
                {
                    RaiseValueChangedEvent(sender);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        #endregion

        #region Eventhandler der Radiobuttons

        /// <summary>
        /// CheckedChanged fires for the button being unchecked and the one being checked; only the
        /// newly checked button sets DateState, while either call refreshes the editors' enabled
        /// state. The Month, Quarter, Year, Week and Deactivate handlers below follow the same
        /// pattern.
        /// </summary>
        private void RadioButtonDayCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonDay.Checked)
                {
                    DateState = DatePartEnum.Day;
                }

                dateEditorFrom.Enabled = !(radioButtonDeactivate.Checked);
                dateEditorTo.Enabled = !(radioButtonDeactivate.Checked);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void RadioButtonMonthCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonMonth.Checked)
                {
                    DateState = DatePartEnum.Month;
                }

                dateEditorFrom.Enabled = !(radioButtonDeactivate.Checked);
                dateEditorTo.Enabled = !(radioButtonDeactivate.Checked);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void RadioButtonQuarterCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonQuarter.Checked)
                {
                    DateState = DatePartEnum.Quarter;
                }

                dateEditorFrom.Enabled = !(radioButtonDeactivate.Checked);
                dateEditorTo.Enabled = !(radioButtonDeactivate.Checked);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void RadioButtonYearCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonYear.Checked)
                {
                    DateState = DatePartEnum.Year;
                }

                dateEditorFrom.Enabled = !(radioButtonDeactivate.Checked);
                dateEditorTo.Enabled = !(radioButtonDeactivate.Checked);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        private void RadioButtonWeekCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonWeek.Checked)
                {
                    DateState = DatePartEnum.Week;
                }

                dateEditorFrom.Enabled = !(radioButtonDeactivate.Checked);
                dateEditorTo.Enabled = !(radioButtonDeactivate.Checked);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        /// <summary>
        /// Checking Deactivate sets the Deactivate state, which disables both editors; unchecking
        /// it by picking another button enables them again.
        /// </summary>
        private void RadioButtonDeactivateCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonDeactivate.Checked)
                {
                    DateState = DatePartEnum.Deactivate;
                }

                dateEditorFrom.Enabled = !(radioButtonDeactivate.Checked);
                dateEditorTo.Enabled = !(radioButtonDeactivate.Checked);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
        }

        #endregion

        #region Toolbars

        /// <summary>
        /// Applies a context-menu preset. One BeforeValueChanged is asked first and can cancel the
        /// whole preset; each DateState assignment below still raises BeforeValueChanged again on
        /// its own.
        /// </summary>
        private void OnUltraToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
        {
            DateTime firstInPeriod;

            System.ComponentModel.CancelEventHandler startedChanged = BeforeValueChanged;
            if (startedChanged != null)
            {
                var beforeValueChanged = new System.ComponentModel.CancelEventArgs(false);
                startedChanged(this, beforeValueChanged);

                if (beforeValueChanged.Cancel)
                {
                    return;
                }
            }

            // Suppresses the notifications from each intermediate DateState, DateFrom and DateTo
            // assignment so callers get one notification at the end.
            preventRaiseChanged = true;

            switch (e.Tool.Key)
            {
                case "Today":
                    DateState = DatePartEnum.Day;
                    DateFrom = DateTime.Now.Date;
                    DateTo = DateTime.Now.Date;
                    break;

                // DateTo is read back from the From editor's DateFrom after the assignment.
                case "Yesterday":
                    DateState = DatePartEnum.Day;
                    DateFrom = DateTime.Now.Date.AddDays(-1);
                    DateTo = DateFrom;
                    break;

                case "TwoDaysAgo":
                    DateState = DatePartEnum.Day;
                    DateFrom = DateTime.Now.Date.AddDays(-2);
                    DateTo = DateFrom;
                    break;

                // The WeekDay helper gives the first day of today's week within its week-year; the
                // range ends six days later, and LastWeek shifts that start back seven days.
                case "CurrentWeek":
                    firstInPeriod = new Common.WeekDay(DateTime.Now).FirstDayinWeek(new Prime.Common.WeekDay(DateTime.Now).GetWeekYear(DateTime.Now), new Prime.Common.WeekDay(DateTime.Now).GetWeek(DateTime.Now));
                    DateState = DatePartEnum.Day;
                    DateFrom = firstInPeriod;
                    DateTo = firstInPeriod.AddDays(6);
                    break;

                case "LastWeek":
                    firstInPeriod = new Common.WeekDay(DateTime.Now).FirstDayinWeek(new Prime.Common.WeekDay(DateTime.Now).GetWeekYear(DateTime.Now), new Prime.Common.WeekDay(DateTime.Now).GetWeek(DateTime.Now));
                    firstInPeriod = firstInPeriod.AddDays(-7);
                    DateState = DatePartEnum.Day;
                    DateFrom = firstInPeriod;
                    DateTo = DateFrom.AddDays(6);
                    break;

                // Dates are written while both editors are in Day state and the state switches to
                // Month afterwards; the quarter and year presets use the same order.
                case "CurrentMonth":
                    firstInPeriod = DateTime.Now.MonthStart();
                    DateState = DatePartEnum.Day;
                    DateFrom = firstInPeriod;
                    DateTo = firstInPeriod.MonthEnd();
                    DateState = DatePartEnum.Month;
                    break;

                case "LastMonth":
                    firstInPeriod = DateTime.Now.MonthStart();
                    firstInPeriod = firstInPeriod.AddMonths(-1);
                    DateState = DatePartEnum.Day;
                    DateFrom = firstInPeriod;
                    DateTo = firstInPeriod.MonthEnd();
                    DateState = DatePartEnum.Month;
                    break;

                case "CurrentOuarter":
                    firstInPeriod = DateTime.Now;
                    DateState = DatePartEnum.Day;
                    DateFrom = firstInPeriod.QuarterStart();
                    DateTo = firstInPeriod.QuarterEnd();
                    DateState = DatePartEnum.Quarter;
                    break;

                // Steps back three months from the first of this month, then takes that date's
                // quarter bounds; e.g. any day in May steps to 1 February, and starting on day 1
                // means AddMonths never has to clamp the day.
                case "LastQuarter":
                    firstInPeriod = DateTime.Now.MonthStart();
                    firstInPeriod = firstInPeriod.AddMonths(-3);
                    DateState = DatePartEnum.Day;
                    DateFrom = firstInPeriod.QuarterStart();
                    DateTo = firstInPeriod.QuarterEnd();
                    DateState = DatePartEnum.Quarter;
                    break;

                // Bounds are built directly as 1 January and 31 December of the current year;
                // LastYear uses the previous year.
                case "CurrentYear":
                    firstInPeriod = new DateTime(DateTime.Now.Year, 1, 1);
                    DateState = DatePartEnum.Day;
                    DateFrom = firstInPeriod;
                    DateTo = new DateTime(firstInPeriod.Year, 12, 31);
                    DateState = DatePartEnum.Year;
                    break;
                case "LastYear":
                    firstInPeriod = new DateTime(DateTime.Now.Year - 1, 1, 1);
                    DateState = DatePartEnum.Day;
                    DateFrom = firstInPeriod;
                    DateTo = new DateTime(firstInPeriod.Year, 12, 31);
                    DateState = DatePartEnum.Year;
                    break;
            }

            // A key not matched by the switch changes nothing but still reaches this notification,
            // which is raised with a null sender.
            preventRaiseChanged = false;
            RaiseValueChangedEvent(null);
        }

        bool preventRaiseChanged = false;

        /// <summary>
        /// Central notification point: raises ValueChanged and then Changed unless a preset is in
        /// progress.
        /// </summary>
        private void RaiseValueChangedEvent(object sender)
        {
            if (!preventRaiseChanged)
            {
                if (ValueChanged != null) ValueChanged(sender, EventArgs.Empty);
                if (Changed != null) Changed();
            }
        }


        #endregion

        #region InterfaceImplementation

        /// <summary>
        /// Builds a caption and a display text for the current range, reading the end through
        /// DateToWithMax. Deactivate gets an empty caption and the text "(Alle)".
        /// </summary>
        public Tuple<string, string> DateDescription()
        {
            string caption = string.Empty;
            // No caption is set for FromTo, so caption stays empty.
            switch (DateState)
            {
                case DatePartEnum.Day:
                    caption = "Zeitraum:";
                    break;

                case DatePartEnum.Month:
                    caption = "Monat:";
                    break;

                case DatePartEnum.Quarter:
                    caption = "Quartal:";
                    break;

                case DatePartEnum.Week:
                    caption = "Woche:";
                    break;

                case DatePartEnum.Year:
                    caption = "Jahr:";
                    break;
            }

            string rangeText = string.Empty;
            switch (DateState)
            {
                case DatePartEnum.Day:
                    rangeText = this.DateFrom.ToShortDateString() + " - " + this.DateToWithMax.ToShortDateString();
                    break;

                // Month and year of the start with a zero-padded month; the end is added only when
                // it lies in another month, e.g. March to May 2010 gives "03 2010 - 05 2010".
                case DatePartEnum.Month:
                    rangeText = this.DateFrom.Month.ToString().PadLeft(2, '0') + " " + this.DateFrom.Year.ToString();
                    if (this.DateFrom.Month != this.DateToWithMax.Month || this.DateFrom.Year != this.DateToWithMax.Year)
                    {
                        rangeText += " - " + this.DateToWithMax.Month.ToString().PadLeft(2, '0') + " " + this.DateToWithMax.Year.ToString();
                    }
                    break;

                // Quarter numbers come from the From editor's QuarterDay helper and are not
                // zero-padded, unlike months and weeks.
                case DatePartEnum.Quarter:
                    int fromQuarter = QuarterDay.GetQuarter(this.DateFrom);
                    int toQuarter = QuarterDay.GetQuarter(this.DateToWithMax);
                    int fromQuarteryear = QuarterDay.GetQuarterYear(this.DateFrom);
                    int toQuarteryear = QuarterDay.GetQuarterYear(this.DateToWithMax);

                    rangeText = fromQuarter.ToString() + " " + fromQuarteryear.ToString();

                    if (fromQuarter != toQuarter || fromQuarteryear != toQuarteryear)
                    {
                        rangeText += " - " + toQuarter.ToString() + " " + toQuarteryear.ToString();
                    }
                    break;

                // Week numbers use WeekDay helpers built from each date, zero-padded to two digits
                // and paired with the week-year rather than the calendar year.
                case DatePartEnum.Week:
                    int fromWeek = new WeekDay(this.DateFrom).GetWeek(this.DateFrom);
                    int toWeek = new WeekDay(this.DateToWithMax).GetWeek(this.DateToWithMax);

                    int fromWeekyear = new WeekDay(this.DateFrom).GetWeekYear(this.DateFrom);
                    int toWeekyear = new WeekDay(this.DateToWithMax).GetWeekYear(this.DateToWithMax);

                    rangeText = fromWeek.ToString().PadLeft(2, '0') + " " + fromWeekyear.ToString();

                    if (fromWeek != toWeek || fromWeekyear != toWeekyear)
                    {
                        rangeText += " - " + toWeek.ToString().PadLeft(2, '0') + " " + toWeekyear.ToString();
                    }
                    break;

                case DatePartEnum.Year:
                    rangeText = this.DateFrom.Year.ToString();
                    if (this.DateFrom.Year != this.DateToWithMax.Year)
                    {
                        rangeText += " - " + this.DateToWithMax.Year.ToString();
                    }
                    break;
            }

            // Every state but Day appends the exact dates in the current culture's short date
            // format, e.g. "03 2010 - 05 2010 (01.03.2010 - 31.05.2010)" under de-DE.
            if (_dateState != DatePartEnum.Day)
            {
                rangeText += (" (" + this.DateFrom.ToShortDateString()) + " - " + this.DateToWithMax.ToShortDateString() + ")";
            }

            // Deactivate replaces whatever the switch and the appended dates produced.
            if (_dateState == DatePartEnum.Deactivate)
            {
                rangeText = "(Alle)";
            }


            return new Tuple<string, string>(caption, rangeText);
        }

        /// <summary>
        /// Both interfaces' Enabled members map to the control's own Enabled property.
        /// </summary>
        bool IDateRangePicker.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }

        bool IDateEditor.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }

        #endregion
    }
}
