/*
 * Wraps a ProjectData record in a change-tracked entity whose properties read and write that
 * record directly. Each setter compares the new value with the current one, writes it through,
 * then calls SetPropertyChanged, so the entity becomes Modifed and listeners receive a property
 * name. A cloned backup of the record is taken when a record is passed to the constructor, when
 * InternalData is assigned, and in AcceptChanges; OrgCustomerId and PriceListChanged compare
 * against it. ApplyChangesRaisingChange pushes a fresh record through the setters to notify
 * listeners, whereas Update copies data without them. DetailedBooleanResult pairs a boolean
 * outcome with a message kept only on failure.
 */
using System;
using System.Collections.Generic;
using Prime.Common;
using Prime.DataObjects;
using Prime.Common.Cpm;
using Prime.ServiceContracts;

namespace Prime.Entities
{
 /// <summary>
 /// Outcome of a check together with the reason when it failed.
 /// </summary>
 public struct DetailedBooleanResult
  {
   public string ErrorMessage;
   public bool Result;

   public DetailedBooleanResult(bool result, string errorString)
   {
    Result = result;
    // A successful result always carries an empty message, whatever text is passed in.
    ErrorMessage = result ? string.Empty : errorString;
   }

  }

  /// <summary>
  /// Besides the write-through properties, the members handle change tracking (backup,
  /// AcceptChanges, OrgCustomerId, PriceListChanged), locking through IProjectService, and bulk
  /// refresh (Update, ApplyChangesRaisingChange).
  /// </summary>
  public class Project : EntityBase
  {

   /// <summary>
   /// Snapshot of the record as last loaded, assigned or accepted. The two constructors that start
   /// from settings do not set it.
   /// </summary>
   private ProjectData backupData;
   /// <summary>
   /// The live record that every property reads and writes. When one is passed in, the project
   /// keeps the caller's instance, not a copy.
   /// </summary>
   private ProjectData data;

   public Project(PrimeSettingsData settings)
   {
    data = settings.CreateDefaultProjectData();
    // Replaces the Unchanged state set by the EntityBase constructor, so the project counts as
    // new.
    State = EntityState.New;
   }

   public Project(int customerId, Guid? priceList, PrimeSettingsData settings)
   {
    data = settings.CreateDefaultProjectData();
    data.CustomerId = customerId;
    data.PriceListGuid = priceList;
    // The settings defaults below are written to the record directly rather than through the
    // setters. No PropertyChanged is raised, and no handler can be attached yet during
    // construction.
    State = EntityState.New;

    //Settings is stored here. Not a very clean solution but this is 
    //easy to refactor afterwards
    data.DefaultConstraint = settings.DefaultConstraintType;
    data.EmailInActiveDefault = settings.EmailInActiveDefault;
    data.WarnTaskOverBookedDefault = settings.WarnTaskOverBookedDefault;
    data.TaskWarnThreshHold = settings.TaskWarnThreshHoldDefault;
    // EMailsInactive starts from the same setting as EmailInActiveDefault, so a new project's
    // mails start inactive exactly when that default says so.
    data.EMailsInactive = settings.EmailInActiveDefault;
    data.WarnProjectOverBooked = settings.WarnProjectOverBookedDefault;
    data.ProjectWarnThreshHold = settings.ProjectWarnThreshHoldDefault;
    data.DisableOverBookedDefault = settings.DisableOverBookedDefault;
   }

   public Project(ProjectData data, PrimeSettingsData settings)
   {
    // A given record is kept by reference and cloned as the backup. State stays Unchanged from the
    // base constructor, so loaded projects are not marked new.
    if (data != null)
    {
     this.data = data;
     backupData = (ProjectData)data.Clone();
    }
    else
    {
     // Without a record, the settings defaults are used and no backup is taken.
     this.data = settings.CreateDefaultProjectData();
    }
   }

