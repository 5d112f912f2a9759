/*
 * Wraps one task template task record as a tree node whose children sit in a mutable list, so
 * callers build the hierarchy by adding nodes to ChildNodes.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Prime.DataObjects;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Prime.Client.ControlItemEntities
{
    public class ProjectTaskTemplateNode
    {
        readonly List<ProjectTaskTemplateNode> childNodes;
        readonly TaskTemplatesTasksData data;

        internal ProjectTaskTemplateNode(TaskTemplatesTasksData data)
        {
            this.data = data;
            // Created empty so ChildNodes is never null, even for leaf nodes.
            childNodes = new List<ProjectTaskTemplateNode>();
        }
        public List<ProjectTaskTemplateNode> ChildNodes
        {
            get { return childNodes; }
        }

        public TaskTemplatesTasksData Data
        {
            get { return data; }
        }
    }
}
