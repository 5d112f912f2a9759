using System;
using System.Windows.Media;
using Prime.Client.Entities.ResourceScheduling.View;
using Prime.Common;

namespace Prime.Client.Entities.ResourceScheduling.Base
{
    /// <summary>
    /// One day cell of a resource row: the day is View.MinDate + Index, so a field keeps its
    /// column when the range moves. Update reads the time from the row's TimesDict; an edit
    /// writes it back there and tells the row.
    /// </summary>
    public class ResourceFieldBase : NotifyPropertyChangedBase
    {
        private int time;
        private int acceptedTime;
        private bool isSelected;
        private Brush foreground = Brushes.Black;
        private Brush background;
        private Brush borderBrush;

        public ResourceFieldBase(ResourceRecordBase record, int index)
        {
            Record = record;
            Index = index;
        }

        public ResourceRecordBase Record { get; private set; }

        public int Index { get; private set; }

        public DateTime Date { get { return Record.View.MinDate.AddDays(Index); } }

        /// <summary>The time stored for the day (minutes), whatever a derived field shows instead.</summary>
        public int PlannedTime { get { return time; } }

        public virtual int Time
        {
            get { return time; }
            set { SetTime(value); }
        }

        public bool HasTime { get { return time != 0; } }

        /// <summary>True while the time differs from the one loaded or last accepted.</summary>
        public bool IsChanged { get { return time != acceptedTime; } }

        public int AvailableTime { get; protected set; }

        public bool IsAvailableTimeLeft { get; protected set; }

        public bool IsOverbooked { get; protected set; }

        public bool IsHoliday { get; protected set; }

        public bool IsAbsent { get; protected set; }

        public bool IsHalfAbsent { get; protected set; }

        public bool IsEditable { get; protected set; }

        public bool IsWeekend { get { return Date.DayOfWeek == DayOfWeek.Saturday || Date.DayOfWeek == DayOfWeek.Sunday; } }

        public bool IsSelected
        {
            get { return isSelected; }
            set { SetValue(ref isSelected, value, "IsSelected"); }
        }

        public Brush Foreground
        {
            get { return foreground; }
            protected set { SetValue(ref foreground, value, "Foreground"); }
        }

        public Brush Background
        {
            get { return background; }
            protected set { SetValue(ref background, value, "Background"); }
        }

        public Brush BorderBrush
        {
            get { return borderBrush; }
            protected set { SetValue(ref borderBrush, value, "BorderBrush"); }
        }

        public object ToolTip { get { return GetToolTip(); } }

        /// <summary>
        /// Reads the day's time from the row and takes it as the accepted value.
        /// </summary>
        public virtual void Update()
        {
            int value;
            Record.TimesDict.TryGetValue(Date, out value);
            time = value;
            acceptedTime = value;
            IsHoliday = false;
            IsAbsent = false;
            IsHalfAbsent = false;
            var record = Record as ResourceRecord;
            IsEditable = record != null && record.IsEditable;
            RaisePropertyChanged("Time");
        }

        /// <summary>
        /// Stores the time in the field and the row's TimesDict; false when it is unchanged.
        /// </summary>
        protected virtual bool SetTime(int value)
        {
            if (value == time)
                return false;
            int oldValue = time;
            time = value;
            Record.TimesDict[Date] = value;
            RaisePropertyChanged("Time");
            Record.OnTimeFieldChanged(this, oldValue);
            return true;
        }

        public void AcceptChanges()
        {
            acceptedTime = time;
        }

        public virtual object GetToolTip()
        {
            return string.Format("{0:d}: {1}", Date, time / 60);
        }

        public void UpdateBrushes()
        {
            Foreground = GetForeground();
            Background = GetBackground();
            BorderBrush = GetBorder();
        }

        protected virtual Brush GetForeground()
        {
            return HasTime ? Record.View.ViewSettings.HasTimeBrush ?? Brushes.Black : Brushes.Black;
        }

        protected virtual Brush GetBackground()
        {
            var settings = Record.View.ViewSettings;
            if (IsHoliday) return settings.HolidayBrush;
            if (IsAbsent) return settings.FullyAbsentBrush;
            if (IsHalfAbsent) return settings.HalfAbsentBrush;
            if (IsWeekend) return settings.WeekendBrush;
            if (IsSelected) return settings.SelectedBrush;
            return IsEditable ? settings.EditBrush : settings.MainBackgroundBrush;
        }

        /// <summary>Border of a main row's cell.</summary>
        protected virtual Brush GetBorder()
        {
            return Record.View.ViewSettings.XsolidYdottedBrush;
        }

        /// <summary>Border of a detail row's cell: the row's own border brush.</summary>
        protected Brush GetDetailsBorder()
        {
            var record = Record as ResourceRecord;
            return record != null ? record.RowBorderBrush : Brushes.Black;
        }
    }
}
