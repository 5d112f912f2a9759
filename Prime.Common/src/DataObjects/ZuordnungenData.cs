/*
 * Holds one record identified by the Guid ZuordnungsId, with a date, the strings KurzBez and
 * LangBez, a deleted flag and an optional creator id. The object can be copied, compared,
 * overwritten and serialized. Key derives from ZuordnungsId through MyId. The binary
 * Serialize/Deserialize pair must keep the same field order. Unlike KurzBez, LangBez is written
 * with a presence flag, so a null LangBez survives a round trip.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Runtime.Serialization;
using Prime.Common;
using Prime.Messaging.Binary;
using System.IO;

#endregion

namespace Prime.DataObjects
{
	[System.Serializable()]
	public class ZuordnungenData : ICloneable, IEquatable<ZuordnungenData>, IUpdatable<ZuordnungenData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		public const string BaseKey = "Zuordnungen";
		public PrimeSelectionType SelectionType => PrimeSelectionType.Zuordnungen;
		/// <summary>
		/// Example: a ZuordnungsId that formats as G yields the key "Zuordnungen_G"; no other field
		/// affects identity.
		/// </summary>
		public virtual object MyId => this.ZuordnungsId;
		public virtual string Key => "Zuordnungen_" + MyId;
		public virtual string Image => "Zuordnungen16";
		public virtual Dictionary<string, string> GetCommands()
		{
			var dic = new Dictionary<string, string>();
			dic.Add("New", "NewZuordnungen");
			return dic;
		}

		public Guid ZuordnungsId { get; set; }
		public DateTime Datum { get; set; }
		public string KurzBez { get; set; }
		public string LangBez { get; set; }
		public bool Deleted { get; set; }
		public int? CreatedBy { get; set; }

		///<summary>
		///Initializes a new instance of the <see cref="ZuordnungenData"/> class.
		///</summary>
		public ZuordnungenData()
		{
		}
		
		public ZuordnungenData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}
		
		/// <summary>
		/// Fields are value types, a nullable int or immutable strings, so the copy shares no
		/// mutable state with the source.
		/// </summary>
		public virtual object Clone()
		{
			var clone = new ZuordnungenData();
			clone.ZuordnungsId = this.ZuordnungsId;
			clone.Datum = this.Datum;
			clone.KurzBez = this.KurzBez;
			clone.LangBez = this.LangBez;
			clone.Deleted = this.Deleted;
			clone.CreatedBy = this.CreatedBy;
			return clone;
		}

		///<summary>
		///Determines whether the specified <see cref="ZuordnungenData"/> is equal to this instance.
		///</summary>
		public virtual bool Equals(ZuordnungenData other)
		{
			if (other == null)
				return false;
			if (this.ZuordnungsId != other.ZuordnungsId)
				return false;
			if (this.Datum != other.Datum)
				return false;
			if (this.KurzBez != other.KurzBez)
				return false;
			if (this.LangBez != other.LangBez)
				return false;
			if (this.Deleted != other.Deleted)
				return false;
			if (this.CreatedBy != other.CreatedBy)
				return false;
			return true;
		}
		
		/// <summary>
		/// Replaces all fields, including the ZuordnungsId identity, and raises no change event;
		/// item must not be null.
		/// </summary>
		public virtual void Update(ZuordnungenData item)
		{
			this.ZuordnungsId = item.ZuordnungsId;
			this.Datum = item.Datum;
			this.KurzBez = item.KurzBez;
			this.LangBez = item.LangBez;
			this.Deleted = item.Deleted;
			this.CreatedBy = item.CreatedBy;
		}
		
		public virtual void Deserialize(BinaryReader reader)
		{
			this.ZuordnungsId = new Guid(reader.ReadBytes(16));
			this.Datum = DateTime.FromBinary(reader.ReadInt64());
			this.KurzBez = reader.ReadString() ?? string.Empty;
			// KurzBez reads back as empty when it was null, but LangBez keeps the difference: a
			// false flag restores null, and a true flag is followed by the string, even an empty
			// one.
			var bLangBez = reader.ReadBoolean();
			this.LangBez = bLangBez ? reader.ReadString() : null;
			this.Deleted = reader.ReadBoolean();
			var bCreatedBy = reader.ReadBoolean();
			this.CreatedBy = bCreatedBy ? reader.ReadInt32() : default(int?);
		}
		
		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(this.ZuordnungsId.ToByteArray());
			writer.Write(this.Datum.ToBinary());
			writer.Write(this.KurzBez ?? string.Empty);
			// Example: a null LangBez writes one false byte, while an empty LangBez writes a true
			// byte and a zero-length string, so the reader can tell them apart.
			writer.Write(this.LangBez != null);
			if (this.LangBez != null)
				writer.Write(this.LangBez ?? string.Empty);
			writer.Write(this.Deleted);
			// CreatedBy uses the same flag-then-value scheme: null is a single false byte, and a
			// value adds four more bytes.
			writer.Write(this.CreatedBy.HasValue);
			if (this.CreatedBy.HasValue)
				writer.Write(this.CreatedBy.GetValueOrDefault());
		}
		
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
		}

		/// <inheritdoc />
		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);
		}

		public void RaiseChanges()
		{
			RaisePropertyChangedEvent(string.Empty);
		}
	}
}
