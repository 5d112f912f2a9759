/*
 * A day cell of the employee's requests row; it keeps its owning record and draws the base class's
 * details border instead of the default one.
 */
using Prime.Client.Entities.ResourceScheduling.Base;

namespace Prime.Client.Entities.ResourceScheduling.View
{
    public class EmployeeRequestField : ResourceFieldBase
    {
        private readonly EmployeeRequestRecord employeeRequestRecord;

        public EmployeeRequestField(EmployeeRequestRecord totalRecord, int index)
            : base(totalRecord, index)
        {
            employeeRequestRecord = totalRecord;
        }

        protected override System.Windows.Media.Brush GetBorder()
        {
            return GetDetailsBorder();
        }
    }
}
