/*
 * Contract for objects that write and read themselves through binary streams.
 */
using System.IO;

namespace Prime.Messaging.Binary
{
    public interface IBinarySerializable
    {
        void Deserialize(BinaryReader b);

        void Serialize(BinaryWriter writer);
    }
}
