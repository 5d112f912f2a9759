/*
 * Holds one project task as a plain data object for a cache and a tree view: about fifty
 * auto-properties store the record, and computed properties derive a task type, a display label,
 * an active flag and a booked percentage from them. Clone, Equals and Update each go through the
 * same list of properties one by one, so a property added later must be added to all three.
 * Serialize and Deserialize write and read the same properties through a BinaryWriter and
 * BinaryReader in one fixed order that both must share. Setting a property raises no
 * PropertyChanged event on its own; callers use RaiseChanges or RaisePropertyChangedEvent after
 * changing data.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Prime.CacheInterfaces;
using Prime.Messaging.Binary;
using Prime.Common;
using System.ComponentModel;

namespace Prime.DataObjects
{
    /// <summary>
    /// Task record marked [Serializable] and ISerializable for runtime serialization, and
    /// IBinarySerializable for the hand-written binary format in Serialize and Deserialize.
    /// </summary>
    [Serializable]
    public class ProjectTaskData : IPrimeData, ICloneable, IEquatable<ProjectTaskData>, IUpdatable<ProjectTaskData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        /// <summary>
        /// Base name for this data type; Key below builds its own "ProjectTask_" prefix from a
        /// literal and does not use this constant, so changing one leaves the other as it is.
        /// </summary>
        public const string BaseKey = "ProjectTask";

        /// <summary>
        /// Display label for the task type, built from TaskType; the label strings are returned
        /// exactly as written here.
        /// </summary>
        public string TaskTypeString
        {
            get
            {
                switch (this.TaskType)
                {
                    case ProjectTaskType.Milestone: return "Meilenstein";
                    case ProjectTaskType.Extern: return "Extern";
                    // Both Accompanying and Normal land in this branch, so IsAccompanying is
                    // checked again to tell them apart.
                    default:
                    {
                        // Reached only when IsExtern and IsMilestone are both false, because
                        // TaskType returns those types first.
                        if (this.IsAccompanying)
                        {
                            return "Begleitend";
                        }

                        return "Normal";
                    }
                }
            }
        }


        /// <summary>
        /// Casts the raw Active value to DefaultableBooleans with no range check, so any short
        /// stored in Active passes through unchanged as the enum value.
        /// </summary>
        public DefaultableBooleans IsActive
        {
            get { return (DefaultableBooleans)this.Active; }
        }



        /// <summary>
        /// Derives one type from three independent flags by precedence: IsExtern wins over
        /// IsMilestone, which wins over IsAccompanying; with none of them set the task is Normal.
        /// </summary>
        public ProjectTaskType TaskType
        {
            get
            {
                // The order of these checks is the rule: a task with both IsExtern and IsMilestone
                // set is reported as Extern, and TaskTypeString then shows the Extern label.
                if (this.IsExtern)
                {
                    return ProjectTaskType.Extern;
                }

                if (this.IsMilestone)
                {
                    return ProjectTaskType.Milestone;
                }

                if (this.IsAccompanying)
                {
                    return ProjectTaskType.Accompanying;
                }

                return ProjectTaskType.Normal;
            }
        }


        /// <summary>
        /// gibt den schon gebuchten Zeitanteil vom Plan als prozentwert an
        /// </summary>
        public decimal BookedPercentValue
        {
            // BookedTime is an int and Effort a decimal, so the result can go above 100 when more
            // is booked than planned.
            get
            {
                // With no planned effort (zero or negative) the task counts as fully booked, which
                // also keeps the division below from dividing by zero.
                if (this.Effort <= 0)
                {
                    return 100;
                }

                // The cast makes the whole expression decimal. Example: BookedTime 90 and Effort
                // 60 give 90 / 60 * 100 = 150; BookedTime 30 and Effort 120 give 25.
                return (decimal) this.BookedTime/this.Effort*100;
            }
        }

        #region Nur temporrt


        /// <summary>
        /// bezeichnet den SPalteninhalt Active, der bei Projekten und Projektteilen genutzt wird
        /// </summary>
        public bool ActiveValue
        {
            // Gives the same value as ItemActive.
            get { return this.ItemActive; }
        }

        #endregion

        #region ITextItem-Member
        /// <summary>
        /// Display text comes from Name; it is virtual, so a subclass can show something else.
        /// </summary>
        public virtual string Text
        {
            get { return this.Name; }
        }
        #endregion


        #region IPrimeData Members

        /// <summary>
        /// Active is a short, and only values above zero count as active; zero and negative values
        /// both count as inactive.
        /// </summary>
        public bool ItemActive
        {
            get { return this.Active > 0; }
        }

        /// <summary>
        /// Builds a new dictionary on each call, so callers can change the result without touching
        /// later calls. The command name "ShowInActiveProjectTask" is the same key IsVisible passes
        /// to CheckActivation.
        /// </summary>
        public Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> commands = new Dictionary<string, string>();
            commands.Add("Edit", "EditProjectTask");
            commands.Add("ShowInActive", "ShowInActiveProjectTask");
            return commands;
        }

        /// <summary>
        /// Decides whether the task appears in a view. The checks run in order: no AdminStructure
        /// hides it, IsHidden hides it, ignoreActive shows it, and otherwise the active state of
        /// the task and of its parent decides.
        /// </summary>
        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
        {
            //notwendig um virtuelle Aufgaben für Platzhalter auszublenden
            if (manager.AdminStructure == null)
            {
                // manager is dereferenced with no null check, so a null manager throws here before
                // any other rule is applied.
                return false;
            }

            // IsHidden overrides every other setting, ignoreActive included.
            if (!this.IsHidden)
            {
                if (!ignoreActive)
                {
                    //aktiv oder Elternelement inaktiv
                    if (!parentActive || this.ItemActive)
                    {
                        // Shown when the parent is inactive whatever this task's own state, or
                        // when the task itself is active.
                        return true;
                    }
                    else
                    {
                        // Reached only for an inactive task under an active parent. It is shown
                        // only if the user settings enable "ShowInActiveProjectTask" for this
                        // task's ProjectId, so the setting applies per project and not per task.
                        return userSettings.CheckActivation("ShowInActiveProjectTask", this.ProjectId.ToString());
                    }
                }

                // With ignoreActive set, a task that is not hidden is always shown, whatever
                // parentActive and Active say.
                return true;
            }

            return false;
        }

        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.ProjectTask; }
        }

        /// <summary>
        /// Identity used by Key; the Guid is returned boxed as object, so callers need to cast it
        /// back or compare with Equals.
        /// </summary>
        public virtual object MyId
        {
            get { return this.Guid; }
        }

        /// <summary>
        /// Builds the key from the Guid in its default text form; for example a Guid of all f's
        /// gives "ProjectTask_ffffffff-ffff-ffff-ffff-ffffffffffff".
        /// </summary>
        public virtual string Key
        {
            get { return "ProjectTask_" + this.MyId; }
        }

        /// <summary>
        /// The same image name is returned for every task, whatever its type.
        /// </summary>
        public virtual string Image
        {
            get
            {
                return "ProjectTask16";
            }
        }

        #endregion
        #region Property Deklarationen

        /// <summary>
        /// Primary identity of the task; MyId and Key are built from it. Serialize writes it first
        /// as 16 bytes, with no null flag.
        /// </summary>
        public Guid Guid
        {
            get;
            set;
        }
        public int ProjectId
        {
            get;
            set;
        }
        /// <summary>
        /// The parent task's Guid, or null; nullable properties like this one are written with a
        /// leading bool flag so that Deserialize knows whether a value follows.
        /// </summary>
        public Guid? ParentGuid
        {
            get;
            set;
        }
        public int Id
        {
            get;
            set;
        }
        public int? ParentId
        {
            get;
            set;
        }
        public int ChildCount
        {
            get;
            set;
        }
        public int Level
        {
            get;
            set;
        }
        public int Position
        {
            get;
            set;
        }
        public bool IsRoot
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public bool IsHidden
        {
            get;
            set;
        }
        /// <summary>
        /// Raw activation value, stored as a short; ItemActive reads it as a flag (greater than
        /// zero) and IsActive casts it to DefaultableBooleans.
        /// </summary>
        public short Active
        {
            get;
            set;
        }
        public bool IsExtern
        {
            get;
            set;
        }
        public bool IsMilestone
        {
            get;
            set;
        }
        /// <summary>
        /// Planned effort used as the divisor in BookedPercentValue; zero or negative values make
        /// that property return 100.
        /// </summary>
        public decimal Effort
        {
            get;
            set;
        }
        public byte EffortEstimated
        {
            get;
            set;
        }
        public DateTime? StartDate
        {
            get;
            set;
        }
        public DateTime? FinishDate
        {
            get;
            set;
        }
        public decimal Costs
        {
            get;
            set;
        }
        public decimal Price
        {
            get;
            set;
        }
        public short AutoCalc
        {
            get;
            set;
        }
        public int? Duration
        {
            get;
            set;
        }
        public string DurationUnit
        {
            get;
            set;
        }
        public string ConstraintType
        {
            get;
            set;
        }
        public DateTime? ConstraintDate
        {
            get;
            set;
        }
        public string PspCode
        {
            get;
            set;
        }
        public string Number
        {
            get;
            set;
        }
        public byte Priority
        {
            get;
            set;
        }
        public int? ProjectCase
        {
            get;
            set;
        }
        public byte Probability
        {
            get;
            set;
        }
        public string LongName
        {
            get;
            set;
        }
        public int NoticeLength
        {
            get;
            set;
        }
        public decimal? BillingCosts
        {
            get;
            set;
        }
        public decimal BudgetCosts
        {
            get;
            set;
        }
        public decimal BudgetIncom
        {
            get;
            set;
        }
        public decimal BudgetCostsSum
        {
            get;
            set;
        }
        public decimal BudgetIncomSum
        {
            get;
            set;
        }
        /// <summary>
        /// Booked amount as an int, compared against Effort in BookedPercentValue.
        /// </summary>
        public int BookedTime
        {
            get;
            set;
        }
        public int BookedCount
        {
            get;
            set;
        }
        public bool MilestoneMailSent
        {
            get;
            set;
        }
        public string AdditionalMailAddress
        {
            get;
            set;
        }
        public int BrowserInfoLength
        {
            get;
            set;
        }
        public byte EMailsInactive
        {
            get;
            set;
        }
        public bool ExtenderCustomerIsVisible
        {
            get;
            set;
        }
        public bool MissedMilestoneSent
        {
            get;
            set;
        }
        public bool AutoProgress
        {
            get;
            set;
        }
        public bool OverbookAlarm
        {
            get;
            set;
        }
        /// <summary>
        /// Used by TaskType only when IsExtern and IsMilestone are both false.
        /// </summary>
        public bool IsAccompanying
        {
            get;
            set;
        }
        public Guid? PriceListGuid
        {
            get;
            set;
        }
        public byte WarnOverBooked
        {
            get;
            set;
        }
        public byte DisableOverBooked
        {
            get;
            set;
        }
        public decimal? Fgrg
        {
            get;
            set;
        }
        public decimal? Fgrk
        {
            get;
            set;
        }
        public DateTime? LastFgrgDate
        {
            get;
            set;
        }
        public byte IsAccountableDefault
        {
            get;
            set;
        }
        public int LastFgrgCreatorId
        {
            get;
            set;
        }
        #endregion




        /// <summary>
        /// Leaves every property at its default: Guid empty, strings null, nullables null and
        /// numbers zero.
        /// </summary>
        public ProjectTaskData()
        {

        }

        /// <summary>
        /// Constructor signature that ISerializable needs for runtime deserialization; the work
        /// goes to BinarySerializable.CreateObject, the counterpart of the helper called in
        /// GetObjectData.
        /// </summary>
        public ProjectTaskData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Copies each property into a new instance, member by member. Strings are immutable and
        /// the rest are value types or nullables, so the copy shares no mutable state with the
        /// source. PropertyChanged subscribers are not carried over to the copy.
        /// </summary>
        public virtual object Clone()
        {
            ProjectTaskData copy = new ProjectTaskData();

            copy.Guid = this.Guid;
            copy.ProjectId = this.ProjectId;
            copy.ParentGuid = this.ParentGuid;
            copy.Id = this.Id;
            copy.ParentId = this.ParentId;
            copy.ChildCount = this.ChildCount;
            copy.Level = this.Level;
            copy.Position = this.Position;
            copy.IsRoot = this.IsRoot;
            copy.Name = this.Name;
            copy.IsHidden = this.IsHidden;
            copy.Active = this.Active;
            copy.IsExtern = this.IsExtern;
            copy.IsMilestone = this.IsMilestone;
            copy.Effort = this.Effort;
            copy.EffortEstimated = this.EffortEstimated;
            copy.StartDate = this.StartDate;
            copy.FinishDate = this.FinishDate;
            copy.Costs = this.Costs;
            copy.Price = this.Price;
            copy.AutoCalc = this.AutoCalc;
            copy.Duration = this.Duration;
            copy.DurationUnit = this.DurationUnit;
            copy.ConstraintType = this.ConstraintType;
            copy.ConstraintDate = this.ConstraintDate;
            copy.PspCode = this.PspCode;
            copy.Number = this.Number;
            copy.Priority = this.Priority;
            copy.ProjectCase = this.ProjectCase;
            copy.Probability = this.Probability;
            copy.LongName = this.LongName;
            copy.NoticeLength = this.NoticeLength;
            copy.BillingCosts = this.BillingCosts;
            copy.BudgetCosts = this.BudgetCosts;
            copy.BudgetIncom = this.BudgetIncom;
            copy.BudgetCostsSum = this.BudgetCostsSum;
            copy.BudgetIncomSum = this.BudgetIncomSum;
            copy.BookedTime = this.BookedTime;
            copy.BookedCount = this.BookedCount;
            copy.MilestoneMailSent = this.MilestoneMailSent;
            copy.AdditionalMailAddress = this.AdditionalMailAddress;
            copy.BrowserInfoLength = this.BrowserInfoLength;
            copy.EMailsInactive = this.EMailsInactive;
            copy.ExtenderCustomerIsVisible = this.ExtenderCustomerIsVisible;
            copy.MissedMilestoneSent = this.MissedMilestoneSent;
            copy.AutoProgress = this.AutoProgress;
            copy.OverbookAlarm = this.OverbookAlarm;
            copy.IsAccompanying = this.IsAccompanying;
            copy.PriceListGuid = this.PriceListGuid;
            copy.WarnOverBooked = this.WarnOverBooked;
            copy.DisableOverBooked = this.DisableOverBooked;
            copy.Fgrg = this.Fgrg;
            copy.Fgrk = this.Fgrk;
            copy.LastFgrgDate = this.LastFgrgDate;
            copy.IsAccountableDefault = this.IsAccountableDefault;
            copy.LastFgrgCreatorId = this.LastFgrgCreatorId;

            return copy;
        }


        /// <summary>
        /// Value equality over every stored property, Guid included, so two objects for the same
        /// task differ as soon as any field differs. The computed properties are not compared,
        /// since they are derived from the stored ones.
        /// </summary>
        public virtual bool Equals(ProjectTaskData other)
        {
            // A null argument is never equal; after this check every comparison reads other
            // without further null checks.
            if (other == null)
            {
                return false;
            }

            // Guid comes first, so objects for different tasks are rejected after one comparison.
            if (this.Guid != other.Guid)
            {
                return false;
            }
            if (this.ProjectId != other.ProjectId)
            {
                return false;
            }
            if (this.ParentGuid != other.ParentGuid)
            {
                return false;
            }
            if (this.Id != other.Id)
            {
                return false;
            }
            if (this.ParentId != other.ParentId)
            {
                return false;
            }
            if (this.ChildCount != other.ChildCount)
            {
                return false;
            }
            if (this.Level != other.Level)
            {
                return false;
            }
            if (this.Position != other.Position)
            {
                return false;
            }
            if (this.IsRoot != other.IsRoot)
            {
                return false;
            }
            // String != is an ordinal, case-sensitive comparison; null and empty string are not
            // equal, so an object whose Name was null differs from its binary round trip, where
            // Serialize writes null as an empty string.
            if (this.Name != other.Name)
            {
                return false;
            }
            if (this.IsHidden != other.IsHidden)
            {
                return false;
            }
            if (this.Active != other.Active)
            {
                return false;
            }
            if (this.IsExtern != other.IsExtern)
            {
                return false;
            }
            if (this.IsMilestone != other.IsMilestone)
            {
                return false;
            }
            // Decimal equality ignores scale, so an Effort of 1.0 equals one of 1.00.
            if (this.Effort != other.Effort)
            {
                return false;
            }
            if (this.EffortEstimated != other.EffortEstimated)
            {
                return false;
            }
            // Lifted comparison on nullables: two nulls are equal, a null and a value are not.
            if (this.StartDate != other.StartDate)
            {
                return false;
            }
            if (this.FinishDate != other.FinishDate)
            {
                return false;
            }
            if (this.Costs != other.Costs)
            {
                return false;
            }
            if (this.Price != other.Price)
            {
                return false;
            }
            if (this.AutoCalc != other.AutoCalc)
            {
                return false;
            }
            if (this.Duration != other.Duration)
            {
                return false;
            }
            if (this.DurationUnit != other.DurationUnit)
            {
                return false;
            }
            if (this.ConstraintType != other.ConstraintType)
            {
                return false;
            }
            if (this.ConstraintDate != other.ConstraintDate)
            {
                return false;
            }
            if (this.PspCode != other.PspCode)
            {
                return false;
            }
            if (this.Number != other.Number)
            {
                return false;
            }
            if (this.Priority != other.Priority)
            {
                return false;
            }
            if (this.ProjectCase != other.ProjectCase)
            {
                return false;
            }
            if (this.Probability != other.Probability)
            {
                return false;
            }
            if (this.LongName != other.LongName)
            {
                return false;
            }
            if (this.NoticeLength != other.NoticeLength)
            {
                return false;
            }
            if (this.BillingCosts != other.BillingCosts)
            {
                return false;
            }
            if (this.BudgetCosts != other.BudgetCosts)
            {
                return false;
            }
            if (this.BudgetIncom != other.BudgetIncom)
            {
                return false;
            }
            if (this.BudgetCostsSum != other.BudgetCostsSum)
            {
                return false;
            }
            if (this.BudgetIncomSum != other.BudgetIncomSum)
            {
                return false;
            }
            if (this.BookedTime != other.BookedTime)
            {
                return false;
            }
            if (this.BookedCount != other.BookedCount)
            {
                return false;
            }
            if (this.MilestoneMailSent != other.MilestoneMailSent)
            {
                return false;
            }
            if (this.AdditionalMailAddress != other.AdditionalMailAddress)
            {
                return false;
            }
            if (this.BrowserInfoLength != other.BrowserInfoLength)
            {
                return false;
            }
            if (this.EMailsInactive != other.EMailsInactive)
            {
                return false;
            }
            if (this.ExtenderCustomerIsVisible != other.ExtenderCustomerIsVisible)
            {
                return false;
            }
            if (this.MissedMilestoneSent != other.MissedMilestoneSent)
            {
                return false;
            }
            if (this.AutoProgress != other.AutoProgress)
            {
                return false;
            }
            if (this.OverbookAlarm != other.OverbookAlarm)
            {
                return false;
            }
            if (this.IsAccompanying != other.IsAccompanying)
            {
                return false;
            }
            if (this.PriceListGuid != other.PriceListGuid)
            {
                return false;
            }
            if (this.WarnOverBooked != other.WarnOverBooked)
            {
                return false;
            }
            if (this.DisableOverBooked != other.DisableOverBooked)
            {
                return false;
            }
            if (this.Fgrg != other.Fgrg)
            {
                return false;
            }
            if (this.Fgrk != other.Fgrk)
            {
                return false;
            }
            if (this.LastFgrgDate != other.LastFgrgDate)
            {
                return false;
            }
            if (this.IsAccountableDefault != other.IsAccountableDefault)
            {
                return false;
            }
            if (this.LastFgrgCreatorId != other.LastFgrgCreatorId)
            {
                return false;
            }


            // Reached only when all properties match.
            return true;
        }


        /// <summary>
        /// Overwrites every property of this instance with the values from item, Guid included, so
        /// the object takes on item's identity too. item must not be null, since it is read with no
        /// check. No PropertyChanged event is raised here; call RaiseChanges afterwards to notify
        /// bindings.
        /// </summary>
        public virtual void Update(ProjectTaskData item)
        {
            // The order of these assignments has no effect; only the full set of properties
            // matters.
            this.Guid = item.Guid;
            this.ProjectId = item.ProjectId;
            this.ParentGuid = item.ParentGuid;
            this.Id = item.Id;
            this.ParentId = item.ParentId;
            this.ChildCount = item.ChildCount;
            this.Level = item.Level;
            this.Position = item.Position;
            this.IsRoot = item.IsRoot;
            this.Name = item.Name;
            this.IsHidden = item.IsHidden;
            this.Active = item.Active;
            this.IsExtern = item.IsExtern;
            this.IsMilestone = item.IsMilestone;
            this.Effort = item.Effort;
            this.EffortEstimated = item.EffortEstimated;
            this.StartDate = item.StartDate;
            this.FinishDate = item.FinishDate;
            this.Costs = item.Costs;
            this.Price = item.Price;
            this.AutoCalc = item.AutoCalc;
            this.Duration = item.Duration;
            this.DurationUnit = item.DurationUnit;
            this.ConstraintType = item.ConstraintType;
            this.ConstraintDate = item.ConstraintDate;
            this.PspCode = item.PspCode;
            this.Number = item.Number;
            this.Priority = item.Priority;
            this.ProjectCase = item.ProjectCase;
            this.Probability = item.Probability;
            this.LongName = item.LongName;
            this.NoticeLength = item.NoticeLength;
            this.BillingCosts = item.BillingCosts;
            this.BudgetCosts = item.BudgetCosts;
            this.BudgetIncom = item.BudgetIncom;
            this.BudgetCostsSum = item.BudgetCostsSum;
            this.BudgetIncomSum = item.BudgetIncomSum;
            this.BookedTime = item.BookedTime;
            this.BookedCount = item.BookedCount;
            this.MilestoneMailSent = item.MilestoneMailSent;
            this.AdditionalMailAddress = item.AdditionalMailAddress;
            this.BrowserInfoLength = item.BrowserInfoLength;
            this.EMailsInactive = item.EMailsInactive;
            this.ExtenderCustomerIsVisible = item.ExtenderCustomerIsVisible;
            this.MissedMilestoneSent = item.MissedMilestoneSent;
            this.AutoProgress = item.AutoProgress;
            this.OverbookAlarm = item.OverbookAlarm;
            this.IsAccompanying = item.IsAccompanying;
            this.PriceListGuid = item.PriceListGuid;
            this.WarnOverBooked = item.WarnOverBooked;
            this.DisableOverBooked = item.DisableOverBooked;
            this.Fgrg = item.Fgrg;
            this.Fgrk = item.Fgrk;
            this.LastFgrgDate = item.LastFgrgDate;
            this.IsAccountableDefault = item.IsAccountableDefault;
            this.LastFgrgCreatorId = item.LastFgrgCreatorId;
        }

        /// <summary>
        /// Liest die Daten in der angegebenen Reihenfolge aus
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            // Holds each presence flag written by Serialize just before an optional value; false
            // means the value was not written and the property becomes null.
            bool boolValue;

            // Reads exactly 16 bytes for the Guid, matching Guid.ToByteArray in Serialize. Every
            // read below must stay in the same order and use the same type as the matching write,
            // or every later field comes out shifted.
            this.Guid = new Guid(reader.ReadBytes(16));
            this.ProjectId = reader.ReadInt32();

            // Flag-then-value pattern: the flag is always read, and the 16 Guid bytes are read
            // only when the flag is true.
            boolValue = reader.ReadBoolean();
            this.ParentGuid = (boolValue) ? new Guid(reader.ReadBytes(16)) : (Guid?)null;

            this.Id = reader.ReadInt32();

            boolValue = reader.ReadBoolean();
            this.ParentId = (boolValue) ? reader.ReadInt32() : (int?)null;

            this.ChildCount = reader.ReadInt32();
            this.Level = reader.ReadInt32();
            this.Position = reader.ReadInt32();
            this.IsRoot = reader.ReadBoolean();
            // Strings are length-prefixed by BinaryWriter; Serialize writes null Name as an empty
            // string, so after a round trip Name is never null.
            this.Name = reader.ReadString() ?? string.Empty;
            this.IsHidden = reader.ReadBoolean();
            this.Active = reader.ReadInt16();
            this.IsExtern = reader.ReadBoolean();
            this.IsMilestone = reader.ReadBoolean();
            this.Effort = reader.ReadDecimal();
            this.EffortEstimated = reader.ReadByte();

            boolValue = reader.ReadBoolean();
            // DateTime.FromBinary reverses ToBinary and keeps the DateTimeKind of the value that
            // was written.
            this.StartDate = (boolValue) ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;

            boolValue = reader.ReadBoolean();
            this.FinishDate = (boolValue) ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;


            this.Costs = reader.ReadDecimal();
            this.Price = reader.ReadDecimal();
            this.AutoCalc = reader.ReadInt16();

            boolValue = reader.ReadBoolean();
            this.Duration = (boolValue) ? reader.ReadInt32() : (int?)null;

            this.DurationUnit = reader.ReadString() ?? string.Empty;

            boolValue = reader.ReadBoolean();
            // Unlike Name, ConstraintType keeps null through the round trip because it has its own
            // presence flag; AdditionalMailAddress below works the same way.
            this.ConstraintType = (boolValue) ? reader.ReadString() : null;

            boolValue = reader.ReadBoolean();
            this.ConstraintDate = (boolValue) ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;


            this.PspCode = reader.ReadString() ?? string.Empty;
            this.Number = reader.ReadString() ?? string.Empty;
            this.Priority = reader.ReadByte();

            boolValue = reader.ReadBoolean();
            this.ProjectCase = (boolValue) ? reader.ReadInt32() : (int?)null;


            this.Probability = reader.ReadByte();
            this.LongName = reader.ReadString() ?? string.Empty;
            this.NoticeLength = reader.ReadInt32();

            boolValue = reader.ReadBoolean();
            this.BillingCosts = (boolValue) ? reader.ReadDecimal() : (decimal?)null;


            this.BudgetCosts = reader.ReadDecimal();
            this.BudgetIncom = reader.ReadDecimal();
            this.BudgetCostsSum = reader.ReadDecimal();
            this.BudgetIncomSum = reader.ReadDecimal();
            this.BookedTime = reader.ReadInt32();
            this.BookedCount = reader.ReadInt32();
            this.MilestoneMailSent = reader.ReadBoolean();

            boolValue = reader.ReadBoolean();
            this.AdditionalMailAddress = (boolValue) ? reader.ReadString() : null;

            this.BrowserInfoLength = reader.ReadInt32();
            this.EMailsInactive = reader.ReadByte();
            this.ExtenderCustomerIsVisible = reader.ReadBoolean();
            this.MissedMilestoneSent = reader.ReadBoolean();
            this.AutoProgress = reader.ReadBoolean();
            this.OverbookAlarm = reader.ReadBoolean();
            this.IsAccompanying = reader.ReadBoolean();

            boolValue = reader.ReadBoolean();
            this.PriceListGuid = (boolValue) ? new Guid(reader.ReadBytes(16)) : (Guid?)null;

            this.WarnOverBooked = reader.ReadByte();
            this.DisableOverBooked = reader.ReadByte();

            boolValue = reader.ReadBoolean();
            this.Fgrg = (boolValue) ? reader.ReadDecimal() : (decimal?)null;

            boolValue = reader.ReadBoolean();
            this.Fgrk = (boolValue) ? reader.ReadDecimal() : (decimal?)null;

            boolValue = reader.ReadBoolean();
            this.LastFgrgDate = (boolValue) ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;

            this.IsAccountableDefault = reader.ReadByte();
            // Last field of the format; any new property has to be appended here and at the end of
            // Serialize in the same position and type.
            this.LastFgrgCreatorId = reader.ReadInt32();
        }

        /// <summary>
        /// schreibt die Daten in der angegebenen Reihenfolge in den Stream
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // Guid is written as its 16-byte array with no length prefix, because Write(byte[])
            // writes the raw bytes; Deserialize relies on the fixed length.
            writer.Write(this.Guid.ToByteArray());
            writer.Write(this.ProjectId);

            // Each nullable value is written as a bool flag followed, only when present, by the
            // value itself, so a null ParentGuid takes one byte and a set one takes seventeen.
            writer.Write(this.ParentGuid != null);
            if (this.ParentGuid != null)
            {
                writer.Write(((Guid)this.ParentGuid).ToByteArray());
            }

            writer.Write(this.Id);

            writer.Write(this.ParentId != null);
            if (this.ParentId != null)
            {
                writer.Write((int)this.ParentId);
            }

            writer.Write(this.ChildCount);
            writer.Write(this.Level);
            writer.Write(this.Position);
            writer.Write(this.IsRoot);
            // Null strings are written as an empty string, because BinaryWriter.Write(string)
            // throws ArgumentNullException on null.
            writer.Write(this.Name ?? string.Empty);
            writer.Write(this.IsHidden);
            writer.Write(this.Active);
            writer.Write(this.IsExtern);
            writer.Write(this.IsMilestone);
            writer.Write(this.Effort);
            writer.Write(this.EffortEstimated);

            writer.Write(this.StartDate != null);
            if (this.StartDate != null)
            {
                writer.Write(((DateTime)this.StartDate).ToBinary());
            }

            writer.Write(this.FinishDate != null);
            if (this.FinishDate != null)
            {
                writer.Write(((DateTime)this.FinishDate).ToBinary());
            }

            writer.Write(this.Costs);
            writer.Write(this.Price);
            writer.Write(this.AutoCalc);

            writer.Write(this.Duration != null);
            if (this.Duration != null)
            {
                writer.Write((int)this.Duration);
            }

            writer.Write(this.DurationUnit ?? string.Empty);

            // The flag keeps the difference between null and empty for ConstraintType, which plain
            // fields such as Name and PspCode lose.
            writer.Write(this.ConstraintType != null);
            if (this.ConstraintType != null)
            {
                writer.Write(this.ConstraintType ?? string.Empty);
            }

            writer.Write(this.ConstraintDate != null);
            if (this.ConstraintDate != null)
            {
                writer.Write(((DateTime)this.ConstraintDate).ToBinary());
            }

            writer.Write(this.PspCode ?? string.Empty);
            writer.Write(this.Number ?? string.Empty);
            writer.Write(this.Priority);

            writer.Write(this.ProjectCase != null);
            if (this.ProjectCase != null)
            {
                writer.Write((int)this.ProjectCase);
            }

            writer.Write(this.Probability);
            writer.Write(this.LongName ?? string.Empty);
            writer.Write(this.NoticeLength);

            writer.Write(this.BillingCosts != null);
            if (this.BillingCosts != null)
            {
                writer.Write((decimal)this.BillingCosts);
            }

            writer.Write(this.BudgetCosts);
            writer.Write(this.BudgetIncom);
            writer.Write(this.BudgetCostsSum);
            writer.Write(this.BudgetIncomSum);
            writer.Write(this.BookedTime);
            writer.Write(this.BookedCount);
            writer.Write(this.MilestoneMailSent);

            // Same presence-flag pattern as ConstraintType, so a null AdditionalMailAddress comes
            // back as null.
            writer.Write(this.AdditionalMailAddress != null);
            if (this.AdditionalMailAddress != null)
            {
                writer.Write(this.AdditionalMailAddress ?? string.Empty);
            }

            writer.Write(this.BrowserInfoLength);
            writer.Write(this.EMailsInactive);
            writer.Write(this.ExtenderCustomerIsVisible);
            writer.Write(this.MissedMilestoneSent);
            writer.Write(this.AutoProgress);
            writer.Write(this.OverbookAlarm);
            writer.Write(this.IsAccompanying);

            writer.Write(this.PriceListGuid != null);
            if (this.PriceListGuid != null)
            {
                writer.Write(((Guid)this.PriceListGuid).ToByteArray());
            }

            writer.Write(this.WarnOverBooked);
            writer.Write(this.DisableOverBooked);

            writer.Write(this.Fgrg != null);
            if (this.Fgrg != null)
            {
                writer.Write((decimal)this.Fgrg);
            }

            writer.Write(this.Fgrk != null);
            if (this.Fgrk != null)
            {
                writer.Write((decimal)this.Fgrk);
            }

            writer.Write(this.LastFgrgDate != null);
            if (this.LastFgrgDate != null)
            {
                writer.Write(((DateTime)this.LastFgrgDate).ToBinary());
            }

            writer.Write(this.IsAccountableDefault);
            // Matches the last read in Deserialize; both methods must be changed together.
            writer.Write(this.LastFgrgCreatorId);
        }

        /// <summary>
        /// Runtime serialization hook; the work goes to BinarySerializable.GetObjectData, paired
        /// with the SerializationInfo constructor above.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        #region INotifyPropertyChanged

        /// <summary>
        /// Raised only through RaisePropertyChangedEvent; the auto-implemented setters above do not
        /// raise it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when there are no subscribers; otherwise it passes this object as the
        /// sender.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Protected hook that forwards to RaisePropertyChangedEvent, so a subclass can override
        /// either one to change how notifications go out.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Notifies subscribers that the whole object may have changed, for example after Update or
        /// Deserialize.
        /// </summary>
        public void RaiseChanges()
        {
            // By INotifyPropertyChanged convention, an empty property name means all properties
            // have changed, so bindings re-read every value.
            this.RaisePropertyChangedEvent(string.Empty);
        }
        #endregion
    }
}
