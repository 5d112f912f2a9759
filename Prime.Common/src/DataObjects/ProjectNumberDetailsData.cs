using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;
using Prime.Common;

namespace Prime.DataObjects
{
    /// <summary>
    /// Represents a table of project number detail (index) rules in Prime/QM.
    /// </summary>
    [Serializable]
    public class ProjectNumberDetailsData : IUpdatable<DataObjects.ProjectNumberDetailsData>, ICloneable, IEquatable<ProjectNumberDetailsData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// BaseKey is an object which can be used to retrieve the item from PrimeClientDataCache.
        /// </summary>
        public const string BaseKey = "ProjectNumberDetails";
        /// <summary>
        /// This type defines no MyId or Key, so instances can only be told apart by their three
        /// values through Equals.
        /// </summary>
        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.ProjectNumberDetails; } }

        /// <summary>
        /// Provides a name of an image to be displayed in the user interface if the item is presented in a list. The string returned by this method
        /// actually names a resource to be fetched in the Visual Studio resource dictionary of the respective application (for example in QMAdmin Properties.Resources).
        /// </summary>
        public virtual string Image { get { return ProjectNumberDetailsData.BaseKey + "16"; } }

        /// <summary>
        /// Provides a dictionary containing the command to create a new version of a master data item. For this type, it has a single entry: the command to create
        /// a newly created item.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands() { return new Dictionary<string, string>() { { "New", "New" + ProjectNumberDetailsData.BaseKey } }; }

        /// <summary>
        /// Decimals keep their exact value and scale. Each one is written as 16 bytes, so a
        /// serialized record is always 48 bytes.
        /// </summary>
        public decimal StartIndex { get; set; }
        public decimal CurrentIndex { get; set; }
        public decimal PadCharIndex { get; set; }

        public ProjectNumberDetailsData() {}
        
        /// <summary>
        /// Constructor for SerializationInfo overload.<br />
        /// 
        /// <li>Implementation of the <i>SerializationConstructor Pattern</i></li>
        /// </summary>
        public ProjectNumberDetailsData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Creates a copy of this item.
        /// </summary>
        public virtual object Clone()
        {
            var newRecord = new ProjectNumberDetailsData();
            newRecord.StartIndex = this.StartIndex;
            newRecord.CurrentIndex = this.CurrentIndex;
            newRecord.PadCharIndex = this.PadCharIndex;
            return newRecord;
        }

		public virtual bool Equals(ProjectNumberDetailsData other)
		{
			if (other == null)
				return false;
			// Decimal inequality compares numeric value, so 5.0 and 5.00 are equal here even
			// though they serialize to different bytes.
			if (this.StartIndex != other.StartIndex) return false;
			if (this.CurrentIndex != other.CurrentIndex) return false;
			if (this.PadCharIndex != other.PadCharIndex) return false;
			return true;
		}

		/// <summary>
		/// Update the content of this item with the data from <paramref name="item"/>.
		/// </summary>
		/// <param name="item"></param>
		public virtual void Update(ProjectNumberDetailsData item)
		{
			// A null item throws here before any value changes. No PropertyChanged is raised.
			this.StartIndex = item.StartIndex;
			this.CurrentIndex = item.CurrentIndex;
			this.PadCharIndex = item.PadCharIndex;
		}
		#region Serialization stuff

		public virtual void Deserialize(BinaryReader reader)
		{
			// The read order must match Serialize: StartIndex, CurrentIndex, PadCharIndex.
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

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}

		#endregion
		#region INotifyPropertyChanged implementation
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		public virtual void RaisePropertyChangedEvent(string propertyName) {
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		protected virtual void SetPropertyChanged(string propertyName) {
			this.RaisePropertyChangedEvent(propertyName);
		}
		public void RaiseChanges() {
			// An empty name signals that all properties may have changed.
			this.RaisePropertyChangedEvent("");
		}
		#endregion // INotifyPropertyChanged implementation
	}
}
