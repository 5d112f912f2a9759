/*
 * Wraps a ProjectTask for display, exposing its fields as read-only properties with units
 * converted, rounded and formatted. It relays the task's PropertyChanged events to its own
 * subscribers, with the task as sender. Durations stored in minutes are shown as hours or man-days
 * using the cached hours-per-day setting. The employee strings are built from the task's employee
 * assignments and the employee cache on first read and are then kept, so they do not follow later
 * changes. Finish dates are shown one day after the stored date, and SetFinishDate converts them
 * back.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Common;
using Prime.Common.Cpm;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Entities.ProjectControlling;

namespace Prime.Client.EntityProxies
{
    public class ProjectTaskProxy
    {
        #region Eventhandling

        /// <summary>
        /// Raised with the wrapped task as sender and the task's own event args, so property names
        /// are those of ProjectTask. For example, a change to the task's BookedTime does not
        /// announce BookedH.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Felder

        /// <summary>
        /// The wrapped task; it is set once in the constructor and never replaced.
        /// </summary>
        private readonly ProjectTask data;
        /// <summary>
        /// Lazily built display strings, where null means not yet built. Nothing in this class
        /// resets them to null, so each keeps its first value for the life of the proxy.
        /// </summary>
        private string employeeShortCodes;
        private string employees;
        private string employeesWithEfford;
        private string employeeShortCodesWithEfford;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Subscribing means the task holds a reference to this proxy, so the proxy lives at least
        /// as long as the task. A null task throws here when the handler is attached.
        /// </summary>
        public ProjectTaskProxy(ProjectTask data)
        {
            this.data = data;
            this.data.PropertyChanged += DataPropertyChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The task keeps several flags as numbers; here and in the other flag properties any
        /// non-zero value reads as true.
        /// </summary>
        public bool Active
        {
            get { return this.data.Active != 0; }
        }

        public bool AllowChangeFinish
        {
            get { return this.data.CanSetFinishDate; }
        }

        public bool AllowChangeStart
        {
            get { return this.data.CanSetStartDate; }
        }

        public bool AllowSetDuration
        {
            get { return this.data.CanSetDuration; }
        }

        /// <summary>
        /// Only the False member counts as off; Default and True both read as true.
        /// </summary>
        public bool AutoCalc
        {
            get { return this.data.AutoCalc != (short)DefaultableBooleans.False; }
        }

        public decimal BookedH
        {
            // BookedTime is in minutes, so 135 minutes gives 2.25 hours. Math.Round on a decimal
            // rounds a midpoint to the even digit.
            get { return Math.Round((decimal)this.data.BookedTime / 60, 2); }
        }

        public string BookedHFormatted
        {
            // "N" uses the current culture's group separator and two decimals; in en-US, 1234.5
            // becomes "1,234.50".
            get { return this.BookedH.ToString("N"); }
        }

        public decimal BookedMD
        {
            // Minutes to man-days: 960 minutes at 8 hours per day gives 2.00. A HoursPerDay of
            // zero makes the decimal division throw, and nothing here catches it.
            get { return Math.Round((decimal)this.data.BookedTime / 60 / CacheManager.Instance.PrimeSettings.HoursPerDay, 2); }
        }

        public string BookedMDFormatted
        {
            get { return this.BookedMD.ToString("N"); }
        }

        public int BookedPercent
        {
            get { return this.data.BookedPercent; }
        }

        public int BookedTime
        {
            get { return this.data.BookedTime; }
        }

        /// <summary>
        /// Returns the task's own child list of ProjectTask nodes, not proxies.
        /// </summary>
        public SortedTreeNodeList<Guid, ProjectTask> ChildNodes
        {
            get { return this.data.ChildNodes; }
        }

        public string ConstraintType
        {
            get { return ConstraintTypeConverter.ToDescription(this.data.Constraint); }
        }

        public ProjectTaskControllerBase Controller
        {
            get
            {
                return this.data.Controller;
            }
        }

        public decimal Costs
        {
            get { return this.data.Costs; }
        }

        public decimal BudgetExpense
        {
            get { return this.data.BudgetExpense; }
        }

        public decimal BudgetIncome
        {
            get { return this.data.BudgetIncome; }
        }

        public decimal BudgetExpenseSum
        {
            get { return this.data.BudgetExpenseSum; }
        }

        public decimal BudgetIncomeSum
        {
            get { return this.data.BudgetIncomeSum; }
        }

        public bool DisableOverBooked
        {
            get { return this.data.DisableOverBooked != 0; }
        }

        public int Duration
        {
            get { return this.data.Duration; }
        }

        public string DurationType
        {
            get { return DurationFormatConverter.GetDurationUnitDescription(this.data.DurationUnit); }
        }

        public bool EMailsInactive
        {
            get { return this.data.EMailsInactive != 0; }
        }

        public DateTime? EarliestFinishDate
        {
            get { return this.data.EarliestFinishDate; }
        }

        public DateTime? EarliestStartDate
        {
            get { return this.data.EarliestStartDate; }
        }

        public bool EffortEstimated
        {
            get { return this.data.EffortEstimated != 0; }
        }

        public string CostsFormatted
        {
            get { return this.Costs.ToString("N"); }
        }

        public string PriceFormatted
        {
            get { return this.Price.ToString("N"); }
        }

        public decimal EffortH
        {
            // Unlike BookedH, the task already supplies hours and man-days here, so only rounding
            // is applied.
            get { return Math.Round(this.data.EffortHours, 2); }
        }

        public string EffortHFormatted
        {
            get { return this.EffortH.ToString("N"); }
        }

        public decimal EffortMD
        {
            get { return Math.Round(this.data.EffortManDay, 2); }
        }

        public string EffortMDFormatted
        {
            get { return this.EffortMD.ToString("N"); }
        }

        /// <summary>
        /// Joins the short codes of the assigned employees in assignment order, separated by " ;"
        /// with the space before the semicolon, as in "AB ;CD". An employee without a short code
        /// shows as "??", and no assignments give an empty string.
        /// </summary>
        public string EmployeeShortCodes
        {
            get
            {
                if (this.employeeShortCodes == null)
                {
                    var sb = new StringBuilder();

                    foreach (var employeeAssigment in this.data.Assignments.EmployeeAssignments)
                    {
                        // A separator is added only once something has been written, so the first
                        // entry has none.
                        if (sb.Length > 0)
                        {
                            sb.Append(" ;");
                        }

                        var employee = CacheManager.Instance.EmployeeCache.Get(employeeAssigment.EmployeeId);
                        // A null result from the cache throws when its short code is read.
                        sb.Append(string.IsNullOrEmpty(employee.ShortCode) ? "??" : employee.ShortCode);
                    }

                    this.employeeShortCodes = sb.ToString();
                }
                return this.employeeShortCodes;
            }
        }

        /// <summary>
        /// Each entry is the short code followed by the rounded share and the effort in man-days.
        /// For example, 50 % and 960 minutes at 8 hours per day give "AB(50 %, 2)". Numbers are
        /// formatted with the current culture.
        /// </summary>
        public string EmployeeShortCodesWithEfford
        {
            get
            {
                if (this.employeeShortCodesWithEfford == null)
                {
                    var sb = new StringBuilder();

                    foreach (var employeeAssigment in this.data.Assignments.EmployeeAssignments)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(" ;");
                        }

                        var employee = CacheManager.Instance.EmployeeCache.Get(employeeAssigment.EmployeeId);
                        var employeeInfo = employee.ShortCode + $"({Math.Round(employeeAssigment.Percent, 0)} %, {Math.Round(employeeAssigment.Effort / 60 / CacheManager.Instance.PrimeSettings.HoursPerDay, 2)})";
                        // Without a short code the whole entry, share and effort included, is
                        // replaced by "??".
                        sb.Append(!string.IsNullOrEmpty(employee.ShortCode) ? employeeInfo : "??");
                    }

                    this.employeeShortCodesWithEfford = sb.ToString();
                }
                return this.employeeShortCodesWithEfford;
            }
        }

        /// <summary>
        /// Joins entries the same way as EmployeeShortCodes, but uses each employee's display name
        /// and shows "??" when the name is empty.
        /// </summary>
        public string Employees
        {
            get
            {
                if (this.employees == null)
                {
                    if (this.data.Assignments.EmployeeAssignments.Count == 0)
                    {
                        this.employees = string.Empty;
                    }

                    var sb = new StringBuilder();


                    foreach (var employeeAssigment in this.data.Assignments.EmployeeAssignments)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(" ;");
                        }

                        var employee = CacheManager.Instance.EmployeeCache.Get(employeeAssigment.EmployeeId);
                        var name = employee.GetDisplayName();
                        sb.Append(string.IsNullOrEmpty(name) ? "??" : name);
                    }

                    this.employees = sb.ToString();
                }
                return this.employees;
            }
        }

        /// <summary>
        /// Same share and effort format as EmployeeShortCodesWithEfford, but the name part is the
        /// employee object's ToString result rather than GetDisplayName or the short code.
        /// </summary>
        public string EmployeesWithEfford
        {
            get
            {
                if (this.employeesWithEfford == null)
                {
                    if (this.data.Assignments.EmployeeAssignments.Count == 0)
                    {
                        this.employees = string.Empty;
                    }

                    var sb = new StringBuilder();

                    foreach (var employeeAssigment in this.data.Assignments.EmployeeAssignments)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(" ;");
                        }

                        var employee = CacheManager.Instance.EmployeeCache.Get(employeeAssigment.EmployeeId);
                        var name = $"{employee}({Math.Round(employeeAssigment.Percent,0)} %, { Math.Round((employeeAssigment.Effort / 60 / CacheManager.Instance.PrimeSettings.HoursPerDay), 2)})";
                        sb.Append(string.IsNullOrEmpty(name) ? "??" : name);
                    }

                    this.employeesWithEfford = sb.ToString();
                }
                return this.employeesWithEfford;
            }
        }

        /// <summary>
        /// The task's PercentageOfCompletion rounded to two places.
        /// </summary>
        public decimal? FGRG
        {
            get { return Math.Round(this.data.PercentageOfCompletion, 2); }
        }

        public string FGRGFormatted
        {
            get
            {
                if (this.FGRG != null)
                {
                    return this.FGRG.Value.ToString("N");
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// The integer BookedPercent widened to decimal, so FGRKFormatted shows it with two
        /// decimals; 40 becomes "40.00" in en-US.
        /// </summary>
        public decimal? FGRK
        {
            get { return this.data.BookedPercent; }
        }

        public string FGRKFormatted
        {
            get
            {
                if (this.FGRK != null)
                {
                    return this.FGRK.Value.ToString("N");
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Shown as midnight of the day after the stored finish date, so a stored finish of day 14
        /// at 17:00 reads as day 15 at 00:00. SetFinishDate subtracts the day again.
        /// </summary>
        public DateTime? FinishDate
        {
            get
            {
                if (this.data.FinishDate.HasValue)
                {
                    return this.data.FinishDate.Value.Date.AddDays(1);
                }
                return this.data.FinishDate;
            }
        }

        public Guid Guid
        {
            get { return this.data.Guid; }
        }

        public bool HasChilds
        {
            get { return this.data.HasChilds; }
        }

        public bool HasCpmConflict
        {
            get { return this.data.HasConflict; }
        }

        public int Index
        {
            get { return this.data.Index; }
        }

        public bool IsCritical
        {
            get { return this.data.IsCritical; }
        }

        public bool IsRoot
        {
            get { return this.data.IsRoot; }
        }

        public DateTime? LatestFinishDate
        {
            get { return this.data.LatestFinishDate; }
        }

        public DateTime? LatestStartDate
        {
            get { return this.data.LatestStartDate; }
        }

        public string LongName
        {
            get { return this.data.LongName; }
        }

        public bool IsAccountableDefault
        {
            get { return this.data.IsAccountableDefault != 0; }
        }

        public string Name
        {
            get { return this.data.Name; }
        }

        public string Number
        {
            get { return this.data.Number; }
        }

        /// <summary>
        /// Builds a fresh proxy on each read; see the comment inside.
        /// </summary>
        public ProjectTaskProxy Parent
        {
            // Every read creates a new proxy when a parent exists, and each one subscribes to the
            // parent's change events. A root task gives null.
            get { return this.data.Parent == null ? null : new ProjectTaskProxy(this.data.Parent); }
        }

        public int Position
        {
            get { return this.data.Position; }
        }

        public decimal Price
        {
            get { return this.data.Price; }
        }

        public string PspCode
        {
            get { return this.data.PspCode; }
        }

        public DateTime? StartDate
        {
            // The time of day is dropped, and unlike FinishDate no day is added.
            get { return this.data.StartDate?.Date; }
        }

        public string Successors
        {
            get { return this.data.GetSuccessorsString(); }
        }

        public string TaskType
        {
            get { return this.data.GetTaskTypeDescription(); }
        }

        public ProjectTaskType TaskTypeEnum
        {
            get { return this.data.TaskType; }
        }

        public bool WarnOverBooked
        {
            get { return this.data.WarnOverBooked != 0; }
        }

        #endregion

        #region Methoden

        public void Delete()
        {
            // Delegates to the task itself; the proxy keeps its reference and its subscription
            // afterwards.
            this.data.Delete();
        }

        public void SetFinishDate(DateTime? value)
        {
            // Inverse of the FinishDate getter: passing day 15 at 00:00 stores day 14 at 00:00,
            // and null stays null. The time of day is kept as given, not truncated.
            this.data.FinishDate = value.HasValue ? value.Value.AddDays(-1) : value;
        }

        public void SetStartDate(DateTime? value, bool calculateFinishDate)
        {
            // calculateFinishDate is passed through unchanged, and unlike SetFinishDate no day
            // offset is applied.
            this.data.SetStartDate(value, calculateFinishDate);
        }

        #endregion

        #region Eventhandling

        /// <summary>
        /// Relays the event with the original sender, which is the task, not this proxy. The cached
        /// employee strings are not cleared here, so they stay as first built.
        /// </summary>
        private void DataPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged.Invoke(sender, e);
            }
        }

        #endregion
    }
}
