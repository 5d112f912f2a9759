using System.Runtime.Serialization;

namespace Prime.Messaging.Binary
{
    public static class BinarySerializableExtensions
    {
        /// <summary>
        /// Fills the item from the data that <see cref="BinarySerializable.GetObjectData"/> stored.
        /// </summary>
        public static void CreateObject(this IBinarySerializable item, SerializationInfo info, StreamingContext context)
        {
            BinarySerializable.CreateObject(item, info, context);
        }
    }
}
