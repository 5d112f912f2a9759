/*
 * Links a price list item to an activity type by holding just their two Guids, and that pair is
 * the record's identity. The UI members are fixed: the record is always visible, always active and
 * has empty Text. Clone, Equals, Update and the binary pair cover only the two Guids, and
 * Serialize and Deserialize must keep the same order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{

    [Serializable]
    public class PriceListItemAssignmentData : IPrimeData, ICloneable, IEquatable<PriceListItemAssignmentData>, IUpdatable<PriceListItemAssignmentData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
	{
		public const string BaseKey = "PriceListItemAssignment";


        /// <summary>
        /// No argument is read, so assignments are never filtered out.
        /// </summary>
        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
        {

            return true;
        }

        public virtual string Text
        {
            get { return string.Empty; }
        }

        public bool ItemActive
        {
            get { return true; }

        }

        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.PriceListItemAssignment; }

        }

        public virtual object MyId
        {
            // Composite id made of the item Guid, a semicolon, then the activity type Guid, each
            // in default Guid text form. Two assignments with the same pair produce the same MyId
            // and Key.
            get { return PriceListItemGuid.ToString() + ";" + ActivityTypeGuid.ToString(); }

        }

        public virtual string Key
        {
            get { return "PriceListItemAssignment" + "_" + this.MyId; }

        }

        public virtual string Image { get { return "PriceListItemAssignment16"; } }
        /// <summary>
        /// Returns a new single-entry dictionary on each call.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            var commands = new Dictionary<string, string>();
            commands.Add("New", "NewPriceListItemAssignment");
            return commands;
        }





        public Guid PriceListItemGuid { get; set; }

        public Guid ActivityTypeGuid { get; set; }

		public PriceListItemAssignmentData()
		{
        }

		public PriceListItemAssignmentData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		public virtual object Clone()
		{
			var myclone = new PriceListItemAssignmentData();
			myclone.PriceListItemGuid = this.PriceListItemGuid;
			myclone.ActivityTypeGuid = this.ActivityTypeGuid;
			return myclone;
		}


		/// <summary>
		/// Two assignments are equal when both Guids match; there is no other state to compare.
		/// </summary>
		public virtual bool Equals(PriceListItemAssignmentData other)
		{
			if (other == null)
				return false;
			if (this.PriceListItemGuid != other.PriceListItemGuid)
				return false;
			if (this.ActivityTypeGuid != other.ActivityTypeGuid)
				return false;
			return true;
		}


		/// <summary>
		/// Overwrites both Guids, which changes MyId and Key; no event is raised.
		/// </summary>
		public virtual void Update(PriceListItemAssignmentData item)
		{
			this.PriceListItemGuid = item.PriceListItemGuid;
			this.ActivityTypeGuid = item.ActivityTypeGuid;
		}


		/// <summary>
		/// Reads two 16-byte Guids in the order Serialize writes them, so each record takes exactly
		/// 32 bytes.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			this.PriceListItemGuid = new Guid(reader.ReadBytes(16));
			this.ActivityTypeGuid = new Guid(reader.ReadBytes(16));
		}


		public virtual void Serialize(BinaryWriter writer)
		{
			// ToByteArray yields 16 raw bytes, and BinaryWriter writes them without a length
			// prefix, which is why Deserialize reads a fixed 16 bytes per Guid.
			writer.Write(this.PriceListItemGuid.ToByteArray());
			writer.Write(this.ActivityTypeGuid.ToByteArray());
		}


		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}


		#region INotifyPropertyChanged Members

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}

		}


		protected virtual void SetPropertyChanged(string propertyName)
		{
			this.RaisePropertyChangedEvent(propertyName);
		}


		public void RaiseChanges()
		{
			this.RaisePropertyChangedEvent("");
		}


		#endregion
	}
}
