/*
 * Holds two accounting settings: whether time rounding is used, and an optional default rounding
 * id. It has the same copy, compare, update and binary transport members as the other data objects
 * but no Id, MyId or Key. Serialize and Deserialize share a short positional layout that has to
 * stay in step.
 */
using Prime.Common;
using Prime.Messaging.Binary;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Prime.DataObjects
{
    [Serializable]
    public class AccountingSettingsData : ICloneable, IEquatable<AccountingSettingsData>, IUpdatable<AccountingSettingsData>, IChangeable, ISerializable, IBinarySerializable, System.ComponentModel.INotifyPropertyChanged
    {
        #region Common

        public const string BaseKey = "AccountingSettings";

        public PrimeSelectionType SelectionType
        { get { return PrimeSelectionType.AccountingSettings; } }

        public virtual string Image => "AccountingSettings16";

        /// <summary>
        /// Creates a new map each time with the single "New" to "NewAccountingSettings" entry.
        /// </summary>
        public virtual Dictionary<string, string> GetCommands()
        {
            Dictionary<string, string> list = new Dictionary<string, string>
            {
                { "New", "NewAccountingSettings" }
            };
            return list;
        }
        #endregion

        #region Properties

        public bool UseTimeRoundig { get; set; }

        public int? DefaultTimeRoundingId { get; set; }
        #endregion

        #region factory, Clone, BinarySerializable

        public AccountingSettingsData()
            : base()
        { }

        /// <summary>
        /// Serialization support for Binary Serializer
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public AccountingSettingsData(SerializationInfo info, StreamingContext context)
            : base()
        {
            // Deserialization constructor; the shared helper fills this instance, mirroring
            // GetObjectData.
            BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Copies both values; neither is a mutable reference, so the clone stands alone.
        /// </summary>
        public virtual object Clone()
        {
            AccountingSettingsData newObj = new AccountingSettingsData();

            // simple properties

            newObj.UseTimeRoundig = UseTimeRoundig;

            newObj.DefaultTimeRoundingId = DefaultTimeRoundingId;

            return newObj;
        }

        /// <summary>
        /// Equal only when both values match; a null DefaultTimeRoundingId equals only another
        /// null.
        /// </summary>
        public virtual bool Equals(AccountingSettingsData other)
        {
            if (other == null)
                return false;

            if (UseTimeRoundig != other.UseTimeRoundig)
                return false;

            if (DefaultTimeRoundingId != other.DefaultTimeRoundingId)
                return false;

            return true;
        }

        /// <summary>
        /// Overwrites both values from item without raising events; a null item throws
        /// NullReferenceException.
        /// </summary>
        public virtual void Update(AccountingSettingsData item)
        {
            UseTimeRoundig = item.UseTimeRoundig;

            DefaultTimeRoundingId = item.DefaultTimeRoundingId;
        }

        /// <summary>
        /// Reads UseTimeRoundig, then a presence flag, and reads the rounding id only when that
        /// flag is true.
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            UseTimeRoundig = reader.ReadBoolean();

            if (reader.ReadBoolean())
            { DefaultTimeRoundingId = reader.ReadInt32(); }
            else
            { DefaultTimeRoundingId = null; }

        }

        /// <summary>
        /// The layout is one boolean, one presence flag and an optional Int32: two bytes when
        /// DefaultTimeRoundingId is null, and six when it holds a value such as 5, whose four bytes
        /// BinaryWriter writes little-endian.
        /// </summary>
        public virtual void Serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(UseTimeRoundig);

            writer.Write(DefaultTimeRoundingId != null);
            if (DefaultTimeRoundingId != null)
            { writer.Write(DefaultTimeRoundingId.Value); }
        }
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }
        #endregion
        #region INotifyPropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies subscribers if any are attached.
        /// </summary>
        public virtual void RaisePropertyChangedEvent(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void SetPropertyChanged(string propertyName)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// An empty name signals a change to all properties.
        /// </summary>
        public void RaiseChanges()
        {
            RaisePropertyChangedEvent(string.Empty);
        }
        #endregion

    }

}
