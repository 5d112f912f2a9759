using System;
using System.Linq;

using static Prime.Common.TemplateDefinitions;
using Prime.DataObjects;


namespace Prime.Entities
{
	/// <summary>
	/// Entity class which is implementing specific functionality for the persistent data object. This instances will be used in 
	/// our applictions instead of our data object directly.
	/// </summary>
	[Serializable]
	public class Vacation : EntityBase
	{
		#region fields 

		/// <summary>
		/// The persistent object containing the data itself. We will only hold such an instance member in this entity class.
		/// </summary>
		private readonly AbsenceData data;
		/// <summary>
		/// The absence type is optional and is not part of the stored record. Colour and name fall
		/// back to defaults while it is null.
		/// </summary>
		private AbsenceTypeData internalAbsenceType;

		#endregion

		#region constructors 

		/// <summary>
		/// Constructor which is creating a new persistent object for data holding. Marked should be the 
		/// entity state as new against the database we will mark the new entity as new.
		/// </summary>
		public Vacation()
		{
			// No absence type is set here, so AbsenceTypeColor is Transparent and AbsenceTypeName
			// is empty until RefreshAbsenceType is called.
			data = new AbsenceData();

			MarkAsNew();
		}

		/// <summary>
		/// This constructor creates a new entity object and fills in the persistent data into this instance.
		/// </summary>
		public Vacation(AbsenceData dataObject)
		{
			data = dataObject;
		}

		public Vacation(AbsenceData dataObject, AbsenceTypeData absenceType)
		{
			data = dataObject;
			internalAbsenceType = absenceType;
		}

		#endregion

		#region properties 

		/// <summary>
		/// Gets the absence type color.
		/// </summary>
		/// <value>
		/// The absence type color.
		/// </value>
		public System.Drawing.Color AbsenceTypeColor
		{
			get
			{
				// BackColor is read as a packed ARGB value, with alpha in the top byte. For
				// example, 0xFF0000FF is opaque blue, while a stored value whose top byte is 0
				// comes out fully transparent.
				if (internalAbsenceType != null)
					return System.Drawing.Color.FromArgb(internalAbsenceType.BackColor);
				else
					return System.Drawing.Color.Transparent;
			}
		}
		/// <summary>
		/// Gets the name of the absence type.
		/// </summary>
		/// <value>
		/// The name of the absence type.
		/// </value>

		public string AbsenceTypeName
		{
			get
			{
				if (internalAbsenceType != null)
					return internalAbsenceType.Description;
				else
					return string.Empty;
			}
		}
		#region local properties 

		/// <summary>
		/// Gets or sets the absence workflow id.
		/// </summary>
		/// <value>
		/// The absence workflow id.
		/// </value>
		public int? AbsenceWorkflowId
		{
			get
			{
				return data.AbsenceWorkflowId;
			}
			set
			{
				if (data.AbsenceWorkflowId != value)
				{
					data.AbsenceWorkflowId = value;
					SetPropertyChanged("AbsenceWorkflowId");
				}
			}
		}

		/// <summary>
		/// Gets or sets the creation date.
		/// </summary>
		/// <value>
		/// The date created.
		/// </value>
		public DateTime DateCreated
		{
			get
			{
				return data.DateCreated;
			}

			set
			{
				if (data.DateCreated != value)
				{
					data.DateCreated = value;
					SetPropertyChanged("DateCreated");
				}
			}
		}

		/// <summary>
		/// Gets or sets the date from.
		/// </summary>
		/// <value>
		/// The from.
		/// </value>
		public DateTime DateFrom
		{
			get
			{
				return data.Von;
			}

			set
			{
				if (data.Von != value)
				{
					// DateFrom and DateTo map to Von and Bis, but the notifications use the entity
					// names "DateFrom" and "DateTo".
					data.Von = value;
					SetPropertyChanged("DateFrom");
				}
			}
		}

		/// <summary>
		/// Gets or sets the date to.
		/// </summary>
		/// <value>
		/// The bis.
		/// </value>
		public DateTime DateTo
		{
			get
			{
				return data.Bis;
			}

			set
			{
				if (data.Bis != value)
				{
					data.Bis = value;
					SetPropertyChanged("DateTo");
				}
			}
		}

		/// <summary>
		/// Gets or sets the employee id.
		/// </summary>
		/// <value>
		/// The employee id.
		/// </value>
		public int EmployeeId
		{
			get
			{
				return data.MitarbeiterId;
			}

			set
			{
				if (data.MitarbeiterId != value)
				{
					data.MitarbeiterId = value;
					SetPropertyChanged("EmployeeId");
				}
			}
		}

		/// <summary>
		/// Gets or sets the id.
		/// </summary>
		/// <value>
		/// The id.
		/// </value>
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
		public AbsenceData InternalData
		{
			get
			{
				return data;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is half day.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is half day; otherwise, <c>false</c>.
		/// </value>
		public bool IsHalfDay
		{
			get
			{
				return data.IsHalfDay;
			}

			set
			{
				if (data.IsHalfDay != value)
				{
					data.IsHalfDay = value;
					SetPropertyChanged("IsHalfDay");
				}
			}
		}

		/// <summary>
		/// Gets or sets the note.
		/// </summary>
		/// <value>
		/// The note.
		/// </value>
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
					SetPropertyChanged("Note");
				}
			}
		}

		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>
		/// The type.
		/// </value>
		public int Type
		{
			get
			{
				return data.Type;
			}

			set
			{
				if (data.Type != value)
				{
					data.Type = value;
					SetPropertyChanged("Type");
				}
			}
		}


		#endregion

		#endregion

		#region methods

		/// <summary>
		/// Public entry point that forwards to the base implementation. The entity state changes,
		/// but no property notification is raised.
		/// </summary>
		public void MarkAsDeleted()
		{
			base.MarkAsDeleted();
		}

		/// <summary>
		/// Marks as new.
		/// </summary>
		public void MarkAsNew()
		{
			base.MarkAsNew();
		}
		#endregion

		/// <summary>
		/// Refreshes the type of the absence.
		/// </summary>
		/// <param name="absenceType">Type of the absence.</param>
		public void RefreshAbsenceType(AbsenceTypeData absenceType)
		{
			// Only the reference is swapped. No notification is raised, so bindings to
			// AbsenceTypeColor or AbsenceTypeName are not refreshed by this call.
			internalAbsenceType = absenceType;
		}

	}
}
