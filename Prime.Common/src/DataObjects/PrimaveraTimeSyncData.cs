using System;
using Prime.Messaging.Binary;
using Prime.Common;

namespace Prime.DataObjects
{
    /// <summary>
    /// This data object is used for synchronisation with Primavera database. It holds the only data
    /// required for the task and resource assignment synchronization.
    /// </summary>
    [Serializable]
    public class PrimaveraTimeSyncData : ICloneable
    {
        /// <summary>
        /// This is a plain record with no binary serialization and no equality. Only TaskGuid,
        /// EmployeeId and SyncDate are carried.
        /// </summary>
        public Guid TaskGuid { get; set; }
        public int EmployeeId { get; set; }
        public DateTime SyncDate { get; set; }
        #region ICloneable implementation
        public object Clone()
        {
            // All three members are value types, so the copy shares nothing with the source.
            var newRecord = new PrimaveraTimeSyncData();

            newRecord.TaskGuid = this.TaskGuid;
            newRecord.EmployeeId = this.EmployeeId;
            newRecord.SyncDate = this.SyncDate;

            return newRecord;
        }
        #endregion // ICloneable implementation
    }
}
