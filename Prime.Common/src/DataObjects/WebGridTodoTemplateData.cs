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
	public class WebGridTodoTemplateData : ICloneable, IEquatable<WebGridTodoTemplateData>, IUpdatable<WebGridTodoTemplateData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		/// <summary>
		/// Prefix shared by Key and, by name, by the image and command strings below.
		/// </summary>
		public const string BaseKey = "WebGridTodoTemplate";

		#region IListSelection Members
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.WebGridTodoTemplate; }
        }

        public virtual object MyId
        {
            get { return (object)this.TemplateId; }
        }

        public virtual string Key
        {
            // MyId boxes a Guid, so the id part is the Guid's default hyphenated 36-character
            // text, giving "WebGridTodoTemplate_" followed by that text.
            get { return WebGridTodoTemplateData.BaseKey + "_" + ((object)this.MyId)?.ToString(); }
        }

        public virtual string Image
        {
            get { return "WebGridTodoTemplate16"; }
        }

        /// <summary>
        /// A new dictionary is built on each call, so callers may change the result without
        /// affecting later calls.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> comm = new Dictionary<string, string>();
            comm.Add("New", "NewWebGridTodoTemplate");
            return comm;
        }
		#endregion

		public Guid TemplateId { get; set; }
		public bool OnlyObjectsWithTodos { get; set; }
		public bool OnlyMyTodos { get; set; }
		public bool ShowAllTodos { get; set; }
		public bool ShowFullTree { get; set; }
		public bool LimitByTree { get; set; }
		public bool MainFilterExpanded { get; set; }
		public bool ExtendedFilterExpanded { get; set; }
		/// <summary>
		/// Free-form text whose format is not interpreted anywhere in this class; it is compared,
		/// copied and serialized as an opaque string.
		/// </summary>
		public string ToBeShownStates { get; set; }

		public WebGridTodoTemplateData()
			: base()
		{

		}

		/// <summary>
		/// Deserialization constructor paired with GetObjectData; the work is passed to the
		/// BinarySerializable helper.
		/// </summary>
		public WebGridTodoTemplateData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		/// <summary>
		/// All properties are value types or strings, so this member-by-member copy shares no
		/// mutable state with the source.
		/// </summary>
		public virtual object Clone() { WebGridTodoTemplateData __result = new WebGridTodoTemplateData();
 __result.TemplateId = this.TemplateId; 
__result.OnlyObjectsWithTodos = this.OnlyObjectsWithTodos; 
__result.OnlyMyTodos = this.OnlyMyTodos; 
__result.ShowAllTodos = this.ShowAllTodos; 
__result.ShowFullTree = this.ShowFullTree; 
__result.LimitByTree = this.LimitByTree; 
__result.MainFilterExpanded = this.MainFilterExpanded; 
__result.ExtendedFilterExpanded = this.ExtendedFilterExpanded; 
__result.ToBeShownStates = this.ToBeShownStates; 
return __result; }

		public virtual bool Equals(WebGridTodoTemplateData other)
		{
			if (other == null)
				return false;

			if (this.TemplateId != other.TemplateId)
				return false;
			if (this.OnlyObjectsWithTodos != other.OnlyObjectsWithTodos)
				return false;
			if (this.OnlyMyTodos != other.OnlyMyTodos)
				return false;
			if (this.ShowAllTodos != other.ShowAllTodos)
				return false;
			if (this.ShowFullTree != other.ShowFullTree)
				return false;
			if (this.LimitByTree != other.LimitByTree)
				return false;
			if (this.MainFilterExpanded != other.MainFilterExpanded)
				return false;
			if (this.ExtendedFilterExpanded != other.ExtendedFilterExpanded)
				return false;
			// String inequality here compares by value, but null and empty count as different, and
			// a null value becomes empty after a Serialize and Deserialize round trip.
			if (this.ToBeShownStates != other.ToBeShownStates)
				return false;

			return true;
		}

		/// <summary>
		/// Overwrites every property, including TemplateId, from item; a null item throws
		/// NullReferenceException, and no PropertyChanged event is raised.
		/// </summary>
		public virtual void Update(WebGridTodoTemplateData item)
		{this.TemplateId = item.TemplateId;
this.OnlyObjectsWithTodos = item.OnlyObjectsWithTodos;
this.OnlyMyTodos = item.OnlyMyTodos;
this.ShowAllTodos = item.ShowAllTodos;
this.ShowFullTree = item.ShowFullTree;
this.LimitByTree = item.LimitByTree;
this.MainFilterExpanded = item.MainFilterExpanded;
this.ExtendedFilterExpanded = item.ExtendedFilterExpanded;
this.ToBeShownStates = item.ToBeShownStates;
		}

		// Function to be used with BinaryReader to fill Object from it
		public virtual void Deserialize(BinaryReader reader)
		{this.TemplateId = new Guid(reader.ReadBytes(16));
// The seven flags are read one byte each in exactly the order Serialize writes them, so reordering
// either side shifts every later field.
this.OnlyObjectsWithTodos = reader.ReadBoolean();
this.OnlyMyTodos = reader.ReadBoolean();
this.ShowAllTodos = reader.ReadBoolean();
this.ShowFullTree = reader.ReadBoolean();
this.LimitByTree = reader.ReadBoolean();
this.MainFilterExpanded = reader.ReadBoolean();
this.ExtendedFilterExpanded = reader.ReadBoolean();
// BinaryWriter writes strings with a length prefix, so an empty value costs one byte, putting the
// smallest record at 16 + 7 + 1 = 24 bytes.
this.ToBeShownStates = reader.ReadString() ?? String.Empty;
		}

		// Function to be used with BinaryWriter to store Object into it
		public virtual void Serialize(BinaryWriter writer)
		{writer.Write(this.TemplateId.ToByteArray());
// The 16 bytes from ToByteArray match the fixed ReadBytes(16) in Deserialize.
writer.Write(this.OnlyObjectsWithTodos);
writer.Write(this.OnlyMyTodos);
writer.Write(this.ShowAllTodos);
writer.Write(this.ShowFullTree);
writer.Write(this.LimitByTree);
writer.Write(this.MainFilterExpanded);
writer.Write(this.ExtendedFilterExpanded);
// Null is written as an empty string, because BinaryWriter.Write(string) does not accept null.
writer.Write(this.ToBeShownStates ?? String.Empty);
		}

		#region ISerializable Members
		/// <summary>
		/// Standard serialization entry point; the BinarySerializable helper fills the
		/// SerializationInfo.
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
        /// Does nothing when no handler is attached.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Extension point that routes through the public raise method, so an override of either
        /// changes what subclasses see.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Raises changes for all properties of WebGridTodoTemplateData.
        /// </summary>
        public void RaiseChanges()
        {
            // By the INotifyPropertyChanged convention, an empty property name tells listeners
            // that all properties may have changed.
            this.RaisePropertyChangedEvent(string.Empty);
        }

        #endregion INotifyPropertyChanged Members
	}
}
