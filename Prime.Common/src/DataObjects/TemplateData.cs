/*
 * Carries a template record made of Id, Name, an optional UserId and TemplateType, with the same
 * item surface as the other data objects. Id alone drives MyId and Key, and copy, compare and
 * overwrite cover all four properties. Serialize and Deserialize share a positional layout in
 * which only UserId has a presence flag, and change events notify listeners.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Dynamic;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Runtime.Serialization;

using Prime.CacheInterfaces;
using Prime.Messaging.Binary;
using Prime.Common;

namespace Prime.DataObjects
{
	#region TemplateData Class

	[Serializable]
	public class TemplateData : IPrimeData, ICloneable, IEquatable<TemplateData>, IUpdatable<TemplateData>, INotifyPropertyChanged, ISerializable, IBinarySerializable, IChangeable
	{
		public const string BaseKey = "Template";

		/// <summary>
		/// Name is the display text and may be null.
		/// </summary>
		public virtual string Text { get => this.Name ; }
		public bool ItemActive { get => true; }
		public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
		{
			return true;
		}
		public PrimeSelectionType SelectionType { get => PrimeSelectionType.Template; }
		public virtual object MyId
		{
			get { return this.Id; }
		}
		public virtual string Key
		{
			// Gives "Template_" followed by the hyphenated Guid, 45 characters in total.
			get { return "Template" + "_" + MyId?.ToString(); }
		}
		public virtual string Image
		{
			get { return "Template16"; }
		}
		public virtual Dictionary<string, string> GetCommands()
		{
			Dictionary<string, string> result = new Dictionary<string, string>();
			result.Add("New","NewTemplate");
			return result;
		}

		public System.Guid Id { get; set; }
		public string Name { get; set; }
		public int? UserId { get; set; }
		public string TemplateType { get; set; }

		#region Class Basics

		public TemplateData() { }
		public TemplateData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}		

		/// <summary>
		/// All four properties are immutable or value types, so the copy is independent of the
		/// source.
		/// </summary>
		public virtual object Clone()
		{
			TemplateData item = new TemplateData();
			item.Id = this.Id;
			item.Name = this.Name;
			item.UserId = this.UserId;
			item.TemplateType = this.TemplateType;
			return item;
		}
		/// <summary>
		/// Returns false when other is null. Name and TemplateType are compared by value, so null
		/// and "" are not equal.
		/// </summary>
		public virtual bool Equals(TemplateData other)
		{
			if (other == null) return false;
			if (!this.Id.Equals(other.Id)) return false;
			if (this.Name != other.Name) return false;
			if (!this.UserId.Equals(other.UserId)) return false;
			if (this.TemplateType != other.TemplateType) return false;
			return true;
		}
		/// <summary>
		/// Overwrites Id as well, throws on a null item and raises no change event.
		/// </summary>
		public virtual void Update(TemplateData item)
		{
			this.Id = item.Id;
			this.Name = item.Name;
			this.UserId = item.UserId;
			this.TemplateType = item.TemplateType;
		}

		#endregion Class Basics

		#region Serialization
		/// <summary>
		/// The order is Id, Name, the UserId flag with its Int32 if the flag is set, then
		/// TemplateType.
		/// </summary>
		public virtual void Deserialize(System.IO.BinaryReader reader)
		{
			this.Id = new System.Guid(reader.ReadBytes(16));
			this.Name = reader.ReadString() ?? string.Empty;
			if (reader.ReadBoolean()) this.UserId = reader.ReadInt32(); else this.UserId = null;
			this.TemplateType = reader.ReadString() ?? string.Empty;
		}
		/// <summary>
		/// Null strings are written as empty and read back as empty, so a round trip changes a null
		/// Name. Example: Name "Ab", UserId null and TemplateType "X" give 16 + 3 + 1 + 2 = 22
		/// bytes.
		/// </summary>
		public virtual void Serialize(System.IO.BinaryWriter writer)
		{
			writer.Write(this.Id.ToByteArray());
			writer.Write(this.Name ?? string.Empty);
			writer.Write(this.UserId.HasValue); if (this.UserId.HasValue) writer.Write(this.UserId.Value);
			writer.Write(this.TemplateType ?? string.Empty);
		}
		#region ISerializable
		/// <summary>
		/// Pairs with the SerializationInfo constructor above.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}
		#endregion ISerializable
		#endregion Serialization

		#region INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;
		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			if(this.PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);
		}
		/// <summary>
		/// Signals all properties at once through an empty property name.
		/// </summary>
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent("");
		}
		#endregion
	}
	#endregion TemplateData Class
}
