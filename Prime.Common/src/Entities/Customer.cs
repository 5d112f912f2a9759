// Written from this repository's callers, in the shape of Branch: the first commit defines no
// Customer entity.
using System;

using Prime.DataObjects;


namespace Prime.Entities
{
	/// <summary>
	/// Entity class which is implementing specific functionality for the persistent data object. This instances will be used in 
	/// our applictions instead of our data object directly.
	/// </summary>
	[Serializable]
	public class Customer : EntityBase
	{
		#region fields 

		/// <summary>
		/// The persistent object containing the data itself. We will only hold such an instance member in this entity class.
		/// </summary>
		private readonly CustomerData data;

		#endregion

		#region constructors 

		/// <summary>
		/// This constructor creates a new entity object and fills in the persistent data into this instance.
		/// </summary>
		public Customer(CustomerData dataObject)
		{
			data = dataObject;
		}

		#endregion

		#region properties 

		/// <summary>
		/// Creation time as display text, "&lt;kA&gt;" when unknown.
		/// </summary>
		public string AngelegtAm
		{
			get
			{
				return FormatDate(data.CreatedAt);
			}
		}

		public string Anrede
		{
			get
			{
				return data.Anrede;
			}

			set
			{
				if (data.Anrede != value)
				{
					data.Anrede = value;
					SetPropertyChanged("Anrede");
				}
			}
		}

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

		/// <summary>
		/// The category in the tree the customer belongs to: KategorieIdProdukt for a product,
		/// KategorieIdKunde otherwise. Setting it writes that same field.
		/// </summary>
		public int? CategorieId
		{
			get
			{
				return IsProduct ? data.KategorieIdProdukt : data.KategorieIdKunde;
			}

			set
			{
				if (CategorieId != value)
				{
					if (IsProduct)
					{
						data.KategorieIdProdukt = value;
						SetPropertyChanged("KategorieIdProdukt");
					}
					else
					{
						data.KategorieIdKunde = value;
						SetPropertyChanged("KategorieIdKunde");
					}
				}
			}
		}

		public int ChangedBy
		{
			get
			{
				return data.ChangedBy;
			}
		}

		public int CreatedBy
		{
			get
			{
				return data.CreatedBy;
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
					data.EMail = value;
					SetPropertyChanged("EMail");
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

		public string Firma
		{
			get
			{
				return data.Firma;
			}

			set
			{
				if (data.Firma != value)
				{
					data.Firma = value;
					SetPropertyChanged("Firma");
				}
			}
		}

		public int FreieMannstunden
		{
			get
			{
				return data.FreieMannstunden;
			}

			set
			{
				if (data.FreieMannstunden != value)
				{
					data.FreieMannstunden = value;
					SetPropertyChanged("FreieMannstunden");
				}
			}
		}

		public int FreieManntage
		{
			get
			{
				return data.FreieManntage;
			}

			set
			{
				if (data.FreieManntage != value)
				{
					data.FreieManntage = value;
					SetPropertyChanged("FreieManntage");
				}
			}
		}

		/// <summary>
		/// Time of the last change as display text, "&lt;kA&gt;" when unknown.
		/// </summary>
		public string GeaendertAm
		{
			get
			{
				return FormatDate(data.ChangedAt);
			}
		}

		public int Id
		{
			get
			{
				return data.Id;
			}
		}

		public bool ImBrowserAktiv
		{
			get
			{
				return data.ImBrowserAktiv;
			}

			set
			{
				if (data.ImBrowserAktiv != value)
				{
					data.ImBrowserAktiv = value;
					SetPropertyChanged("ImBrowserAktiv");
				}
			}
		}

		/// <summary>
		/// You can use this property to access the internal persistent data object itself.
		/// </summary>
		public CustomerData InternalData
		{
			get
			{
				return data;
			}
		}

		public bool IsAccountableDefault
		{
			get
			{
				return data.IsAccountableDefault;
			}

			set
			{
				if (data.IsAccountableDefault != value)
				{
					data.IsAccountableDefault = value;
					SetPropertyChanged("IsAccountableDefault");
				}
			}
		}

		/// <summary>
		/// Writes both product flags of the record, CustomerIsProduct and IsProduct, so the cache
		/// index and the service query by IsProduct agree with it.
		/// </summary>
		public bool IsProduct
		{
			get
			{
				return data.CustomerIsProduct;
			}

			set
			{
				if (data.CustomerIsProduct != value || data.IsProduct != value)
				{
					data.CustomerIsProduct = value;
					data.IsProduct = value;
					SetPropertyChanged("CustomerIsProduct");
				}
			}
		}

		public string Kuerzel
		{
			get
			{
				return data.Kuerzel;
			}

			set
			{
				if (data.Kuerzel != value)
				{
					data.Kuerzel = value;
					SetPropertyChanged("Kuerzel");
				}
			}
		}

		/// <summary>
		/// No monthly rate reads as 0.
		/// </summary>
		public decimal Monatssatz
		{
			get
			{
				return data.Monatssatz ?? 0m;
			}

			set
			{
				if (data.Monatssatz != value)
				{
					data.Monatssatz = value;
					SetPropertyChanged("Monatssatz");
				}
			}
		}

		public string Nachname
		{
			get
			{
				return data.Nachname;
			}

			set
			{
				if (data.Nachname != value)
				{
					data.Nachname = value;
					SetPropertyChanged("Nachname");
				}
			}
		}

		public string Notiz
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

		public string Number
		{
			get
			{
				return data.Number;
			}

			set
			{
				if (data.Number != value)
				{
					data.Number = value;
					SetPropertyChanged("Number");
				}
			}
		}

		public string Ort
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
					SetPropertyChanged("Ort");
				}
			}
		}