   public string ArrangedFrom
   {
    get { return data.VermitteltVon; }
    set
    {
     // Except for PriceListGuid, every setter here ignores a value equal to the current one: State
     // stays as it is and no event is raised.
     if (data.VermitteltVon != value)
     {
      data.VermitteltVon = value;
      SetPropertyChanged("VermitteltVon");
     }
    }
   }

   public bool AutoCalc
   {
    get { return data.AutoCalc; }
    set
    {
     if (data.AutoCalc != value)
     {
      data.AutoCalc = value;
      SetPropertyChanged("AutoCalc");
     }
    }
   }

   public int AutoCalcCostType
   {
    get { return data.AutoCalcCostType; }
    set
    {
     if (data.AutoCalcCostType != value)
     {
      data.AutoCalcCostType = value;
      SetPropertyChanged("AutoCalcCostType");
     }
    }
   }

   public decimal AutoCalcCosts
   {
    get { return data.AutoCalcCosts; }
    set
    {
     if (data.AutoCalcCosts != value)
     {
      data.AutoCalcCosts = value;
      SetPropertyChanged("AutoCalcCosts");
     }
    }
   }

   public decimal AutoCalcPrice
   {
    get { return data.AutoCalcPrice; }
    set
    {
     if (data.AutoCalcPrice != value)
     {
      data.AutoCalcPrice = value;
      SetPropertyChanged("AutoCalcPrice");
     }
    }
   }

   public int AutoCalcPriceType
   {
    get { return data.AutoCalcPriceType; }
    set
    {
     if (data.AutoCalcPriceType != value)
     {
      data.AutoCalcPriceType = value;
      SetPropertyChanged("AutoCalcPriceType");
     }
    }
   }

   public string BlueAntId
   {
    get { return data.BlueAntId; }
    set
    {
     if (data.BlueAntId != value)
     {
      data.BlueAntId = value;
      SetPropertyChanged("BlueAntId");
     }
    }
   }

   public bool Bookable
   {
    get { return data.Bookable; }
    set
    {
     if (data.Bookable != value)
     {
      data.Bookable = value;
      SetPropertyChanged("Bookable");
     }
    }
   }

   public int? BookedTime
   {
    get { return data.BookedTime; }
    set
    {
     // The lifted != treats null and 0 as different values, so clearing a set value, or setting a
     // cleared one, raises the event.
     if (data.BookedTime != value)
     {
      data.BookedTime = value;
      SetPropertyChanged("BookedTime");
     }
    }
   }

   public string BrowserInfo
   {
    get { return data.BrowserInfo; }
    set
    {
     if (data.BrowserInfo != value)
     {
      data.BrowserInfo = value;
      SetPropertyChanged("BrowserInfo");
     }
    }
   }

   public bool CalculateForward
   {
    get { return data.CalculateForward; }
    set
    {
     if (data.CalculateForward != value)
     {
      data.CalculateForward = value;
      SetPropertyChanged("CalculateForward");
     }
    }
   }

   public int? CategoryId
   {
    get { return data.CategoryId; }
    set
    {
     if (data.CategoryId != value)
     {
      data.CategoryId = value;
      SetPropertyChanged("CategoryId");
     }
    }
   }

   public DateTime? ChangedAt
   {
    get { return data.ChangeDate; }
    set
    {
     if (data.ChangeDate != value)
     {
      data.ChangeDate = value;
      SetPropertyChanged("ChangedAt");
     }
    }
   }

   public int ChangedBy
   {
    get { return data.ChangedBy; }
    set
    {
     if (data.ChangedBy != value)
     {
      data.ChangedBy = value;
      SetPropertyChanged("ChangedBy");
     }
    }
   }

   public DateTime? CreatedAt
   {
    get { return data.CreateDate; }
    set
    {
     if (data.CreateDate != value)
     {
      data.CreateDate = value;
      SetPropertyChanged("CreatedAt");
     }
    }
   }

   public int CreatedBy
   {
    get { return data.CreatedBy; }
    set
    {
     if (data.CreatedBy != value)
     {
      data.CreatedBy = value;
      SetPropertyChanged("CreatedBy");
     }
    }
   }

