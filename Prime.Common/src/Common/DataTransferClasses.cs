/*
 * Turns one selected tree item into a full structure description and provides small two-value
 * tuple types that can be serialized. The PrimeStructureDescription constructor takes the item and
 * looks up its missing parents through the ICacheManager caches: category, customer, project, task
 * and price list on the project side, and branch, department and employee on the organisation
 * side. It then works out the area type, the Active flag and the selection kind, and copies every
 * resolved object's key into flat Id fields. ApplySelectionType has to run after construction, and
 * after any later change to SelectionType, before the label properties are read; it fills them
 * from the resolved objects. The tuple classes share one pattern: field-wise Equals, Update and
 * Clone, a hash built from ToString, and a fixed binary layout written by Serialize and read back
 * by Deserialize in the same field order.
 */
using System;
using System.Collections.Generic;
using Prime.DataObjects;
using Prime.CacheInterfaces;
using Prime.Messaging.Binary;
using System.IO;
using System.Runtime.Serialization;

namespace Prime.Common
{
	public class PrimeStructureDescription
	{
		/// <summary>
		/// Stays null until the constructor derives it: from a RootData id, as Intern for the firm
		/// customer, or else from the resolved Category and then the Customer.
		/// </summary>
		public int? CategoryType { get; set; }

		public CategoryData Category { get; set; }
		public CustomerData Customer { get; set; }
		public ProjectData Project { get; set; }
		public ProjectTaskData ProjectTask { get; set; }
		public ProjectRefEmployeeData Assignment { get; set; }
		public PriceListData PriceList { get; set; }
		public BranchData Branch { get; set; }
		public DepartmentData Department { get; set; }
		public EmployeeData Employee { get; set; }
		public PriceListItemData PriceListItem { get; set; }
		public EmployeeActivityTypeAssignmentData EmployeeActivityAssginment { get; set; }

		/// <summary>
		/// Set only by the constructor branches that resolve an item; any other selection leaves it
		/// at false.
		/// </summary>
		public bool Active { get; set; }

		/// <summary>
		/// Only ApplySelectionType writes this, and only inside certain switch cases. It is not
		/// cleared at the start of that method, so a case that does not match keeps the earlier
		/// value.
		/// </summary>
		public string CurrentMainItemList { get; set; }
		public string CurrentMainItemName { get; set; }
		public string TreeCurrentMainItem { get; set; }
		public string TreeCurrentMainItemName { get; set; }

		public string CurrentMainItem { get; set; }
		/// <summary>
		/// The constructor assigns only some enum values. Values such as ProjectRefEmployee,
		/// BudgetPosition or EmployeeCalendar must be set by the caller before ApplySelectionType,
		/// which reads them to pick the list label.
		/// </summary>
		public PrimeSelectionType SelectionType { get; set; }
		public bool HasFixProjectPath { get; set; }
		public bool HasFixEmployeePath { get; set; }
		public bool IsProduct { get; set; }
		public bool IsIntern { get; set; }
		public bool CustomerProject { get; set; }

		public string MainArea { get; set; }
		public string Area { get; set; }
		/// <summary>
		/// Every int key uses -1 to mean "not resolved"; the constructor sets these keys again from
		/// the objects at its end.
		/// </summary>
		public int CategoryId { get; set; }
		public int CustomerId { get; set; }
		public int ProjectId { get; set; }
		public Guid ProjectTaskGuid { get; set; }
		public int BranchId { get; set; }
		public int DepartmentId { get; set; }
		public int EmployeeId { get; set; }
		public Guid? PriceListId { get; set; }
		public Guid? PriceListItemId { get; set; }

		#region Readonly Properties

		/// <summary>
		/// Each name getter returns an empty string when its object is missing, so label code can
		/// read them without null checks on the object.
		/// </summary>
		public string CustomerName { get { return Customer == null ? string.Empty : Customer.Name; } }
		public string CategoryName { get { return Category == null ? string.Empty : Category.Name; } }
		/// <summary>
		/// False for a customer selection even though Project is set, because that branch stores
		/// the customer's hidden project and marks CustomerProject.
		/// </summary>
		public bool HasProject { get { return Project != null && !CustomerProject; } }
		public string PriceListName { get { return PriceList == null ? string.Empty : PriceList.Name; } }
		public string ProjectName { get { return Project == null ? string.Empty : Project.Name; } }
		public string ProjectTaskName { get { return ProjectTask == null ? string.Empty : ProjectTask.Name; } }
		public string BranchName { get { return Branch == null ? string.Empty : Branch.Name; } }
		public string DepartmentName { get { return Department == null ? string.Empty : Department.Name; } }
		public string EmployeeName { get { return Employee == null ? string.Empty : Employee.Name; } }

