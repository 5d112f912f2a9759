/*
 * Plain data holder for one bookable project task: a Guid with an optional parent Guid, position,
 * PSP code, name and booking flags, with no behavior.
 */
using System;
using System.Xml.Serialization;

namespace Prime.ListObjects.BookingData
{
    public class BookableProjectTaskListData
    {
        public int Position {get;set;}
        public string PspCode { get; set; }
        public Guid Guid { get; set; }
        public Guid? ParentId { get; set; }
        public string Name { get; set; }
        public bool IsDirectlyBookable{ get; set; }
        public bool IsRoot{ get; set; }
        public bool BookingVisibility{ get; set; }
        public byte IsAccountableDefault { get; set; }
    }
}
