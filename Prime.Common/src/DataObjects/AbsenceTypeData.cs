using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;

using Prime.CacheInterfaces;
using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.DataObjects
{
    /// <summary>
    /// Data object: AbsenceType
    /// </summary>
    [Serializable()]
	public class AbsenceTypeData : IPrimeData, ICloneable, IEquatable<AbsenceTypeData>, IUpdatable<AbsenceTypeData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
	{
		#region IPrimeData Member

		/// <summary>
		/// The base key of the object.
		/// </summary>
		public const string BaseKey = "AbsenceType";

		/// <summary>
		/// Returns the actual Text of the object to be displayed in the user interface, is overwriten from IPrimeData.
		/// </summary>
		public string Text
		{
			// Display text is Description as stored. Nothing here substitutes a value when it is
			// null or empty.
			get { return Description; }
		}

		/// <summary>
		/// Returns if the Display of the AbsenceType in the OrderView is enabled, is overwriten from IPrimeData.
		/// </summary>
		public bool ItemActive
		{
			// Absence types are always active because no field can switch one off.
			get { return true; }
		}

		/// <summary>
		/// Determines if the this data object is visible ignoring the item active state
		/// </summary>
		public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
		{
			// Every argument is ignored, so an absence type is visible whatever the user settings,
			// cache or parent state.
			return true;
		}

		/// <summary>
		/// Returns the SelctionType of the PrimeObject, the value is initialized from the BaseConfiguration
		/// </summary>
		public PrimeSelectionType SelectionType
		{
			get { return PrimeSelectionType.AbsenceType; }
		}

		/// <summary>
		/// Returns the Id of the object, the return type my differ in derived classes, is overwriten from IPrimeData.
		/// </summary>
		public virtual object MyId { get { return Id; } }

		/// <summary>
		/// Returns the unique key of the object, is set with the BaseKey, is overwriten from IPrimeData.
		/// </summary>
		public virtual string Key { get { return String.Concat("AbsenceType_", MyId); } }

		/// <summary>
		/// Returns the Key of the object to lookup the correct icon, the value is initialized from the BaseConfiguration, is overwriten from IPrimeData.
		/// </summary>
		public virtual string Image { get { return "AbsenceType16"; } }

		/// <summary>
		/// Returns the valid commands of the object.
		/// </summary>
		public virtual Dictionary<string, string> GetCommands()
		{
			// A new dictionary is built on every call, so a caller may change it without affecting
			// other callers.
			var lookup = new Dictionary<string, string>();
            // "New" mapping to "NewAbsenceType" is the only command this type offers.
            lookup.Add("New", "NewAbsenceType");
			return lookup;
		}

		#endregion

        /// <summary>
        /// Property "Id"
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Property "Description"
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Property "ShortCode"
        /// </summary>
        public string ShortCode { get; set; }

        /// <summary>
        /// Property "BackColor"
        /// </summary>
        public int BackColor { get; set; }

        /// <summary>
        /// Property "CanBeRequested"
        /// </summary>
        public bool CanBeRequested { get; set; }

        /// <summary>
        /// Property "NeedsVerification"
        /// </summary>
        public bool NeedsVerification { get; set; }

        /// <summary>
        /// Property "SalaryType"
        /// </summary>
        public int? SalaryType { get; set; }

        /// <summary>
        /// Property "WebBackColor"
        /// </summary>
        public int WebBackColor { get; set; }

        /// <summary>
        /// Property "AdminBorderColor"
        /// </summary>
        public int AdminBorderColor { get; set; }

        /// <summary>
        /// Property "AdminSetBold"
        /// </summary>
        public bool AdminSetBold { get; set; }

        /// <summary>
        /// Property "AdminForeColor"
        /// </summary>
        public int AdminForeColor { get; set; }

        /// <summary>
        /// Property "AdminBookingBackColor"
        /// </summary>
        public int AdminBookingBackColor { get; set; }

        /// <summary>
        /// Property "AdminBookingForeColor"
        /// </summary>
        public int AdminBookingForeColor { get; set; }

        /// <summary>
        /// Property "AdminBookingBorderColor"
        /// </summary>
        public int AdminBookingBorderColor { get; set; }

        /// <summary>
        /// Property "Comment"
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Property "WebBold"
        /// </summary>
        public bool WebBold { get; set; }

        /// <summary>
        /// Property "ReportBold"
        /// </summary>
        public bool ReportBold { get; set; }

        /// <summary>
        /// Property "AdminBookingBold"
        /// </summary>
        public bool AdminBookingBold { get; set; }

        /// <summary>
        /// Property "WebForeColor"
        /// </summary>
        public int WebForeColor { get; set; }

        /// <summary>
        /// Property "WebBorderColor"
        /// </summary>
        public int WebBorderColor { get; set; }

        /// <summary>
        /// Property "AdminReportBackColor"
        /// </summary>
        public int AdminReportBackColor { get; set; }

        /// <summary>
        /// Property "AdminReportForeColor"
        /// </summary>
        public int AdminReportForeColor { get; set; }

        /// <summary>
        /// Property "AdminReportBorderColor"
        /// </summary>
        public int AdminReportBorderColor { get; set; }

        /// <summary>
        /// Property "AbsenceClassId"
        /// </summary>
        public int AbsenceClassId { get; set; }
        

        /// <summary>
        /// Creates a new data object "AbsenceType"
        /// </summary>
        public AbsenceTypeData()
        {
        }

		/// <summary>
		/// The runtime serializer calls this constructor because the class implements
		/// ISerializable. Filling the fields is left to BinarySerializable.CreateObject, the
		/// counterpart of GetObjectData below.
		/// </summary>
		public AbsenceTypeData( SerializationInfo info, StreamingContext context )
		{
			BinarySerializable.CreateObject( this, info, context );
		}

		/// <summary>
		/// Creates a copy of the current object.
		/// </summary>
		/// <returns>A new object with the same values as the current object.</returns>
		public virtual object Clone()
		{
			// Every property is a value type, a nullable value type or an immutable string, so
			// this copy shares nothing mutable with the source. PropertyChanged handlers are not
			// carried over, and the clone starts with no subscribers.
			AbsenceTypeData item = new AbsenceTypeData();

			// A new property must also be added to Equals, Update, Serialize and Deserialize.
			// Otherwise copies, comparisons and round trips drop it without any error.
			item.Id = Id;
			item.Description = Description;
			item.ShortCode = ShortCode;
			item.BackColor = BackColor;
			item.CanBeRequested = CanBeRequested;
			item.NeedsVerification = NeedsVerification;
			item.SalaryType = SalaryType;
			item.WebBackColor = WebBackColor;
			item.AdminBorderColor = AdminBorderColor;
			item.AdminSetBold = AdminSetBold;
			item.AdminForeColor = AdminForeColor;
			item.AdminBookingBackColor = AdminBookingBackColor;
			item.AdminBookingForeColor = AdminBookingForeColor;
			item.AdminBookingBorderColor = AdminBookingBorderColor;
			item.Comment = Comment;
			item.WebBold = WebBold;
			item.ReportBold = ReportBold;
			item.AdminBookingBold = AdminBookingBold;
			item.WebForeColor = WebForeColor;
			item.WebBorderColor = WebBorderColor;
			item.AdminReportBackColor = AdminReportBackColor;
			item.AdminReportForeColor = AdminReportForeColor;
			item.AdminReportBorderColor = AdminReportBorderColor;
			item.AbsenceClassId = AbsenceClassId;

			return item;
		}

		/// <summary>
		/// Checks if the two objects have the same values.
		/// </summary>
		/// <param name="other">The other object.</param>
		/// <returns>Returns <c>true</c> if the two objects have the same values, otherwise returns <c>false</c>.</returns>
		public virtual bool Equals(AbsenceTypeData other)
		{
			// Comparing against null returns false instead of throwing.
			if (other == null)
			{
				return false;
			}

			// Id is part of the comparison, so two records with identical content but different
			// Ids are not equal.
			if (Id != other.Id)
			{
				return false;
			}
			// String != compares ordinally by value, so a case or whitespace difference makes
			// records unequal. Null also differs from an empty string.
			if (Description != other.Description)
			{
				return false;
			}
			if (ShortCode != other.ShortCode)
			{
				return false;
			}
			if (BackColor != other.BackColor)
			{
				return false;
			}
			if (CanBeRequested != other.CanBeRequested)
			{
				return false;
			}
			if (NeedsVerification != other.NeedsVerification)
			{
				return false;
			}
			// Two nulls compare equal, while null against any value does not.
			if (SalaryType != other.SalaryType)
			{
				return false;
			}
			if (WebBackColor != other.WebBackColor)
			{
				return false;
			}
			if (AdminBorderColor != other.AdminBorderColor)
			{
				return false;
			}
			if (AdminSetBold != other.AdminSetBold)
			{
				return false;
			}
			if (AdminForeColor != other.AdminForeColor)
			{
				return false;
			}
			if (AdminBookingBackColor != other.AdminBookingBackColor)
			{
				return false;
			}
			if (AdminBookingForeColor != other.AdminBookingForeColor)
			{
				return false;
			}
			if (AdminBookingBorderColor != other.AdminBookingBorderColor)
			{
				return false;
			}
			if (Comment != other.Comment)
			{
				return false;
			}
			if (WebBold != other.WebBold)
			{
				return false;
			}
			if (ReportBold != other.ReportBold)
			{
				return false;
			}
			if (AdminBookingBold != other.AdminBookingBold)
			{
				return false;
			}
			if (WebForeColor != other.WebForeColor)
			{
				return false;
			}
			if (WebBorderColor != other.WebBorderColor)
			{
				return false;
			}
			if (AdminReportBackColor != other.AdminReportBackColor)
			{
				return false;
			}
			if (AdminReportForeColor != other.AdminReportForeColor)
			{
				return false;
			}
			if (AdminReportBorderColor != other.AdminReportBorderColor)
			{
				return false;
			}
			if (AbsenceClassId != other.AbsenceClassId)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Updates the data object with the values of the other object.
		/// </summary>
		public virtual void Update(AbsenceTypeData item)
		{
			// item must not be null, or the first read throws a NullReferenceException. Id is
			// overwritten too, so the object takes on the identity of item. No PropertyChanged is
			// raised, so call RaiseChanges afterwards if bound views must refresh.
			Id = item.Id;
			Description = item.Description;
			ShortCode = item.ShortCode;
			BackColor = item.BackColor;
			CanBeRequested = item.CanBeRequested;
			NeedsVerification = item.NeedsVerification;
			SalaryType = item.SalaryType;
			WebBackColor = item.WebBackColor;
			AdminBorderColor = item.AdminBorderColor;
			AdminSetBold = item.AdminSetBold;
			AdminForeColor = item.AdminForeColor;
			AdminBookingBackColor = item.AdminBookingBackColor;
			AdminBookingForeColor = item.AdminBookingForeColor;
			AdminBookingBorderColor = item.AdminBookingBorderColor;
			Comment = item.Comment;
			WebBold = item.WebBold;
			ReportBold = item.ReportBold;
			AdminBookingBold = item.AdminBookingBold;
			WebForeColor = item.WebForeColor;
			WebBorderColor = item.WebBorderColor;
			AdminReportBackColor = item.AdminReportBackColor;
			AdminReportForeColor = item.AdminReportForeColor;
			AdminReportBorderColor = item.AdminReportBorderColor;
			AbsenceClassId = item.AbsenceClassId;
		}

		/// <summary>
		/// Deserializes the data object, is required for BinarySerializable / SerializableDuplexConnection usage.
		/// </summary>
		public virtual void Deserialize( BinaryReader reader )
		{
			// Fields must be read in exactly the order and with the types Serialize writes them.
			// One mismatch shifts every later read, giving wrong values or an end-of-stream
			// exception.
			Id = reader.ReadInt32();
			// Serialize writes a null string as empty. After a round trip, a null Description,
			// ShortCode or Comment therefore comes back as "", and Equals against the original
			// returns false.
			Description = reader.ReadString() ?? string.Empty;
			ShortCode = reader.ReadString() ?? string.Empty;
			BackColor = reader.ReadInt32();
			CanBeRequested = reader.ReadBoolean();
			NeedsVerification = reader.ReadBoolean();
			// A boolean flag comes before the value, and the int is present only when the flag is
			// true.
			SalaryType = reader.ReadBoolean() ? (int?)reader.ReadInt32() : null;
			WebBackColor = reader.ReadInt32();
			AdminBorderColor = reader.ReadInt32();
			AdminSetBold = reader.ReadBoolean();
			AdminForeColor = reader.ReadInt32();
			AdminBookingBackColor = reader.ReadInt32();
			AdminBookingForeColor = reader.ReadInt32();
			AdminBookingBorderColor = reader.ReadInt32();
			Comment = reader.ReadString() ?? string.Empty;
			WebBold = reader.ReadBoolean();
			ReportBold = reader.ReadBoolean();
			AdminBookingBold = reader.ReadBoolean();
			WebForeColor = reader.ReadInt32();
			WebBorderColor = reader.ReadInt32();
			AdminReportBackColor = reader.ReadInt32();
			AdminReportForeColor = reader.ReadInt32();
			AdminReportBorderColor = reader.ReadInt32();
			AbsenceClassId = reader.ReadInt32();
		}

		/// <summary>
		/// Serializes the data object, is required for BinarySerializable / SerializableDuplexConnection usage.
		/// </summary>
		public virtual void Serialize( BinaryWriter writer )
		{
			// Serialize and Deserialize share this byte layout. Changing the order or a type makes
			// data written earlier unreadable.
			writer.Write(Id);
			// Null becomes an empty string because BinaryWriter.Write(string) throws on null.
			writer.Write(Description ?? string.Empty);
			writer.Write(ShortCode ?? string.Empty);
			writer.Write(BackColor);
			writer.Write(CanBeRequested);
			writer.Write(NeedsVerification);
			// Null is encoded as one false byte. A value is true followed by four little-endian
			// bytes, e.g. 3 becomes 01 03 00 00 00.
			writer.Write(SalaryType.HasValue);
			if (SalaryType.HasValue) { writer.Write((int)SalaryType); }
			writer.Write(WebBackColor);
			writer.Write(AdminBorderColor);
			writer.Write(AdminSetBold);
			writer.Write(AdminForeColor);
			writer.Write(AdminBookingBackColor);
			writer.Write(AdminBookingForeColor);
			writer.Write(AdminBookingBorderColor);
			writer.Write(Comment ?? string.Empty);
			writer.Write(WebBold);
			writer.Write(ReportBold);
			writer.Write(AdminBookingBold);
			writer.Write(WebForeColor);
			writer.Write(WebBorderColor);
			writer.Write(AdminReportBackColor);
			writer.Write(AdminReportForeColor);
			writer.Write(AdminReportBorderColor);
			writer.Write(AbsenceClassId);
		}

		/// <summary>
		/// The runtime serializer calls this for ISerializable. It is paired with the serialization
		/// constructor above.
		/// </summary>
		public virtual void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			BinarySerializable.GetObjectData( this, info, context );
		}

		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		/// <param name="propertyName">The PropertyName</param>
		public virtual void RaisePropertyChangedEvent(string propertyName)
		{
			// Without subscribers the event is null, and invoking it would throw.
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The PropertyName</param>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            // Derived classes can override this hook. Here it only forwards to
            // RaisePropertyChangedEvent.
            RaisePropertyChangedEvent(propertyName);
        }

		/// <summary>
		/// Raises the PropertyChanged event for all Properties of the object.
		/// </summary>
		public void RaiseChanges()
		{
			// An empty property name tells INotifyPropertyChanged listeners that all properties
			// have changed.
			RaisePropertyChangedEvent("");
		}

		#region INotifyPropertyChanged Member

		/// <summary>
		/// This event indicates the change of a property.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion		
	}
}