		public bool CustomerActive { get { return Customer != null && Customer.ItemActive; } }
		public bool ProjectActive { get { return Project != null && Project.IsActive; } }
		/// <summary>
		/// The "FullyActive" getters chain parent checks. For example, EmployeeFullyActive needs
		/// the employee, its department and that department's branch to be active, and it is false
		/// if any of them is null.
		/// </summary>
		public bool ProjectFullyActive { get { return CustomerActive && ProjectActive; } }
		public bool PriceListActive { get { return PriceList != null && PriceList.ItemActive; } }
		public bool PriceListFullyActive { get { return CustomerActive && PriceListActive; } }
		public bool BranchActive { get { return Branch != null && Branch.ItemActive; } }
		public bool DepartmentActive { get { return Department != null && Department.ItemActive; } }
		public bool DepartmentFullyActive { get { return BranchActive && DepartmentActive; } }
		public bool EmployeeActive { get { return Employee != null && Employee.ItemActive; } }
		public bool EmployeeFullyActive { get { return DepartmentFullyActive && EmployeeActive; } }
		#endregion

		/// <summary>
		/// Sets the defaults that the item constructor relies on: -1 keys, Guid.Empty for the task,
		/// and both fix-path flags off.
		/// </summary>
		public PrimeStructureDescription()
		{
			Area = string.Empty;
			CategoryId = -1;
			CustomerId = -1;
			ProjectId = -1;
			ProjectTaskGuid = Guid.Empty;
			BranchId = -1;
			DepartmentId = -1;
			EmployeeId = -1;
			HasFixProjectPath = false;
			HasFixEmployeePath = false;
		}

