// ReSharper disable CheckNamespace
namespace Prime.Client.Entities
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Media;

    using Controller;

    using DataObjects;

    public class MonthGridData : TimeRecordSummaryGridData
    {
        public MonthGridData(int sortIndex,
                             string colKey,
                             bool globalHeader,
                             bool isHeader,
                             bool isSummary,
                             bool globalSummary,
                             bool isTitle,
                             bool isActualValue,
                             TimeRecordSummaryController controller)
            : base(sortIndex, colKey, globalHeader, isHeader, isSummary, globalSummary, isTitle, isActualValue, controller)
        {
        }

        /// <summary>
        /// Strips the current employee's id from the column key before deciding what the cell
        /// shows. For example, with employee 42 the key "Day42" becomes "Day"; Replace removes
        /// every occurrence of the id, not only a trailing one. The key is then resolved in this
        /// order: the day column, an optional OptionKey remap, plain value columns, and finally
        /// keys ending in "DisplayValues".
        /// </summary>
        public override string GetData(string key)
        {
            key = key.Replace(this.CurrentEmployee.ToString(), string.Empty);

            if (key == "Day")
            {
                // Title rows and global header rows leave the day cell blank with a single space.
                if (!this.IsTitle && !this.GlobalHeader)
                {
                    if (!this.IsHeader)
                    {
                        // Detail rows show the German abbreviated weekday followed by the date.
                        // The date part uses ToShortDateString, which follows the current culture
                        // rather than the de-DE culture used for the weekday. Global summary rows
                        // show a fixed label instead.
                        return !this.GlobalSummary
                                   ? CultureInfo.GetCultureInfo("de-DE").DateTimeFormat.GetAbbreviatedDayName(
                                         this.Date.DayOfWeek) + " " + this.Date.Date.ToShortDateString()
                                   : "Summen";
                    }

                    // Header rows show the Excel title of the column named by RowFilter; on
                    // summary rows "Summary" is appended, so a RowFilter of "Branch" reads the
                    // "BranchSummary" column.
                    return this.Controller.Columns[this.RowFilter + (this.IsSummary ? "Summary" : string.Empty)].ExcelTitle;
                }

                return " ";
            }

            // A column with a non-empty OptionKey is looked up under that key from here on, so the
            // DisplayValues check below sees the remapped name.
            if (this.Controller.Columns.ContainsKey(key)
                && !string.IsNullOrEmpty(this.Controller.Columns[key].OptionKey))
            {
                key = this.Controller.Columns[key].OptionKey;
            }

            if (!key.EndsWith("DisplayValues"))
            {
                if (!this.IsTitle)
                {
                    // Unknown keys yield an empty cell rather than throwing on the dictionary
                    // lookup.
                    if (!this.Controller.Columns.ContainsKey(key))
                    {
                        return string.Empty;
                    }

                    // The value comes from the current employee's day description, aggregated when
                    // the row is either a summary or a global summary.
                    return this.Controller.GetValue(key, this.PrimeDayDescription[this.CurrentEmployee], this.IsSummary || this.GlobalSummary);
                }

                return this.Controller.Columns.ContainsKey(key) ? this.Controller.Columns[key].ExcelTitle : string.Empty;
            }

            // Keys ending in "DisplayValues" only show names on global header rows; other
            // non-summary rows stay empty.
            if (!this.IsSummary)
            {
                if (!this.GlobalHeader)
                {
                    return string.Empty;
                }

                // A branch or department name is shown only when RowFilter has that prefix and the
                // key is exactly RowFilter; every other case falls through to the employee name.
                if (this.RowFilter.StartsWith("Branch") && key == this.RowFilter)
                {
                    return this.Controller.GetBranchName(this.CurrentEmployee);
                }

                if (this.RowFilter.StartsWith("Department") && key == this.RowFilter)
                {
                    return this.Controller.GetDepartmentName(this.CurrentEmployee);
                }

                return this.Controller.GetEmployeeName(this.CurrentEmployee);
            }

            // Summary rows ignore the requested key and report the value of the RowFilter column.
            return this.Controller.GetValue(this.RowFilter, this.PrimeDayDescription[this.CurrentEmployee], this.IsSummary || this.GlobalSummary);
        }

        public override string GetToolTip(string key)
        {
            key = key.Replace(this.CurrentEmployee.ToString(), string.Empty);

            // Title cells of known columns show the column comment, with literal backslash-n
            // sequences turned into real line breaks.
            if (this.IsTitle && this.Controller.Columns.ContainsKey(key))
            {
                return this.Controller.Columns[key].Comment.Replace("\\n", Environment.NewLine);
            }

            return base.GetToolTip(key);
        }

        /// <summary>
        /// Maps a cell key to the key used for styling. On per-group summary rows (IsSummary
        /// without GlobalSummary), every column except "Day" is styled as the RowFilter column,
        /// matching how GetData shows that column's value there.
        /// </summary>
        private string GetKey(string key)
        {
            key = key.Replace(this.CurrentEmployee.ToString(), string.Empty);

            if (key != "Day" && this.IsSummary && !this.GlobalSummary)
            {
                key = this.RowFilter;
            }

            return key;
        }

        public override Brush GetForeColor(string key)
        {
            return base.GetForeColor(this.GetKey(key));
        }

        public override Brush GetBackColor(string key)
        {
            return base.GetBackColor(this.GetKey(key));
        }

        public override Brush GetBorderColor(string key)
        {
            return base.GetBorderColor(this.GetKey(key));
        }

        public override FontWeight GetBold(string key)
        {
            return base.GetBold(this.GetKey(key));
        }

        public override Brush DayForeColor
        {
            get
            {
                // Saturdays and Sundays are drawn in blue; all other days keep the base colour.
                return (this.Date.DayOfWeek == DayOfWeek.Saturday || this.Date.DayOfWeek == DayOfWeek.Sunday)
                           ? Brushes.Blue
                           : base.DayForeColor;
            }
        }

        /// <summary>
        /// Border widths come in two levels, default and special. Both are raised by one point when
        /// the cell's border colour differs from the controller's default brush: 1.5/2.5 instead of
        /// 0.5/1.5. GetBorderColor receives the unstripped key, but GetKey strips the employee id
        /// itself.
        /// </summary>
        public override Thickness GetBorderThickness(string key)
        {
            var thicknessDefault = this.GetBorderColor(key) != this.Controller.BorderBrush ? 1.5 : 0.5;
            var thicknessSpecial = this.GetBorderColor(key) != this.Controller.BorderBrush ? 2.5 : 1.5;

            key = key.Replace(this.CurrentEmployee.ToString(), string.Empty);

            double thicknessTop = this.GlobalHeader ? thicknessSpecial : thicknessDefault;
            // The bottom edge gets the special width on global headers, on the last summary row,
            // on title rows and on the last detail row; all other rows get the default width.
            double thicknessBottom = this.GlobalHeader
                                         ? thicknessSpecial
                                         : (this.IsSummary
                                                ? this.LastSummary ? thicknessSpecial : thicknessDefault
                                                : this.IsTitle ? thicknessSpecial : this.IsLast ? thicknessSpecial : thicknessDefault);
            if (key == "Day")
            {
                // The day column has special width on both its left and right edges, so it stands
                // apart from the data columns.
                return new Thickness(thicknessSpecial, thicknessTop, thicknessSpecial, thicknessBottom);
            }

            // Compares the key with the last checked column of the current view state; this
            // indexing needs at least one checked column.
            var last = key == this.Controller.CheckedColumns[this.Controller.ViewState][this.Controller.CheckedColumns[this.Controller.ViewState].Count - 1];
            double thicknessLeft = this.GlobalHeader ? thicknessSpecial : this.IsSummary ? thicknessSpecial : last ? thicknessSpecial : thicknessDefault;

            // The value named thicknessLeft is passed as the third Thickness argument, which is
            // the right edge. Global headers, summary rows and the last column therefore get a
            // heavier right border, while the left edge always uses the default width.
            return new Thickness(thicknessDefault, thicknessTop, thicknessLeft, thicknessBottom);
        }
    }

    /// <summary>
    /// Wraps one time record for accounting edits. Display fields are resolved once from caches in
    /// the constructor. The four accounting fields raise change notifications and set Changed, and
    /// Clone writes them back into a copy of the source record.
    /// </summary>
    public class TimeEntryAccountingDataEntry : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Change event arguments that also carry the previous and new value, so handlers can react
        /// to the actual difference.
        /// </summary>
        public class PropertyChangedExtendedEventArgs<T> :
    System.ComponentModel.PropertyChangedEventArgs
        {
            public virtual T OldValue { get; private set; }
            public virtual T NewValue { get; private set; }

            public PropertyChangedExtendedEventArgs(string propertyName, T oldValue, T newValue)
                : base(propertyName)
            {
                this.OldValue = oldValue;
                this.NewValue = newValue;
            }
        }

        /// <summary>
        /// The source record is kept so Clone can copy it with the edited accounting values
        /// applied.
        /// </summary>
        private Prime.Data.Reference.TimeRecordReferenceData dataItem;

        private string projectTask;

        private int id;

        private string customer;

        private string project;

        private string number;

        private int projectTaskId;

        private string employee;

        private string activity;

        private int accountingStatusId;

        private int accountingProcessId;

        private bool isBillable;

        private string description;

        private bool changed;

        /// <summary>
        /// Customer, project, employee, activity and task names fall back to "&lt;K.A.&gt;" when
        /// the lookup yields nothing.
        /// </summary>
        public TimeEntryAccountingDataEntry(Prime.DataObjects.CustomerData customer, Prime.DataObjects.ProjectData project, Prime.Data.Reference.TimeRecordReferenceData item)
        {

            this.Id = item.Id;
            dataItem = item;

            this.Project = project?.Name ?? "<K.A.>";
            this.ProjectNumber = project?.Number ?? "<K.A.>";
            
            this.Customer = customer?.Name ?? "<K.A.>";

            var employeeObj = Caching.CacheManager.Instance.EmployeeCache.Get(item.MitarbeiterId);
            this.Employee = employeeObj?.ToString() ?? "<K.A.>";

            ActivityTypeData activityType = null;
            if (item.ActivityTypeGuid.HasValue)
            {
                activityType = Caching.CacheManager.Instance.ActivityTypeCache.Get(item.ActivityTypeGuid.Value);
            }

            this.Activity = activityType?.Name ?? "<K.A.>";

            this.ProjectTaskId = item.VorgangId;

            // The project's task cache is refreshed before the task lookup below; with no project,
            // the lookup runs against whatever the cache already holds.
            if (project != null)
            {
                Caching.CacheManager.Instance.ProjectTaskCacheInstance.Refresh1(project.Id, false);
            }

            var task = Caching.CacheManager.Instance.GetProjectTaskById(item.VorgangId);
            this.ProjectTask = task?.Name ?? "<K.A.>";

            // The billable flag is written to the field directly, bypassing the notifying setter.
            this.isBillable = item.IsService;

            this.Date = item.Datum;

            this.BookingDate = item.Erstelldatum;

            this.accountingStatusId = item.AccountingStatusId;

            this.accountingProcessId = item.AccountingProcessId;

            this.Description = item.Bezeichnung;

            // Durations are stored in minutes; a missing accounting time counts as zero minutes.
            this.Time = TimeSpan.FromMinutes(item.ZeitDauer);

            this.Accountingtime = TimeSpan.FromMinutes(item.AccountingTime ?? 0);

            // Setting Accountingtime above goes through the notifying setter and may have set
            // Changed, so the flag is cleared after construction.
            this.Changed = false;
        }

        public string ProjectTask
        {
            get
            {
                return this.projectTask;
            }

            set
            {
                this.projectTask = value;
            }
        }

        public int Id
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }

        public string Customer
        {
            get
            {
                return this.customer;
            }

            set
            {
                this.customer = value;
            }
        }

        public string Project
        {
            get
            {
                return this.project;
            }

            set
            {
                this.project = value;
            }
        }

        public string ProjectNumber
        {
            get
            {
                return this.number;
            }

            set
            {
                this.number = value;
            }
        }

        public int ProjectTaskId
        {
            get
            {
                return this.projectTaskId;
            }

            set
            {
                this.projectTaskId = value;
            }
        }

        public string Employee
        {
            get
            {
                return this.employee;
            }

            set
            {
                this.employee = value;
            }
        }

        public string Activity
        {
            get
            {
                return this.activity;
            }

            set
            {
                this.activity = value;
            }
        }

        public bool IsBillable
        {
            get
            {
                return this.isBillable;
            }

            set
            {
                this.SetNotifyingProperty(() => this.IsBillable, ref this.isBillable, value);
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }

            set
            {
                this.description = value;
            }
        }

        public DateTime Date { get; set; }

        public DateTime BookingDate { get; set; }

        public TimeSpan Time { get; set; }

        private TimeSpan accountingtime;

        public TimeSpan Accountingtime
        {
            get
            {
                return this.accountingtime;
            }

            set
            {
                this.SetNotifyingProperty(() => this.Accountingtime, ref this.accountingtime, value);
            }
        }

        public int AccountingStatusId
        {
            get
            {
                return this.accountingStatusId;
            }

            set
            {
                this.SetNotifyingProperty(() => this.AccountingStatusId, ref this.accountingStatusId, value);
            }
        }

        public int AccountingProcessId
        {
            get
            {
                return this.accountingProcessId;
            }

            set
            {
                this.SetNotifyingProperty(() => this.AccountingProcessId, ref this.accountingProcessId, value);
            }
        }

        public bool Changed
        {
            get
            {
                return this.changed;
            }

            set
            {
                // Passes markAsChanged as false because SetNotifyingProperty would otherwise set
                // Changed to true right after assigning it. Clearing the flag to false would then
                // never stick.
                this.SetNotifyingProperty(() => this.Changed, ref this.changed, value, false);
            }
        }

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Raising the event with no subscribers does nothing, which is the case during
            // construction.
            PropertyChanged?.Invoke(sender, e);
        }

        #endregion

        /// <summary>
        /// Only acts when the value differs by Equals. It stores the new value, marks the entry as
        /// changed unless suppressed, and raises PropertyChanged with both the old and new values.
        /// Assigning an equal value raises no event.
        /// </summary>
        protected void SetNotifyingProperty<T>(System.Linq.Expressions.Expression<Func<T>> expression, ref T field, T value, bool markAsChanged = true)
        {
            if (field == null || !field.Equals(value))
            {
                var oldValue = field;
                field = value;

                if (markAsChanged)
                {
                    this.Changed = true;
                }

                this.OnPropertyChanged(this, new PropertyChangedExtendedEventArgs<T>(this.GetPropertyName(expression), oldValue, value));
            }
        }

        /// <summary>
        /// Reads the member name from a lambda such as () =&gt; this.IsBillable, which yields
        /// "IsBillable". The lambda body must be a plain member access.
        /// </summary>
        protected string GetPropertyName<T>(System.Linq.Expressions.Expression<Func<T>> expression)
        {
            var memberExpression = expression.Body as System.Linq.Expressions.MemberExpression;
            return memberExpression.Member.Name;
        }

        /// <summary>
        /// Copies the source record and overwrites its accounting status, process, billable flag
        /// and accounting time with the current values. The time is stored as whole minutes, so 1
        /// hour 30 minutes becomes 90, and any fraction of a minute is cut off by the cast.
        /// </summary>
        public Data.Reference.TimeRecordReferenceData Clone()
        {
            var item = (Data.Reference.TimeRecordReferenceData)this.dataItem.Clone();
            item.AccountingStatusId = this.accountingStatusId;
            item.AccountingProcessId = this.accountingProcessId;
            item.IsService = this.isBillable;
            item.AccountingTime = (short)this.accountingtime.TotalMinutes;

            return item;
        }
    }
}
