using System;

using Prime.DataObjects;


namespace Prime.Entities
{
	/// <summary>
	/// Entity class which is implementing specific functionality for the persistent data object. This instances will be used in 
	/// our applictions instead of our data object directly.
	/// </summary>
	[Serializable]
	public class Department : EntityBase
	{
		#region fields 

		/// <summary>
		/// The persistent object containing the data itself. We will only hold such an instance member in this entity class.
		/// </summary>
		private readonly DepartmentData data;


		#endregion

		#region constructors 

		/// <summary>
		/// Constructor which is creating a new persistent object for data holding. Marked should be the 
		/// entity state as new against the database we will mark the new entity as new.
		/// </summary>
		public Department()
		{
			// Only this constructor marks the entity as new. An entity wrapping an existing record
			// keeps its base state.
			data = new DepartmentData();
			MarkAsNew();
		}

		/// <summary>
		/// This constructor creates a new entity object and fills in the persistent data into this instance.
		/// </summary>
		public Department(DepartmentData dataObject)
		{
			data = dataObject;
		}


		#endregion

		#region properties 

		#region local properties 

		public string Bezeichnung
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

		public int? ChefId
		{
			get
			{
				return data.ChefId;
			}

			set
			{
				// Nullable ids compare with lifted equality: null and any number count as
				// different, and null against null counts as equal.
				if (data.ChefId != value)
				{
					data.ChefId = value;
					SetPropertyChanged("ChefId");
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
					// Only the space character is removed, so "a; b" is stored as "a;b"; tabs
					// stay. The check above compares the raw value, so assigning " x" over a
					// stored "x" still writes and notifies. A null value throws.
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
					// Same space stripping as EmailAdmin, with the same null and comparison
					// behaviour.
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

		public int FilialeId
		{
			get
			{
				return data.FilialeId;
			}

			set
			{
				if (data.FilialeId != value)
				{
					data.FilialeId = value;
					SetPropertyChanged("FilialeId");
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
		public DepartmentData InternalData
		{
			get
			{
				return data;
			}
		}

		public bool IsAktiv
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

		public int? StellvertreterId
		{
			get
			{
				return data.StellvertreterId;
			}

			set
			{
				if (data.StellvertreterId != value)
				{
					data.StellvertreterId = value;
					SetPropertyChanged("StellvertreterId");
				}
			}
		}

		/// <summary>
		/// Gets or sets the finish responsible1 id.
		/// </summary>
		/// <value>
		/// The finish responsible1 id.
		/// </value>
		public int? FinishResponsible1Id
		{
			get
			{
				return data.FinishResponsible1Id;
			}

			set
			{
				if (data.FinishResponsible1Id != value)
				{
					data.FinishResponsible1Id = value;
					SetPropertyChanged("FinishResponsible1Id");
				}
			}
		}

		/// <summary>
		/// Gets or sets the finish responsible2 id.
		/// </summary>
		/// <value>
		/// The finish responsible2 id.
		/// </value>
		public int? FinishResponsible2Id
		{
			get
			{
				return data.FinishResponsible2Id;
			}

			set
			{
				if (data.FinishResponsible2Id != value)
				{
					data.FinishResponsible2Id = value;
					SetPropertyChanged("FinishResponsible2Id");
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

		/// <summary>
		/// Gets the image.
		/// </summary>
		/// <value>
		/// The image.
		/// </value>
		public string Image
		{
			// Constant image key, the same for every department.
			get { return "Department16"; }
		}
		#endregion

		#endregion

		#region methods 

		/// <summary>
		/// Updates the specified new item.
		/// </summary>
		/// <param name="newItem">The new item.</param>
		public void Update(Department newItem)
		{
			// Copies newItem's stored values into this department's data object. No property
			// change notifications are raised.
			InternalData.Update(newItem.InternalData);
		}

		/// <summary>
		/// Compares the specified new item.
		/// </summary>
		/// <param name="newItem">The new item.</param>
		/// <returns></returns>
		public bool Compare(Department newItem)
		{
			// Returns true when the two records differ, not when they match.
			return (!newItem.InternalData.Equals(InternalData));
		}
		#endregion

	}
}
