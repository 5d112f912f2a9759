using System;

using Prime.DataObjects;


namespace Prime.Entities
{
	/// <summary>
	/// Entity class which is implementing specific functionality for the persistent data object. This instances will be used in 
	/// our applictions instead of our data object directly.
	/// </summary>
	[Serializable]
	public class PayScale : EntityBase
	{
		#region fields 

		/// <summary>
		/// The persistent object containing the data itself. We will only hold such an instance member in this entity class.
		/// </summary>
		private readonly PayScaleData data;

		#endregion

		#region constructors 

		/// <summary>
		/// Constructor which is creating a new persistent object for data holding. Marked should be the 
		/// entity state as new against the database we will mark the new entity as new.
		/// </summary>
		public PayScale()
		{
			// Only this constructor marks the entity as new. Wrapping an existing PayScaleData
			// leaves the state unchanged.
			data = new PayScaleData();
			MarkAsNew();
		}

		/// <summary>
		/// This constructor creates a new entity object and fills in the persistent data into this instance.
		/// </summary>
		public PayScale(PayScaleData dataObject)
		{
			data = dataObject;
		}

		#endregion

		#region properties 

		/// <summary>
		/// You can use this property to access the internal persistent data object itself. Normally this is not needed in the application 
		/// because it just shows some internal information.
		/// </summary>
		public PayScaleData InternalData
		{
			get
			{
				return data;
			}
		}

		/// <summary>
		/// Marks as deleted.
		/// </summary>
		public void Delete()
		{
			// Only flags the entity as deleted. The record stays in memory and in any list that
			// holds it.
			MarkAsDeleted();
		}

		#region local properties 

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

		/// <summary>
		/// Gets the scale description. needed only for grid pay scales.
		/// </summary>
		/// <value>
		/// The scale description.
		/// </value>
		public string ScaleDescription
		{
			get
			{
				// A missing scale is shown as "0.00", the same as a scale of zero, so the text
				// alone cannot tell the two apart.
				if (Scale == null)
					return "0.00";
				// Two decimals in the current culture, so 1.5 shows as "1.50", or "1,50" under a
				// comma-decimal culture. TryParse in the setter uses the same culture.
				return Scale.Value.ToString("0.00");
			}
			set
			{
				decimal scale;
				// Unparsable text, including an empty string, is ignored and the old Scale is
				// kept. This setter can therefore never clear Scale back to null.
				if (decimal.TryParse(value, out scale))
					Scale = scale;
			}
		}

		public decimal? Scale
		{
			get
			{
				return data.Aufpreis;
			}

			set
			{
				if (data.Aufpreis != value)
				{
					data.Aufpreis = value;
					// The notification is named "Aufpreis". No notification is raised for
					// ScaleDescription, even though its text depends on this value.
					SetPropertyChanged("Aufpreis");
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

		public int Position
		{
			get
			{
				return data.Position;
			}

			set
			{
				if (data.Position != value)
				{
					data.Position = value;
					SetPropertyChanged("Position");
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is default.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is default; otherwise, <c>false</c>.
		/// </value>
		public bool IsDefault
		{
			get
			{
				return data.IsDefault;
			}

			set
			{
				if (data.IsDefault != value)
				{
					data.IsDefault = value;
					SetPropertyChanged("IsDefault");
				}
			}
		}
		#endregion

		#endregion
	}
}
