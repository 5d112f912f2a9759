/*
 * Carries one batch of changes to objects of type T as four lists: new, changed, the originals of
 * the changed ones, and deleted. Standard .NET serialization hands off to the BinarySerializable
 * helpers, while Serialize and Deserialize write and read the four lists directly in a fixed
 * order.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Prime.Messaging.Binary
{
    [Serializable]
    public class BatchUpdateRequestBinarySerializable<T> : ISerializable, IBinarySerializable where T : class, IBinarySerializable, new()
    {
        public BinarySerializableList<T> NewObjects { get; set; }
        public BinarySerializableList<T> ChangedObjects { get; set; }
        public BinarySerializableList<T> OriginalChangedObjects { get; set; }

        public BinarySerializableList<T> DeletedObjects { get; set; }

        public BatchUpdateRequestBinarySerializable()
        {
            NewObjects = new BinarySerializableList<T>();
            ChangedObjects = new BinarySerializableList<T>();
            OriginalChangedObjects = new BinarySerializableList<T>();
            DeletedObjects = new BinarySerializableList<T>();
        }


        /// <summary>
        /// Chains to the parameterless constructor so all four lists exist before the helper fills
        /// the object.
        /// </summary>
        public BatchUpdateRequestBinarySerializable(SerializationInfo info, StreamingContext context) : this()
        {
            BinarySerializable.CreateObject(this, info, context);
        }



        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.GetObjectData(this, info, context);
        }

        /// <summary>
        /// Reads in the same order Serialize writes: changed, original changed, new, deleted.
        /// Changing the order in only one of the two methods would put data into the wrong lists.
        /// </summary>
        public void Deserialize(BinaryReader reader)
        {
            ChangedObjects.Deserialize(reader);
            OriginalChangedObjects.Deserialize(reader);
            NewObjects.Deserialize(reader);
            DeletedObjects.Deserialize(reader);
        }

        public void Serialize(BinaryWriter writer)
        {
            ChangedObjects.Serialize(writer);
            OriginalChangedObjects.Serialize(writer);
            NewObjects.Serialize(writer);
            DeletedObjects.Serialize(writer);
        }
    }
}
