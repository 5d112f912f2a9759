/*
 * Declares the stored fields of an employee contract settings record as plain auto-properties with
 * no validation and no change notification on set; Clone, Equals, Update, Serialize and
 * Deserialize of the same class list these properties in this order and define the copy,
 * comparison and binary layout.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Prime.Common;


#pragma warning disable 0741

namespace Prime.DataObjects
{
    [Serializable]
    public partial class EmployeeContractSettingsData : ICloneable, IEquatable<EmployeeContractSettingsData>, IUpdatable<EmployeeContractSettingsData>, IChangeable, ISerializable, Prime.Messaging.Binary.IBinarySerializable, INotifyPropertyChanged
    {
        #region Variables

        /// <summary><see cref="Guid"/></summary>
        public Guid Id { get; set; }
        public System.Int32 EmployeeId { get; set; }
        public System.DateTime ValidFrom { get; set; }
        /// <summary>
        /// Contract dates may be absent; a null date is serialized as a single false byte rather
        /// than as a default date.
        /// </summary>
        public System.Nullable<System.DateTime> ContractFrom { get; set; }
        public System.Nullable<System.DateTime> ContractTo { get; set; }
        /// <summary>
        /// A null ContractNumber or Note is written as an empty string, so it reads back as empty.
        /// </summary>
        public System.String ContractNumber { get; set; }
        public System.Boolean FixedSalary { get; set; }
        public System.Nullable<System.Decimal> Salary { get; set; }
        public System.Nullable<System.Decimal> SalaryGross { get; set; }
        public System.Nullable<System.Decimal> SalaryPerHour { get; set; }
        public System.Boolean MonthlyPayment { get; set; }
        public System.Nullable<System.Decimal> SalaryMonthly { get; set; }
        public System.Decimal Price1 { get; set; }
        public System.Decimal Price2 { get; set; }
        public System.Decimal Cost1 { get; set; }
        public System.Decimal Cost2 { get; set; }
        public System.String Note { get; set; }
        #endregion Variables


        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeContractSettingsData"/> class.
        /// </summary>
        public EmployeeContractSettingsData()
        {
        }

        #endregion Construction
    }
}
