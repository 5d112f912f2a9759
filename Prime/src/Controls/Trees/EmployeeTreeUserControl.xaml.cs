/*
 * Builds and hosts a tree of the logged-on user's own branch, department and employees, drawn from
 * the client caches and the company division service. FillTree assembles TemplateItem nodes and
 * hands them to employeeTree; it runs from Init and again whenever EmployeeViewMode is assigned.
 * In Standard mode the nesting is branch, department, employee. In CompanyDivisions mode employees
 * sit under one root node per company division, and only employees whose division is marked
 * IsUsedInResources appear. The public filter and check-state methods pass straight through to
 * employeeTree and route any exceptions to Globals.HandleException.
 */
using System.Windows;
using System;
using System.Collections.ObjectModel;
using Prime.Common;
using Prime.Messaging.Binary;
using Prime.DataObjects;
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Entities;
using Prime.CacheInterfaces;
using System.Collections.Generic;
using Prime.Client.Controls.Trees;

namespace Prime.Client.Controls.Trees
{
	public partial class EmployeeTreeUserControl
	{
		/// <summary>
		/// Backing field for EmployeeViewMode; FillTree reads it through the property to choose the
		/// node layout.
		/// </summary>
		private EmployeeViewMode employeeViewMode;

		#region constructor
		public EmployeeTreeUserControl()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because employeeTree is assigned only while the
			// XAML is loaded.
			employeeTree.AllowDragDrop = false;
		}
		#endregion

		#region Properties
		public EmployeeViewMode EmployeeViewMode
		{
			get { return employeeViewMode; }
			// Every assignment rebuilds the whole tree at once, even when the value is unchanged,
			// and unlike Init any exception from FillTree propagates to the caller.
			set
			{
				employeeViewMode = value;
				FillTree();
			}
		}

		public bool MultiSelect
		{
			get { return employeeTree.MultiSelect; }
			set { employeeTree.MultiSelect = value; }
		}

		public decimal CurrentPreferredSize
		{
			// The width the tree requested in its last layout measure, converted from double to
			// decimal.
			get { return (decimal)employeeTree.DesiredSize.Width; }
		}
		#endregion

