/*
 * Declares the five stored fields of an employee holiday settings record as unvalidated
 * auto-properties whose order matches the binary layout used by Serialize and Deserialize.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Prime.Common;


#pragma warning disable 0741

namespace Prime.DataObjects
{
    [Serializable]
    public partial class EmployeeHolidaySettingsData : ICloneable, IEquatable<EmployeeHolidaySettingsData>, IUpdatable<EmployeeHolidaySettingsData>, IChangeable, ISerializable, Prime.Messaging.Binary.IBinarySerializable, INotifyPropertyChanged
    {
        #region Variables

        /// <summary><see cref="Guid"/></summary>
        public Guid Id { get; set; }
        public System.Int32 EmployeeId { get; set; }
        /// <summary>
        /// Holidays is a decimal, so fractional counts such as 12.5 are stored and compared
        /// exactly, taking 16 bytes when serialized.
        /// </summary>
        public System.Decimal Holidays { get; set; }
        public System.Int32 Year { get; set; }
        public System.String Note { get; set; }
        #endregion Variables


        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeHolidaySettingsData"/> class.
        /// </summary>
        public EmployeeHolidaySettingsData()
        {
        }

        #endregion Construction
    }
}
