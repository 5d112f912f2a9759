/*
 * A tree folder node that groups assignment entries under the data item it is built from, and it
 * hands the base class that item plus a new ProjectRefEmployeeData. The constructor fixes the
 * folder's kind once, from the runtime type of the owner data. The icon and the lookup key are
 * worked out from that kind on every read, and the key joins the kind's prefix with the owner's
 * id.
 */
using Prime.Client.Caching;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Client.HelperClasses;
using Prime.Common;
using Prime.CacheInterfaces;
using Prime.DataObjects;

namespace Prime.Client.Controls.TreeViews.Nodes.ProjectTree
{
    public class AssignmentFolder : PrimeFolder
    {
        /// <summary>
        /// The constructor sets this and nothing else does, so a folder's kind never changes after
        /// creation.
        /// </summary>
        public AssignmentTypes AssignmentType { get; private set; }

        #region Implementation


        /// <summary>
        /// The folder kind is taken from the owner's type. Anything that is not a project, customer
        /// or employee counts as a department.
        /// </summary>
        public AssignmentFolder(IPrimeData baseData)
            : base(baseData, new ProjectRefEmployeeData())
        {
            // The type tests run in order and the first match wins; for example, a CustomerData
            // owner gives Customer.
            AssignmentType = baseData is ProjectData ? AssignmentTypes.Project :
                baseData is CustomerData ? AssignmentTypes.Customer : baseData is EmployeeData ? AssignmentTypes.Employee : AssignmentTypes.Department;
        }

        public override string Text
        {
            get
            {
                return "Zuweisungen";
            }
        }

        #region TreeViewItemBase

        public override string Image
        {
            // Employee and department folders share one icon, and project and customer folders
            // share the other.
            get { return AssignmentType == AssignmentTypes.Employee || AssignmentType == AssignmentTypes.Department ? "EmployeeRefProject16" : "ProjectRefEmployee16"; }
        }

        public override string Key
        {
            get 
            {
                // Both affixes are always empty here, so keys look like "ProjectAssignment_42".
                // ProjectTree relies on this prefix to find the folder.
                string quickType = string.Empty;
                string projectForecast = string.Empty;
                switch (AssignmentType)
                {
                    // ProjectTree's key lookup handles only the project and customer prefixes, so
                    // it does not resolve employee or department keys.
                    case AssignmentTypes.Employee:
                        return "EmployeeAssignment" + quickType + "_" + BaseData.MyId + projectForecast;

                    case AssignmentTypes.Department:
                        return "DepartmentAssignment" + quickType + "_" + BaseData.MyId + projectForecast;

                    case AssignmentTypes.Project:
                        return "ProjectAssignment" + quickType + "_" + BaseData.MyId + projectForecast;

                    case AssignmentTypes.Customer:
                        return "CustomerAssignment" + quickType + "_" + BaseData.MyId + projectForecast;

                    // The constructor assigns only the four kinds above, so this branch is not
                    // reached.
                    default:
                        return string.Empty;
                }
            }
        }
        #endregion
        #endregion
    }
}