   public int CustomerId
   {
    get { return data.CustomerId; }
    set
    {
     if (data.CustomerId != value)
     {
      data.CustomerId = value;
      SetPropertyChanged("CustomerId");
     }
    }
   }

   public ConstraintType DefaultConstraint
   {
    // Exposes the stored int as ConstraintType. This property and DefaultConstraintValue share one
    // field, and each setter raises only its own property name.
    get { return (ConstraintType)data.DefaultConstraint; }
    set
    {
     // Compares against the getter, so assigning the value that is already stored does nothing.
     if (value != DefaultConstraint)
     {
      data.DefaultConstraint = (int)value;
      SetPropertyChanged("DefaultConstraint");
     }
    }
   }

   public int DefaultConstraintValue
   {
    get { return data.DefaultConstraint; }
    set
    {
     if (value != DefaultConstraintValue)
     {
      data.DefaultConstraint = value;
      SetPropertyChanged("DefaultConstraintValue");
     }
    }
   }

   public decimal? BudgetPositionIncome
   {
    get { return data.BudgetPositionIncome; }
    set
    {
     if (value != BudgetPositionIncome)
     {
      data.BudgetPositionIncome = value;
      SetPropertyChanged("BudgetPositionIncome");
     }
    }
   }

   public decimal? BudgetPositionExpense
   {
    get { return data.BudgetPositionExpense; }
    set
    {
     if (value != BudgetPositionExpense)
     {
      data.BudgetPositionExpense = value;
      SetPropertyChanged("BudgetPositionExpense");
     }
    }
   }

   public bool DisableOverBookedDefault
   {
    get { return data.DisableOverBookedDefault; }
    set
    {
     if (value != DisableOverBookedDefault)
     {
      data.DisableOverBookedDefault = value;
      SetPropertyChanged("DisableOverBookedDefault");
     }
    }
   }

   public bool EMailsInactive
   {
    get { return data.EMailsInactive; }
    set
    {
     if (data.EMailsInactive != value)
     {
      data.EMailsInactive = value;
      SetPropertyChanged("EMailsInactive");
     }
    }
   }

   public int? Effort
   {
    get { return data.Aufwand; }
    set
    {
     if (data.Aufwand != value)
     {
      data.Aufwand = value;
      SetPropertyChanged("Effort");
     }
    }
   }

   public decimal PriceOffer
   {
    get { return data.PriceOffer; }
    set
    {
     if (data.PriceOffer != value)
     {
      data.PriceOffer = value;
      SetPropertyChanged("PriceOffer");
     }
    }
   }

   public decimal EffortOffer
   {
    get { return data.EffortOffer; }
    set
    {
     if (data.EffortOffer != value)
     {
      data.EffortOffer = value;
      SetPropertyChanged("EffortOffer");
     }
    }
   }

   public int Probability
   {
    get { return data.Probability; }
    set
    {
     if (data.Probability != value)
     {
      data.Probability = value;
      SetPropertyChanged("Probability");
     }
    }
   }

   public int Status
   {
    get { return data.Status; }
    set
    {
     if (data.Status != value)
     {
      data.Status = value;
      SetPropertyChanged("Status");
     }
    }
   }

   public bool Receipts
   {
    get { return data.Receipts; }
    set
    {
     if (data.Receipts != value)
     {
      data.Receipts = value;
      SetPropertyChanged("Receipts");
     }
    }
   }

   public int? PlannedEffort
   {
    get { return data.PlannedEffort; }
    set
    {
     if (data.PlannedEffort != value)
     {
      data.PlannedEffort = value;
      SetPropertyChanged("PlannedEffort");
     }
    }
   }

   public bool EmailInActiveDefault
   {
    get { return data.EmailInActiveDefault; }
    set
    {
     if (value != EmailInActiveDefault)
     {
      data.EmailInActiveDefault = value;
      SetPropertyChanged("EmailInActiveDefault");
     }
    }
   }

