/*
 * The payments folder of a project item. BudgetPositionData supplies the selection type. The key
 * is "ProjectBudged_" plus the item id. The single command maps "Edit" to "EditBudget".
 */
using System.Collections.Generic;
using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Controls.TreeViews.Nodes.ProjectTree
{
    public class BudgetFolder : PrimeFolder
    {
        public BudgetFolder(IPrimeData baseData) : base(baseData, new BudgetPositionData())
        {
        }
        public override string Image => "Budget16";
        public override string Text => "Zahlungen";
        public override string Key => "ProjectBudged_" + BaseData.MyId;

        public override Dictionary<string, string> GetCommands()
        {
            return new Dictionary<string, string> { { "Edit", "EditBudget" } };
        }
    }
}
