/*
 * Holds three decimal counters and copies them between instances and streams. Clone and Update
 * copy all three, and Equals compares all three. Serialize and Deserialize write and read them in
 * the fixed order StartIndex, CurrentIndex, PadCharIndex. Runtime serialization goes through the
 * ISerializable constructor and GetObjectData, which both hand off to BinarySerializable. The
 * properties are plain auto-properties that raise no change events, so after bulk changes callers
 * must call RaiseChanges themselves.
 */
namespace Prime.DataObjects
{
    using System.Collections.Generic;
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using System.ComponentModel;

    
    [Serializable()]
    public class CustomerNumberDetailsData : ICloneable, IEquatable<CustomerNumberDetailsData>, IUpdatable<CustomerNumberDetailsData>, IChangeable, ISerializable, Prime.Messaging.Binary.IBinarySerializable, INotifyPropertyChanged
    {
        
        public const string BaseKey = "CustomerNumberDetails";
        
        public Prime.Common.PrimeSelectionType SelectionType
        {
            get
            {
                return Prime.Common.PrimeSelectionType.CustomerNumberDetails;
            }
        }
        
        public virtual string Image
        {
            get
            {
                return "CustomerNumberDetails16";
            }
        }
        
        /// <summary>
        /// Builds a new dictionary on every call, mapping the "New" action to its command name, so
        /// a caller may change the result without affecting any other caller.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, string> GetCommands()
        {
            System.Collections.Generic.Dictionary<string, string> commands = new System.Collections.Generic.Dictionary<string, string>();
            commands.Add("New", "NewCustomerNumberDetails");
            return commands;
        }
        
        public decimal StartIndex { get; set; }

        public decimal CurrentIndex { get; set; }

        public decimal PadCharIndex { get; set; }





        public CustomerNumberDetailsData()
        {
        }
        /// <summary>
        /// Used when the object is rebuilt through ISerializable. Filling this instance is left to
        /// BinarySerializable.CreateObject, from the same helper class that GetObjectData uses.
        /// </summary>
        public CustomerNumberDetailsData(SerializationInfo info, StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }
        /// <summary>
        /// The three decimals are value types, so the clone shares nothing with this instance.
        /// </summary>
        public virtual object Clone()
        {
            CustomerNumberDetailsData clone = new CustomerNumberDetailsData();
            clone.StartIndex = this.StartIndex;
            clone.CurrentIndex = this.CurrentIndex;
            clone.PadCharIndex = this.PadCharIndex;
            return clone;
        }
        /// <summary>
        /// Returns false for null, and otherwise true only when all three decimals are equal.
        /// Decimal equality ignores scale, so 1.0 and 1.00 match.
        /// </summary>
        public virtual bool Equals(CustomerNumberDetailsData other)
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
        /// item must not be null, and these assignments raise no PropertyChanged events.
        /// </summary>
        public virtual void Update(CustomerNumberDetailsData item)
        {
            this.StartIndex = item.StartIndex;
            this.CurrentIndex = item.CurrentIndex;
            this.PadCharIndex = item.PadCharIndex;
        }
        /// <summary>
        /// Must read in exactly the order Serialize writes. Each ReadDecimal consumes 16 bytes, so
        /// one record is 48 bytes.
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
        /// Does nothing when no handler is subscribed.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Protected entry point for derived classes. It routes through the virtual
        /// RaisePropertyChangedEvent, so an override there also changes this path.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName) {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Raises a single event with an empty property name instead of one per property, for use
        /// after Update or Deserialize, since those raise nothing.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
        #endregion
    }
}
