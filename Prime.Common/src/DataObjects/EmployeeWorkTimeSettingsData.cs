/*
 * Declares the stored fields of an employee work time settings record: one nullable decimal per
 * weekday plus a validity date and a calendar flag, written and read by Serialize and Deserialize
 * in this property order.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Prime.Common;


#pragma warning disable 0741

namespace Prime.DataObjects
{
    [Serializable]
    public partial class EmployeeWorkTimeSettingsData : ICloneable, IEquatable<EmployeeWorkTimeSettingsData>, IUpdatable<EmployeeWorkTimeSettingsData>, IChangeable, ISerializable, Prime.Messaging.Binary.IBinarySerializable, INotifyPropertyChanged
    {
        #region Variables

        /// <summary><see cref="Guid"/></summary>
        public Guid Id { get; set; }
        public System.Int32 EmployeeId { get; set; }
        public System.DateTime ValidFrom { get; set; }
        /// <summary>
        /// A null day differs from 0: null serializes as one false byte, 0 as a true byte plus 16
        /// bytes, and Equals treats the two as unequal.
        /// </summary>
        public System.Nullable<System.Decimal> Monday { get; set; }
        public System.Nullable<System.Decimal> Tuesday { get; set; }
        public System.Nullable<System.Decimal> Wednesday { get; set; }
        public System.Nullable<System.Decimal> Thursday { get; set; }
        public System.Nullable<System.Decimal> Friday { get; set; }
        public System.Nullable<System.Decimal> Saturday { get; set; }
        public System.Nullable<System.Decimal> Sunday { get; set; }
        public System.Boolean ShowFreedaysInCalender { get; set; }
        public System.String Note { get; set; }
        #endregion Variables


        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeWorkTimeSettingsData"/> class.
        /// </summary>
        public EmployeeWorkTimeSettingsData()
        {
        }

        #endregion Construction
    }
}