		/// <summary>
		/// Works in three stages. First it resolves the project-side chain, where the first
		/// matching branch wins. Then it resolves the organisation-side chain. Finally it flattens
		/// every resolved object into its Id field. Cache lookups run for the parents of the given
		/// item only, so the manager must hold those parents.
		/// </summary>
		public PrimeStructureDescription(Object baseItem, ICacheManager manager)
			: this()
		{
			HasFixEmployeePath = baseItem == "orga";

			// A plain string item only sets MainArea; no typed field below matches it, so only the
			// orga check later can react to it.
			if (baseItem is string)
			{
				MainArea = baseItem.ToString();
			}

			// A RootData item gives its Id directly as the category type, which sends it into the
			// first, Area-level branch below.
			CategoryType = (baseItem is RootData) ? ((RootData)baseItem).Id : default(int?);

			// Each as-cast yields null unless baseItem has that type, so normally only the field
			// matching the item's type is filled and the if-chains below branch on it.
			Category = baseItem as CategoryData;
			Customer = baseItem as CustomerData;
			Project = baseItem as ProjectData;
			ProjectTask =baseItem as ProjectTaskData;
			PriceList = baseItem as PriceListData;
			PriceListItem = baseItem as PriceListItemData;
			Branch = baseItem as BranchData;
			Department = baseItem as DepartmentData;
			Employee = baseItem as EmployeeData;
			EmployeeActivityAssginment = baseItem as EmployeeActivityTypeAssignmentData;

			CurrentMainItem = string.Empty;
			CurrentMainItemList = string.Empty;


			// The firm customer is treated as an area, not a customer. Customer is cleared here,
			// and the Intern check further down loads it again from the cache.
			if (CategoryType.HasValue || (Customer != null && Customer.Id == CustomerData.FIRM_CUSTOMER))
			{
				// Example: a firm-customer item has no CategoryType, so it becomes Intern. A
				// RootData item keeps its own id, so a Product root leaves Customer null for good.
				CategoryType = CategoryType ?? CategoryData.Types.Intern;
				Customer = null;
				HasFixProjectPath = true;

				SelectionType = PrimeSelectionType.Area;
			}

			else if (Category != null)
			{
				HasFixProjectPath = true;
				SelectionType = PrimeSelectionType.Category;
			}

			else if (Customer != null)
			{
				HasFixProjectPath = true;
				SelectionType = PrimeSelectionType.Customer;
				// A customer selection shows its hidden customer project, and CustomerProject
				// marks that Project is not a real selection; HasProject relies on this.
				Category = manager.CategoryCache.Get(Customer.CategoryId);
				Project = manager.GetHiddenCustomerProject(Customer.Id);
				CustomerProject = true;
				Active = CustomerActive;
			}
			else if (Project != null)
			{
				HasFixProjectPath = true;
				SelectionType = PrimeSelectionType.Project;
				// Customer is used without a null check, so the project's customer must be found
				// in the cache.
				Customer = manager.CustomerCache.Get(Project.CustomerId);
				// When the customer id is 1, the category comes from the project rather than the
				// customer; an internal project without a category gets none.
				Category = Customer.Id == CustomerData.FIRM_CUSTOMER ? (Project.CategoryId.HasValue ? manager.CategoryCache.Get(Project.CategoryId.Value) : null) : manager.CategoryCache.Get(Customer.CategoryId);
				// Project and task selections are active only when both the project and its
				// customer are.
				Active = CustomerActive && ProjectActive;
			}

			else if (ProjectTask != null)
			{
				HasFixProjectPath = true;
				SelectionType = PrimeSelectionType.ProjectTask;
				Project = manager.ProjectCache.Get(ProjectTask.ProjectId);
				Customer = manager.CustomerCache.Get(Project.CustomerId);
				Category = Customer.Id == CustomerData.FIRM_CUSTOMER ? (Project.CategoryId.HasValue ? manager.CategoryCache.Get(Project.CategoryId.Value) : null) : manager.CategoryCache.Get(Customer.CategoryId);
				Active = CustomerActive && ProjectActive;
			}

			else if (PriceList != null && PriceList.CustomerId != null)
			{
				// Reached only for a price list that has a customer. A price list without one
				// keeps the default SelectionType, no customer and Active false.
				HasFixProjectPath = true;
				SelectionType = PrimeSelectionType.PriceList;
				Customer = manager.CustomerCache.Get((int)PriceList.CustomerId);
				Category = Customer.Id == CustomerData.FIRM_CUSTOMER ? null : manager.CategoryCache.Get(Customer.CategoryId);
				Active = PriceListActive && CustomerActive;
			}

			else if (PriceListItem != null)
			{
				HasFixProjectPath = true;
				SelectionType = PrimeSelectionType.PriceListItem;
				// The parent price list is loaded first, because the customer comes from the
				// list's CustomerId.
				PriceList = manager.PriceListCache.Get(PriceListItem.PriceListGuid);
				Customer = manager.CustomerCache.Get((int)PriceList.CustomerId);
				Category = Customer.Id == CustomerData.FIRM_CUSTOMER ? null : manager.CategoryCache.Get(Customer.CategoryId);
				Active = PriceListActive && CustomerActive;
			}

			// Runs only when no earlier step set the type. A category gives Intern when internal,
			// Product when IsProduct is true, and Customer otherwise.
			if (CategoryType == null && Category != null)
				CategoryType = Category.IsInternal ? CategoryData.Types.Intern :
								(Category.IsProduct == true ? CategoryData.Types.Product : CategoryData.Types.Customer);

			// Fallback when there is no category, for example a firm-customer project without a
			// category: the firm customer maps to Intern, and other customers map by
			// CustomerIsProduct.
			if (CategoryType == null && Customer != null)
				CategoryType = Customer.Id == CustomerData.FIRM_CUSTOMER ? CategoryData.Types.Intern :
								(Customer.CustomerIsProduct == true ? CategoryData.Types.Product : CategoryData.Types.Customer);

			// Any Intern description ends with the firm customer loaded, so CustomerId is set for
			// internal items as well.
			if (CategoryType == CategoryData.Types.Intern && Customer == null)
			{
				if(CategoryType == CategoryData.Types.Intern)
					Customer = manager.CustomerCache.Get(CustomerData.FIRM_CUSTOMER);
			}

			// Both flags also depend on the global settings. A Product category with WithProducts
			// off gives IsProduct false, while CategoryType and Area stay Product.
			IsProduct = CategoryType == CategoryData.Types.Product && manager.PrimeSettings.WithProducts;
			IsIntern = CategoryType == CategoryData.Types.Intern && manager.PrimeSettings.WithIntern;

			// ORGA
			if (MainArea == "orga")
			{
				// The orga string has priority over typed organisation items and leaves the
				// SelectionType chosen above unchanged. The later branches overwrite SelectionType
				// and Active.
				HasFixEmployeePath = true;
			}
			else if (Branch != null)
			{
				HasFixEmployeePath = true;
				SelectionType = PrimeSelectionType.Branch;
				Active = BranchActive;
			}
			else if (Department != null)
			{
				HasFixEmployeePath = true;
				SelectionType = PrimeSelectionType.Department;
				// Each organisation branch walks upward only: an employee loads its department and
				// then that department's branch, and it needs both to be found.
				Branch = manager.BranchCache.Get(Department.BranchId);
				Active = DepartmentActive && BranchActive;
			}
			else if (Employee != null)
			{
				SelectionType = PrimeSelectionType.Employee;
				HasFixEmployeePath = true;
				Department = manager.DepartmentCache.Get(Employee.DepartmentId);
				Branch = manager.BranchCache.Get(Department.BranchId);
				Active = EmployeeActive && DepartmentActive && BranchActive;
			}
			else if (EmployeeActivityAssginment != null)
			{
				SelectionType = PrimeSelectionType.EmployeeActivityTypeAssignment;
				HasFixEmployeePath = true;
				// An activity-type assignment resolves through its employee, so the later
				// Employee, Department and Branch ids are filled for it too.
				Employee = manager.EmployeeCache.Get(EmployeeActivityAssginment.EmployeeId);
				Department = manager.DepartmentCache.Get(Employee.DepartmentId);
				Branch = manager.BranchCache.Get(Department.BranchId);
				Active = EmployeeActive && DepartmentActive && BranchActive;
			}

			// Area is a one-letter code per category type: Product "P", Intern "I", Customer "K".
			// It is empty when the type is still null.
			Area = (CategoryType == CategoryData.Types.Product) ? "P" : (CategoryType == CategoryData.Types.Intern) ? "I" : (CategoryType == CategoryData.Types.Customer) ? "K" : string.Empty;
			// Copies the resolved objects into the flat keys. A missing object gives the same
			// sentinel as the default constructor: -1, Guid.Empty or null.
			CategoryId = Category == null ? -1 : Category.Id;
			CustomerId = Customer == null ? -1 : Customer.Id;
			ProjectId = Project == null ? -1 : Project.Id;
			ProjectTaskGuid = ProjectTask == null ? Guid.Empty : ProjectTask.Guid;
			PriceListId = PriceList == null ? default(Guid?) : PriceList.Guid;
			PriceListItemId = PriceListItem == null ? default(Guid?) : PriceListItem.Guid;
			BranchId = Branch == null ? -1 : Branch.Id;
			DepartmentId = Department == null ? -1 : Department.Id;
			EmployeeId = Employee == null ? -1 : Employee.Id;
		}

