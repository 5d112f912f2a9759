/*
 * Holds one colour definition: a Guid id, an integer type, a description, short code and comment,
 * and integer colours with bold flags for the admin, admin booking, admin report and web displays.
 * Values enter through the setters, through Update from another instance, or through Deserialize
 * from a binary stream. They leave through Clone, through Serialize, or through the formatter path
 * of GetObjectData and the matching constructor. Serialize and Deserialize walk the fields in one
 * fixed order that both must keep. No setter raises PropertyChanged, so after bulk changes such as
 * Update a caller announces them with RaiseChanges or RaisePropertyChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Prime.Common;
using System.ComponentModel;

namespace Prime.DataObjects
{
    /// <summary>
    /// Because the class implements ISerializable, a formatter writes it through GetObjectData and
    /// rebuilds it through the (SerializationInfo, StreamingContext) constructor; both hand off to
    /// the BinarySerializable helper instead of copying fields here.
    /// </summary>
    [Serializable]
    public class ColorDefinitionData : ICloneable, IEquatable<ColorDefinitionData>, IUpdatable<ColorDefinitionData>, IChangeable, ISerializable, Prime.Messaging.Binary.IBinarySerializable, INotifyPropertyChanged
    {
        /// <summary>
        /// Key builds its prefix from its own literal rather than from this constant, so renaming
        /// one leaves the other unchanged.
        /// </summary>
        public const string BaseKey = "ColorDefinition";

        /// <summary>
        /// Type values of colour definitions that stand for day entries: an absence type shows as
        /// AbsenceTypes + its id, a half-day absence adds the HalfAbsence marker (as DayController).
        /// </summary>
        public enum Types
        {
            /// <summary>
            /// Enum members need constant expressions, so both DayController values are
            /// compile-time constants whose numbers are fixed into this enum when it is compiled.
            /// </summary>
            AbsenceTypes = Prime.Controller.DayController.AbsenceColorTypeOffset,
            HalfAbsence = Prime.Controller.DayController.HalfAbsenceColorType
        }
        public PrimeSelectionType SelectionType
        {
            get { return PrimeSelectionType.ColorDefinition; }
        }
        public virtual object MyId
        {
            get { return Id; }
        }
        /// <summary>
        /// Joins the prefix with the Guid's default 36-character hyphenated text, giving a
        /// 52-character key; if an override of MyId returned null the key would be just the prefix.
        /// </summary>
        public virtual string Key
        {
            get { return "ColorDefinition_" + MyId?.ToString(); }
        }
        public virtual string Image
        {
            get { return "ColorDefinition16"; }
        }
        /// <summary>
        /// Builds a fresh dictionary on every call, so a caller may add or remove entries without
        /// affecting other callers.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> lCommands = new Dictionary<string, string>();
            lCommands.Add("New", "NewColorDefinition");
            return lCommands;
        }

        public Guid Id { get; set; }

        public Int32 Type { get; set; }

        public Int32 AdminBackColor { get; set; }

        public Int32 AdminForeColor { get; set; }

        public Int32 AdminBorderColor { get; set; }

        public Boolean AdminSetBold { get; set; }

        public Int32 WebBackColor { get; set; }

        public String TypeDescription { get; set; }

        public String ShortCode { get; set; }

        public Int32 AdminBookingBackColor { get; set; }

        public Int32 AdminBookingForeColor { get; set; }

        public Int32 AdminBookingBorderColor { get; set; }

        public string Comment { get; set; }

        public Boolean WebBold { get; set; }

        public Boolean ReportBold { get; set; }

        public Boolean AdminBookingBold { get; set; }

        public Int32 WebForeColor { get; set; }

        public Int32 WebBorderColor { get; set; }

        public Int32 AdminReportBackColor { get; set; }

        public Int32 AdminReportForeColor { get; set; }

        public Int32 AdminReportBorderColor { get; set; }

        public ColorDefinitionData()
        {
        }
        /// <summary>
        /// Deserialization constructor called by the formatter; it fills this new instance through
        /// the BinarySerializable helper that GetObjectData also calls into.
        /// </summary>
        public ColorDefinitionData(SerializationInfo info, StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }
        /// <summary>
        /// Copies all twenty-one stored values into a new instance, Id included, so the copy
        /// compares equal under Equals; strings are shared, which is harmless since they are
        /// immutable, and no PropertyChanged subscribers are carried over.
        /// </summary>
        public virtual object Clone()
        {
            ColorDefinitionData result = new ColorDefinitionData();
            result.Id = Id;
            result.Type = Type;
            result.AdminBackColor = AdminBackColor;
            result.AdminForeColor = AdminForeColor;
            result.AdminBorderColor = AdminBorderColor;
            result.AdminSetBold = AdminSetBold;
            result.WebBackColor = WebBackColor;
            result.TypeDescription = TypeDescription;
            result.ShortCode = ShortCode;
            result.AdminBookingBackColor = AdminBookingBackColor;
            result.AdminBookingForeColor = AdminBookingForeColor;
            result.AdminBookingBorderColor = AdminBookingBorderColor;
            result.Comment = Comment;
            result.WebBold = WebBold;
            result.ReportBold = ReportBold;
            result.AdminBookingBold = AdminBookingBold;
            result.WebForeColor = WebForeColor;
            result.WebBorderColor = WebBorderColor;
            result.AdminReportBackColor = AdminReportBackColor;
            result.AdminReportForeColor = AdminReportForeColor;
            result.AdminReportBorderColor = AdminReportBorderColor;
            return result;
        }
        /// <summary>
        /// Returns false for null and otherwise at the first differing field, comparing every
        /// stored value including Id; strings compare by ordinal value, so null and an empty string
        /// count as different.
        /// </summary>
        public virtual bool Equals(ColorDefinitionData other)
        {
            if (other == null) return false;
            if (Id != other.Id) return false;
            if (Type != other.Type) return false;
            if (AdminBackColor != other.AdminBackColor) return false;
            if (AdminForeColor != other.AdminForeColor) return false;
            if (AdminBorderColor != other.AdminBorderColor) return false;
            if (AdminSetBold != other.AdminSetBold) return false;
            if (WebBackColor != other.WebBackColor) return false;
            if (TypeDescription != other.TypeDescription) return false;
            if (ShortCode != other.ShortCode) return false;
            if (AdminBookingBackColor != other.AdminBookingBackColor) return false;
            if (AdminBookingForeColor != other.AdminBookingForeColor) return false;
            if (AdminBookingBorderColor != other.AdminBookingBorderColor) return false;
            if (Comment != other.Comment) return false;
            if (WebBold != other.WebBold) return false;
            if (ReportBold != other.ReportBold) return false;
            if (AdminBookingBold != other.AdminBookingBold) return false;
            if (WebForeColor != other.WebForeColor) return false;
            if (WebBorderColor != other.WebBorderColor) return false;
            if (AdminReportBackColor != other.AdminReportBackColor) return false;
            if (AdminReportForeColor != other.AdminReportForeColor) return false;
            if (AdminReportBorderColor != other.AdminReportBorderColor) return false;
            return true;
        }
        /// <summary>
        /// Overwrites every stored value, Id included, from item, which must not be null; no
        /// notification is raised, so listeners see the new values only after RaiseChanges.
        /// </summary>
        public virtual void Update(ColorDefinitionData item)
        {
            Id = item.Id;
            Type = item.Type;
            AdminBackColor = item.AdminBackColor;
            AdminForeColor = item.AdminForeColor;
            AdminBorderColor = item.AdminBorderColor;
            AdminSetBold = item.AdminSetBold;
            WebBackColor = item.WebBackColor;
            TypeDescription = item.TypeDescription;
            ShortCode = item.ShortCode;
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
        }
        #region Serialization
        /// <summary>
        /// Must read the fields in exactly the order Serialize writes them, because the stream
        /// carries no field names; a stream that ends early makes the Guid constructor or a Read
        /// call throw.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            Id = new Guid(reader.ReadBytes(16));
            Type = reader.ReadInt32();
            AdminBackColor = reader.ReadInt32();
            AdminForeColor = reader.ReadInt32();
            AdminBorderColor = reader.ReadInt32();
            AdminSetBold = reader.ReadBoolean();
            WebBackColor = reader.ReadInt32();
            TypeDescription = reader.ReadString();
            ShortCode = reader.ReadString();
            AdminBookingBackColor = reader.ReadInt32();
            AdminBookingForeColor = reader.ReadInt32();
            AdminBookingBorderColor = reader.ReadInt32();
            Comment = reader.ReadString();
            WebBold = reader.ReadBoolean();
            ReportBold = reader.ReadBoolean();
            AdminBookingBold = reader.ReadBoolean();
            WebForeColor = reader.ReadInt32();
            WebBorderColor = reader.ReadInt32();
            AdminReportBackColor = reader.ReadInt32();
            AdminReportForeColor = reader.ReadInt32();
            AdminReportBorderColor = reader.ReadInt32();
        }

        /// <summary>
        /// Writes a fixed 72 bytes (16 for the Guid, 52 for thirteen Int32 values, 4 for four
        /// booleans) plus three length-prefixed strings; with all three strings empty each takes
        /// one zero length byte, for 75 bytes in all.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(Id.ToByteArray());
            writer.Write(Type);
            writer.Write(AdminBackColor);
            writer.Write(AdminForeColor);
            writer.Write(AdminBorderColor);
            writer.Write(AdminSetBold);
            writer.Write(WebBackColor);
            // Null strings are written as empty ones, so after a round trip a null
            // TypeDescription, ShortCode or Comment reads back as an empty string and the copy no
            // longer equals the original.
            writer.Write(TypeDescription ?? string.Empty);
            writer.Write(ShortCode ?? string.Empty);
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
        }
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
        }
        #endregion
        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field, so
        /// subscribers are left out when a formatter serializes the object.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is subscribed; otherwise raises PropertyChanged with this
        /// object as sender and the given name.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Protected hook that only forwards to RaisePropertyChangedEvent; a subclass can override
        /// it to add work around the notification.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty property name tells INotifyPropertyChanged listeners that all properties may
        /// have changed, which suits bulk replacement such as Update.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent("");
        }
    }
}
