/*
 * Holds one project record as a flat set of persistent properties, and exposes it to the framework
 * through display helpers (text, key, image, tooltip, commands) and a visibility check against
 * user settings and the cached admin structure. The same property list is walked five times. Clone
 * copies it into a new instance, Equals compares it, Update overwrites it from another instance,
 * and Serialize and Deserialize write and read it in one fixed binary order. Formatter-based
 * serialization is routed through the BinarySerializable helper. Any property added to the
 * persistent region must join all five walks, at the same position in both serialization methods,
 * or copies, comparisons and stored data drift apart. Nothing in the setters raises
 * PropertyChanged, so callers use RaisePropertyChangedEvent or RaiseChanges.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;

using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Messaging.Binary;

#endregion

namespace Prime.DataObjects
{
    /// <summary>
    /// The attribute, together with the (SerializationInfo, StreamingContext) constructor and
    /// GetObjectData, lets formatter-based serialization reach the class. Both of those hand off to
    /// BinarySerializable instead of listing fields here.
    /// </summary>
    [Serializable]
    public class ProjectData : IPrimeData, ICloneable, IEquatable<ProjectData>, IUpdatable<ProjectData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        /// <summary>
        /// Builds a multi-line tooltip separated by \n. The first line always gives the active
        /// state as "Ja" or "Nein". A number line follows only when Number is neither null nor
        /// empty. Example: an active project with Number "P-7" yields "Aktiv: Ja\nNummer: P-7", and
        /// an inactive one without a number yields just "Aktiv: Nein".
        /// </summary>
        public string GetToolTip( decimal hoursPerDay, Dictionary<int, string> phases )
        {
            string result = string.Empty;
            // ItemActive mirrors IsActive, so this line reflects the persistent flag.
            result += "Aktiv: " + (ItemActive == true ? "Ja" : "Nein");
            if ( !string.IsNullOrEmpty( Number ) )
                result += "\nNummer: " + Number;

            return result;
        }
        /// <summary>
        /// Prefix of Key; together with MyId it forms keys such as "Project_42" for Id 42.
        /// </summary>
        public const string BaseKey = "Project";

        /// <summary>
        /// Read-only alias of Aufwand; changing the effort goes through Aufwand.
        /// </summary>
        public int? Effort
        {
            get { return Aufwand; }
        }

        /// <summary>
        /// Read-only alias of CreateDate; null when no creation date was stored.
        /// </summary>
        public DateTime? CreatedAt
        {
            get { return CreateDate; }
        }

        /// <summary>
        /// Read-only alias of ChangeDate; null when no change date was stored.
        /// </summary>
        public DateTime? ChangedAt
        {
            get { return ChangeDate; }
        }

        /// <summary>
        /// Read-only alias of Stundensatz; changing the rate goes through Stundensatz.
        /// </summary>
        public decimal? HourlyWageRate
        {
            get { return Stundensatz; }
        }

        /// <summary>
        /// Prüft, ob das Projekt intern ist.
        /// </summary>
        public bool IsInternal
        {
            // A project counts as internal when it belongs to CustomerData.FIRM_CUSTOMER.
            // IsVisible uses the same test to choose which show-inactive setting applies.
            get { return CustomerId == CustomerData.FIRM_CUSTOMER; }
        }

        /// <summary>
        /// Gets or sets the last valid booking date.
        /// </summary>
        /// <value>The booking max date.</value>
        public DateTime? BookingMaxDate { get; set; }
        /// <summary>
        /// Gets or sets the earliest valid booking date.
        /// </summary>
        /// <value>The booking min date.</value>
        public DateTime? BookingMinDate { get; set; }
        /// <summary>
        /// Gets or sets the last valid time record date.
        /// </summary>
        /// <value>The time record max date.</value>
        public DateTime? TimeRecordMaxDate { get; set; }
        /// <summary>
        /// Gets or sets the earliest valid time record date.
        /// </summary>
        /// <value>The time record min date.</value>
        public DateTime? TimeRecordMinDate { get; set; }

        /// <summary>
        /// Display text is the raw Name. That may be null on an instance built with the default
        /// constructor, but after Deserialize it is at least an empty string.
        /// </summary>
        public virtual string Text
        {
            get { return Name; }
        }

        /// <summary>
        /// Interface-facing view of IsActive; IsVisible and GetToolTip read this rather than
        /// IsActive.
        /// </summary>
        public bool ItemActive
        {
            get { return IsActive; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is visible.
        /// </summary>
        public bool IsVisible( IUserInterfaceSettings userSettings
            , ICacheManager manager
            , bool parentActive
            , bool ignoreActive )
        {
            // Without a loaded admin structure no project is visible, whatever its own flags say.
            if ( manager.AdminStructure == null )
                return false;

            // Categories only count when the user wants them shown and the global settings enable
            // them.
            var isCategory = userSettings.ShowCategories && manager.PrimeSettings.WithCategories;
            // Picks which show-inactive switch applies. A customer project is checked under
            // "ShowInActiveProject", keyed by its customer id. An internal project is checked per
            // category id (-1 when none) when categories are in use, and otherwise under
            // "ShowInActiveCategoryType" with the fixed key "2". Example: CustomerId 5, not the
            // firm customer, checks ("ShowInActiveProject", "5").
            var showInactive = CustomerId != CustomerData.FIRM_CUSTOMER
                               ? userSettings.CheckActivation( "ShowInActiveProject", CustomerId.ToString() )
                               : (isCategory
                                   ? userSettings.CheckActivation( "ShowInActiveCategory", CategoryId.GetValueOrDefault( -1 ).ToString() )
                                   : userSettings.CheckActivation( "ShowInActiveCategoryType", "2" ));

            // The active part passes when activity is ignored, when the parent is inactive, when
            // the project itself is active, or when inactive items are shown; a hidden project
            // always fails. The single & and | evaluate both operands, but all are plain bools, so
            // only the result matters. The && then short-circuits, so the dictionary lookup runs
            // only for a candidate that passed. Example: an inactive project with parentActive
            // true, ignoreActive false and showInactive false gives false before any lookup.
            if ( !IsHidden &
                 ((ignoreActive || !parentActive || ItemActive) | showInactive) &&
                 manager.AdminStructure.GetProjectsByCustomer(true).ContainsKey( CustomerId ))
            {
                // Finally the project must be listed under its customer in the admin structure's
                // project map; a customer entry lacking this Id hides the project.
                // GetProjectsByCustomer(true) is called twice, once for ContainsKey and once here
                // for the indexer.
                return manager.AdminStructure.GetProjectsByCustomer(true)[CustomerId].Contains( Id );
            }
            return false;
        }

        /// <summary>
        /// Fixed selection type, so generic selection code treats every instance as a project.
        /// </summary>
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.Project; }
        }

        /// <summary>
        /// Boxes Id as object. Key builds on this, so an override here changes Key as well.
        /// </summary>
        public virtual object MyId
        {
            get { return Id; }
        }

        /// <summary>
        /// Composite key "Project_" plus MyId, for example "Project_42". Distinct Ids give distinct
        /// keys as long as MyId is not overridden.
        /// </summary>
        public virtual string Key
        {
            get { return BaseKey + "_" + MyId; }
        }

        public virtual string Image
        {
            // Fixed image name returned for every project; derived classes may override it.
            get { return "Project16"; }
        }

        /// <summary>
        /// Returns a fresh dictionary on each call, with one entry mapping the command "New" to
        /// "NewProject". A caller may therefore change the returned map without affecting other
        /// callers.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            return new Dictionary<string, string>
                   {
                       { "New", "NewProject" }
                   };
        }

        

        #region Persistent Properties

        /// <summary>
        /// Primary identifier. It drives MyId and Key, is looked up in the admin structure by
        /// IsVisible, and is the first value in the binary layout.
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// Owning customer. IsInternal and IsVisible compare it with CustomerData.FIRM_CUSTOMER,
        /// and it is the lookup key in the admin structure's project map.
        /// </summary>
        public int CustomerId
        {
            get;
            set;
        }

        /// <summary>
        /// Persistent active flag, read elsewhere through ItemActive.
        /// </summary>
        public bool IsActive
        {
            get;
            set;
        }

        /// <summary>
        /// A hidden project is never visible, regardless of the active and show-inactive switches.
        /// </summary>
        public bool IsHidden
        {
            get;
            set;
        }

        /// <summary>
        /// Optional category; IsVisible turns null into -1 when it builds the per-category
        /// activation key.
        /// </summary>
        public int? CategoryId
        {
            get;
            set;
        }

        /// <summary>
        /// Written as an empty string when null, so a null Name comes back as "" after a binary
        /// round trip.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Stored under this name and read through Effort.
        /// </summary>
        public int? Aufwand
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

        /// <summary>
        /// Stored under this name and read through HourlyWageRate.
        /// </summary>
        public decimal? Stundensatz
        {
            get;
            set;
        }

        /// <summary>
        /// Written behind a presence flag, so null survives the binary round trip. The tooltip
        /// shows it only when non-empty.
        /// </summary>
        public string Number
        {
            get;
            set;
        }

        public string PSPCode
        {
            get;
            set;
        }

        /// <summary>
        /// Read through CreatedAt; serialized as a ToBinary Int64 behind a presence flag.
        /// </summary>
        public DateTime? CreateDate
        {
            get;
            set;
        }

        public DateTime? ChangeDate
        {
            get;
            set;
        }

        public bool AutoCalc
        {
            get;
            set;
        }

        public bool HasProjectTasks
        {
            get;
            set;
        }

        public int AutoCalcCostType
        {
            get;
            set;
        }

        public int AutoCalcPriceType
        {
            get;
            set;
        }

        public decimal AutoCalcCosts
        {
            get;
            set;
        }

        public decimal AutoCalcPrice
        {
            get;
            set;
        }

        /// <summary>
        /// Written without a presence flag, so null becomes an empty string after a binary round
        /// trip.
        /// </summary>
        public string PSPCodePrefix
        {
            get;
            set;
        }

        public int PSPCodeStart
        {
            get;
            set;
        }

        public bool CalculateForward
        {
            get;
            set;
        }

        public int? LockId
        {
            get;
            set;
        }

        /// <summary>
        /// Serialized as the 16 bytes of Guid.ToByteArray behind a presence flag, like the other
        /// Guid? properties.
        /// </summary>
        public Guid? LockGuid
        {
            get;
            set;
        }

        public bool UseCPM
        {
            get;
            set;
        }

        public bool Bookable
        {
            get;
            set;
        }

        public bool BookingActive
        {
            get;
            set;
        }

        public bool EMailsInactive
        {
            get;
            set;
        }

        public bool VorgangPaging
        {
            get;
            set;
        }

        public bool OverbookAlarm
        {
            get;
            set;
        }

        public int? TypeId
        {
            get;
            set;
        }

        public int? ModeId
        {
            get;
            set;
        }

        public Guid? PriceListGuid
        {
            get;
            set;
        }

        public int? HolidayProvinceId
        {
            get;
            set;
        }

        public int DefaultConstraint
        {
            get;
            set;
        }

        public bool WarnTaskOverBookedDefault
        {
            get;
            set;
        }

        public bool DisableOverBookedDefault
        {
            get;
            set;
        }

        public bool EmailInActiveDefault
        {
            get;
            set;
        }

        public bool WarnProjectOverBooked
        {
            get;
            set;
        }

        public int TaskWarnThreshHold
        {
            get;
            set;
        }

        public int ProjectWarnThreshHold
        {
            get;
            set;
        }

        public string VermitteltVon
        {
            get;
            set;
        }

        public string Notice
        {
            get;
            set;
        }

        public string BrowserInfo
        {
            get;
            set;
        }

        public int Status
        {
            get;
            set;
        }

        public int? BookedTime
        {
            get;
            set;
        }

        public int Probability
        {
            get;
            set;
        }

        public decimal EffortOffer
        {
            get;
            set;
        }

        public decimal PriceOffer
        {
            get;
            set;
        }

        public bool Receipts
        {
            get;
            set;
        }

        public int? PlannedEffort
        {
            get;
            set;
        }

        public decimal? BudgetPositionIncome
        {
            get;
            set;
        }

        public decimal? BudgetPositionExpense
        {
            get;
            set;
        }

        public decimal? BudgetPaymentIncome
        {
            get;
            set;
        }

        public decimal? BudgetPaymentExpense
        {
            get;
            set;
        }

        public int? SharePointConfigId
        {
            get;
            set;
        }

        public Guid? SharePointConnectGuid
        {
            get;
            set;
        }

        /// <summary>
        /// Like PSPCodePrefix, written without a presence flag, so null reads back as an empty
        /// string.
        /// </summary>
        public string SharePointConnectUrl
        {
            get;
            set;
        }
        /// <summary>
        /// Also written without a presence flag, so null reads back as an empty string.
        /// </summary>
        public string BlueAntId
        {
            get;
            set;
        }

        /// <summary>
        /// Written behind a presence flag, so null survives the round trip unchanged.
        /// </summary>
        public string TravelProjectNumber
        {
            get;
            set;
        }

        public string TravelJobNumber
        {
            get;
            set;
        }

        public bool IsAccountableDefault
        {
            get;
            set;
        }

        public int ChangedBy
        {
            get;
            set;
        }

        public int CreatedBy
        {
            get;
            set;
        }        

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectData" /> class.
        /// </summary>
        public ProjectData()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectData" /> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        public ProjectData( SerializationInfo info, StreamingContext context )
        {
            // Deserialization constructor for ISerializable. It hands the object and the
            // serialization info to BinarySerializable.CreateObject instead of reading named
            // values here, pairing with GetObjectData below.
            BinarySerializable.CreateObject( this, info, context );
        }

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public virtual object Clone()
        {
            // Copies every persistent property one by one into a new instance. BookingMaxDate,
            // BookingMinDate, TimeRecordMaxDate, TimeRecordMinDate and the PropertyChanged
            // subscribers are not copied, so the clone starts with those dates null and no
            // listeners. All copied members are value types, nullable values or strings, so the
            // two objects share no mutable state.
            var result = new ProjectData();

            // Id is copied too, so the clone yields the same Key as the original.
            result.Id = Id;
            result.CustomerId = CustomerId;
            result.IsActive = IsActive;
            result.IsHidden = IsHidden;
            result.CategoryId = CategoryId;
            result.Name = Name;
            result.Aufwand = Aufwand;
            result.StartDate = StartDate;
            result.FinishDate = FinishDate;
            result.Stundensatz = Stundensatz;
            result.Number = Number;
            result.PSPCode = PSPCode;
            result.CreateDate = CreateDate;
            result.ChangeDate = ChangeDate;
            result.AutoCalc = AutoCalc;
            result.HasProjectTasks = HasProjectTasks;
            result.AutoCalcCostType = AutoCalcCostType;
            result.AutoCalcPriceType = AutoCalcPriceType;
            result.AutoCalcCosts = AutoCalcCosts;
            result.AutoCalcPrice = AutoCalcPrice;
            result.PSPCodePrefix = PSPCodePrefix;
            result.PSPCodeStart = PSPCodeStart;
            result.CalculateForward = CalculateForward;
            result.LockId = LockId;
            result.LockGuid = LockGuid;
            result.UseCPM = UseCPM;
            result.Bookable = Bookable;
            result.BookingActive = BookingActive;
            result.EMailsInactive = EMailsInactive;
            result.VorgangPaging = VorgangPaging;
            result.OverbookAlarm = OverbookAlarm;
            result.TypeId = TypeId;
            result.ModeId = ModeId;
            result.PriceListGuid = PriceListGuid;
            result.HolidayProvinceId = HolidayProvinceId;
            result.DefaultConstraint = DefaultConstraint;
            result.WarnTaskOverBookedDefault = WarnTaskOverBookedDefault;
            result.DisableOverBookedDefault = DisableOverBookedDefault;
            result.EmailInActiveDefault = EmailInActiveDefault;
            result.WarnProjectOverBooked = WarnProjectOverBooked;
            result.TaskWarnThreshHold = TaskWarnThreshHold;
            result.ProjectWarnThreshHold = ProjectWarnThreshHold;
            result.VermitteltVon = VermitteltVon;
            result.Notice = Notice;
            result.BrowserInfo = BrowserInfo;
            result.Status = Status;
            result.BookedTime = BookedTime;
            result.Probability = Probability;
            result.EffortOffer = EffortOffer;
            result.PriceOffer = PriceOffer;
            result.Receipts = Receipts;
            result.PlannedEffort = PlannedEffort;
            result.BudgetPositionIncome = BudgetPositionIncome;
            result.BudgetPositionExpense = BudgetPositionExpense;
            result.BudgetPaymentIncome = BudgetPaymentIncome;
            result.BudgetPaymentExpense = BudgetPaymentExpense;
            result.SharePointConfigId = SharePointConfigId;
            result.SharePointConnectGuid = SharePointConnectGuid;
            result.SharePointConnectUrl = SharePointConnectUrl;
            result.BlueAntId = BlueAntId;
            result.TravelProjectNumber = TravelProjectNumber;
            result.TravelJobNumber = TravelJobNumber;
            result.IsAccountableDefault = IsAccountableDefault;
            result.ChangedBy = ChangedBy;
            result.CreatedBy = CreatedBy;
            

            return result;
        }

        #endregion

        #region IEquatable<ProjectData> Members

        /// <summary>
        /// Zeigt an, ob das aktuelle Objekt und ein anderes Objekt vom gleichen Typ gleich sind.
        /// </summary>
        /// <returns>
        /// true, wenn das aktuelle Objekt gleich dem im  <paramref name="other" />-Parameter angegebenen Objekt ist, andernfalls false.
        /// </returns>
        public virtual bool Equals( ProjectData other )
        {
            // Null never equals an instance. The properties are then compared in the same order as
            // Clone, returning false at the first difference. Nullable properties use lifted
            // comparison, so two nulls match and null against a value does not; strings compare
            // ordinally by value.
            if ( other == null )
                return false;
            if ( Id != other.Id )
                return false;
            if ( CustomerId != other.CustomerId )
                return false;
            if ( IsActive != other.IsActive )
                return false;
            if ( IsHidden != other.IsHidden )
                return false;
            // Lifted comparison example: CategoryId null against 3 is unequal, null against null
            // is equal.
            if ( CategoryId != other.CategoryId )
                return false;
            if ( Name != other.Name )
                return false;
            if ( Aufwand != other.Aufwand )
                return false;
            // DateTime equality compares ticks only, so equal times with a different Kind still
            // count as equal.
            if ( StartDate != other.StartDate )
                return false;
            if ( FinishDate != other.FinishDate )
                return false;
            if ( Stundensatz != other.Stundensatz )
                return false;
            if ( Number != other.Number )
                return false;
            if ( PSPCode != other.PSPCode )
                return false;
            if ( CreateDate != other.CreateDate )
                return false;
            if ( ChangeDate != other.ChangeDate )
                return false;
            if ( AutoCalc != other.AutoCalc )
                return false;
            if ( HasProjectTasks != other.HasProjectTasks )
                return false;
            if ( AutoCalcCostType != other.AutoCalcCostType )
                return false;
            if ( AutoCalcPriceType != other.AutoCalcPriceType )
                return false;
            // Decimal equality is numeric, so 1.0m and 1.00m match even though their scale
            // differs.
            if ( AutoCalcCosts != other.AutoCalcCosts )
                return false;
            if ( AutoCalcPrice != other.AutoCalcPrice )
                return false;
            if ( PSPCodePrefix != other.PSPCodePrefix )
                return false;
            if ( PSPCodeStart != other.PSPCodeStart )
                return false;
            if ( CalculateForward != other.CalculateForward )
                return false;
            if ( LockId != other.LockId )
                return false;
            if ( LockGuid != other.LockGuid )
                return false;
            if ( UseCPM != other.UseCPM )
                return false;
            if ( Bookable != other.Bookable )
                return false;
            if ( BookingActive != other.BookingActive )
                return false;
            if ( EMailsInactive != other.EMailsInactive )
                return false;
            if ( VorgangPaging != other.VorgangPaging )
                return false;
            if ( OverbookAlarm != other.OverbookAlarm )
                return false;
            if ( TypeId != other.TypeId )
                return false;
            if ( ModeId != other.ModeId )
                return false;
            if ( PriceListGuid != other.PriceListGuid )
                return false;
            if ( HolidayProvinceId != other.HolidayProvinceId )
                return false;
            if ( DefaultConstraint != other.DefaultConstraint )
                return false;
            if ( WarnTaskOverBookedDefault != other.WarnTaskOverBookedDefault )
                return false;
            if ( DisableOverBookedDefault != other.DisableOverBookedDefault )
                return false;
            if ( EmailInActiveDefault != other.EmailInActiveDefault )
                return false;
            if ( WarnProjectOverBooked != other.WarnProjectOverBooked )
                return false;
            if ( TaskWarnThreshHold != other.TaskWarnThreshHold )
                return false;
            if ( ProjectWarnThreshHold != other.ProjectWarnThreshHold )
                return false;
            if ( VermitteltVon != other.VermitteltVon )
                return false;
            if ( Notice != other.Notice )
                return false;
            if ( BrowserInfo != other.BrowserInfo )
                return false;
            if ( Status != other.Status )
                return false;
            if ( BookedTime != other.BookedTime )
                return false;
            if ( Probability != other.Probability )
                return false;
            if ( EffortOffer != other.EffortOffer )
                return false;
            if ( PriceOffer != other.PriceOffer )
                return false;
            if ( Receipts != other.Receipts )
                return false;
            if ( PlannedEffort != other.PlannedEffort )
                return false;
            if ( BudgetPositionIncome != other.BudgetPositionIncome )
                return false;
            if ( BudgetPositionExpense != other.BudgetPositionExpense )
                return false;
            if ( BudgetPaymentIncome != other.BudgetPaymentIncome )
                return false;
            if ( BudgetPaymentExpense != other.BudgetPaymentExpense )
                return false;
            if ( SharePointConfigId != other.SharePointConfigId )
                return false;
            if ( SharePointConnectGuid != other.SharePointConnectGuid )
                return false;
            if ( SharePointConnectUrl != other.SharePointConnectUrl )
                return false;
            if ( BlueAntId != other.BlueAntId )
                return false;
            if ( TravelProjectNumber != other.TravelProjectNumber )
                return false;
            if ( TravelJobNumber != other.TravelJobNumber )
                return false;
            if ( IsAccountableDefault != other.IsAccountableDefault )
                return false;
            if ( ChangedBy != other.ChangedBy )
                return false;
            if ( CreatedBy != other.CreatedBy )
                return false;

            

            // Reaching here means all persistent properties match. The four booking and time
            // record date limits play no part in equality.
            return true;
        }

        #endregion

        #region IUpdatable<ProjectData> Members

        /// <summary>
        /// Overwrites every persistent property from item, in the same order as Clone; a null item
        /// throws NullReferenceException on the first line. No PropertyChanged event is raised, so
        /// bound views refresh only after RaiseChanges or RaisePropertyChangedEvent. The four
        /// booking and time record date limits keep their current values.
        /// </summary>
        public virtual void Update( ProjectData item )
        {
            // Id is overwritten as well, which changes Key and the admin-structure lookup in
            // IsVisible.
            Id = item.Id;
            CustomerId = item.CustomerId;
            IsActive = item.IsActive;
            IsHidden = item.IsHidden;
            CategoryId = item.CategoryId;
            Name = item.Name;
            Aufwand = item.Aufwand;
            StartDate = item.StartDate;
            FinishDate = item.FinishDate;
            Stundensatz = item.Stundensatz;
            Number = item.Number;
            PSPCode = item.PSPCode;
            CreateDate = item.CreateDate;
            ChangeDate = item.ChangeDate;
            AutoCalc = item.AutoCalc;
            HasProjectTasks = item.HasProjectTasks;
            AutoCalcCostType = item.AutoCalcCostType;
            AutoCalcPriceType = item.AutoCalcPriceType;
            AutoCalcCosts = item.AutoCalcCosts;
            AutoCalcPrice = item.AutoCalcPrice;
            PSPCodePrefix = item.PSPCodePrefix;
            PSPCodeStart = item.PSPCodeStart;
            CalculateForward = item.CalculateForward;
            LockId = item.LockId;
            LockGuid = item.LockGuid;
            UseCPM = item.UseCPM;
            Bookable = item.Bookable;
            BookingActive = item.BookingActive;
            EMailsInactive = item.EMailsInactive;
            VorgangPaging = item.VorgangPaging;
            OverbookAlarm = item.OverbookAlarm;
            TypeId = item.TypeId;
            ModeId = item.ModeId;
            PriceListGuid = item.PriceListGuid;
            HolidayProvinceId = item.HolidayProvinceId;
            DefaultConstraint = item.DefaultConstraint;
            WarnTaskOverBookedDefault = item.WarnTaskOverBookedDefault;
            DisableOverBookedDefault = item.DisableOverBookedDefault;
            EmailInActiveDefault = item.EmailInActiveDefault;
            WarnProjectOverBooked = item.WarnProjectOverBooked;
            TaskWarnThreshHold = item.TaskWarnThreshHold;
            ProjectWarnThreshHold = item.ProjectWarnThreshHold;
            VermitteltVon = item.VermitteltVon;
            Notice = item.Notice;
            BrowserInfo = item.BrowserInfo;
            Status = item.Status;
            BookedTime = item.BookedTime;
            Probability = item.Probability;
            EffortOffer = item.EffortOffer;
            PriceOffer = item.PriceOffer;
            Receipts = item.Receipts;
            PlannedEffort = item.PlannedEffort;
            BudgetPositionIncome = item.BudgetPositionIncome;
            BudgetPositionExpense = item.BudgetPositionExpense;
            BudgetPaymentIncome = item.BudgetPaymentIncome;
            BudgetPaymentExpense = item.BudgetPaymentExpense;
            SharePointConfigId = item.SharePointConfigId;
            SharePointConnectGuid = item.SharePointConnectGuid;
            SharePointConnectUrl = item.SharePointConnectUrl;
            BlueAntId = item.BlueAntId;
            TravelProjectNumber = item.TravelProjectNumber;
            TravelJobNumber = item.TravelJobNumber;
            IsAccountableDefault = item.IsAccountableDefault;
            ChangedBy = item.ChangedBy;
            CreatedBy = item.CreatedBy;
        }

        #endregion

        #region IBinarySerializable Members

        /// <summary>
        /// Reads the exact sequence Serialize writes. Reordering, adding or removing a field on one
        /// side only shifts every later value and misreads the stream. Each nullable value and
        /// optional string is preceded by a boolean presence flag; a false flag means no payload
        /// follows and the property becomes null.
        /// </summary>
        public virtual void Deserialize( BinaryReader reader )
        {
            Id = reader.ReadInt32();
            CustomerId = reader.ReadInt32();
            IsActive = reader.ReadBoolean();
            IsHidden = reader.ReadBoolean();
            // Presence flag pattern: true means an Int32 follows, while false means CategoryId is
            // null and nothing else was written for it.
            if ( reader.ReadBoolean() )
                CategoryId = reader.ReadInt32();
            else
                CategoryId = null;
            // Name was written unconditionally, so it is read without a flag.
            Name = reader.ReadString() ?? string.Empty;
            if ( reader.ReadBoolean() )
                Aufwand = reader.ReadInt32();
            else
                Aufwand = null;
            // Dates arrive as the Int64 from DateTime.ToBinary, and FromBinary restores the ticks
            // together with the Kind.
            if ( reader.ReadBoolean() )
                StartDate = DateTime.FromBinary( reader.ReadInt64() );
            else
                StartDate = null;
            if ( reader.ReadBoolean() )
                FinishDate = DateTime.FromBinary( reader.ReadInt64() );
            else
                FinishDate = null;
            if ( reader.ReadBoolean() )
                Stundensatz = reader.ReadDecimal();
            else
                Stundensatz = null;
            // Optional strings use a flag too, so null and "" stay distinguishable for Number.
            Number = ( reader.ReadBoolean() ? reader.ReadString() : null );
            PSPCode = ( reader.ReadBoolean() ? reader.ReadString() : null );
            if ( reader.ReadBoolean() )
                CreateDate = DateTime.FromBinary( reader.ReadInt64() );
            else
                CreateDate = null;
            if ( reader.ReadBoolean() )
                ChangeDate = DateTime.FromBinary( reader.ReadInt64() );
            else
                ChangeDate = null;
            AutoCalc = reader.ReadBoolean();
            HasProjectTasks = reader.ReadBoolean();
            AutoCalcCostType = reader.ReadInt32();
            AutoCalcPriceType = reader.ReadInt32();
            AutoCalcCosts = reader.ReadDecimal();
            AutoCalcPrice = reader.ReadDecimal();
            // No flag here, because the writer stored null as an empty string.
            PSPCodePrefix = reader.ReadString() ?? string.Empty;
            PSPCodeStart = reader.ReadInt32();
            CalculateForward = reader.ReadBoolean();
            if ( reader.ReadBoolean() )
                LockId = reader.ReadInt32();
            else
                LockId = null;
            // Guids are read as the 16 bytes produced by ToByteArray, with no length prefix.
            if ( reader.ReadBoolean() )
                LockGuid = new Guid(reader.ReadBytes(16));
            else
                LockGuid = null;
            UseCPM = reader.ReadBoolean();
            Bookable = reader.ReadBoolean();
            BookingActive = reader.ReadBoolean();
            EMailsInactive = reader.ReadBoolean();
            VorgangPaging = reader.ReadBoolean();
            OverbookAlarm = reader.ReadBoolean();
            if ( reader.ReadBoolean() )
                TypeId = reader.ReadInt32();
            else
                TypeId = null;
            if ( reader.ReadBoolean() )
                ModeId = reader.ReadInt32();
            else
                ModeId = null;
            if ( reader.ReadBoolean() )
                PriceListGuid = new Guid(reader.ReadBytes(16));
            else
                PriceListGuid = null;
            if ( reader.ReadBoolean() )
                HolidayProvinceId = reader.ReadInt32();
            else
                HolidayProvinceId = null;
            DefaultConstraint = reader.ReadInt32();
            WarnTaskOverBookedDefault = reader.ReadBoolean();
            DisableOverBookedDefault = reader.ReadBoolean();
            EmailInActiveDefault = reader.ReadBoolean();
            WarnProjectOverBooked = reader.ReadBoolean();
            TaskWarnThreshHold = reader.ReadInt32();
            ProjectWarnThreshHold = reader.ReadInt32();
            VermitteltVon = (reader.ReadBoolean() ? reader.ReadString() : null);
            Notice = (reader.ReadBoolean() ? reader.ReadString() : null);
            BrowserInfo = (reader.ReadBoolean() ? reader.ReadString() : null);
            Status = reader.ReadInt32();
            if ( reader.ReadBoolean() )
                BookedTime = reader.ReadInt32();
            else
                BookedTime = null;
            Probability = reader.ReadInt32();
            EffortOffer = reader.ReadDecimal();
            PriceOffer = reader.ReadDecimal();
            Receipts = reader.ReadBoolean();
            if ( reader.ReadBoolean() )
                PlannedEffort = reader.ReadInt32();
            else
                PlannedEffort = null;
            if ( reader.ReadBoolean() )
                BudgetPositionIncome = reader.ReadDecimal();
            else
                BudgetPositionIncome = null;
            if ( reader.ReadBoolean() )
                BudgetPositionExpense = reader.ReadDecimal();
            else
                BudgetPositionExpense = null;
            if ( reader.ReadBoolean() )
                BudgetPaymentIncome = reader.ReadDecimal();
            else
                BudgetPaymentIncome = null;
            if ( reader.ReadBoolean() )
                BudgetPaymentExpense = reader.ReadDecimal();
            else
                BudgetPaymentExpense = null;
            if ( reader.ReadBoolean() )
                SharePointConfigId = reader.ReadInt32();
            else
                SharePointConfigId = null;
            if ( reader.ReadBoolean() )
                SharePointConnectGuid = new Guid( reader.ReadBytes( 16 ) );
            else
                SharePointConnectGuid = null;
            // Both strings were written without a presence flag, so they are read directly and
            // null never comes back.
            SharePointConnectUrl = reader.ReadString() ?? string.Empty;
            BlueAntId = reader.ReadString() ?? string.Empty;
            TravelProjectNumber = (reader.ReadBoolean() ? reader.ReadString() : null);
            TravelJobNumber = (reader.ReadBoolean() ? reader.ReadString() : null);
            IsAccountableDefault = reader.ReadBoolean();
            ChangedBy = reader.ReadInt32();
            // Last field of the layout; anything appended to Serialize must be read after this.
            CreatedBy = reader.ReadInt32();
            

        }

        /// <summary>
        /// Writes the fixed binary layout that Deserialize reads back. Plain values are written
        /// directly, and each nullable value as a presence boolean followed by its payload only
        /// when present. Four strings (Name, PSPCodePrefix, the connect URL and the id string after
        /// it) carry no flag and get an empty string for null. Example: CategoryId null writes one
        /// false byte, while CategoryId 7 writes true and then the four-byte Int32 7.
        /// </summary>
        public virtual void Serialize( BinaryWriter writer )
        {
            writer.Write( Id );
            writer.Write( CustomerId );
            writer.Write( IsActive );
            writer.Write( IsHidden );
            // Presence flag first, so the reader knows whether an Int32 follows.
            writer.Write( CategoryId.HasValue );
            if ( CategoryId.HasValue )
                writer.Write( CategoryId.Value );
            // BinaryWriter.Write(string) throws on null, hence the empty-string substitute for
            // fields written without a flag.
            writer.Write( Name ?? string.Empty );
            writer.Write( Aufwand.HasValue );
            if ( Aufwand.HasValue )
                writer.Write( Aufwand.Value );
            writer.Write( StartDate.HasValue );
            if ( StartDate.HasValue )
                writer.Write( StartDate.Value.ToBinary() );
            writer.Write( FinishDate.HasValue );
            if ( FinishDate.HasValue )
                writer.Write( FinishDate.Value.ToBinary() );
            writer.Write( Stundensatz.HasValue );
            if ( Stundensatz.HasValue )
                writer.Write( Stundensatz.Value );
            // This flag is what lets Deserialize return null rather than "" for Number.
            writer.Write( Number != null );
            if ( Number != null )
                writer.Write( Number ?? string.Empty );
            writer.Write( PSPCode != null );
            if ( PSPCode != null )
                writer.Write( PSPCode ?? string.Empty );
            writer.Write( CreateDate.HasValue );
            if ( CreateDate.HasValue )
                writer.Write( CreateDate.Value.ToBinary() );
            writer.Write( ChangeDate.HasValue );
            if ( ChangeDate.HasValue )
                writer.Write( ChangeDate.Value.ToBinary() );
            writer.Write( AutoCalc );
            writer.Write( HasProjectTasks );
            writer.Write( AutoCalcCostType );
            writer.Write( AutoCalcPriceType );
            writer.Write( AutoCalcCosts );
            writer.Write( AutoCalcPrice );
            // Written without a flag, so its reader side must not expect one.
            writer.Write( PSPCodePrefix ?? string.Empty );
            writer.Write( PSPCodeStart );
            writer.Write( CalculateForward );
            writer.Write( LockId.HasValue );
            if ( LockId.HasValue )
                writer.Write( LockId.Value );
            writer.Write( LockGuid.HasValue );
            if ( LockGuid.HasValue )
                writer.Write( LockGuid.Value.ToByteArray() );
            writer.Write( UseCPM );
            writer.Write( Bookable );
            writer.Write( BookingActive );
            writer.Write( EMailsInactive );
            writer.Write( VorgangPaging );
            writer.Write( OverbookAlarm );
            writer.Write( TypeId.HasValue );
            if ( TypeId.HasValue )
                writer.Write( TypeId.Value );
            writer.Write( ModeId.HasValue );
            if ( ModeId.HasValue )
                writer.Write( ModeId.Value );
            writer.Write( PriceListGuid.HasValue );
            if ( PriceListGuid.HasValue )
                writer.Write( PriceListGuid.Value.ToByteArray() );
            writer.Write( HolidayProvinceId.HasValue );
            if ( HolidayProvinceId.HasValue )
                writer.Write( HolidayProvinceId.Value );
            writer.Write( DefaultConstraint );
            writer.Write( WarnTaskOverBookedDefault );
            writer.Write( DisableOverBookedDefault );
            writer.Write( EmailInActiveDefault );
            writer.Write( WarnProjectOverBooked );
            writer.Write( TaskWarnThreshHold );
            writer.Write( ProjectWarnThreshHold );
            writer.Write( VermitteltVon != null );
            if ( VermitteltVon != null )
                writer.Write( VermitteltVon ?? string.Empty );
            writer.Write( Notice != null );
            if ( Notice != null )
                writer.Write( Notice ?? string.Empty );
            writer.Write( BrowserInfo != null );
            if ( BrowserInfo != null )
                writer.Write( BrowserInfo ?? string.Empty );
            writer.Write( Status );
            writer.Write( BookedTime.HasValue );
            if ( BookedTime.HasValue )
                writer.Write( BookedTime.Value );
            writer.Write( Probability );
            writer.Write( EffortOffer );
            writer.Write( PriceOffer );
            writer.Write( Receipts );
            writer.Write( PlannedEffort.HasValue );
            if ( PlannedEffort.HasValue )
                writer.Write( PlannedEffort.Value );
            writer.Write( BudgetPositionIncome.HasValue );
            if ( BudgetPositionIncome.HasValue )
                writer.Write( BudgetPositionIncome.Value );
            writer.Write( BudgetPositionExpense.HasValue );
            if ( BudgetPositionExpense.HasValue )
                writer.Write( BudgetPositionExpense.Value );
            writer.Write( BudgetPaymentIncome.HasValue );
            if ( BudgetPaymentIncome.HasValue )
                writer.Write( BudgetPaymentIncome.Value );
            writer.Write( BudgetPaymentExpense.HasValue );
            if ( BudgetPaymentExpense.HasValue )
                writer.Write( BudgetPaymentExpense.Value );
            writer.Write( SharePointConfigId.HasValue );
            if( SharePointConfigId.HasValue )
                writer.Write( SharePointConfigId.Value );
            writer.Write( SharePointConnectGuid.HasValue );
            if( SharePointConnectGuid.HasValue )
                writer.Write( SharePointConnectGuid.Value.ToByteArray() );
            writer.Write( SharePointConnectUrl ?? string.Empty );
            writer.Write( BlueAntId ?? string.Empty );
            writer.Write( TravelProjectNumber != null);
            if( TravelProjectNumber != null)
                writer.Write( TravelProjectNumber ?? string.Empty );
            writer.Write( TravelJobNumber != null );
            if( TravelJobNumber != null )
                writer.Write( TravelJobNumber ?? string.Empty );
            writer.Write( IsAccountableDefault );
            writer.Write( ChangedBy );
            // Final field; new fields belong after this line and after the matching read in
            // Deserialize.
            writer.Write( CreatedBy );
            

        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Forwards formatter-based serialization to BinarySerializable, pairing with the
        /// (SerializationInfo, StreamingContext) constructor.
        /// </summary>
        public virtual void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            BinarySerializable.GetObjectData( this, info, context );
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// No property setter raises this event; notifications happen only through the methods
        /// below.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for one property name when at least one handler is attached; with
        /// no subscribers it does nothing.
        /// </summary>
        public virtual void RaisePropertyChangedEvent( string propertyName )
        {
            if ( PropertyChanged != null )
                PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
        }

        /// <summary>
        /// Protected hook for derived classes. It forwards to RaisePropertyChangedEvent, so
        /// overriding that method changes both paths.
        /// </summary>
        protected virtual void SetPropertyChanged( string propertyName )
        {
            RaisePropertyChangedEvent( propertyName );
        }

        /// <summary>
        /// An empty property name is the INotifyPropertyChanged convention for all properties
        /// having changed, so bindings re-read every property, for example after Update or
        /// Deserialize.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent( "" );
        }

        #endregion
    }
}
