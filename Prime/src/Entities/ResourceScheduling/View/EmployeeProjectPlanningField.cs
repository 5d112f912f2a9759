/*
 * A day cell of the employee's planning-total row; it keeps its owning record and draws the base
 * class's details border instead of the default one.
 */
using Prime.Client.Entities.ResourceScheduling.Base;
using System.Windows.Media;

namespace Prime.Client.Entities.ResourceScheduling.View
{
    public class EmployeeProjectPlanningField : ResourceFieldBase
    {
        private readonly EmployeePlanningTotalRecord employeePlanningTotalRecord;

        public EmployeeProjectPlanningField(EmployeePlanningTotalRecord totalRecord, int index)
            : base(totalRecord, index)
        {
            employeePlanningTotalRecord = totalRecord;
        }

        protected override Brush GetBorder()
        {
            return GetDetailsBorder();
        }
    }
}
