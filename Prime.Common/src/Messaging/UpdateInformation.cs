/*
 * Reports whether an update can proceed and lists, as strings, which references can and cannot be
 * deleted.
 */
using System;
using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.Messaging
{
    [Serializable]
    public class UpdateInformation
    {
        public UpdateInformation()
        {
            // Both reference lists start empty rather than null, while CanBeUpdated keeps the
            // enum's default value.
            DeletableReferences = new BinarySerializableListBase<string>();
            UnDeletableReferences = new BinarySerializableListBase<string>();
        }

        public InsertResultType CanBeUpdated { get; set; }

        public BinarySerializableListBase<string> DeletableReferences { get; set; }

        public BinarySerializableListBase<string> UnDeletableReferences { get; set; }
    }
}
