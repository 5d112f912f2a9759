/*
 * Keeps the per-template view options of an absences report: three show flags, ShowRest, and
 * whether the main and options filter panels are expanded. TemplateId alone is the identity, so
 * MyId returns the boxed Guid and Key appends its text to BaseKey. The type offers cloning,
 * field-wise equality, copy-in Update and a fixed binary layout, and raises change notifications
 * only when asked to.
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
	public class WebGridReportAbsencesTemplateData : ICloneable, IEquatable<WebGridReportAbsencesTemplateData>, IUpdatable<WebGridReportAbsencesTemplateData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		public const string BaseKey = "WebGridReportAbsencesTemplate";

		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.WebGridReportAbsencesTemplate; }
		}

		public virtual object MyId
		{
			// Returns the Guid boxed as object; callers comparing MyId values need Equals rather
			// than ==, which compares references on object.
			get { return TemplateId; }
		}

		public virtual string Key
		{
			// Guid.ToString() uses the default "D" format, giving BaseKey, "_", then 32 hex digits
			// in five hyphen-separated groups.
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

		public bool ShowOnlyHoliday { get; set; }

		public bool ShowCelebrationsDays { get; set; }

		public bool ShowNoWorkDays { get; set; }

		public bool MainFilterExpanded { get; set; }

		public bool ShowRest { get; set; }

		public bool OptionsFilterExpanded { get; set; }

		public WebGridReportAbsencesTemplateData()
		{
		}

		public WebGridReportAbsencesTemplateData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		public virtual object Clone()
		{
			// All seven properties are value types, so the copy shares no state with the original.
			var copy = new WebGridReportAbsencesTemplateData();
			copy.TemplateId = TemplateId;
			copy.ShowOnlyHoliday = ShowOnlyHoliday;
			copy.ShowCelebrationsDays = ShowCelebrationsDays;
			copy.ShowNoWorkDays = ShowNoWorkDays;
			copy.MainFilterExpanded = MainFilterExpanded;
			copy.ShowRest = ShowRest;
			copy.OptionsFilterExpanded = OptionsFilterExpanded;
			return copy;
		}

		public virtual bool Equals(WebGridReportAbsencesTemplateData other)
		{
			if (other == null)
				return false;
			if (TemplateId != other.TemplateId)
				return false;
			if (ShowOnlyHoliday != other.ShowOnlyHoliday)
				return false;
			if (ShowCelebrationsDays != other.ShowCelebrationsDays)
				return false;
			if (ShowNoWorkDays != other.ShowNoWorkDays)
				return false;
			if (MainFilterExpanded != other.MainFilterExpanded)
				return false;
			if (ShowRest != other.ShowRest)
				return false;
			if (OptionsFilterExpanded != other.OptionsFilterExpanded)
				return false;
			return true;
		}

		public virtual void Update(WebGridReportAbsencesTemplateData item)
		{
			// Overwrites every property including TemplateId, so after Update this instance takes
			// on the identity and Key of item.
			TemplateId = item.TemplateId;
			ShowOnlyHoliday = item.ShowOnlyHoliday;
			ShowCelebrationsDays = item.ShowCelebrationsDays;
			ShowNoWorkDays = item.ShowNoWorkDays;
			MainFilterExpanded = item.MainFilterExpanded;
			ShowRest = item.ShowRest;
			OptionsFilterExpanded = item.OptionsFilterExpanded;
		}

		public virtual void Deserialize(BinaryReader reader)
		{
			// Reads the 22-byte layout Serialize produces: 16 Guid bytes, then six one-byte
			// booleans in the same order as written.
			TemplateId = new Guid(reader.ReadBytes(16));
			ShowOnlyHoliday = reader.ReadBoolean();
			ShowCelebrationsDays = reader.ReadBoolean();
			ShowNoWorkDays = reader.ReadBoolean();
			MainFilterExpanded = reader.ReadBoolean();
			ShowRest = reader.ReadBoolean();
			OptionsFilterExpanded = reader.ReadBoolean();
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			// ToByteArray yields exactly 16 bytes, matching ReadBytes(16) in Deserialize.
			writer.Write(TemplateId.ToByteArray());
			writer.Write(ShowOnlyHoliday);
			writer.Write(ShowCelebrationsDays);
			writer.Write(ShowNoWorkDays);
			writer.Write(MainFilterExpanded);
			writer.Write(ShowRest);
			writer.Write(OptionsFilterExpanded);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Does nothing when no handler is attached, since the event field is then null.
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

		public void RaiseChanges()
		{
			// An empty name is the INotifyPropertyChanged signal that all properties should be
			// re-read.
			RaisePropertyChangedEvent("");
		}
	}
}