		/// <summary>
		/// Fills two label sets. The first chain picks the most specific filled object for the main
		/// view and uses SelectionType to choose a list label. The second chain does the same for
		/// the tree and also sets TreeSelectionType.
		/// </summary>
		public void ApplySelectionType()
		{
			// Only the item and name are reset here; see CurrentMainItemList.
			CurrentMainItem = string.Empty;
			CurrentMainItemName = string.Empty;

			// Priority order: employee, then activity-type assignment, department, branch, orga
			// area, visible project, task, price list, non-firm customer, category and bare
			// category type. An employee selection therefore hides its department and branch.
			if (Employee != null)
			{
				CurrentMainItemName = EmployeeName;
				CurrentMainItem = "Mitarbeiter";

				switch (SelectionType)
				{
					case PrimeSelectionType.EmployeeActivityTypeAssignment:
						{
							CurrentMainItemList = "Leistungsarten";
						}
						break;


					case PrimeSelectionType.EmployeeCalendar:
						{
							CurrentMainItemList = "Kalender";
						}
						break;

					case PrimeSelectionType.ProjectRefEmployee:
						{
							CurrentMainItemList = "Zuweisungen";
						}
						break;
				}
			}
			else if (EmployeeActivityAssginment != null)
			{
				CurrentMainItemName = EmployeeName;
				CurrentMainItem = "Leistungsarten";

			}
			else if (Department != null)
			{
				CurrentMainItemName = DepartmentName;
				CurrentMainItem = "Abteilung";

				switch (SelectionType)
				{
					case PrimeSelectionType.Employee:
						{
							CurrentMainItemList = "Mitarbeiter";
						}
						break;

					case PrimeSelectionType.ProjectRefEmployee:
						{
							CurrentMainItemList = "Zuweisungen";
						}
						break;
				}
			}
			else if (Branch != null)
			{
				CurrentMainItemName = BranchName;
				CurrentMainItem = "Filiale";

				CurrentMainItemList = "Abteilungen";
			}
			else if (!string.IsNullOrEmpty(MainArea))
			{
				// MainArea is set only for string items, so this shows the organisation root.
				CurrentMainItemName = "Organisation";
				CurrentMainItem = "Bereich";
				CurrentMainItemList = "Filialen";
			}
			else if (Project != null && !Project.IsHidden)
			{
				// A hidden project, such as the customer project stored for a customer selection,
				// is skipped, so the customer or a later item is shown.
				CurrentMainItemName = ProjectName;
				CurrentMainItem = IsIntern ? "Internes Projekt" : "Projekt";

				switch (SelectionType)
				{
					case PrimeSelectionType.ProjectRefEmployee:
						{
							CurrentMainItemList = "Zuweisungen";
						}
						break;

					case PrimeSelectionType.BudgetPosition:
						{
							CurrentMainItemList = "Zahlungen";
						}
						break;

					case PrimeSelectionType.ProjectTask:
						{
							CurrentMainItemList = "Vorgänge";
						}
						break;
				}
			}
			else if (ProjectTask != null)
			{
				CurrentMainItemName = ProjectTaskName;
				CurrentMainItem = "Vorgang";
				CurrentMainItemList = string.Empty;
			}
			else if (PriceList != null)
			{
				CurrentMainItemName = PriceListName;
				CurrentMainItem = "Preisliste";
			}
			else if (Customer != null && Customer.Id != CustomerData.FIRM_CUSTOMER)
			{
				// The firm customer is skipped here, which lets internal selections fall through
				// to the category or area labels.
				CurrentMainItemName = CustomerName;
				CurrentMainItem = IsProduct ? "Produkt" : "Kunde";

				switch (SelectionType)
				{
					case PrimeSelectionType.Project:
						{
							CurrentMainItemList = "Projekte";
						}
						break;

					case PrimeSelectionType.ProjectRefEmployee:
						{
							CurrentMainItemList = "Zuweisungen";
						}
						break;

					case PrimeSelectionType.PriceList:
						{
							CurrentMainItemList = "Preislisten";
						}
						break;
				}
			}
			else if (Category != null)
			{
				CurrentMainItemName = CategoryName;
				CurrentMainItem = "Kategorie";
				// The list label follows CategoryType: Intern and Product have their own labels,
				// and every other value, null included, uses the customer list label.
				CurrentMainItemList = (CategoryType == CategoryData.Types.Intern) ? "Interne Projekte" : (CategoryType == CategoryData.Types.Product) ? "Produkte" : "Kunden";
			}
			else if (CategoryType != null)
			{
				CurrentMainItemName = (CategoryType == CategoryData.Types.Intern) ? "Interne Projekte" : (CategoryType == CategoryData.Types.Product) ? "Produkte" : "Kunden";
				CurrentMainItem = "Bereich";
			}

			// The tree chain starts from None. Unlike the main chain, it has no task, price list
			// or activity-assignment branch, so those selections show their nearest tree ancestor.
			TreeCurrentMainItem = string.Empty;
			TreeCurrentMainItemName = string.Empty;
			TreeSelectionType = PrimeSelectionType.None;

			if (Employee != null)
			{
				TreeCurrentMainItemName = EmployeeName;
				TreeCurrentMainItem = "Mitarbeiter";
				TreeSelectionType = PrimeSelectionType.Employee;
			}
			else if (Department != null)
			{
				TreeCurrentMainItemName = DepartmentName;
				TreeCurrentMainItem = "Abteilung";
				TreeSelectionType = PrimeSelectionType.Department;
			}
			else if (Branch != null)
			{
				TreeCurrentMainItemName = BranchName;
				TreeCurrentMainItem = "Filiale";
				TreeSelectionType = PrimeSelectionType.Branch;
			}
			else if (!string.IsNullOrEmpty(MainArea))
			{
				// The orga root keeps TreeSelectionType at None while still giving the tree a
				// label.
				TreeCurrentMainItemName = "Organisation";
				TreeCurrentMainItem = "Bereich";
				TreeSelectionType = PrimeSelectionType.None;
			}
			else if (Project != null && !Project.IsHidden)
			{
				TreeCurrentMainItemName = ProjectName;
				TreeCurrentMainItem = IsIntern ? "Internes Projekt" : "Projekt";
				TreeSelectionType = PrimeSelectionType.Project;
			}
			else if (Customer != null && Customer.Id != CustomerData.FIRM_CUSTOMER)
			{
				TreeCurrentMainItemName = CustomerName;
				TreeCurrentMainItem = IsProduct ? "Produkt" : "Kunde";
				TreeSelectionType = PrimeSelectionType.Customer;
			}
			else if (Category != null)
			{
				TreeCurrentMainItemName = CategoryName;
				TreeCurrentMainItem = "Kategorie";
				TreeSelectionType = PrimeSelectionType.Category;
			}
			else if (CategoryType != null)
			{
				TreeCurrentMainItemName = (CategoryType == CategoryData.Types.Intern) ? "Interne Projekte" : (CategoryType == CategoryData.Types.Product) ? "Produkte" : "Kunden";
				TreeCurrentMainItem = "Bereich";
				TreeSelectionType = PrimeSelectionType.Area;
			}
		}