   public DateTime? FinishDate
   {
    get { return data.FinishDate; }
    set
    {
     if (data.FinishDate != value)
     {
      data.FinishDate = value;
      SetPropertyChanged("EndAt");
     }
    }
   }

   public bool HasProjectTasks
   {
    get { return data.HasProjectTasks; }
    set
    {
     if (data.HasProjectTasks != value)
     {
      data.HasProjectTasks = value;
      SetPropertyChanged("HasProjectTasks");
     }
    }
   }

   public int? HolidayProvinceId
   {
    get { return data.HolidayProvinceId; }
    set
    {
     if (value != data.HolidayProvinceId)
     {
      data.HolidayProvinceId = value;
      SetPropertyChanged("HolidayProvinceId");
     }
    }
   }

   public decimal? HourlyWageRate
   {
    get { return data.Stundensatz; }
    set
    {
     if (data.Stundensatz != value)
     {
      data.Stundensatz = value;
      SetPropertyChanged("HourlyWageRate");
     }
    }
   }

   /// <summary>
   /// Read-only here; the id changes only when a different record is assigned.
   /// </summary>
   public int Id
   {
    get { return data.Id; }
   }

   public bool InBrowserActive
   {
    get { return data.BookingActive; }
    set
    {
     if (data.BookingActive != value)
     {
      data.BookingActive = value;
      SetPropertyChanged("InBrowserActive");
     }
    }
   }

   public ProjectData InternalData
   {
    get { return data; }
    internal set
    {
     // Replaces the live record and resets State to Unchanged, so the new record counts as
     // accepted.
     data = value;
     //Also set backup data, else a backop will wrongly detect 
     //a change in another day
     backupData = (ProjectData)value.Clone();
     State = EntityState.Unchanged;
    }
   }

   public bool IsActive
   {
    get { return data.IsActive; }
    set
    {
     if (data.IsActive != value)
     {
      data.IsActive = value;
      SetPropertyChanged("IsActive");
     }
    }
   }

   public bool IsHidden
   {
    get { return data.IsHidden; }
    set
    {
     if (data.IsHidden != value)
     {
      data.IsHidden = value;
      SetPropertyChanged("IsHidden");
     }
    }
   }

   public Guid? LockGuid
   {
    get { return data.LockGuid; }
    set
    {
     if (data.LockGuid != value)
     {
      data.LockGuid = value;
      SetPropertyChanged("LockGuid");
     }
    }
   }

   public int? LockId
   {
    get { return data.LockId; }
    set
    {
     if (data.LockId != value)
     {
      data.LockId = value;
      SetPropertyChanged("LockId");
     }
    }
   }

   public int? ModeId
   {
    get { return data.ModeId; }
    set
    {
     if (data.ModeId != value)
     {
      data.ModeId = value;
      SetPropertyChanged("ModeId");
     }
    }
   }

   public string Name
   {
    get { return data.Name; }
    set
    {
     if (data.Name != value)
     {
      data.Name = value;
      SetPropertyChanged("Name");
     }
    }
   }

   public string Notice
   {
    get { return data.Notice; }
    set
    {
     if (data.Notice != value)
     {
      data.Notice = value;
      SetPropertyChanged("Notice");
     }
    }
   }

   public string Number
   {
    get { return data.Number; }
    set
    {
     if (data.Number != value)
     {
      data.Number = value;
      SetPropertyChanged("Number");
     }
    }
   }

   public int OrgCustomerId
   {
    // Customer id from the backup, that is, as last accepted. If it differs from CustomerId, the
    // customer has been changed since then.
    get { return backupData.CustomerId; }
   }

   public bool OverbookAlarm
   {
    get { return data.OverbookAlarm; }
    set
    {
     if (data.OverbookAlarm != value)
     {
      data.OverbookAlarm = value;
      SetPropertyChanged("OverbookAlarm");
     }
    }
   }

