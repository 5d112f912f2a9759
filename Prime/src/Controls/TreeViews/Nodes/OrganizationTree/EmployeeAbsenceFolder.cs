/*
 * The calendar folder of an employee item, passed as both data and type. The key is
 * "EmployeeCalender_" plus the item id, so id 7 gives "EmployeeCalender_7". The selection type is
 * fixed and the command list is empty.
 */
using System.Collections.Generic;
using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Controls.TreeViews.Nodes.OrganizationTree
{
    public class EmployeeAbsenceFolder : PrimeFolder
    {
        public EmployeeAbsenceFolder(IPrimeData baseData) : base(baseData, baseData)
        {
        }
        public override string Image => "Absence16";
        public override string Text => "Kalender";
        public override string Key => "EmployeeCalender_" + BaseData.MyId;
        public override PrimeSelectionType SelectionType => PrimeSelectionType.EmployeeCalendar;

        public override Dictionary<string, string> GetCommands()
        {
            return new Dictionary<string, string>();
        }
    }
}
