using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using Prime.Common;


namespace Prime.DataObjects
{
    public partial class EmployeeWorkTimeSettingsData
    {
        #region ICloneable

        /// <summary>
        /// Gets a copied instance of <see cref="EmployeeWorkTimeSettingsData"/>.
        /// </summary>
        public virtual object Clone()
        {
            // All fields are value types or strings, so the copy shares no mutable state. Event
            // subscribers are not copied.
            return new EmployeeWorkTimeSettingsData
            {
                Id = Id,
                EmployeeId = EmployeeId,
                ValidFrom = ValidFrom,
                Monday = Monday,
                Tuesday = Tuesday,
                Wednesday = Wednesday,
                Thursday = Thursday,
                Friday = Friday,
                Saturday = Saturday,
                Sunday = Sunday,
                ShowFreedaysInCalender = ShowFreedaysInCalender,
                Note = Note
            };
        }


        #endregion ICloneable


        #region IEquatable

        /// <summary>
        /// Determines whether the specified object is equal to the <see cref="EmployeeWorkTimeSettingsData"/>.
        /// </summary>
        /// <param name="other"><see cref="EmployeeWorkTimeSettingsData"/> to compare with <see cref="EmployeeWorkTimeSettingsData"/>.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="object"/> is equal to the <see cref="EmployeeWorkTimeSettingsData"/>; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool Equals(EmployeeWorkTimeSettingsData other)
        {
            if (other == null)
            {
                return false;
            }

            // Id takes part, so equal data under different Ids is unequal.
            if (this.Id != other.Id)
            {
                return false;
            }
            if (this.EmployeeId != other.EmployeeId)
            {
                return false;
            }
            // DateTime equality compares ticks only. Values that differ only in Kind are equal
            // here, though they serialize differently.
            if (this.ValidFrom != other.ValidFrom)
            {
                return false;
            }
            // Lifted comparison: null and 0 differ, two nulls are equal, and 8.0 equals 8.00.
            if (this.Monday != other.Monday)
            {
                return false;
            }
            if (this.Tuesday != other.Tuesday)
            {
                return false;
            }
            if (this.Wednesday != other.Wednesday)
            {
                return false;
            }
            if (this.Thursday != other.Thursday)
            {
                return false;
            }
            if (this.Friday != other.Friday)
            {
                return false;
            }
            if (this.Saturday != other.Saturday)
            {
                return false;
            }
            if (this.Sunday != other.Sunday)
            {
                return false;
            }
            if (this.ShowFreedaysInCalender != other.ShowFreedaysInCalender)
            {
                return false;
            }
            // Ordinal comparison. Null and empty differ, though both serialize as empty.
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
        public virtual void Update(EmployeeWorkTimeSettingsData item)
        {
            // Copies Id as well, so the target takes the source's identity. A null item throws,
            // and no change event is raised.
            this.Id = item.Id;
            this.EmployeeId = item.EmployeeId;
            this.ValidFrom = item.ValidFrom;
            this.Monday = item.Monday;
            this.Tuesday = item.Tuesday;
            this.Wednesday = item.Wednesday;
            this.Thursday = item.Thursday;
            this.Friday = item.Friday;
            this.Saturday = item.Saturday;
            this.Sunday = item.Sunday;
            this.ShowFreedaysInCalender = item.ShowFreedaysInCalender;
            this.Note = item.Note;
        }


        #endregion IUpdatable


        #region ISerializable

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeWorkTimeSettingsData"/> class using deserialized data.
        /// </summary>
        public EmployeeWorkTimeSettingsData(SerializationInfo info, StreamingContext context)
        {
            // The runtime serializer calls this constructor because the class implements
            // ISerializable. Keep it paired with GetObjectData.
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Reads the <see cref="EmployeeWorkTimeSettingsData"/> specific data from the specified <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader"><see cref="BinaryReader"/> that is used.</param>
        public virtual void Deserialize(BinaryReader reader)
        {
            // Order, widths and presence flags must mirror Serialize. The stream has no field
            // names or version, so a mismatch shifts every later read.
            this.Id = new Guid(reader.ReadBytes(16));
            this.EmployeeId = reader.ReadInt32();
            // FromBinary undoes ToBinary and restores the DateTimeKind. Local times are converted
            // to the reading machine's current time zone.
            this.ValidFrom = DateTime.FromBinary(reader.ReadInt64());
            // The flag byte comes first, and the 16-byte decimal follows only when the flag is
            // true.
            this.Monday = reader.ReadBoolean() ? reader.ReadDecimal() : default(decimal?);
            this.Tuesday = reader.ReadBoolean() ? reader.ReadDecimal() : default(decimal?);
            this.Wednesday = reader.ReadBoolean() ? reader.ReadDecimal() : default(decimal?);
            this.Thursday = reader.ReadBoolean() ? reader.ReadDecimal() : default(decimal?);
            this.Friday = reader.ReadBoolean() ? reader.ReadDecimal() : default(decimal?);
            this.Saturday = reader.ReadBoolean() ? reader.ReadDecimal() : default(decimal?);
            this.Sunday = reader.ReadBoolean() ? reader.ReadDecimal() : default(decimal?);
            this.ShowFreedaysInCalender = reader.ReadBoolean();
            this.Note = reader.ReadString() ?? string.Empty;
        }

        /// <summary>
        /// Writes the <see cref="EmployeeWorkTimeSettingsData"/> specific data into the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer"><see cref="BinaryWriter"/> that is used.</param>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Size example: 16+4+8 for Id, EmployeeId and ValidFrom, then 1 flag per day plus 16
            // per set day, 1 for the bool and 1 for an empty Note. Five set days and two null days
            // give 28+7+80+1+1 = 117 bytes.
            writer.Write(this.Id.ToByteArray());
            writer.Write(this.EmployeeId);
            writer.Write(this.ValidFrom.ToBinary());
            writer.Write(this.Monday.HasValue);
            if (this.Monday.HasValue) writer.Write(this.Monday.GetValueOrDefault());
            writer.Write(this.Tuesday.HasValue);
            if (this.Tuesday.HasValue) writer.Write(this.Tuesday.GetValueOrDefault());
            writer.Write(this.Wednesday.HasValue);
            if (this.Wednesday.HasValue) writer.Write(this.Wednesday.GetValueOrDefault());
            writer.Write(this.Thursday.HasValue);
            if (this.Thursday.HasValue) writer.Write(this.Thursday.GetValueOrDefault());
            writer.Write(this.Friday.HasValue);
            if (this.Friday.HasValue) writer.Write(this.Friday.GetValueOrDefault());
            writer.Write(this.Saturday.HasValue);
            if (this.Saturday.HasValue) writer.Write(this.Saturday.GetValueOrDefault());
            writer.Write(this.Sunday.HasValue);
            if (this.Sunday.HasValue) writer.Write(this.Sunday.GetValueOrDefault());
            writer.Write(this.ShowFreedaysInCalender);
            // BinaryWriter rejects a null string, so null goes out as empty.
            writer.Write(this.Note ?? string.Empty);
        }

        /// <summary>
        /// Populates the <see cref="SerializationInfo"/> with the data of this object.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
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
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Raises all changes for all properties
        /// </summary>
        public void RaiseChanges()
        {
            // An empty name signals that all properties changed.
            RaisePropertyChangedEvent("");
        }

        #endregion
    }
}
