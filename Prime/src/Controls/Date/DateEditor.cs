/*
 * Edits one date at a chosen granularity (day, week, month, quarter or year) and exposes the
 * period around it through DateFrom and DateTo. The dateTime field holds the value; every change
 * goes through the DateTime setter, which strips the time, clamps to MinDate..MaxDate and pushes
 * the value into the child editors via ApplyValues. Day mode shows an Infragistics date editor;
 * the other modes show a month, quarter or week combo beside a shared year combo whose item index
 * is the year minus MinDate.Year. Combos, the spin button, mouse wheel, keys and a popup calendar
 * all feed back into the DateTime setter, while the dontRaiseValueChanged flag keeps the child
 * controls' change events from echoing programmatic updates back in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Prime.Common;

namespace Prime.Client.Controls.Date
{
    public class DateEditor : UserControl, IDateEditor
    {
        /// <summary>
        /// Chooses how spinning behaves at the ends of a list: None stops there, Wrap cycles the
        /// index within the focused combo only, and WrapEx moves the whole date by one period so
        /// that stepping past the last month or quarter carries into the next year.
        /// </summary>
        public enum SpinWrapStyle
        {
            None,
            Wrap,
            WrapEx
        }

        /// <summary>
        /// Last non-negative SelectedIndex of each combo, keyed by the combo's Name; it is used to
        /// restore a selection after invalid typed text, Escape, or an arrow key pressed with
        /// nothing selected.
        /// </summary>
        private readonly IDictionary<String, int> lastValues;
        /// <summary>
        /// Supplies the week numbering used for DateFrom, DateTo, ApplyValues and week spinning;
        /// unlike quarterDay it is never replaced after construction.
        /// </summary>
        public readonly WeekDay weekDay;
        /// <summary>
        /// The combo that last raised Enter; the spin button, arrow keys and mouse wheel act on it.
        /// It stays null until a combo has been entered.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor currentComboEditor;
        private DateTime dateTime;
        private DatePartEnum dateType;
        /// <summary>
        /// When true, the selection and value-changed handlers of the child editors return early,
        /// so values written by ApplyValues are not read back as user input. It starts true and is
        /// first cleared by the DateTime setter in the constructor.
        /// </summary>
        private bool dontRaiseValueChanged = true;
        /// <summary>
        /// Name of the combo that last entered edit mode; FocusLastElement looks it up in Controls
        /// by this key.
        /// </summary>
        private String lastFocused;
        private DateTime maxDate;
        private DateTime minDate;
        /// <summary>
        /// Rebuilt by the QuarterStart setter, so quarter numbers and quarter years follow the
        /// configured quarter start.
        /// </summary>
        public QuarterDay quarterDay;
        private DateTime quarterStart;
        private bool showDropDown;
        private bool showSpinButton;
        /// <summary>
        /// Horizontal scale factor, the screen DPI divided by 100; at 96 DPI it is 0.96. It is used
        /// for the year combo width.
        /// </summary>
        private float dx;
        /// <summary>
        /// Vertical scale factor, computed like dx; it sets the spin button height.
        /// </summary>
        private float dy;
        /// <summary>
        /// Starts as WrapEx, but the setter calls ApplySpinWrap only when the value changes.
        /// </summary>
        private SpinWrapStyle spinWrap = SpinWrapStyle.WrapEx;

        public DateEditor()
        {
            InitializeComponent();

            // A Graphics object from the control is the source of the DPI values; if reading them
            // throws, both factors fall back to 1 so layout still works unscaled.
            using (var graphics = this.CreateGraphics())
            {
                try
                {
                    dx = graphics.DpiX / 100;
                    dy = graphics.DpiY / 100;
                }
                catch (Exception)
                {
                    dx = 1;
                    dy = 1;
                }
            }

            // lastValues must exist before the loop below adds an entry for each combo.
            lastValues = new Dictionary<String, int>();
            lastFocused = String.Empty;
            MyCulture = CultureInfo.CurrentCulture;
            quarterStart = new DateTime(1975, 1, 1);
            quarterDay = new QuarterDay(QuarterStart);
            weekDay = new WeekDay(DateTime);
            showDropDown = true;
            showSpinButton = true;

            // Keeps the day editor in edit mode permanently, so its masked text is always editable
            // and spinning can act on it.
            ultraDateTimeEditor.AlwaysInEditMode = true;

            // Only direct child controls are scanned; the designer adds four UltraComboEditor
            // children (month, week, quarter, year), and each gets a lastValues entry starting at
            // 0 and the shared handlers.
            foreach (var control in Controls)
            {
                if (control is Infragistics.Win.UltraWinEditors.UltraComboEditor)
                {
                    var comboEditor = control as Infragistics.Win.UltraWinEditors.UltraComboEditor;
                    lastValues.Add(comboEditor.Name, 0);

                    comboEditor.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    // The combo adds and removes an inner TextBox as it enters and leaves editing;
                    // these handlers attach and detach the mouse-wheel spinning on that TextBox.
                    comboEditor.ControlAdded += UltraComboEditorControlAdded;
                    comboEditor.ControlRemoved += UltraComboEditorControlRemoved;
                    comboEditor.AfterEnterEditMode += FocusReceiver;
                    comboEditor.KeyDown += UltraComboKeyHandler;
                    comboEditor.SelectionChanged += UltraComboEditorSelectionChangedHandler;
                    comboEditor.BeforeExitEditMode += UltraComboBeforeExitEditModeHandler;
                    comboEditor.Enter += OnComboEditorEnter;
                }
            }

            popupCalendarControl.CloseMe += CloseCalender;
            popupCalendarControl.ItemClick += OnPopupCalendarControlItemClick;

            upDownButton.OnDecrement += OnUpDownButtonDecrement;
            upDownButton.OnIncrement += OnUpDownButtonIncrement;

            dropDownButton.MouseUp += OnDropDownButtonMouseUp;

            ultraDateTimeEditor.ValueChanged += OnUltraDateTimeEditorValueChanged;
            ultraDateTimeEditor.AfterCloseUp += UltraDateTimeEditorAfterCloseUp;

            ultraPopupControlContainerCalender.Closed += OnPopupControlContainerCalenderClosed;
            ultraPopupControlContainerCalender.Opened += OnPopupControlContainerCalenderOpened;

            // MinDate is set first while maxDate still holds its default value, so ApplyRange
            // returns early; setting MaxDate then builds the year list 1974..3000 and clamps the
            // still-default dateTime up to 1974-01-01.
            MinDate = new DateTime(1974, 1, 1);
            MaxDate = new DateTime(3000, 2, 1);
            // Only the date part of the current time is kept, because the setter stores
            // value.Date.
            DateTime = System.DateTime.Now;
            DateState = DatePartEnum.Day;
            // DateState's setter skips ApplyDateType when the value is unchanged, so this call
            // makes sure the popup mode, visibility and layout are applied at least once.
            ApplyDateType();
        }

        public event EventHandler ValueChanged;
        public event CancelEventHandler BeforeValueChanged;

        /// <summary>
        /// Start of the period containing DateTime for the current mode: the date itself for Day,
        /// day 1 of the month, the first day of the quarter or week as computed by quarterDay or
        /// weekDay, or 1 January. Assignment throws.
        /// </summary>
        public DateTime DateFrom
        {
            get
            {
                switch (dateType)
                {
                    case DatePartEnum.Day:
                        return DateTime;
                    case DatePartEnum.Month:
                        return new DateTime(DateTime.Year, DateTime.Month, 1);
                    case DatePartEnum.Quarter:
                        return quarterDay.FirstDayinQuater(quarterDay.GetQuarterYear(DateTime),
                                                           quarterDay.GetQuarter(DateTime));
                    case DatePartEnum.Week:
                        return weekDay.FirstDayinWeek(weekDay.GetWeekYear(DateTime),
                                                      weekDay.GetWeek(dateTime));
                    case DatePartEnum.Year:
                        return new DateTime(DateTime.Year, 1, 1);
                }
                return DateTime;
            }
            set { throw new Exception("only possible with daterangeEditor use currentdate"); }
        }

        /// <summary>
        /// Changing the granularity reapplies the popup mode, visibility, selected values and
        /// layout, and raises ValueChanged through ApplyDateType; assigning the current value does
        /// nothing.
        /// </summary>
        public DatePartEnum DateState
        {
            get { return dateType; }
            set
            {
                if (dateType != value)
                {
                    dateType = value;
                    ApplyDateType();
                }
            }
        }

        /// <summary>
        /// Only the date part is compared, so assigning the same day with another time does nothing
        /// and raises no events.
        /// </summary>
        public DateTime DateTime
        {
            get { return dateTime; }
            set
            {
                if (dateTime.Date != value.Date)
                {
                    // A BeforeValueChanged subscriber can veto the change; in that case
                    // ApplyValues rewrites the child editors from the unchanged dateTime, undoing
                    // whatever the user typed or selected.
                    var handler = BeforeValueChanged;

                    if (handler != null)
                    {
                        var args = new CancelEventArgs();
                        handler(this, args);
                        if (args.Cancel)
                        {
                            dontRaiseValueChanged = true;

                            ApplyValues();
                            dontRaiseValueChanged = false;
                            return;
                        }
                    }
                    // The flag is raised before ApplyValues so that the combo and date editor
                    // events fired by the writes below do not re-enter this setter.
                    dontRaiseValueChanged = true;
                    // Out-of-range values are clamped rather than rejected: with MinDate
                    // 1974-01-01, assigning 1970-06-01 stores 1974-01-01.
                    if (value.Date < minDate) 
                    {
                        value = minDate.Date;
                    }
                    if (value.Date > maxDate)
                    {
                        value = maxDate.Date;
                    }
                    dateTime = value.Date;
                    ApplyValues();
                    // ValueChanged is raised even while the flag is still set; the flag only
                    // silences the child controls' handlers, not this event.
                    RaiseValueChangedEvent();
                    dontRaiseValueChanged = false;
                }
            }
        }

        /// <summary>
        /// Last day of the period containing DateTime. For Month with 2024-02-15: 2024-02-01 plus
        /// one month is 2024-03-01, minus 1 ms gives 2024-02-29 23:59:59.999, and .Date yields
        /// 2024-02-29. The Year case skips .Date and returns 23:59:59.999 on 31 December.
        /// Assignment throws.
        /// </summary>
        public DateTime DateTo
        {
            get
            {
                switch (dateType)
                {
                    case DatePartEnum.Day:
                        return DateTime;
                    case DatePartEnum.Month:
                        return new DateTime(DateTime.Year, DateTime.Month, 1)
                            .AddMonths(1).AddMilliseconds(-1).Date;
                    case DatePartEnum.Quarter:
                        return quarterDay.FirstDayinQuater(quarterDay.GetQuarterYear(DateTime),
                                                           quarterDay.GetQuarter(DateTime))
                            .AddMonths(3).AddMilliseconds(-1).Date;
                    case DatePartEnum.Week:
                        return weekDay.FirstDayinWeek(weekDay.GetWeekYear(DateTime),
                                                      weekDay.GetWeek(dateTime))
                            .AddDays(7).AddMilliseconds(-1).Date;
                    case DatePartEnum.Year:
                        return new DateTime(DateTime.Year, 1, 1)
                            .AddYears(1).AddMilliseconds(-1);
                }
                return DateTime;
            }
            set { throw new Exception("only possible with daterangeEditor use currentdate"); }
        }

        /// <summary>
        /// Same as DateTo but capped at MaxDate, for when the period runs past the allowed range;
        /// e.g. Year mode with MaxDate 3000-02-01 returns 3000-02-01 instead of the year's end.
        /// </summary>
        public DateTime DateToWithMax
        {
            get
            {
                var dateto = DateTo;
                if (dateto > MaxDate)
                {
                    return maxDate;
                }
                else
                {
                    return dateto;
                }
            }
            set
            {
                // NOT PERMITED, ONLY READ
            }
        }

        /// <summary>
        /// Only the date part is kept. The combo lists are rebuilt because the year list spans
        /// MinDate.Year..MaxDate.Year, and ApplyRange then pulls dateTime back inside the new
        /// range.
        /// </summary>
        public DateTime MaxDate
        {
            get { return maxDate; }
            set
            {
                if (maxDate.Date != value.Date)
                {
                    maxDate = value.Date;
                    ultraDateTimeEditor.MaxDate = maxDate;
                    InitializeComboBoxes();
                    ApplyRange();
                }
            }
        }

        /// <summary>
        /// Mirrors MaxDate; changing MinDate also shifts every year index, since index 0 is
        /// MinDate.Year.
        /// </summary>
        public DateTime MinDate
        {
            get { return minDate; }
            set
            {
                if (minDate.Date != value.Date)
                {
                    minDate = value.Date;
                    ultraDateTimeEditor.MinDate = minDate;
                    InitializeComboBoxes();
                    ApplyRange();
                }
            }
        }

        /// <summary>
        /// Month names for the month combo are read from this culture only when
        /// InitializeComboBoxes runs, i.e. when MinDate or MaxDate changes; it is also passed to
        /// the popup calendar on each drop-down.
        /// </summary>
        public CultureInfo MyCulture { get; set; }

        /// <summary>
        /// Hidden from the designer and property grid. Setting it rebuilds quarterDay; the quarter
        /// combo is reselected the next time ApplyValues runs.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DateTime QuarterStart
        {
            get { return quarterStart; }
            set
            {
                quarterStart = value;
                quarterDay = new QuarterDay(quarterStart);
            }
        }

        /// <summary>
        /// Toggles the drop-down button and relays out the children, giving its width to the
        /// editors when hidden.
        /// </summary>
        public bool ShowDropDown
        {
            get { return showDropDown; }
            set
            {
                showDropDown = value;
                UpdateControlPositions();
            }
        }

        /// <summary>
        /// Toggles the spin button; UpdateControlPositions reclaims its width when hidden.
        /// </summary>
        public bool ShowSpinButton
        {
            get { return showSpinButton; }
            set
            {
                showSpinButton = value;
                UpdateControlPositions();
            }
        }

        /// <summary>
        /// Wrap and WrapEx only differ for the combos; for the day editor ApplySpinWrap maps both
        /// to wrapping on.
        /// </summary>
        public SpinWrapStyle SpinWrap
        {
            get { return spinWrap; }
            set
            {
                if (value != spinWrap)
                {
                    spinWrap = value;
                    ApplySpinWrap();
                }
            }
        }

        /// <summary>
        /// Exclusive end of the period currently chosen in the child controls, i.e. the start of
        /// the next period: a quarter starting 2024-04-01 gives 2024-07-01.
        /// </summary>
        public DateTime GetSelectedEndDate()
        {
            var date = GetSelectedStartDate();
            switch (dateType)
            {
                case DatePartEnum.Day:
                    return date.AddDays(1);
                case DatePartEnum.Month:
                    return date.AddMonths(1);
                case DatePartEnum.Quarter:
                    return date.AddMonths(3);
                case DatePartEnum.Week:
                    return date.AddDays(7);
                case DatePartEnum.Year:
                    return date.AddYears(1);
            }
            return DateTime;
        }

        /// <summary>
        /// Reads the period start from the visible controls rather than from dateTime, so it
        /// reflects a combo change before DateTime is updated. Example: MinDate.Year 1974, year
        /// index 50 and month index 1 give 2024-02-01.
        /// </summary>
        public DateTime GetSelectedStartDate()
        {
            if (dateType == DatePartEnum.Day) return ultraDateTimeEditor.DateTime.Date;
            var yr = GetSelectedYear();
            switch (dateType)
            {
                case DatePartEnum.Month:
                    return new DateTime(yr, ultraComboEditorMonth.SelectedIndex + 1, 1);
                case DatePartEnum.Quarter:
                    return quarterDay.FirstDayinQuater(yr, ultraComboEditorQuarter.SelectedIndex + 1);
                case DatePartEnum.Week:
                    return weekDay.FirstDayinWeek(yr, ultraComboEditorWeek.SelectedIndex + 1);
                case DatePartEnum.Year:
                    return new DateTime(yr, 1, 1);
            }
            return DateTime;
        }

        /// <summary>
        /// Layout is redone before the base class raises Resize, so Resize subscribers see the
        /// children already placed.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            UpdateControlPositions();
            base.OnResize(e);
        }

        protected void RaiseValueChangedEvent()
        {
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Steps by value without wrapping; a step that would leave the list is ignored entirely.
        /// With 12 months, index 11 plus 1 is 12, so the selection stays on December.
        /// </summary>
        private static void IncrementComboNoWrap(int value, Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditor)
        {
            var newIndex = comboEditor.SelectedIndex + value;
            if (newIndex > comboEditor.Items.Count - 1 || newIndex < 0) return;
            comboEditor.SelectedIndex = newIndex;
        }

        /// <summary>
        /// Steps by value and wraps with a modulo so any step size lands inside the list. With 12
        /// items, index 2 minus 8 is -6; -6 % 12 is -6, 12 + -6 is 6, so index 6. Index 10 plus 8
        /// is 18, and 18 % 12 is 6.
        /// </summary>
        private static void IncrementComboSpinWrap(int value, Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditor)
        {
            var newIndex = comboEditor.SelectedIndex + value;
            if (newIndex > comboEditor.Items.Count - 1 || newIndex < 0)
            {
                if (newIndex < 0)
                    newIndex = (comboEditor.Items.Count + newIndex % comboEditor.Items.Count) % comboEditor.Items.Count;
                else
                    newIndex = newIndex % comboEditor.Items.Count;
            }            
            comboEditor.SelectedIndex = newIndex;
        }


        /// <summary>
        /// The Day case falls to Month mode for the popup, which is never shown in Day mode because
        /// DropDown opens the date editor's own calendar instead.
        /// </summary>
        private void ApplyDateType()
        {
            switch (dateType)
            {
                case DatePartEnum.Year:
                    popupCalendarControl.CalendarMode = CalendarControl.Mode.Year;
                    break;
                case DatePartEnum.Quarter:
                    popupCalendarControl.CalendarMode = CalendarControl.Mode.Quarter;
                    break;
                case DatePartEnum.Week:
                    popupCalendarControl.CalendarMode = CalendarControl.Mode.Week;
                    break;
                case DatePartEnum.Month:
                default:
                    popupCalendarControl.CalendarMode = CalendarControl.Mode.Month;
                    break;
            }

            // The drop-down button is forced visible here, but OnResize below runs
            // UpdateControlPositions, which sets it back to showDropDown.
            dropDownButton.Visible = true;
            upDownButton.Visible = showSpinButton;

            ultraDateTimeEditor.Visible = dateType == DatePartEnum.Day;
            ultraComboEditorMonth.Visible = dateType == DatePartEnum.Month;
            ultraComboEditorQuarter.Visible = dateType == DatePartEnum.Quarter;
            ultraComboEditorWeek.Visible = dateType == DatePartEnum.Week;
            // The year combo is shown for every mode except Day, paired with the month, quarter or
            // week combo or alone in Year mode.
            ultraComboEditorYear.Visible = dateType != DatePartEnum.Day;

            dontRaiseValueChanged = true;

            ApplyValues();
            dontRaiseValueChanged = false;

            // Layout depends on the mode (the year combo is full width only in Year mode), so it
            // is recomputed; ValueChanged follows because DateFrom and DateTo now mean a different
            // period.
            OnResize(EventArgs.Empty);
            RaiseValueChangedEvent();
        }

        private void ApplySpinWrap()
        {
            if (spinWrap == SpinWrapStyle.None)
            {
                ultraDateTimeEditor.SpinWrap = false;
            }
            else
            {
                ultraDateTimeEditor.SpinWrap = true;
            }
        }

        /// <summary>
        /// Clamps dateTime after MinDate or MaxDate changes, raising ValueChanged only if the clamp
        /// moved it.
        /// </summary>
        private void ApplyRange()
        {
            // While MaxDate is still below MinDate during construction, the year list is empty.
            if (minDate > maxDate) return;
            // The previous flag value is restored in finally rather than cleared, because this
            // runs during construction while the flag is still meant to stay set.
            var previous = dontRaiseValueChanged;
            var oldDate = dateTime;
            dontRaiseValueChanged = true;
            try
            {
                if (dateTime < minDate) dateTime = minDate;
                if (dateTime > maxDate) dateTime = maxDate;
                ApplyValues();
                if (dateTime != oldDate) RaiseValueChangedEvent();
            }
            finally
            {
                dontRaiseValueChanged = previous;
            }
        }

        /// <summary>
        /// Pushes dateTime into every child editor for the current mode. The day editor is always
        /// updated so it is already correct when the mode switches to Day. Year indexes are offsets
        /// from MinDate.Year: 2024 with MinDate 1974 is index 50.
        /// </summary>
        private void ApplyValues()
        {
            ultraDateTimeEditor.Value = dateTime;
            switch (dateType)
            {
                case DatePartEnum.Month:
                    ultraComboEditorMonth.SelectedIndex = dateTime.Month - 1;
                    ultraComboEditorYear.SelectedIndex = dateTime.Year - MinDate.Year;
                    break;
                case DatePartEnum.Year:
                    ultraComboEditorYear.SelectedIndex = dateTime.Year - MinDate.Year;
                    break;
                case DatePartEnum.Quarter:
                    ultraComboEditorQuarter.SelectedIndex = quarterDay.GetQuarter(dateTime) - 1;
                    // The quarter's own year is used, which depends on QuarterStart and can differ
                    // from the calendar year.
                    ultraComboEditorYear.SelectedIndex = quarterDay.GetQuarterYear(dateTime) - MinDate.Year;
                    break;
                case DatePartEnum.Week:
                    var curWeek = weekDay.GetWeek(dateTime);
                    var curWeekYear = weekDay.GetWeekYear(dateTime);

                    // The week list is resized to 52 or 53 entries for the week-year before
                    // selecting, so week 53 has an item at index 52 to select and short years
                    // offer no week 53.
                    int weeksPerYear = weekDay.GetWeeksPerYear(curWeekYear);

                    if (weeksPerYear < 53 && ultraComboEditorWeek.Items.Count == 53)
                    {
                        // RemoveAt(52) removes the item 53, the last of 53 items.
                        ultraComboEditorWeek.Items.RemoveAt(52);
                    }
                    else if(weeksPerYear >= 53 && ultraComboEditorWeek.Items.Count == 52)
                    {
                        ultraComboEditorWeek.Items.Add(53);
                    }
                  
                    // Year is selected before the week; the selection events both fire under the
                    // suppression flag set by the callers.
                    ultraComboEditorYear.SelectedIndex = curWeekYear - MinDate.Year;
                    ultraComboEditorWeek.SelectedIndex = curWeek - 1;
                    break;
            }
        }

        /// <summary>
        /// Day mode opens the date editor's own calendar; other modes initialise the popup calendar
        /// with the current period start, culture, quarter start and range, then show it just below
        /// the control.
        /// </summary>
        private void DropDown()
        {
            if (DateState == DatePartEnum.Day)
            {
                ultraDateTimeEditor.DropDown();
            }
            else
            {
                popupCalendarControl.Init(DateFrom, MyCulture, QuarterStart, MinDate, MaxDate);
                popupCalendarControl.Visible = true;
                // The popup's right edge is aligned with the drop-down button's left edge when
                // that button is shown, otherwise with the control's right edge; the point is in
                // control coordinates and converted to screen coordinates for Show.
                var point = showDropDown ? new Point(dropDownButton.Left - popupCalendarControl.Width, Height) : new Point(Width - popupCalendarControl.Width, Height);
                point = PointToScreen(point);
                ultraPopupControlContainerCalender.Show(this, point);
            }
        }


        /// <summary>
        /// Puts focus back on an editor when the active child is not one of the combos or the date
        /// editor, e.g. after the popup closes or the spin button was clicked. The remembered combo
        /// is preferred if it is still visible and focusable; otherwise the editor for the current
        /// mode gets focus.
        /// </summary>
        private void FocusLastElement()
        {
            if (ActiveControl == null
                || ActiveControl.Parent == null
                || (!(ActiveControl is Infragistics.Win.UltraWinEditors.UltraComboEditor)
                && !(ActiveControl is Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)))
            {
                if (Controls.ContainsKey(lastFocused) && Controls[lastFocused].Visible && Controls[lastFocused].CanFocus)
                {
                    Controls[lastFocused].Focus();
                }
                else
                {
                    switch (DateState)
                    {
                        case DatePartEnum.Day:
                            ultraDateTimeEditor.Focus();
                            break;
                        case DatePartEnum.Month:
                            ultraComboEditorMonth.Focus();
                            break;
                        case DatePartEnum.Week:
                            ultraComboEditorWeek.Focus();
                            break;
                        case DatePartEnum.Quarter:
                            ultraComboEditorQuarter.Focus();
                            break;
                        case DatePartEnum.Year:
                            ultraComboEditorYear.Focus();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when a combo enters edit mode; selecting all text lets the next keystroke replace
        /// the value, and the combo's Name is remembered for FocusLastElement.
        /// </summary>
        private void FocusReceiver(object sender, EventArgs e)
        {
            try
            {
                if (sender != null && sender is Infragistics.Win.UltraWinEditors.UltraComboEditor)
                {
                    ((Infragistics.Win.UltraWinEditors.UltraComboEditor) sender).Select();
                    ((Infragistics.Win.UltraWinEditors.UltraComboEditor) sender).SelectAll();
                    lastFocused = ((Infragistics.Win.UltraWinEditors.UltraComboEditor) sender).Name;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Inverse of the index mapping in ApplyValues: index 50 with MinDate.Year 1974 gives 2024.
        /// </summary>
        private int GetSelectedYear()
        {
            return ultraComboEditorYear.SelectedIndex + MinDate.Year;
        }

        /// <summary>
        /// Routes a step of value (±1 for spins, arrows and the wheel, ±8 for page keys) to the
        /// wrap style in force; None and any unknown value use the non-wrapping step.
        /// </summary>
        private void IncrementCurrentCombo(int value)
        {
            switch (SpinWrap)
            {
                case SpinWrapStyle.Wrap:
                    IncrementCurrentComboSpinWrap(value);
                    break;
                case SpinWrapStyle.WrapEx:
                    IncrementCurrentComboSpinWrapEx(value);
                    break;
                case SpinWrapStyle.None:
                default:
                    IncrementCurrentComboNoWrap(value);
                    break;
            }
        }

        /// <summary>
        /// With no combo entered yet there is nothing to step, so the call is a no-op.
        /// </summary>
        private void IncrementCurrentComboNoWrap(int value)
        {
            if (currentComboEditor == null) return;
            IncrementComboNoWrap(value, currentComboEditor);
        }

        private void IncrementCurrentComboSpinWrap(int value)
        {
            if (currentComboEditor == null) return;
            IncrementComboSpinWrap(value, currentComboEditor);
        }

        /// <summary>
        /// Moves dateTime by whole periods through the DateTime setter instead of changing a combo
        /// index, so rollover and clamping are handled there. On the year combo in Week mode the
        /// week number is kept and only the week-year moves; otherwise whole years are added. If no
        /// combo has been entered yet, the step for the current mode applies.
        /// </summary>
        private void IncrementCurrentComboSpinWrapEx(int value)
        {
            if (currentComboEditor == ultraComboEditorYear)
            {
                if (DateState == DatePartEnum.Week)
                {
                    var week = weekDay.GetWeek(dateTime);
                    var year = weekDay.GetWeekYear(dateTime);
                    DateTime = weekDay.FirstDayinWeek(year + value, week);
                }
                else
                {
                    DateTime = DateTime.AddYears(value);
                }
                return;
            }

            switch (DateState)
            {
                case DatePartEnum.Quarter:
                    DateTime = DateTime.AddMonths(value * 3);
                    break;
                case DatePartEnum.Month:
                    // Example in Month mode: 2024-12-10 plus 1 becomes 2025-01-10, so both the
                    // month and year combos change.
                    DateTime = DateTime.AddMonths(value);
                    break;
                case DatePartEnum.Week:
                    DateTime = DateTime.AddDays(value * 7);
                    break;
            }
        }

        /// <summary>
        /// Day-mode spinning is handed to the date editor's own masked-edit actions; the resulting
        /// edit reaches dateTime through OnUltraDateTimeEditorValueChanged.
        /// </summary>
        private void IncrementDateTimeEditor(bool increment)
        {
            if (increment)
            {
                ultraDateTimeEditor.PerformAction(Infragistics.Win.UltraWinMaskedEdit.MaskedEditAction.NextDateTimeItem, false, false);
            }
            else
            {
                ultraDateTimeEditor.PerformAction(Infragistics.Win.UltraWinMaskedEdit.MaskedEditAction.PreviousDateTimeItem, false, false);
            }
        }

        /// <summary>
        /// Rebuilds every list from scratch. MonthNames has 13 entries, so only the first 12 are
        /// taken; the week list starts with all 53 weeks and ApplyValues trims it per year. The
        /// year list is MinDate.Year..MaxDate.Year inclusive, 1027 items for 1974..3000.
        /// </summary>
        private void InitializeComboBoxes()
        {
            ultraComboEditorMonth.Items.Clear();
            for (var i = 0; i < 12; i++)
                ultraComboEditorMonth.Items.Add(MyCulture.DateTimeFormat.MonthNames[i]);

            ultraComboEditorWeek.Items.Clear();
            for (var i = 1; i < 54; i++)
                ultraComboEditorWeek.Items.Add(i);

            ultraComboEditorQuarter.Items.Clear();
            for (var i = 1; i < 5; i++)
                ultraComboEditorQuarter.Items.Add(i);

            ultraComboEditorYear.Items.Clear();
            for (var year = MinDate.Year; year < MaxDate.Year + 1; year++)
                ultraComboEditorYear.Items.Add(year);
        }

        /// <summary>
        /// Records which combo the spin button, keys and mouse wheel should act on.
        /// </summary>
        private void OnComboEditorEnter(object sender, EventArgs e)
        {
            currentComboEditor = sender as Infragistics.Win.UltraWinEditors.UltraComboEditor;
        }

        private void OnDropDownButtonMouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DropDown();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The DateTime setter snaps and clamps the picked date; the popup is closed afterwards,
        /// which triggers the Closed handler that restores focus.
        /// </summary>
        private void OnPopupCalendarControlItemClick(object sender, EventArgs e)
        {
            try
            {
                DateTime = popupCalendarControl.Date;
                ultraPopupControlContainerCalender.Close();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void OnPopupControlContainerCalenderClosed(object sender, EventArgs e)
        {
            try
            {
                FocusLastElement();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Focus moves into the popup so keyboard navigation works there immediately.
        /// </summary>
        private void OnPopupControlContainerCalenderOpened(object sender, EventArgs e)
        {
            popupCalendarControl.Focus();
            popupCalendarControl.SetFocusToCurrentItem();
        }

        /// <summary>
        /// Commits the date after the built-in calendar closes, since
        /// OnUltraDateTimeEditorValueChanged ignores changes while it is dropped down.
        /// </summary>
        private void UltraDateTimeEditorAfterCloseUp(object sender, EventArgs e)
        {
            DateTime = ultraDateTimeEditor.DateTime.Date;
        }

        /// <summary>
        /// Typed or spun day-editor changes reach DateTime only when not written programmatically,
        /// not while the calendar is open (AfterCloseUp handles that), and not while the mask text
        /// still holds a prompt character, i.e. the date is only partly typed.
        /// </summary>
        private void OnUltraDateTimeEditorValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (dontRaiseValueChanged) return;
                if (ultraDateTimeEditor.Editor.IsDroppedDown) return;
                if (ultraDateTimeEditor.Editor.CurrentEditText.LastIndexOf(ultraDateTimeEditor.PromptChar) >= 0) return;
                DateTime = ultraDateTimeEditor.DateTime.Date;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Focus is restored first so that the combo to step is the one the user last worked in;
        /// Day mode steps the date editor instead.
        /// </summary>
        private void OnUpDownButtonDecrement(object sender, EventArgs e)
        {
            try
            {
                FocusLastElement();
                if (DateState == DatePartEnum.Day)
                {
                    IncrementDateTimeEditor(false);
                }
                else
                {
                    IncrementCurrentCombo(-1);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Handler for the popup calendar's CloseMe request.
        /// </summary>
        private void CloseCalender()
        {
            try
            {
                ultraPopupControlContainerCalender.Close();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        /// <summary>
        /// Same flow as the decrement handler with a step of +1.
        /// </summary>
        private void OnUpDownButtonIncrement(object sender, EventArgs e)
        {
            try
            {
                FocusLastElement();
                if (DateState == DatePartEnum.Day)
                {
                    IncrementDateTimeEditor(true);
                }
                else
                {
                    IncrementCurrentCombo(1);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Handles text that matches no list item when leaving a combo. Non-numeric text restores
        /// the last selection. For the year combo, values below MinDate.Year select the first year
        /// and values above MaxDate.Year the last. Other combos accept a 1-based number, so typing
        /// 3 in the month combo selects March; anything else restores the last selection and keeps
        /// the combo in edit mode.
        /// </summary>
        private void UltraComboBeforeExitEditModeHandler(object sender, Infragistics.Win.BeforeExitEditModeEventArgs e)
        {
            try
            {
                var comboEditor = sender as Infragistics.Win.UltraWinEditors.UltraComboEditor;
                if (comboEditor == null) return;

                if (comboEditor.SelectedItem != null) return;
                int val;

                if (!int.TryParse(comboEditor.Text, out val))
                {
                    comboEditor.SelectedIndex = lastValues[comboEditor.Name];
                    return;
                }

                // The year combo is recognised by its designer Name, so renaming that control
                // changes which branch runs here.
                if (comboEditor.Name == "ultraComboEditorYear")
                {
                    if (val < minDate.Year)
                    {
                        comboEditor.SelectedIndex = 0;
                    }
                    else if (val > maxDate.Year)
                    {
                        comboEditor.SelectedIndex = comboEditor.Items.Count - 1;
                    }
                    else
                    {
                        comboEditor.SelectedIndex = lastValues[comboEditor.Name];
                        e.Cancel = true;
                    }
                }
                else
                {
                    // Example: typing 53 into the week combo when it holds 52 items is rejected
                    // and the previous week is restored.
                    if (val >= 1 && val <= comboEditor.Items.Count)
                    {
                        comboEditor.SelectedIndex = val - 1;
                    }
                    else
                    {
                        comboEditor.SelectedIndex = lastValues[comboEditor.Name];
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Each inner TextBox gets the wheel handler so scrolling over the text steps the value.
        /// </summary>
        private void UltraComboEditorControlAdded(object sender, ControlEventArgs e)
        {
            try
            {
                var textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.MouseWheel += UltraComboEditorMouseWheel;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Detaching on removal keeps a TextBox that is added again from carrying the handler
        /// twice.
        /// </summary>
        private void UltraComboEditorControlRemoved(object sender, ControlEventArgs e)
        {
            try
            {
                var textBox = e.Control as TextBox;
                if (textBox != null)
                {
                    textBox.MouseWheel -= UltraComboEditorMouseWheel;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// One step per wheel event regardless of Delta's size; marking the event handled stops the
        /// combo's default wheel handling.
        /// </summary>
        private void UltraComboEditorMouseWheel(object sender, MouseEventArgs e)
        {
            var handledMouseEventArgs = e as HandledMouseEventArgs;
            if (handledMouseEventArgs != null)
            {
                var value = e.Delta > 0 ? 1 : -1;
                IncrementCurrentCombo(value);
                handledMouseEventArgs.Handled = true;
            }
        }

        /// <summary>
        /// Records every non-negative selection in lastValues, even during programmatic updates,
        /// then for user changes moves DateTime to the start of the newly selected period unless it
        /// already lies inside it. Example: in Month mode with 2024-03-17, selecting April gives
        /// the range 2024-04-01 to 2024-05-01, so DateTime becomes 2024-04-01; reselecting March
        /// keeps the 17th.
        /// </summary>
        private void UltraComboEditorSelectionChangedHandler(object sender, EventArgs e)
        {
            try
            {
                var comboEditor = sender as Infragistics.Win.UltraWinEditors.UltraComboEditor;
                if (comboEditor != null)
                {
                    if (comboEditor.SelectedIndex >= 0)
                        lastValues[comboEditor.Name] = comboEditor.SelectedIndex;
                }
                else
                {
                    return;
                }

                if (dontRaiseValueChanged) return;

                // The flag guards against re-entry while the setter's ApplyValues rewrites the
                // combos; the DateTime setter clears it itself, and finally clears it again if the
                // setter throws.
                dontRaiseValueChanged = true;
                try
                {
                    var dtmFrom = GetSelectedStartDate();
                    var dtmTo = GetSelectedEndDate();

                    if (DateTime < dtmFrom || DateTime >= dtmTo)
                    {
                        DateTime = dtmFrom;
                    }
                }
                finally
                {
                    dontRaiseValueChanged = false;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Keyboard handling for the combos: Alt+Down opens the popup, and unmodified keys only act
        /// while the combo's own list is closed, so arrow keys step the value rather than the list.
        /// Down steps by -1 and Up by +1, or restore the last selection when nothing is selected;
        /// page keys step by 8 and Escape restores the last selection.
        /// </summary>
        private void UltraComboKeyHandler(object sender, KeyEventArgs e)
        {
            try
            {
                var comboEditor = sender as Infragistics.Win.UltraWinEditors.UltraComboEditor;
                if (comboEditor == null) return;

                if (e.Alt && e.KeyCode == Keys.Down)
                {
                    DropDown();
                    e.Handled = true;
                    return;
                }

                if (e.Modifiers == Keys.None  && !comboEditor.DroppedDown)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Down:
                            if (comboEditor.SelectedIndex > -1)
                            {
                                IncrementCurrentCombo(-1);
                            }
                            else
                            {
                                comboEditor.SelectedIndex = lastValues[comboEditor.Name];
                            }
                            e.Handled = true;
                            break;
                        case Keys.Up:
                            if (comboEditor.SelectedIndex > -1)
                            {
                                IncrementCurrentCombo(1);
                                e.Handled = true;
                            }
                            else
                            {
                                comboEditor.SelectedIndex = lastValues[comboEditor.Name];
                            }
                            e.Handled = true;
                            break;
                        case Keys.PageUp:
                            IncrementCurrentCombo(8);
                            e.Handled = true;
                            break;
                        case Keys.PageDown:
                            IncrementCurrentCombo(-8);
                            e.Handled = true;
                            break;
                        case Keys.Escape:
                            comboEditor.SelectedIndex = lastValues[comboEditor.Name];
                            e.Handled = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Lays the children out from the right: the drop-down button takes the right edge, the
        /// spin button sits to its left, and the remaining width goes to the editors. With Width
        /// 135 and 17-pixel buttons the editors get 101 pixels; at 96 DPI the year combo is
        /// (int)(36.4 * 0.96) = 34 wide at x 66, leaving 67 for the month, quarter or week combo.
        /// </summary>
        private void UpdateControlPositions()
        {
            try
            {
                var controlWidth = Width;
                dropDownButton.Visible = showDropDown;
                if (showDropDown)
                {
                    dropDownButton.Top = -1;
                    dropDownButton.Height = 22;
                    dropDownButton.Left = controlWidth - dropDownButton.Width;
                    controlWidth = dropDownButton.Left;
                }

                upDownButton.Visible = showSpinButton;
                if (showSpinButton)
                {
                    upDownButton.Top = -1;
                    // The spin button height scales with vertical DPI: 21.84 * 0.96 gives 20 at 96
                    // DPI.
                    upDownButton.Height = (int)(21.84 * dy);
                    upDownButton.Left = controlWidth - upDownButton.Width;
                    controlWidth = upDownButton.Left;
                }

                int left = 0;
                int readOnlyControlWidth = controlWidth;

                ultraDateTimeEditor.Visible = DateState == DatePartEnum.Day;
                ultraDateTimeEditor.Left = left;
                ultraDateTimeEditor.Width = readOnlyControlWidth;


                ultraComboEditorYear.Visible = DateState != DatePartEnum.Day;

                if (DateState == DatePartEnum.Year)
                {
                    ultraComboEditorYear.Left = left;
                    ultraComboEditorYear.Width = readOnlyControlWidth;
                }
                else
                {
                    double yearWidth = 36.4 * dx;
                    ultraComboEditorYear.Left = (int)(controlWidth - yearWidth);
                    ultraComboEditorYear.Width = (int)(yearWidth);
                    readOnlyControlWidth -= (int)(yearWidth);
                }
                // When the year combo is the narrow side field its drop-down list is 12 pixels
                // wider than the box.
                ultraComboEditorYear.DropDownListWidth = ultraComboEditorYear.Width + (DateState == DatePartEnum.Year ? 0 : 12);

                ultraComboEditorMonth.Visible = DateState == DatePartEnum.Month;
                ultraComboEditorMonth.Width = readOnlyControlWidth;
                ultraComboEditorMonth.Left = left;

                ultraComboEditorQuarter.Visible = DateState == DatePartEnum.Quarter;
                ultraComboEditorQuarter.Width = readOnlyControlWidth;
                ultraComboEditorQuarter.Left = left;

                ultraComboEditorWeek.Visible = DateState == DatePartEnum.Week;
                ultraComboEditorWeek.Width = readOnlyControlWidth;
                ultraComboEditorWeek.Left = left;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraDateTimeEditor = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraComboEditorMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorQuarter = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorWeek = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dropDownButton = new Prime.Client.Controls.Basic.DropDownButton();
            this.upDownButton = new Prime.Client.Controls.Basic.UpDownButton();
            this.ultraPopupControlContainerCalender = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.popupCalendarControl = new Prime.Client.Controls.Date.CalendarControl();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorQuarter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorYear)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDateTimeEditor
            // 
            appearance.BorderColor = System.Drawing.Color.Transparent;
            appearance.BorderColor2 = System.Drawing.Color.Transparent;
            appearance.TextHAlignAsString = "Right";
            appearance.TextVAlignAsString = "Middle";
            this.ultraDateTimeEditor.Appearance = appearance;
            this.ultraDateTimeEditor.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraDateTimeEditor.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraDateTimeEditor.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ultraDateTimeEditor.Location = new System.Drawing.Point(0, 1);
            this.ultraDateTimeEditor.Margin = new System.Windows.Forms.Padding(0);
            this.ultraDateTimeEditor.MaskInput = Prime.Client.Properties.ResourceProjectTaskGanttPrintPreview.PrintPreview_Tool_Margin_Width_AccessibleDescription;
            this.ultraDateTimeEditor.Name = "ultraDateTimeEditor";
            this.ultraDateTimeEditor.Size = new System.Drawing.Size(100, 18);
            this.ultraDateTimeEditor.TabIndex = 2;
            this.ultraDateTimeEditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDateTimeEditor.Visible = false;
            // 
            // ultraComboEditorMonth
            // 
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.BorderColor2 = System.Drawing.Color.Transparent;
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraComboEditorMonth.Appearance = appearance3;
            this.ultraComboEditorMonth.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorMonth.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraComboEditorMonth.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraComboEditorMonth.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ultraComboEditorMonth.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.ultraComboEditorMonth.LimitToList = true;
            this.ultraComboEditorMonth.Location = new System.Drawing.Point(0, 1);
            this.ultraComboEditorMonth.Margin = new System.Windows.Forms.Padding(0);
            this.ultraComboEditorMonth.MaxDropDownItems = 12;
            this.ultraComboEditorMonth.Name = "ultraComboEditorMonth";
            this.ultraComboEditorMonth.Size = new System.Drawing.Size(68, 18);
            this.ultraComboEditorMonth.TabIndex = 4;
            this.ultraComboEditorMonth.Visible = false;
            // 
            // ultraComboEditorQuarter
            // 
            appearance9.BorderColor = System.Drawing.Color.Transparent;
            appearance9.BorderColor2 = System.Drawing.Color.Transparent;
            appearance9.TextHAlignAsString = "Right";
            appearance9.TextVAlignAsString = "Middle";
            this.ultraComboEditorQuarter.Appearance = appearance9;
            this.ultraComboEditorQuarter.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorQuarter.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraComboEditorQuarter.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraComboEditorQuarter.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ultraComboEditorQuarter.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.ultraComboEditorQuarter.LimitToList = true;
            this.ultraComboEditorQuarter.Location = new System.Drawing.Point(0, 1);
            this.ultraComboEditorQuarter.Margin = new System.Windows.Forms.Padding(0);
            this.ultraComboEditorQuarter.MaxDropDownItems = 4;
            this.ultraComboEditorQuarter.Name = "ultraComboEditorQuarter";
            this.ultraComboEditorQuarter.Size = new System.Drawing.Size(96, 18);
            this.ultraComboEditorQuarter.TabIndex = 5;
            this.ultraComboEditorQuarter.Visible = false;
            // 
            // ultraComboEditorWeek
            // 
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor2 = System.Drawing.Color.Transparent;
            appearance4.TextHAlignAsString = "Right";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraComboEditorWeek.Appearance = appearance4;
            this.ultraComboEditorWeek.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorWeek.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraComboEditorWeek.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraComboEditorWeek.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ultraComboEditorWeek.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.ultraComboEditorWeek.LimitToList = true;
            this.ultraComboEditorWeek.Location = new System.Drawing.Point(0, 1);
            this.ultraComboEditorWeek.Margin = new System.Windows.Forms.Padding(0);
            this.ultraComboEditorWeek.Name = "ultraComboEditorWeek";
            this.ultraComboEditorWeek.Size = new System.Drawing.Size(99, 18);
            this.ultraComboEditorWeek.TabIndex = 3;
            this.ultraComboEditorWeek.Visible = false;
            // 
            // ultraComboEditorYear
            // 
            this.ultraComboEditorYear.Appearance = appearance3;
            this.ultraComboEditorYear.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ultraComboEditorYear.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraComboEditorYear.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraComboEditorYear.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ultraComboEditorYear.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.ultraComboEditorYear.LimitToList = true;
            this.ultraComboEditorYear.Location = new System.Drawing.Point(0, 1);
            this.ultraComboEditorYear.Margin = new System.Windows.Forms.Padding(0);
            this.ultraComboEditorYear.Name = "ultraComboEditorYear";
            this.ultraComboEditorYear.Size = new System.Drawing.Size(57, 18);
            this.ultraComboEditorYear.TabIndex = 6;
            this.ultraComboEditorYear.Visible = false;
            // 
            // dropDownButton
            // 
            this.dropDownButton.Location = new System.Drawing.Point(118, 1);
            this.dropDownButton.Name = "dropDownButton";
            this.dropDownButton.Size = new System.Drawing.Size(17, 18);
            this.dropDownButton.TabIndex = 1;
            this.dropDownButton.TabStop = false;
            // 
            // upDownButton
            // 
            this.upDownButton.Location = new System.Drawing.Point(100, 1);
            this.upDownButton.Name = "upDownButton";
            this.upDownButton.Size = new System.Drawing.Size(17, 18);
            this.upDownButton.TabIndex = 0;
            this.upDownButton.TabStop = false;
            //
            // ultraPopupControlContainerCalender
            //
            this.ultraPopupControlContainerCalender.PopupControl = this.popupCalendarControl;
            // 
            // popupCalendarControl
            // 
            this.popupCalendarControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.popupCalendarControl.CalendarMode = Prime.Client.Controls.Date.CalendarControl.Mode.Month;
            this.popupCalendarControl.Date = new System.DateTime(2010, 5, 1, 0, 0, 0, 0);
            this.popupCalendarControl.Location = new System.Drawing.Point(118, 84);
            this.popupCalendarControl.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.popupCalendarControl.MinDate = new System.DateTime(((long)(0)));
            this.popupCalendarControl.Name = "popupCalendarControl";
            this.popupCalendarControl.QuarterBaseDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.popupCalendarControl.Size = new System.Drawing.Size(168, 161);
            this.popupCalendarControl.TabIndex = 7;
            this.popupCalendarControl.Visible = false;
            // 
            // DateEditor
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.popupCalendarControl);
            this.Controls.Add(this.dropDownButton);
            this.Controls.Add(this.upDownButton);
            this.Controls.Add(this.ultraComboEditorMonth);
            this.Controls.Add(this.ultraComboEditorWeek);
            this.Controls.Add(this.ultraComboEditorQuarter);
            this.Controls.Add(this.ultraComboEditorYear);
            this.Controls.Add(this.ultraDateTimeEditor);
            this.Name = "DateEditor";
            this.Size = new System.Drawing.Size(135, 21);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorQuarter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The calendar hosted by ultraPopupControlContainerCalender; it is initialised afresh on
        /// each DropDown call.
        /// </summary>
        private CalendarControl popupCalendarControl;
        private Prime.Client.Controls.Basic.UpDownButton upDownButton;
        private Prime.Client.Controls.Basic.DropDownButton dropDownButton;
        private Infragistics.Win.Misc.UltraPopupControlContainer ultraPopupControlContainerCalender;
        /// <summary>
        /// Shared by the Month, Quarter, Week and Year modes; item index 0 is always MinDate.Year.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorYear;

        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorWeek;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorQuarter;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorMonth;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor;


        #endregion

        #region IDateEditor Members

        /// <summary>
        /// Explicit IDateEditor member that forwards to the control's own Enabled property.
        /// </summary>
        bool IDateEditor.Enabled
        {
            get => Enabled;
            set => Enabled = value;
        }

        #endregion
    }
}
