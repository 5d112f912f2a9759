using System;
using System.Collections.Generic;
using Prime.Client.Entities.ResourceScheduling.Frontend;
using Prime.Client.Entities.ResourceScheduling.View;
using Prime.Common;
using Prime.Common.Collections;

namespace Prime.Client.Entities.ResourceScheduling.Base
{
    /// <summary>
    /// One row of the resource plan: its day values (TimesDict), one field per visible day
    /// (Fields[i] is View.MinDate + i days), the rows below it (Childs) and the column sums.
    /// </summary>
    public abstract class ResourceRecordBase : NotifyPropertyChangedBase
    {
        private int sumTimeRange;
        private int sumToStart;
        private int sumToEnd;
        private int sumFromEnd;
        private int total;
        private int rest;
        private int bookedTime;
        private string hasReservations = string.Empty;

        protected ResourceRecordBase(ResourceView resourceView)
        {
            View = resourceView;
            Fields = new List<ResourceFieldBase>();
            TimesDict = new TimeDictionary();
            // Childs are created before the derived constructor body runs; EmployeeRecord builds
            // its detail rows here from the view settings.
            InitializeChilds();
        }

        public ResourceView View { get; private set; }

        public ResourceRecord Parent { get; protected set; }

        public TimeDictionary TimesDict { get; set; }

        public List<ResourceFieldBase> Fields { get; private set; }

        public ResourceRecordCollection Childs { get; protected set; }

        public abstract ResourceType ResourceType { get; }

        /// <summary>
        /// Sort position among the siblings (see ResourceRecordCollection.PositionComparer).
        /// </summary>
        public virtual int Position { get { return 0; } }

        /// <summary>Planned time inside View.MinDate..View.MaxDate.</summary>
        public int SumTimeRange { get { return sumTimeRange; } set { SetValue(ref sumTimeRange, value, "SumTimeRange"); } }

        /// <summary>Planned time before View.MinDate.</summary>
        public int SumToStart { get { return sumToStart; } set { SetValue(ref sumToStart, value, "SumToStart"); } }

        /// <summary>Planned time up to View.MaxDate.</summary>
        public int SumToEnd { get { return sumToEnd; } set { SetValue(ref sumToEnd, value, "SumToEnd"); } }

        /// <summary>Planned time after View.MaxDate.</summary>
        public int SumFromEnd { get { return sumFromEnd; } set { SetValue(ref sumFromEnd, value, "SumFromEnd"); } }

        public virtual int Total { get { return total; } set { SetTotal(value); } }

        public virtual int Rest { get { return rest; } set { SetRemaining(value); } }

        public int BookedTime { get { return bookedTime; } set { SetValue(ref bookedTime, value, "BookedTime"); } }

        /// <summary>"&gt;" when there is planning after the visible range, else empty.</summary>
        public string HasReservations { get { return hasReservations; } set { SetValue(ref hasReservations, value, "HasReservations"); } }

        public bool HasChilds { get { return Childs != null && Childs.Count > 0; } }

        /// <summary>True when the total really changed.</summary>
        protected bool SetTotal(int value)
        {
            return SetValue(ref total, value, "Total");
        }

        /// <summary>True when the remainder really changed.</summary>
        protected bool SetRemaining(int value)
        {
            return SetValue(ref rest, value, "Rest");
        }

        protected virtual void InitializeChilds()
        {
            Childs = new ResourceRecordCollection();
        }

        protected abstract ResourceFieldBase CreateField(int index);

        /// <summary>
        /// Reloads the rows below for the view's current date range; derived rows then rebuild
        /// their own fields.
        /// </summary>
        public virtual void ApplyDateRange()
        {
            foreach (ResourceRecord child in Childs)
                child.ApplyDateRange();
        }

        /// <summary>
        /// Called by a field whose time was edited: moves the range sum by the difference and
        /// passes it to a summary row above.
        /// </summary>
        public virtual void OnTimeFieldChanged(ResourceFieldBase resourceField, int oldValue)
        {
            int diff = resourceField.PlannedTime - oldValue;
            if (resourceField.Date >= View.MinDate && resourceField.Date <= View.MaxDate)
                SumTimeRange += diff;
            var summary = Parent as ResourceSummaryRecord;
            if (summary != null && this is EmployeeRecordBase)
                summary.ChildTimeChanged(resourceField.Date, diff);
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}", ResourceType, GetType().Name);
        }
    }
}
