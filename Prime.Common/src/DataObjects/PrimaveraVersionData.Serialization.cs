using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using Prime.Common;


namespace Prime.DataObjects
{
    public partial class PrimaveraVersionData
    {
        #region ICloneable

        /// <summary>
        /// Gets a copied instance of <see cref="PrimaveraVersionData"/>.
        /// </summary>
        public virtual object Clone()
        {
            // All three fields are Int32, so the copy shares nothing with the original. Event
            // subscribers are not copied.
            return new PrimaveraVersionData
            {
                Major = Major,
                Minor = Minor,
                Build = Build
            };
        }


        #endregion ICloneable


        #region IEquatable

        /// <summary>
        /// Determines whether the specified object is equal to the <see cref="PrimaveraVersionData"/>.
        /// </summary>
        /// <param name="other"><see cref="PrimaveraVersionData"/> to compare with <see cref="PrimaveraVersionData"/>.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="object"/> is equal to the <see cref="PrimaveraVersionData"/>; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool Equals(PrimaveraVersionData other)
        {
            if (other == null)
            {
                return false;
            }

            // All three numbers must match. This is equality only and gives no ordering between
            // versions.
            if (this.Major != other.Major) 
            {
                return false;
            }
            if (this.Minor != other.Minor) 
            {
                return false;
            }
            if (this.Build != other.Build) 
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
        public virtual void Update(PrimaveraVersionData item)
        {
            // A null item throws NullReferenceException, and no change event is raised.
            this.Major = item.Major;
            this.Minor = item.Minor;
            this.Build = item.Build;
        }


        #endregion IUpdatable


        #region ISerializable

        /// <summary>
        /// Initializes a new instance of the <see cref="PrimaveraVersionData"/> class using deserialized data.
        /// </summary>
        public PrimaveraVersionData(SerializationInfo info, StreamingContext context)
        {
            // The runtime serializer calls this constructor because the class implements
            // ISerializable. Keep it paired with GetObjectData.
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Reads the <see cref="PrimaveraVersionData"/> specific data from the specified <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader"><see cref="BinaryReader"/> that is used.</param>
        public virtual void Deserialize(BinaryReader reader)
        {
            // Reads three little-endian Int32 values in the same order as Serialize. Swapping any
            // two reads fields into each other.
            this.Major = reader.ReadInt32();
            this.Minor = reader.ReadInt32();
            this.Build = reader.ReadInt32();
        }

        /// <summary>
        /// Writes the <see cref="PrimaveraVersionData"/> specific data into the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer"><see cref="BinaryWriter"/> that is used.</param>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Always 12 bytes. Version 2.5.130 is written as 02 00 00 00, 05 00 00 00, 82 00 00
            // 00.
            writer.Write(this.Major);
            writer.Write(this.Minor);
            writer.Write(this.Build);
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
            // Forwards the name unchanged. Subclasses can override this to add work before the
            // event.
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
