/*
 * Builds in-memory lookup trees of the categories, customers and projects, and the branches,
 * departments and employees, that a user may reach, and answers membership queries against them.
 * There are two category→customer→project sets, and every method chooses between them with a
 * responsible flag: true picks the full set and false the limited one. UpdateAdminStructure and
 * ApplyProjectStructure fill these sets through the TryAdd chain. ApplyOrgaStructure fills
 * branch→department→employee maps kept per string key, and IsResponsible then tests a
 * PrimeStructureDescription against both kinds of tree. No method here removes entries.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging.Binary;

#endregion

namespace Prime.Data.Reference
{
    public class TreeStructureDescriptionData : IEquatable<TreeStructureDescriptionData>, IUpdatable<TreeStructureDescriptionData>, IBinarySerializable, IChangeable
    {
        #region Public Properties

        /// <summary>
        /// This is the full set, returned when responsible is true. Each category id in Categories
        /// has a key in CustomersByCategory, and each customer in a category list has a key in
        /// ProjectsByCustomer, because the TryAdd methods create the child entry together with its
        /// parent.
        /// </summary>
        List<int> Categories { get; set; }
        Dictionary<int, List<int>> CustomersByCategory { get; set; }
        Dictionary<int, List<int>> ProjectsByCustomer { get; set; }

        /// <summary>
        /// Only UpdateAdminStructure fills these lists, except ActualProjectsResponsible, which
        /// TryAddProject extends for either set.
        /// </summary>
        public List<int> ProjectsResponsible { get; set; }
        public List<int> CustomersResponsible { get; set; }
        public List<int> CustomersNoProjectResponsible { get; set; }
        public List<int> ActualProjectsResponsible { get; set; }

        /// <summary>
        /// This is the limited counterpart of the three maps above, used when responsible is false.
        /// ApplyProjectStructure fills it when canSeeAllCustomersAndProjects is false.
        /// </summary>
        List<int> LimitedCategories { get; set; }
        Dictionary<int, List<int>> LimitedCustomersByCategory { get; set; }
        Dictionary<int, List<int>> LimitedProjectsByCustomer { get; set; }

        /// <summary>
        /// Organisation maps keyed by the string passed as reportType to ApplyOrgaStructure and as
        /// state to IsResponsible. Employees are keyed by department id alone, so within one key a
        /// department id may belong to only one branch.
        /// </summary>
        Dictionary<string, List<int>> Branches { get; set; }
        Dictionary<string, Dictionary<int, List<int>>> DepartmentsByBranch { get; set; }
        Dictionary<string, Dictionary<int, List<int>>> EmployeesByDepartment { get; set; }

        #endregion

        #region Constructor

        public TreeStructureDescriptionData()
            : base()
        {
            Categories = new List<int>();
            CustomersByCategory = new Dictionary<int, List<int>>();
            ProjectsByCustomer = new Dictionary<int, List<int>>();
            ProjectsResponsible = new List<int>();
            CustomersResponsible = new List<int>();
            CustomersNoProjectResponsible = new List<int>();

            LimitedCategories = new List<int>();

            ActualProjectsResponsible = new List<int>();
            LimitedCustomersByCategory = new Dictionary<int, List<int>>();
            LimitedProjectsByCustomer = new Dictionary<int, List<int>>();

            Branches = new Dictionary<string, List<int>>();
            DepartmentsByBranch = new Dictionary<string, Dictionary<int, List<int>>>();
            EmployeesByDepartment = new Dictionary<string, Dictionary<int, List<int>>>();
        }

        #endregion

        #region Logical Functions

        /// <summary>
        /// Returns the AND of two checks: a project-side check against the set chosen by
        /// responsible, and an employee-side check against the organisation maps under state. Each
        /// side tests the most specific id that is not -1. Example: with ProjectId 7, CustomerId 3
        /// and SelectionType not Customer, the result is true only if customer 3 has a project list
        /// containing 7.
        /// </summary>
        public bool IsResponsible(PrimeStructureDescription desc, bool responsible, bool onlyCustomer = false, string state = "")
        {
            bool projectValid = false;
            // With SelectionType Customer and onlyCustomer false, the project id is ignored and
            // the branch below checks only the customer. Then customer 3 having any entry, even
            // one with an empty project list, is enough.
            if (desc.ProjectId != -1 && (desc.SelectionType != PrimeSelectionType.Customer || onlyCustomer))
            {
                projectValid = GetProjectsByCustomer(responsible).ContainsKey(desc.CustomerId) && GetProjectsByCustomer(responsible)[desc.CustomerId].Contains(desc.ProjectId);
            }
            else if (desc.CustomerId != -1)
            {
                projectValid = GetProjectsByCustomer(responsible).ContainsKey(desc.CustomerId);
            }
            else if (desc.CategoryId != -1)
            {
                // Only the category key is checked, so a category with an empty customer list
                // still passes.
                projectValid = GetCustomersByCategory(responsible).ContainsKey(desc.CategoryId);
            }
            else if (desc.Area != string.Empty)
            {
                // A non-empty Area with no ids passes when the chosen set holds at least one
                // category.
                projectValid = GetCategories(responsible).Count > 0;
            }
            else
            {
                projectValid = true;
            }

            // These lookups create empty entries for an unseen state key. Querying a key that was
            // never filled therefore fails the employee and department checks, while a description
            // with no branch still passes.
            bool employeeValid = false;
            if (desc.EmployeeId != -1)
            {
                employeeValid = GetEmployeesByDepartment(state).ContainsKey(desc.DepartmentId) && GetEmployeesByDepartment(state)[desc.DepartmentId].Contains(desc.EmployeeId);
            }
            else if (desc.DepartmentId != -1)
            {
                // The department is looked up across all branches; BranchId is not consulted here.
                employeeValid = GetEmployeesByDepartment(state).ContainsKey(desc.DepartmentId);
            }
            else
            {
                // BranchId -1 means no branch restriction and always passes.
                employeeValid = desc.BranchId == -1 || GetBranches(state).Contains(desc.BranchId);
            }
            return projectValid && employeeValid;
        }

        #endregion

        #region GetData

        /// <summary>
        /// These getters return the live collections, so additions made through them change this
        /// instance; the TryAdd methods rely on that.
        /// </summary>
        public List<int> GetCategories(bool responsible)
        {
            if (!responsible) { return LimitedCategories; }
            return Categories;
        }

        public Dictionary<int, List<int>> GetCustomersByCategory(bool responsible)
        {
            if (!responsible) { return LimitedCustomersByCategory; }
            return CustomersByCategory;
        }

        public Dictionary<int, List<int>> GetProjectsByCustomer(bool responsible)
        {
            if (!responsible) { return LimitedProjectsByCustomer; }
            return ProjectsByCustomer;
        }

        /// <summary>
        /// Unlike the overload above, a missing customer yields a fresh empty list that is not
        /// stored, so adding to it changes nothing here.
        /// </summary>
        public List<int> GetProjectsByCustomer(int customerId, bool responsible)
        {
            var dic = responsible ? ProjectsByCustomer : LimitedProjectsByCustomer;
            if (!dic.ContainsKey(customerId)) { return new List<int>(); }
            return dic[customerId];
        }


        /// <summary>
        /// Creates an empty entry for a new key on first access. These getters therefore never
        /// throw for an unknown key, but they do grow the maps, and AddBranch and its chain rely on
        /// the entry existing.
        /// </summary>
        public List<int> GetBranches(string state)
        {
            if (!Branches.ContainsKey(state))
            {
                Branches.Add(state, new List<int>());
            }

            return Branches[state];
        }

        public Dictionary<int, List<int>> GetDepartmentsByBranch(string state)
        {
            if (!DepartmentsByBranch.ContainsKey(state))
            {
                DepartmentsByBranch.Add(state, new Dictionary<int, List<int>>());
            }

            return DepartmentsByBranch[state];
        }

        public Dictionary<int, List<int>> GetEmployeesByDepartment(string state)
        {
            if (!EmployeesByDepartment.ContainsKey(state))
            {
                EmployeesByDepartment.Add(state, new Dictionary<int, List<int>>());
            }

            return EmployeesByDepartment[state];
        }
        #endregion

        #region Admin

        /// <summary>
        /// Ignores id -1. Adding the category and its empty customer list in one step keeps the
        /// list and the dictionary keys in step, so the dictionary Add never meets a duplicate key.
        /// </summary>
        void TryAddCategory(int categoryId, bool responsible)
        {
            if (categoryId != -1 && !GetCategories(responsible).Contains(categoryId))
            {
                GetCategories(responsible).Add(categoryId);
                GetCustomersByCategory(responsible).Add(categoryId, new List<int>());
            }
        }

        /// <summary>
        /// Customer id 1 is filed under projectCategoryId instead of its own category and is never
        /// added to a category's customer list. For that id projectCategoryId must be non-null,
        /// because .Value is read. The callers here pass -1 for customer-only adds, which
        /// TryAddCategory skips.
        /// </summary>
        void TryAddCustomer(int customerCategoryId, int? projectCategoryId, int customerId, bool responsible)
        {
            TryAddCategory(customerId != 1 ? customerCategoryId : projectCategoryId.Value, responsible);

            // The ContainsKey check matters when customerCategoryId is -1, since TryAddCategory
            // then added no entry.
            if (customerId != 1 && GetCustomersByCategory(responsible).ContainsKey(customerCategoryId) && !GetCustomersByCategory(responsible)[customerCategoryId].Contains(customerId))
            {
                GetCustomersByCategory(responsible)[customerCategoryId].Add(customerId);
            }

            // Every added customer gets a project list, customer 1 included, so TryAddProject can
            // index it directly.
            if (!GetProjectsByCustomer(responsible).ContainsKey(customerId))
            {
                GetProjectsByCustomer(responsible).Add(customerId, new List<int>());
            }
        }

        /// <summary>
        /// Adds whatever is missing of the chain category→customer→project; repeated calls with the
        /// same ids add nothing twice.
        /// </summary>
        void TryAddProject(int customerCategoryId, int? projectCategoryId, int customerId, int projectId, bool responsible)
        {
            TryAddCustomer(customerCategoryId, projectCategoryId, customerId, responsible);

            if (!GetProjectsByCustomer(responsible)[customerId].Contains(projectId))
            {
                GetProjectsByCustomer(responsible)[customerId].Add(projectId);
            }

            // Collects every project added to either set, whatever the value of responsible.
            if (!ActualProjectsResponsible.Contains(projectId))
            {
                ActualProjectsResponsible.Add(projectId);
            }
        }

        /// <summary>
        /// Fills only the full set and the public lists, based on the user's create and edit rights
        /// and the given responsibility lists. Customer ids in customers must be unique, because
        /// each one is added to a Dictionary.
        /// </summary>
        public void UpdateAdminStructure(
            IEnumerable<CategoryData> categories,
            IEnumerable<CustomerData> customers,
            IEnumerable<ProjectData> projects,
            bool createCustomers,
            bool createProjects,
            bool editCustomers,
            bool editProjects,
            List<int> responsibleProjectList,
            List<int> responsibleCustomerList)
        {
            foreach (CategoryData category in categories)
            {
                // Because && binds tighter than ||, non-internal categories need a customer right
                // and internal categories need a project right.
                if ((createCustomers || editCustomers) && !category.IsInternal || (createProjects || editProjects) && category.IsInternal)
                {
                    TryAddCategory(category.Id, true);
                }
            }
            // Records every customer, whether included or not, so that projects below can find
            // their customer's category.
            Dictionary<int, int> customerToCategoryIdDic = new Dictionary<int, int>();
            foreach (CustomerData customer in customers)
            {
                // A customer is included if the user can both edit and create customers, edits
                // customers and is responsible for this one, or can both edit and create projects.
                if ((editCustomers && createCustomers) || ((editCustomers && responsibleCustomerList.Contains(customer.Id)) || (editProjects && createProjects)))
                {
                    // This also adds the customer's category, even when the category loop above
                    // skipped it.
                    TryAddCustomer(customer.CategoryId, -1, customer.Id, true);
                }

                customerToCategoryIdDic.Add(customer.Id, customer.CategoryId);
            }

            foreach (ProjectData project in projects)
            {
                // Hidden projects count toward CustomersResponsible only when editCustomers is
                // set.
                if (!project.IsHidden || editCustomers)
                {
                    if ((createProjects || (editProjects && responsibleProjectList.Contains(project.Id))))
                    {
                        if (!CustomersResponsible.Contains(project.CustomerId))
                        {
                            CustomersResponsible.Add(project.CustomerId);
                        }
                    }
                }

                // Unlike the check above, this one needs no editProjects and ignores IsHidden:
                // createProjects or any listed project marks its customer.
                if ((createProjects || responsibleProjectList.Contains(project.Id)))
                {
                    if (!CustomersNoProjectResponsible.Contains(project.CustomerId))
                    {
                        CustomersNoProjectResponsible.Add(project.CustomerId);
                    }
                }

                // Projects whose customer is not in customers, and all hidden projects, never
                // enter the tree.
                if (customerToCategoryIdDic.ContainsKey(project.CustomerId) && !project.IsHidden)
                {
                    // A project whose customer is in responsibleCustomerList is added even without
                    // project rights.
                    if (
                        createProjects ||
                        ((editProjects && responsibleProjectList.Contains(project.Id)) ||
                        responsibleCustomerList.Contains(project.CustomerId)))
                    {
                        TryAddProject(customerToCategoryIdDic[project.CustomerId], project.CategoryId ?? -1, project.CustomerId, project.Id, true);
                    }
                }
                // Appended without a Contains check, so the list gets one entry per matching
                // project in the input.
                if ((createProjects || (editProjects && responsibleProjectList.Contains(project.Id))))
                {
                    ProjectsResponsible.Add(project.Id);
                }
            }
        }

        /// <summary>
        /// Fills the full set when canSeeAllCustomersAndProjects is true and the limited set
        /// otherwise. It takes either all customers and projects or only those tied to the
        /// responsibility lists. Customer ids must be unique, because each one goes into a
        /// Dictionary.
        /// </summary>
        public void ApplyProjectStructure(
            bool canSeeAllCustomersAndProjects,
            IEnumerable<CategoryData> categories,
            IEnumerable<CustomerData> customers,
            IEnumerable<ProjectData> projects,
            List<int> responsibleCustomerList,
            List<int> responsibleProjectList)
        {
            Dictionary<int, int> customerToCatIdDic = new Dictionary<int, int>();

            foreach (CustomerData customer in customers)
            {
                if (canSeeAllCustomersAndProjects || responsibleCustomerList.Contains(customer.Id))
                {
                    TryAddCustomer(customer.CategoryId, -1, customer.Id, canSeeAllCustomersAndProjects);
                }

                customerToCatIdDic.Add(customer.Id, customer.CategoryId);
            }

            foreach (ProjectData project in projects)
            {
                bool isResponsibleCustomer = canSeeAllCustomersAndProjects || responsibleCustomerList.Contains(project.CustomerId);
                if (customerToCatIdDic.ContainsKey(project.CustomerId))
                {
                    // A listed project of a customer that is not responsible still adds that
                    // customer and its category to the set through TryAddProject. Example: if
                    // customer 3 is not listed but visible project 7 is, customer 3 gets the list
                    // [7]. A hidden project enters only through a responsible customer or see-all.
                    if (isResponsibleCustomer || responsibleProjectList.Contains(project.Id))
                    {
                        if (!project.IsHidden || isResponsibleCustomer)
                        {
                            // Only projects of CustomerData.FIRM_CUSTOMER that have a CategoryId
                            // pass it on; all others pass -1, which TryAddCategory skips.
                            TryAddProject(customerToCatIdDic[project.CustomerId], project.CustomerId == CustomerData.FIRM_CUSTOMER && project.CategoryId.HasValue ? project.CategoryId.Value : -1, project.CustomerId, project.Id, canSeeAllCustomersAndProjects);
                        }
                    }
                }
            }
        }

        #endregion

        #region Organistaion

        /// <summary>
        /// Registers the branch together with its empty department list, keeping both maps in step
        /// for this reportType.
        /// </summary>
        void AddBranch(string reportType, int branchId)
        {
            if (!GetBranches(reportType).Contains(branchId))
            {
                GetBranches(reportType).Add(branchId);
                GetDepartmentsByBranch(reportType).Add(branchId, new List<int>());
            }
        }

        /// <summary>
        /// Creates the branch if needed. A department id already filed under another branch of the
        /// same reportType makes the employee-map Add throw.
        /// </summary>
        void AddDepartment(string reportType, int branchId, int departmentId)
        {
            AddBranch(reportType, branchId);
            if (!GetDepartmentsByBranch(reportType)[branchId].Contains(departmentId))
            {
                GetDepartmentsByBranch(reportType)[branchId].Add(departmentId);
                GetEmployeesByDepartment(reportType).Add(departmentId, new List<int>());
            }
        }

        /// <summary>
        /// Builds any missing branch and department first, then adds the employee once.
        /// </summary>
        void AddEmployee(string reportType, int branchId, int departmentId, int employeeId)
        {
            AddDepartment(reportType, branchId, departmentId);

            if (!GetEmployeesByDepartment(reportType)[departmentId].Contains(employeeId))
            {
                GetEmployeesByDepartment(reportType)[departmentId].Add(employeeId);
            }
        }

        /// <summary>
        /// Fills the organisation maps under reportType according to state. State 1 adds all
        /// branches, departments and employees. State 0 adds employees named by a privilege that
        /// grants this reportType. States 2, 3 and 4 add the employees of curBra, of curDep, or
        /// only curEmpl. Any other state adds nothing.
        /// </summary>
        public void ApplyOrgaStructure(
            string reportType,
            int state,
            IEnumerable<BranchData> branches,
            IEnumerable<DepartmentData> departments,
            IEnumerable<EmployeeData> employees,
            EmployeeData curEmpl,
            DepartmentData curDep,
            BranchData curBra,
            IEnumerable<EmployeePrivilegeAssignmentData> privileges)
        {
            Dictionary<int, int> departmentToBranchIdDic = new Dictionary<int, int>();

            foreach (BranchData branch in branches)
            {
                if (state == 1)
                {
                    AddBranch(reportType, branch.Id);
                }
            }

            foreach (DepartmentData departement in departments)
            {
                if (state == 1)
                {
                    AddDepartment(reportType, departement.BranchId, departement.Id);
                }

                // This map is built for every state, because each employee add needs the
                // employee's branch. Duplicate department ids throw here, and an employee whose
                // department is not in departments throws KeyNotFoundException when that lookup
                // runs.
                departmentToBranchIdDic.Add(departement.Id, departement.BranchId);
            }

            foreach (EmployeeData employee in employees)
            {
                if (state == 0)
                {
                    foreach (var privilege in privileges)
                    {
                        bool hasAccess = false;
                        // An unknown report type leaves hasAccess false, so no privilege grants
                        // it.
                        switch (reportType)
                        {
                            case "EmployeeReport":
                                hasAccess = privilege.EmployeeReport;
                                break;
                            case "TimeRecordSummary":
                                hasAccess = privilege.BookingOverView;
                                break;
                            case "TimeRecordReport":
                                hasAccess = privilege.BookingReport;
                                break;
                            case "TimeRecordAccounting":
                                hasAccess = privilege.Accounting;
                                break;
                            case "AbsenceReport":
                                hasAccess = privilege.AbsenceReport;
                                break;
                            case "ResourceReport":
                                hasAccess = privilege.RessourceReport;
                                break;
                            case "OrganisationReport":
                                hasAccess = privilege.OrganisationReport;
                                break;
                            case "PlanReport":
                                hasAccess = privilege.PlanReport;
                                break;
                            case "Assignments":
                                hasAccess = privilege.Assignments;
                                break;
                        }

                        // The first privilege that grants access and names this employee adds
                        // them, and break stops checking further privileges for this employee.
                        if (hasAccess & privilege.DestinationEmployeeId == employee.Id)
                        {
                            AddEmployee(reportType, departmentToBranchIdDic[employee.DepartmentId], employee.DepartmentId, employee.Id);
                            break;
                        }
                    }
                }

                // Because && binds tighter than ||, each state is paired with its own test.
                // curBra, curDep and curEmpl are read only for states 2, 3 and 4 respectively, and
                // the object read must then be non-null.
                if (state == 1 || state == 2 && departmentToBranchIdDic[employee.DepartmentId] == curBra.Id || state == 3 && employee.DepartmentId == curDep.Id || state == 4 && employee.Id == curEmpl.Id)
                {
                    AddEmployee(reportType, departmentToBranchIdDic[employee.DepartmentId], employee.DepartmentId, employee.Id);
                }
            }
        }

        #endregion

        #region IEquatable<TreeStructureDescriptionData> Members

        public bool Equals(TreeStructureDescriptionData other)
        {
            return false;
        }

        #endregion

        #region IUpdatable<TreeStructureDescriptionData> Members

        public void Update(TreeStructureDescriptionData item)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IBinarySerializable

        public void Deserialize(BinaryReader b)
        {
            throw new NotImplementedException();
        }

        public void Serialize(BinaryWriter writer)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IChangeable Members

        public void RaiseChanges()
        {
        }

        #endregion
    }
}
