using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Prime.DataObjects;

namespace Prime.DataContracts.ResourceSchedule
{
    /// <summary>
    /// Data saved for one employee and project; ProjectTotal is null when no total is sent.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ResourceSaveData
    {
        [DataMember]
        public int EmployeeId { get; set; }

        [DataMember]
        public int ProjectId { get; set; }

        [DataMember]
        public int? ProjectTotal { get; set; }

        [DataMember]
        public ResourceItemList Items { get; set; }

        [DataMember]
        public List<ResourceReservationData> Reservation { get; set; }
    }
}
