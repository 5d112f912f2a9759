// Written from this repository's callers: the first commit defines no RootData.
using System;
using System.Collections.Generic;
using Prime.CacheInterfaces;
using Prime.Common;

namespace Prime.DataObjects
{
    /// <summary>
    /// Root node of the project tree, not stored anywhere. Id is the category type the root stands
    /// for (see CategoryData.Types) and Key tells the customer root ("Customer") from the product
    /// root ("Product").
    /// </summary>
    public class RootData : IPrimeData, ICloneable, IEquatable<RootData>
    {
        public int Id { get; set; }

        public string Key { get; set; }

        public bool ItemActive { get; set; }

        public virtual string Text { get { return Key ?? string.Empty; } }

        public virtual object MyId { get { return Id; } }

        /// <summary>
        /// Empty: the tree folders built over a root choose their own caption and image.
        /// </summary>
        public virtual string Image { get { return string.Empty; } }

        public PrimeSelectionType SelectionType { get { return PrimeSelectionType.None; } }

        public bool IsVisible(IUserInterfaceSettings userSettings, ICacheManager manager, bool parentActive, bool ignoreActive)
        {
            return true;
        }

        public virtual Dictionary<string, string> GetCommands()
        {
            return new Dictionary<string, string>();
        }

        public virtual object Clone()
        {
            return new RootData { Id = this.Id, Key = this.Key, ItemActive = this.ItemActive };
        }

        public virtual bool Equals(RootData other)
        {
            return other != null && this.Id == other.Id && this.Key == other.Key && this.ItemActive == other.ItemActive;
        }
    }
}
