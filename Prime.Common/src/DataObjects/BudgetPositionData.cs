/*
 * Holds one budget position as a flat record of twenty properties and presents it to the shared
 * item infrastructure through a fixed key, text, image, selection type and a single "New" command.
 * Clone, Update and Equals each walk the same twenty properties, so a new property has to be added
 * to all three. Serialize and Deserialize define a positional binary layout in which each nullable
 * value, and two of the three strings, is preceded by a presence flag, and the two methods must
 * stay in the same order. Standard .NET serialization is handed to BinarySerializable, and the
 * change events let listeners be notified.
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
	#region BudgetPositionData Class

	/// <summary>
	/// Because the class implements ISerializable, the formatter calls GetObjectData and the
	/// (SerializationInfo, StreamingContext) constructor rather than copying fields one by one.
	/// </summary>
	[Serializable]
	public class BudgetPositionData : IPrimeData, ICloneable, IEquatable<BudgetPositionData>, IUpdatable<BudgetPositionData>, INotifyPropertyChanged, ISerializable, IBinarySerializable, IChangeable
	{
		/// <summary>
		/// The Key getter repeats this literal instead of reading the constant, so the two are kept
		/// equal by hand.
		/// </summary>
		public const string BaseKey = "BudgetPosition";

		/// <summary>
		/// Description is not checked, so Text can be null.
		/// </summary>
		public virtual string Text { get => this.Description ; }
		public bool ItemActive { get => true; }
		/// <summary>
		/// All arguments are ignored and the result is always true; together with ItemActive fixed
		/// at true, no position is ever filtered out.
		/// </summary>
		public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
		{
			return true;
		}
		public PrimeSelectionType SelectionType { get => PrimeSelectionType.BudgetPosition; }
		public virtual object MyId
		{
			get { return this.Id; }
		}
		public virtual string Key
		{
			// Id is a Guid and is printed in its default hyphenated form, so the key is always
			// "BudgetPosition_" plus 36 characters, 51 in total.
			get { return "BudgetPosition" + "_" + MyId?.ToString(); }
		}
		public virtual string Image
		{
			get { return "BudgetPosition16"; }
		}
		public virtual Dictionary<string, string> GetCommands()
		{
			// A new dictionary is built on every call, so a caller can change the result without
			// affecting other callers.
			Dictionary<string, string> result = new Dictionary<string, string>();
			result.Add("New","NewBudgetPosition");
			return result;
		}

		public System.Guid Id { get; set; }
		public int ProjectId { get; set; }
		public System.Guid TaskId { get; set; }
		public System.Guid BudgetClassId { get; set; }
		public bool IsIncome { get; set; }
		public string Description { get; set; }
		public decimal? FixAmount { get; set; }
		public string InvoiceText { get; set; }
		public System.Guid? CostUnitId { get; set; }
		public System.Guid? CostCentreId { get; set; }
		public System.Guid? CostTypeId { get; set; }
		public System.Guid? CostAccountId { get; set; }
		public bool IsPeriod { get; set; }
		public bool IsRate { get; set; }
		public bool IsAdvance { get; set; }
		public string PeriodInvervalUnit { get; set; }
		public int? PeriodIntervalCount { get; set; }
		public int? PeriodCount { get; set; }
		public System.DateTime CreateDate { get; set; }
		public int? OrderNumber { get; set; }

		#region Class Basics

		public BudgetPositionData() { }
		/// <summary>
		/// The runtime calls this constructor during ISerializable deserialization, and filling the
		/// instance is left to BinarySerializable.CreateObject.
		/// </summary>
		public BudgetPositionData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.CreateObject(this, info, context);
		}		

		/// <summary>
		/// Every property is a value type, a nullable value type or an immutable string, so the
		/// copy shares no mutable state with the source; PropertyChanged subscribers are not
		/// carried over.
		/// </summary>
		public virtual object Clone()
		{
			BudgetPositionData item = new BudgetPositionData();
			item.Id = this.Id;
			item.ProjectId = this.ProjectId;
			item.TaskId = this.TaskId;
			item.BudgetClassId = this.BudgetClassId;
			item.IsIncome = this.IsIncome;
			item.Description = this.Description;
			item.FixAmount = this.FixAmount;
			item.InvoiceText = this.InvoiceText;
			item.CostUnitId = this.CostUnitId;
			item.CostCentreId = this.CostCentreId;
			item.CostTypeId = this.CostTypeId;
			item.CostAccountId = this.CostAccountId;
			item.IsPeriod = this.IsPeriod;
			item.IsRate = this.IsRate;
			item.IsAdvance = this.IsAdvance;
			item.PeriodInvervalUnit = this.PeriodInvervalUnit;
			item.PeriodIntervalCount = this.PeriodIntervalCount;
			item.PeriodCount = this.PeriodCount;
			item.CreateDate = this.CreateDate;
			item.OrderNumber = this.OrderNumber;
			return item;
		}
		/// <summary>
		/// Strings are compared by value, and null equals only null. Nullable values are equal when
		/// both are null. A null Description and an empty one therefore differ, which matters after
		/// a binary round trip.
		/// </summary>
		public virtual bool Equals(BudgetPositionData other)
		{
			if (other == null) return false;
			if (!this.Id.Equals(other.Id)) return false;
			if (!this.ProjectId.Equals(other.ProjectId)) return false;
			if (!this.TaskId.Equals(other.TaskId)) return false;
			if (!this.BudgetClassId.Equals(other.BudgetClassId)) return false;
			if (!this.IsIncome.Equals(other.IsIncome)) return false;
			if (this.Description != other.Description) return false;
			if (!this.FixAmount.Equals(other.FixAmount)) return false;
			if (this.InvoiceText != other.InvoiceText) return false;
			if (!this.CostUnitId.Equals(other.CostUnitId)) return false;
			if (!this.CostCentreId.Equals(other.CostCentreId)) return false;
			if (!this.CostTypeId.Equals(other.CostTypeId)) return false;
			if (!this.CostAccountId.Equals(other.CostAccountId)) return false;
			if (!this.IsPeriod.Equals(other.IsPeriod)) return false;
			if (!this.IsRate.Equals(other.IsRate)) return false;
			if (!this.IsAdvance.Equals(other.IsAdvance)) return false;
			if (this.PeriodInvervalUnit != other.PeriodInvervalUnit) return false;
			if (!this.PeriodIntervalCount.Equals(other.PeriodIntervalCount)) return false;
			if (!this.PeriodCount.Equals(other.PeriodCount)) return false;
			if (!this.CreateDate.Equals(other.CreateDate)) return false;
			if (!this.OrderNumber.Equals(other.OrderNumber)) return false;
			return true;
		}
		/// <summary>
		/// Id is overwritten too, so this instance becomes a full copy of item but keeps its own
		/// subscribers. A null item throws NullReferenceException. No PropertyChanged is raised
		/// here, so RaiseChanges has to follow if listeners must see the new values.
		/// </summary>
		public virtual void Update(BudgetPositionData item)
		{
			this.Id = item.Id;
			this.ProjectId = item.ProjectId;
			this.TaskId = item.TaskId;
			this.BudgetClassId = item.BudgetClassId;
			this.IsIncome = item.IsIncome;
			this.Description = item.Description;
			this.FixAmount = item.FixAmount;
			this.InvoiceText = item.InvoiceText;
			this.CostUnitId = item.CostUnitId;
			this.CostCentreId = item.CostCentreId;
			this.CostTypeId = item.CostTypeId;
			this.CostAccountId = item.CostAccountId;
			this.IsPeriod = item.IsPeriod;
			this.IsRate = item.IsRate;
			this.IsAdvance = item.IsAdvance;
			this.PeriodInvervalUnit = item.PeriodInvervalUnit;
			this.PeriodIntervalCount = item.PeriodIntervalCount;
			this.PeriodCount = item.PeriodCount;
			this.CreateDate = item.CreateDate;
			this.OrderNumber = item.OrderNumber;
		}

		#endregion Class Basics

		#region Serialization
		/// <summary>
		/// Reads fields in exactly the order Serialize writes them, and a flag byte decides whether
		/// a nullable value follows. A truncated stream makes BinaryReader throw
		/// EndOfStreamException, or makes ReadBytes return fewer than 16 bytes, which the Guid
		/// constructor rejects.
		/// </summary>
		public virtual void Deserialize(System.IO.BinaryReader reader)
		{
			this.Id = new System.Guid(reader.ReadBytes(16));
			this.ProjectId = reader.ReadInt32();
			this.TaskId = new System.Guid(reader.ReadBytes(16));
			this.BudgetClassId = new System.Guid(reader.ReadBytes(16));
			this.IsIncome = reader.ReadBoolean();
			// Description has no presence flag, unlike InvoiceText, so a null written by Serialize
			// comes back as an empty string.
			this.Description = reader.ReadString() ?? string.Empty;
			if (reader.ReadBoolean()) this.FixAmount = reader.ReadDecimal(); else this.FixAmount = null;
			this.InvoiceText = reader.ReadBoolean() ? reader.ReadString() : null;
			if (reader.ReadBoolean()) this.CostUnitId = new System.Guid(reader.ReadBytes(16)); else this.CostUnitId = null;
			if (reader.ReadBoolean()) this.CostCentreId = new System.Guid(reader.ReadBytes(16)); else this.CostCentreId = null;
			if (reader.ReadBoolean()) this.CostTypeId = new System.Guid(reader.ReadBytes(16)); else this.CostTypeId = null;
			if (reader.ReadBoolean()) this.CostAccountId = new System.Guid(reader.ReadBytes(16)); else this.CostAccountId = null;
			this.IsPeriod = reader.ReadBoolean();
			this.IsRate = reader.ReadBoolean();
			this.IsAdvance = reader.ReadBoolean();
			this.PeriodInvervalUnit = reader.ReadBoolean() ? reader.ReadString() : null;
			if (reader.ReadBoolean()) this.PeriodIntervalCount = reader.ReadInt32(); else this.PeriodIntervalCount = null;
			if (reader.ReadBoolean()) this.PeriodCount = reader.ReadInt32(); else this.PeriodCount = null;
			// ToBinary and FromBinary keep the DateTimeKind together with the ticks.
			this.CreateDate = System.DateTime.FromBinary(reader.ReadInt64());
			if (reader.ReadBoolean()) this.OrderNumber = reader.ReadInt32(); else this.OrderNumber = null;
		}
		/// <summary>
		/// With every nullable empty and Description null, the output is 75 bytes: 52 for the three
		/// Guids and ProjectId, then 1 for IsIncome, 1 for the empty string's length prefix, 10
		/// flag bytes, 3 bools and 8 for CreateDate. Each Guid that is present adds 16 bytes,
		/// FixAmount adds 16 and each present int adds 4.
		/// </summary>
		public virtual void Serialize(System.IO.BinaryWriter writer)
		{
			writer.Write(this.Id.ToByteArray());
			writer.Write(this.ProjectId);
			writer.Write(this.TaskId.ToByteArray());
			writer.Write(this.BudgetClassId.ToByteArray());
			writer.Write(this.IsIncome);
			writer.Write(this.Description ?? string.Empty);
			writer.Write(this.FixAmount.HasValue); if (this.FixAmount.HasValue) writer.Write(this.FixAmount.Value);
			// A null string writes only a false flag, while "" writes a true flag and a zero
			// length byte, so null and empty stay distinct for InvoiceText and PeriodInvervalUnit.
			writer.Write(this.InvoiceText != null); if (this.InvoiceText != null) writer.Write(this.InvoiceText ?? string.Empty);
			writer.Write(this.CostUnitId.HasValue); if (this.CostUnitId.HasValue) writer.Write(this.CostUnitId.Value.ToByteArray());
			writer.Write(this.CostCentreId.HasValue); if (this.CostCentreId.HasValue) writer.Write(this.CostCentreId.Value.ToByteArray());
			writer.Write(this.CostTypeId.HasValue); if (this.CostTypeId.HasValue) writer.Write(this.CostTypeId.Value.ToByteArray());
			writer.Write(this.CostAccountId.HasValue); if (this.CostAccountId.HasValue) writer.Write(this.CostAccountId.Value.ToByteArray());
			writer.Write(this.IsPeriod);
			writer.Write(this.IsRate);
			writer.Write(this.IsAdvance);
			writer.Write(this.PeriodInvervalUnit != null); if (this.PeriodInvervalUnit != null) writer.Write(this.PeriodInvervalUnit ?? string.Empty);
			writer.Write(this.PeriodIntervalCount.HasValue); if (this.PeriodIntervalCount.HasValue) writer.Write(this.PeriodIntervalCount.Value);
			writer.Write(this.PeriodCount.HasValue); if (this.PeriodCount.HasValue) writer.Write(this.PeriodCount.Value);
			writer.Write(this.CreateDate.ToBinary());
			writer.Write(this.OrderNumber.HasValue); if (this.OrderNumber.HasValue) writer.Write(this.OrderNumber.Value);
		}
		#region ISerializable
		/// <summary>
		/// Pairs with the SerializationInfo constructor, and both sides hand the work to
		/// BinarySerializable.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}
		#endregion ISerializable
		#endregion Serialization

		#region INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Nothing is raised when no handler is attached.
		/// </summary>
		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			if(this.PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		/// <summary>
		/// A protected hook that subclasses can override to change how a single property change is
		/// reported.
		/// </summary>
		protected virtual void SetPropertyChanged(string propertyName)
		{
			RaisePropertyChangedEvent(propertyName);
		}
		/// <summary>
		/// By INotifyPropertyChanged convention, an empty property name signals that all properties
		/// may have changed.
		/// </summary>
		public void RaiseChanges()
		{
			RaisePropertyChangedEvent("");
		}
		#endregion
	}
	#endregion BudgetPositionData Class
}
