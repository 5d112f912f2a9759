/*
 * Serializable record of a travel period, identified by a Guid, with from and to times.
 */
using System;

namespace Prime.ListObjects
{
    [Serializable]
    public class TravelTimesListData
    {
        public Guid Id { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }

        public TravelTimesListData()
        { }
    }
}
