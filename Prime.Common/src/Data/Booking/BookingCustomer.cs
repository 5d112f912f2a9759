/*
 * Groups flat booking rows into customers keyed by customer id, each customer holding a list of
 * its projects. The CustomerDictionary constructor feeds every row to AddProject. AddProject
 * builds a Customer from the first row seen for an id, then either marks that customer bookable or
 * appends a Project built from the row. Name, Company and the other customer fields come only from
 * that first row; later rows can change only ProjectId and IsBookable.
 */
using System;
using System.Collections.Generic;
using Prime.ListObjects.BookingData;

namespace Prime.Data.Booking
{
	[Serializable]
	public class Customer
	{
		#region Properties

		/// <summary>
		/// Customer ID
		/// </summary>
		public int Id
		{
			get;
			set;
		}

		public bool IsProduct
		{
			get;
			set;
		}

		public int ProjectId
		{
			get;
			set;
		}

		public bool IsInternal
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public bool IsBookable
		{
			get;
			set;
		}

		public List<Project> ProjectList
		{
			get;
			private set;
		}

		public string Company
		{
			get;
			set;
		}

		public string ShortCode
		{
			get;
			set;
		}

		public bool IsAccountableDefault
		{
			get;
			set;
		}

		#endregion

		#region Constructors

		public Customer()
		{
			this.ProjectList = new List<Project>();
		}

		/// <summary>
		/// Fills customer-level fields from a row. ProjectId is taken only when the row has
		/// IsProjectHidden, and IsBookable is true only when IsProjectHidden and
		/// IsEmployeeProjectBooking are both set.
		/// </summary>
		public Customer(BookingProjectData data)
			: this()
		{
			this.Id = data.CustomerId;
			this.IsProduct = data.IsProduct;

			if (data.IsProjectHidden)
			{
				this.ProjectId = data.ProjectId;
			}

			this.IsInternal = data.IsCustomerHidden;
			this.Name = data.CustomerName;
			this.IsBookable = data.IsProjectHidden && data.IsEmployeeProjectBooking;
			this.Company = data.Company;
			this.IsAccountableDefault = data.CustomerIsAccountableDefault;
			this.ShortCode = data.ShortCode;
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Sorts ProjectList in place with the given comparer; the list keeps insertion order until
		/// this is called.
		/// </summary>
		public void SortProjects(IComparer<Project> comparer)
		{
			this.ProjectList.Sort(comparer);
		}

		#endregion
	}

	public class CustomerDictionary
	{
		#region Fields

		private readonly Dictionary<int, Customer> dictionary = new Dictionary<int, Customer>();

		#endregion

		#region Indexers

		/// <summary>
		/// Throws KeyNotFoundException for an unknown id; use TryGet when the id may be absent.
		/// </summary>
		public Customer this[int customerId]
		{
			get
			{
				return this.dictionary[customerId];
			}
		}

		#endregion

		#region Constructors

		public CustomerDictionary()
		{
		}

		public CustomerDictionary(IEnumerable<BookingProjectData> dataList)
		{
			foreach (var data in dataList)
			{
				this.AddProject(data);
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Creates the customer only on the first row for its id, so a later row never overwrites
		/// Name or Company. IsBookable is only ever set to true here, never back to false. Example:
		/// rows (customer 5, hidden, employee booking) then (customer 5, not hidden, project 9)
		/// give customer 5 with IsBookable true and ProjectList [project 9]. A hidden row without
		/// employee booking still adds a Project.
		/// </summary>
		public void AddProject(BookingProjectData data)
		{
			Customer customer;

			if (!this.TryGet(data.CustomerId, out customer))
			{
				customer = new Customer(data);

				this.dictionary.Add(customer.Id, customer);
			}

			if (data.IsProjectHidden)
			{
				customer.ProjectId = data.ProjectId;
			}

			if (data.IsProjectHidden && data.IsEmployeeProjectBooking)
			{
				customer.IsBookable = true;
			}
			else
			{
				var project = new Project(data);

				customer.ProjectList.Add(project);
			}
		}

		public bool TryGet(int customerId, out Customer customer)
		{
			return this.dictionary.TryGetValue(customerId, out customer);
		}

		/// <summary>
		/// Live view of the stored customers, not a copy.
		/// </summary>
		public IEnumerable<Customer> Values
		{
			get
			{
				return this.dictionary.Values;
			}
		}

		/// <summary>
		/// Snapshot array in the dictionary's enumeration order; later additions do not appear in
		/// it.
		/// </summary>
		public Customer[] ToArray()
		{
			var arr = new Customer[this.dictionary.Count];

			this.dictionary.Values.CopyTo(arr, 0);

			return arr;
		}

		#endregion
	}
}