		public string Plz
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

		public string Strasse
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
		/// No hourly rate reads as 0.
		/// </summary>
		public decimal Stundensatz
		{
			get
			{
				return data.Stundensatz ?? 0m;
			}

			set
			{
				if (data.Stundensatz != value)
				{
					data.Stundensatz = value;
					SetPropertyChanged("Stundensatz");
				}
			}
		}

		public string Telefon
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

		public string TravelCustomerNumber
		{
			get
			{
				return data.TravelCustomerNumber;
			}

			set
			{
				if (data.TravelCustomerNumber != value)
				{
					data.TravelCustomerNumber = value;
					SetPropertyChanged("TravelCustomerNumber");
				}
			}
		}

		public string TravelDiscountNumber
		{
			get
			{
				return data.TravelDiscountNumber;
			}

			set
			{
				if (data.TravelDiscountNumber != value)
				{
					data.TravelDiscountNumber = value;
					SetPropertyChanged("TravelDiscountNumber");
				}
			}
		}

		public string Vorname
		{
			get
			{
				return data.Vorname;
			}

			set
			{
				if (data.Vorname != value)
				{
					data.Vorname = value;
					SetPropertyChanged("Vorname");
				}
			}
		}

		public string ZahlungLagBezug
		{
			get
			{
				return data.ZahlungLagBezug;
			}

			set
			{
				if (data.ZahlungLagBezug != value)
				{
					data.ZahlungLagBezug = value;
					SetPropertyChanged("ZahlungLagBezug");
				}
			}
		}

		public string ZahlungLagEinheit
		{
			get
			{
				return data.ZahlungLagEinheit;
			}

			set
			{
				if (data.ZahlungLagEinheit != value)
				{
					data.ZahlungLagEinheit = value;
					SetPropertyChanged("ZahlungLagEinheit");
				}
			}
		}

		public int ZahlungLagWert
		{
			get
			{
				return data.ZahlungLagWert;
			}

			set
			{
				if (data.ZahlungLagWert != value)
				{
					data.ZahlungLagWert = value;
					SetPropertyChanged("ZahlungLagWert");
				}
			}
		}

		#endregion

		#region methods 

		/// <summary>
		/// The number the automatic numbering would give this customer next, with leading zeros;
		/// empty when automatic customer numbers are off.
		/// </summary>
		public string GetMyNumber(CustomerNumberDetailsData customerNumberDetails, PrimeSettingsData primeSettings)
		{
			return data.GetMyNumber(customerNumberDetails, primeSettings);
		}

		private static string FormatDate(DateTime? value)
		{
			return value.HasValue ? value.Value.ToShortDateString() + " " + value.Value.ToShortTimeString() : "<kA>";
		}

		#endregion

	}
}
