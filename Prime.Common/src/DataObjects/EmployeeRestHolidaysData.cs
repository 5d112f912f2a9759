/*
 * Holds one employee's holiday amount and note for a given year as a data object. The object can
 * be copied, compared, overwritten in place and written to or read from a binary stream.
 * EmployeeId and Year together form its identity, which feeds MyId and from there Key. Serialize
 * and Deserialize must handle the four fields in the same order, because the stream carries values
 * only and no field names. Setting a property raises no event, so listeners hear of changes only
 * when RaiseChanges or SetPropertyChanged is called.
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
    public class EmployeeRestHolidaysData : ICloneable, IEquatable<EmployeeRestHolidaysData>, IUpdatable<EmployeeRestHolidaysData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        #region Constructors and copy

        /// <summary>
        /// Prefix for Key; the part after the underscore comes from MyId.
        /// </summary>
        public const string BaseKey = "EmployeeRestHolidays";

        public Prime.Common.PrimeSelectionType SelectionType
            { get
            { 
                return 
                Prime.Common.PrimeSelectionType.EmployeeRestHolidays;
            }
        }

        /// <summary>
        /// Joins the two identity fields with a semicolon; for example, EmployeeId 7 and Year 12
        /// give "7;12". Holiday and Note play no part, so two records for the same employee and
        /// year share an id.
        /// </summary>
        public virtual object MyId
        { 
            get 
            { 
                return 
                this.EmployeeId.ToString() + ";" + 
                this.Year.ToString() + ""; 
            } 
        }

        /// <summary>
        /// With the id above this yields "EmployeeRestHolidays_7;12".
        /// </summary>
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
                    "EmployeeRestHolidays16"; 
            }
        }

        /// <summary>
        /// Builds a new dictionary on each call, so a caller that changes it affects no other
        /// caller; its single entry maps "New" to this type's command name.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            var items = new Dictionary<string, string>();
            
            items.Add("New", "NewEmployeeRestHolidays");
             
            return items;     
        }

		
		public int EmployeeId
		{ get; set; }
		
		public int Year
		{ get; set; }
		
		public decimal Holiday
		{ get; set; }
		
		public string Note
		{ get; set; }
		
	

        public EmployeeRestHolidaysData() {}

        public EmployeeRestHolidaysData(SerializationInfo info, StreamingContext context) { BinarySerializable.CreateObject(this,info,context); }

        #region ICloneable Members

        /// <summary>
        /// Copies the four field values into a fresh instance; handlers attached to PropertyChanged
        /// stay with the original.
        /// </summary>
        public virtual object Clone()
        {
            var item = new EmployeeRestHolidaysData();
            
            item.EmployeeId = this.EmployeeId;
            item.Year = this.Year;
            item.Holiday = this.Holiday;
            item.Note = this.Note;
            
            return item;
        }

        #endregion
        #region IEquatable<T> Members

        
        /// <summary>
        /// Returns false on null or at the first differing field. Holiday uses decimal equality, so
        /// 1.0 and 1.00 match. Note is compared by string value, so null and an empty string
        /// differ.
        /// </summary>
        public virtual bool Equals(EmployeeRestHolidaysData other)
        {
            if (other == null) return false;
           
            
            if (this.EmployeeId != other.EmployeeId) return false;
            if (this.Year != other.Year) return false;
            if (this.Holiday != other.Holiday) return false;
            if (this.Note != other.Note) return false;
            return true;

        }

        #endregion

        /// <summary>
        /// Overwrites every field, identity included, from item. A null item throws
        /// NullReferenceException, and no PropertyChanged event is raised.
        /// </summary>
        public virtual void Update(EmployeeRestHolidaysData item)
        {
            
            this.EmployeeId = item.EmployeeId;
            this.Year = item.Year;
            this.Holiday = item.Holiday;
            this.Note = item.Note;
        }

        #region IBinarySerializable members

        /// <summary>
        /// metod that formats binary data to object
        /// </summary>
        /// <param name="reader">bytes to format</param>
        public virtual void Deserialize(BinaryReader reader)
        {
  			
			// Reads the layout written by Serialize: two 4-byte integers, a 16-byte decimal, then
			// a length-prefixed string. A stream that ends early makes the reader throw
			// EndOfStreamException.
			this.EmployeeId = reader.ReadInt32();
			this.Year = reader.ReadInt32();
			this.Holiday = reader.ReadDecimal();
			this.Note = reader.ReadString() ?? String.Empty;
    
        }
        
        /// <summary>
        /// method that formats object to binary data
        /// </summary>
        /// <param name="writer">data to format</param>
        public virtual void Serialize(BinaryWriter writer)
        {
 			
			writer.Write(this.EmployeeId);
			writer.Write(this.Year);
			writer.Write(this.Holiday);
			// A null Note is written as an empty string, so after a round trip it comes back empty
			// rather than null.
			writer.Write(this.Note ?? String.Empty);
       }
       #endregion

        /// <summary>
        /// Hands the SerializationInfo work to the BinarySerializable helper, as the matching
        /// constructor does in the other direction.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info,StreamingContext context) { BinarySerializable.GetObjectData(this,info,context); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// use this to fire property changed event
        /// </summary>
        /// <param name="propertyName">name of the changed property</param>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // When no handler is attached, nothing happens.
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
            // An empty property name tells INotifyPropertyChanged listeners that every property
            // may have changed.
            RaisePropertyChangedEvent(String.Empty);
        }


        #endregion

    }

}
