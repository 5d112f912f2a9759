/*
 * Adapts a project task record to a node of a Guid-keyed sorted tree. The node's key and parent
 * key come from the record's Guid and ParentGuid, and its position comes from the record. The
 * record is held by reference, so setting ParentKey writes into it. Children may be added only
 * while the task has no booked time.
 */
using System;

using Prime.Common;
using Prime.DataObjects;

namespace Prime.ListObjects
{
    /// <summary>
    /// Stellt einen Vorgang der Vorgangsstruktur aus Prime dar
    /// </summary>
    public class ProjectTaskListItem : SortedTreeNode<Guid, ProjectTaskListItem>
    {
        private readonly ProjectTaskData data;

        public ProjectTaskListItem(ProjectTaskData data)
            : base(null)
        {
            this.data = data;
        }

        public DefaultableBooleans Active
        {
            // Casts the raw value to DefaultableBooleans without checking its range.
            get { return (DefaultableBooleans)data.Active; }
        }

        public int BookedTime
        {
            get { return data.BookedTime; }
        }

        /// <summary>
        /// CanAddNewChild and CanAddChild both allow children only when BookedTime is 0, whatever
        /// child is passed.
        /// </summary>
        public override bool CanAddNewChild
        {
            get { return BookedTime == 0; }
        }

        public int Id
        {
            get { return data.Id; }
        }

        public override Guid Key
        {
            get { return data.Guid; }
        }

        public string Name
        {
            get { return data.Name; }
        }

        public override Guid? ParentKey
        {
            get { return data.ParentGuid; }
            protected set { data.ParentGuid = value; }
        }

        /// <summary>
        /// The setter discards the value, so Position always reports data.Position.
        /// </summary>
        public override int Position
        {
            get { return data.Position; }
            protected internal set { }
        }

        public Guid? PriceListGuid
        {
            get { return data.PriceListGuid; }
        }

        public ProjectTaskType TaskType
        {
            get
            {
                // The flags are checked in this order, so a task that is both extern and milestone
                // reports Extern; Normal only when none is set.
                if (data.IsExtern)
                    return ProjectTaskType.Extern;
                else if (data.IsMilestone)
                    return ProjectTaskType.Milestone;
                else if (data.IsAccompanying)
                    return ProjectTaskType.Accompanying;
                else
                    return ProjectTaskType.Normal;
            }

        }
        public override bool CanAddChild(ProjectTaskListItem child)
        {
            return BookedTime == 0;
        }
    }
}