		/// <summary>
		/// Written only by ApplySelectionType and reset to None on each call.
		/// </summary>
		public PrimeSelectionType TreeSelectionType { get; set; }
	}

	#region base Objects

	/// <summary>
	/// Date-and-int pair. Equality compares both fields. The hash comes from the ToString text,
	/// which formats the date with the current culture.
	/// </summary>
	[Serializable]
	public class TupleDateTimeInt : ICloneable, IEquatable<TupleDateTimeInt>, IUpdatable<TupleDateTimeInt>, ISerializable, IBinarySerializable
	{
		public TupleDateTimeInt() { }

		public TupleDateTimeInt(DateTime item1, int item2)
		{
			Item1 = item1;
			Item2 = item2;
		}

		public TupleDateTimeInt(SerializationInfo info, StreamingContext context)
		{
			this.CreateObject(info, context);
		}

		public DateTime Item1 { get; set; }
		public int Item2 { get; set; }

		public override string ToString()
		{
			// Pipe-joined text. GetHashCode uses it, so equal pairs always give equal hashes.
			return Item1 + "|" + Item2;
		}

		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		/// <summary>
		/// Field-by-field copy into a new instance.
		/// </summary>
		public virtual object Clone()
		{
			var item = new TupleDateTimeInt();
			item.Item1 = Item1;
			item.Item2 = Item2;
			return item;
		}

