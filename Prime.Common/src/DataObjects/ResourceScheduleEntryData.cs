/*
 * Carries a schedule id, a date and a time value, and Clone copies all three into a new instance.
 */
using System;

namespace Prime.DataObjects
{
    [Serializable]
    public class ResourceScheduleEntryData : ICloneable
    {
        public int ResourceScheduleId { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Held as a short, so values are limited to the range -32768 to 32767.
        /// </summary>
        public short Time { get; set; }

        public object Clone()
        {
            ResourceScheduleEntryData temp = new ResourceScheduleEntryData();
            temp.ResourceScheduleId = this.ResourceScheduleId;
            temp.Date = this.Date;
            temp.Time = this.Time;
            return temp;
        }    }
}
