/*
 * A day cell of the employee's task-planning row; it keeps its owning record and draws the base
 * class's details border instead of the default one.
 */
using Prime.Client.Entities.ResourceScheduling.Base;
using System.Windows.Media;

namespace Prime.Client.Entities.ResourceScheduling.View
{
    public class EmployeeTaskPlanningField : ResourceFieldBase
    {
        private readonly EmployeeTaskPlanningRecord employeeTaskPlanningRecord;

        public EmployeeTaskPlanningField(EmployeeTaskPlanningRecord record, int index)
            : base(record, index)
        {
            employeeTaskPlanningRecord = record;
        }

        protected override Brush GetBorder()
        {
            return GetDetailsBorder();
        }
    }
}
