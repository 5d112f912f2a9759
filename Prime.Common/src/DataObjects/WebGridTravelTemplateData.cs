/*
 * Holds one saved set of filter and panel options for a web grid of travel items, keyed by a Guid
 * template id. Clone, Equals, Update, Serialize and Deserialize each walk the same seven
 * properties in the same order, so a new property must be added to all of them to keep copies,
 * equality and the binary format consistent. GetObjectData and the SerializationInfo constructor
 * route standard serialization through the BinarySerializable helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;
using System.Data.Common;
using System.Xml.Schema;
using Prime.Common;

namespace Prime.DataObjects
{
	[Serializable]
	public class WebGridTravelTemplateData : ICloneable, IEquatable<WebGridTravelTemplateData>, IUpdatable<WebGridTravelTemplateData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		/// <summary>
		/// Used in Key; the same text also prefixes the image name and the command value.
		/// </summary>
		public const string BaseKey = "WebGridTravelTemplate";

		#region IListSelection Members
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.WebGridTravelTemplate; }
        }

        public virtual object MyId
        {
            get { return (object)this.TemplateId; }
        }

        public virtual string Key
        {
            // MyId always boxes a non-null Guid, so Key is "WebGridTravelTemplate_" followed by
            // the Guid's 36-character hyphenated text.
            get { return WebGridTravelTemplateData.BaseKey + "_" + ((object)this.MyId)?.ToString(); }
        }

        public virtual string Image
        {
            get { return "WebGridTravelTemplate16"; }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> comm = new Dictionary<string, string>();
            comm.Add("New", "NewWebGridTravelTemplate");
            return comm;
        }
		#endregion

		/// <summary>
		/// Identity of the template; it is included in Equals, so two objects with equal flags but
		/// different ids are not equal.
		/// </summary>
		public Guid TemplateId { get; set; }
		public bool ShowCanceled { get; set; }
		public bool ShowDenied { get; set; }
		public bool ShowPublished { get; set; }
		public bool OptionsFilterExpanded { get; set; }
		public bool MainFilterExpanded { get; set; }
		public bool ShowRejected { get; set; }

		public WebGridTravelTemplateData()
			: base()
		{

		}

		/// <summary>
		/// Counterpart to GetObjectData, used when this type is restored by standard .NET
		/// serialization.
		/// </summary>
		public WebGridTravelTemplateData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		/// <summary>
		/// Every property is a value type, so the copy is fully independent of the source.
		/// </summary>
		public virtual object Clone() { WebGridTravelTemplateData __result = new WebGridTravelTemplateData();
 __result.TemplateId = this.TemplateId; 
__result.ShowCanceled = this.ShowCanceled; 
__result.ShowDenied = this.ShowDenied; 
__result.ShowPublished = this.ShowPublished; 
__result.OptionsFilterExpanded = this.OptionsFilterExpanded; 
__result.MainFilterExpanded = this.MainFilterExpanded; 
__result.ShowRejected = this.ShowRejected; 
return __result; }

		/// <summary>
		/// Compares the id and all six flags; a null argument gives false instead of throwing.
		/// </summary>
		public virtual bool Equals(WebGridTravelTemplateData other)
		{
			if (other == null)
				return false;

			if (this.TemplateId != other.TemplateId)
				return false;
			if (this.ShowCanceled != other.ShowCanceled)
				return false;
			if (this.ShowDenied != other.ShowDenied)
				return false;
			if (this.ShowPublished != other.ShowPublished)
				return false;
			if (this.OptionsFilterExpanded != other.OptionsFilterExpanded)
				return false;
			if (this.MainFilterExpanded != other.MainFilterExpanded)
				return false;
			if (this.ShowRejected != other.ShowRejected)
				return false;

			return true;
		}

		/// <summary>
		/// Copies all properties, the id included; a null item throws NullReferenceException, and
		/// listeners are not notified.
		/// </summary>
		public virtual void Update(WebGridTravelTemplateData item)
		{this.TemplateId = item.TemplateId;
this.ShowCanceled = item.ShowCanceled;
this.ShowDenied = item.ShowDenied;
this.ShowPublished = item.ShowPublished;
this.OptionsFilterExpanded = item.OptionsFilterExpanded;
this.MainFilterExpanded = item.MainFilterExpanded;
this.ShowRejected = item.ShowRejected;
		}

		// Function to be used with BinaryReader to fill Object from it
		public virtual void Deserialize(BinaryReader reader)
		{this.TemplateId = new Guid(reader.ReadBytes(16));
// Reads the six flags as one byte each, in the order Serialize writes them.
this.ShowCanceled = reader.ReadBoolean();
this.ShowDenied = reader.ReadBoolean();
this.ShowPublished = reader.ReadBoolean();
this.OptionsFilterExpanded = reader.ReadBoolean();
this.MainFilterExpanded = reader.ReadBoolean();
// The record has a fixed length of 16 + 6 = 22 bytes with no string field, so no length prefix is
// read.
this.ShowRejected = reader.ReadBoolean();
		}

		// Function to be used with BinaryWriter to store Object into it
		public virtual void Serialize(BinaryWriter writer)
		{writer.Write(this.TemplateId.ToByteArray());
// Write order here defines the wire layout and must stay aligned with Deserialize.
writer.Write(this.ShowCanceled);
writer.Write(this.ShowDenied);
writer.Write(this.ShowPublished);
writer.Write(this.OptionsFilterExpanded);
writer.Write(this.MainFilterExpanded);
// Last field; nothing after it marks the end of the record, so the reader must know the exact
// field count.
writer.Write(this.ShowRejected);
		}

		#region ISerializable Members
		/// <summary>
		/// Delegates to the BinarySerializable helper, as the matching constructor does.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
		}
		#endregion
		
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Fired when any property is changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises nothing when no subscriber is attached.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Raises changes for all properties of WebGridTravelTemplateData.
        /// </summary>
        public void RaiseChanges()
        {
            // An empty property name signals a change to all properties, per the
            // INotifyPropertyChanged convention.
            this.RaisePropertyChangedEvent(string.Empty);
        }

        #endregion INotifyPropertyChanged Members
	}
}
