/*
 * Holds one employee's weekly work pattern, a decimal hour count for each day from Monday through
 * Sunday, as a data object. The object can be copied, compared, overwritten in place and written
 * to or read from a binary stream. EmployeeId alone identifies a record through MyId and Key.
 * Serialize and Deserialize must walk the eight fields in the same order, because the stream holds
 * only raw values with no names or markers. Auto-properties raise no change events; callers
 * announce changes through RaiseChanges or SetPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;
namespace Prime.DataObjects
{
    [Serializable]
    public class EmployeeWorkTimesData : ICloneable, IEquatable<EmployeeWorkTimesData>, IUpdatable<EmployeeWorkTimesData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        #region Constructors and copy

        /// <summary>
        /// Prefix for Key; the part after the underscore is the employee id.
        /// </summary>
        public const string BaseKey = "EmployeeWorkTimes";

        public Prime.Common.PrimeSelectionType SelectionType
            { get
            { 
                return 
                Prime.Common.PrimeSelectionType.EmployeeWorkTimes;
            }
        }

        /// <summary>
        /// Returns the boxed EmployeeId, so employee 42 gets Key "EmployeeWorkTimes_42". The daily
        /// hours do not affect identity.
        /// </summary>
        public virtual object MyId
        { 
            get 
            { 
                return 
                this.EmployeeId; 
            } 
        }

        public virtual string Key
        {
            get
            {
            return BaseKey + "_" + MyId?.ToString();
            }
        }
        
        public virtual string Image
        { 
            get
            { 
                return 
                    "EmployeeWorkTimes16"; 
            }
        }

        /// <summary>
        /// Builds a new dictionary on every call, holding one entry that maps "New" to this type's
        /// command name.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            var items = new Dictionary<string, string>();
            
            items.Add("New", "NewEmployeeWorkTimes");
             
            return items;     
        }

		
		public int EmployeeId
		{ get; set; }
		
		/// <summary>
		/// Each day's hours are a plain decimal with no range check, so negative values or values
		/// above 24 are stored as given.
		/// </summary>
		public decimal HoursMonday
		{ get; set; }
		
		public decimal HoursTuesday
		{ get; set; }
		
		public decimal HoursWednesday
		{ get; set; }
		
		public decimal HoursThursday
		{ get; set; }
		
		public decimal HoursFriday
		{ get; set; }
		
		public decimal HoursSaturday
		{ get; set; }
		
		public decimal HoursSunday
		{ get; set; }
		
	

        public EmployeeWorkTimesData() {}

        public EmployeeWorkTimesData(SerializationInfo info, StreamingContext context) { BinarySerializable.CreateObject(this,info,context); }

        #region ICloneable Members

        /// <summary>
        /// Copies the employee id and all seven daily hour values into a new instance; event
        /// handlers stay with the original.
        /// </summary>
        public virtual object Clone()
        {
            var item = new EmployeeWorkTimesData();
            
            item.EmployeeId = this.EmployeeId;
            item.HoursMonday = this.HoursMonday;
            item.HoursTuesday = this.HoursTuesday;
            item.HoursWednesday = this.HoursWednesday;
            item.HoursThursday = this.HoursThursday;
            item.HoursFriday = this.HoursFriday;
            item.HoursSaturday = this.HoursSaturday;
            item.HoursSunday = this.HoursSunday;
            
            return item;
        }

        #endregion
        #region IEquatable<T> Members

        
        /// <summary>
        /// Returns false on null or at the first differing field. Decimal equality treats 8 and
        /// 8.00 as equal, so a value's scale never makes two records differ.
        /// </summary>
        public virtual bool Equals(EmployeeWorkTimesData other)
        {
            if (other == null) return false;
           
            
            if (this.EmployeeId != other.EmployeeId) return false;
            if (this.HoursMonday != other.HoursMonday) return false;
            if (this.HoursTuesday != other.HoursTuesday) return false;
            if (this.HoursWednesday != other.HoursWednesday) return false;
            if (this.HoursThursday != other.HoursThursday) return false;
            if (this.HoursFriday != other.HoursFriday) return false;
            if (this.HoursSaturday != other.HoursSaturday) return false;
            if (this.HoursSunday != other.HoursSunday) return false;
            return true;

        }

        #endregion

        /// <summary>
        /// Overwrites all eight fields, EmployeeId included. A null item throws
        /// NullReferenceException, and no change event fires.
        /// </summary>
        public virtual void Update(EmployeeWorkTimesData item)
        {
            
            this.EmployeeId = item.EmployeeId;
            this.HoursMonday = item.HoursMonday;
            this.HoursTuesday = item.HoursTuesday;
            this.HoursWednesday = item.HoursWednesday;
            this.HoursThursday = item.HoursThursday;
            this.HoursFriday = item.HoursFriday;
            this.HoursSaturday = item.HoursSaturday;
            this.HoursSunday = item.HoursSunday;
        }

        #region IBinarySerializable members

        /// <summary>
        /// metod that formats binary data to object
        /// </summary>
        /// <param name="reader">bytes to format</param>
        public virtual void Deserialize(BinaryReader reader)
        {
  			
			// Mirrors Serialize: one 4-byte integer and then seven 16-byte decimals, 116 bytes in
			// all. Reordering either method alone hands each day another day's hours. A stream
			// shorter than 116 bytes makes the reader throw EndOfStreamException.
			this.EmployeeId = reader.ReadInt32();
			this.HoursMonday = reader.ReadDecimal();
			this.HoursTuesday = reader.ReadDecimal();
			this.HoursWednesday = reader.ReadDecimal();
			this.HoursThursday = reader.ReadDecimal();
			this.HoursFriday = reader.ReadDecimal();
			this.HoursSaturday = reader.ReadDecimal();
			this.HoursSunday = reader.ReadDecimal();
    
        }
        
        /// <summary>
        /// method that formats object to binary data
        /// </summary>
        /// <param name="writer">data to format</param>
        public virtual void Serialize(BinaryWriter writer)
        {
 			
			// Days are written Monday first and Sunday last, the same order Deserialize reads them
			// in.
			writer.Write(this.EmployeeId);
			writer.Write(this.HoursMonday);
			writer.Write(this.HoursTuesday);
			writer.Write(this.HoursWednesday);
			writer.Write(this.HoursThursday);
			writer.Write(this.HoursFriday);
			writer.Write(this.HoursSaturday);
			writer.Write(this.HoursSunday);
       }
       #endregion

        /// <summary>
        /// Hands the SerializationInfo work to the BinarySerializable helper; the serialization
        /// constructor uses the same helper to rebuild the object.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info,StreamingContext context) { BinarySerializable.GetObjectData(this,info,context); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// use this to fire property changed event
        /// </summary>
        /// <param name="propertyName">name of the changed property</param>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // With no subscribers the call does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        public void RaiseChanges()
        {
            // Passes an empty name, which INotifyPropertyChanged listeners take to mean all
            // properties changed.
            RaisePropertyChangedEvent(String.Empty);
        }


        #endregion

    }

}
