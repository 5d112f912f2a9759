/*
 * Holds a Guid identity and sixteen boolean display switches for a template, as a mutable data
 * object that can be copied, compared, overwritten from another instance and binary-serialized.
 * Serialize and Deserialize use a fixed 32-byte layout with no presence flags, so writer and
 * reader must keep the same field order. Runtime serialization goes through BinarySerializable via
 * the SerializationInfo constructor and GetObjectData. PropertyChanged fires only when a caller
 * raises it, since the auto-properties never do.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Prime.Common;
using Prime.Entities;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
	/// <summary>
	/// All DataObjects should be named (DataObjectName)Data, in this case, WebGridReportGlobalAbsencesTemplate
	/// </summary>
	[Serializable]
	public class WebGridReportGlobalAbsencesTemplateData : ICloneable, IEquatable<WebGridReportGlobalAbsencesTemplateData>, IUpdatable<WebGridReportGlobalAbsencesTemplateData>, IBinarySerializable, IChangeable
	{
		public WebGridReportGlobalAbsencesTemplateData()
		{

		}
		/// <summary>
		/// Runtime serialization constructor. It pairs with GetObjectData, and both are routed
		/// through BinarySerializable.
		/// </summary>
		public WebGridReportGlobalAbsencesTemplateData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}
		public const string BaseKey = "WebGridReportGlobalAbsencesTemplate";

		public PrimeSelectionType SelectionType => PrimeSelectionType.WebGridReportGlobalAbsencesTemplate;

		/// <summary>
		/// Keys this object on TemplateId rather than on an integer id.
		/// </summary>
		public virtual object MyId => TemplateId;

		/// <summary>
		/// The Guid is formatted in its default 36-character hyphenated form after the underscore.
		/// </summary>
		public virtual string Key => $"WebGridReportGlobalAbsencesTemplate_{MyId}";

		public virtual string Image => "WebGridReportGlobalAbsencesTemplate16";
		/// <summary>
		/// Returns a new dictionary on each call, holding only the "New" command, so callers can
		/// change it freely.
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			var ret = new Dictionary<string, string>();
			ret.Add("New", "NewWebGridReportGlobalAbsencesTemplate");
			return ret;
		}

		public Guid TemplateId { get; set; }
		public bool ShowHoliday { get; set; }
		public bool ShowFlex { get; set; }
		public bool ShowExternal { get; set; }
		public bool ShowRest { get; set; }
		public bool ShowCelebrationsDays { get; set; }
		public bool ShowNoWorkDays { get; set; }
		public bool ShowContractWorkDays { get; set; }
		public bool ShowWeekend { get; set; }
		public bool ShowBranch { get; set; }
		public bool ShowDepartment { get; set; }
		public bool ShowInactive { get; set; }
		public bool ShowSum1 { get; set; }
		public bool ShowSum2 { get; set; }
		public bool ShowSum3 { get; set; }
		public bool OptionsExpanded { get; set; }
		public bool LegendExpanded { get; set; }

		/// <summary>
		/// Copies all seventeen properties. A Guid and booleans are value types, so the copy is
		/// fully independent. Event subscribers are not copied.
		/// </summary>
		public virtual object Clone()
		{
			var other = new WebGridReportGlobalAbsencesTemplateData
			{
				TemplateId = TemplateId,
				ShowHoliday = ShowHoliday,
				ShowFlex = ShowFlex,
				ShowExternal = ShowExternal,
				ShowRest = ShowRest,
				ShowCelebrationsDays = ShowCelebrationsDays,
				ShowNoWorkDays = ShowNoWorkDays,
				ShowContractWorkDays = ShowContractWorkDays,
				ShowWeekend = ShowWeekend,
				ShowBranch = ShowBranch,
				ShowDepartment = ShowDepartment,
				ShowInactive = ShowInactive,
				ShowSum1 = ShowSum1,
				ShowSum2 = ShowSum2,
				ShowSum3 = ShowSum3,
				OptionsExpanded = OptionsExpanded,
				LegendExpanded = LegendExpanded
			};
			return other;
		}

		/// <summary>
		/// Returns false for null. Otherwise it returns true only when TemplateId and all sixteen
		/// flags match, and the first mismatch ends the comparison.
		/// </summary>
		public virtual bool Equals(WebGridReportGlobalAbsencesTemplateData other)
		{

			if (other == null)
				return false;

			if (TemplateId != other.TemplateId)
				return false;
			if (ShowHoliday != other.ShowHoliday)
				return false;
			if (ShowFlex != other.ShowFlex)
				return false;
			if (ShowExternal != other.ShowExternal)
				return false;
			if (ShowRest != other.ShowRest)
				return false;
			if (ShowCelebrationsDays != other.ShowCelebrationsDays)
				return false;
			if (ShowNoWorkDays != other.ShowNoWorkDays)
				return false;
			if (ShowContractWorkDays != other.ShowContractWorkDays)
				return false;
			if (ShowWeekend != other.ShowWeekend)
				return false;
			if (ShowBranch != other.ShowBranch)
				return false;
			if (ShowDepartment != other.ShowDepartment)
				return false;
			if (ShowInactive != other.ShowInactive)
				return false;
			if (ShowSum1 != other.ShowSum1)
				return false;
			if (ShowSum2 != other.ShowSum2)
				return false;
			if (ShowSum3 != other.ShowSum3)
				return false;
			if (OptionsExpanded != other.OptionsExpanded)
				return false;
			if (LegendExpanded != other.LegendExpanded)
				return false;
			return true;
		}

		/// <summary>
		/// Overwrites every property, TemplateId included, with item's values. item must not be
		/// null, and no change event is raised.
		/// </summary>
		public virtual void Update(WebGridReportGlobalAbsencesTemplateData item)
		{
			TemplateId = item.TemplateId;
			ShowHoliday = item.ShowHoliday;
			ShowFlex = item.ShowFlex;
			ShowExternal = item.ShowExternal;
			ShowRest = item.ShowRest;
			ShowCelebrationsDays = item.ShowCelebrationsDays;
			ShowNoWorkDays = item.ShowNoWorkDays;
			ShowContractWorkDays = item.ShowContractWorkDays;
			ShowWeekend = item.ShowWeekend;
			ShowBranch = item.ShowBranch;
			ShowDepartment = item.ShowDepartment;
			ShowInactive = item.ShowInactive;
			ShowSum1 = item.ShowSum1;
			ShowSum2 = item.ShowSum2;
			ShowSum3 = item.ShowSum3;
			OptionsExpanded = item.OptionsExpanded;
			LegendExpanded = item.LegendExpanded;
		}

		/// <summary>
		/// Reads the 16 Guid bytes, then one byte per flag in the order Serialize writes them. Any
		/// nonzero flag byte reads as true. If fewer than 16 bytes remain, ReadBytes returns a
		/// short array and the Guid constructor throws.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			TemplateId = new Guid(reader.ReadBytes(16));
			ShowHoliday = reader.ReadBoolean();
			ShowFlex = reader.ReadBoolean();
			ShowExternal = reader.ReadBoolean();
			ShowRest = reader.ReadBoolean();
			ShowCelebrationsDays = reader.ReadBoolean();
			ShowNoWorkDays = reader.ReadBoolean();
			ShowContractWorkDays = reader.ReadBoolean();
			ShowWeekend = reader.ReadBoolean();
			ShowBranch = reader.ReadBoolean();
			ShowDepartment = reader.ReadBoolean();
			ShowInactive = reader.ReadBoolean();
			ShowSum1 = reader.ReadBoolean();
			ShowSum2 = reader.ReadBoolean();
			ShowSum3 = reader.ReadBoolean();
			OptionsExpanded = reader.ReadBoolean();
			LegendExpanded = reader.ReadBoolean();

		}

		/// <summary>
		/// Writes a fixed 32 bytes: the Guid's 16-byte form, then sixteen one-byte flags. No
		/// presence flags are needed because no field can be null.
		/// </summary>
		public virtual void Serialize(BinaryWriter writer)
		{
			// ToByteArray and new Guid(byte[]) use the same byte order, so the identity
			// round-trips unchanged.
			writer.Write(TemplateId.ToByteArray());
			writer.Write(ShowHoliday);
			writer.Write(ShowFlex);
			writer.Write(ShowExternal);
			writer.Write(ShowRest);
			writer.Write(ShowCelebrationsDays);
			writer.Write(ShowNoWorkDays);
			writer.Write(ShowContractWorkDays);
			writer.Write(ShowWeekend);
			writer.Write(ShowBranch);
			writer.Write(ShowDepartment);
			writer.Write(ShowInactive);
			writer.Write(ShowSum1);
			writer.Write(ShowSum2);
			writer.Write(ShowSum3);
			writer.Write(OptionsExpanded);
			writer.Write(LegendExpanded);

		}
		/// <summary>
		/// Delegates runtime serialization to BinarySerializable.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The null-conditional invoke raises nothing when there are no subscribers.
		/// </summary>
		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Only forwards to RaisePropertyChangedEvent. It is a virtual hook for subclasses.
		/// </summary>
		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);

		}

		/// <summary>
		/// Signals a change with one event carrying an empty property name, instead of naming each
		/// of the seventeen properties.
		/// </summary>
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent("");
		}

	}
}
