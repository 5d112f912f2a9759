/*
 * Plain record of a time-record assignment. ToString gives the date in the current culture's short
 * date format, then a colon and the short description.
 */
using Prime.Messaging.Binary;
using System;
using System.Xml.Serialization;

namespace Prime.ListObjects
{
    public class TimeRecordAssignmentListData
    {
        public Guid? ActualAssignmentId { get; set; }
        public DateTime Date { get; set; }
        public int FromUser { get; set; }
        public Guid Guid { get; set; }
        public bool HasAssignments { get; set; }
        public string LongDescription { get; set; }
        public string ShortDescription { get; set; }
        public override string ToString()
        {
            return Date.ToShortDateString()+": " + ShortDescription;
        }
    }
}
