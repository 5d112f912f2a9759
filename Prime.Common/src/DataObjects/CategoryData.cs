// Written from this repository's callers: the first commit defines no CategoryData.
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
    /// Category of customers, products or internal projects; Type holds one of the Types values.
    /// Categories carry no active flag of their own. The stored properties appear in the same order
    /// in Clone, Equals, Update, Serialize and Deserialize.
    /// </summary>
    [Serializable]
    public class CategoryData : IPrimeData, ICloneable, IEquatable<CategoryData>, IUpdatable<CategoryData>, IChangeable, ISerializable, IBinarySerializable, INotifyPropertyChanged
    {
        /// <summary>
        /// Values of Type, matching the root ids of the project tree: 0 customers, 1 products,
        /// 2 internal projects.
        /// </summary>
        public static class Types
        {
            public const int Customer = 0;
            public const int Product = 1;
            public const int Intern = 2;
        }

        public const string BaseKey = "Category";

        public virtual string Text { get { return Name; } }

        public string Name { get { return Bezeichnung; } }

        /// <summary>
        /// Always true: inactivity is kept on the customers and projects below a category.
        /// </summary>
        public bool ItemActive { get { return true; } }

        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.Category; } }

        public virtual object MyId { get { return Id; } }

        public virtual string Key { get { return "Category_" + MyId.ToString(); } }

        public virtual string Image
        {
            get { return IsInternal ? "CategoryProject16" : (IsProduct ? "CategoryProduct16" : "CategoryCustomer16"); }
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            var dict = new Dictionary<string, string>();
            // No menu item is a category's own: "ShowInActiveCategory" is a UserInterfaceSettings
            // key, not a menu key, and categories have nothing inactive to show.
            return dict;
        }

        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
        {
            return true;
        }

        public int Id { get; set; }

        public string Bezeichnung { get; set; }

        public string ShortCode { get; set; }

        public int Type { get; set; }

        public bool IsInternal { get; set; }

        public bool IsProduct { get; set; }

        public bool IsAccountableDefault { get; set; }

        public CategoryData() { }

        public CategoryData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(this, info, context);
        }

        public virtual object Clone()
        {
            var obj = new CategoryData();
            obj.Id = this.Id;
            obj.Bezeichnung = this.Bezeichnung;
            obj.ShortCode = this.ShortCode;
            obj.Type = this.Type;
            obj.IsInternal = this.IsInternal;
            obj.IsProduct = this.IsProduct;
            obj.IsAccountableDefault = this.IsAccountableDefault;
            return obj;
        }

        public virtual bool Equals(CategoryData other)
        {
            if (other == null) return false;
            if (this.Id != other.Id) return false;
            if (this.Bezeichnung != other.Bezeichnung) return false;
            if (this.ShortCode != other.ShortCode) return false;
            if (this.Type != other.Type) return false;
            if (this.IsInternal != other.IsInternal) return false;
            if (this.IsProduct != other.IsProduct) return false;
            if (this.IsAccountableDefault != other.IsAccountableDefault) return false;
            return true;
        }

        /// <summary>
        /// Copies every stored property without raising PropertyChanged.
        /// </summary>
        public virtual void Update(CategoryData item)
        {
            this.Id = item.Id;
            this.Bezeichnung = item.Bezeichnung;
            this.ShortCode = item.ShortCode;
            this.Type = item.Type;
            this.IsInternal = item.IsInternal;
            this.IsProduct = item.IsProduct;
            this.IsAccountableDefault = item.IsAccountableDefault;
        }

        /// <summary>
        /// Reads the fields in the order Serialize writes them.
        /// </summary>
        public virtual void Deserialize(BinaryReader reader)
        {
            this.Id = reader.ReadInt32();
            this.Bezeichnung = reader.ReadString();
            this.ShortCode = reader.ReadString();
            this.Type = reader.ReadInt32();
            this.IsInternal = reader.ReadBoolean();
            this.IsProduct = reader.ReadBoolean();
            this.IsAccountableDefault = reader.ReadBoolean();
        }

        /// <summary>
        /// Fixed field order, no header. A null string is written as empty; nullable values and
        /// optional strings carry a presence flag first.
        /// </summary>
        public virtual void Serialize(BinaryWriter writer)
        {
            writer.Write(this.Id);
            writer.Write(this.Bezeichnung ?? string.Empty);
            writer.Write(this.ShortCode ?? string.Empty);
            writer.Write(this.Type);
            writer.Write(this.IsInternal);
            writer.Write(this.IsProduct);
            writer.Write(this.IsAccountableDefault);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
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
