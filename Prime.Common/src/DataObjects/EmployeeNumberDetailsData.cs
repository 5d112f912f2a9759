/*
 * Holds three decimal counters with copy, compare and update helpers that all cover the same three
 * fields. Serialize and Deserialize use one fixed order, StartIndex, CurrentIndex, PadCharIndex,
 * and must stay in step with each other. The ISerializable constructor and GetObjectData both
 * delegate to BinarySerializable. Setters are auto-properties that notify nobody, so RaiseChanges
 * is the way to signal bulk changes.
 */
namespace Prime.DataObjects
{
    using System.Collections.Generic;
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using System.ComponentModel;

    
    [Serializable()]
    public class EmployeeNumberDetailsData : ICloneable, IEquatable<EmployeeNumberDetailsData>, IUpdatable<EmployeeNumberDetailsData>, IChangeable, ISerializable, Prime.Messaging.Binary.IBinarySerializable, INotifyPropertyChanged
    {
        
        public const string BaseKey = "EmployeeNumberDetails";
        
        public Prime.Common.PrimeSelectionType SelectionType
        {
            get
            {
                return Prime.Common.PrimeSelectionType.EmployeeNumberDetails;
            }
        }
        
        public virtual string Image
        {
            get
            {
                return "EmployeeNumberDetails16";
            }
        }
        
        /// <summary>
        /// Each call creates a fresh dictionary holding only the "New" command, so edits by one
        /// caller are not seen by another.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, string> GetCommands()
        {
            System.Collections.Generic.Dictionary<string, string> commands = new System.Collections.Generic.Dictionary<string, string>();
            commands.Add("New", "NewEmployeeNumberDetails");
            return commands;
        }
        
        public decimal StartIndex { get; set; }

        public decimal CurrentIndex { get; set; }

        public decimal PadCharIndex { get; set; }





        public EmployeeNumberDetailsData()
        {
        }
        /// <summary>
        /// Runs when the object is rebuilt through ISerializable. Filling this instance is handed
        /// to BinarySerializable.CreateObject.
        /// </summary>
        public EmployeeNumberDetailsData(SerializationInfo info, StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }
        /// <summary>
        /// All fields are decimals, so the copy is fully independent of this instance.
        /// </summary>
        public virtual object Clone()
        {
            EmployeeNumberDetailsData clone = new EmployeeNumberDetailsData();
            clone.StartIndex = this.StartIndex;
            clone.CurrentIndex = this.CurrentIndex;
            clone.PadCharIndex = this.PadCharIndex;
            return clone;
        }
        /// <summary>
        /// Returns false for null, and otherwise true only when all three values are equal. Decimal
        /// comparison ignores scale, so 5.0 equals 5.00.
        /// </summary>
        public virtual bool Equals(EmployeeNumberDetailsData other)
        {
            if (other == null)
                return false;
            if ((this.StartIndex != other.StartIndex))
                return false;
            if ((this.CurrentIndex != other.CurrentIndex))
                return false;
            if ((this.PadCharIndex != other.PadCharIndex))
                return false;
            return true;
        }
        /// <summary>
        /// item must not be null, and no change event is raised by these assignments.
        /// </summary>
        public virtual void Update(EmployeeNumberDetailsData item)
        {
            this.StartIndex = item.StartIndex;
            this.CurrentIndex = item.CurrentIndex;
            this.PadCharIndex = item.PadCharIndex;
        }
        /// <summary>
        /// Reads in the same order Serialize writes, 16 bytes per decimal and 48 bytes in all.
        /// Reordering either method alone misreads every field.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.StartIndex = reader.ReadDecimal();
            this.CurrentIndex = reader.ReadDecimal();
            this.PadCharIndex = reader.ReadDecimal();
        }
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(this.StartIndex);
            writer.Write(this.CurrentIndex);
            writer.Write(this.PadCharIndex);
        }
        
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
        }
        
        #region INotifyPropertyChanged members
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers the event is skipped.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Protected route for derived classes into the virtual RaisePropertyChangedEvent.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName) {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Sends one event with an empty property name rather than one per property. Call it after
        /// Update or Deserialize, which raise nothing.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
        #endregion
    }
}
