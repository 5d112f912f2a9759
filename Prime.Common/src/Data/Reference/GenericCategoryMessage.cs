/*
 * Carries four lists of generic property data (categories, items, list values and lists) as one
 * message that can be sent through its own binary format or through .NET ISerializable. Serialize
 * and Deserialize handle the lists in one fixed order. The ISerializable constructor and
 * GetObjectData hand their work to BinarySerializable.
 */
#region Using Directives

using System;



using Prime.Common;
using Prime.DataObjects;

using Prime.Messaging.Binary;

using System.IO;
using System.Runtime.Serialization;


#endregion

namespace Prime.Data.Reference
{
    [Serializable()]
    public class GenericCategoryMessage : IBinarySerializable, ISerializable
    {
        #region Public Properties

        public BinarySerializableList<GenericPropertyCategoryData> Categories { get; set; }
        public BinarySerializableList<GenericPropertyData> Items { get; set; }
        public BinarySerializableList<GenericPropertyListValueData> Properties { get; set; }
        public BinarySerializableList<GenericPropertyListData> Lists { get; set; }

        #endregion

        #region Constructor

        public GenericCategoryMessage()
            : base()
        {
            Categories = new BinarySerializableList<GenericPropertyCategoryData>();
            Items = new BinarySerializableList<GenericPropertyData>();
            Properties = new BinarySerializableList<GenericPropertyListValueData>();
            Lists = new BinarySerializableList<GenericPropertyListData>();
        }

        #endregion
        #region Serialization

        /// <summary>
        /// Chains to the parameterless constructor first, so all four lists exist before
        /// BinarySerializable.CreateObject runs on this instance.
        /// </summary>
        public GenericCategoryMessage(SerializationInfo info, StreamingContext context)
            : this()
        {
            Prime.Messaging.Binary.BinarySerializable.CreateObject(this, info, context);
        }

        /// <summary>
        /// Reads in the same order that Serialize writes: Categories, Items, Properties, Lists.
        /// Reordering either side alone would read each list from another list's bytes. The lists
        /// are called in place, so they must not be null; the constructors ensure this unless a
        /// setter later assigns null.
        /// </summary>
        public virtual void Deserialize(System.IO.BinaryReader reader)
        {
            Categories.Deserialize(reader);
            Items.Deserialize(reader);

            Properties.Deserialize(reader);
            Lists.Deserialize(reader);
        }

        public void Serialize(System.IO.BinaryWriter writer)
        {
            Categories.Serialize(writer);
            Items.Serialize(writer);

            Properties.Serialize(writer);
            Lists.Serialize(writer);
        }

        #endregion

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Prime.Messaging.Binary.BinarySerializable.GetObjectData(this, info, context);
        }
    }
}
