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
    /// Represents the project status assigned at a given date for a given project in Prime/QM.
    ///<br />
    /// </summary>
    [Serializable]
    public class ProjectStatusDatesData : IUpdatable<DataObjects.ProjectStatusDatesData>, ICloneable, IEquatable<ProjectStatusDatesData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// BaseKey is an object which can be used to retrieve the item from PrimeClientDataCache.
        /// </summary>
        public const string BaseKey = "ProjectStatusDates";
        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.ProjectStatusDates; } }

        /// <summary>
        /// Returns the id of the project status dates, composed of the project id and the project status id, to be used as its key.
        /// </summary>
        public virtual object MyId { get { return this.ProjectId.ToString() + ";" + this.ProjectStatusId.ToString(); } }

        /// <summary>
        /// BaseKey is an object which can be used to retrieve the item from PrimeClientDataCache.
        /// </summary>
        public virtual string Key { get { return ProjectStatusDatesData.BaseKey + "_" + this.MyId?.ToString(); } }

        /// <summary>
        /// Provides a name of an image to be displayed in the user interface if the item is presented in a list. The string returned by this method
        /// actually names a resource to be fetched in the Visual Studio resource dictionary of the respective application (for example in QMAdmin Properties.Resources).
        /// </summary>
        public virtual string Image { get { return ProjectStatusDatesData.BaseKey + "16"; } }

        /// <summary>
        /// Provides a dictionary containing the command to create a new version of a master data item. For this type, it has a single entry: the command to create
        /// a newly created item.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands() { return new Dictionary<string, string>() { { "New", "New" + ProjectStatusDatesData.BaseKey } }; }

        /// <summary>
        /// ProjectId and ProjectStatusId form MyId. For example, ProjectId 12 with ProjectStatusId
        /// 3 gives MyId "12;3" and Key "ProjectStatusDates_12;3". Date is not part of the key, so
        /// two dates for the same project and status share one key.
        /// </summary>
        public int ProjectId { get; set; }
        public int ProjectStatusId { get; set; }
        public DateTime Date { get; set; }

        public ProjectStatusDatesData() {}
        
        /// <summary>
        /// Constructor for SerializationInfo overload.<br />
        /// 
        /// <li>Implementation of the <i>SerializationConstructor Pattern</i></li>
        /// </summary>
        public ProjectStatusDatesData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Creates a copy of this item.
        /// </summary>
        public virtual object Clone()
        {
            var newRecord = new ProjectStatusDatesData();
            newRecord.ProjectId = this.ProjectId;
            newRecord.ProjectStatusId = this.ProjectStatusId;
            newRecord.Date = this.Date;
            return newRecord;
        }

		public virtual bool Equals(ProjectStatusDatesData other)
		{
			if (other == null)
				return false;
			if (this.ProjectId != other.ProjectId) return false;
			if (this.ProjectStatusId != other.ProjectStatusId) return false;
			// DateTime inequality compares ticks only and ignores Kind, so a Utc value and a Local
			// value with the same ticks count as equal.
			if (this.Date != other.Date) return false;
			return true;
		}

		/// <summary>
		/// Update the content of this item with the data from <paramref name="item"/>.
		/// </summary>
		/// <param name="item"></param>
		public virtual void Update(ProjectStatusDatesData item)
		{
			// A null item throws here before any value changes. The key fields are copied too, so
			// Key follows the source.
			this.ProjectId = item.ProjectId;
			this.ProjectStatusId = item.ProjectStatusId;
			this.Date = item.Date;
		}
		#region Serialization stuff

		public virtual void Deserialize(BinaryReader reader)
		{
			this.ProjectId = reader.ReadInt32();
			this.ProjectStatusId = reader.ReadInt32();
			// ToBinary and FromBinary keep the Kind. A Local value is stored as UTC and converted
			// back to the reading machine's local time, so the clock value can shift between
			// machines in different time zones.
			this.Date = DateTime.FromBinary(reader.ReadInt64());
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			// Each record is 4 + 4 + 8 = 16 bytes. Deserialize reads the same fields in the same
			// order.
			writer.Write(this.ProjectId);
			writer.Write(this.ProjectStatusId);
			writer.Write(this.Date.ToBinary());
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
			this.RaisePropertyChangedEvent("");
		}
		#endregion // INotifyPropertyChanged implementation
	}
}
