using System;

using Prime.DataObjects;


namespace Prime.Entities
{
	/// <summary>
	/// Entity class which is implementing specific functionality for the persistent data object. This instances will be used in 
	/// our applictions instead of our data object directly.
	/// </summary>
	[Serializable]
	public class ReportColumnTemplate : EntityBase
	{
		#region fields 

		/// <summary>
		/// The persistent object containing the data itself. We will only hold such an instance member in this entity class.
		/// </summary>
		private readonly ReportColumnTemplateData data;


		#endregion

		#region constructors 

		/// <summary>
		/// Constructor which is creating a new persistent object for data holding.
		/// Further we will set the entity state as new against the database.
		/// </summary>
		public ReportColumnTemplate()
		{
			// A new record gets a fresh data object and is marked as new. The other two
			// constructors leave the entity state untouched.
			data = new ReportColumnTemplateData();
			MarkAsNew();
		}

		/// <summary>
		/// This constructor will create a new persistent object with the passed parameters, we will set the entity state as new against
		/// the database. The persistent object is than applied to the entity object implicitly in the constructor with Load method.
		/// </summary>
		public ReportColumnTemplate(string name, int columnIndex, int rowIndex, 
			bool increaseColumnCount, bool setColumnFormat, bool setRowFormat, bool isHeader)
		{
			// The data object must exist before the property setters below run, because each
			// setter writes through it.
			data = new ReportColumnTemplateData();

			// Each call generates a new Id, so two templates built from the same arguments are
			// still separate records.
			Id = Guid.NewGuid();
			// Going through the setters raises change notifications during construction, but only
			// for values that differ from the fresh data object's defaults.
			Name = name;
			IsHeader = isHeader;
			IncreaseColumnCount = increaseColumnCount;
			RowIndex = rowIndex;
			ColumnIndex = columnIndex;
			SetColumFormat = setColumnFormat;
			SetRowFormat = setRowFormat;
		}

		/// <summary>
		/// This constructor creates a new entity object and fills in the persistent data into this instance.
		/// </summary>
		public ReportColumnTemplate(ReportColumnTemplateData dataObject)
		{
			data = dataObject;
		}


		#endregion

		#region properties 

		#region local properties 

		/// <summary>
		/// ColumnIndex, RowIndex and ExcelRowValue live only on the entity, not in the data object.
		/// They raise no change notification and are lost when an entity is rebuilt from stored
		/// data.
		/// </summary>
		public int ColumnIndex { get; set; }

		public object ExcelRowValue { get; set; }

		public Guid Id
		{
			get
			{
				return data.Id;
			}

			set
			{
				// The setter writes and notifies only when the value really changes, so assigning
				// the same value again is silent.
				if (data.Id != value)
				{
					data.Id = value;
					SetPropertyChanged("Id");
				}
			}
		}

		public bool IncreaseColumnCount
		{
			get
			{
				return data.IncreaseColumnCount;
			}

			set
			{
				if (data.IncreaseColumnCount != value)
				{
					data.IncreaseColumnCount = value;
					SetPropertyChanged("IncreaseColumnCount");
				}
			}
		}

		/// <summary>
		/// You can use this property to access the internal persistent data object itself. Normally this is not needed in the application 
		/// because it just shows some internal information.
		/// </summary>
		public ReportColumnTemplateData InternalData
		{
			get
			{
				return data;
			}
		}

		public bool IsHeader
		{
			get
			{
				return data.IsHeader;
			}

			set
			{
				if (data.IsHeader != value)
				{
					data.IsHeader = value;
					SetPropertyChanged("IsHeader");
				}
			}
		}

		public bool IsOption
		{
			get
			{
				return data.IsOption;
			}

			set
			{
				if (data.IsOption != value)
				{
					data.IsOption = value;
					SetPropertyChanged("IsOption");
				}
			}
		}

		public string Name
		{
			get
			{
				return data.Name;
			}

			set
			{
				if (data.Name != value)
				{
					data.Name = value;
					SetPropertyChanged("Name");
				}
			}
		}

		public string PrivilegesToApply
		{
			get
			{
				return data.PrivilegesToApply;
			}

			set
			{
				if (data.PrivilegesToApply != value)
				{
					data.PrivilegesToApply = value;
					SetPropertyChanged("PrivilegesToApply");
				}
			}
		}

		public int RowIndex { get; set; }

		public bool SetColumFormat
		{
			get
			{
				return data.SetColumFormat;
			}

			set
			{
				if (data.SetColumFormat != value)
				{
					data.SetColumFormat = value;
					SetPropertyChanged("SetColumFormat");
				}
			}
		}

		public bool SetRowFormat
		{
			get
			{
				return data.SetRowFormat;
			}

			set
			{
				if (data.SetRowFormat != value)
				{
					data.SetRowFormat = value;
					SetPropertyChanged("SetRowFormat");
				}
			}
		}

		public string SourceField
		{
			get
			{
				return data.SourceField;
			}

			set
			{
				if (data.SourceField != value)
				{
					data.SourceField = value;
					SetPropertyChanged("SourceField");
				}
			}
		}

		public Guid TemplateGuid
		{
			get
			{
				return data.TemplateGuid;
			}

			set
			{
				if (data.TemplateGuid != value)
				{
					data.TemplateGuid = value;
					SetPropertyChanged("TemplateGuid");
				}
			}
		}

		/// <summary>
		/// This Property is to mark the original position the item has in the template editor
		/// </summary>
		public int OriginalPosition
		{
			get
			{
				return data.OriginalPosition;
			}

			set
			{
				// Unlike the other stored properties, a change here raises no notification.
				if (data.OriginalPosition != value)
				{
					data.OriginalPosition = value;
				}
			}
		}

		#endregion


		#endregion

	}
}
