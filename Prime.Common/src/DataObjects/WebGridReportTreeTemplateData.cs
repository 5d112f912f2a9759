/*
 * Stores the options of a tree report view for one template: five show and filter switches, panel
 * expansion and a WithTemp flag, seven booleans in all next to TemplateId. Identity comes from
 * TemplateId alone. The members work together as a value record: Clone and Update copy every
 * property, Equals compares every one, and Serialize and Deserialize share a 23-byte layout whose
 * field order must stay aligned.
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
	public class WebGridReportTreeTemplateData : ICloneable, IEquatable<WebGridReportTreeTemplateData>, IUpdatable<WebGridReportTreeTemplateData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		public const string BaseKey = "WebGridReportTreeTemplate";

		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.WebGridReportTreeTemplate; }
		}

		public virtual object MyId
		{
			get { return TemplateId; }
		}

		public virtual string Key
		{
			// MyId never returns null here, so Key is always BaseKey, "_" and the Guid text in
			// hyphenated "D" form.
			get { return BaseKey + "_" + MyId?.ToString(); }
		}

		public virtual string Image
		{
			get { return BaseKey + "16"; }
		}

		/// <summary>
		/// Supplies one command, keyed "New", whose value is "New" followed by BaseKey.
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			var coll = new Dictionary<string, string>();

			coll.Add("New", "New" + BaseKey);

			return coll;
		}

		public Guid TemplateId { get; set; }

		public bool ShowFreeText { get; set; }

		public bool ShowIsService { get; set; }

		public bool ShowPercent { get; set; }

		public bool ShowFromTo { get; set; }

		public bool FilterByMonth { get; set; }

		public bool MainFilterExpanded { get; set; }

		public bool WithTemp { get; set; }

		public WebGridReportTreeTemplateData()
		{
		}

		public WebGridReportTreeTemplateData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		public virtual object Clone()
		{
			var copy = new WebGridReportTreeTemplateData();
			copy.TemplateId = TemplateId;
			copy.ShowFreeText = ShowFreeText;
			copy.ShowIsService = ShowIsService;
			copy.ShowPercent = ShowPercent;
			copy.ShowFromTo = ShowFromTo;
			copy.FilterByMonth = FilterByMonth;
			copy.MainFilterExpanded = MainFilterExpanded;
			copy.WithTemp = WithTemp;
			return copy;
		}

		public virtual bool Equals(WebGridReportTreeTemplateData other)
		{
			// A null argument returns false; otherwise the first mismatching property ends the
			// comparison.
			if (other == null)
				return false;
			if (TemplateId != other.TemplateId)
				return false;
			if (ShowFreeText != other.ShowFreeText)
				return false;
			if (ShowIsService != other.ShowIsService)
				return false;
			if (ShowPercent != other.ShowPercent)
				return false;
			if (ShowFromTo != other.ShowFromTo)
				return false;
			if (FilterByMonth != other.FilterByMonth)
				return false;
			if (MainFilterExpanded != other.MainFilterExpanded)
				return false;
			if (WithTemp != other.WithTemp)
				return false;
			return true;
		}

		public virtual void Update(WebGridReportTreeTemplateData item)
		{
			// TemplateId is copied too, so Update also changes this object's Key.
			TemplateId = item.TemplateId;
			ShowFreeText = item.ShowFreeText;
			ShowIsService = item.ShowIsService;
			ShowPercent = item.ShowPercent;
			ShowFromTo = item.ShowFromTo;
			FilterByMonth = item.FilterByMonth;
			MainFilterExpanded = item.MainFilterExpanded;
			WithTemp = item.WithTemp;
		}

		public virtual void Deserialize(BinaryReader reader)
		{
			// Reads 16 Guid bytes, then the seven booleans one byte each in Serialize's order; a
			// short stream makes the Guid constructor throw ArgumentException or ReadBoolean throw
			// EndOfStreamException.
			TemplateId = new Guid(reader.ReadBytes(16));
			ShowFreeText = reader.ReadBoolean();
			ShowIsService = reader.ReadBoolean();
			ShowPercent = reader.ReadBoolean();
			ShowFromTo = reader.ReadBoolean();
			FilterByMonth = reader.ReadBoolean();
			MainFilterExpanded = reader.ReadBoolean();
			WithTemp = reader.ReadBoolean();
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			// The Guid goes out in its 16-byte array form so that Deserialize can rebuild it with
			// new Guid(byte[]).
			writer.Write(TemplateId.ToByteArray());
			writer.Write(ShowFreeText);
			writer.Write(ShowIsService);
			writer.Write(ShowPercent);
			writer.Write(ShowFromTo);
			writer.Write(FilterByMonth);
			writer.Write(MainFilterExpanded);
			writer.Write(WithTemp);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			// The null check skips raising the event when there are no subscribers.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);
		}

		/// <summary>
		/// Call after changing properties, since setters never notify; the empty name marks all
		/// properties as changed.
		/// </summary>
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent("");
		}
	}
}