   public bool PriceListChanged
   {
    get
    {
     // True when the current price list guid differs from the one in the backup, which includes a
     // change between null and a value.
     if (backupData.PriceListGuid != PriceListGuid)
     {
      return true;
     }
     return false;
    }
   }

   public int? SharePointConfigId
   {
    get { return data.SharePointConfigId; }
    set
    {
     if (data.SharePointConfigId != value)
     {
      data.SharePointConfigId = value;
      SetPropertyChanged("SharePointConfigId");
     }
    }
   }
   public Guid? SharePointConnectGuid
   {
    get { return data.SharePointConnectGuid; }
    set
    {
     if (data.SharePointConnectGuid != value)
     {
      data.SharePointConnectGuid = value;
      SetPropertyChanged("SharePointConnectGuid");
     }
    }
   }
   public string SharePointConnectUrl
   {
    get { return data.SharePointConnectUrl; }
    set
    {
     if (value != SharePointConnectUrl)
     {
      data.SharePointConnectUrl = value;
      SetPropertyChanged("SharePointConnectUrl");
     }
    }
   }

   public Guid? PriceListGuid
   {
    get { return data.PriceListGuid; }
    set
    {
     // Unlike the other setters, there is no equality check. Every assignment marks the entity
     // changed and raises PriceListGuid, even when the value is the same.
     data.PriceListGuid = value;
     SetPropertyChanged("PriceListGuid");
    }
   }

   public bool ProjectTaskPaging
   {
    get { return data.VorgangPaging; }
    set
    {
     if (data.VorgangPaging != value)
     {
      data.VorgangPaging = value;
      SetPropertyChanged("ProjectTaskPaging");
     }
    }
   }

   public int ProjectWarnThreshHold
   {
    get { return data.ProjectWarnThreshHold; }
    set
    {
     if (data.ProjectWarnThreshHold != value)
     {
      data.ProjectWarnThreshHold = value;
      SetPropertyChanged("ProjectWarnThreshHold");
     }
    }
   }

   public string PspCode
   {
    get { return data.PSPCode; }
    set
    {
     if (data.PSPCode != value)
     {
      data.PSPCode = value;
      SetPropertyChanged("PspCode");
     }
    }
   }

   public string PspCodePrefix
   {
    get { return data.PSPCodePrefix; }
    set
    {
     if (data.PSPCodePrefix != value)
     {
      data.PSPCodePrefix = value;
      SetPropertyChanged("PspCodePrefix");
     }
    }
   }

   public int PspCodeStart
   {
    get { return data.PSPCodeStart; }
    set
    {
     if (data.PSPCodeStart != value)
     {
      data.PSPCodeStart = value;
      SetPropertyChanged("PspCodeStart");
     }
    }
   }

   public DateTime? StartAt
   {
    get { return data.StartDate; }
    set
    {
     if (data.StartDate != value)
     {
      data.StartDate = value;
      // StartDate is derived from StartAt, so both names are raised. The second SetPropertyChanged
      // call finds State already set and only raises its event.
      SetPropertyChanged("StartAt");
      SetPropertyChanged("StartDate");
     }
    }
   }

   public DateTime StartDate
   {
    // A null start reads as DateTime.MinValue. Assigning MinValue back stores MinValue, not null.
    get { return StartAt.GetValueOrDefault(DateTime.MinValue); }
    set { StartAt = value; }
   }

   public int TaskWarnThreshHold
   {
    get { return data.TaskWarnThreshHold; }
    set
    {
     if (data.TaskWarnThreshHold != value)
     {
      data.TaskWarnThreshHold = value;
      SetPropertyChanged("TaskWarnThreshHold");
     }
    }
   }

   public int? TypeId
   {
    get { return data.TypeId; }
    set
    {
     if (data.TypeId != value)
     {
      data.TypeId = value;
      SetPropertyChanged("TypeId");
     }
    }
   }

   public bool UseCpm
   {
    get { return data.UseCPM; }
    set
    {
     if (data.UseCPM != value)
     {
      data.UseCPM = value;
      SetPropertyChanged("UseCpm");
     }
    }
   }

