/*
 * Models one task of a project schedule as a node in a tree keyed by Guid, keeping its stored
 * values in a ProjectTaskData record and reporting changes to its ProjectTaskControllerBase. Leaf
 * edits flow upward: effort, price and costs pass their differences to each ancestor, budget sums
 * and dates are re-derived from the children, and the three-state flags are merged from the
 * children by a bitmask. The critical-path calculation runs in passes that share a revision
 * number. CalculateForward derives earliest dates from predecessor links, parents and constraints,
 * and CalculateBackward derives latest dates from successors. ApplyEarliestValues and
 * ApplyLatestValues then move the planned dates, CalculateCriticalPath marks critical tasks, and
 * per-task revision stamps make each pass visit a task once.
 */
using Prime.Common;
using Prime.Common.Cpm;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace Prime.Entities.ProjectControlling
{
    /// <summary>
    /// Base class to identify Projecttask functions
    /// </summary>
    public class ProjectTask : SortedTreeNode<Guid, ProjectTask>
    {
        /// <summary>
        /// Change-event names for the two status flags. HasConflict is raised through the
        /// single-argument override, which reports a real change to the controller. IsCritical and
        /// the CPM dates use the overload that passes changed as false.
        /// </summary>
        public const string PropertyHasConflicts = "HasConflict";
        public const string PropertyIsCritical = "IsCritical";

        /// <summary>
        /// The four nullable date fields hold the earliest and latest dates computed by the forward
        /// and backward passes. They are separate from the planned StartDate and FinishDate in
        /// data. They are written through the private setters, except for one direct write of
        /// earliestStartDate in the leaf forward pass.
        /// </summary>
        private DateTime? earliestFinishDate;
        /// <summary>
        /// Lower bound that predecessor links and ancestors put on the start.
        /// GetEarliestStartDateFromPredecessors fills it once per revision, and the leaf forward
        /// pass raises it to the parent's value. The apply methods compare StartDate with it to set
        /// HasConflict.
        /// </summary>
        private DateTime earliestStartByPredecessors;
        private DateTime? earliestStartDate;
        private bool hasConflics;
        private bool isCritical;
        /// <summary>
        /// Upper bound that successor links put on the finish. The backward passes fill it, a leaf
        /// caps it by its parent's value, and ApplyLatestDate moves the finish toward it.
        /// </summary>
        private DateTime latestFinishBySucessors;
        private DateTime? latestFinishDate;
        private DateTime? latestStartDate;

        public bool CanSetAutoCalc
        {
            get { return true; }
        }

        /// <summary>
        /// These flags describe which values may be edited. Every one of them except CanSetAutoCalc
        /// refuses a task with children, whose values are derived from those children. Some also
        /// exclude milestones or accompanying tasks.
        /// </summary>
        public bool CanSetConstraint
        {
            get { return !HasChilds && TaskType != ProjectTaskType.Accompanying; }
        }

        public bool CanSetConstraintDate
        {
            // The comparison uses the numeric order of ConstraintType, so only constraint types
            // declared after AsSoonAsPossible allow a date to be entered.
            get { return ChildNodes.Count == 0 && Constraint > ConstraintType.AsSoonAsPossible; }
        }

        public bool CanSetCosts
        {
            // Costs and price can be typed in only while AutoCalc is 0, the value
            // SetAutoCalc(false) stores. With any other value, CalcCosts and CalcPrice may replace
            // them.
            get { return AutoCalc == 0 && !HasChilds; }
        }

        public bool CanSetDuration
        {
            get { return !HasChilds && TaskType != ProjectTaskType.Milestone && TaskType != ProjectTaskType.Accompanying; }
        }

        public bool CanSetEffort
        {
            get { return !HasChilds && TaskType != ProjectTaskType.Milestone; }
        }

        public bool CanSetFinishDate
        {
            // Milestones are excluded: the TaskType setter clears their finish, and
            // FinishDateResolved falls back to the start.
            get { return ChildNodes.Count == 0 && TaskType != ProjectTaskType.Milestone && TaskType != ProjectTaskType.Accompanying; }
        }

        public bool CanSetPrice
        {
            get { return AutoCalc == 0 && !HasChilds; }
        }

        public bool CanSetStartDate
        {
            // A constraint other than None lets the CPM apply passes place the start, so only
            // unconstrained leaves accept a typed start date.
            get { return ChildNodes.Count == 0 && Constraint == ConstraintType.None && TaskType != ProjectTaskType.Accompanying; }
        }

        public DateTime? EarliestFinishDate
        {
            get
            {
                return earliestFinishDate;
            }
            private set
            {
                if (earliestFinishDate != value)
                {
                    earliestFinishDate = value;
                    // Events for the CPM results go through the overload that passes changed as
                    // false to the controller. They fire only when the value really changes.
                    RaisePropertyChangedEvent(PropertyEarliestFinishDate, false);
                }
            }
        }

        public DateTime? EarliestStartDate
        {
            get
            {
                return earliestStartDate;
            }
            private set
            {
                if (earliestStartDate != value)
                {
                    earliestStartDate = value;
                    RaisePropertyChangedEvent(PropertyEarliestStartDate, false);
                }
            }
        }

        #region Status-Properties
        public bool HasConflict
        {
            get
            {
                return hasConflics;
            }
            private set
            {
                if (value != hasConflics)
                {
                    hasConflics = value;
                    // Unlike the other status setters, this uses the single-argument override, so
                    // the controller receives changed as true.
                    RaisePropertyChangedEvent(PropertyHasConflicts);
                }
            }
        }

        public bool IsCritical
        {
            get
            {
                return isCritical;
            }
            private set
            {
                if (value != isCritical)
                {
                    isCritical = value;
                    RaisePropertyChangedEvent(PropertyIsCritical, false);
                }
            }
        }

        public DateTime? LatestFinishDate
        {
            get
            {
                return latestFinishDate;
            }
            private set
            {
                if (latestFinishDate != value)
                {
                    latestFinishDate = value;
                    RaisePropertyChangedEvent(PropertyLatestFinishDate, false);
                }
            }
        }

        public DateTime? LatestStartDate
        {
            get
            {
                return latestStartDate;
            }
            private set
            {
                if (latestStartDate != value)
                {
                    latestStartDate = value;
                    RaisePropertyChangedEvent(PropertyLatestStartDate, false);
                }
            }
        }


        #endregion

        /// <summary>
        /// Names used in change events. Listeners must match these strings, which do not always
        /// equal the C# property name; for example, PropertyPspCode is "PSPCode" and
        /// PropertybBudgetIncom is "BudgetIncome".
        /// </summary>
        public const string PeoprtyTaskType = "TaskType";

        public const string PropertyConstraintDate = "ConstraintDate";
        public const string PropertyConstraintType = "ConstraintType";
        public const string PropertyCosts = "Costs";
        public const string PropertybBudgetIncom = "BudgetIncome";
        public const string PropertybBudgetCosts = "BudgetExpense";
        public const string PropertybBudgetIncomSum = "BudgetIncomeSum";
        public const string PropertybBudgetCostsSum = "BudgetExpenseSum";
        public const string PropertyDurationUnit = "DurationUnit";
        public const string PropertyEarliestFinishDate = "EarliestFinishDate";
        public const string PropertyEarliestStartDate = "EarliestStartDate";
        public const string PropertyEffort = "Effort";
        public const string PropertyFinishDate = "FinishDate";
        public const string PropertyIsAccompanying = "IsAccompanying";
        public const string PropertyFgrg = "Fgrg";
        public const string PropertyFgrk = "Fgrk";
        public const string PropertyLastFgrgCreator = "LastFgrgCreator";
        public const string PropertyLastFgrgDate = "LastFgrgDate";
        public const string PropertyLatestFinishDate = "LatestFinishDate";
        public const string PropertyLatestStartDate = "LatestStartDate";
        public const string PropertyLongName = "LongName";
        public const string PropertyName = "Name";
        public const string PropertyNameBookedCount = "BookedCount";
        public const string PropertyNameBookedTime = "BookedTime";
        public const string PropertyIsAccountableDefault = "IsAccountableDefault";
        public const string PropertyNumber = "Number";
        public const string PropertyPercentageOfCompletion = "PercentageOfCompletion";
        public const string PropertyPosition = "Position";
        public const string PropertyPrice = "Price";
        public const string PropertyPspCode = "PSPCode";
        public const string PropertyStartDate = "StartDate";

        /// <summary>
        /// bookedCount and bookedTime hold the totals of a summary task and are filled by
        /// RecalcBooked. Leaf tasks keep these values in data instead, and the booked properties
        /// pick the store by HasChilds.
        /// </summary>
        private int bookedCount;
        private int bookedTime;
        /// <summary>
        /// The record behind almost every property. Setters write into it and raise change events,
        /// and CreateClone and CreateCopy both start from data.Clone().
        /// </summary>
        private ProjectTaskData data;
        /// <summary>
        /// Loaded on first use by GetBrowserInfo or GetNotice and then reused by both.
        /// </summary>
        private ProjectTaskDescription description;
        /// <summary>
        /// An opaque value for callers. It is not kept in data, but CreateClone and CreateCopy hand
        /// it to the new task.
        /// </summary>
        private object tag;

        /// <summary>
        /// Does not call Initialize, so data, Controller and Assignments stay null after this
        /// constructor.
        /// </summary>
        protected ProjectTask()
        { }

        /// <summary>
        /// Creates a task for the controller's project from default data, with a fresh Guid, a
        /// placeholder name and a duration of 1. The state is set to New only after Initialize has
        /// attached the data, controller and assignments.
        /// </summary>
        protected internal ProjectTask(ProjectTaskControllerBase controller)
            : base(controller)
        {
            ProjectTaskData newTaskData = DataObjectExtensions.CreateDefaultProjectTaskData();
            newTaskData.ProjectId = controller.Project.Id;
            newTaskData.Guid = Guid.NewGuid();
            newTaskData.Name = "<Neuer Vorgang>";
            newTaskData.Duration = 1;
            Initialize(newTaskData, controller);
            State = EntityState.New;
        }

        /// <summary>
        /// Wraps an existing record. Unlike the other constructor, it leaves the entity state as it
        /// is.
        /// </summary>
        public ProjectTask(ProjectTaskData data, ProjectTaskControllerBase controller)
            : base(controller)
        {
            Initialize(data, controller);
        }

        public DefaultableBooleans Active
        {
            get
            {
                // The three-state flags are stored as numbers and cast to DefaultableBooleans. The
                // bool overloads such as SetActive(bool) write 0 or 1, and a summary task can
                // receive 2 when its children differ.
                return (DefaultableBooleans)data.Active;
            }
        }

        public decimal BookedTimeInternal
        {
            get
            {
                // Reads the stored value even on a summary task, where BookedTime instead returns
                // the children's total held in a field.
                return InternalData.BookedTime;
            }
        }

        /// <summary>
        /// The AdditionalMailAddress property is the default value for mailadress inside an assignment.
        /// It can be used of the projectleader without beeing in the list of assignments.
        /// </summary>
        public string AdditionalMailAddress
        {
            get { return data.AdditionalMailAddress; }

            set
            {
                // The value is only stored and announced; no other value here depends on it.
                if (data.AdditionalMailAddress != value)
                {
                    data.AdditionalMailAddress = value;
                    SetPropertyChanged("AdditionalMailAddress");
                }
            }
        }

        /// <summary>
        /// Returns the assignment entity of this task.
        /// </summary>
        public ProjectTaskAssignments Assignments { get; private set; }

        public short AutoCalc
        {
            get
            {
                return data.AutoCalc;
            }

            set
            {
                if (data.AutoCalc != value)
                {
                    // Only 1 is taken as true, so any other new value results in 0. SetAutoCalc
                    // then pushes the value to every descendant, re-merges the parent's flags and
                    // recalculates price and costs.
                    SetAutoCalc(value == 1);
                }
            }
        }

        /// <summary>
        /// The BillingCosts property is the sum of precalcuted costs on this task for invoice.
        /// It contains no direct user data, it is calculated by the controller.
        /// </summary>
        public decimal? BillingCosts
        {
            get { return data.BillingCosts; }

            set
            {
                // The value is only stored and announced. Unlike Costs and Price, it is not passed
                // up to the parent.
                if (data.BillingCosts != value)
                {
                    data.BillingCosts = value;
                    SetPropertyChanged("BillingCosts");
                }
            }
        }

        /// <summary>
        /// Returns the value of booking count.
        /// Note that it is calculated for summary tasks.
        /// </summary>
        public int BookedCount
        {
            // For summary tasks the value is the children's sum held in a field, which is filled
            // by RecalcBooked. Leaves read and write the data object.
            get
            {
                if (!HasChilds)
                {
                    return data.BookedCount;
                }
                else
                {
                    return bookedCount;
                }
            }
            protected set
            {
                // The comparison reads the getter, so it checks the same store, field or data,
                // that the branch below writes to.
                if (value != BookedCount)
                {
                    if (HasChilds)
                    {
                        bookedCount = value;
                    }
                    else
                    {
                        data.BookedCount = value;
                    }
                    RaisePropertyChangedEvent(PropertyNameBookedCount, false);
                }
            }
        }

        public int BookedPercent
        {
            get
            {
                // This is integer arithmetic and the effort is truncated to int. Example:
                // BookedTime 45 and Effort 60 give 75. A zero effort gives 0.
                if (Effort != 0)
                {
                    return BookedTime * 100 / (int)Effort;
                }

                return 0;
            }
        }

        /// <summary>
        /// Erneunert den gebuchten Zeitenbetrag da sich innerhalb der Datenbank ein Trigger
        /// darum kümmert und mehrere Clients an der Datenbank zugleich arbeiten können.
        /// </summary>
        /// <param name="newTime">The sum of hits of this task.</param>
        /// <param name="newCount">The sum of bookings.</param>
        public void UpdateBookedTime(int newTime, int newCount)
        {
            // On a summary task, both values go to the total fields and are replaced by the next
            // RecalcBooked, which sums the children again.
            BookedTime = newTime;
            BookedCount = newCount;
        }

        /// <summary>
        /// Returns the value of booked time (hits).
        /// Note that it is calculated for summary tasks.
        /// </summary>
        public int BookedTime
        {
            get
            {
                if (!HasChilds)
                {
                    return data.BookedTime;
                }
                else
                {
                    return bookedTime;
                }
            }
            protected set
            {
                if (value != BookedTime)
                {
                    if (HasChilds)
                    {
                        bookedTime = value;
                    }
                    else
                    {
                        data.BookedTime = value;
                    }
                    RaisePropertyChangedEvent(PropertyNameBookedTime, false);
                }
            }
        }

        /// <summary>
        /// Length of browser info (benefits of benefactor)
        /// </summary>
        public int BrowserInfoLength
        {
            get
            {
                return data.BrowserInfoLength;
            }
            set
            {
                // Written without a change event, unlike most setters in this class. NoticeLength
                // behaves the same.
                data.BrowserInfoLength = value;
            }
        }

        public decimal BudgetExpense
        {
            get
            {
                return data.BudgetCosts;
            }

            set
            {
                if (data.BudgetCosts != value)
                {
                    // The sum is rebuilt from this task's own budget plus the children's sums and
                    // then pushed to the ancestors. Example: an own budget of 100 with children's
                    // sums of 50 and 30 gives 180.
                    data.BudgetCosts = value;
                    CalcBudgetExpenseSum(true);
                    SetPropertyChanged("BudgetCosts");
                }
            }
        }

        public decimal BudgetExpenseSum
        {
            get
            {
                return data.BudgetCostsSum;
            }

            set
            {
                // A value set here climbs to the ancestors, but it is replaced the next time
                // CalcBudgetExpenseSum rebuilds this task's sum.
                SetBudgetExpenseSum(value, true);
            }
        }

        public decimal BudgetIncome
        {
            get
            {
                return data.BudgetIncom;
            }

            set
            {
                if (data.BudgetIncom != value)
                {
                    data.BudgetIncom = value;
                    // Same rebuild as for the expense budget: this task's own income plus the
                    // children's BudgetIncomeSum, then passed upward.
                    CalcBudgetIncomeSum(true);
                    SetPropertyChanged(PropertybBudgetIncom);
                }
            }
        }

        public decimal BudgetIncomeSum
        {
            get
            {
                return data.BudgetIncomSum;
            }

            set
            {
                SetBudgetIncomeSum(value, true);
            }
        }

        /// <summary>
        /// Gets whether the user can insert a child into this task.
        /// </summary>
        public override bool CanAddNewChild
        {
            get
            {
                // Uses the stored count rather than BookedCount, so only bookings on this task
                // itself block adding a child. A task with bookings therefore cannot become a
                // summary task.
                return data.BookedCount == 0;
            }
        }

        /// <summary>
        /// Returns whether the user can delete this task.
        /// </summary>
        public override bool CanDelete
        {
            // Milestones are blocked by booked time, other tasks by bookings or by being the root.
            // A task can be deleted only if all of its descendants can be deleted as well.
            get
            {
                if (data.IsMilestone)
                {
                    // BookedTime here is the property, so for a milestone with children the
                    // children's total is checked.
                    if (BookedTime > 0)
                    {
                        return false;
                    }
                }
                else
                {
                    if (data.BookedCount > 0)
                    {
                        return false;
                    }

                    if (data.IsRoot)
                    {
                        return false;
                    }
                }

                int child = 0;
                while (child < ChildNodes.Count)
                {
                    if (!ChildNodes[child].CanDelete)
                    {
                        return false;
                    }
                    child++;
                }

                return true;
            }
        }

        public bool CanMoveLevelDown
        {
            get
            {
                // MoveLevelDown places the task after its parent, so the grandparent must accept
                // it as a child. Tasks directly below the root have no grandparent and cannot move
                // this way.
                return Parent != null && Parent.Parent != null && Parent.Parent.CanAddChild(this);
            }
        }

        public bool CanMoveLevelUp
        {
            get
            {
                // MoveLevelUp makes the task a child of its previous sibling, so that sibling must
                // accept it. The first child has no previous sibling.
                return PreviousSibling != null && PreviousSibling.CanAddChild(this);
            }
        }

        public bool CanPositionMoveDown
        {
            get
            {
                // Guard for PostionMoveDown: the task needs a parent and an index above 0.
                return Parent != null && Index > 0;
            }
        }

        public bool CanPositionMoveUp
        {
            get
            {
                // Guard for PostionMoveUp: the task must have a parent and must not be its last
                // child.
                return Parent != null && Index < Parent.ChildNodes.Count - 1;
            }
        }

        public bool CanRemoveFromParent
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Summary tasks always report no constraint, whatever value is stored.
        /// </summary>
        public ConstraintType Constraint
        {
            get
            {
                if (HasChilds)
                {
                    return ConstraintType.None;
                }
                else
                {
                    // The type is stored as a short code and converted on every read.
                    return ConstraintTypeConverter.FromShortCode(data.ConstraintType);
                }
            }

            // The default constraint date is filled in before the type is stored, and CPM runs
            // afterwards with both values in place.
            set
            {
                // The comparison uses the getter. On a summary task, assigning None therefore does
                // nothing, while another type is still written to data even though the getter goes
                // on reporting None.
                if (value != Constraint)
                {
                    SetDefaultContraintDate(value);
                    data.ConstraintType = ConstraintTypeConverter.ToShortCode(value);
                    SetPropertyChanged(PropertyConstraintType);
                    Controller.CalculateCpm();
                }
            }
        }

        public DateTime? ConstraintDate
        {
            get
            {
                return data.ConstraintDate;
            }
            set
            {
                // Each change of the date reruns CPM through the controller.
                if (data.ConstraintDate != value)
                {
                    data.ConstraintDate = value;
                    SetPropertyChanged(PropertyConstraintDate);
                    Controller.CalculateCpm();
                }
            }
        }

        /// <summary>
        /// Returns the controller of this project task.
        /// </summary>
        public ProjectTaskControllerBase Controller
        {
            get;
            private set;
        }

        public decimal Costs
        {
            get
            {
                return data.Costs;
            }

            set
            {
                // Unlike Price, which rejects only summary tasks, this also refuses tasks whose
                // AutoCalc is not 0.
                if (!CanSetCosts)
                {
                    throw new System.InvalidOperationException("Price cannot be set for summary tasks.");
                }

                SetCosts(value, true);
            }
        }

        public DefaultableBooleans DisableOverBooked
        {
            get
            {
                return (DefaultableBooleans)data.DisableOverBooked;
            }
        }

        public int Duration
        {
            // A missing duration is derived from the two dates in whole calendar days and stored
            // back, so the getter has a side effect. If the dates are missing as well, the
            // duration is 0.
            get
            {
                if (!data.Duration.HasValue && data.StartDate.HasValue && data.FinishDate.HasValue)
                {
                    // Example: a start on the 1st and a finish on the 11th store a duration of 10.
                    data.Duration = (data.FinishDate.Value - data.StartDate.Value).Days;
                }
                if (!data.Duration.HasValue)
                {
                    return 0;
                }
                return data.Duration.Value;
            }

            set
            {
                // The finish is re-derived from the new duration before CPM runs, so the passes
                // see matching planned dates.
                SetDuration(value, true, true);
                Controller.CalculateCpm();
            }
        }

        public DurationUnit DurationUnit
        {
            get
            {
                return DurationFormatConverter.ParseType(data.DurationUnit);
            }

            set
            {
                // Enum values are stored as two-letter codes, and any value without its own case
                // becomes "CD".
                string unit;
                switch (value)
                {
                    case DurationUnit.WorkingDay:
                        unit = "WD";
                        break;
                    case DurationUnit.WorkingWeek:
                        unit = "WW";
                        break;
                    case DurationUnit.WorkingMonth:
                        unit = "WM";
                        break;
                    case DurationUnit.WorkingYear:
                        unit = "WY";
                        break;
                    case DurationUnit.Week:
                        unit = "CW";
                        break;
                    case DurationUnit.Month:
                        unit = "CM";
                        break;
                    case DurationUnit.Year:
                        unit = "CY";
                        break;
                    default:
                        unit = "CD";
                        break;
                }

                // Only the unit changes; the number stays, so the finish moves. Example: a
                // duration of 5 switched from "CD" to "WW" is recomputed as five working weeks
                // after the start, and then CPM runs.
                if (data.DurationUnit != unit)
                {
                    data.DurationUnit = unit;
                    SetPropertyChanged(PropertyDurationUnit);
                    this.CalcFinishDate(true);
                    Controller.CalculateCpm();
                }
            }
        }

        public string DurationUnitString
        {
            get
            {
                // The raw stored code, as written by the DurationUnit setter.
                return data.DurationUnit;
            }
        }

        public DefaultableBooleans EMailsInactive
        {
            get
            {
                return (DefaultableBooleans)data.EMailsInactive;
            }
        }

        public decimal Effort
        {
            get
            {
                return data.Effort;
            }

            set
            {
                // The effort of a summary task is the sum of its children's efforts and can only
                // change through them.
                if (ChildNodes.Count > 0)
                {
                    throw new System.InvalidOperationException("Effort cannot be set for summary tasks.");
                }

                // SetEffort already recalculates price and costs when the effort changes. These
                // calls also run when it does not, so assigning the same value refreshes both from
                // the current rates.
                SetEffort(value, true);
                CalcPrice(true);
                CalcCosts(true);
            }
        }

        public DefaultableBooleans EffortEstimated
        {
            get
            {
                return (DefaultableBooleans)data.EffortEstimated;
            }
        }

        /// <summary>
        /// Effort is stored in minutes. Example: 90 minutes give 1.5 hours.
        /// </summary>
        public decimal EffortHours
        {
            get
            {
                return data.Effort / 60;
            }

            set
            {
                // Goes through the Effort setter, so the summary-task check and the price and cost
                // updates apply here too. Example: 1.5 hours store 90 minutes.
                Effort = value * 60;
            }
        }

        public decimal EffortManDay
        {
            get
            {
                // Example: 960 minutes with 8 hours per day give 2 man-days.
                return data.Effort / (Controller.HoursPerDay * 60);
            }

            set
            {
                // The inverse of the getter, also through the Effort setter. Example: 2 man-days
                // at 8 hours per day store 960 minutes.
                Effort = value * 60 * Controller.HoursPerDay;
            }
        }

        public DateTime? FinishDate
        {
            get
            {
                return data.FinishDate;
            }

            set
            {
                // The equality check comes first, so assigning the current value to a summary task
                // does not throw.
                if (data.FinishDate != value)
                {
                    if (ChildNodes.Count > 0)
                    {
                        throw new System.InvalidOperationException("Finish date cannot be set for summary tasks.");
                    }

                    // The duration is measured again from the new finish before CPM runs.
                    SetFinishDate(value, true, true);
                    Controller.CalculateCpm();
                }
            }
        }

        public DateTime? FinishDateResolved
        {
            get
            {
                // Tasks without a finish, such as milestones after the TaskType setter clears it,
                // fall back to their start. The roll-ups, the link calculations and the
                // critical-path checks use this value.
                if (FinishDate == null)
                {
                    return StartDate;
                }
                else
                {
                    return FinishDate;
                }
            }
        }

        /// <summary>
        /// Returns the ID of this task.
        /// </summary>
        public int Id
        {
            get
            {
                return data.Id;
            }
        }

        /// <summary>
        /// Returns the GUID of this task.
        /// </summary>
        public Guid Guid
        {
            get
            {
                return data.Guid;
            }
        }

        public bool HasChilds
        {
            get
            {
                // A task with at least one child counts as a summary task everywhere in this
                // class.
                return ChildNodes.Count > 0;
            }
        }

        public bool IsAccompanying
        {
            get
            {
                return data.IsAccompanying;
            }

            set
            {
                // Only the flag is written. Unlike choosing Accompanying through TaskType, this
                // clears no other type flag, removes no links and does not rerun CPM. TaskType
                // still reports Extern or Milestone while those flags are set.
                if (data.IsAccompanying != value)
                {
                    data.IsAccompanying = value;
                    SetPropertyChanged(PropertyIsAccompanying);
                }
            }
        }

        public bool IsHidden
        {
            get
            {
                return data.IsHidden;
            }
        }

        public bool IsRoot
        {
            get
            {
                return data.IsRoot;
            }
        }

        public override Guid Key
        {
            get
            {
                // The tree is keyed by the task's Guid.
                return data.Guid;
            }
        }

        public DateTime? LastFgrgDate
        {
            get
            {
                return data.LastFgrgDate;
            }
            set
            {
                if (value != data.LastFgrgDate)
                {
                    data.LastFgrgDate = value;
                    SetPropertyChanged(PropertyLastFgrgDate);
                }
            }
        }

        public string LongName
        {
            get
            {
                return data.LongName;
            }
            set
            {
                if (data.LongName != value)
                {
                    data.LongName = value;
                    SetPropertyChanged(PropertyLongName);
                }
            }
        }

        public bool MilestoneMailSent
        {
            get
            {
                return data.MilestoneMailSent;
            }
            set
            {
                if (data.MilestoneMailSent != value)
                {
                    data.MilestoneMailSent = value;
                    SetPropertyChanged("MilestoneMailSent");
                }
            }
        }

        public bool MissedMilestoneSent
        {
            get
            {
                return data.MissedMilestoneSent;
            }
            set
            {
                if (data.MissedMilestoneSent != value)
                {
                    data.MissedMilestoneSent = value;
                    SetPropertyChanged("MissedMilestoneSent");
                }
            }
        }

        public string Name
        {
            get
            {
                return data.Name;
            }
            set
            {
                if (data.Name != value)
                {
                    // LongName follows Name while it is empty or equal to the old name, compared
                    // case-insensitively. A LongName that was set separately is kept.
                    string oldName = this.data.Name;

                    data.Name = value;
                    SetPropertyChanged(PropertyName);

                    // if long name is unset or it is equal old name, so it must be updated, too
                    if (string.IsNullOrEmpty(this.LongName) ||
                        string.Compare(oldName, this.LongName, true, CultureInfo.InvariantCulture) == 0)
                    {
                        // Example: Name "Plan" with LongName "PLAN", renamed to "Build", sets
                        // LongName to "Build" as well. A LongName of "Plan phase one" stays as it
                        // is.
                        this.LongName = value;
                    }
                }
            }
        }

        public int NoticeLength
        {
            get
            {
                return data.NoticeLength;
            }
            set
            {
                // Written without a change event.
                data.NoticeLength = value;
            }
        }

        public string Number
        {
            get
            {
                return data.Number;
            }

            set
            {
                if (data.Number != value)
                {
                    data.Number = value;
                    SetPropertyChanged(PropertyNumber);
                }
            }
        }

        public Guid? ParentGuid
        {
            get
            {
                return data.ParentGuid;
            }
        }

        public override Guid? ParentKey
        {
            get
            {
                return data.ParentGuid;
            }
            protected set
            {
                // A change marks the entity as changed instead of raising a property event.
                if (data.ParentGuid != value)
                {
                    data.ParentGuid = value;
                    MarkAsChanged();
                }
            }
        }

        public decimal PercentageOfCompletion
        {
            get
            {
                // Summary tasks always report 0, whatever the stored value is.
                return HasChilds ? 0 : (data.Fgrg ?? 0);
            }

            set
            {
                // updateChilds is false, so only this task changes. SetPercentageOfCompletion with
                // true passes the value to all descendants.
                SetPercentageOfCompletion(value, false);
            }
        }

        public override int Position
        {
            get
            {
                return data.Position;
            }

            protected internal set
            {
                // Overrides the tree's position; an event is raised only for a new value.
                if (data.Position != value)
                {
                    data.Position = value;
                    SetPropertyChanged(PropertyPosition);
                }
            }
        }

        public decimal Price
        {
            get
            {
                return data.Price;
            }
            set
            {
                if (ChildNodes.Count > 0)
                {
                    throw new System.InvalidOperationException("Price cannot be set for summary tasks.");
                }

                // SetPrice passes the difference to each ancestor.
                SetPrice(value, true);
            }
        }

        public PriceList PriceList
        {
            get
            {
                if (PriceListGuid.HasValue)
                {
                    // The list is looked up by Guid through the controller on every read. Without
                    // a Guid the result is null, unlike PriceListResolved.
                    return Controller.GetPriceList(PriceListGuid.Value);
                }
                else
                {
                    return null;
                }
            }
        }

        public Guid? PriceListGuid
        {
            get
            {
                return data.PriceListGuid;
            }

            protected internal set
            {
                // No change event. OnChildAdded copies this Guid to a newly added child when it is
                // set.
                data.PriceListGuid = value;
            }
        }

        public PriceList PriceListResolved
        {
            get
            {
                if (PriceListGuid.HasValue)
                {
                    return Controller.GetPriceList(PriceListGuid.Value);
                }
                else
                {
                    // Without its own list, the task uses the project's price list.
                    return Controller.ProjectPriceList;
                }
            }
        }

        public byte Priority
        {
            get
            {
                return data.Priority;
            }

            set
            {
                if (data.Priority != value)
                {
                    data.Priority = value;
                    SetPropertyChanged("Priority");
                }
            }
        }

        public byte Probability
        {
            get
            { 
                return data.Probability; 
            }

            set
            {
                if (data.Probability != value)
                {
                    data.Probability = value;
                    SetPropertyChanged("Probability");
                }
            }
        }

        public int? ProjectCase
        {
            get
            {
                return data.ProjectCase;
            }
            set
            {
                if (data.ProjectCase != value)
                {
                    data.ProjectCase = value;
                    SetPropertyChanged("ProjectCase");
                }
            }
        }

        public int ProjectId
        {
            get
            {
                return data.ProjectId;
            }
        }

        public string PspCode
        {
            get
            {
                return data.PspCode;
            }
        }

        public DateTime? StartDate
        {
            get
            {
                return data.StartDate;
            }
            set
            {
                // Unlike the FinishDate setter, this does not rerun CPM; SetStartDate(DateTime?,
                // bool) does.
                if (data.StartDate != value)
                {
                    if (ChildNodes.Count > 0)
                    {
                        throw new System.InvalidOperationException("Start date cannot be set for summary tasks.");
                    }

                    // The parent's start is rolled up, and the finish is derived from the
                    // duration.
                    SetStartDate(value, true, true);
                }
            }
        }

        public object Tag
        {
            get
            {
                return this.tag;
            }
            set
            {
                this.tag = value;
            }
        }

        public ProjectTaskType TaskType
        {
            get
            {
                if (data.IsExtern)
                {
                    return ProjectTaskType.Extern;
                }
                else if (data.IsMilestone)
                {
                    return ProjectTaskType.Milestone;
                }
                else if (data.IsAccompanying)
                {
                    return ProjectTaskType.Accompanying;
                }
                else
                {
                    return ProjectTaskType.Normal;
                }
            }

            set
            {
                // All type flags are cleared first, so at most one of them is set. The getter
                // checks them in the order Extern, Milestone, Accompanying.
                if (value != TaskType)
                {
                    data.IsExtern = false;
                    data.IsMilestone = false;
                    data.IsAccompanying = false;

                    switch (value)
                    {
                        case ProjectTaskType.Extern:
                            data.IsExtern = true;
                            break;
                        case ProjectTaskType.Milestone:
                            data.IsMilestone = true;
                            // A milestone has no finish date and no effort.
                            this.FinishDate = null;
                            // These go through the public setters. The finish change reruns CPM,
                            // and the zero effort recalculates price and costs and reaches the
                            // ancestors.
                            this.Effort = 0;
                            this.SetEffortEstimated(false);
                            break;
                        case ProjectTaskType.Accompanying:
                            // Accompanying tasks have no links and no constraint. Their dates come
                            // from the parent.
                            Controller.LinkController.RemoveAllLinksFromTask(Guid);
                            // The Constraint setter also clears the constraint date and reruns
                            // CPM. The flag itself is set afterwards, once the links are gone.
                            this.Constraint = ConstraintType.None;
                            data.IsAccompanying = true;
                            break;
                    }

                    // One event is raised for the whole type change, then CPM runs once more with
                    // the final flags.
                    SetPropertyChanged(PeoprtyTaskType);

                    Controller.CalculateCpm();
                }
            }
        }

        public DefaultableBooleans WarnOverBooked
        {
            get
            {
                return (DefaultableBooleans)data.WarnOverBooked;
            }
        }

        public DefaultableBooleans IsAccountableDefault
        {
            get
            {
                return (DefaultableBooleans)data.IsAccountableDefault;
            }
        }

        public ProjectTaskData InternalData
        {
            get
            {
                // Returns the record itself, so writes through it bypass change events and the
                // roll-ups.
                return this.data;
            }
        }

        protected int PspIndex
        {
            get
            {
                // One-based position, used for the last part of a PSP code below the first level.
                return Index + 1;
            }
        }

        public decimal GetCostsToUse(int employeeId, PriceCostType type, bool isCosts)
        {
            // The rate comes from the employee's assignment to the project, not to this task.
            // Without such an assignment the result is 0 for every type, even for ProjectPrice,
            // CustomerPrice and FixValue, which do not read the assignment.
            ProjectEmployeeAssignment assignment = Controller.ProjectAssignmentsController.GetEmployeeAssignment(ProjectId, employeeId);
            if (assignment == null)
            {
                return 0;
            }

            switch (type)
            {
                case PriceCostType.EmployeeCosts:
                    return assignment.StundensatzIntern;
                case PriceCostType.FullEmployeeCosts:
                    return assignment.KumulierteKosten;
                case PriceCostType.EmployeePrice:
                    return assignment.StundensatzExtern;
                case PriceCostType.EmployeePrice2:
                    return assignment.Steuerselbstkosten;
                case PriceCostType.ProjectPrice:
                    return Controller.Project.HourlyWageRate ?? 0;
                case PriceCostType.CustomerPrice:
                    return Controller.Customer.Stundensatz;
                case PriceCostType.FixValue:
                    // isCosts matters only here, choosing between Project.AutoCalcCosts and
                    // Project.AutoCalcPrice.
                    if (isCosts)
                    {
                        return Controller.Project.AutoCalcCosts;
                    }
                    else
                    {
                        return Controller.Project.AutoCalcPrice;
                    }

                default:
                    return 0;
            }
        }

        public void ApplyLevel()
        {
            // Copies the tree level into the record, for this task and then for every descendant.
            data.Level = Level;

            for (int i = 0; i < ChildNodes.Count; i++)
            {
                ChildNodes[i].ApplyLevel();
            }
        }

        /// <summary>
        /// Kalkuliert die angezeigten Kosten neu ohne die Herkunft der Kosten zu beachten.
        /// </summary>
        public void CalcCosts(bool updateParent)
        {
            decimal value = data.Costs;
            // Without AutoCalc 1, or with an AutoCalcCostType of 0, the stored costs are kept and
            // SetCosts below finds no difference.
            if (AutoCalc == (short)DefaultableBooleans.True && Controller.Project.AutoCalcCostType != 0)
            {
                value = 0;
                if (HasChilds)
                {
                    for (int i = 0; i < ChildNodes.Count; i++)
                    {
                        // The children's current Costs are summed as they are; they are not
                        // recalculated first.
                        value += ChildNodes[i].Costs;
                    }
                }
                else
                {
                    // Each assignment is charged with the whole task effort, scaled by its
                    // percentage.
                    foreach (ProjectTaskEmployeeAssigment assignment in Assignments.EmployeeAssignments)
                    {
                        decimal price = GetCostsToUse(assignment.EmployeeId, (PriceCostType)Controller.Project.AutoCalcCostType, true);
                        // Example: a rate of 80, Percent 50 and an effort of 120 minutes (2 hours)
                        // give 80 × 0.5 × 2 = 80.
                        value += price * (assignment.Percent / 100) * EffortHours;
                    }
                }
            }

            SetCosts(value, updateParent);
        }

        public void CalcBudgetIncomeSum(bool updateParent)
        {
            decimal value = data.BudgetIncom;
            // The children's sums, not their own budgets, are added, so the total covers every
            // level below.
            if (HasChilds)
            {
                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    value += ChildNodes[i].BudgetIncomeSum;
                }
            }

            SetBudgetIncomeSum(value, updateParent);
        }

        public void CalcBudgetExpenseSum(bool updateParent)
        {
            decimal value = data.BudgetCosts;
            if (HasChilds)
            {
                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    value += ChildNodes[i].BudgetExpenseSum;
                }
            }

            SetBudgetExpenseSum(value, updateParent);
        }

        /// <summary>
        /// If the date span is not a whole number in the current unit, the unit falls back to
        /// calendar days ("CD") so that the duration stays an integer. Example: 10 calendar days
        /// expressed in working weeks would give a fraction.
        /// </summary>
        public void CalcDuration(bool updateParent)
        {
            double diff = DateCalculator.DateDiff(data.StartDate, data.FinishDate, DurationUnit);
            // After the switch to "CD", the difference is computed again because DurationUnit now
            // reads the new code.
            if (diff != (int)diff)
            {
                data.DurationUnit = "CD";
                diff = DateCalculator.DateDiff(data.StartDate, data.FinishDate, DurationUnit);
            }

            int durationValue = (int)diff;

            // The finish is not derived again, since the duration was just measured from it.
            SetDuration(durationValue, updateParent, false);
        }

        /// <summary>
        /// A duration of 0 or less clears the finish date, as for milestones. With no start date,
        /// or no stored duration, nothing changes.
        /// </summary>
        public void CalcFinishDate(bool updateParent)
        {
            if (StartDate != null)
            {
                if (data.Duration != null)
                {
                    if (data.Duration.Value > 0)
                    {
                        // Duration equals the stored value here, because data.Duration has a
                        // value.
                        DateTime newFinishDate = DateCalculator.AddDuration(StartDate.Value, Duration, DurationUnit);
                        SetFinishDate(newFinishDate, updateParent, false);
                    }
                    else
                    {
                        DateTime? newFinishDate = null;
                        SetFinishDate(newFinishDate, updateParent, false);
                    }
                }
            }
        }

        /// <summary>
        /// Kalkuliert den Einzelpreis neu.
        /// </summary>
        public void CalcPrice(bool updateParent)
        {
            decimal value = data.Price;
            // Same rule as CalcCosts, but using AutoCalcPriceType.
            if (AutoCalc == (short)DefaultableBooleans.True && Controller.Project.AutoCalcPriceType != 0)
            {
                value = 0;
                if (HasChilds)
                {
                    for (int i = 0; i < ChildNodes.Count; i++)
                    {
                        value += ChildNodes[i].Price;
                    }
                }
                else
                {
                    foreach (ProjectTaskEmployeeAssigment assignment in Assignments.EmployeeAssignments)
                    {
                        decimal price = GetCostsToUse(assignment.EmployeeId, (PriceCostType)Controller.Project.AutoCalcPriceType, false);
                        // The calculation is the same as for costs, but it uses the project's
                        // price type and the non-cost branch of GetCostsToUse.
                        value += price * (assignment.Percent / 100) * EffortHours;
                    }
                }
            }

            SetPrice(value, updateParent);
        }

        /// <summary>
        /// A child can only move between parents that have the same price list. The root accepts
        /// any remaining child, and a booked task or a task linked to the child does not accept it.
        /// </summary>
        public override bool CanAddChild(ProjectTask child)
        {
            // Two parents without a price list both give null and pass this test.
            if (child.Parent != null && !object.ReferenceEquals(child.Parent.PriceList, this.PriceList))
            { // cannot remove from other price list
                return false;
            }

            if (IsRoot)
            {
                return true;
            }

            // A parent without its own list accepts children from any list.
            if (PriceListGuid != null && child.PriceListGuid != PriceListGuid)
            { // adding from different price list
                return false;
            }

            // Only bookings stored on this task itself block the child.
            if (data.BookedCount > 0)
            {
                return false;
            }

            // Only direct links in either direction block the move; a chain through other tasks is
            // not checked.
            return !HasLinkToTask(child);
        }

        public string GetBrowserInfo()
        {
            if (this.description == null)
            {
                // Loaded once from the controller and cached for both GetBrowserInfo and
                // GetNotice.
                this.description = this.Controller.GetTaskDescription(this);
            }

            return this.description.BrowserNotice;
        }

        public string GetNotice()
        {
            if (this.description == null)
            {
                this.description = this.Controller.GetTaskDescription(this);
            }

            return this.description.Notice;
        }

        public IList<PriceList> GetPriceLists()
        {
            // Keyed by Guid, so each list appears once and the result is ordered by Guid.
            SortedList<Guid, PriceList> list = new SortedList<Guid, PriceList>();
            this.GetPricePriceListsInternal(list);

            return list.Values;
        }

        public string GetShortTaskTypeDescription()
        {
            switch (TaskType)
            {
                case ProjectTaskType.Normal:
                    return "IV";
                case ProjectTaskType.Extern:
                    return "EV";
                case ProjectTaskType.Milestone:
                    return "MS";
                case ProjectTaskType.Accompanying:
                    return "BV";
                default:
                    return "Ang.";
            }
        }

        public string GetTaskTypeDescription()
        {
            switch (TaskType)
            {
                case ProjectTaskType.Normal:
                    return "Intern";
                case ProjectTaskType.Extern:
                    return "Extern";
                case ProjectTaskType.Milestone:
                    return "Meilenstein";
                case ProjectTaskType.Accompanying:
                    return "Begleitend";
                default:
                    return string.Empty;
            }
        }

        public void MoveLevelDown()
        {
            // Does nothing when the move is not allowed; the same holds for the other three move
            // methods.
            if (CanMoveLevelDown)
            {
                this.Controller.MoveTaskInsertAfter(this, this.Parent);
            }
        }

        public void MoveLevelUp()
        {
            if (CanMoveLevelUp)
            {
                ProjectTask prevous = PreviousSibling;
                this.Controller.MoveTaskInsertAsChild(this, prevous);
            }
        }

        public void PostionMoveDown()
        {
            if (CanPositionMoveDown)
            {
                this.Parent.ChildNodes.MoveItemDown(Index);
            }
        }

        public void PostionMoveUp()
        {
            if (CanPositionMoveUp)
            {
                this.Parent.ChildNodes.MoveItemUp(Index);
            }
        }

        public void RecalcActive()
        {
            // Refreshes all seven merged flags, not only Active, and only on a task with children.
            // The children themselves are not recalculated, but a change climbs to the ancestors.
            RecalcDefaultableBooleanss(true, false);
        }

        /// <summary>
        /// Order matters. The derived flags come before price and costs read AutoCalc again, and
        /// the dates are set before the duration is computed from them.
        /// </summary>
        public void RecalcAll(bool updateParent, bool recalcChilds)
        {
            RecalcEffort(updateParent, recalcChilds);
            RecalcPrice(updateParent, recalcChilds);
            RecalcCosts(updateParent, recalcChilds);
            RecalcBudgetIncomeSum(updateParent, recalcChilds);
            RecalcBudgetExpenseSum(updateParent, recalcChilds);
            RecalcDefaultableBooleanss(updateParent, recalcChilds);
            RecalcPspCode(recalcChilds);
            RecalculateStartDate(updateParent, recalcChilds);
            RecalcFinish(updateParent, recalcChilds);
            // Runs on leaves as well, measuring the duration between the current start and finish.
            CalcDuration(updateParent);
            RecalcBooked(recalcChilds);
            // Assignments are recalculated last, after effort, dates and bookings have been set.
            Assignments.Recalc(recalcChilds, updateParent);
        }

        /// <summary>
        /// The children are summed after the optional recursion, so the totals come from updated
        /// child values.
        /// </summary>
        public void RecalcBooked(bool recalcChilds)
        {
            if (ChildNodes.Count > 0)
            {
                int newCount = 0;
                int newTime = 0;

                for (int listIndex = 0; listIndex < ChildNodes.Count; listIndex++)
                {
                    if (recalcChilds)
                    {
                        ChildNodes[listIndex].RecalcBooked(true);
                    }
                    newTime += ChildNodes[listIndex].BookedTime;
                    newCount += ChildNodes[listIndex].BookedCount;
                }

                // On a summary task, these values land in the total fields.
                BookedTime = newTime;
                BookedCount = newCount;
            }
        }

        public void RecalcCosts(bool updateParent, bool recalcChilds)
        {
            // These wrappers act only on tasks with children; on a leaf they do nothing.
            if (ChildNodes.Count > 0)
            {
                RecalculateCostsFromChilds(updateParent, recalcChilds);
            }
        }

        public void RecalcBudgetIncomeSum(bool updateParent, bool recalcChilds)
        {
            if (ChildNodes.Count > 0)
            {
                RecalculateBudgetIncomeSumFromChilds(updateParent, recalcChilds);
            }
        }

        public void RecalcBudgetExpenseSum(bool updateParent, bool recalcChilds)
        {
            if (ChildNodes.Count > 0)
            {
                RecalculateBudgetExpenseSumFromChilds(updateParent, recalcChilds);
            }
        }

        public void RecalcEffort(bool updateParent, bool recalcChilds)
        {
            if (ChildNodes.Count > 0)
            {
                RecalculateEffortFromChilds(updateParent, recalcChilds);
            }
        }

        public void RecalcPrice(bool updateParent, bool recalcChilds)
        {
            if (ChildNodes.Count > 0)
            {
                RecalculatePriceFromChilds(updateParent, recalcChilds);
            }
        }

        /// <summary>
        /// Top-level tasks under the root get prefix + (start + Index), and deeper tasks get the
        /// parent code + "." + (Index + 1). Example: prefix "P", start 100 and index 2 give "P102",
        /// whose first child is "P102.1".
        /// </summary>
        public void RecalcPspCode(bool recalcChilds)
        {
            string newPspCode;

            if (Parent != null)
            {
                // Example for a deeper level: the third child of "P102" gets "P102.3".
                if (Parent.IsRoot)
                {
                    int number = Controller.Project.PspCodeStart + Index;
                    newPspCode = Controller.Project.PspCodePrefix + number.ToString();
                }
                else
                {
                    newPspCode = Parent.PspCode + "." + PspIndex.ToString();
                }
            }
            else
            {
                // A task without a parent, such as the root, gets an empty code.
                newPspCode = string.Empty;
            }

            if (data.PspCode != newPspCode)
            {
                data.PspCode = newPspCode;
                SetPropertyChanged(PropertyPspCode);

                // The children's codes contain this code, so they are renewed whenever it changes,
                // even if recalcChilds is false.
                for (int taskIndex = 0; taskIndex < ChildNodes.Count; taskIndex++)
                {
                    ChildNodes[taskIndex].RecalcPspCode(recalcChilds);
                }
            }
            else
            {
                if (recalcChilds)
                {
                    for (int taskIndex = 0; taskIndex < ChildNodes.Count; taskIndex++)
                    {
                        ChildNodes[taskIndex].RecalcPspCode(true);
                    }
                }
            }
        }

        public void RecalculateAllFromChilds(bool recalcChilds)
        {
            // The FromChilds helpers run here without the child-count checks used by RecalcAll. On
            // a task without children they set effort, price and costs to 0, every flag to 0, and
            // clear both dates. Budget sums and the final CalcDuration are not part of this
            // sequence.
            RecalculateEffortFromChilds(true, recalcChilds);
            RecalculatePriceFromChilds(true, recalcChilds);
            RecalculateCostsFromChilds(true, recalcChilds);
            RecalculateDefaultableBooleanssFromChilds(true, recalcChilds);
            RecalcPspCode(recalcChilds);
            RecalculateStartDateFromChilds(true, recalcChilds);
            RecalculateFinishDateFromChilds(true, recalcChilds);
            RecalcBooked(recalcChilds);
            Assignments.Recalc(recalcChilds, true);
        }

        public void RemoveBookedCount(bool recursive)
        {
            if (recursive)
            {
                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    ChildNodes[i].RemoveBookedCount(true);
                }
            }

            // Clears only the stored booking count, not BookedTime or a summary total, and raises
            // no event.
            data.BookedCount = 0;
        }

        public void SetActive(bool value)
        {
            // The public bool overloads write 0 or 1, push the value down to every descendant and
            // re-merge the parent's flags.
            SetActive((DefaultableBooleans)(value ? 1 : 0), true, true);
        }

        public void SetAutoCalc(bool value)
        {
            SetAutoCalc((DefaultableBooleans)(value ? 1 : 0), true, true);
        }

        public void SetDisableOverBooked(bool value)
        {
            SetDisableOverBooked((DefaultableBooleans)(value ? 1 : 0), true, true);
        }

        public void SetIsAccountableDefault(bool value)
        {
            SetIsAccountableDefault((DefaultableBooleans)(value ? 1 : 0), true, true);
        }

        public void SetEMailsInactive(bool value)
        {
            SetEmailsInactive((DefaultableBooleans)(value ? 1 : 0), true, true);
        }

        public void SetEffortEstimated(bool value)
        {
            SetEffortEstimated((DefaultableBooleans)(value ? 1 : 0), true, true);
        }

        /// <summary>
        /// Summary tasks always store 0. When updateChilds is true, the value is passed on to every
        /// descendant.
        /// </summary>
        public void SetPercentageOfCompletion(decimal value, bool updateChilds)
        {
            if ((value != data.Fgrg) || HasChilds)
            {
                data.Fgrg = HasChilds ? 0 : value;
                SetPropertyChanged(PropertyPercentageOfCompletion);

                // Example: a summary task given 60 with updateChilds true stores 0 itself and
                // passes 60 to each child.
                if (updateChilds)
                {
                    for (int i = 0; i < ChildNodes.Count; i++)
                    {
                        ChildNodes[i].SetPercentageOfCompletion(value, true);
                    }
                }
            }
        }

        public void SetStartDate(DateTime? value, bool calculateFinisDate)
        {
            // Rolls the parent's start up, then reruns CPM.
            SetStartDate(value, true, calculateFinisDate);
            Controller.CalculateCpm();
        }

        public void SetWarnOverBooked(bool value)
        {
            SetWarnOverBooked((DefaultableBooleans)(value ? 1 : 0), true, true);
        }

        public override string ToString()
        {
            return this.Name;
        }

        internal void ApplyProject()
        {
            // Moves this task and its assignments to the controller's current project id. Children
            // are not included.
            data.ProjectId = Controller.Project.Id;
            Assignments.ApplyProject();
        }

        /// <summary>
        /// Creates a copy with all settings and timeingstamps. It supports only cloning a task to another project.
        /// </summary>
        /// <param name="newController"></param>
        /// <returns></returns>
        internal ProjectTask CreateClone(ProjectTaskControllerBase newController)
        {
            ProjectTaskData newData = (ProjectTaskData)data.Clone();
            newData.ProjectId = newController.Project.Id;
            // Unlike CreateCopy, no new Guid is assigned; only the project id and the booking
            // totals are set on the cloned record.
            newData.BookedCount = 0;
            newData.BookedTime = 0;

            ProjectTask newTask = new ProjectTask(newData, newController);
            newTask.MarkAsNew();
            newTask.Tag = this.tag;
            // Children are cloned recursively with the same controller and attached with
            // AddInternal.
            newTask.Assignments.CopyFrom(Assignments);

            for (int i = 0; i < ChildNodes.Count; i++)
            {
                ProjectTask newChild = ChildNodes[i].CreateClone(newController);
                newTask.ChildNodes.AddInternal(newChild);
            }

            return newTask;
        }

        /// <summary>
        /// Creates a copy of this task with a new GUID and without assigned persons.
        /// </summary>
        internal ProjectTask CreateCopy(ProjectTaskControllerBase newController)
        {
            return CreateCopy(newController, false);
        }

        /// <summary>
        /// The copy gets a new GUID and resets the bookings, the root and hidden flags, the mail
        /// flags and both completion values, so it starts as a fresh task.
        /// </summary>
        internal ProjectTask CreateCopy(ProjectTaskControllerBase newController, bool copyDescription)
        {
            ProjectTaskData copyData = (ProjectTaskData)data.Clone();
            copyData.Guid = Guid.NewGuid();
            copyData.BookedCount = 0;
            copyData.BookedTime = 0;
            copyData.IsRoot = false;
            copyData.IsHidden = false;
            copyData.MilestoneMailSent = false;
            copyData.MissedMilestoneSent = false;
            copyData.Fgrg = 0;
            copyData.Fgrk = 0;
            ProjectTask newTask = new ProjectTask(copyData, newController);
            newTask.Tag = this.tag;
            newTask.MarkAsNew();
            newTask.Assignments.CopyFrom(Assignments);

            if (copyDescription)
            {
                // Both descriptions are fetched through their controllers, and the new task's text
                // fields are overwritten with this task's.
                ProjectTaskDescription descFrom = this.Controller.GetTaskDescription(this);
                ProjectTaskDescription descTo = newTask.Controller.GetTaskDescription(newTask);
                descTo.Notice = descFrom.Notice;
                descTo.BrowserNotice = descFrom.BrowserNotice;
            }
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                // copyDescription is passed on, so the whole subtree is copied the same way.
                ProjectTask newChild = ChildNodes[i].CreateCopy(newController, copyDescription);
                newTask.ChildNodes.AddInternal(newChild);
            }

            return newTask;
        }

        internal override void OnChildAdded(ProjectTask newChild)
        {
            // set same price list as parent
            if (PriceListGuid.HasValue)
            {
                // The price list is inherited only when this task has one; otherwise the child
                // keeps its own.
                newChild.PriceListGuid = PriceListGuid;
            }

            // Rolls up effort, price, costs, budgets, flags, dates and bookings from the children
            // before the base class handles the addition.
            RecalcAll(true, false);

            base.OnChildAdded(newChild);

            // HasChilds changes only when the first child arrives.
            if (ChildNodes.Count == 1)
            {
                RaisePropertyChangedEvent("HasChilds", false);
            }
        }

        internal override void OnChildRemoved(ProjectTask newChild)
        {
            // Raises HasChilds only when the last child has gone.
            if (!HasChilds)
            {
                RaisePropertyChangedEvent("HasChilds", false);
            }
        }

        internal void SetGuid(Guid newGuid)
        {
            // Changes the identity key without a property event; the entity is only marked as
            // changed.
            data.Guid = newGuid;
            MarkAsChanged();
        }

        internal void SetParentGuid(Guid? newGuid)
        {
            data.ParentGuid = newGuid;
            MarkAsChanged();
        }

        protected internal void AcceptChanges(bool withChilds)
        {
            // Commits this task and its assignments, and with withChilds the whole subtree.
            AcceptChanges();
            Assignments.AcceptChanges();
            if (withChilds)
            {
                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    ChildNodes[i].AcceptChanges(true);
                }
            }
        }

        protected internal override void OnIndexChanged()
        {
            // The code of this task is renumbered from its new index, which renumbers its children
            // only if its own code changes. Then the controller is told about the move.
            RecalcPspCode(false);
            Controller.OnTaskMoved(this);
        }

        /// <summary>
        /// The links are already removed in OnBeforeRemove, and CPM is recalculated before the
        /// parent totals and PSP codes are rebuilt.
        /// </summary>
        protected internal override void OnRemove()
        {
            // Calculate critical path
            Controller.OnTaskRemoved(this);
            Controller.CalculateCpm();

            if (Parent == null)
            {
                return;
            }

            // RecalcActive re-merges all seven flags of the parent.
            Parent.RecalcActive();

            // The removed task's effort, price and costs are subtracted as differences rather than
            // summed again, and the parent's dates are re-derived.
            if (Parent.ChildNodes.Count > 0)
            {
                Parent.RecalcEffort(-Effort);
                Parent.RecalcPrice(-Price);
                Parent.RecalcCosts(-Costs);
                Parent.RecalculateStartDate(true, false);
                Parent.RecalcFinish(true, false);
            }

            // recalcChilds true renumbers the parent's whole subtree, so each remaining child gets
            // a code from its current index.
            Parent.RecalcPspCode(true);
            Parent.Assignments.RecalcEmployeeAssigments(true, false);
            Parent.Assignments.RecalcActivityTypeAssignments(false);
            Parent.Assignments.RecalculateActivityTypeEmployeeAssignments();
        }

        protected internal void RecalcDefaultableBooleanss(bool updateParent, bool recalcChilds)
        {
            // Leaves have nothing to merge and keep their own flags.
            if (ChildNodes.Count > 0)
            {
                RecalculateDefaultableBooleanssFromChilds(updateParent, recalcChilds);
            }
        }

        /// <summary>
        /// Derives each three-state flag of a summary task from its children. All the flags are
        /// written with updateChilds false so that the derived value is not pushed back down onto
        /// the children.
        /// </summary>
        protected internal void RecalculateDefaultableBooleanssFromChilds(bool updateParent, bool recalcChilds)
        {
            int autoCalc = 0;
            int active = 0;
            int effortEstimated = 0;
            int eMail = 0;
            int warnOver = 0;
            int disableOver = 0;
            int accountableDefault = 0;

            for (int listIndex = 0; listIndex < ChildNodes.Count; listIndex++)
            {
                if (recalcChilds)
                {
                    ChildNodes[listIndex].RecalcDefaultableBooleanss(false, true);
                }

                // Each child's flag value v sets bit (1 << v), so the mask records which values
                // occur among the children. Example: children with 0 and 0 give mask 1, children
                // with 1 and 1 give mask 2, and children with 0 and 1 give mask 3.
                autoCalc |= 1 << ChildNodes[listIndex].AutoCalc;

                active |= 1 << (int)ChildNodes[listIndex].Active;

                effortEstimated |= 1 << (int)ChildNodes[listIndex].EffortEstimated;

                eMail |= 1 << (int)ChildNodes[listIndex].EMailsInactive;

                warnOver |= 1 << (int)ChildNodes[listIndex].WarnOverBooked;

                disableOver |= 1 << (int)ChildNodes[listIndex].DisableOverBooked;

                accountableDefault |= 1 << (int)ChildNodes[listIndex].IsAccountableDefault;
            }

            // A mask above 2 means the children disagree or at least one of them holds 2, and the
            // summary then gets 2. Otherwise the shift maps mask 1 to 0 and mask 2 to 1. With no
            // children the mask stays 0 and the result is 0.
            DefaultableBooleans setAutoCalc = (DefaultableBooleans)(autoCalc > 2 ? 2 : autoCalc >> 1);
            DefaultableBooleans setActive = (DefaultableBooleans)(active > 2 ? 2 : active >> 1);
            DefaultableBooleans setEffortEstimated = (DefaultableBooleans)(effortEstimated > 2 ? 2 : effortEstimated >> 1);
            DefaultableBooleans setEMail = (DefaultableBooleans)(eMail > 2 ? 2 : eMail >> 1);
            DefaultableBooleans setWarnOver = (DefaultableBooleans)(warnOver > 2 ? 2 : warnOver >> 1);
            DefaultableBooleans setDisableOver = (DefaultableBooleans)(disableOver > 2 ? 2 : disableOver >> 1);
            DefaultableBooleans setAccountableDefault = (DefaultableBooleans)(accountableDefault > 2 ? 2 : accountableDefault >> 1);

            // Each setter changes only a differing value. With updateParent true, a change climbs
            // further through the ancestors' RecalcDefaultableBooleanss, and SetAutoCalc also
            // recalculates price and costs.
            SetAutoCalc(setAutoCalc, updateParent, false);
            SetActive(setActive, updateParent, false);
            SetEffortEstimated(setEffortEstimated, updateParent, false);
            SetEmailsInactive(setEMail, updateParent, false);
            SetWarnOverBooked(setWarnOver, updateParent, false);
            SetDisableOverBooked(setDisableOver, updateParent, false);
            SetIsAccountableDefault(setAccountableDefault, updateParent, false);
        }

        protected override bool OnBeforeRemove()
        {
            // Links of this task and of every descendant are removed before it leaves the tree;
            // removal itself is always allowed.
            RemoveAllLinks(true);

            return true;
        }

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">Name of the property that changed.</param>
        public override void RaisePropertyChangedEvent(string propertyName)
        {
            base.RaisePropertyChangedEvent(propertyName);

            // Controller is null until Initialize has run, so events raised before that reach only
            // the base class.
            if (Controller != null)
            {
                Controller.OnTaskChanged(this, propertyName, true);
            }
        }

        /// <summary>
        /// changed is passed to the controller together with the notification.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName, bool changed)
        {
            base.RaisePropertyChangedEvent(propertyName);

            if (Controller != null)
            {
                Controller.OnTaskChanged(this, propertyName, changed);
            }
        }

        protected void RecalcCosts(decimal diff)
        {
            // Called by a child with its cost difference, which SetCosts with updateParent true
            // passes on. Example: a child rising by 50 lifts this task from 200 to 250 and sends
            // 50 further up.
            SetCosts(data.Costs + diff, true);
        }

        protected void RecalcEffort(decimal diff)
        {
            // Like RecalcCosts, but the ancestor's SetEffort also redistributes its assignment
            // efforts and recalculates its price and costs.
            SetEffort(data.Effort + diff, true);
        }

        /// <summary>
        /// The argument order of RecalculateFinishDateFromChilds is swapped (recalcChilds,
        /// updateParent) compared with the other helpers.
        /// </summary>
        protected void RecalcFinish(bool updateParent, bool recalcChilds)
        {
            if (ChildNodes.Count > 0)
            {
                RecalculateFinishDateFromChilds(recalcChilds, updateParent);
            }
        }

        protected void RecalcPrice(decimal diff)
        {
            SetPrice(data.Price + diff, true);
        }

        protected void RecalculateDuration(int diff)
        {
            // Example: a duration of 5 and a diff of -2 give 3. The finish date is not re-derived.
            SetDuration(Duration + diff, true, false);
        }

        protected void RecalculateStartDate(bool updateParent, bool recalcChilds)
        {
            if (ChildNodes.Count > 0)
            {
                RecalculateStartDateFromChilds(updateParent, recalcChilds);
            }
        }

        protected void SetActive(DefaultableBooleans value, bool updateParent, bool updateChilds)
        {
            // The value goes down with updateParent false, so the children do not each re-merge
            // this task; the parent is re-merged once below.
            if (value != (DefaultableBooleans)data.Active)
            {
                data.Active = (short)value;
                this.SetPropertyChanged("Active");

                if (updateChilds)
                {
                    for (int i = 0; i < ChildNodes.Count; i++)
                    {
                        ChildNodes[i].SetActive(value, false, true);
                    }
                }

                if (updateParent && Parent != null)
                {
                    Parent.RecalcActive();
                }
            }
        }

        protected void SetAutoCalc(DefaultableBooleans value, bool updateParent, bool updateChilds)
        {
            if (value != (DefaultableBooleans)data.AutoCalc)
            {
                data.AutoCalc = (byte)value;
                this.SetPropertyChanged("AutoCalc");

                if (updateChilds)
                {
                    for (int i = 0; i < ChildNodes.Count; i++)
                    {
                        ChildNodes[i].SetAutoCalc(value, false, true);
                    }
                }

                if (updateParent && Parent != null)
                {
                    // updateChilds doubles as recalcChilds, so after a push down the parent's
                    // merge also recurses into its children's subtrees.
                    Parent.RecalcDefaultableBooleanss(true, updateChilds);
                }

                // Price and costs depend on AutoCalc, so both are recalculated with the new flag
                // and their differences move up.
                CalcPrice(true);
                CalcCosts(true);
            }
        }

        protected void SetBudgetIncomeSum(decimal income, bool updateParent)
        {
            if (income != data.BudgetIncomSum)
            {
                data.BudgetIncomSum = income;
                SetPropertyChanged(PropertybBudgetIncomSum);

                if (Parent != null & updateParent)
                {
                    // The parent rebuilds its sum from all of its children instead of taking a
                    // difference. Example: own income of 10 with children's sums of 20 and 30
                    // gives 60.
                    Parent.CalcBudgetIncomeSum(true);
                }
            }
        }

        protected void SetBudgetExpenseSum(decimal expense, bool updateParent)
        {
            if (expense != data.BudgetCostsSum)
            {
                data.BudgetCostsSum = expense;
                SetPropertyChanged(PropertybBudgetCostsSum);

                if (Parent != null & updateParent)
                {
                    Parent.CalcBudgetExpenseSum(true);
                }
            }
        }

        /// <summary>
        /// Only the difference is passed up, so each ancestor adds it to its own costs instead of
        /// summing all of its children again. Example: a child going from 100 to 150 raises each
        /// ancestor by 50.
        /// </summary>
        protected void SetCosts(decimal value, bool updateParent)
        {
            if (value != data.Costs)
            {
                decimal diff = value - data.Costs;
                data.Costs = value;
                SetPropertyChanged(PropertyCosts);

                if (Parent != null & updateParent)
                {
                    Parent.RecalcCosts(diff);
                }
            }
        }

        protected void SetIsAccountableDefault(DefaultableBooleans value, bool updateParent, bool updateChilds)
        {
            if (value != (DefaultableBooleans)data.IsAccountableDefault)
            {
                data.IsAccountableDefault = (byte)value;
                SetPropertyChanged(PropertyIsAccountableDefault);

                if (updateChilds)
                {
                    for (int i = 0; i < ChildNodes.Count; i++)
                    {
                        ChildNodes[i].SetIsAccountableDefault(value, false, true);
                    }
                }

                if (updateParent && Parent != null)
                {
                    Parent.RecalcDefaultableBooleanss(true, updateChilds);
                }
            }
        }

        protected void SetDisableOverBooked(DefaultableBooleans value, bool updateParent, bool updateChilds)
        {
            if (value != (DefaultableBooleans)data.DisableOverBooked)
            {
                data.DisableOverBooked = (byte)value;
                this.SetPropertyChanged("DisableOverBooked");

                if (updateChilds)
                {
                    for (int i = 0; i < ChildNodes.Count; i++)
                    {
                        ChildNodes[i].SetDisableOverBooked(value, false, true);
                    }
                }

                if (updateParent && Parent != null)
                {
                    Parent.RecalcDefaultableBooleanss(true, updateChilds);
                }
            }
        }

        protected void SetDuration(int value, bool updateParent, bool updateFinishDate)
        {
            // The comparison reads the Duration getter, which may first store a duration derived
            // from the dates.
            if (value != Duration)
            {
                data.Duration = value;
                this.SetPropertyChanged("Duration");

                if (updateFinishDate)
                {
                    // The finish is derived with updateParent false, so the parent's finish is not
                    // rolled up from here.
                    CalcFinishDate(false);
                }
            }
        }

        /// <summary>
        /// Changing the effort also redistributes it to the employee assignments and then
        /// recalculates price and costs, because both depend on EffortHours.
        /// </summary>
        protected void SetEffort(decimal value, bool updateParent)
        {
            if (value != data.Effort)
            {
                decimal diff = value - data.Effort;
                data.Effort = value;
                SetPropertyChanged(PropertyEffort);

                // CalcPrice and CalcCosts below read the new value through EffortHours.
                Assignments.RecalcEmployeesEffort();

                if (Parent != null & updateParent)
                {
                    Parent.RecalcEffort(diff);
                }

                // On an ancestor reached through RecalcEffort, these sum the children's current
                // price and costs when auto calculation applies.
                CalcPrice(updateParent);
                CalcCosts(updateParent);
            }
        }

        protected void SetEffortEstimated(DefaultableBooleans value, bool updateParent, bool updateChilds)
        {
            if (value != (DefaultableBooleans)data.EffortEstimated)
            {
                data.EffortEstimated = (byte)value;
                this.SetPropertyChanged("EffortEstimated");

                if (updateChilds)
                {
                    for (int i = 0; i < ChildNodes.Count; i++)
                    {
                        ChildNodes[i].SetEffortEstimated(value, false, true);
                    }
                }

                if (updateParent && Parent != null)
                {
                    Parent.RecalcDefaultableBooleanss(true, updateChilds);
                }
            }
        }

        protected void SetEmailsInactive(DefaultableBooleans value, bool updateParent, bool updateChilds)
        {
            if (value != (DefaultableBooleans)data.EMailsInactive)
            {
                data.EMailsInactive = (byte)value;
                this.SetPropertyChanged("EMailsInactive");

                if (updateChilds)
                {
                    for (int i = 0; i < ChildNodes.Count; i++)
                    {
                        ChildNodes[i].SetEmailsInactive(value, false, true);
                    }
                }

                if (updateParent && Parent != null)
                {
                    Parent.RecalcDefaultableBooleanss(true, updateChilds);
                }
            }
        }

        /// <summary>
        /// A finish earlier than the start is clamped to the start, so the finish is never before
        /// the start.
        /// </summary>
        protected void SetFinishDate(DateTime? value, bool updateParent, bool updateDuration)
        {
            if (value == data.FinishDate)
            {
                return;
            }

            // Example: with a start on the 10th, a finish set to the 8th is stored as the 10th. A
            // null value compares false here and is stored as null.
            if (data.StartDate != null && value < data.StartDate.Value)
            {
                data.FinishDate = data.StartDate;
            }
            else
            {
                data.FinishDate = value;
            }

            this.SetPropertyChanged(PropertyFinishDate);

            if (Parent != null & updateParent)
            {
                // The parent re-derives its finish from its children without recursing into them.
                Parent.RecalcFinish(true, false);
            }

            // Recalculating the duration here would loop back into CalcFinishDate, which is why
            // callers that derive the finish pass updateDuration false.
            if (updateDuration)
            {
                CalcDuration(false);
            }
        }

        protected void SetPrice(decimal value, bool updateParent)
        {
            // Mirrors SetCosts: only the difference is passed to the parent.
            if (value != data.Price)
            {
                decimal diff = value - data.Price;
                data.Price = value;
                SetPropertyChanged(PropertyPrice);

                if (Parent != null & updateParent)
                {
                    Parent.RecalcPrice(diff);
                }
            }
        }

        /// <summary>
        /// The parent's start is updated before the finish is derived, so the summary span follows
        /// the child.
        /// </summary>
        protected void SetStartDate(DateTime? value, bool updateParent, bool updateFinishDate)
        {
            DateTime? oldDate = StartDate;

            if (value == data.StartDate)
            {
                return;
            }

            data.StartDate = value;
            SetPropertyChanged("StartDate");

            if (Parent != null & updateParent)
            {
                // The parent rolls its start up before this task's finish or duration changes.
                Parent.RecalculateStartDate(true, false);
            }

            if (updateFinishDate)
            {
                CalcFinishDate(updateParent);
            }
            else
            {
                // Without finish derivation, the duration is measured to the unchanged finish.
                // Example: with calendar days, a span from the 1st to the 10th becomes 7 days when
                // the start moves to the 3rd.
                CalcDuration(false);
            }

            // A new, non-null start re-arms the missed-milestone notice.
            if (StartDate != null && StartDate != oldDate)
            {
                MissedMilestoneSent = false;
            }
        }

        protected void SetWarnOverBooked(DefaultableBooleans value, bool updateParent, bool updateChilds)
        {
            if (value != (DefaultableBooleans)data.WarnOverBooked)
            {
                data.WarnOverBooked = (byte)value;
                this.SetPropertyChanged("WarnOverBooked");

                if (updateChilds)
                {
                    for (int i = 0; i < ChildNodes.Count; i++)
                    {
                        ChildNodes[i].SetWarnOverBooked(value, false, true);
                    }
                }

                if (updateParent && Parent != null)
                {
                    Parent.RecalcDefaultableBooleanss(true, updateChilds);
                }
            }
        }

        /// <summary>
        /// Collects distinct price lists keyed by GUID. The search stops at a task that has its own
        /// list, so descendants of that task are not visited.
        /// </summary>
        private void GetPricePriceListsInternal(SortedList<Guid, PriceList> list)
        {
            PriceList priceList = PriceList;
            if (priceList != null)
            {
                if (!list.ContainsKey(priceList.PriceListGuid))
                {
                    list.Add(priceList.PriceListGuid, priceList);
                }
            }
            else
            {
                for (int child = 0; child < ChildNodes.Count; child++)
                {
                    ChildNodes[child].GetPricePriceListsInternal(list);
                }
            }
        }

        private void Initialize(ProjectTaskData projectTaskData, ProjectTaskControllerBase projectTaskController)
        {
            this.Controller = projectTaskController;
            this.data = projectTaskData;
            // Assignments is created last, after the controller and data are in place.
            this.Assignments = new ProjectTaskAssignments(this);
        }

        private void RecalculateCostsFromChilds(bool updateParent, bool recalcChilds)
        {
            decimal costs = 0;

            for (int listIndex = 0; listIndex < ChildNodes.Count; listIndex++)
            {
                if (recalcChilds)
                {
                    // With recalcChilds, the child's subtree is summed first. CalcCosts(false)
                    // then refreshes the child's own costs without sending a difference upward,
                    // because this method sets the total itself.
                    ChildNodes[listIndex].RecalcCosts(false, true);
                }

                ChildNodes[listIndex].CalcCosts(false);
                costs += ChildNodes[listIndex].Costs;
            }
            // SetCosts passes only the difference between the new and old totals to the parent.
            SetCosts(costs, updateParent);
        }

        private void RecalculateBudgetIncomeSumFromChilds(bool updateParent, bool recalcChilds)
        {
            // Unlike costs, price and effort, this sum starts from this task's own budget income.
            decimal income = data.BudgetIncom;

            for (int listIndex = 0; listIndex < ChildNodes.Count; listIndex++)
            {
                if (recalcChilds)
                {
                    ChildNodes[listIndex].RecalcBudgetIncomeSum(false, true);
                }

                ChildNodes[listIndex].CalcBudgetIncomeSum(false);
                income += ChildNodes[listIndex].BudgetIncomeSum;
            }
            SetBudgetIncomeSum(income, updateParent);
        }

        private void RecalculateBudgetExpenseSumFromChilds(bool updateParent, bool recalcChilds)
        {
            decimal expense = data.BudgetCosts;

            for (int listIndex = 0; listIndex < ChildNodes.Count; listIndex++)
            {
                if (recalcChilds)
                {
                    ChildNodes[listIndex].RecalcBudgetExpenseSum(false, true);
                }

                ChildNodes[listIndex].CalcBudgetExpenseSum(false);
                expense += ChildNodes[listIndex].BudgetExpenseSum;
            }

            SetBudgetExpenseSum(expense, updateParent);
        }

        private void RecalculateEffortFromChilds(bool updateParent, bool recalcChilds)
        {
            decimal effort = 0;

            for (int listIndex = 0; listIndex < ChildNodes.Count; listIndex++)
            {
                if (recalcChilds)
                {
                    ChildNodes[listIndex].RecalcEffort(false, true);
                }
                effort += ChildNodes[listIndex].Effort;
            }

            // SetEffort on this summary task then redistributes its assignments and recalculates
            // its price and costs.
            SetEffort(effort, updateParent);
        }

        /// <summary>
        /// Accompanying children are skipped. The MinValue sentinel turns into a null finish when
        /// no child has a date.
        /// </summary>
        private void RecalculateFinishDateFromChilds(bool recalcChilds, bool updateParent)
        {
            DateTime newDate = DateTime.MinValue;

            for (int listIndex = 0; listIndex < ChildNodes.Count; listIndex++)
            {
                ProjectTask projectTask = ChildNodes[listIndex];
                if (recalcChilds)
                {
                    projectTask.RecalcFinish(false, true);
                }

                // Example: children finishing on the 5th and the 9th, plus an accompanying child
                // finishing on the 20th, give the 9th.
                if (projectTask.TaskType != ProjectTaskType.Accompanying)
                {
                    if (projectTask.FinishDateResolved != null)
                    {
                        if (projectTask.FinishDateResolved > newDate)
                        {
                            newDate = projectTask.FinishDateResolved.Value;
                        }
                    }
                }

            }

            DateTime? setNewDate;
            if (newDate == DateTime.MinValue)
            {
                setNewDate = null;
            }
            else
            {
                setNewDate = newDate;
            }

            // updateDuration true measures the summary's duration from the new span.
            SetFinishDate(setNewDate, updateParent, true);
        }

        private void RecalculatePriceFromChilds(bool updateParent, bool recalcChilds)
        {
            decimal price = 0;

            for (int listIndex = 0; listIndex < ChildNodes.Count; listIndex++)
            {
                if (recalcChilds)
                {
                    ChildNodes[listIndex].RecalcPrice(false, true);
                }

                // Same steps as the cost roll-up, using CalcPrice and SetPrice.
                ChildNodes[listIndex].CalcPrice(false);
                price += ChildNodes[listIndex].Price;
            }
            SetPrice(price, updateParent);
        }

        /// <summary>
        /// Accompanying children are skipped. The MaxValue sentinel turns into a null start when no
        /// child has a start.
        /// </summary>
        private void RecalculateStartDateFromChilds(bool updateParent, bool recalcChilds)
        {
            DateTime newDate = DateTime.MaxValue;

            for (int listIndex = 0; listIndex < ChildNodes.Count; listIndex++)
            {
                ProjectTask projectTask = ChildNodes[listIndex];

                if (recalcChilds)
                {
                    projectTask.RecalculateStartDate(false, true);
                }

                if (projectTask.TaskType != ProjectTaskType.Accompanying)
                {
                    if (projectTask.StartDate != null)
                    {
                        if (projectTask.StartDate < newDate)
                        {
                            newDate = projectTask.StartDate.Value;
                        }
                    }
                }
            }

            DateTime? setNewDate = newDate == DateTime.MaxValue ? null : (DateTime?)newDate;
            // Example: children starting on the 3rd and the 7th give the 3rd. updateFinishDate
            // false keeps the finish and re-measures the duration.
            SetStartDate(setNewDate, updateParent, false);
        }

        /// <summary>
        /// StopRecalculation suppresses recalculation while the links are removed one by one. The
        /// finally block resets it even if a removal throws.
        /// </summary>
        private void RemoveAllLinks(bool includeChilden)
        {
            Controller.StopRecalculation = true;
            try
            {
                IList<ProjectTaskLink> links = Controller.LinkController.GetSuccessorsByProjectTask(Guid);
                Controller.LinkController.RemoveLinkList(links);

                links = Controller.LinkController.GetPredecessorsByProjectTask(Guid);
                Controller.LinkController.RemoveLinkList(links);

                if (includeChilden)
                {
                    for (int child = 0; child < ChildNodes.Count; child++)
                    {
                        ChildNodes[child].RemoveAllLinks(true);
                    }
                }
            }
            finally
            {
                Controller.StopRecalculation = false;
            }
        }

        /// <summary>
        /// An existing constraint date is kept. Start constraints default to the start date, finish
        /// constraints to the finish date and then to the start date, and both fall back to
        /// DateTime.Now. Any other type clears the date.
        /// </summary>
        private void SetDefaultContraintDate(ConstraintType constraintType)
        {
            switch (constraintType)
            {
                case ConstraintType.StartNotEalierThan:
                case ConstraintType.StartNotLaterThan:
                case ConstraintType.MustStartOn:
                    if (this.ConstraintDate == null)
                    {
                        data.ConstraintDate = this.StartDate == null ? DateTime.Now : this.StartDate.Value;
                    }
                    break;
                case ConstraintType.FinishNotEalierThan:
                case ConstraintType.FinishNotLaterThan:
                case ConstraintType.MustFinishOn:
                    if (this.ConstraintDate != null)
                    {
                        break;
                    }
                    else if (FinishDate.HasValue)
                    {
                        this.data.ConstraintDate = FinishDate.Value;
                    }
                    else
                    {
                        this.data.ConstraintDate = this.StartDate == null ? DateTime.Now : this.StartDate.Value;
                    }
                    break;
                default:
                    // Any type without a date case, such as None or AsSoonAsPossible, clears the
                    // stored date.
                    data.ConstraintDate = null;
                    break;
            }
        }

        /// <summary>
        /// necessary for output in circle chart
        /// </summary>
        public string SpecialName
        {
            get
            {
                return this.InternalData.Name + "   ";
            }
        }

        /// <summary>
        /// necessary for the color for the level
        /// </summary>
        public int LevelValue
        {
            get
            {
                return this.InternalData.Level;
            }
        }

        public int ProbabilityValue
        {
            get
            {
                return this.InternalData.Probability;
            }
        }

        public int PriorityValue
        {
            get
            {
                return this.InternalData.Priority;
            }
        }

        public string DurationUnitValue
        {
            get
            {
                return DurationFormatConverter.GetDurationUnitDescription(DurationUnit);
            }
        }


        public bool ActiveValue
        {
            get
            {
                // Default counts as active here; any other value, such as False, gives false.
                return Active == DefaultableBooleans.True || Active == DefaultableBooleans.Default;
            }
        }

        public decimal? Fgrg
        {
            get { return this.InternalData.Fgrg; }
        }

        public decimal? Fgrk
        {
            get { return this.InternalData.Fgrk; }
        }

        public int ConstraintValue
        {
            get { return (int)Constraint; }
        } 

        public string TaskTypeString
        {
            get 
            {
                // Checks the IsAccompanying flag itself after Milestone and Extern, in the same
                // order that TaskType uses.
                if (TaskType == ProjectTaskType.Milestone)
                    return "Meilenstein";
                else if (TaskType == ProjectTaskType.Extern)
                    return "Extern";
                else if (IsAccompanying)
                    return "Begleitend";
                else
                    return "Normal"; 
            }
        }

        public decimal BookedPercentValue
        {
            get
            {
                // Unlike BookedPercent, this is a decimal result and gives 100 when there is no
                // effort.
                if (Effort > 0)
                    return ((decimal)BookedTime / Effort) * 100;
                else
                    return 100;
            }
        }

        public string Image
        {
            get
            {
                string projecttaskImage;
                // The image name is chosen by ProjectTaskResourceNameHelper from this task.
                projecttaskImage = ProjectTaskResourceNameHelper.GetProjectTaskImageName(this);
                return projecttaskImage;
            }
        }

        /// <summary>
        /// The revision stamps start at -1 so that the first pass is never skipped. Matching the
        /// current revision means this node was already visited in the pass, which stops repeated
        /// work and endless recursion through links and parents.
        /// </summary>
        private int cpmRevisionFinish = -1 ;

        /// <summary>
        /// Stamp for GetEarliestStartDateFromPredecessors, whose result is kept in
        /// earliestStartByPredecessors.
        /// </summary>
        private int cpmRevisionPredecessors = -1;

        /// <summary>
        /// Stamp for CalculateForward(DateTime, bool, int), used for leaves and summary tasks
        /// alike.
        /// </summary>
        private int cpmRevisionStart = -1;

        /// <summary>
        /// Stamp for CalculateIsCritical; a task met again in the same pass returns its current
        /// IsCritical value.
        /// </summary>
        private int cpmSlackRevision = -1;

        #region private Methods

        /// <summary>
        /// Leaf tasks take their start from the constraint. A summary task recomputes its own span
        /// from its children afterwards, and then its accompanying children are stretched over that
        /// span.
        /// </summary>
        public void ApplyEarliestValues(bool updateChilds, ref int revision)
        {
            if (!HasChilds)
            {
                // Accompanying leaves are left alone here, because ApplyEarliestValues on their
                // parent sets their dates.
                if (TaskType == ProjectTaskType.Accompanying)
                    return;
                switch (Constraint)
                {
                    case ConstraintType.None:
                        // With no constraint, only the conflict flag is updated. A task that has
                        // no start date counts as not conflicting.
                        HasConflict = earliestStartByPredecessors > (StartDate.HasValue ? StartDate.Value : earliestStartByPredecessors);
                        break;
                    case ConstraintType.AsLateAsPossible:
                        // As-late-as-possible tasks are placed from the successors even in this
                        // earliest pass.
                        ApplyLatestDate();
                        break;
                    default:
                        // Any other constraint moves the start toward what the predecessors allow,
                        // kept between the earliest and latest start.
                        ApplyEarlistDate();
                        break;
                }
                return;
            }

            if (updateChilds)
            {
                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    // Children are placed first, so the work runs bottom up.
                    ChildNodes[i].ApplyEarliestValues(true, ref revision);
                }
            }

            // updateParent is false because each ancestor rebuilds its own span after its children
            // return.
            RecalculateStartDateFromChilds(false, false);

            RecalculateFinishDateFromChilds(false, false);

            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes[i].TaskType == ProjectTaskType.Accompanying)
                {
                    // Accompanying children take the summary's new span, and the finish call with
                    // updateDuration true re-measures their duration.
                    ChildNodes[i].SetStartDate(StartDate, false, false);
                    ChildNodes[i].SetFinishDate(FinishDate, false, true);
                }
            }
        }

        public void ApplyLatestValues(bool updateChilds, ref int revision)
        {
            if (!HasChilds)
            {
                // Unlike ApplyEarliestValues, accompanying leaves are not skipped and no
                // accompanying children are stretched afterwards.
                switch (Constraint)
                {
                    case ConstraintType.None:
                        // A task without a start is not in conflict here; one whose start lies
                        // before the predecessors' bound is.
                        HasConflict = StartDate.HasValue && earliestStartByPredecessors > StartDate.Value;
                        break;
                    case ConstraintType.AsSoonAsPossible:
                        // As-soon-as-possible tasks keep the earliest placement; every other
                        // constraint is placed from the successors.
                        ApplyEarlistDate();
                        break;
                    default:
                        ApplyLatestDate();
                        break;
                }
                return;
            }

            if (updateChilds)
            {
                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    ChildNodes[i].ApplyLatestValues(true, ref revision);
                }
            }

            RecalculateStartDateFromChilds(false, false);

            RecalculateFinishDateFromChilds(false, false);
        }

        /// <summary>
        /// Backward pass for a summary task. Its latest start and latest finish are the minimum and
        /// maximum over its children that are not accompanying.
        /// </summary>
        public void CalculateBackward(DateTime maxDate, bool updateChildren, int revision)
        {
            if (cpmRevisionFinish == revision)
            {
                return;
            }

            // The stamp is set before any recursion, so a cycle through links or parents returns
            // at once.
            cpmRevisionFinish = revision;

            if (!HasChilds)
            {
                CalculateBackward(maxDate, revision);
                return;
            }

            // The summary's own bound is computed before its children, so leaf children can cap
            // their bounds by it.
            latestFinishBySucessors = GetMaxFinishDateFromSuccessor(maxDate, revision);

            if (updateChildren)
            {
                // The MaxValue and MinValue sentinels stay in place when every child is
                // accompanying or has no dates.
                DateTime minStart = DateTime.MaxValue;
                DateTime maxFinish = DateTime.MinValue;

                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    ProjectTask child = ChildNodes[i];
                    child.CalculateBackward(maxDate, true, revision);

                    if (!child.IsAccompanying)
                    {
                        // Comparisons with a null date are false, so children without latest dates
                        // are left out.
                        if (child.LatestStartDate < minStart)
                        {
                            minStart = child.LatestStartDate.Value;
                        }

                        if (child.LatestFinishDate > maxFinish)
                        {
                            maxFinish = child.LatestFinishDate.Value;
                        }
                    }
                }

                LatestStartDate = minStart;
                LatestFinishDate = maxFinish;
            }
        }

        /// <summary>
        /// A summary task is critical when its earliest and latest start are equal. Leaf tasks are
        /// judged through their links in CalculateIsCritical.
        /// </summary>
        public void CalculateCriticalPath(bool updateChilds, ref int revision, bool forward)
        {
            if (ChildNodes.Count > 0)
            {
                // Nullable equality treats two null dates as equal, so a summary without computed
                // dates counts as critical.
                IsCritical = EarliestStartDate == LatestStartDate;

                if (updateChilds)
                {
                    for (int i = 0; i < ChildNodes.Count; i++)
                    {
                        ChildNodes[i].CalculateCriticalPath(true, ref revision, forward);
                    }
                }
                return;
            }

            CalculateIsCritical(ref revision, forward);
        }

        public void CalculateForward()
        {
            // A new revision from the controller makes every stamp stale, so the pass starts
            // afresh from the project start.
            int revision = Controller.GetCpmRevision();
            CalculateForward(Controller.Project.StartDate, true, revision);
        }

        /// <summary>
        /// Forward pass for a summary task. Its earliest start and earliest finish are the minimum
        /// and maximum over its children that are not accompanying.
        /// </summary>
        public void CalculateForward(DateTime minDate, bool updateChilds, int revision)
        {
            if (cpmRevisionStart == revision)
            {
                return;
            }

            // Stamped before the work, so a task reached again through links or through its
            // children returns at once.
            cpmRevisionStart = revision;

            if (!HasChilds)
            {
                CalculateForward(minDate, revision);
                return;
            }

            // The returned date is not used here; the result stays in earliestStartByPredecessors
            // for the children's clamp.
            GetEarliestStartDateFromPredecessors(minDate, ref revision);

            if (updateChilds)
            {
                DateTime minStart = DateTime.MaxValue;
                DateTime maxFinish = DateTime.MinValue;

                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    ProjectTask child = ChildNodes[i];
                    child.CalculateForward(minDate, true, revision);

                    if (!child.IsAccompanying)
                    {
                        // A child without earliest dates is ignored, because comparisons with null
                        // are false.
                        if (child.EarliestStartDate < minStart)
                        {
                            minStart = child.EarliestStartDate.Value;
                        }

                        if (child.EarliestFinishDate > maxFinish)
                        {
                            maxFinish = child.EarliestFinishDate.Value;
                        }
                    }
                }

                EarliestStartDate = minStart;
                EarliestFinishDate = maxFinish;
            }
        }

        /// <summary>
        /// Returns null for constraints that do not bind the start from below. Finish-based
        /// constraints are turned back into a start by subtracting the duration.
        /// </summary>
        public DateTime? GetEarliestConstraintStartDate()
        {
            if (IsRoot)
            {
                // The root is bound by the project start, and constraint types without a case fall
                // back to it as well.
                return Controller.Project.StartDate;
            }

            switch (Constraint)
            {
                case ConstraintType.None:
                case ConstraintType.AsLateAsPossible:
                case ConstraintType.AsSoonAsPossible:
                case ConstraintType.StartNotLaterThan:
                case ConstraintType.FinishNotLaterThan:
                    return null;
                case ConstraintType.StartNotEalierThan:
                case ConstraintType.MustStartOn:
                    return ConstraintDate;
                case ConstraintType.FinishNotEalierThan:
                case ConstraintType.MustFinishOn:
                    // Example: finish constraint on the 20th with duration 5 in calendar days
                    // gives a start on the 15th.
                    return DateCalculator.AddDuration(ConstraintDate, -Duration, DurationUnit);
                default:
                    return Controller.Project.StartDate;
            }
        }

        /// <summary>
        /// This reads the controller's predecessor list for this task.
        /// </summary>
        public string GetSuccessorsString()
        {
            IList<ProjectTaskLink> links = Controller.GetPredecessorList(Guid);
            if (links.Count == 0)
            {
                return string.Empty;
            }

            StringBuilder builder = new StringBuilder();
            // Entries are joined with ';', each written by ProjectTaskLink.GetString; a task with
            // no links gives an empty string.
            builder.Append(links[0].GetString());
            for (int i = 1; i < links.Count; i++)
            {
                builder.Append(';');
                builder.Append(links[i].GetString());
            }

            return builder.ToString();
        }

        /// <summary>
        /// This moves the start to the date the predecessors allow, while keeping it between the
        /// earliest and the latest start. A start that would fall after the latest start is flagged
        /// as a conflict.
        /// </summary>
        private void ApplyEarlistDate()
        {
            if (IsAccompanying)
            { // accompanying tasks have same slack as his parent task
                if (Parent != null)
                {
                    EarliestStartDate = Parent.EarliestStartDate;
                    EarliestFinishDate = Parent.EarliestFinishDate;
                    SetStartDate(Parent.StartDate, false, false);
                }
                return;
            }

            // The bound is taken from the predecessors' planned dates, not their CPM results. It
            // starts from EarliestStartDate or, when that is null, from the project start.
            DateTime newStartDate = this.GetStartDateFromPredecessors(EarliestStartDate.GetValueOrDefault(Controller.Project.StartDate));

            // A null LatestStartDate makes this false, so no conflict is raised without a backward
            // result.
            if (newStartDate > LatestStartDate)
            { // it cannot be started earlier
                HasConflict = true;
                // On conflict, the task falls back to its earliest start and its finish is derived
                // again.
                SetStartDate(EarliestStartDate, false, true);
                return;
            }

            HasConflict = false;

            // A null EarliestStartDate makes this false, and the computed date is used.
            if (newStartDate < EarliestStartDate)
            { // is not plannable
                SetStartDate(EarliestStartDate, false, true);
            }
            else
            {
                SetStartDate(newStartDate, false, true);
            }
        }

        /// <summary>
        /// This moves the finish as late as the successors allow, while keeping it before
        /// LatestFinishDate. When the successors force a finish before the earliest finish, the
        /// task is flagged as a conflict and starts at its latest start.
        /// </summary>
        private void ApplyLatestDate()
        {
            if (IsAccompanying)
            { // accompanying tasks have same slack as his parent task
                if (Parent != null)
                {
                    LatestFinishDate = Parent.LatestFinishDate;
                    LatestStartDate = Parent.LatestStartDate;
                    SetFinishDate(Parent.FinishDate, false, true);
                }
                return;
            }

            // Uses the bound from the backward pass rather than walking the links again.
            DateTime newFinishDate = latestFinishBySucessors;
            if (newFinishDate < EarliestFinishDate)
            {
                HasConflict = true;
                this.SetStartDate(LatestStartDate, false, true);
                return;
            }

            if (newFinishDate > LatestFinishDate)
            { // is not plannable
                // Example: a latest finish on the 20th with a duration of 5 calendar days gives a
                // start on the 15th.
                this.SetStartDate(this.DurationSub(LatestFinishDate), false, true);
            }
            else
            {
                // Otherwise the task ends exactly at the successors' bound.
                this.SetStartDate(this.DurationSub(latestFinishBySucessors), false, true);
            }
        }

        /// <summary>
        /// Calculate the earliest start date by preceding tasks
        /// </summary>
        /// <param name="link">Link to predecessor task</param>
        /// <param name="predecessor">Predecessor task</param>
        /// <returns>Start date for this task</returns>
        private DateTime? CalcEarliestStartByPredecessor(ref ProjectTaskLink link, ref ProjectTask predecessor)
        {
            // Offsets used here: start-to-start uses lag + 1, and finish-to-start uses lag + 2
            // after a predecessor with duration, or lag + 1 after a zero-duration one.
            // Finish-to-finish subtracts this task's duration, with one extra unit taken off when
            // the predecessor has no duration.
            switch (link.ReferenceType)
            {
                case ReferenceType.StartToStart:
                    return DateCalculator.AddDuration(predecessor.EarliestStartDate, link.LagValue + 1, link.LagUnit);
                case ReferenceType.FinishToFinish:
                    if (predecessor.Duration == 0)
                    {
                        // The lag is applied in this task's DurationUnit here, not in
                        // link.LagUnit.
                        return DateCalculator.AddDuration(predecessor.EarliestFinishDate, -Duration + link.LagValue - 1, DurationUnit);
                    }
                    else
                    {
                        return DateCalculator.AddDuration(predecessor.EarliestFinishDate, -Duration + link.LagValue, DurationUnit);
                    }
                case ReferenceType.StartToFinish:
                    // This task's start is placed one duration before the predecessor's start and
                    // then shifted by the lag.
                    DateTime? substractedDate = this.DurationSub(predecessor.EarliestStartDate);
                    return DateCalculator.AddDuration(substractedDate, link.LagValue, link.LagUnit);
                default:
                    // Example: a predecessor finishing on the 10th with a lag of 0 calendar days
                    // gives the 12th when it has a duration, and the 11th when its duration is 0.
                    if (predecessor.Duration == 0)
                    {
                        return DateCalculator.AddDuration(predecessor.EarliestFinishDate, link.LagValue + 1, link.LagUnit);
                    }
                    else
                    {
                        return DateCalculator.AddDuration(predecessor.EarliestFinishDate, link.LagValue + 2, link.LagUnit);
                    }
            }
        }

        /// <summary>
        /// The successor's dates limit how late this task may finish. In the default
        /// finish-to-start case, one more day is taken off when this task has a duration.
        /// </summary>
        private DateTime? CalcFinishBySuccesor(ProjectTaskLink link, ProjectTask predecessor)
        {
            // The second argument is the linked successor, as GetMaxFinishDateFromSuccessor passes
            // it. Start-to-start and the default case read its latest start, finish-to-finish
            // reads its earliest finish, and start-to-finish reads its earliest start.
            DateTime? finish;
            switch (link.ReferenceType)
            {
                case ReferenceType.StartToStart:
                    finish = DateCalculator.AddDuration(predecessor.LatestStartDate, Duration, DurationUnit);
                    break;
                case ReferenceType.FinishToFinish:
                    finish = DateCalculator.AddDuration(predecessor.EarliestFinishDate, -Duration, DurationUnit);
                    break;
                case ReferenceType.StartToFinish:
                    finish = DateCalculator.AddDuration(predecessor.EarliestStartDate, -Duration - 1, DurationUnit);
                    break;
                default:
                    // Example: a successor whose latest start is the 20th, with a lag of 0
                    // calendar days, gives the 19th, or the 18th when this task has a duration.
                    finish = DateCalculator.AddDuration(predecessor.LatestStartDate, -link.LagValue - 1, link.LagUnit);
                    if (finish.HasValue && Duration > 0)
                    {
                        finish = finish.Value.AddDays(-1);
                    }
                    break;
            }
            return finish;
        }

        /// <summary>
        /// Calculate the earliest start date by preceding tasks
        /// </summary>
        /// <param name="link">Link to predecessor task</param>
        /// <param name="predecessor">Predecessor task</param>
        /// <returns>Start date for this task</returns>
        private DateTime? CalcStartByPredecessor(ref ProjectTaskLink link, ref ProjectTask predecessor)
        {
            // These offsets match CalcEarliestStartByPredecessor, but they use the planned
            // StartDate and FinishDateResolved of the predecessor instead of its computed earliest
            // dates.
            switch (link.ReferenceType)
            {
                case ReferenceType.StartToStart:
                    return DateCalculator.AddDuration(predecessor.StartDate, link.LagValue + 1, link.LagUnit);
                case ReferenceType.FinishToFinish:
                    if (predecessor.Duration == 0)
                    {
                        return DateCalculator.AddDuration(predecessor.FinishDateResolved, -Duration + link.LagValue - 1, DurationUnit);
                    }
                    else
                    {
                        return DateCalculator.AddDuration(predecessor.FinishDateResolved, -Duration + link.LagValue, DurationUnit);
                    }
                case ReferenceType.StartToFinish:
                    DateTime? substractedDate = this.DurationSub(predecessor.StartDate);
                    return DateCalculator.AddDuration(substractedDate, link.LagValue, link.LagUnit);
                default:
                    if (predecessor.Duration == 0)
                    {
                        return DateCalculator.AddDuration(predecessor.FinishDateResolved, link.LagValue + 1, link.LagUnit);
                    }
                    else
                    {
                        return DateCalculator.AddDuration(predecessor.FinishDateResolved, link.LagValue + 2, link.LagUnit);
                    }
            }
        }

        /// <summary>
        /// Backward pass for a leaf task, the mirror image of the forward pass. The parent is
        /// computed first, and the child's latest finish is capped by the parent's.
        /// </summary>
        private void CalculateBackward(DateTime maxDate, int revision)
        {
            if (Parent != null)
                Parent.CalculateBackward(maxDate, false, revision);
            if (TaskType == ProjectTaskType.Accompanying)
                return;
            latestFinishBySucessors = GetMaxFinishDateFromSuccessor(maxDate, revision);
            // A child may not finish later than its parent's successors allow.
            if (Parent != null && latestFinishBySucessors > Parent.latestFinishBySucessors)
            {
                latestFinishBySucessors = Parent.latestFinishBySucessors;
            }
            switch (Constraint)
            {
                default:
                    // Constraint None and any type without its own case keep the planned finish as
                    // the latest finish.
                    LatestFinishDate = FinishDateResolved;
                    LatestStartDate = GetStartFromFinish(LatestFinishDate);
                    break;
                case ConstraintType.AsLateAsPossible:
                case ConstraintType.AsSoonAsPossible:
                    LatestFinishDate = latestFinishBySucessors;
                    LatestStartDate = GetStartFromFinish(LatestFinishDate);
                    break;
                case ConstraintType.MustStartOn:
                    if (ConstraintDate.HasValue)
                    {
                        LatestStartDate = ConstraintDate.Value;
                        // With a date, the successors' bound is ignored: the start is pinned, and
                        // the finish is the start plus the duration.
                        LatestFinishDate = DurationAdd(ConstraintDate);
                    }
                    else
                    {
                        LatestFinishDate = latestFinishBySucessors;
                        LatestStartDate = GetStartFromFinish(LatestFinishDate);
                    }
                    break;
                case ConstraintType.MustFinishOn:
                    if (ConstraintDate.HasValue)
                    {
                        LatestFinishDate = ConstraintDate.Value;
                    }
                    else
                    {
                        LatestFinishDate = latestFinishBySucessors;
                    }
                    LatestStartDate = GetStartFromFinish(LatestFinishDate);
                    break;
                case ConstraintType.FinishNotEalierThan:
                    if (!ConstraintDate.HasValue)
                    {
                        LatestFinishDate = latestFinishBySucessors;
                    }
                    else
                    {
                        LatestFinishDate = ConstraintDate.Value.Max(latestFinishBySucessors);
                    }
                    LatestStartDate = GetStartFromFinish(LatestFinishDate);
                    break;
                case ConstraintType.FinishNotLaterThan:
                    if (ConstraintDate.HasValue)
                    {
                        LatestFinishDate = ConstraintDate.Value.Min(latestFinishBySucessors);
                    }
                    else
                    {
                        LatestFinishDate = latestFinishBySucessors;
                    }
                    LatestStartDate = GetStartFromFinish(LatestFinishDate);
                    break;
                case ConstraintType.StartNotEalierThan:
                    if (ConstraintDate.HasValue)
                    {
                        DateTime dateWithConstraint = DurationAdd(ConstraintDate.Value);
                        // Example: a constraint start on the 10th with 5 calendar days gives the
                        // 15th; if the successors only allow the 12th, the 15th is kept.
                        if (latestFinishBySucessors < dateWithConstraint)
                        {
                            LatestFinishDate = dateWithConstraint;
                        }
                        else
                        {
                            LatestFinishDate = latestFinishBySucessors;
                        }
                    }
                    else
                    {
                        LatestFinishDate = latestFinishBySucessors;
                    }
                    LatestStartDate = GetStartFromFinish(LatestFinishDate);
                    break;
                case ConstraintType.StartNotLaterThan:
                    if (ConstraintDate.HasValue)
                    {
                        DateTime dateWithConstraint = DurationAdd(ConstraintDate.Value);
                        LatestFinishDate = dateWithConstraint.Min(latestFinishBySucessors);
                    }
                    else
                    {
                        LatestFinishDate = latestFinishBySucessors;
                    }
                    LatestStartDate = GetStartFromFinish(LatestFinishDate);
                    break;
            }
        }

        /// <summary>
        /// Forward pass for a leaf task. The parent is computed first, with updateChilds false, so
        /// that the parent's earliestStartByPredecessors is ready for the clamp below and the
        /// parent does not recurse into its children again.
        /// </summary>
        private void CalculateForward(DateTime minDate, int revision)
        {
            if (Parent != null)
                Parent.CalculateForward(minDate, false, revision);
            if (TaskType == ProjectTaskType.Accompanying)
                return;
            
            GetEarliestStartDateFromPredecessors(minDate, ref revision);
            // A child never starts earlier than its parent's predecessors allow, so the later of
            // the two dates wins.
            if (Parent != null && Parent.earliestStartByPredecessors > earliestStartByPredecessors)
            {
                earliestStartByPredecessors = Parent.earliestStartByPredecessors;
            }
            switch (Constraint)
            {
                default:
                    // This writes the field and not the property, so no EarliestStartDate change
                    // event is raised on this branch.
                    earliestStartDate = StartDate;
                    // The planned start is kept, and only the finish is derived from it.
                    EarliestFinishDate = DateCalculator.AddDuration(EarliestStartDate, Duration, DurationUnit);
                    break;
                case ConstraintType.AsLateAsPossible:
                case ConstraintType.AsSoonAsPossible:
                    // As-soon-as-possible and as-late-as-possible tasks both start at the
                    // predecessors' bound here; the apply passes then tell them apart.
                    EarliestStartDate = earliestStartByPredecessors;
                    EarliestFinishDate = DateCalculator.AddDuration(EarliestStartDate, Duration, DurationUnit);
                    break;
                case ConstraintType.StartNotEalierThan:
                    if (ConstraintDate.HasValue)
                    {                        
                        EarliestStartDate = earliestStartByPredecessors.Max(ConstraintDate.Value);
                    }
                    else
                    {
                        EarliestStartDate = earliestStartByPredecessors;
                    }
                    EarliestFinishDate = DateCalculator.AddDuration(EarliestStartDate, Duration, DurationUnit);
                    break;
                case ConstraintType.FinishNotEalierThan:
                    {
                        
                        if (!ConstraintDate.HasValue)
                        {
                            EarliestStartDate = earliestStartByPredecessors;
                        }
                        else
                        {
                            EarliestStartDate = earliestStartByPredecessors.Max(ConstraintDate.Value);
                        }
                        EarliestFinishDate = DateCalculator.AddDuration(EarliestStartDate, Duration, DurationUnit);
                        break;
                    }
                case ConstraintType.StartNotLaterThan:
                    {
                        if (ConstraintDate == null)
                        {
                            EarliestStartDate = earliestStartByPredecessors;
                        }
                        else
                        {
                            EarliestStartDate = ConstraintDate.Value.Min(earliestStartByPredecessors);
                        }
                        // DurationAdd performs the same duration shift as the DateCalculator calls
                        // in the other cases.
                        EarliestFinishDate = DurationAdd(EarliestStartDate);
                        break;
                    }
                case ConstraintType.FinishNotLaterThan:
                    {
                        if (!ConstraintDate.HasValue)
                        {
                            EarliestStartDate = earliestStartByPredecessors;
                        }
                        else
                        {
                            DateTime dateWithConstraint = DateCalculator.AddDuration(ConstraintDate.Value, -Duration, DurationUnit);
                            EarliestStartDate = dateWithConstraint.Min(earliestStartByPredecessors);
                        }
                        EarliestFinishDate = DateCalculator.AddDuration(EarliestStartDate, Duration, DurationUnit);
                        break;
                    }
                case ConstraintType.MustStartOn:
                    if (!ConstraintDate.HasValue)
                    {
                        EarliestStartDate = earliestStartByPredecessors;
                    }
                    else
                    {
                        // A set date overrides the predecessors' bound entirely.
                        EarliestStartDate = ConstraintDate;
                    }
                    EarliestFinishDate = DateCalculator.AddDuration(EarliestStartDate, Duration, DurationUnit);
                    break;
                case ConstraintType.MustFinishOn:
                    if (!ConstraintDate.HasValue)
                    {
                        EarliestStartDate = earliestStartByPredecessors;
                        EarliestFinishDate = DateCalculator.AddDuration(EarliestStartDate, Duration, DurationUnit);
                    }
                    else
                    {
                        // Example: a finish fixed on the 20th with 5 calendar days gives an
                        // earliest start on the 15th.
                        EarliestStartDate = DateCalculator.AddDuration(ConstraintDate, -Duration, DurationUnit);
                        EarliestFinishDate = ConstraintDate;
                    }
                    break;
            }
        }

        /// <summary>
        /// The result is cached per revision, so a task that is reached through several links is
        /// evaluated once. A task is critical when it has no slack and either a critical task
        /// follows it, or, at the end of the chain, it finishes with the root task (forward) or
        /// starts with it (backward).
        /// </summary>
        private bool CalculateIsCritical(ref int revision, bool forward)
        {
            if (cpmSlackRevision == revision)
            {
                return IsCritical;
            } 
            // Stamped before following links, so a cycle returns the current IsCritical value
            // instead of recursing.
            cpmSlackRevision = revision;
            bool followerIsCritical = false;
            IList<ProjectTaskLink> links;
            if (forward)
                links = Controller.LinkController.GetSuccessorsByProjectTask(Guid);
            else
                links = Controller.LinkController.GetPredecessorsByProjectTask(Guid);
            foreach (ProjectTaskLink current in links)
            {
                // In the forward direction the successor of each link is followed; in the backward
                // direction, the predecessor.
                ProjectTask follower = Controller.GetTaskByGuid(forward ? current.SuccessorGuid : current.PredecessorGuid);

                if (follower.CalculateIsCritical(ref revision, forward))
                {
                    followerIsCritical = true;
                    // The first critical neighbour is enough to stop the search.
                    break;
                }
            }
            if (followerIsCritical)
            {
                // With a critical neighbour, only the slack matters; this path goes through the
                // property and raises its event.
                IsCritical = EarliestStartDate >= LatestStartDate;
            }
            else
            {
                if (forward)
                {
                    // This writes the field directly, so no IsCritical change event is raised on
                    // this path.
                    this.isCritical = EarliestStartDate >= LatestStartDate && FinishDateResolved == Controller.RootTask.FinishDateResolved;
                }
                else
                {
                    this.isCritical = EarliestStartDate >= LatestStartDate && StartDate == Controller.RootTask.StartDate;
                }
            }
            return isCritical;
        }

        private DateTime? DurationAdd(DateTime? date)
        {
            // These four helpers shift a date forward or back by this task's Duration in its
            // DurationUnit.
            return DateCalculator.AddDuration(date, Duration, DurationUnit);
        }

        private DateTime DurationAdd(DateTime date)
        {
            return DateCalculator.AddDuration(date, Duration, DurationUnit);
        }

        private DateTime? DurationSub(DateTime? date)
        {
            return DateCalculator.AddDuration(date, -Duration, DurationUnit);
        }

        private DateTime DurationSub(DateTime date)
        {
            return DateCalculator.AddDuration(date, -Duration, DurationUnit);
        }

        /// <summary>
        /// The result is cached per revision. The parent's result becomes the lower bound, and each
        /// predecessor is computed forward before its dates are read.
        /// </summary>
        private DateTime GetEarliestStartDateFromPredecessors(DateTime minDate, ref int revision)
        {
            if (cpmRevisionPredecessors == revision)
            { // it is already calculated, return value
                return earliestStartByPredecessors;
            }

            cpmRevisionPredecessors = revision;

            if (Parent != null)
            {
                // The parent's bound is computed first, recursively up to the root, and becomes
                // the starting minimum.
                minDate = Parent.GetEarliestStartDateFromPredecessors(minDate, ref revision);
            }

            IList<ProjectTaskLink> predecessorLinks = this.GetPredecessorLinks();
            if (predecessorLinks.Count == 0)
            {
                earliestStartByPredecessors = minDate;
                return minDate;
            }

            for (int linkIndex = 0; linkIndex < predecessorLinks.Count; linkIndex++)
            {
                ProjectTaskLink link = predecessorLinks[linkIndex];

                ProjectTask predecessor = Controller.GetTaskByGuid(link.PredecessorGuid);
                // calculate forward for this task
                predecessor.CalculateForward(minDate, true, revision);
                // Predecessors without an earliest start are skipped.
                if (predecessor.EarliestStartDate != null)
                {
                    DateTime? dateFromPredecessor = CalcEarliestStartByPredecessor(ref link, ref predecessor);
                    if (dateFromPredecessor != null && dateFromPredecessor > minDate)
                    {
                        // The latest date over all predecessors wins. Example: a minimum of the
                        // 1st with predecessors giving the 5th and the 8th yields the 8th.
                        minDate = dateFromPredecessor.Value;
                    }
                }
            }
            earliestStartByPredecessors = minDate;
            return minDate;
        }

        /// <summary>
        /// Calcualates the latest finish date by preceding tasks
        /// </summary>
        /// <returns>latest finish date for this task</returns>
        private DateTime GetMaxFinishDateFromSuccessor(DateTime maxDate, int revision)
        {
            IList<ProjectTaskLink> successorLinks = GetSuccessorLinks();
            if (successorLinks.Count == 0)
            {
                // Without successors, the given maximum is the bound. Unlike the predecessor side,
                // this result is not cached per revision.
                return maxDate;
            }
            DateTime finish = maxDate;

            for (int linkIndex = 0; linkIndex < successorLinks.Count; linkIndex++)
            {
                ProjectTaskLink link = successorLinks[linkIndex];
                ProjectTask successor = Controller.GetTaskByGuid(link.SuccessorGuid);
                // A link whose successor cannot be found is skipped.
                if (successor != null)
                {
                    successor.CalculateBackward(maxDate, true, revision);    
                    if (successor.LatestStartDate.HasValue)
                    {
                        DateTime? dateBySuccessor = CalcFinishBySuccesor(link, successor);
                        if (dateBySuccessor.HasValue)
                        {
                            if (dateBySuccessor.Value < finish)
                            {
                                // The earliest date over all successors wins. Example: a maximum
                                // of the 31st with successors giving the 20th and the 25th yields
                                // the 20th.
                                finish = dateBySuccessor.Value;
                            }
                        }
                    }
                }
            }
            return finish;
        }

        private IList<ProjectTaskLink> GetPredecessorLinks()
        {
            return Controller.GetPredecessorList(this.Guid);
        }

        /// <summary>
        /// Calculates the calculated start date by preceding tasks
        /// </summary>
        /// <returns>Start-Date for this task</returns>
        private DateTime GetStartDateFromPredecessors(DateTime minDate)
        {
            IList<ProjectTaskLink> predecessorLinks = this.GetPredecessorLinks();
            if (predecessorLinks.Count == 0)
            {
                // No CPM pass runs here; the predecessors' current planned dates are read.
                return minDate;
            }

            for (int linkIndex = 0; linkIndex < predecessorLinks.Count; linkIndex++)
            {
                ProjectTaskLink link = predecessorLinks[linkIndex];

                ProjectTask predecessor = this.Controller.GetTaskByGuid(link.PredecessorGuid);

                // Predecessors with neither a finish nor a start are skipped.
                if (predecessor.FinishDateResolved != null)
                {
                    DateTime? dateFromPredecessor = CalcStartByPredecessor(ref link, ref predecessor);
                    if (dateFromPredecessor != null && dateFromPredecessor > minDate)
                    {
                        minDate = dateFromPredecessor.Value;
                    }
                }
            }
            return minDate;
        }

        /// <summary>
        /// A zero duration makes start and finish equal, as for milestones.
        /// </summary>
        private DateTime? GetStartFromFinish(DateTime? finish)
        {
            if (Duration == 0)
                return finish;
            else
            {
                return DateCalculator.AddDuration(finish, -Duration, DurationUnit);
            }
        }

        private IList<ProjectTaskLink> GetSuccessorLinks()
        {
            return Controller.GetSuccesorList(this.Guid);
        }

        #endregion

        #region Helper functions
        /// <summary>
        /// Looks only at this task's direct successor links.
        /// </summary>
        public bool IsPredecessorOfTask(ProjectTask task)
        {
            IList<ProjectTaskLink> successors = GetSuccessorLinks();
            for (int i = 0; i < successors.Count; i++)
            {
                if (successors[i].SuccessorGuid == task.Guid)
                    return true;
            }
            return false;
        }

        public bool IsSuccessorOfTask(ProjectTask task)
        {
            // Checks the other task's successor links, so it also finds only direct links.
            IList<ProjectTaskLink> successors = task.GetSuccessorLinks();
            for (int i = 0; i < successors.Count; i++)
            {
                if (successors[i].SuccessorGuid == Guid)
                    return true;
            }
            return false;
        }

        public bool HasLinkToTask(ProjectTask task)
        {
            // Combines both direct checks; a link through a third task is not found.
            if (IsPredecessorOfTask(task))
                return true;
            return IsSuccessorOfTask(task);
        }
        #endregion
    }
}
