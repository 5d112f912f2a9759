/*
 * Holds the saved options for a monthly report view keyed by TemplateId: thirteen boolean
 * switches, most named Show..., plus filter-panel expansion flags and WithTemp. The Guid is the
 * only identity, so two templates with the same id but different switches share a Key yet are
 * unequal under Equals. Clone, Equals, Update, Serialize and Deserialize each list every property
 * in the same order, so both a binary round trip and an Update produce objects that Equals reports
 * as equal. Nothing fires PropertyChanged automatically.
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
	public class WebGridReportMonthTemplateData : ICloneable, IEquatable<WebGridReportMonthTemplateData>, IUpdatable<WebGridReportMonthTemplateData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		public const string BaseKey = "WebGridReportMonthTemplate";

		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.WebGridReportMonthTemplate; }
		}

		public virtual object MyId
		{
			// The Guid is boxed on each read, so two reads of MyId are distinct objects even
			// though they hold the same value.
			get { return TemplateId; }
		}

		public virtual string Key
		{
			get { return BaseKey + "_" + MyId?.ToString(); }
		}

		public virtual string Image
		{
			get { return BaseKey + "16"; }
		}

		/// <summary>
		/// A fresh dictionary is built per call, so callers may modify it; it maps "New" to
		/// "NewWebGridReportMonthTemplate".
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

		public bool ShowIsFinished { get; set; }

		public bool ShowComeLeave { get; set; }

		public bool MainFilterExpanded { get; set; }

		public bool WithTemp { get; set; }

		public bool OptionsFilterExpanded { get; set; }

		public bool ShowGasDayStats { get; set; }

		public bool ShowDifference { get; set; }

		public bool ShowMust { get; set; }

		public bool ShowAllDays { get; set; }

		public WebGridReportMonthTemplateData()
		{
		}

		/// <summary>
		/// Used by ISerializable deserialization; it hands the serialization info to
		/// BinarySerializable.CreateObject, the counterpart of the GetObjectData call below.
		/// </summary>
		public WebGridReportMonthTemplateData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		public virtual object Clone()
		{
			// Every property is a Guid or a bool, so the copy is fully independent of this
			// instance.
			var copy = new WebGridReportMonthTemplateData();
			copy.TemplateId = TemplateId;
			copy.ShowFreeText = ShowFreeText;
			copy.ShowIsService = ShowIsService;
			copy.ShowPercent = ShowPercent;
			copy.ShowFromTo = ShowFromTo;
			copy.ShowIsFinished = ShowIsFinished;
			copy.ShowComeLeave = ShowComeLeave;
			copy.MainFilterExpanded = MainFilterExpanded;
			copy.WithTemp = WithTemp;
			copy.OptionsFilterExpanded = OptionsFilterExpanded;
			copy.ShowGasDayStats = ShowGasDayStats;
			copy.ShowDifference = ShowDifference;
			copy.ShowMust = ShowMust;
			copy.ShowAllDays = ShowAllDays;
			return copy;
		}

		public virtual bool Equals(WebGridReportMonthTemplateData other)
		{
			// A null argument gives false; after that, checks stop at the first differing
			// property.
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
			if (ShowIsFinished != other.ShowIsFinished)
				return false;
			if (ShowComeLeave != other.ShowComeLeave)
				return false;
			if (MainFilterExpanded != other.MainFilterExpanded)
				return false;
			if (WithTemp != other.WithTemp)
				return false;
			if (OptionsFilterExpanded != other.OptionsFilterExpanded)
				return false;
			if (ShowGasDayStats != other.ShowGasDayStats)
				return false;
			if (ShowDifference != other.ShowDifference)
				return false;
			if (ShowMust != other.ShowMust)
				return false;
			if (ShowAllDays != other.ShowAllDays)
				return false;
			return true;
		}

		public virtual void Update(WebGridReportMonthTemplateData item)
		{
			// A null item throws NullReferenceException at this first access, before any property
			// has been changed.
			TemplateId = item.TemplateId;
			ShowFreeText = item.ShowFreeText;
			ShowIsService = item.ShowIsService;
			ShowPercent = item.ShowPercent;
			ShowFromTo = item.ShowFromTo;
			ShowIsFinished = item.ShowIsFinished;
			ShowComeLeave = item.ShowComeLeave;
			MainFilterExpanded = item.MainFilterExpanded;
			WithTemp = item.WithTemp;
			OptionsFilterExpanded = item.OptionsFilterExpanded;
			ShowGasDayStats = item.ShowGasDayStats;
			ShowDifference = item.ShowDifference;
			ShowMust = item.ShowMust;
			ShowAllDays = item.ShowAllDays;
		}

		public virtual void Deserialize(BinaryReader reader)
		{
			// Expects 29 bytes: 16 for the Guid, then thirteen one-byte booleans; reading in a
			// different order from Serialize would silently swap flags.
			TemplateId = new Guid(reader.ReadBytes(16));
			ShowFreeText = reader.ReadBoolean();
			ShowIsService = reader.ReadBoolean();
			ShowPercent = reader.ReadBoolean();
			ShowFromTo = reader.ReadBoolean();
			ShowIsFinished = reader.ReadBoolean();
			ShowComeLeave = reader.ReadBoolean();
			MainFilterExpanded = reader.ReadBoolean();
			WithTemp = reader.ReadBoolean();
			OptionsFilterExpanded = reader.ReadBoolean();
			ShowGasDayStats = reader.ReadBoolean();
			ShowDifference = reader.ReadBoolean();
			ShowMust = reader.ReadBoolean();
			ShowAllDays = reader.ReadBoolean();
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			// Each bool is written as one byte, so the record is always 29 bytes long.
			writer.Write(TemplateId.ToByteArray());
			writer.Write(ShowFreeText);
			writer.Write(ShowIsService);
			writer.Write(ShowPercent);
			writer.Write(ShowFromTo);
			writer.Write(ShowIsFinished);
			writer.Write(ShowComeLeave);
			writer.Write(MainFilterExpanded);
			writer.Write(WithTemp);
			writer.Write(OptionsFilterExpanded);
			writer.Write(ShowGasDayStats);
			writer.Write(ShowDifference);
			writer.Write(ShowMust);
			writer.Write(ShowAllDays);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// An exception thrown by a handler propagates to the caller of this method.
		/// </summary>
		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);
		}

		/// <summary>
		/// Passes an empty property name, which INotifyPropertyChanged listeners treat as a change
		/// to every property.
		/// </summary>
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent("");
		}
	}
}
