/*
 * Stores one column's settings within a grid template: visibility in grid, detail and print, grid
 * and group positions, grouping and sort state. A record is identified by TemplateId together with
 * ColumnKey, and Key builds on that identity. Clone, Equals and Update each walk all nine
 * properties, and Serialize and Deserialize share one fixed field order, so adding a property
 * means touching all five. No setter raises PropertyChanged; callers use RaiseChanges instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;

using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
	[Serializable]
	public class WebGridColumnTemplateData : ICloneable, IEquatable<WebGridColumnTemplateData>, IUpdatable<WebGridColumnTemplateData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		public const string BaseKey = "WebGridColumnTemplate";

		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.WebGridColumnTemplate; }
		}

		public virtual object MyId
		{
			// A null ColumnKey concatenates as empty, so the id then ends in ";" alone; otherwise
			// it reads as the Guid in hyphenated form, ";", then the key.
			get { return TemplateId.ToString() + ";" + ColumnKey; }
		}

		public virtual string Key
		{
			get { return BaseKey + "_" + MyId?.ToString(); }
		}

		public virtual string Image
		{
			get { return BaseKey + "16"; }
		}

		public virtual Dictionary<string, string> GetCommands()
		{
			var coll = new Dictionary<string, string>();

			coll.Add("New", "New" + BaseKey);

			return coll;
		}

		public Guid TemplateId { get; set; }

		public string ColumnKey { get; set; }

		public bool GridVisible { get; set; }

		public bool DetailVisible { get; set; }

		public bool PrintVisible { get; set; }

		public int GridPosition { get; set; }

		public int GroupPosition { get; set; }

		public bool IsGrouping { get; set; }

		public int SortState { get; set; }

		public WebGridColumnTemplateData()
		{
		}

		public WebGridColumnTemplateData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		public virtual object Clone()
		{
			var copy = new WebGridColumnTemplateData();
			copy.TemplateId = TemplateId;
			copy.ColumnKey = ColumnKey;
			copy.GridVisible = GridVisible;
			copy.DetailVisible = DetailVisible;
			copy.PrintVisible = PrintVisible;
			copy.GridPosition = GridPosition;
			copy.GroupPosition = GroupPosition;
			copy.IsGrouping = IsGrouping;
			copy.SortState = SortState;
			return copy;
		}

		public virtual bool Equals(WebGridColumnTemplateData other)
		{
			if (other == null)
				return false;
			if (TemplateId != other.TemplateId)
				return false;
			// String inequality compares content, so separate string instances holding the same
			// text match.
			if (ColumnKey != other.ColumnKey)
				return false;
			if (GridVisible != other.GridVisible)
				return false;
			if (DetailVisible != other.DetailVisible)
				return false;
			if (PrintVisible != other.PrintVisible)
				return false;
			if (GridPosition != other.GridPosition)
				return false;
			if (GroupPosition != other.GroupPosition)
				return false;
			if (IsGrouping != other.IsGrouping)
				return false;
			if (SortState != other.SortState)
				return false;
			return true;
		}

		public virtual void Update(WebGridColumnTemplateData item)
		{
			TemplateId = item.TemplateId;
			ColumnKey = item.ColumnKey;
			GridVisible = item.GridVisible;
			DetailVisible = item.DetailVisible;
			PrintVisible = item.PrintVisible;
			GridPosition = item.GridPosition;
			GroupPosition = item.GroupPosition;
			IsGrouping = item.IsGrouping;
			SortState = item.SortState;
		}

		public virtual void Deserialize(BinaryReader reader)
		{
			// ReadBytes returns fewer than 16 bytes at the end of the stream, and the Guid
			// constructor then throws ArgumentException.
			TemplateId = new Guid(reader.ReadBytes(16));
			// ReadString reads the length-prefixed string that Serialize wrote; a null ColumnKey
			// written earlier comes back as an empty string.
			ColumnKey = reader.ReadString() ?? string.Empty;
			GridVisible = reader.ReadBoolean();
			DetailVisible = reader.ReadBoolean();
			PrintVisible = reader.ReadBoolean();
			GridPosition = reader.ReadInt32();
			GroupPosition = reader.ReadInt32();
			IsGrouping = reader.ReadBoolean();
			SortState = reader.ReadInt32();
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(TemplateId.ToByteArray());
			// Null is written as an empty string because BinaryWriter.Write(string) throws on
			// null, so after a round trip the property holds "" rather than null.
			writer.Write(ColumnKey ?? string.Empty);
			writer.Write(GridVisible);
			writer.Write(DetailVisible);
			writer.Write(PrintVisible);
			// After the Guid and the string come three one-byte booleans, two 4-byte ints, one
			// boolean and one 4-byte int; Deserialize must read the same sequence.
			writer.Write(GridPosition);
			writer.Write(GroupPosition);
			writer.Write(IsGrouping);
			writer.Write(SortState);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);
		}

		public void RaiseChanges()
		{
			RaisePropertyChangedEvent("");
		}
	}
}