		#region Init
		public void Init()
		{
			try
			{
				FillTree();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}
		#endregion

		#region CheckAllAssigned
		public void CheckAllAssigned(List<int> projectAssignments)
		{
			try
			{
				// Delegates to CheckNodesRecursive with false, which reports its own failures
				// through Globals.HandleException.
				CheckNodesRecursive(false);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}
		#endregion

		#region SetFilter
		public void SetFilter(string checkString, bool expand, bool select)
		{
			try
			{
				employeeTree.SetFilter(checkString, expand, select);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}
		#endregion

		#region CheckNodesRecursive
		public void CheckNodesRecursive(bool checkState)
		{
			try
			{
				employeeTree.CheckNodesRecursive(checkState);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}
		#endregion

		#region SetEmployeeCheckStates (public)
		public void SetEmployeeCheckStates(List<object> value)
		{
			try
			{
				// Uses the same "Employee" argument that FillTree passes to SetDataSource.
				employeeTree.SetCheckStates(value, "Employee");
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}
		#endregion

		private void FillTree()
		{
			#region Fill Menu Tee

			var firstNode = new ObservableCollection<TemplateItem>();
			TemplateItem branchNode;
			TemplateItem departmentNode;
			TemplateItem employeeNode;

			// Keys are the name followed by the Id, so branches sort by name and two branches with
			// the same name still get distinct keys; SortedList.Add throws on a duplicate key. For
			// example, two branches named "North" with ids 3 and 7 get the keys "North3" and
			// "North7".
			var branches = new SortedList<string, BranchData>();
			foreach (var branch in CacheManager.Instance.BranchCache.GetAll())
				branches.Add(branch.Name + branch.Id.ToString(), branch);
			// Company divisions that already have a root node in CompanyDivisions mode, so that
			// each division gets exactly one node.
			var initedOragnisationIds = new List<Guid>();
			var companyDivisions = WebServiceCache.CompanyDivisionService.GetAll();
			// Division lookup by Id. In CompanyDivisions mode the employee filter and organisation
			// nodes index it directly, so an employee whose CompanyDivisionId is absent here makes
			// the indexer throw KeyNotFoundException.
			var dicCompanyDivisons = new Dictionary<Guid, CompanyDivisionData>();
			foreach (var item in companyDivisions)
				dicCompanyDivisons.Add(item.Id, item);
			int organisationCount;
			int branchCount;

			branchCount = 0;
			organisationCount = 0;
			// Holds the logged-on user's department record; only its BranchId is used, to select
			// the one branch that gets built.
			var logonDepartmentId = CacheManager.Instance.DepartmentCache.Get(CacheManager.Instance.UserInfo.DepartmentId);

			foreach (var itemBranch in branches.Values)
			{
				// Every other branch is skipped, so the tree never holds more than the user's own
				// branch.
				if (itemBranch.Id == logonDepartmentId.BranchId)
				{
					// In CompanyDivisions mode branchNode stays null; the null checks further down
					// then leave departments out of the tree.
					if (EmployeeViewMode == EmployeeViewMode.Standard)
					{
						branchNode = new TemplateItem
							{
								Key = "Branch" + itemBranch.Id.ToString(),
								RealId = itemBranch.Id,
								Title = itemBranch.Name,
								Position = branchCount,
								Tag = itemBranch
							};
						branchNode.ImageVisible = true;
						branchNode.ImagePath = "Branch16";
						branchCount++;
					}
					else
						branchNode = null;

					// Uses the same name-plus-Id key scheme as the branches, giving name order
					// within the branch.
					var departments = new SortedList<string, DepartmentData>();
					foreach (var department in CacheManager.Instance.DepartmentCache.Get1(itemBranch.Id))
						departments.Add(department.Name + department.Id.ToString(), department);
					int departmentCount = 0;
					foreach (var itemDepartment in departments.Values)
					{
						// Only the user's own department is expanded into employees.
						if (itemDepartment.Id == CacheManager.Instance.UserInfo.DepartmentId)
						{
							if (EmployeeViewMode == EmployeeViewMode.Standard)
							{
								departmentNode = new TemplateItem
									{
										Key = "Department" + itemDepartment.Id.ToString(),
										RealId = itemDepartment.Id,
										Title = itemDepartment.Name,
										Position = departmentCount,
										Tag = itemDepartment
									};
								departmentNode.ImageVisible = true;
								departmentNode.ImagePath = "Department16";
								departmentCount++;
							}
							else
								departmentNode = null;


							// Employees are ordered by their ToString text, with the Id appended
							// to keep the keys unique.
							SortedList<string, EmployeeData> employees = new SortedList<string, EmployeeData>();
							foreach (var employeeData in CacheManager.Instance.EmployeeCache.Get1(itemDepartment.Id))
								employees.Add(employeeData.ToString() + employeeData.Id.ToString(), employeeData);
							int employeeCount = 0;

							foreach (var employeeItem in employees.Values)
							{
								// The node is built from the EmployeeCache.Get result, not from
								// the list item that Get1 returned.
								var employee = CacheManager.Instance.EmployeeCache.Get(employeeItem.Id);

								// In Standard mode the || short-circuits, so the division lookup
								// never runs; in CompanyDivisions mode only employees whose
								// division has IsUsedInResources set get a node.
								if (EmployeeViewMode == EmployeeViewMode.Standard ||
									 dicCompanyDivisons[employee.CompanyDivisionId].IsUsedInResources)
								{
									employeeNode = new TemplateItem
										{
											Key = "Employee" + employee.Id.ToString(),
											RealId = employee.Id,
											Title = employee.ToString(),
											Position = employeeCount,
											Tag = employee
										};
									employeeNode.ImageVisible = true;
									employeeNode.ImagePath = "Employee16";
									// employeeCount runs across the whole department, so in
									// CompanyDivisions mode positions under one division need not
									// be consecutive. For example, employees A (division X), B (Y)
									// and C (X) get Positions 0 and 2 under X and 1 under Y.
									employeeCount++;
									TemplateItem organisationNode = null;
									if (EmployeeViewMode == EmployeeViewMode.CompanyDivisions)
									{
										// The first employee of a division creates that division's
										// root node; later employees of the same division find it
										// by searching firstNode for its key.
										if (!initedOragnisationIds.Contains(employee.CompanyDivisionId))
										{
											initedOragnisationIds.Add(employee.CompanyDivisionId);
											organisationNode = new TemplateItem
											{
												Key = "Organisation" + employee.CompanyDivisionId.ToString(),
												RealId = employee.CompanyDivisionId,
												Title =
													dicCompanyDivisons[employee.CompanyDivisionId].Name,
												Position = organisationCount,
												Tag = dicCompanyDivisons[employee.CompanyDivisionId]
											};
											organisationNode.ImageVisible = true;
											organisationNode.ImagePath = "Branch16";
											// Division nodes go straight into the root collection
											// rather than under a branch.
											firstNode.Add(organisationNode);
											organisationCount++;
										}
										else
										{
											foreach (var firstNodeItem in firstNode)
											{
												if (firstNodeItem.Key == "Organisation" + employee.CompanyDivisionId.ToString())
												{
													organisationNode = firstNodeItem;
													organisationNode.RealId =
														employee.CompanyDivisionId;
													break;
												}
											}
										}
									}
									if (EmployeeViewMode == EmployeeViewMode.Standard)
									{
										// In this mode departmentNode was created under the same
										// Standard check, so it is non-null here.
										employeeNode.Parent = departmentNode;
										if (departmentNode != null)
											departmentNode.Childs.Add(employeeNode);
									}
									else
									{
										employeeNode.Parent = organisationNode;
										if (organisationNode != null)
											organisationNode.Childs.Add(employeeNode);
									}
								}
							}

							// A department with no employee nodes is dropped; in CompanyDivisions
							// mode departmentNode is null, so this block is skipped.
							if (departmentNode != null && departmentNode.Childs.Count > 0)
							{
								departmentNode.Parent = branchNode;
								if (branchNode != null)
									branchNode.Childs.Add(departmentNode);
							}
						}
					}
					// A branch reaches the roots only when at least one department was attached to
					// it.
					if (branchNode != null && branchNode.Childs.Count > 0)
						firstNode.Add(branchNode);
				}
			}

			employeeTree.SetDataSource(firstNode, "Employee");
			#endregion
		}

		#region SetEmployeeCheckStates

		/// <summary>
		/// Aktualisiert die ChechStates im der Treeview
		/// </summary>
		/// <param name="value"></param>
		private void SetEmployeeCheckStates(List<ProjectEmployeeAssignment> value)
		{
			// Copies the assignments into a List<object>, so the call below resolves to the public
			// List<object> overload instead of back to this method.
			List<object> myAssignList = new List<object>();
			foreach (var item in value)
				myAssignList.Add(item);
			SetEmployeeCheckStates(myAssignList);
		}
		#endregion
	}
}
