/*
 * Shows an employee's requested time per day for the current project and can copy it into the
 * employee's planning cells. ApplyDateRange loads every reservation total for the employee from
 * the project data, and RecalcValues adds the sum that falls after the visible range. The
 * ApplyRequests overloads narrow a range down to single days, and each day writes one planning
 * cell.
 */
using Prime.Client.Entities.ResourceScheduling.Base;
using System;
using System.Windows.Media;
using Prime.Client.Entities.ResourceScheduling.Frontend;
using Prime.Common.Collections;

namespace Prime.Client.Entities.ResourceScheduling.View
{
    public class EmployeeRequestRecord : ResourceRecord
    {
        /// <summary>
        /// Typed copy of the parent, which the constructor requires to be an EmployeeRecord, so
        /// ApplyRequests can reach its fields.
        /// </summary>
        private readonly EmployeeRecord employeeRecord;

        public EmployeeRequestRecord(ResourceView resourceView, EmployeeRecord parent, TimeDictionary timeDict)
            : base(resourceView, parent, timeDict)
        {
            employeeRecord = parent;
        }

        public override int Position
        {
            get { return View.ViewSettings.RowRequests.Position; }
        }

        public override ResourceType ResourceType
        {
            get { return ResourceType.Requests; }
        }

        protected override ResourceFieldBase CreateField(int index)
        {
            return new EmployeeRequestField(this, index);
        }

        public override Brush RowBorderBrush
        {
            get { return View.ViewSettings.IsLastResourceType(ResourceType) ? Brushes.Black : View.ViewSettings.XdottedYsolidBrush; }
        }

        public override Brush RowBorderBrushRight
        {
            get { return View.ViewSettings.IsLastResourceType(ResourceType) ? Brushes.Black : View.ViewSettings.XdottedYsolidRightBrush; }
        }

        public override double FontSizeTime
        {
            get { return View.ViewSettings.IsLastResourceType(ResourceType) ? View.ViewSettings.Font9 : View.ViewSettings.Font8; }
        }

        public override void RecalcValues()
        {
            base.RecalcValues();
            int sum, sumBefore, sumAfter;
            // The three outputs are the time inside, before and after the visible range; only the
            // part after it is kept here.
            TimesDict.GetSummaries(View.MinDate, View.MaxDate, out sum, out sumBefore, out sumAfter);
            SumFromEnd = sumAfter;
            // A ">" marks request time falling after the visible range.
            HasReservations = SumFromEnd > 0 ? ">" : string.Empty;
        }

        public override void ApplyDateRange()
        {
            var rec = (EmployeeRecord)Parent;
            var projectData = View.Cache.TryGetProjectData(View.CurrentProjectid);
            // The full reservation totals are copied into this row, so time outside the visible range still counts.
            var totals = projectData.GetOrCreateReservationsTotal(rec.EmployeeId);
            TimesDict = new TimeDictionary(totals.Dictionary.GetRange(DateTime.MinValue, DateTime.MaxValue));
            base.ApplyDateRange();
        }

        public void ApplyRequests()
        {
            ApplyRequests(View.MinDate, View.MaxDate);
        }

        /// <summary>
        /// The range is clipped to the view; if nothing is left, no field changes.
        /// </summary>
        public void ApplyRequests(DateTime dateFrom, DateTime dateTo)
        {
            if (dateFrom < View.MinDate)
                dateFrom = View.MinDate;
            if (dateTo > View.MaxDate)
                dateTo = View.MaxDate;
            if (dateFrom > dateTo) return;
            // Each day in the clipped range is applied once; a request from three days before
            // MinDate to MinDate plus one day is cut to two days.
            while (dateFrom <= dateTo)
            {
                ApplyRequests(dateFrom);
                dateFrom = dateFrom.AddDays(1);
            }
        }

        public void ApplyRequests(DateTime date)
        {
            // This overload is public too, so it repeats the range check and ignores dates outside
            // the view.
            if (date < View.MinDate || date > View.MaxDate) return;
            // Both rows share the same column index for a date, so one index addresses the same
            // day in each.
            int index = View.GetFieldIndex(date);
            // Copies the request time into the employee's planning cell, which goes through its
            // SetTime and updates totals.
            employeeRecord.Fields[index].Time = Fields[index].Time;
        }
    }
}