		/// <summary>
		/// DateTime comparison uses ticks only, so values that differ only in Kind count as equal.
		/// </summary>
		public virtual bool Equals(TupleDateTimeInt other)
		{
			// Überprüfung, ob das Objekt null ist
			if (other == null) return false;

			// Vergleich der Eigenschaften
			if (Item1 != other.Item1) return false;

			if (Item2 != other.Item2) return false;


			// Wenn alle Eigenschaften übereinstimmen, sind die Objekte gleich
			return true;
		}

		/// <summary>
		/// Overwrites both fields from the given item; a null item throws.
		/// </summary>
		public virtual void Update(TupleDateTimeInt item)
		{
			Item1 = item.Item1;
			Item2 = item.Item2;
		}

		public virtual void Deserialize(BinaryReader reader)
		{
			// Reads in the order Serialize writes: the DateTime as a 64-bit ToBinary value, then a
			// 32-bit int. FromBinary restores the Kind that ToBinary stored.
			Item1 = DateTime.FromBinary(reader.ReadInt64());
			Item2 = reader.ReadInt32();
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(Item1.ToBinary());
			writer.Write(Item2);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// ISerializable is routed through the helper with this instance as
			// IBinarySerializable; the serialization constructor reads it back through
			// CreateObject.
			BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
		}
	}

