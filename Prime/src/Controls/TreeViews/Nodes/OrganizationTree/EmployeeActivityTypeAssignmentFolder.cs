/*
 * The activity-type assignment folder of an item. A new EmployeeActivityTypeAssignmentData
 * supplies the key prefix, selection type and commands. Only the text and image are fixed.
 */
using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Controls.TreeViews.Nodes.OrganizationTree
{
    public class EmployeeActivityTypeAssignmentFolder : PrimeFolder
    {
        public EmployeeActivityTypeAssignmentFolder(IPrimeData baseData) : base(baseData, new EmployeeActivityTypeAssignmentData())
        {
        }

        public override string Text => "Leistungsarten";
        public override string Image => "EmployeeActivityTypeAssignment16";
    }
}
