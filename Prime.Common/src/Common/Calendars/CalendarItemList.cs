/*
 * Keeps calendar items sorted and looked up by their Date, so each date can hold at most one item.
 */
using System;
using Prime.Common.Collections;

namespace Prime.Common.Calendars
{
    public class CalendarItemList : SortedListBase<DateTime, CalendarItem>
    {
        protected override DateTime GetKeyForItem(CalendarItem calendarItem)
        {
            return calendarItem.Date;
        }
    }

}
