using Prime.Client.Entities.ResourceScheduling.Frontend;
using Prime.Client.Entities.ResourceScheduling.View;
using Prime.Common.Calendars;
using Prime.Common.Collections;

namespace Prime.Client.Entities.ResourceScheduling.Base
{
    /// <summary>
    /// Row of one employee below a department (or a company division, still knowing its
    /// department for the branch holidays), with the employee's week schedule and absences.
    /// </summary>
    public abstract class EmployeeRecordBase : ResourceRecord
    {
        protected EmployeeRecordBase(ResourceView resourceView, DepartmentRecord parent, TimeDictionary timeDict, WeekSchedule weekSchedule)
            : this(resourceView, (ResourceRecord)parent, parent, timeDict, weekSchedule)
        {
        }

        protected EmployeeRecordBase(ResourceView resourceView, CompanyDevivsionRecord parent, DepartmentRecord departmentRow, TimeDictionary timeDict, WeekSchedule weekSchedule)
            : this(resourceView, (ResourceRecord)parent, departmentRow, timeDict, weekSchedule)
        {
        }

        private EmployeeRecordBase(ResourceView resourceView, ResourceRecord parent, DepartmentRecord departmentRow, TimeDictionary timeDict, WeekSchedule weekSchedule)
            : base(resourceView, parent, timeDict)
        {
            Department = departmentRow;
            WeekSchedule = weekSchedule ?? new WeekSchedule();
            AbsenceCalendar = new HolidayCalendar();
        }

        public int EmployeeId { get; set; }

        /// <summary>The department row; its branch gives the holidays.</summary>
        public DepartmentRecord Department { get; private set; }

        /// <summary>Hours per weekday.</summary>
        public WeekSchedule WeekSchedule { get; set; }

        /// <summary>The employee's absences, one item a day (IsHalfDay for half days).</summary>
        public HolidayCalendar AbsenceCalendar { get; private set; }

        public override ResourceType ResourceType
        {
            get { return ResourceType.Employee; }
        }
    }
}