	[Serializable]
	public class TaskEmployeeAssignmentDetail : ISerializable, IBinarySerializable
	{
		public int EmployeeId { get; set; }
		/// <summary>
		/// One list of optional dates per employee; BinarySerializableListBase writes and reads its
		/// own entries.
		/// </summary>
		public BinarySerializableListBase<DateTime?> Item2 { get; set; }

		public TaskEmployeeAssignmentDetail()
		{
			Item2 = new BinarySerializableListBase<DateTime?>();
		}

		public TaskEmployeeAssignmentDetail(SerializationInfo info, StreamingContext context)
			: this()
		{
			this.CreateObject(info, context);
		}

		/// <summary>
		/// Copies each date from the pair's list into a new list. This constructor does not chain
		/// to this(), so it creates Item2 itself, and a null Value list throws in the loop.
		/// </summary>
		public TaskEmployeeAssignmentDetail(KeyValuePair<int, List<DateTime?>> item)
		{
			EmployeeId = item.Key;

			Item2 = new BinarySerializableListBase<DateTime?>();
			foreach(var date in item.Value)
				Item2.Add(date);
		}

		public virtual void Deserialize(BinaryReader reader)
		{
			EmployeeId = reader.ReadInt32();
			// A fresh list is created before reading, so earlier entries are dropped rather than
			// merged.
			Item2 = new BinarySerializableListBase<DateTime?>();
			Item2.Deserialize(reader);
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(EmployeeId);

			// A null list is replaced by an empty one before writing, so Deserialize always finds
			// a list to read.
			if (Item2 == null)
				Item2 = new BinarySerializableListBase<DateTime?>();

			Item2.Serialize(writer);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
		}
	}

	[Serializable]
	public class TupleIntString : ICloneable, IEquatable<TupleIntString>, IUpdatable<TupleIntString>, ISerializable, IBinarySerializable
	{
		public TupleIntString()
		{
		}

		public TupleIntString(int item1, string item2)
		{
			Item1 = item1;
			Item2 = item2;
		}

		public TupleIntString(SerializationInfo info, StreamingContext context)
		{
			this.CreateObject(info, context);
		}

		public int Item1 { get; set; }
		public string Item2 { get; set; }

		public override string ToString()
		{
			// Pipe-joined text used for the hash. A null Item2 adds nothing after the separator,
			// for example 5 and null give "5|".
			return Item1 + "|" + Item2;
		}

		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		public virtual object Clone()
		{
			var item = new TupleIntString();
			item.Item1 = Item1;
			item.Item2 = Item2;
			return item;
		}

		public virtual bool Equals(TupleIntString other)
		{
			// Überprüfung, ob das Objekt null ist
			if (other == null) return false;

			// Vergleich der Eigenschaften
			if (Item1 != other.Item1) return false;

			if (Item2 != other.Item2) return false;


			// Wenn alle Eigenschaften übereinstimmen, sind die Objekte gleich
			return true;
		}

		public virtual void Update(TupleIntString item)
		{
			Item1 = item.Item1;
			Item2 = item.Item2;
		}

		public virtual void Deserialize(BinaryReader reader)
		{
			Item1 = reader.ReadInt32();
			Item2 = reader.ReadString();
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(Item1);
			// Null is written as an empty string, so a null Item2 comes back as "" and the copy no
			// longer equals the original under Equals.
			writer.Write(Item2 ?? string.Empty);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
		}
	}

	[Serializable]
	public class TupleStringString : ICloneable, IEquatable<TupleStringString>, IUpdatable<TupleStringString>, ISerializable, IBinarySerializable
	{
		public TupleStringString()
		{
		}

		public TupleStringString(string item1, string item2)
		{
			Item1 = item1;
			Item2 = item2;
		}

		public TupleStringString(SerializationInfo info, StreamingContext context)
		{
			this.CreateObject(info, context);
		}

		public string Item1 { get; set; }
		public string Item2 { get; set; }

		public override string ToString()
		{
			return Item1 + "|" + Item2;
		}

		public override int GetHashCode()
		{
			// Different pairs can share a hash; for example ("a|b", "c") and ("a", "b|c") both
			// give "a|b|c". Equals still tells them apart.
			return ToString().GetHashCode();
		}

		public virtual object Clone()
		{
			var item = new TupleStringString();
			item.Item1 = Item1;
			item.Item2 = Item2;
			return item;
		}

