#region Using Directives

using System;

using Prime.Data.Booking;
using Prime.DataObjects;
using Prime.ListObjects.BookingData;

#endregion

namespace Prime.Models
{
    /// <summary>
    /// Model for Tree item.
    /// </summary>
    public class TreeNodeModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the customer.
        /// </summary>
        /// <value>
        /// The customer.
        /// </value>
        public Customer Customer { get; set; }

        /// <summary>
        /// Gets or sets the project.
        /// </summary>
        /// <value>
        /// The project.
        /// </value>
        public Project Project { get; set; }

        /// <summary>
        /// Gets or sets the project task.
        /// </summary>
        /// <value>
        /// The project task.
        /// </value>
        public BookableProjectTaskListData ProjectTask { get; set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        public bool IsInternal { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is product.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is product; otherwise, <c>false</c>.
        /// </value>
        public bool IsProduct { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has childs.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has childs; otherwise, <c>false</c>.
        /// </value>
        public bool HasChilds { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is bookable.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is bookable; otherwise, <c>false</c>.
        /// </value>
        public bool IsBookable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is percent bookable.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is percent bookable; otherwise, <c>false</c>.
        /// </value>
        public bool IsPercentBookable { get; set; }

        /// <summary>
        /// Gets or sets the type of the node.
        /// </summary>
        /// <value>
        /// The type of the node.
        /// </value>
        public NodeTypes NodeType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is responsible.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is responsible; otherwise, <c>false</c>.
        /// </value>
        public bool IsResponsible { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has any childs.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has any childs; otherwise, <c>false</c>.
        /// </value>
        public bool HasAnyChilds { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [booking visibility].
        /// Conains the information, whether this node is displayed in extra Node in bookable Customer/Projects
        /// </summary>
        /// <value>
        /// <c>true</c> if [booking visibility]; otherwise, <c>false</c>.
        /// </value>
        public bool BookingVisibility { get; set; }
        /// <summary>
        /// Gets or sets the share point connect UR l.
        /// </summary>
        /// <value>
        /// The share point connect UR l.
        /// </value>
        public string SharePointConnectURL { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the project identifier.
        /// </summary>
        /// <value>
        /// The project identifier.
        /// </value>
        public int ProjectId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is service.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is service; otherwise, <c>false</c>.
        /// </value>
        public bool IsService { get; set; }

        /// <summary>
        /// Gets or sets the customer identifier.
        /// </summary>
        /// <value>
        /// The customer identifier.
        /// </value>
        public int CustomerId { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is milestone.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is milestone; otherwise, <c>false</c>.
        /// </value>
        public bool IsMileStone => NodeType == NodeTypes.ProjectTaskMileStone || NodeType == NodeTypes.ProjectTaskMileStoneFinshed;

        /// <summary>
        /// Gets the node is an external task
        /// </summary>
        public bool IsExternal => NodeType == NodeTypes.ProjectTaskExternal || NodeType == NodeTypes.ProjectTaskExternalFinished || NodeType == NodeTypes.ProjectTaskExternalNoEffort || NodeType == NodeTypes.ProjectTaskExternalNoEffortFinished;

        /// <summary>
        /// Gets the node is an external task no effort
        /// </summary>
        public bool IsExternalNoEffort => NodeType == NodeTypes.ProjectTaskExternalNoEffort || NodeType == NodeTypes.ProjectTaskExternalNoEffortFinished;

        /// <summary>
        /// Gets or sets the guid.
        /// </summary>
        /// <value>
        /// The guid.
        /// </value>
        public Guid Guid { get; set; }

        /// <summary>
        /// Gets or sets the parent guid.
        /// </summary>
        /// <value>
        /// The parent guid.
        /// </value>
        public Guid? ParentGuid { get; set; }

        /// <summary>
        /// Gets or sets the type of the base.
        /// </summary>
        /// <value>
        /// The type of the base.
        /// </value>
        public string BaseType { get; set; }

        /// <summary>
        /// Gets or sets the name of the alternate.
        /// </summary>
        /// <value>
        /// The name of the alternate.
        /// </value>
        public string AlternateName { get; set; }

        /// <summary>
        /// Gets or sets the sort key.
        /// </summary>
        /// <value>
        /// The sort key.
        /// </value>
        public string SortKey { get; set; }
        /// <summary>
        /// Key used to order this node among favourites. No constructor sets it, so it stays null
        /// until assigned elsewhere.
        /// </summary>
        public string FavoriteSortKey { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNodeModel"/> class.
        /// </summary>
        /// <param name="projectTask">The project task.</param>
        /// <param name="hasChilds">if set to <c>true</c> [has childs].</param>
        /// <param name="projectNode">The project node.</param>
        /// <param name="assignment">The assignment.</param>
        public TreeNodeModel(BookableProjectTaskListData projectTask, bool hasChilds, TreeNodeModel projectNode, TaskRefEmployeeData assignment)
        {
            BaseType = "T";
            // Tasks sort by their numeric position, converted to text. Comparison is therefore by
            // string, so "10" sorts before "9".
            SortKey = projectTask.Position.ToString();
            ProjectTask = projectTask;
            // projectNode must carry a Project, or this line throws. Project, customer, internal
            // and product flags are all inherited from that project node.
            ProjectId = projectNode.Project.Id;
            Project = projectNode.Project;
            Id = projectTask.Guid.ToString();
            Guid = projectTask.Guid;
            // Only tasks whose PSP code contains a dot get a parent. A code without a dot is
            // treated as a top-level task under the project, and its ParentGuid stays null.
            ParentGuid = projectTask.PspCode.Contains(".") ? projectTask.ParentId : (Guid?)null;
            Customer = projectNode.Customer;
            IsInternal = projectNode.IsInternal;
            IsProduct = projectNode.IsProduct;
            Text = projectTask.Name;
            NodeType = NodeTypes.ProjectTask;
            // A task node is bookable only if the task itself is directly bookable. It also needs
            // an active assignment (Active == 1), or the node must be a milestone or external
            // task. With no assignment, Active counts as 0. NodeType is set to ProjectTask just
            // above, so IsMileStone and IsExternal are false here.
            IsBookable = projectTask.IsDirectlyBookable && ((assignment?.Active ?? 0) == 1 || IsMileStone || IsExternal);
            // Percent booking needs an assignment with TaskCompletion == 1 and Active == 1. It is
            // never allowed for milestones, or for external tasks without effort. A null
            // assignment compares as null == 1, which is false.
            IsPercentBookable = assignment?.TaskCompletion == 1 && assignment.Active == 1 && !IsMileStone && (IsExternal ? !IsExternalNoEffort : true);
            BookingVisibility = projectTask.BookingVisibility;
            HasChilds = hasChilds;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNodeModel"/> class.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="customerNode">The customer node.</param>
        /// <param name="assignment">The assignment.</param>
        public TreeNodeModel(Project project, TreeNodeModel customerNode, ProjectRefEmployeeData assignment)
        {
            BaseType = "P";
            // Projects sort by the kind of their customer: internal "A", then ordinary customers
            // "B", then products "C".
            SortKey = customerNode.IsInternal ? "A" : customerNode.IsProduct ? "C" : "B";

            Id = project.Id.ToString();
            IsInternal = customerNode.IsInternal;
            IsProduct = customerNode.IsProduct;
            Text = project.Name;
            NodeType = NodeTypes.Project;

            CustomerId = project.CustomerId;
            ProjectId = project.Id;

            IsBookable = project.IsBookable;
            HasChilds = true;

            Project = project;

            // Percent booking on a project needs an assignment with Rolle == 1 that is active and
            // not deleted. With no assignment it is false.
            IsPercentBookable = assignment != null && assignment.Rolle == 1 && assignment.Aktiv && !assignment.Deleted;
            Customer = customerNode.Customer;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNodeModel"/> class.
        /// </summary>
        /// <param name="customer">The customer.</param>
        public TreeNodeModel(Customer customer)
        {
            BaseType = "C";
            SortKey = string.Empty;

            Id = customer.Id.ToString();
            IsInternal = customer.IsInternal;
            IsProduct = customer.IsProduct;
            // Internal customers are shown under a fixed caption instead of their own name.
            Text = customer.IsInternal ? "Interne Projekte" : customer.Name;
            NodeType = customer.IsInternal ? NodeTypes.Internal : customer.IsProduct ? NodeTypes.Product : NodeTypes.Customer;
            IsBookable = customer.IsBookable;
            HasChilds = false;

            Customer = customer;
            BookingVisibility = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNodeModel"/> class.
        /// </summary>
        /// <param name="customer">The customer.</param>
        public TreeNodeModel(CustomerData customer)
        {
            BaseType = "C";
            SortKey = string.Empty;

            Id = customer.Id.ToString();
            // In this data form, the customer with Id 1 is taken as the internal customer. The
            // same rule appears in TreeStructureDescriptionData.
            IsInternal = customer.Id == 1;
            // A null IsProduct is read as false.
            IsProduct = customer.IsProduct.HasValue && customer.IsProduct.Value;
            Text = IsInternal ? "Interne Projekte" : customer.Bezeichnung;
            NodeType = IsInternal ? NodeTypes.Internal : IsProduct ? NodeTypes.Product : NodeTypes.Customer;
            IsBookable = false;
            HasChilds = false;
            BookingVisibility = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNodeModel"/> class.
        /// </summary>
        /// <param name="project">The project.</param>
        public TreeNodeModel(ProjectData project)
        {
            BaseType = "P";
            SortKey = string.Empty;

            Id = project.Id.ToString();
            Text = project.Name;
            NodeType = NodeTypes.Project;
            IsBookable = false;
            HasChilds = false;
            BookingVisibility = false;
            // A null URL is stored as an empty string, so callers never see null here.
            SharePointConnectURL = project.SharePointConnectUrl ?? string.Empty;
            CustomerId = project.CustomerId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNodeModel"/> class.
        /// </summary>
        /// <param name="projectTask">The project task.</param>
        public TreeNodeModel(ProjectTaskData projectTask)
        {
            BaseType = "T";
            SortKey = projectTask.Position.ToString();
            Id = projectTask.Guid.ToString();
            ProjectId = projectTask.ProjectId;
            Guid = projectTask.Guid;
            // The parent is set only when a ParentId exists and the PSP code contains a dot.
            // Otherwise the task is top level. If ParentId is set but ParentGuid is null, .Value
            // throws.
            ParentGuid = projectTask.ParentId.HasValue && projectTask.PspCode.Contains(".") ? projectTask.ParentGuid.Value : (Guid?)null;
            Text = projectTask.Name;

            // Milestone takes precedence over external, and external over accompanying. A
            // milestone that is also external becomes a milestone node. The "finished" variants
            // are chosen when the milestone mail has been sent.
            if (projectTask.IsMilestone)
            {
                NodeType = projectTask.MilestoneMailSent ? NodeTypes.ProjectTaskMileStoneFinshed : NodeTypes.ProjectTaskMileStone;
            }
            else if (projectTask.IsExtern)
            {
                // Zero effort selects the NoEffort node types. Those types later rule out percent
                // booking.
                if (projectTask.Effort != 0)
                {
                    NodeType = projectTask.MilestoneMailSent ? NodeTypes.ProjectTaskExternalFinished : NodeTypes.ProjectTaskExternal;
                }
                else
                {
                    NodeType = projectTask.MilestoneMailSent ? NodeTypes.ProjectTaskExternalNoEffortFinished : NodeTypes.ProjectTaskExternalNoEffort;
                }
            }
            else
            {
                NodeType = projectTask.IsAccompanying ? NodeTypes.ProjectTaskAccompanying : NodeTypes.ProjectTask;
            }
        }

        #endregion
    }
}