   public bool WarnProjectOverBooked
   {
    get { return data.WarnProjectOverBooked; }
    set
    {
     if (data.WarnProjectOverBooked != value)
     {
      data.WarnProjectOverBooked = value;
      SetPropertyChanged("WarnProjectOverBooked");
     }
    }
   }

   public bool WarnTaskOverBookedDefault
   {
    get { return data.WarnTaskOverBookedDefault; }
    set
    {
     if (value != WarnTaskOverBookedDefault)
     {
      data.WarnTaskOverBookedDefault = value;
      SetPropertyChanged("WarnTaskOverBookedDefault");
     }
    }
   }

   public decimal? BudgetPaymentIncome
   {
    get { return data.BudgetPaymentIncome; }
    set
    {
     if (value != BudgetPaymentIncome)
     {
      data.BudgetPaymentIncome = value;
      SetPropertyChanged("BudgetPaymentIncome");
     }
    }
   }

   public decimal? BudgetPaymentExpense
   {
    get { return data.BudgetPaymentExpense; }
    set
    {
     if (value != data.BudgetPaymentExpense)
     {
      data.BudgetPaymentExpense = value;
      SetPropertyChanged("BudgetPaymentExpense");
     }
    }
   }

   public string TravelProjectNumber
   {
    get { return data.TravelProjectNumber; }
    set
    {
     if (data.TravelProjectNumber != value)
     {
      data.TravelProjectNumber = value;
      SetPropertyChanged("TravelProjectNumber");
     }
    }
   }

   public string TravelJobNumber
   {
    get { return data.TravelJobNumber; }
    set
    {
     if (data.TravelJobNumber != value)
     {
      data.TravelJobNumber = value;
      SetPropertyChanged("TravelJobNumber");
     }
    }
   }
   public bool IsAccountableDefault
   {
    get { return data.IsAccountableDefault; }
    set
    {
     if (data.IsAccountableDefault != value)
     {
      data.IsAccountableDefault = value;
      SetPropertyChanged("IsAccountableDefault");
     }
    }
   }

   public decimal BookedPercent
   {
    get
    {
     // A missing or non-positive effort reports 100 instead of dividing by zero.
     if (!Effort.HasValue || Effort.Value <= 0)
      return 100;
     // Example: Effort 200 and BookedTime 50 give 50 / 200 * 100 = 25, while BookedTime 300 gives
     // 150. A null BookedTime counts as 0.
     return BookedTime.GetValueOrDefault() / (decimal)Effort.Value * 100;
    }
   }

   public string Image
   {
    // Constant image key, the same for every project.
    get { return "Project16"; }
   }

   public static Project CreateNew(PrimeSettingsData settings)
   {
    // Same as the settings-only constructor: defaults come from settings, State is New, and no
    // backup is taken.
    return new Project(settings);
   }

   public override void AcceptChanges()
   {
    // The backup is cloned before the base resets State. Afterwards OrgCustomerId and
    // PriceListChanged compare against the values just accepted.
    backupData = (ProjectData)data.Clone();
    base.AcceptChanges();
   }

   public bool IsValid()
   {
    // Valid when Name has at least one non-whitespace character.
    return Name.Trim().Length > 0;
   }

   public bool LockProject(IProjectService projectService, int userId)
   {
    // The service decides who holds the lock. The lock guid and holder it returns are stored
    // through the setters, which marks the project changed if they differ, and true is returned
    // only when the holder is the requesting user.
    var result = projectService.LockProject(Id, userId);
    LockGuid = result.LockGuid;
    LockId = result.UserId;
    return result.UserId == userId;
   }

   public bool UnlockProject(IProjectService projectService, int userId)
   {
    // Returns the service's CanBeChanged flag; LockGuid and LockId keep their current values.
    return projectService.UnlockProject(Id, userId).CanBeChanged;
   }

   public void Update(Project newItem)
   {
    // Copies through ProjectData.Update on the live record and bypasses this class's setters, so
    // this method itself neither changes State nor raises PropertyChanged.
    InternalData.Update(newItem.InternalData);
   }

