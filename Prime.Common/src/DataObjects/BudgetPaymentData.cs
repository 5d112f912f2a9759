/*
 * Holds one budget payment record: its own Guid id, project and budget position ids, optional
 * dates, amounts and milestone, and partial-payment and delay settings. Clone and Update copy
 * every field, and Equals compares every field. Serialize and Deserialize use one fixed field
 * order, with a bool presence flag in front of each nullable value. The serialization constructor
 * and GetObjectData pass the object to the BinarySerializable helpers. The setters raise no
 * events; PropertyChanged fires only through RaisePropertyChangedEvent, SetPropertyChanged or
 * RaiseChanges.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
  /// <summary>
  /// Provides data for a single BudgetPayment and the settings connected to it.
  /// </summary>
  [Serializable()]
  public class BudgetPaymentData : ICloneable, IEquatable<BudgetPaymentData>, IUpdatable<BudgetPaymentData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// BaseKey is the first part of a key that identifies an object of this type.
    /// Other requirements for this key:
    /// - BaseKey must be unique and not be used by other types.
    /// Actual key includes a unique id at the end.
    /// </summary>
    public const string BaseKey = "BudgetPayment";
    /// <summary>
    /// Prime selection identifier on which level this type is.
    /// Is used by FilteredKeyList and lookup functions.
    /// </summary>
    public Prime.Common.PrimeSelectionType SelectionType
    {
      get
      {
        return Prime.Common.PrimeSelectionType.BudgetPayment;
      }
    }
    /// <summary>
    /// An id that identifies the object.
    /// Is used to get the key.
    /// </summary>
    public virtual object MyId
    {
      get
      {
        // MyId returns the Guid Id boxed as an object, so it is never null, even when Id is empty.
        return Id; ;
      }
    }
    /// <summary>
    /// A unique key that identifies this object.
    /// Is used in collections where only single objects should exist.
    /// </summary>
    public virtual string Key
    {
      get
      {
        // Because MyId is a boxed Guid, the ?. never gives null here, and Key is "BudgetPayment_"
        // followed by the Guid's default 36-character text with hyphens.
        return BaseKey + "_" + MyId?.ToString();
      }
    }
    /// <summary>
    /// Key or name to the icon as listed in ModuleInfo.xml.
    /// It is used when object is presented.
    /// </summary>
    public virtual string Image
    {
      get
      {
        return "BudgetPayment16";
      }
    }
    /// <summary>
    /// Gets a list of possible commands for this object and a corresponding list of histories.
    /// </summary>
    /// <returns></returns>
    public virtual Dictionary<string, string> GetCommands()
    {
      Dictionary<string, string> res = new Dictionary<string, string>();
      // Each call builds a new one-entry dictionary, so a caller can change what it gets back
      // without affecting later calls.
      res.Add("New", "NewBudgetPayment");
      return res;
    }
    public Guid Id { get; set; }
    public int ProjectId { get; set; }
    public Nullable<DateTime> ExpectedPaymentDate { get; set; }
    public Guid BudgetPositionId { get; set; }
    public Nullable<decimal> Income { get; set; }
    public Nullable<decimal> Expense { get; set; }
    public Nullable<Guid> MilestoneId { get; set; }
    public Nullable<DateTime> InvoiceDate { get; set; }
    /// <summary>
    /// A null TimeRelation is written as an empty string, so after a Serialize/Deserialize round
    /// trip it comes back as "" and no longer equals the original under Equals.
    /// </summary>
    public string TimeRelation { get; set; }

    public bool IsPartialPaymentAbsolute { get; set; }
    /// <summary>
    /// PartialPaymentAmount is not nullable and is always written without a presence flag.
    /// </summary>
    public decimal PartialPaymentAmount { get; set; }

    /// <summary>
    /// DelayRelationPoint keeps null through a round trip because a presence flag is written in
    /// front of it. DelayUnit, like TimeRelation, is written as "" when it is null.
    /// </summary>
    public string DelayRelationPoint { get; set; }
    public string DelayUnit { get; set; }
    public int DelayAmount { get; set; }

    public BudgetPaymentData()
    {
    }

    public BudgetPaymentData(SerializationInfo info, StreamingContext context)
    {
      BinarySerializable.CreateObject(this, info, context);
    }

    /// <summary>
    /// Every field is a value type, a nullable value type or an immutable string, so the copy
    /// shares no mutable state. PropertyChanged subscribers are not carried over.
    /// </summary>
    public virtual object Clone()
    {
      BudgetPaymentData res = new BudgetPaymentData();
      res.Id = Id;
      res.ProjectId = ProjectId;
      res.ExpectedPaymentDate = ExpectedPaymentDate;
      res.BudgetPositionId = BudgetPositionId;
      res.Income = Income;
      res.Expense = Expense;
      res.MilestoneId = MilestoneId;
      res.InvoiceDate = InvoiceDate;
      res.TimeRelation = TimeRelation;
      res.IsPartialPaymentAbsolute = IsPartialPaymentAbsolute;
      res.PartialPaymentAmount = PartialPaymentAmount;
      res.DelayRelationPoint = DelayRelationPoint;
      res.DelayUnit = DelayUnit;
      res.DelayAmount = DelayAmount;
      return res;
    }

    /// <summary>
    /// The lifted != on nullable fields treats two nulls as equal and a null against a value as
    /// different. Strings are compared by content and case.
    /// </summary>
    public virtual bool Equals(BudgetPaymentData other)
    {
      if (other == null)
        return false;
      if (Id != other.Id)
        return false;
      if (ProjectId != other.ProjectId)
        return false;
      if (ExpectedPaymentDate != other.ExpectedPaymentDate)
        return false;
      if (BudgetPositionId != other.BudgetPositionId)
        return false;
      if (Income != other.Income)
        return false;
      if (Expense != other.Expense)
        return false;
      if (MilestoneId != other.MilestoneId)
        return false;
      if (InvoiceDate != other.InvoiceDate)
        return false;
      if (TimeRelation != other.TimeRelation)
        return false;
      if (IsPartialPaymentAbsolute != other.IsPartialPaymentAbsolute)
        return false;
      if (PartialPaymentAmount != other.PartialPaymentAmount)
        return false;
      if (DelayRelationPoint != other.DelayRelationPoint)
        return false;
      if (DelayUnit != other.DelayUnit)
        return false;
      if (DelayAmount != other.DelayAmount)
        return false;
      return true;
    }

    /// <summary>
    /// Update also copies Id, so the target takes the source's Key. It raises no PropertyChanged,
    /// so a caller that wants notification must call RaiseChanges. A null item throws.
    /// </summary>
    public virtual void Update(BudgetPaymentData item)
    {
      Id = item.Id;
      ProjectId = item.ProjectId;
      ExpectedPaymentDate = item.ExpectedPaymentDate;
      BudgetPositionId = item.BudgetPositionId;
      Income = item.Income;
      Expense = item.Expense;
      MilestoneId = item.MilestoneId;
      InvoiceDate = item.InvoiceDate;
      TimeRelation = item.TimeRelation;
      IsPartialPaymentAbsolute = item.IsPartialPaymentAbsolute;
      PartialPaymentAmount = item.PartialPaymentAmount;
      DelayRelationPoint = item.DelayRelationPoint;
      DelayUnit = item.DelayUnit;
      DelayAmount = item.DelayAmount;
    }

    /// <summary>
    /// Reads must mirror Serialize exactly. For example, a null ExpectedPaymentDate was written as
    /// a single false byte, so the reader reads false and goes straight on to the 16 bytes of
    /// BudgetPositionId.
    /// </summary>
    public virtual void Deserialize(BinaryReader reader)
    {
      Id = new Guid(reader.ReadBytes(16));
      ProjectId = reader.ReadInt32();
      // ToBinary/FromBinary keep the DateTime Kind, and a Local value comes back converted to the
      // reading machine's time zone.
      ExpectedPaymentDate = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
      BudgetPositionId = new Guid(reader.ReadBytes(16));
      Income = reader.ReadBoolean() ? reader.ReadDecimal() : (decimal?)null;
      Expense = reader.ReadBoolean() ? reader.ReadDecimal() : (decimal?)null;
      MilestoneId = reader.ReadBoolean() ? new Guid(reader.ReadBytes(16)) : (Guid?)null;
      InvoiceDate = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
      // BinaryReader.ReadString never returns null, so the ?? has no effect, and a value written
      // as "" reads back as "".
      TimeRelation = reader.ReadString() ?? string.Empty;
      IsPartialPaymentAbsolute = reader.ReadBoolean();
      PartialPaymentAmount = reader.ReadDecimal();
      DelayRelationPoint = reader.ReadBoolean() ? reader.ReadString() : null;
      DelayUnit = reader.ReadString() ?? string.Empty;
      DelayAmount = reader.ReadInt32();
    }

    public virtual void Serialize(BinaryWriter writer)
    {
      // Guid.ToByteArray gives 16 bytes, which the fixed ReadBytes(16) in Deserialize depends on.
      writer.Write(Id.ToByteArray());
      writer.Write(ProjectId);
      writer.Write(ExpectedPaymentDate.HasValue);
      if (ExpectedPaymentDate.HasValue)
        writer.Write(ExpectedPaymentDate.Value.ToBinary());
      writer.Write(BudgetPositionId.ToByteArray());
      writer.Write(Income.HasValue);
      if (Income.HasValue)
        writer.Write(Income.Value);
      writer.Write(Expense.HasValue);
      if (Expense.HasValue)
        writer.Write(Expense.Value);
      writer.Write(MilestoneId.HasValue);
      if (MilestoneId.HasValue)
        writer.Write(MilestoneId.Value.ToByteArray());
      writer.Write(InvoiceDate.HasValue);
      if (InvoiceDate.HasValue)
        writer.Write(InvoiceDate.Value.ToBinary());
      writer.Write(TimeRelation ?? string.Empty);
      writer.Write(IsPartialPaymentAbsolute);
      writer.Write(PartialPaymentAmount);
      // Only null clears the flag, so an empty DelayRelationPoint is written with the flag set to
      // true and reads back as "".
      writer.Write(DelayRelationPoint != null);
      if (DelayRelationPoint != null)
        writer.Write(DelayRelationPoint);
      writer.Write(DelayUnit ?? string.Empty);
      writer.Write(DelayAmount);
    }

    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Together with the constructor taking SerializationInfo, this routes standard .NET
      // serialization through the BinarySerializable helpers.
      BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    public virtual void RaisePropertyChangedEvent(string propertyName)
    {
      PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Nothing in this class calls SetPropertyChanged. It only forwards to
    /// RaisePropertyChangedEvent so that a subclass can override it.
    /// </summary>
    protected virtual void SetPropertyChanged(string propertyName)
    {
      RaisePropertyChangedEvent(propertyName);
    }

    public void RaiseChanges()
    {
      // An empty property name tells INotifyPropertyChanged listeners that every property may have
      // changed.
      RaisePropertyChangedEvent("");
    }
  }
}
