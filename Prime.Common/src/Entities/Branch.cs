using System;

using Prime.DataObjects;


namespace Prime.Entities
{
	/// <summary>
	/// Entity class which is implementing specific functionality for the persistent data object. This instances will be used in 
	/// our applictions instead of our data object directly.
	/// </summary>
	[Serializable]
	public class Branch : EntityBase
	{
		#region fields 

		/// <summary>
		/// The persistent object containing the data itself. We will only hold such an instance member in this entity class.
		/// </summary>
		private readonly BranchData data;

		#endregion

		#region constructors 

		/// <summary>
		/// Constructor which is creating a new persistent object for data holding. Marked should be the 
		/// entity state as new against the database we will mark the new entity as new.
		/// </summary>
		public Branch()
		{
			// Only this constructor marks the entity as new. Wrapping an existing BranchData
			// leaves the state as the base class has it.
			data = new BranchData();
			MarkAsNew();
		}

		/// <summary>
		/// This constructor creates a new entity object and fills in the persistent data into this instance.
		/// </summary>
		public Branch(BranchData dataObject)
		{
			data = dataObject;
		}

		#endregion

		#region properties 

		#region local properties 

		public string City
		{
			get
			{
				return data.Ort;
			}

			set
			{
				if (data.Ort != value)
				{
					data.Ort = value;
					// Branch notifications carry the stored field name, such as "Ort" here rather
					// than "City". Listeners must filter on the data names.
					SetPropertyChanged("Ort");
				}
			}
		}

		public string CostDescription
		{
			get
			{
				return data.KostenNotiz;
			}

			set
			{
				if (data.KostenNotiz != value)
				{
					data.KostenNotiz = value;
					SetPropertyChanged("KostenNotiz");
				}
			}
		}

		public decimal? Costs
		{
			get
			{
				return data.Kosten;
			}

			set
			{
				// The comparison on nullable decimals is lifted, so setting null over a stored
				// amount counts as a change and notifies.
				if (data.Kosten != value)
				{
					data.Kosten = value;
					SetPropertyChanged("Kosten");
				}
			}
		}

		public string Description
		{
			get
			{
				return data.Bezeichnung;
			}

			set
			{
				if (data.Bezeichnung != value)
				{
					data.Bezeichnung = value;
					SetPropertyChanged("Bezeichnung");
				}
			}
		}

		public string EMail
		{
			get
			{
				return data.EMail;
			}

			set
			{
				if (data.EMail != value)
				{
					// All space characters are removed, so "a; b" is stored as "a;b". The raw
					// value is compared before stripping, and a null value throws.
					data.EMail = value.Replace(" ", string.Empty);
					SetPropertyChanged("EMail");
				}
			}
		}

		public string EmailAdmin
		{
			get
			{
				return data.EmailAdmin;
			}

			set
			{
				if (data.EmailAdmin != value)
				{
					data.EmailAdmin = value.Replace(" ", string.Empty);
					SetPropertyChanged("EmailAdmin");
				}
			}
		}

		public string EmailEdit
		{
			get
			{
				return data.EmailEdit;
			}

			set
			{
				if (data.EmailEdit != value)
				{
					data.EmailEdit = value.Replace(" ", string.Empty);
					SetPropertyChanged("EmailEdit");
				}
			}
		}

		public string EmailMilestone
		{
			get
			{
				return data.EmailMilestone;
			}

			set
			{
				if (data.EmailMilestone != value)
				{
					data.EmailMilestone = value.Replace(" ", string.Empty);
					SetPropertyChanged("EmailMilestone");
				}
			}
		}

		public string EmailTimeExceeded
		{
			get
			{
				return data.EmailTimeExceeded;
			}

			set
			{
				if (data.EmailTimeExceeded != value)
				{
					data.EmailTimeExceeded = value.Replace(" ", string.Empty);
					SetPropertyChanged("EmailTimeExceeded");
				}
			}
		}

		public string EmailTimeLack
		{
			get
			{
				return data.EmailTimeLack;
			}

			set
			{
				if (data.EmailTimeLack != value)
				{
					data.EmailTimeLack = value.Replace(" ", string.Empty);
					SetPropertyChanged("EmailTimeLack");
				}
			}
		}

		public string Fax
		{
			get
			{
				return data.Fax;
			}

			set
			{
				if (data.Fax != value)
				{
					data.Fax = value;
					SetPropertyChanged("Fax");
				}
			}
		}

		public int FederalStateId
		{
			get
			{
				return data.BundeslandId;
			}

			set
			{
				if (data.BundeslandId != value)
				{
					data.BundeslandId = value;
					SetPropertyChanged("BundeslandId");
				}
			}
		}

		public int Id
		{
			get
			{
				return data.Id;
			}

			set
			{
				if (data.Id != value)
				{
					data.Id = value;
					SetPropertyChanged("Id");
				}
			}
		}

		/// <summary>
		/// You can use this property to access the internal persistent data object itself. Normally this is not needed in the application 
		/// because it just shows some internal information.
		/// </summary>
		public BranchData InternalData
		{
			get
			{
				return data;
			}
		}

		public bool IsActive
		{
			get
			{
				return data.IsAktiv;
			}

			set
			{
				if (data.IsAktiv != value)
				{
					data.IsAktiv = value;
					SetPropertyChanged("IsAktiv");
				}
			}
		}

		public bool IsHidden
		{
			get
			{
				return data.IsHidden;
			}

			set
			{
				if (data.IsHidden != value)
				{
					data.IsHidden = value;
					SetPropertyChanged("IsHidden");
				}
			}
		}

		public string Note
		{
			get
			{
				return data.Notiz;
			}

			set
			{
				if (data.Notiz != value)
				{
					data.Notiz = value;
					SetPropertyChanged("Notiz");
				}
			}
		}

		public string Phone
		{
			get
			{
				return data.Telefon;
			}

			set
			{
				if (data.Telefon != value)
				{
					data.Telefon = value;
					SetPropertyChanged("Telefon");
				}
			}
		}

		/// <summary>
		/// Held as a number, so leading zeros of a postcode are not kept.
		/// </summary>
		public int? PostCode
		{
			get
			{
				return data.PLZ;
			}

			set
			{
				if (data.PLZ != value)
				{
					data.PLZ = value;
					SetPropertyChanged("PLZ");
				}
			}
		}

		public string Street
		{
			get
			{
				return data.Strasse;
			}

			set
			{
				if (data.Strasse != value)
				{
					data.Strasse = value;
					SetPropertyChanged("Strasse");
				}
			}
		}

		/// <summary>
		/// Gets or sets the active directory id.
		/// </summary>
		/// <value>
		/// The active directory id.
		/// </value>
		public string ActiveDirectoryId
		{
			get
			{
				return data.ActiveDirectoryId;
			}
			set
			{
				if (data.ActiveDirectoryId != value)
				{
					data.ActiveDirectoryId = value;
					SetPropertyChanged("ActiveDirectoryId");
				}
			}
		}
		#endregion

		#endregion

		#region methods 

		public void Update(Branch branch)
		{
			// Copies the other branch's stored values into this branch's data object without
			// raising notifications.
			InternalData.Update(branch.InternalData);
		}

		public bool Compare(Branch branch)
		{
			// Returns true when the two records differ, not when they match.
			return (!branch.InternalData.Equals(InternalData));
		}
		#endregion

	}
}
