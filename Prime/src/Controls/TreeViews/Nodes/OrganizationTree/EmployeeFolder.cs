/*
 * The employee folder of an item. A new EmployeeData supplies the key prefix, selection type and
 * commands. The text and image are fixed.
 */
using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Controls.TreeViews.Nodes.OrganizationTree
{
    public class EmployeeFolder : PrimeFolder
    {
        public EmployeeFolder(IPrimeData baseData) : base(baseData, new EmployeeData())
        {
        }
        public override string Image => "EmployeeFolder16";
        public override string Text => "Mitarbeiter";
    }
}