   public bool Compare(Project newItem)
   {
    // Returns true when the two records are not equal under ProjectData.Equals, that is, when
    // newItem differs from this project.
    return !data.Equals(newItem.data);
   }

   public void ApplyChangesRaisingChange(ProjectData newItem)
   {
    // Each assignment goes through a setter, so only values that differ raise events and mark the
    // project Modifed, except PriceListGuid, which always raises. Id, CustomerId, CategoryId,
    // PriceOffer and EffortOffer are not copied.
    Name = newItem.Name;
    Effort = newItem.Aufwand;
    // Setting StartAt raises StartDate as well.
    StartAt = newItem.StartDate;
    FinishDate = newItem.FinishDate;
    HourlyWageRate = newItem.Stundensatz;
    Number = newItem.Number;
    PspCode = newItem.PSPCode;
    CreatedAt = newItem.CreateDate;
    CreatedBy = newItem.CreatedBy;
    ChangedAt = newItem.ChangeDate;
    ChangedBy = newItem.ChangedBy;
    AutoCalc = newItem.AutoCalc;
    HasProjectTasks = newItem.HasProjectTasks;
    AutoCalcCostType = newItem.AutoCalcCostType;
    AutoCalcPriceType = newItem.AutoCalcPriceType;
    AutoCalcCosts = newItem.AutoCalcCosts;
    AutoCalcPrice = newItem.AutoCalcPrice;
    PspCodePrefix = newItem.PSPCodePrefix;
    PspCodeStart = newItem.PSPCodeStart;
    CalculateForward = newItem.CalculateForward;
    LockId = newItem.LockId;
    LockGuid = newItem.LockGuid;
    UseCpm = newItem.UseCPM;
    Bookable = newItem.Bookable;
    InBrowserActive = newItem.BookingActive;
    EMailsInactive = newItem.EMailsInactive;
    ProjectTaskPaging = newItem.VorgangPaging;
    OverbookAlarm = newItem.OverbookAlarm;
    TypeId = newItem.TypeId;
    ModeId = newItem.ModeId;
    PriceListGuid = newItem.PriceListGuid;
    HolidayProvinceId = newItem.HolidayProvinceId;
    // The raw int goes through DefaultConstraintValue, so listeners get that name rather than
    // DefaultConstraint.
    DefaultConstraintValue = newItem.DefaultConstraint;
    WarnTaskOverBookedDefault = newItem.WarnTaskOverBookedDefault;
    DisableOverBookedDefault = newItem.DisableOverBookedDefault;
    EmailInActiveDefault = newItem.EmailInActiveDefault;
    WarnProjectOverBooked = newItem.WarnProjectOverBooked;
    TaskWarnThreshHold = newItem.TaskWarnThreshHold;
    ProjectWarnThreshHold = newItem.ProjectWarnThreshHold;
    ArrangedFrom = newItem.VermitteltVon;
    Notice = newItem.Notice;
    BrowserInfo = newItem.BrowserInfo;
    Status = newItem.Status;
    BookedTime = newItem.BookedTime;
    Probability = newItem.Probability;
    Receipts = newItem.Receipts;
    PlannedEffort = newItem.PlannedEffort;
    BudgetPositionIncome = newItem.BudgetPositionIncome;
    BudgetPositionExpense = newItem.BudgetPositionExpense;
    BudgetPaymentIncome = newItem.BudgetPaymentIncome;
    BudgetPaymentExpense = newItem.BudgetPaymentExpense;
    SharePointConfigId = newItem.SharePointConfigId;
    SharePointConnectGuid = newItem.SharePointConnectGuid;
    SharePointConnectUrl = newItem.SharePointConnectUrl;
    TravelProjectNumber = newItem.TravelProjectNumber;
    TravelJobNumber = newItem.TravelJobNumber;
    IsAccountableDefault = newItem.IsAccountableDefault;
   }
  }
}
