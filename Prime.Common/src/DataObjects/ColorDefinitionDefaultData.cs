/*
 * Holds one default color and style set, made of integer colors and bold flags for admin, booking,
 * report and web display plus a type, description, short code and comment. Clone, Update and
 * Equals each cover all 21 properties. Serialize and Deserialize use a fixed order with no
 * presence flags: a 16-byte Guid, 13 Int32 values, 4 booleans and 3 length-prefixed strings. With
 * three empty strings a record therefore takes 16 + 52 + 4 + 3 = 75 bytes. Property setters raise
 * no events; listeners hear of changes only through RaisePropertyChangedEvent or RaiseChanges.
 */
using Prime.Common;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;

namespace Prime.DataObjects
{
    /// <summary>
    /// The serialization constructor and GetObjectData both hand the object to the shared
    /// BinarySerializable helper.
    /// </summary>
    [Serializable]
    public class ColorDefinitionDefaultData : ICloneable, IEquatable<ColorDefinitionDefaultData>, IUpdatable<ColorDefinitionDefaultData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        /// <summary>
        /// Key types the same prefix itself instead of reading this constant, so the two must be
        /// kept in step by hand.
        /// </summary>
        public const string BaseKey = "ColorDefinitionDefault";

        public PrimeSelectionType SelectionType
        {
            get
            {
                return PrimeSelectionType.ColorDefinitionDefault;
            }
        }

        /// <summary>
        /// Returns the Guid Id boxed; a new instance returns Guid.Empty until Id is set.
        /// </summary>
        public virtual object MyId
        {
            get
            {
                return this.Id;
            }
        }

        /// <summary>
        /// Example: an Id of 00000000-0000-0000-0000-000000000001 gives
        /// "ColorDefinitionDefault_00000000-0000-0000-0000-000000000001", using the Guid's default
        /// hyphenated format.
        /// </summary>
        public virtual string Key
        {
            get
            {
                return $"ColorDefinitionDefault_{MyId}";
            }
        }

        public virtual string Image
        {
            get
            {
                return "ColorDefinitionDefault16";
            }
        }

