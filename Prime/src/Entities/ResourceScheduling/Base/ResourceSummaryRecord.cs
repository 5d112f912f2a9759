using System;
using Prime.Client.Entities.ResourceScheduling.View;

namespace Prime.Client.Entities.ResourceScheduling.Base
{
    /// <summary>
    /// Grouping row (branch, department, company division): each day shows the planned time of
    /// the employee rows below it, and the total and remainder columns add up theirs.
    /// </summary>
    public abstract class ResourceSummaryRecord : ResourceRecord
    {
        protected ResourceSummaryRecord(ResourceView resourceView, ResourceRecord parent)
            : base(resourceView, parent, null)
        {
        }

        /// <summary>
        /// Planned time of the employees below on that day, through nested summary rows.
        /// </summary>
        public int GetChildTime(DateTime date)
        {
            int sum = 0;
            foreach (ResourceRecord child in Childs)
            {
                var summary = child as ResourceSummaryRecord;
                if (summary != null)
                    sum += summary.GetChildTime(date);
                else if (child is EmployeeRecordBase)
                    sum += child.TimesDict[date];
            }
            return sum;
        }

        /// <summary>
        /// Rebuilds the day values of the visible range from the rows below, then sums them.
        /// </summary>
        public override void RecalcValues()
        {
            foreach (ResourceRecord child in Childs)
                child.RecalcValues();
            for (var date = View.MinDate; date <= View.MaxDate; date = date.AddDays(1))
                TimesDict[date] = GetChildTime(date);
            int total = 0, rest = 0;
            foreach (ResourceRecord child in Childs)
            {
                total += child.Total;
                rest += child.Rest;
            }
            SetTotal(total);
            SetRemaining(rest);
            base.RecalcValues();
        }

        /// <summary>An employee below changed a day by diff minutes.</summary>
        public void ChildTimeChanged(DateTime date, int diff)
        {
            TimesDict[date] += diff;
            if (date >= View.MinDate && date <= View.MaxDate)
            {
                SumTimeRange += diff;
                var index = View.GetFieldIndex(date);
                if (index < Fields.Count)
                    ((ResourceSummaryField)Fields[index]).Refresh();
            }
            var parent = Parent as ResourceSummaryRecord;
            if (parent != null)
                parent.ChildTimeChanged(date, diff);
        }

        public void ChildTotalChanged(int oldValue, int newValue)
        {
            SetTotal(Total + newValue - oldValue);
            var parent = Parent as ResourceSummaryRecord;
            if (parent != null)
                parent.ChildTotalChanged(oldValue, newValue);
        }

        public void ChildRestChanged(int oldValue, int newValue)
        {
            SetRemaining(Rest + newValue - oldValue);
            var parent = Parent as ResourceSummaryRecord;
            if (parent != null)
                parent.ChildRestChanged(oldValue, newValue);
        }
    }

    /// <summary>
    /// Day cell of a grouping row: read-only, shows the sum of the employees below.
    /// </summary>
    public class ResourceSummaryField : ResourceFieldBase
    {
        private readonly ResourceSummaryRecord summaryRecord;

        public ResourceSummaryField(ResourceSummaryRecord record, int index)
            : base(record, index)
        {
            summaryRecord = record;
        }

        public override int Time
        {
            get { return summaryRecord.GetChildTime(Date); }
            set { }
        }

        public override void Update()
        {
            base.Update();
            IsEditable = false;
        }

        /// <summary>Tells bindings that the sum below changed.</summary>
        public void Refresh()
        {
            RaisePropertyChanged("Time");
        }
    }
}