		public virtual bool Equals(TupleStringString other)
		{
			// Überprüfung, ob das Objekt null ist
			if (other == null) return false;

			// Vergleich der Eigenschaften
			if (Item1 != other.Item1) return false;

			if (Item2 != other.Item2) return false;


			// Wenn alle Eigenschaften übereinstimmen, sind die Objekte gleich
			return true;
		}

		public virtual void Update(TupleStringString item)
		{
			Item1 = item.Item1;
			Item2 = item.Item2;
		}

		public virtual void Deserialize(BinaryReader reader)
		{
			// BinaryReader.ReadString always returns a string, so both fields come back non-null;
			// nulls written as empty strings read back as "".
			Item1 = reader.ReadString() ?? string.Empty;
			Item2 = reader.ReadString() ?? string.Empty;
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(Item1 ?? string.Empty);
			writer.Write(Item2 ?? string.Empty);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
		}
	}

	[Serializable]
	public class TupleIntGuid : ICloneable, IEquatable<TupleIntGuid>, IUpdatable<TupleIntGuid>, ISerializable, IBinarySerializable
	{
		public TupleIntGuid()
		{
		}

		public TupleIntGuid(int item1, Guid item2)
		{
			Item1 = item1;
			Item2 = item2;
		}

		public TupleIntGuid(SerializationInfo info, StreamingContext context)
		{
			this.CreateObject(info, context);
		}

		public int Item1 { get; set; }
		public Guid Item2 { get; set; }

		public override string ToString()
		{
			return Item1 + "|" + Item2;
		}

		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		public virtual object Clone()
		{
			var item = new TupleIntGuid();
			item.Item1 = Item1;
			item.Item2 = Item2;
			return item;
		}

		public virtual bool Equals(TupleIntGuid other)
		{
			// Überprüfung, ob das Objekt null ist
			if (other == null) return false;

			// Vergleich der Eigenschaften
			if (Item1 != other.Item1) return false;

			if (Item2 != other.Item2) return false;


			// Wenn alle Eigenschaften übereinstimmen, sind die Objekte gleich
			return true;
		}

		public virtual void Update(TupleIntGuid item)
		{
			Item1 = item.Item1;
			Item2 = item.Item2;
		}

		public virtual void Deserialize(BinaryReader reader)
		{
			Item1 = reader.ReadInt32();
			// Reads exactly the 16 bytes that ToByteArray wrote. A stream that ends early gives a
			// short array, and the Guid constructor rejects it.
			Item2 = new Guid(reader.ReadBytes(16));
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(Item1);
			writer.Write(Item2.ToByteArray());
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
		}
	}

	[Serializable]
	public class TupleIntInt : ICloneable, IEquatable<TupleIntInt>, IUpdatable<TupleIntInt>, ISerializable, IBinarySerializable
	{
		public TupleIntInt() { }

		public TupleIntInt(int item1, int item2)
		{
			Item1 = item1;
			Item2 = item2;
		}

		public TupleIntInt(SerializationInfo info, StreamingContext context)
		{
			this.CreateObject(info, context);
		}

		public int Item1 { get; set; }
		public int Item2 { get; set; }

		public override string ToString()
		{
			// For example, 3 and 12 give "3|12", which differs from the text for 31 and 2.
			return Item1 + "|" + Item2;
		}

		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		public virtual object Clone()
		{
			var item = new TupleIntInt();
			item.Item1 = Item1;
			item.Item2 = Item2;
			return item;
		}

		public virtual bool Equals(TupleIntInt other)
		{
			// Überprüfung, ob das Objekt null ist
			if (other == null) return false;

			// Vergleich der Eigenschaften
			if (Item1 != other.Item1) return false;

			if (Item2 != other.Item2) return false;


			// Wenn alle Eigenschaften übereinstimmen, sind die Objekte gleich
			return true;
		}

		public virtual void Update(TupleIntInt item)
		{
			Item1 = item.Item1;
			Item2 = item.Item2;
		}

		/// <summary>
		/// Two 32-bit ints in the same order Serialize writes them.
		/// </summary>
		public virtual void Deserialize(BinaryReader reader)
		{
			Item1 = reader.ReadInt32();
			Item2 = reader.ReadInt32();
		}

		public virtual void Serialize(BinaryWriter writer)
		{
			writer.Write(Item1);
			writer.Write(Item2);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData((IBinarySerializable)this, info, context);
		}
	}
	#endregion
}
