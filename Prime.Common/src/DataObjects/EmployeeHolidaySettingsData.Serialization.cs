using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using Prime.Common;


namespace Prime.DataObjects
{
    public partial class EmployeeHolidaySettingsData
    {
        #region ICloneable

        /// <summary>
        /// Gets a copied instance of <see cref="EmployeeHolidaySettingsData"/>.
        /// </summary>
        public virtual object Clone()
        {
            // All fields are value types or strings, so the copy shares no mutable state. Event
            // subscribers are not copied.
            return new EmployeeHolidaySettingsData
            {
                Id = Id,
                EmployeeId = EmployeeId,
                Holidays = Holidays,
                Year = Year,
                Note = Note
            };
        }


        #endregion ICloneable


        #region IEquatable

        /// <summary>
        /// Determines whether the specified object is equal to the <see cref="EmployeeHolidaySettingsData"/>.
        /// </summary>
        /// <param name="other"><see cref="EmployeeHolidaySettingsData"/> to compare with <see cref="EmployeeHolidaySettingsData"/>.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="object"/> is equal to the <see cref="EmployeeHolidaySettingsData"/>; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool Equals(EmployeeHolidaySettingsData other)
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
            // Decimal equality ignores scale, so 20.5 and 20.50 holidays are equal.
            if (this.Holidays != other.Holidays) 
            {
                return false;
            }
            if (this.Year != other.Year) 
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
        public virtual void Update(EmployeeHolidaySettingsData item)
        {
            // Copies Id as well, so the target takes the source's identity. A null item throws,
            // and no change event is raised.
            this.Id = item.Id;
            this.EmployeeId = item.EmployeeId;
            this.Holidays = item.Holidays;
            this.Year = item.Year;
            this.Note = item.Note;
        }


        #endregion IUpdatable


        #region ISerializable

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeHolidaySettingsData"/> class using deserialized data.
        /// </summary>
        public EmployeeHolidaySettingsData(SerializationInfo info, StreamingContext context)
        {
            // The runtime serializer calls this constructor because the class implements
            // ISerializable. Keep it paired with GetObjectData.
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Reads the <see cref="EmployeeHolidaySettingsData"/> specific data from the specified <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader"><see cref="BinaryReader"/> that is used.</param>
        public virtual void Deserialize(BinaryReader reader)
        {
            // Order and widths must mirror Serialize: 16-byte Guid, Int32, 16-byte decimal, Int32,
            // then a length-prefixed string.
            this.Id = new Guid(reader.ReadBytes(16));
            this.EmployeeId = reader.ReadInt32();
            this.Holidays = reader.ReadDecimal();
            this.Year = reader.ReadInt32();
            this.Note = reader.ReadString() ?? string.Empty;
        }

        /// <summary>
        /// Writes the <see cref="EmployeeHolidaySettingsData"/> specific data into the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer"><see cref="BinaryWriter"/> that is used.</param>
        public virtual void Serialize(BinaryWriter writer)
        {
            // With an empty Note the record is 16+4+16+4+1 = 41 bytes.
            writer.Write(this.Id.ToByteArray());
            writer.Write(this.EmployeeId);
            writer.Write(this.Holidays);
            writer.Write(this.Year);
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
