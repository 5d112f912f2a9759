// Written from this repository's callers: the first commit defines no CustomerData.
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
    /// Customer or product record keyed by an int Id. A customer keeps two category ids, one for
    /// the customer and one for the product tree; CustomerIsProduct picks which one CategoryId
    /// reads. The stored properties appear in the same order in Clone, Equals, Update, Serialize
    /// and Deserialize.
    /// </summary>
    [Serializable]
    public class CustomerData : IPrimeData, ICloneable, IEquatable<CustomerData>, IUpdatable<CustomerData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        /// <summary>
        /// Key builds its prefix from its own literal, not from this constant, so changing the
        /// constant leaves Key unchanged.
        /// </summary>
        public const string BaseKey = "Customer";

        /// <summary>
        /// Id of the firm's own customer, under which the internal projects are kept.
        /// </summary>
        public const int FIRM_CUSTOMER = 1;

        /// <summary>
        /// Text leads through Name to Bezeichnung. Because Text is virtual, a subclass can change
        /// the displayed text while Name still reads the stored designation.
        /// </summary>
        public virtual string Text { get { return Name; } }

        public string Name { get { return Bezeichnung; } }

        /// <summary>
        /// Alias of IsAktiv; setting it writes the stored flag.
        /// </summary>
        public bool ItemActive { get { return IsAktiv; } set { IsAktiv = value; } }

        /// <summary>
        /// These aliases sit over stored properties further down, under the names the customer list
        /// binds to. Only the stored name is serialized, cloned and compared.
        /// </summary>
        public string Plz { get { return PLZ; } set { PLZ = value; } }

        /// <summary>
        /// Reading or writing this alias goes straight to ZahlungLagEinheit. A value set here is
        /// therefore compared, cloned and serialized under the stored name.
        /// </summary>
        public string PaymentUnit { get { return ZahlungLagEinheit; } set { ZahlungLagEinheit = value; } }

        /// <summary>
        /// This alias is the same pass-through for ZahlungLagBezug, with the same effect on Equals,
        /// Clone and the binary form.
        /// </summary>
        public string PaymentRelation { get { return ZahlungLagBezug; } set { ZahlungLagBezug = value; } }

        /// <summary>
        /// The category of the tree the customer belongs to: KategorieIdProdukt for a product,
        /// KategorieIdKunde otherwise. No category gives -1, as in the cache indexes.
        /// </summary>
        public int CategoryId
        {
            // Only CustomerIsProduct picks the branch, and the other category is never used as a
            // fallback. For example, with CustomerIsProduct true, KategorieIdProdukt null and
            // KategorieIdKunde 5, the result is -1, not 5.
            get { return CustomerIsProduct ? (KategorieIdProdukt ?? -1) : (KategorieIdKunde ?? -1); }
        }

        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.Customer; } }

        /// <summary>
        /// MyId boxes Id, and Key calls ToString on it, so Id 42 gives the key "Customer_42". A
        /// subclass that overrides MyId changes Key as well.
        /// </summary>
        public virtual object MyId { get { return Id; } }

        public virtual string Key { get { return "Customer_" + MyId.ToString(); } }

        /// <summary>
        /// The icon depends only on CustomerIsProduct. The nullable IsProduct has no effect on it.
        /// </summary>
        public virtual string Image { get { return CustomerIsProduct ? "Product16" : "Customer16"; } }

        public virtual Dictionary<string, string> GetCommands()
        {
            // Each call builds a new dictionary, so callers may change the result without touching
            // other customers.
            var dict = new Dictionary<string, string>();
            // Dictionary.Add throws on a duplicate key, so each key may appear only once here.
            dict.Add("New", "NewCustomer");
            // The value is the same name that IsVisible passes to CheckActivation.
            dict.Add("ShowInActive", "ShowInActiveCustomer");
            return dict;
        }

        /// <summary>
        /// A hidden customer is never visible. An inactive customer under an active parent is shown
        /// only when the "ShowInActiveCustomer" setting holds its category id.
        /// </summary>
        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
        {
            // Hidden is checked first, so ignoreActive and the parent's state cannot make a hidden
            // customer visible.
            if (IsHidden)
            {
                return false;
            }
            // Example: with ignoreActive false, parentActive true and IsAktiv false, a product
            // with KategorieIdProdukt 3 is checked against "3". A customer with no category is
            // checked against "-1". If the parent is inactive or ignoreActive is true, an inactive
            // customer falls through and returns true.
            if (!ignoreActive && parentActive && !ItemActive)
            {
                // userSettings is only dereferenced on this path, so a null userSettings fails
                // only for an inactive, unhidden customer under an active parent.
                return userSettings.CheckActivation("ShowInActiveCustomer", CategoryId.ToString());
            }
            return true;
        }

        /// <summary>
        /// The active flag as "Ja" or "Nein", followed by the number on its own line when one is set.
        /// </summary>
        public string GetToolTip()
        {
            // ItemActive reads IsAktiv, so the tooltip follows the stored flag.
            string result = ItemActive ? "Ja" : "Nein";
            // A null or empty Number adds no second line. The tooltip is then just "Ja" or "Nein".
            if (!string.IsNullOrEmpty(Number))
            {
                result += "\nNummer: " + Number;
            }
            return result;
        }

        public int Id { get; set; }

        public string Bezeichnung { get; set; }

        public string Kuerzel { get; set; }

        /// <summary>
        /// Keeps null through a round trip, like EmployeeData.Number.
        /// </summary>
        public string Number { get; set; }

        public string Firma { get; set; }

        public string Anrede { get; set; }

        public string Vorname { get; set; }

        public string Nachname { get; set; }

        public string Strasse { get; set; }

        public string PLZ { get; set; }

        public string Ort { get; set; }

        public string Telefon { get; set; }

        public string Fax { get; set; }

        public string EMail { get; set; }

        public string Notiz { get; set; }

        /// <summary>
        /// Null means no hourly rate is set. It survives serialization through its presence flag,
        /// so null and 0 stay distinct.
        /// </summary>
        public decimal? Stundensatz { get; set; }

        /// <summary>
        /// Null means no monthly rate; it is kept apart from 0 in the same way as Stundensatz.
        /// </summary>
        public decimal? Monatssatz { get; set; }

        public int FreieManntage { get; set; }

        public int FreieMannstunden { get; set; }

        /// <summary>
        /// The customer-tree category. CategoryId reads it only when CustomerIsProduct is false,
        /// and maps null to -1.
        /// </summary>
        public int? KategorieIdKunde { get; set; }

        /// <summary>
        /// The product-tree category. CategoryId reads it only when CustomerIsProduct is true, and
        /// maps null to -1.
        /// </summary>
        public int? KategorieIdProdukt { get; set; }

        /// <summary>
        /// This is the flag behind ItemActive, IsVisible and GetToolTip.
        /// </summary>
        public bool IsAktiv { get; set; }

        /// <summary>
        /// A true value makes IsVisible return false before any activity check runs.
        /// </summary>
        public bool IsHidden { get; set; }

        public bool ImBrowserAktiv { get; set; }

        /// <summary>
        /// This flag, not IsProduct, selects the category in CategoryId and the icon in Image.
        /// </summary>
        public bool CustomerIsProduct { get; set; }

        /// <summary>
        /// Three-state and independent of CustomerIsProduct. Nothing shown here reads it apart from
        /// Clone, Equals, Update and the serializers.
        /// </summary>
        public bool? IsProduct { get; set; }

        public bool IsAccountableDefault { get; set; }

        public int ZahlungLagWert { get; set; }

        public string ZahlungLagEinheit { get; set; }

        public string ZahlungLagBezug { get; set; }

        /// <summary>
        /// Serialized as its 16 raw bytes behind a presence flag.
        /// </summary>
        public Guid? DefaultPriceList { get; set; }

        public string TravelCustomerNumber { get; set; }

        public string TravelDiscountNumber { get; set; }

        /// <summary>
        /// The timestamps are stored with DateTime.ToBinary, which keeps the Kind along with the
        /// ticks.
        /// </summary>
        public DateTime? CreatedAt { get; set; }

        public DateTime? ChangedAt { get; set; }

        public int CreatedBy { get; set; }

        public int ChangedBy { get; set; }

        public CustomerData() { }

        /// <summary>
        /// Counterpart of GetObjectData. Both hand the work to BinarySerializable, so the two must
        /// stay paired.
        /// </summary>
        public CustomerData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        public virtual object Clone()
        {
            // Every member copied is a value type, a nullable value type or an immutable string,
            // so the clone shares no mutable state. PropertyChanged subscribers are not carried
            // over to the new object.
            var obj = new CustomerData();
            obj.Id = this.Id;
            obj.Bezeichnung = this.Bezeichnung;
            obj.Kuerzel = this.Kuerzel;
            obj.Number = this.Number;
            obj.Firma = this.Firma;
            obj.Anrede = this.Anrede;
            obj.Vorname = this.Vorname;
            obj.Nachname = this.Nachname;
            obj.Strasse = this.Strasse;
            obj.PLZ = this.PLZ;
            obj.Ort = this.Ort;
            obj.Telefon = this.Telefon;
            obj.Fax = this.Fax;
            obj.EMail = this.EMail;
            obj.Notiz = this.Notiz;
            obj.Stundensatz = this.Stundensatz;
            obj.Monatssatz = this.Monatssatz;
            obj.FreieManntage = this.FreieManntage;
            obj.FreieMannstunden = this.FreieMannstunden;
            obj.KategorieIdKunde = this.KategorieIdKunde;
            obj.KategorieIdProdukt = this.KategorieIdProdukt;
            obj.IsAktiv = this.IsAktiv;
            obj.IsHidden = this.IsHidden;
            obj.ImBrowserAktiv = this.ImBrowserAktiv;
            obj.CustomerIsProduct = this.CustomerIsProduct;
            obj.IsProduct = this.IsProduct;
            obj.IsAccountableDefault = this.IsAccountableDefault;
            obj.ZahlungLagWert = this.ZahlungLagWert;
            obj.ZahlungLagEinheit = this.ZahlungLagEinheit;
            obj.ZahlungLagBezug = this.ZahlungLagBezug;
            obj.DefaultPriceList = this.DefaultPriceList;
            obj.TravelCustomerNumber = this.TravelCustomerNumber;
            obj.TravelDiscountNumber = this.TravelDiscountNumber;
            obj.CreatedAt = this.CreatedAt;
            obj.ChangedAt = this.ChangedAt;
            obj.CreatedBy = this.CreatedBy;
            obj.ChangedBy = this.ChangedBy;
            return obj;
        }

        /// <summary>
        /// The stored properties are compared one by one with ==. For strings this compares the
        /// text; for nullable members, null equals only null. The aliases and computed properties
        /// are not compared separately.
        /// </summary>
        public virtual bool Equals(CustomerData other)
        {
            // A null argument gives false instead of throwing.
            if (other == null) return false;
            if (this.Id != other.Id) return false;
            // After a binary round trip, a null Bezeichnung comes back as an empty string. The
            // copy then no longer equals the original, and the same holds for every other string
            // written with "?? string.Empty".
            if (this.Bezeichnung != other.Bezeichnung) return false;
            if (this.Kuerzel != other.Kuerzel) return false;
            if (this.Number != other.Number) return false;
            if (this.Firma != other.Firma) return false;
            if (this.Anrede != other.Anrede) return false;
            if (this.Vorname != other.Vorname) return false;
            if (this.Nachname != other.Nachname) return false;
            if (this.Strasse != other.Strasse) return false;
            if (this.PLZ != other.PLZ) return false;
            if (this.Ort != other.Ort) return false;
            if (this.Telefon != other.Telefon) return false;
            if (this.Fax != other.Fax) return false;
            if (this.EMail != other.EMail) return false;
            if (this.Notiz != other.Notiz) return false;
            if (this.Stundensatz != other.Stundensatz) return false;
            if (this.Monatssatz != other.Monatssatz) return false;
            if (this.FreieManntage != other.FreieManntage) return false;
            if (this.FreieMannstunden != other.FreieMannstunden) return false;
            if (this.KategorieIdKunde != other.KategorieIdKunde) return false;
            if (this.KategorieIdProdukt != other.KategorieIdProdukt) return false;
            if (this.IsAktiv != other.IsAktiv) return false;
            if (this.IsHidden != other.IsHidden) return false;
            if (this.ImBrowserAktiv != other.ImBrowserAktiv) return false;
            if (this.CustomerIsProduct != other.CustomerIsProduct) return false;
            if (this.IsProduct != other.IsProduct) return false;
            if (this.IsAccountableDefault != other.IsAccountableDefault) return false;
            if (this.ZahlungLagWert != other.ZahlungLagWert) return false;
            if (this.ZahlungLagEinheit != other.ZahlungLagEinheit) return false;
            if (this.ZahlungLagBezug != other.ZahlungLagBezug) return false;
            if (this.DefaultPriceList != other.DefaultPriceList) return false;
            if (this.TravelCustomerNumber != other.TravelCustomerNumber) return false;
            if (this.TravelDiscountNumber != other.TravelDiscountNumber) return false;
            if (this.CreatedAt != other.CreatedAt) return false;
            if (this.ChangedAt != other.ChangedAt) return false;
            if (this.CreatedBy != other.CreatedBy) return false;
            if (this.ChangedBy != other.ChangedBy) return false;
            return true;
        }

        /// <summary>
        /// Copies every stored property without raising PropertyChanged.
        /// </summary>
        public virtual void Update(CustomerData item)
        {
            // A null item throws NullReferenceException here, before anything is copied. Id is
            // overwritten too, so the target takes on the source's identity.
            this.Id = item.Id;
            this.Bezeichnung = item.Bezeichnung;
            this.Kuerzel = item.Kuerzel;
            this.Number = item.Number;
            this.Firma = item.Firma;
            this.Anrede = item.Anrede;
            this.Vorname = item.Vorname;
            this.Nachname = item.Nachname;
            this.Strasse = item.Strasse;
            this.PLZ = item.PLZ;
            this.Ort = item.Ort;
            this.Telefon = item.Telefon;
            this.Fax = item.Fax;
            this.EMail = item.EMail;
            this.Notiz = item.Notiz;
            this.Stundensatz = item.Stundensatz;
            this.Monatssatz = item.Monatssatz;
            this.FreieManntage = item.FreieManntage;
            this.FreieMannstunden = item.FreieMannstunden;
            this.KategorieIdKunde = item.KategorieIdKunde;
            this.KategorieIdProdukt = item.KategorieIdProdukt;
            this.IsAktiv = item.IsAktiv;
            this.IsHidden = item.IsHidden;
            this.ImBrowserAktiv = item.ImBrowserAktiv;
            this.CustomerIsProduct = item.CustomerIsProduct;
            this.IsProduct = item.IsProduct;
            this.IsAccountableDefault = item.IsAccountableDefault;
            this.ZahlungLagWert = item.ZahlungLagWert;
            this.ZahlungLagEinheit = item.ZahlungLagEinheit;
            this.ZahlungLagBezug = item.ZahlungLagBezug;
            this.DefaultPriceList = item.DefaultPriceList;
            this.TravelCustomerNumber = item.TravelCustomerNumber;
            this.TravelDiscountNumber = item.TravelDiscountNumber;
            this.CreatedAt = item.CreatedAt;
            this.ChangedAt = item.ChangedAt;
            this.CreatedBy = item.CreatedBy;
            this.ChangedBy = item.ChangedBy;
        }

        /// <summary>
        /// Reads the fields in the order Serialize writes them.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.Id = reader.ReadInt32();
            this.Bezeichnung = reader.ReadString();
            this.Kuerzel = reader.ReadString();
            // One boolean is read first. Only when it is true does a string follow, which matches
            // the flag Serialize writes for Number.
            this.Number = reader.ReadBoolean() ? reader.ReadString() : null;
            this.Firma = reader.ReadString();
            this.Anrede = reader.ReadString();
            this.Vorname = reader.ReadString();
            this.Nachname = reader.ReadString();
            this.Strasse = reader.ReadString();
            this.PLZ = reader.ReadString();
            this.Ort = reader.ReadString();
            this.Telefon = reader.ReadString();
            this.Fax = reader.ReadString();
            this.EMail = reader.ReadString();
            this.Notiz = reader.ReadString();
            // The presence flag comes first, then the 16-byte decimal from
            // BinaryWriter.Write(decimal). On a false flag nothing more is read for this field.
            this.Stundensatz = reader.ReadBoolean() ? reader.ReadDecimal() : (decimal?)null;
            this.Monatssatz = reader.ReadBoolean() ? reader.ReadDecimal() : (decimal?)null;
            this.FreieManntage = reader.ReadInt32();
            this.FreieMannstunden = reader.ReadInt32();
            this.KategorieIdKunde = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;
            this.KategorieIdProdukt = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;
            this.IsAktiv = reader.ReadBoolean();
            this.IsHidden = reader.ReadBoolean();
            this.ImBrowserAktiv = reader.ReadBoolean();
            this.CustomerIsProduct = reader.ReadBoolean();
            // When present, this takes two booleans in a row: the flag and then the value. Reading
            // only one would shift every field after it.
            this.IsProduct = reader.ReadBoolean() ? reader.ReadBoolean() : (bool?)null;
            this.IsAccountableDefault = reader.ReadBoolean();
            this.ZahlungLagWert = reader.ReadInt32();
            this.ZahlungLagEinheit = reader.ReadString();
            this.ZahlungLagBezug = reader.ReadString();
            // Exactly 16 bytes are read, which matches the raw array that Guid.ToByteArray writes,
            // with no length prefix.
            this.DefaultPriceList = reader.ReadBoolean() ? new Guid(reader.ReadBytes(16)) : (Guid?)null;
            this.TravelCustomerNumber = reader.ReadString();
            this.TravelDiscountNumber = reader.ReadString();
            // DateTime.FromBinary undoes ToBinary. A value stored with Local kind is converted to
            // the local time zone of the machine that reads it.
            this.CreatedAt = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
            this.ChangedAt = reader.ReadBoolean() ? DateTime.FromBinary(reader.ReadInt64()) : (DateTime?)null;
            this.CreatedBy = reader.ReadInt32();
            this.ChangedBy = reader.ReadInt32();
        }

        /// <summary>
        /// Fixed field order, no header. A null string is written as empty; nullable values and
        /// optional strings carry a presence flag first.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // The writing order is the wire format. Any added, removed or reordered field has to
            // change Deserialize in the same way; Clone, Equals and Update keep the same order.
            writer.Write(this.Id);
            // BinaryWriter.Write(string) throws on null, so every plain string is replaced by an
            // empty one before it is written.
            writer.Write(this.Bezeichnung ?? string.Empty);
            writer.Write(this.Kuerzel ?? string.Empty);
            // Number gets a flag instead of the empty-string fallback, so that null and "" come
            // back as they were written.
            writer.Write(this.Number != null);
            if (this.Number != null)
            {
                writer.Write(this.Number);
            }
            writer.Write(this.Firma ?? string.Empty);
            writer.Write(this.Anrede ?? string.Empty);
            writer.Write(this.Vorname ?? string.Empty);
            writer.Write(this.Nachname ?? string.Empty);
            writer.Write(this.Strasse ?? string.Empty);
            writer.Write(this.PLZ ?? string.Empty);
            writer.Write(this.Ort ?? string.Empty);
            writer.Write(this.Telefon ?? string.Empty);
            writer.Write(this.Fax ?? string.Empty);
            writer.Write(this.EMail ?? string.Empty);
            writer.Write(this.Notiz ?? string.Empty);
            writer.Write(this.Stundensatz != null);
            if (this.Stundensatz != null)
            {
                // GetValueOrDefault is reached only after the null check, so it always yields the
                // stored value here.
                writer.Write(this.Stundensatz.GetValueOrDefault());
            }
            writer.Write(this.Monatssatz != null);
            if (this.Monatssatz != null)
            {
                writer.Write(this.Monatssatz.GetValueOrDefault());
            }
            writer.Write(this.FreieManntage);
            writer.Write(this.FreieMannstunden);
            writer.Write(this.KategorieIdKunde != null);
            if (this.KategorieIdKunde != null)
            {
                // This is written as a four-byte int, which matches ReadInt32 in Deserialize.
                writer.Write(this.KategorieIdKunde.GetValueOrDefault());
            }
            writer.Write(this.KategorieIdProdukt != null);
            if (this.KategorieIdProdukt != null)
            {
                writer.Write(this.KategorieIdProdukt.GetValueOrDefault());
            }
            writer.Write(this.IsAktiv);
            writer.Write(this.IsHidden);
            writer.Write(this.ImBrowserAktiv);
            writer.Write(this.CustomerIsProduct);
            writer.Write(this.IsProduct != null);
            if (this.IsProduct != null)
            {
                // Only the boolean value is written after the flag; a null IsProduct writes just
                // the false flag.
                writer.Write(this.IsProduct.GetValueOrDefault());
            }
            writer.Write(this.IsAccountableDefault);
            writer.Write(this.ZahlungLagWert);
            writer.Write(this.ZahlungLagEinheit ?? string.Empty);
            writer.Write(this.ZahlungLagBezug ?? string.Empty);
            writer.Write(this.DefaultPriceList != null);
            if (this.DefaultPriceList != null)
            {
                // Write(byte[]) puts out the 16 bytes with no length prefix. Deserialize depends
                // on that fixed size.
                writer.Write(this.DefaultPriceList.GetValueOrDefault().ToByteArray());
            }
            writer.Write(this.TravelCustomerNumber ?? string.Empty);
            writer.Write(this.TravelDiscountNumber ?? string.Empty);
            writer.Write(this.CreatedAt != null);
            if (this.CreatedAt != null)
            {
                // ToBinary packs the Kind and the ticks into one Int64, which Deserialize reads
                // back with ReadInt64.
                writer.Write(this.CreatedAt.GetValueOrDefault().ToBinary());
            }
            writer.Write(this.ChangedAt != null);
            if (this.ChangedAt != null)
            {
                writer.Write(this.ChangedAt.GetValueOrDefault().ToBinary());
            }
            writer.Write(this.CreatedBy);
            writer.Write(this.ChangedBy);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The SerializationInfo path is handed to BinarySerializable in the same way as the
            // constructor above.
            BinarySerializable.GetObjectData(this, info, context);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // With no subscribers, nothing happens. Handlers run on the calling thread, in the
            // order they were added.
            if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            // Nothing in this class calls this hook. The auto-properties raise no event on
            // assignment, so a change becomes visible to bindings only through
            // RaisePropertyChangedEvent or RaiseChanges.
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty property name tells bindings that all properties changed.
        /// </summary>
        public void RaiseChanges()
        {
            this.RaisePropertyChangedEvent("");
        }
    }
}
