/*
 * Pairs a date with an integer value as one entry of a resource list.
 */
using System;
using System.Diagnostics;

namespace Prime.DataContracts.ResourceSchedule
{
    [Serializable]
    [DebuggerDisplay("Date={Date}, Value={Value}")]
    public class ResourceItem
    {
        // --------------------------------------------------------------------
        // Constructors
        // --------------------------------------------------------------------

        public ResourceItem() { }

        /// <summary>
        /// ResourceItemList.Add and ReadXml build items through this constructor; the parameterless
        /// one leaves Date at DateTime.MinValue and Value at 0.
        /// </summary>
        public ResourceItem(DateTime date, int value)
        {
            this.Date = date;
            this.Value = value;
        }

        // --------------------------------------------------------------------
        // Properties
        // --------------------------------------------------------------------

        public DateTime Date { get; set; }
        public int Value { get; set; }
    }
}
