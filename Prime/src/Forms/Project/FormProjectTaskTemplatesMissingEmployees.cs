using System.Collections.Generic;
using System.Linq;
using Prime.Client.Caching;

namespace Prime.Client.Forms.Project
{
    /// <summary>
    /// Lists the employees a task template assigns who are not yet assigned to the project. The
    /// checked ones (all at first) are added to the project before the template is inserted.
    /// </summary>
    public partial class FormProjectTaskTemplatesMissingEmployees : BaseDialog
    {
        public FormProjectTaskTemplatesMissingEmployees(IList<int> employeeIds)
        {
            InitializeComponent();

            foreach (int employeeId in employeeIds)
            {
                checkedListBoxEmployees.Items.Add(new EmployeeItem(employeeId, CacheManager.Instance.GetEmployeeDescription(employeeId)), true);
            }
        }

        /// <summary>
        /// Ids of the checked employees, in list order.
        /// </summary>
        public IList<int> MySelection
        {
            get { return checkedListBoxEmployees.CheckedItems.Cast<EmployeeItem>().Select(item => item.Id).ToList(); }
        }

        private class EmployeeItem
        {
            public EmployeeItem(int id, string name)
            {
                Id = id;
                Name = name;
            }

            public int Id { get; private set; }

            private string Name { get; set; }

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
