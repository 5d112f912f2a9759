/*
 * Gives the contract settings record its copy, compare, bulk-update, binary round-trip and
 * change-notification behaviour, and each of these walks the same seventeen properties in the same
 * order. Serialize writes a fixed sequence to a BinaryWriter and Deserialize reads it back field
 * by field, so the two must stay in lockstep: adding, removing or reordering a property in one
 * without the other shifts every later read. .NET runtime serialization goes through the
 * ISerializable constructor and GetObjectData, which both defer to the shared BinarySerializable
 * helper. Clone, Equals and Update each list the properties by hand, so a new property must be
 * added to every one of them.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using Prime.Common;


namespace Prime.DataObjects
{
    public partial class EmployeeContractSettingsData
    {
        #region ICloneable

        /// <summary>
        /// Gets a copied instance of <see cref="EmployeeContractSettingsData"/>.
        /// </summary>
        public virtual object Clone()
        {
            // Every property is a value type or an immutable string, so this member-wise copy
            // shares nothing mutable with the source; PropertyChanged subscribers are not carried
            // over to the copy.
            return new EmployeeContractSettingsData
            {
                Id = Id,
                EmployeeId = EmployeeId,
                ValidFrom = ValidFrom,
                ContractFrom = ContractFrom,
                ContractTo = ContractTo,
                ContractNumber = ContractNumber,
                FixedSalary = FixedSalary,
                Salary = Salary,
                SalaryGross = SalaryGross,
                SalaryPerHour = SalaryPerHour,
                MonthlyPayment = MonthlyPayment,
                SalaryMonthly = SalaryMonthly,
                Price1 = Price1,
                Price2 = Price2,
                Cost1 = Cost1,
                Cost2 = Cost2,
                Note = Note
            };
        }


        #endregion ICloneable


        #region IEquatable

        /// <summary>
        /// Determines whether the specified object is equal to the <see cref="EmployeeContractSettingsData"/>.
        /// </summary>
        /// <param name="other"><see cref="EmployeeContractSettingsData"/> to compare with <see cref="EmployeeContractSettingsData"/>.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="object"/> is equal to the <see cref="EmployeeContractSettingsData"/>; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool Equals(EmployeeContractSettingsData other)
        {
            // A null argument is simply unequal rather than an error.
            if (other == null)
            {
                return false;
            }

            // Fields are compared in declaration order and the first difference returns false; Id
            // is included, so two records with identical contents but different Ids are unequal.
            if (this.Id != other.Id)
            {
                return false;
            }
            if (this.EmployeeId != other.EmployeeId)
            {
                return false;
            }
            // DateTime equality looks at ticks only, so two values with the same ticks but a
            // different DateTimeKind compare equal.
            if (this.ValidFrom != other.ValidFrom)
            {
                return false;
            }
            // Lifted nullable comparison: null against null is equal, null against any date is
            // unequal.
            if (this.ContractFrom != other.ContractFrom)
            {
                return false;
            }
            if (this.ContractTo != other.ContractTo)
            {
                return false;
            }
            // String != compares character content ordinally, so null and an empty string count as
            // different.
            if (this.ContractNumber != other.ContractNumber)
            {
                return false;
            }
            if (this.FixedSalary != other.FixedSalary)
            {
                return false;
            }
            // Decimal equality is by numeric value, so 2500m and 2500.00m are equal even though
            // they carry different scales.
            if (this.Salary != other.Salary)
            {
                return false;
            }
            if (this.SalaryGross != other.SalaryGross)
            {
                return false;
            }
            if (this.SalaryPerHour != other.SalaryPerHour)
            {
                return false;
            }
            if (this.MonthlyPayment != other.MonthlyPayment)
            {
                return false;
            }
            if (this.SalaryMonthly != other.SalaryMonthly)
            {
                return false;
            }
            if (this.Price1 != other.Price1)
            {
                return false;
            }
            if (this.Price2 != other.Price2)
            {
                return false;
            }
            if (this.Cost1 != other.Cost1)
            {
                return false;
            }
            if (this.Cost2 != other.Cost2)
            {
                return false;
            }
            if (this.Note != other.Note)
            {
                return false;
            }

            return true;
        }

        #endregion IEquatable


        #region IUpdatable
        
        /// <summary>
        /// Updates all values from the given item.
        /// </summary>
        public virtual void Update(EmployeeContractSettingsData item)
        {
            // Overwrites every property including Id, so the target takes on the source's
            // identity; a null item throws NullReferenceException here, and no PropertyChanged
            // event is raised, leaving RaiseChanges for callers that need a notification.
            this.Id = item.Id;
            this.EmployeeId = item.EmployeeId;
            this.ValidFrom = item.ValidFrom;
            this.ContractFrom = item.ContractFrom;
            this.ContractTo = item.ContractTo;
            this.ContractNumber = item.ContractNumber;
            this.FixedSalary = item.FixedSalary;
            this.Salary = item.Salary;
            this.SalaryGross = item.SalaryGross;
            this.SalaryPerHour = item.SalaryPerHour;
            this.MonthlyPayment = item.MonthlyPayment;
            this.SalaryMonthly = item.SalaryMonthly;
            this.Price1 = item.Price1;
            this.Price2 = item.Price2;
            this.Cost1 = item.Cost1;
            this.Cost2 = item.Cost2;
            this.Note = item.Note;
        }


        #endregion IUpdatable


        #region ISerializable

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeContractSettingsData"/> class using deserialized data.
        /// </summary>
        public EmployeeContractSettingsData(SerializationInfo info, StreamingContext context)
        {
            // Runtime deserialization is handed entirely to BinarySerializable.CreateObject; this
            // constructor assigns no property itself.
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Reads the <see cref="EmployeeContractSettingsData"/> specific data from the specified <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader"><see cref="BinaryReader"/> that is used.</param>
        public virtual void Deserialize(BinaryReader reader)
        {
            // Reads must mirror Serialize byte for byte: the Guid is always 16 raw bytes and
            // EmployeeId 4, so any change of order or width here corrupts every following field.
            this.Id = new Guid(reader.ReadBytes(16));
            this.EmployeeId = reader.ReadInt32();
            // FromBinary reverses ToBinary, restoring both the ticks and the DateTimeKind from the
            // stored 8-byte value.
            this.ValidFrom = DateTime.FromBinary(reader.ReadInt64());
            // Nullable values carry a leading presence flag: false means no value bytes follow and
            // the property becomes null, true means an 8-byte date follows.
            this.ContractFrom = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : default(DateTime?);
            this.ContractTo = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : default(DateTime?);
            // ReadString expects the length-prefixed form written by BinaryWriter.Write(string); a
            // null string was written as empty, so null never survives a round trip.
            this.ContractNumber = reader.ReadString() ?? string.Empty;
            this.FixedSalary = reader.ReadBoolean();
            // Decimals occupy 16 bytes; for example a Salary of 2500m arrives as a true flag then
            // 16 bytes, while a null Salary is just the single false byte.
            this.Salary = reader.ReadBoolean() ? reader.ReadDecimal() : default(decimal?);
            this.SalaryGross = reader.ReadBoolean() ? reader.ReadDecimal() : default(decimal?);
            this.SalaryPerHour = reader.ReadBoolean() ? reader.ReadDecimal() : default(decimal?);
            this.MonthlyPayment = reader.ReadBoolean();
            this.SalaryMonthly = reader.ReadBoolean() ? reader.ReadDecimal() : default(decimal?);
            // The four price and cost fields are non-nullable and have no flag, so exactly 16
            // bytes are read for each.
            this.Price1 = reader.ReadDecimal();
            this.Price2 = reader.ReadDecimal();
            this.Cost1 = reader.ReadDecimal();
            this.Cost2 = reader.ReadDecimal();
            this.Note = reader.ReadString() ?? string.Empty;
        }

        /// <summary>
        /// Writes the <see cref="EmployeeContractSettingsData"/> specific data into the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer"><see cref="BinaryWriter"/> that is used.</param>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Guid.ToByteArray yields 16 bytes, matching ReadBytes(16) in Deserialize.
            writer.Write(this.Id.ToByteArray());
            writer.Write(this.EmployeeId);
            writer.Write(this.ValidFrom.ToBinary());
            // Each nullable is written as a bool HasValue first and the value only when present,
            // which is the flag Deserialize tests before reading.
            writer.Write(this.ContractFrom.HasValue);
            if (this.ContractFrom.HasValue) writer.Write(this.ContractFrom.GetValueOrDefault().ToBinary());
            writer.Write(this.ContractTo.HasValue);
            if (this.ContractTo.HasValue) writer.Write(this.ContractTo.GetValueOrDefault().ToBinary());
            // A null string is written as empty because BinaryWriter.Write(string) throws
            // ArgumentNullException on null.
            writer.Write(this.ContractNumber ?? string.Empty);
            writer.Write(this.FixedSalary);
            writer.Write(this.Salary.HasValue);
            if (this.Salary.HasValue) writer.Write(this.Salary.GetValueOrDefault());
            writer.Write(this.SalaryGross.HasValue);
            if (this.SalaryGross.HasValue) writer.Write(this.SalaryGross.GetValueOrDefault());
            writer.Write(this.SalaryPerHour.HasValue);
            if (this.SalaryPerHour.HasValue) writer.Write(this.SalaryPerHour.GetValueOrDefault());
            writer.Write(this.MonthlyPayment);
            writer.Write(this.SalaryMonthly.HasValue);
            if (this.SalaryMonthly.HasValue) writer.Write(this.SalaryMonthly.GetValueOrDefault());
            // Price1, Price2, Cost1 and Cost2 always emit 16 bytes each, even when zero.
            writer.Write(this.Price1);
            writer.Write(this.Price2);
            writer.Write(this.Cost1);
            writer.Write(this.Cost2);
            writer.Write(this.Note ?? string.Empty);
        }

        /// <summary>
        /// Populates the <see cref="SerializationInfo"/> with the data of this object.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The cast always succeeds because the class implements IBinarySerializable; filling
            // the SerializationInfo is left to the shared helper.
            Prime.Messaging.Binary.BinarySerializable.GetObjectData((Prime.Messaging.Binary.IBinarySerializable)this, info, context);
        }

        #endregion ISerializable


        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChangedEvent with the provided arguments.
        /// </summary>
        /// <param name="propertyName">Name of the property whose value changed.</param>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // Raising with no subscribers is skipped, since invoking a null delegate would throw.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Marks a property as modified and raises the PropertyChangedEvent of this object.
        /// </summary>
        /// <param name="propertyName">Name of the property that was modified.</param>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            // Only forwards to RaisePropertyChangedEvent; no modified flag is stored on this
            // object.
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Raises all changes for all properties
        /// </summary>
        public void RaiseChanges()
        {
            // An empty property name tells INotifyPropertyChanged listeners, such as data binding,
            // that all properties may have changed.
            RaisePropertyChangedEvent("");
        }

        #endregion
    }
}