        /// <summary>
        /// Returns a new one-entry dictionary per call, so changes by one caller do not reach
        /// another.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            var commands = new Dictionary<string, string>();
            commands.Add("New", "NewColorDefinitionDefault");
            return commands;
        }

        #region Properties

        public Guid Id
        {
            get;
            set;
        }

        /// <summary>
        /// A plain int with no range check anywhere in this class; any Int32 survives a round trip.
        /// </summary>
        public int Type
        {
            get;
            set;
        }

        public int AdminBackColor
        {
            get;
            set;
        }

        public int AdminForeColor
        {
            get;
            set;
        }

        public int AdminBorderColor
        {
            get;
            set;
        }

        public bool AdminSetBold
        {
            get;
            set;
        }

        public int WebBackColor
        {
            get;
            set;
        }

        public string TypeDescription
        {
            get;
            set;
        }

        public string ShortCode
        {
            get;
            set;
        }

        public int AdminBookingBackColor
        {
            get;
            set;
        }

        public int AdminBookingForeColor
        {
            get;
            set;
        }

        public int AdminBookingBorderColor
        {
            get;
            set;
        }

        public string Comment
        {
            get;
            set;
        }

        public bool WebBold
        {
            get;
            set;
        }

        public bool ReportBold
        {
            get;
            set;
        }

        public bool AdminBookingBold
        {
            get;
            set;
        }

        public int WebForeColor
        {
            get;
            set;
        }

        public int WebBorderColor
        {
            get;
            set;
        }

        public int AdminReportBackColor
        {
            get;
            set;
        }

        public int AdminReportForeColor
        {
            get;
            set;
        }

        public int AdminReportBorderColor
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// New instances have Guid.Empty as Id, zero for every int, false for every bool and null
        /// for every string.
        /// </summary>
        public ColorDefinitionDefaultData()
        { }

        /// <summary>
        /// Called by the runtime serializer; the properties are filled in through the shared
        /// BinarySerializable helper.
        /// </summary>
        public ColorDefinitionDefaultData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// All properties are value types or immutable strings, so the copy shares nothing mutable
        /// with the original.
        /// </summary>
        public virtual object Clone()
        {
            var clone = new ColorDefinitionDefaultData();

            clone.Id = this.Id;
            clone.Type = this.Type;
            clone.AdminBackColor = this.AdminBackColor;
            clone.AdminForeColor = this.AdminForeColor;
            clone.AdminBorderColor = this.AdminBorderColor;
            clone.AdminSetBold = this.AdminSetBold;
            clone.WebBackColor = this.WebBackColor;
            clone.TypeDescription = this.TypeDescription;
            clone.ShortCode = this.ShortCode;
            clone.AdminBookingBackColor = this.AdminBookingBackColor;
            clone.AdminBookingForeColor = this.AdminBookingForeColor;
            clone.AdminBookingBorderColor = this.AdminBookingBorderColor;
            clone.Comment = this.Comment;
            clone.WebBold = this.WebBold;
            clone.ReportBold = this.ReportBold;
            clone.AdminBookingBold = this.AdminBookingBold;
            clone.WebForeColor = this.WebForeColor;
            clone.WebBorderColor = this.WebBorderColor;
            clone.AdminReportBackColor = this.AdminReportBackColor;
            clone.AdminReportForeColor = this.AdminReportForeColor;
            clone.AdminReportBorderColor = this.AdminReportBorderColor;

            return clone;
        }

        /// <summary>
        /// Returns at the first differing property; a null argument gives false instead of
        /// throwing.
        /// </summary>
        public virtual bool Equals(ColorDefinitionDefaultData other)
        {
            if (other == null)
            {
                return false;
            }

            // Guid comparison is by value, so two instances with the same Id and fields are equal
            // even if they are different objects.
            if (this.Id != other.Id)
            {
                return false;
            }

            if (!(this.Type == other.Type))
            {
                return false;
            }

            if (!(this.AdminBackColor == other.AdminBackColor))
            {
                return false;
            }

            if (!(this.AdminForeColor == other.AdminForeColor))
            {
                return false;
            }

            if (!(this.AdminBorderColor == other.AdminBorderColor))
            {
                return false;
            }

            if (this.AdminSetBold != other.AdminSetBold)
            {
                return false;
            }

            if (!(this.WebBackColor == other.WebBackColor))
            {
                return false;
            }

            // Ordinal, case-sensitive comparison; null is unequal to "", which matters because a
            // round trip turns null into "".
            if (this.TypeDescription != other.TypeDescription)
            {
                return false;
            }

            if (this.ShortCode != other.ShortCode)
            {
                return false;
            }

            if (!(this.AdminBookingBackColor == other.AdminBookingBackColor))
            {
                return false;
            }

            if (!(this.AdminBookingForeColor == other.AdminBookingForeColor))
            {
                return false;
            }

            if (!(this.AdminBookingBorderColor == other.AdminBookingBorderColor))
            {
                return false;
            }

            if (this.Comment != other.Comment)
            {
                return false;
            }

            if (this.WebBold != other.WebBold)
            {
                return false;
            }

            if (this.ReportBold != other.ReportBold)
            {
                return false;
            }

            if (this.AdminBookingBold != other.AdminBookingBold)
            {
                return false;
            }

            if (!(this.WebForeColor == other.WebForeColor))
            {
                return false;
            }

            if (!(this.WebBorderColor == other.WebBorderColor))
            {
                return false;
            }

            if (!(this.AdminReportBackColor == other.AdminReportBackColor))
            {
                return false;
            }

            if (!(this.AdminReportForeColor == other.AdminReportForeColor))
            {
                return false;
            }

            if (!(this.AdminReportBorderColor == other.AdminReportBorderColor))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies all 21 properties from item and raises no PropertyChanged; a null item throws on
        /// its first property read.
        /// </summary>
        public virtual void Update(ColorDefinitionDefaultData item)
        {
            this.Id = item.Id;
            this.Type = item.Type;
            this.AdminBackColor = item.AdminBackColor;
            this.AdminForeColor = item.AdminForeColor;
            this.AdminBorderColor = item.AdminBorderColor;
            this.AdminSetBold = item.AdminSetBold;
            this.WebBackColor = item.WebBackColor;
            this.TypeDescription = item.TypeDescription;
            this.ShortCode = item.ShortCode;
            this.AdminBookingBackColor = item.AdminBookingBackColor;
            this.AdminBookingForeColor = item.AdminBookingForeColor;
            this.AdminBookingBorderColor = item.AdminBookingBorderColor;
            this.Comment = item.Comment;
            this.WebBold = item.WebBold;
            this.ReportBold = item.ReportBold;
            this.AdminBookingBold = item.AdminBookingBold;
            this.WebForeColor = item.WebForeColor;
            this.WebBorderColor = item.WebBorderColor;
            this.AdminReportBackColor = item.AdminReportBackColor;
            this.AdminReportForeColor = item.AdminReportForeColor;
            this.AdminReportBorderColor = item.AdminReportBorderColor;
        }

        /// <summary>
        /// Must read in the same order and widths as Serialize; there are no flags or version
        /// markers to detect a mismatch.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            // Reads the 16 bytes written by Guid.ToByteArray.
            this.Id = new Guid(reader.ReadBytes(16));
            this.Type = reader.ReadInt32();
            this.AdminBackColor = reader.ReadInt32();
            this.AdminForeColor = reader.ReadInt32();
            this.AdminBorderColor = reader.ReadInt32();
            this.AdminSetBold = reader.ReadBoolean();
            this.WebBackColor = reader.ReadInt32();
            // The three strings are stored without presence flags, so a null TypeDescription,
            // ShortCode or Comment returns as "".
            this.TypeDescription = reader.ReadString() ?? string.Empty;
            this.ShortCode = reader.ReadString() ?? string.Empty;
            this.AdminBookingBackColor = reader.ReadInt32();
            this.AdminBookingForeColor = reader.ReadInt32();
            this.AdminBookingBorderColor = reader.ReadInt32();
            this.Comment = reader.ReadString() ?? string.Empty;
            this.WebBold = reader.ReadBoolean();
            this.ReportBold = reader.ReadBoolean();
            this.AdminBookingBold = reader.ReadBoolean();
            this.WebForeColor = reader.ReadInt32();
            this.WebBorderColor = reader.ReadInt32();
            this.AdminReportBackColor = reader.ReadInt32();
            this.AdminReportForeColor = reader.ReadInt32();
            this.AdminReportBorderColor = reader.ReadInt32();
        }

        /// <summary>
        /// BinaryWriter writes each Int32 as 4 bytes, each bool as 1 byte and each string as a
        /// 7-bit encoded length followed by its bytes, so an empty string takes a single byte.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // The Guid goes out as raw bytes with no length prefix, matching the fixed
            // ReadBytes(16) in Deserialize.
            writer.Write(this.Id.ToByteArray());
            writer.Write(this.Type);
            writer.Write(this.AdminBackColor);
            writer.Write(this.AdminForeColor);
            writer.Write(this.AdminBorderColor);
            writer.Write(this.AdminSetBold);
            writer.Write(this.WebBackColor);
            // Null is written as "" because BinaryWriter.Write(string) throws on null.
            writer.Write(this.TypeDescription ?? string.Empty);
            writer.Write(this.ShortCode ?? string.Empty);
            writer.Write(this.AdminBookingBackColor);
            writer.Write(this.AdminBookingForeColor);
            writer.Write(this.AdminBookingBorderColor);
            writer.Write(this.Comment ?? string.Empty);
            writer.Write(this.WebBold);
            writer.Write(this.ReportBold);
            writer.Write(this.AdminBookingBold);
            writer.Write(this.WebForeColor);
            writer.Write(this.WebBorderColor);
            writer.Write(this.AdminReportBackColor);
            writer.Write(this.AdminReportForeColor);
            writer.Write(this.AdminReportBorderColor);
        }

        /// <summary>
        /// Uses the same BinarySerializable helper as the serialization constructor.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        /// <summary>
        /// Not raised by any property setter; only the methods below fire it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional skips the call when no handler is attached.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Forwards to RaisePropertyChangedEvent so an override of that method also covers this
        /// path.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// The empty name signals INotifyPropertyChanged listeners that every property may have
        /// changed, such as after Update or Deserialize.
        /// </summary>
        public void RaiseChanges()
        {
            this.RaisePropertyChangedEvent("");
        }

    }
}
