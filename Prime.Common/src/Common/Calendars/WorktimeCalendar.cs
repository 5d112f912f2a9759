/*
 * Records named free days, such as absences, by date and counts work days or worktime in a range
 * as the days in it minus those free days. A calendar can sit on a base calendar; the range counts
 * then merge the base's items with its own, while Add and AddAbsence change only the own list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.Common.Collections;

namespace Prime.Common.Calendars
{
    public class WorktimeCalendar
    {
        private readonly CalendarItemList list;
        private readonly WorktimeCalendar baseCalendar;

        public WorktimeCalendar()
            : this(null)
        {
        }

        public WorktimeCalendar(WorktimeCalendar baseCalendar)
        {
            list = new CalendarItemList();
            this.baseCalendar = baseCalendar;
        }

        public void BeginUpdate()
        {
            list.BeginUpdate();
        }

        public void EndUpdate()
        {
            list.EndUpdate();
        }

        /// <summary>
        /// Upsert by date: an item already stored for the date is kept and only gets the new name.
        /// </summary>
        public void Add(DateTime date, string name)
        {
            CalendarItem item;
            if (!list.TryGetValue(date, out item))
            {
                item = new CalendarItem(date);
                list.Add(item);
            }

            item.Name = name;
        }

        /// <summary>
        /// Both ends are inclusive, one item per day; from after to adds nothing.
        /// </summary>
        public void AddAbsence(DateTime from, DateTime to, string name)
        {
            while (from <= to)
            {
                Add(from, name);
                from = from.AddDays(1);
            }
        }

        public SortedListSegment<DateTime, CalendarItem> GetItemsInRange(DateTime start, DateTime end)
        {
            return list.GetRange(start, end);
        }

        public int GetWorkDays(DateTime start, DateTime end)
        {
            // Calendar days counting both ends; Monday to Friday with one free day gives 5 - 1 =
            // 4.
            int days = end.Subtract(start).Days + 1;
            int freeDays = GetFreeDays(start, end);
            return days - freeDays;
        }

        public int GetFreeDays(DateTime start, DateTime end)
        {
            // Only the base's own items are read through GetItemsInRange, not those of a base it
            // has itself. The HashSet drops duplicates by CalendarItem equality, so whether a date
            // present in both calendars counts once depends on that equality.
            if (baseCalendar != null)
            {
                var baseItems = baseCalendar.GetItemsInRange(start, end);
                var items = GetItemsInRange(start, end);
                var freeDays = new HashSet<CalendarItem>(baseItems);
                freeDays.UnionWith(items);
                return freeDays.Count();
            }
            var ownFreeDays = list.GetRange(start, end);
            return ownFreeDays.Count;
        }

        public float GetWorktime(DateTime start, DateTime end, float hoursPerDay)
        {
            int days = GetWorkDays(start, end);
            return days * hoursPerDay;
        }

        /// <summary>
        /// Same merge as GetFreeDays, but each free day subtracts the schedule's hours for its
        /// weekday instead of counting one.
        /// </summary>
        public float GetWorktime(DateTime start, DateTime end, WeekSchedule weekSchedule)
        {
            float total = weekSchedule.GetWorkTime(start, end);

            if (baseCalendar != null)
            {
                var baseItems = baseCalendar.GetItemsInRange(start, end);
                var items = GetItemsInRange(start, end);
                var freeDays = new HashSet<CalendarItem>(baseItems);
                freeDays.UnionWith(items);
                foreach (CalendarItem calendarItem in freeDays)
                    total -= weekSchedule[calendarItem.Date.DayOfWeek];
                return total;
            }

            var ownFreeDays = list.GetRange(start, end);
            for (int i = 0; i < ownFreeDays.Count; i++)
                total -= weekSchedule[ownFreeDays[i].DayOfWeek];

            return total;
        }
    }
}
