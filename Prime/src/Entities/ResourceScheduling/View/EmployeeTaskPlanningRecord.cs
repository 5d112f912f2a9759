/*
 * Fills task planning rows for an employee from the task schedule cached for the current project.
 * ApplyDateRange starts from an empty dictionary and calls Update, which spreads each task's
 * effort evenly over the days its dates cover that have scheduled hours. RecalcValues then derives
 * the sums before, inside and after the visible range. EmployeeTaskPlanningTotalRecord reuses all
 * of this and only fixes its position.
 */
using Prime.Client.Entities.ResourceScheduling.Base;
using System;
using System.Collections.Generic;
using System.Windows.Media;
using Prime.Client.Entities.ResourceScheduling.Frontend;
using Prime.Common.Collections;
using Prime.DataContracts.ResourceSchedule;

namespace Prime.Client.Entities.ResourceScheduling.View
{
    /// <summary>
    /// Row spreading task effort over the employee's working days; the parent must be an
    /// EmployeeRecord.
    /// </summary>
    public class EmployeeTaskPlanningRecord : ResourceRecord
    {
        public EmployeeTaskPlanningRecord(ResourceView resourceView, ResourceRecord parent, TimeDictionary timeDict)
            : base(resourceView, parent, timeDict)
        {
        }

        public override int Position
        {
            get { return View.ViewSettings.RowProjectTasks.Position; }
        }

        public override ResourceType ResourceType
        {
            get { return ResourceType.ProjectProject; }
        }

        protected override ResourceFieldBase CreateField(int index)
        {
            return new EmployeeTaskPlanningField(this, index);
        }

        public override double FontSizeTime
        {
            get { return View.ViewSettings.IsLastResourceType(ResourceType) ? View.ViewSettings.Font9 : View.ViewSettings.Font8; }
        }

        public override Brush RowBorderBrush
        {
            get { return View.ViewSettings.IsLastResourceType(ResourceType) ? Brushes.Black : View.ViewSettings.XdottedYsolidBrush; }
        }

        public override Brush RowBorderBrushRight
        {
            get { return View.ViewSettings.IsLastResourceType(ResourceType) ? Brushes.Black : View.ViewSettings.XdottedYsolidRightBrush; }
        }

        public override void ApplyDateRange()
        {
            var empl = (EmployeeRecord)Parent;
            // A fresh dictionary is built each time, since Update adds to existing values and a
            // reload would otherwise double them.
            TimesDict = new TimeDictionary();
            ResourceTaskItemList item;
            // Without cached tasks for this employee the row stays empty and all its sums come out
            // 0.
            if (View.Cache.TryGetEmployeeProjectTaskScheduling(View.CurrentProjectid, empl.EmployeeId, out item))
                Update(item);
            base.ApplyDateRange();
        }

        public void Update(ResourceTaskItemList list)
        {
            var employeeRecord = (EmployeeRecord)Parent;
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                // Tasks without effort add nothing, so they are skipped before their days are
                // counted.
                if (item.Effort == 0) continue;
                var days = new List<DateTime>();
                // Only days with scheduled hours receive effort; a task with none is skipped.
                for (var date = item.StartDate.Date; date <= item.FinishDate.Date; date = date.AddDays(1))
                {
                    // Working days are judged by the weekly schedule alone; holidays and absences
                    // do not reduce the days here.
                    if (employeeRecord.WeekSchedule[date.DayOfWeek] > 0)
                        days.Add(date);
                }
                if (days.Count == 0) continue;
                // Integer division drops the remainder: effort 1000 over 3 days gives 333 each,
                // losing 1.
                int time = (int)item.Effort / days.Count;
                for (int j = 0; j < days.Count; j++)
                    TimesDict[days[j]] += time;
            }
        }

        public override void RecalcValues()
        {
            // Children are recalculated first; this row's own sums come from its dictionary only.
            foreach (var item in Childs)
                item.RecalcValues();
            int total, totalfrom, totalto;
            TimesDict.GetSummaries(View.MinDate, View.MaxDate, out total, out totalfrom, out totalto);
            SumTimeRange = total;
            SumToStart = totalfrom;
            // With 600 minutes before the range and 300 inside, SumToEnd is 900.
            SumToEnd = SumToStart + SumTimeRange;
            // Total covers before, inside and after the visible range.
            Total = total + totalfrom + totalto;
        }
    }

    public class EmployeeTaskPlanningTotalRecord : EmployeeTaskPlanningRecord
    {
        public EmployeeTaskPlanningTotalRecord(ResourceView resourceView, ResourceRecord parent, TimeDictionary timeDict)
            : base(resourceView, parent, timeDict)
        {
        }

        /// <summary>
        /// Position 0 sorts this row first.
        /// </summary>
        public override int Position
        {
            get { return 0; }
        }
    }
}
