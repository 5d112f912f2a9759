// Written from this repository's callers: the first commit defines no BranchData.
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
    /// Branch record keyed by an int Id, with its address, federal state (for holidays), costs and
    /// the addresses that receive notices. The stored properties appear in the same order in Clone,
    /// Equals, Update, Serialize and Deserialize.
    /// </summary>
    [Serializable]
    public class BranchData : IPrimeData, ICloneable, IEquatable<BranchData>, IUpdatable<BranchData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        /// <summary>
        /// Key below builds its prefix from its own "Branch_" literal and does not use this
        /// constant.
        /// </summary>
        public const string BaseKey = "Branch";

        /// <summary>
        /// The display text chains through Name to Bezeichnung, so a null Bezeichnung yields null
        /// here unless a subclass overrides Text.
        /// </summary>
        public virtual string Text { get { return Name; } }

        public string Name { get { return Bezeichnung; } }

        public bool ItemActive { get { return IsAktiv; } }

        /// <summary>
        /// Read-only alias of BundeslandId; the holiday cache is keyed by it.
        /// </summary>
        public int FederalStateId { get { return BundeslandId; } }

        /// <summary>
        /// Aliases under the names the branch list binds to. Only the stored name is serialized,
        /// cloned and compared.
        /// </summary>
        public string CostDescription { get { return KostenNotiz; } set { KostenNotiz = value; } }

        public string Note { get { return Notiz; } set { Notiz = value; } }

        /// <summary>
        /// Constant for every branch, whatever its state.
        /// </summary>
        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.Branch; } }

        public virtual object MyId { get { return Id; } }

        /// <summary>
        /// Built from MyId, so Id 7 gives "Branch_7". A subclass that overrides MyId changes the
        /// key as well.
        /// </summary>
        public virtual string Key { get { return "Branch_" + MyId.ToString(); } }

        public virtual string Image { get { return "Branch16"; } }

        /// <summary>
        /// Returns a new dictionary on each call, so a caller may change it without affecting
        /// others. Dictionary.Add throws on a duplicate key, so every command key must be distinct.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            var dict = new Dictionary<string, string>();
            dict.Add("New", "NewBranch");
            dict.Add("ShowInActive", "ShowInActiveBranch");
            return dict;
        }

        /// <summary>
        /// Branches sit at the root, so the "ShowInActiveBranch" setting is keyed by "0". A hidden
        /// branch is never shown.
        /// </summary>
        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
        {
            if (IsHidden)
            {
                return false;
            }
            if (!ignoreActive && parentActive && !ItemActive)
            {
                // Reached only for an inactive branch whose parent is active, when the caller does
                // not ask to ignore activity. The user's setting then decides. In every other case
                // a branch that is not hidden is visible, for example when ignoreActive is true or
                // the parent is itself inactive. userSettings is dereferenced only in this branch.
                return userSettings.CheckActivation("ShowInActiveBranch", "0");
            }
            return true;
        }

        /// <summary>
        /// Identity of the record, used by MyId and Key. Equals, Clone, Update and both serializers
        /// also include it.
        /// </summary>
        public int Id { get; set; }

        public string Bezeichnung { get; set; }

        public string Strasse { get; set; }

        /// <summary>
        /// Nullable, so "no postal code" differs from 0. The binary form records that difference
        /// with a flag.
        /// </summary>
        public int? PLZ { get; set; }

        public string Ort { get; set; }

        public string Telefon { get; set; }

        public string Fax { get; set; }

        public string EMail { get; set; }

        /// <summary>
        /// Defaults to 0 on a new instance until a value is assigned.
        /// </summary>
        public int BundeslandId { get; set; }

        /// <summary>
        /// Nullable, so null and 0 are different costs. Equals uses the lifted != operator, under
        /// which two nulls are equal but null and 0 are not.
        /// </summary>
        public decimal? Kosten { get; set; }

        public string KostenNotiz { get; set; }

        public string Notiz { get; set; }

        public bool IsAktiv { get; set; }

        /// <summary>
        /// Checked before anything else in IsVisible, so it overrides both activity and user
        /// settings.
        /// </summary>
        public bool IsHidden { get; set; }

        public string EmailAdmin { get; set; }

        public string EmailEdit { get; set; }

        public string EmailMilestone { get; set; }

        public string EmailTimeExceeded { get; set; }

        public string EmailTimeLack { get; set; }

        public string ActiveDirectoryId { get; set; }

        public BranchData() { }

        /// <summary>
        /// Serialization constructor used through ISerializable. It hands the object to
        /// BinarySerializable.CreateObject, the counterpart of GetObjectData below.
        /// </summary>
        public BranchData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Field-by-field copy. Every field is a value type, a nullable or an immutable string, so
        /// the copy shares nothing mutable with the source. It always creates a plain BranchData,
        /// so a subclass must override Clone to keep its own state. PropertyChanged subscribers are
        /// not carried over.
        /// </summary>
        public virtual object Clone()
        {
            var obj = new BranchData();
            obj.Id = this.Id;
            obj.Bezeichnung = this.Bezeichnung;
            obj.Strasse = this.Strasse;
            obj.PLZ = this.PLZ;
            obj.Ort = this.Ort;
            obj.Telefon = this.Telefon;
            obj.Fax = this.Fax;
            obj.EMail = this.EMail;
            obj.BundeslandId = this.BundeslandId;
            obj.Kosten = this.Kosten;
            obj.KostenNotiz = this.KostenNotiz;
            obj.Notiz = this.Notiz;
            obj.IsAktiv = this.IsAktiv;
            obj.IsHidden = this.IsHidden;
            obj.EmailAdmin = this.EmailAdmin;
            obj.EmailEdit = this.EmailEdit;
            obj.EmailMilestone = this.EmailMilestone;
            obj.EmailTimeExceeded = this.EmailTimeExceeded;
            obj.EmailTimeLack = this.EmailTimeLack;
            obj.ActiveDirectoryId = this.ActiveDirectoryId;
            return obj;
        }

        /// <summary>
        /// Strings compare by ordinal value, and null equals only null, so null and "" differ.
        /// </summary>
        public virtual bool Equals(BranchData other)
        {
            if (other == null) return false;
            if (this.Id != other.Id) return false;
            if (this.Bezeichnung != other.Bezeichnung) return false;
            if (this.Strasse != other.Strasse) return false;
            if (this.PLZ != other.PLZ) return false;
            if (this.Ort != other.Ort) return false;
            if (this.Telefon != other.Telefon) return false;
            if (this.Fax != other.Fax) return false;
            if (this.EMail != other.EMail) return false;
            if (this.BundeslandId != other.BundeslandId) return false;
            if (this.Kosten != other.Kosten) return false;
            if (this.KostenNotiz != other.KostenNotiz) return false;
            if (this.Notiz != other.Notiz) return false;
            if (this.IsAktiv != other.IsAktiv) return false;
            if (this.IsHidden != other.IsHidden) return false;
            if (this.EmailAdmin != other.EmailAdmin) return false;
            if (this.EmailEdit != other.EmailEdit) return false;
            if (this.EmailMilestone != other.EmailMilestone) return false;
            if (this.EmailTimeExceeded != other.EmailTimeExceeded) return false;
            if (this.EmailTimeLack != other.EmailTimeLack) return false;
            if (this.ActiveDirectoryId != other.ActiveDirectoryId) return false;
            return true;
        }

        /// <summary>
        /// Copies every stored property without raising PropertyChanged.
        /// </summary>
        public virtual void Update(BranchData item)
        {
            // A null item throws on this first access. Id is copied too, so the target takes on
            // the source's identity. Callers that need bindings refreshed must call RaiseChanges
            // afterwards.
            this.Id = item.Id;
            this.Bezeichnung = item.Bezeichnung;
            this.Strasse = item.Strasse;
            this.PLZ = item.PLZ;
            this.Ort = item.Ort;
            this.Telefon = item.Telefon;
            this.Fax = item.Fax;
            this.EMail = item.EMail;
            this.BundeslandId = item.BundeslandId;
            this.Kosten = item.Kosten;
            this.KostenNotiz = item.KostenNotiz;
            this.Notiz = item.Notiz;
            this.IsAktiv = item.IsAktiv;
            this.IsHidden = item.IsHidden;
            this.EmailAdmin = item.EmailAdmin;
            this.EmailEdit = item.EmailEdit;
            this.EmailMilestone = item.EmailMilestone;
            this.EmailTimeExceeded = item.EmailTimeExceeded;
            this.EmailTimeLack = item.EmailTimeLack;
            this.ActiveDirectoryId = item.ActiveDirectoryId;
        }

        /// <summary>
        /// Reads the fields in the order Serialize writes them.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            // Must read exactly the sequence Serialize writes. Adding or reordering a property
            // means changing both methods, as well as Clone, Equals and Update. Data written in a
            // different layout would be misread.
            this.Id = reader.ReadInt32();
            this.Bezeichnung = reader.ReadString();
            this.Strasse = reader.ReadString();
            // The presence flag is read first, and the Int32 only when it is true. A null PLZ
            // therefore occupies a single false byte.
            this.PLZ = reader.ReadBoolean() ? reader.ReadInt32() : (int?)null;
            this.Ort = reader.ReadString();
            this.Telefon = reader.ReadString();
            this.Fax = reader.ReadString();
            this.EMail = reader.ReadString();
            this.BundeslandId = reader.ReadInt32();
            // Same pattern for the decimal: one flag byte, then 16 bytes only when a value is
            // present.
            this.Kosten = reader.ReadBoolean() ? reader.ReadDecimal() : (decimal?)null;
            this.KostenNotiz = reader.ReadString();
            this.Notiz = reader.ReadString();
            this.IsAktiv = reader.ReadBoolean();
            this.IsHidden = reader.ReadBoolean();
            this.EmailAdmin = reader.ReadString();
            this.EmailEdit = reader.ReadString();
            this.EmailMilestone = reader.ReadString();
            this.EmailTimeExceeded = reader.ReadString();
            this.EmailTimeLack = reader.ReadString();
            this.ActiveDirectoryId = reader.ReadString();
        }

        /// <summary>
        /// Fixed field order, no header. A null string is written as empty; nullable values and
        /// optional strings carry a presence flag first.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            // BinaryWriter writes the int as 4 little-endian bytes and each string with a length
            // prefix. That is why the reader can find field boundaries without a header.
            writer.Write(this.Id);
            // BinaryWriter.Write(string) throws on null, hence the substitution. After a round
            // trip a null string comes back as "", which Equals treats as different from null.
            writer.Write(this.Bezeichnung ?? string.Empty);
            writer.Write(this.Strasse ?? string.Empty);
            // Writes the presence flag before the optional value, in the order Deserialize
            // expects.
            writer.Write(this.PLZ != null);
            if (this.PLZ != null)
            {
                // GetValueOrDefault is reached only after the null check, so it always returns the
                // real value here.
                writer.Write(this.PLZ.GetValueOrDefault());
            }
            writer.Write(this.Ort ?? string.Empty);
            writer.Write(this.Telefon ?? string.Empty);
            writer.Write(this.Fax ?? string.Empty);
            writer.Write(this.EMail ?? string.Empty);
            writer.Write(this.BundeslandId);
            writer.Write(this.Kosten != null);
            if (this.Kosten != null)
            {
                writer.Write(this.Kosten.GetValueOrDefault());
            }
            writer.Write(this.KostenNotiz ?? string.Empty);
            writer.Write(this.Notiz ?? string.Empty);
            writer.Write(this.IsAktiv);
            writer.Write(this.IsHidden);
            writer.Write(this.EmailAdmin ?? string.Empty);
            writer.Write(this.EmailEdit ?? string.Empty);
            writer.Write(this.EmailMilestone ?? string.Empty);
            writer.Write(this.EmailTimeExceeded ?? string.Empty);
            writer.Write(this.EmailTimeLack ?? string.Empty);
            writer.Write(this.ActiveDirectoryId ?? string.Empty);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Delegates standard .NET serialization to the same helper type the serialization
            // constructor uses.
            BinarySerializable.GetObjectData(this, info, context);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            // Does nothing when there are no subscribers, and passes this instance as the sender.
            if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Protected hook for subclasses. Because it forwards to the virtual
        /// RaisePropertyChangedEvent, overriding either method changes how notifications are
        /// raised.
        /// </summary>
        protected virtual void SetPropertyChanged(string propertyName)
        {
            this.RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty property name tells bindings that all properties changed.
        /// </summary>
        public void RaiseChanges()
        {
            // Useful after Update, which copies every property silently.
            this.RaisePropertyChangedEvent("");
        }
    }
}
