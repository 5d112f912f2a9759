/*
 * Builds a project tree from the client caches and hands it to projectTree. FillTree creates up to
 * three top nodes (Intern, Kunden and Produkte), depending on the WithIntern and WithProducts
 * settings. AddInternal and AddCustomerOrProduct fill them, going through categories when
 * WithCategories is on, then customers, down to AddProject for the visible projects. Init runs
 * this build and sets the result as the data source. The filter and check-state methods delegate
 * to projectTree, and all but CheckNodesRecursive route exceptions to Globals.HandleException.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Entities;
using System.Collections.ObjectModel;
using Prime.Client.Controls.Trees;

namespace Prime.Client.Controls.Trees
{
	public partial class ProjectTreeUserControl
	{

		#region Properties
		public TemplateItem ActiveNode
		{
			// Reads the active node straight from projectTree on each access.
			get { return projectTree.ActiveNode; }
		}

		public bool MultiSelect
		{
			get { return projectTree.MultiSelect; }
			set { projectTree.MultiSelect = value; }
		}

		public decimal CurrentPreferredSize
		{
			// The width the tree requested in its last layout measure, converted from double to
			// decimal.
			get { return (decimal)projectTree.DesiredSize.Width; }
		}
		#endregion

		#region constructor
		public ProjectTreeUserControl()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because projectTree is assigned only while the XAML
			// is loaded.
			projectTree.AllowDragDrop = false;
		}
		#endregion

		#region Init
		public void Init()
		{
			try
			{
				// The tree is rebuilt from the caches on every call; if the build throws,
				// SetDataSource is never reached.
				var firstNode = FillTree();
				projectTree.SetDataSource(firstNode, "Project");
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}
		#endregion

		#region SetProjectCheckStates

		/// <summary>
		/// Aktualisiert die ChechStates im der Treeview
		/// </summary>
		/// <param name="value"></param>
		public void SetProjectCheckStates(List<object> value)
		{
			try
			{
				projectTree.SetCheckStates(value, "Project");
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}
		#endregion

		#region CheckNodesRecursive
		/// <summary>
		/// ToogleCheckedState eines TemplateItems einer DX WebTreeview
		/// </summary>
		/// <param name="checkState">Checkstate des Subnodes angeben. Bei true wird der ChechState = 1 gesetzt, bei false der ChechState = 0</param>
		public void CheckNodesRecursive(bool checkState)
		{
			// There is no try/catch here, so unlike the other delegating methods any exception
			// reaches the caller.
			projectTree.CheckNodesRecursive(checkState);
		}
		#endregion

		#region SetFilter
		public void SetFilter(string checkString, bool expand, bool select)
		{
			try
			{
				projectTree.SetFilter(checkString, expand, select);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}
		#endregion

		#region FillTree
		/// <summary>
		/// erzeugt ein Projektbaum
		/// </summary>
		private static ObservableCollection<TemplateItem> FillTree()
		{
			var firstNode = new ObservableCollection<TemplateItem>();


			// Running top-level Position: Intern is 0 when present, then Kunden, then Produkte.
			// For example, with WithIntern off and WithProducts on, Kunden gets 0 and Produkte
			// gets 1.
			int firstPos = 0;
			if (CacheManager.Instance.PrimeSettings.WithIntern)
			{
				var internTopNode = new TemplateItem
					{
						Key = "Internal",
						Title = "Intern",
						Position = firstPos,
						RealId = -1
					};
				firstPos++;

				internTopNode.ImagePath = "ProjectFolder16";
				internTopNode.ImageVisible = true;
				// The Intern node is tagged with a customer whose Id is 1, the same customer id
				// that AddInternal reads projects for.
				var cd = new CustomerData();
				cd.Id = 1;
				internTopNode.Tag = cd;
				AddInternal(internTopNode);
				firstNode.Add(internTopNode);
			}

			var customerTopNode = new TemplateItem
				{
					Key = "Customers",
					Title = "Kunden",
					Position = firstPos,
					RealId = -1
				};
			firstPos++;

			customerTopNode.ImagePath = "CustomerFolder16";
			customerTopNode.ImageVisible = true;
			// Customer categories or customers are added first; without WithProducts, the products
			// are appended to this same node further down.
			AddCustomerOrProduct(customerTopNode, true);
			firstNode.Add(customerTopNode);


			if (CacheManager.Instance.PrimeSettings.WithProducts)
			{
				var productTopNode = new TemplateItem
					{
						Key = "Products",
						Title = "Produkte",
						Position = firstPos,
						RealId = -1
					};
				productTopNode.ImagePath = "ProductFolder16";
				productTopNode.ImageVisible = true;
				AddCustomerOrProduct(productTopNode, false);
				firstNode.Add(productTopNode);
			}
			else
			{
				// This second pass appends after the customer entries, and its Position numbering
				// restarts at 0. With WithCategories on, the non-internal categories are listed a
				// second time, now with product icons and product customers.
				AddCustomerOrProduct(customerTopNode, false);
			}

			return firstNode;
		}

		private static void AddInternal(TemplateItem parent)
		{
			// The projects of customer 1, the customer the Intern node is tagged with.
			List<int> projectList = CacheManager.Instance.AdminStructure.GetProjectsByCustomer(1, true);
			if (CacheManager.Instance.PrimeSettings.WithCategories)
			{
				List<int> categoryList = CacheManager.Instance.AdminStructure.GetCategories(true);

				int categoryCount = 0;
				foreach (var categoryId in categoryList)
				{
					var category = CacheManager.Instance.CategoryCache.Get(categoryId);
					// Only internal categories appear under Intern; AddCustomerOrProduct lists the
					// others.
					if (category.IsInternal)
					{
						var categoryNode = new TemplateItem
							{
								Key = "Category" + category.Id.ToString(),
								Title = category.Name,
								Position = categoryCount,
								Tag = category,
								RealId = category.Id
							};
						categoryCount++;

						categoryNode.ImagePath = "ProjectFolder16";
						categoryNode.ImageVisible = true;
						categoryNode.Parent = parent;
						// A category node is added even when no project matches it, so an internal
						// category with no visible projects shows as an empty folder.
						AddProject(categoryNode, projectList, category.Id);
						parent.Childs.Add(categoryNode);
					}
				}
			}
			else
			{
				// Without categories, every visible project of customer 1 hangs directly under the
				// parent.
				AddProject(parent, projectList);
			}
		}

		/// <summary>
		/// With categories enabled, non-internal categories are listed and isCustomer picks the
		/// icon and the product flag. Without categories, every visible customer (isCustomer) or
		/// product (not isCustomer) is listed directly.
		/// </summary>
		private static void AddCustomerOrProduct(TemplateItem parent, bool isCustomer)
		{
			// Counts only the nodes actually added, in either branch below, so skipped categories
			// or customers leave no gaps in Position.
			int keyCount = 0;
			if (CacheManager.Instance.PrimeSettings.WithCategories)
			{
				List<int> categoryList = CacheManager.Instance.AdminStructure.GetCategories(true);
				foreach (var categoryId in categoryList)
				{
					var category = CacheManager.Instance.CategoryCache.Get(categoryId);
					if (!category.IsInternal)
					{
						var categoryNode = new TemplateItem
							{
								Key = "Category" + category.Id.ToString(),
								Title = category.Name,
								Position = keyCount,
								Tag = category,
								RealId = category.Id
							};
						keyCount++;

						categoryNode.ImagePath = isCustomer ? "CustomerFolder16" : "ProductFolder16";
						categoryNode.ImageVisible = true;
						// Passing !isCustomer makes InitCategoryNode keep products in the product
						// pass and non-products in the customer pass.
						InitCategoryNode(categoryNode, category.Id, !isCustomer);
						categoryNode.Parent = parent;
						parent.Childs.Add(categoryNode);
					}
				}
			}
			else
			{
				var customerList = CacheManager.Instance.AdminStructure.GetCustomersByCategory(true);
				foreach (var item in customerList.Values)
				{
					foreach (var customerId in item)
					{
						var customer = CacheManager.Instance.CustomerCache.Get(customerId);
						// isCustomer true keeps non-products and false keeps products; hidden
						// entries are skipped and do not advance keyCount.
						if (!customer.IsHidden && customer.CustomerIsProduct != isCustomer)
						{
							var customerNode = new TemplateItem
								{
									Key = "Customer" + customer.Id.ToString(),
									Title = customer.Name,
									Position = keyCount,
									Tag = customer,
									RealId = customer.Id
								};
							keyCount++;

							customerNode.ImagePath = customer.CustomerIsProduct ? "Product16" : "Customer16";
							customerNode.ImageVisible = true;
							AddProject(customerNode,
									   CacheManager.Instance.AdminStructure.GetProjectsByCustomer(customer.Id, true));
							customerNode.Parent = parent;
							parent.Childs.Add(customerNode);
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds one node per visible project in list order; when categoryId is given, projects of
		/// other categories are skipped. Position counts only the added nodes: for projects [10
		/// hidden, 11, 12 in another category, 13], 11 gets 0 and 13 gets 1.
		/// </summary>
		private static void AddProject(TemplateItem parent, List<int> internalProjectList, int? categoryId = null)
		{
			int keyCount = 0;

			foreach (var item in internalProjectList)
			{
				var project = CacheManager.Instance.ProjectCache.Get(item);
				if (!project.IsHidden)
				{
					if (categoryId.HasValue && project.CategoryId != categoryId)
						continue;

					var projectNode = new TemplateItem
						{
							Key = "Project" + project.Id.ToString(),
							Title = project.Name,
							Position = keyCount,
							Tag = project,
							RealId = project.Id
						};
					keyCount++;
					projectNode.ImagePath = "Project16";
					projectNode.ImageVisible = true;
					projectNode.Parent = parent;
					parent.Childs.Add(projectNode);
				}
			}
		}

		/// <summary>
		/// Adds the visible customers (or, with product set, the products) of a category, sorted
		/// by name, each with its own projects.
		/// </summary>
		private static void InitCategoryNode(TemplateItem categoryNode, int categoryId, bool product)
		{
			List<int> customerIds = CacheManager.Instance.AdminStructure.GetCustomersByCategory(true)[categoryId];
			// Keyed by display name, so customers come out in name order.
			var customerDictionary = new SortedList<string, CustomerData>();
			foreach (var id in customerIds)
			{
				var customerData = CacheManager.Instance.CustomerCache.Get(id);
				string customerName = customerData.Name;
				int namCounter = 1;
				string uniqueName = customerName;
				// Repeated names get a numbered suffix until the key is free, so three customers
				// named Alpha become Alpha, Alpha #1 and Alpha #2. The suffixed key also becomes
				// the node Title.
				while (customerDictionary.ContainsKey(uniqueName))
				{
					uniqueName = customerName + " #" + namCounter;
					namCounter++;
				}

				customerDictionary.Add(uniqueName, customerData);
			}

			int keyCount = 0;
			foreach (var item in customerDictionary)
			{
				// Hidden and wrong-kind customers are filtered out only after naming, so a hidden
				// duplicate can still push a visible customer to a #1 suffix.
				if (!item.Value.IsHidden && item.Value.CustomerIsProduct == product)
				{
					var customerNode = new TemplateItem
						{
							Key = "Customer" + item.Value.Id.ToString(),
							Title = item.Key,
							Position = keyCount,
							Tag = item.Value,
							RealId = item.Value.Id
						};
					keyCount++;
					// Always the customer icon, including for product entries in the product pass.
					customerNode.ImagePath = "Customer16";
					customerNode.ImageVisible = true;
					AddProject(customerNode,
							   CacheManager.Instance.AdminStructure.GetProjectsByCustomer(item.Value.Id, true));
					customerNode.Parent = categoryNode;
					categoryNode.Childs.Add(customerNode);
				}
			}
		}
		#endregion
	}
}
