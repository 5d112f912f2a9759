/*
 * The task folder of an item. A new ProjectTaskData supplies the key prefix, selection type and
 * commands. The text and image are fixed.
 */
using Prime.CacheInterfaces;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Common;
using Prime.DataObjects;

namespace Prime.Client.Controls.TreeViews.Nodes.ProjectTree
{
    public class ProjectTaskFolder : PrimeFolder
    {
        public ProjectTaskFolder(IPrimeData baseData) : base(baseData, new ProjectTaskData())
        {
        }

        public override string Text => "Vorgänge";
        public override string Image => "ProjectTask16";
    }
}
