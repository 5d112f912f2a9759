/*
 * A project folder whose text, key, image and selection type depend on the wrapped item. Customer
 * id 1 is the internal root, other customers get their own project list, and categories keep their
 * own key.
 */
using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Controls.TreeViews.Nodes.ProjectTree
{
    public class ProjectFolder : PrimeFolder
    {
        public ProjectFolder(IPrimeData baseData) : base(baseData, new ProjectData())
        {
        }

        public bool IsRoot => BaseData is CustomerData && (BaseData as CustomerData).Id == 1;

        public override string Text => IsRoot ? "Intern" : BaseData is CustomerData ? "Projekte" : BaseData.Text;

        public override string Key
        {
            get
            {
                if (!IsRoot)
                {
                    // The cast requires MyId to be a boxed int. For example, customer id 5 gives
                    // "ProjectList_5" and a category returns its own key. Anything else, the root
                    // included, falls through to "InternalProjectRootList".
                    if (BaseData is CustomerData && ((int)BaseData.MyId) != 1)
                        return "ProjectList_" + BaseData.MyId;

                    if (BaseData is CategoryData)
                        return BaseData.Key;
                }
                return "InternalProjectRootList";
            }
        }

        public override string Image => IsRoot ? "AreaProject16" : BaseData is CategoryData ? "CategoryProject16" : "ProjectFolder16";

        /// <summary>
        /// The root selects as Area, and all other items use ProjectData's selection type.
        /// </summary>
        public override PrimeSelectionType SelectionType => IsRoot ? PrimeSelectionType.Area : base.SelectionType;
    }
}
