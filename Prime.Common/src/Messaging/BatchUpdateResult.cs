/*
 * Carries the outcome of a batch update: a success flag, a list of created integer ids, and the
 * items that could not be deleted. The parameterless constructor creates both lists, and the other
 * constructors chain to it, so the lists exist before anything is added or read into them. The
 * binary form writes CreatedIds, then NotDeleted, then Result. The ISerializable path hands both
 * directions to the shared BinarySerializable helpers, which work through these same two methods.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Prime.Messaging.Binary;

namespace Prime.Messaging
{
	[Serializable]
    public class BatchUpdateResult<T> : ISerializable, IBinarySerializable
        where T:class,IBinarySerializable, new()
    {
        public BatchUpdateResult()
        {
            NotDeleted = new BinarySerializableList<T>();
            CreatedIds = new BinarySerializableListBase<Int32>();
        }
        /// <summary>
        /// Sets only the flag; both lists start empty through the chained constructor.
        /// </summary>
        public BatchUpdateResult(bool result) : this()
		{
            Result = result;
		}


        /// <summary>
        /// Class wich couldn't be deleted references are also included
        /// in this list
        /// </summary>
        public BinarySerializableList<T> NotDeleted { get; set; }
        public BinarySerializableListBase<Int32> CreatedIds { get; set; }
        public bool Result { get; set; }

		public void AddNotDeleted(T dataObject)
        {
            NotDeleted.Add(dataObject);
        }

		/// <summary>
		/// Deserialization entry point; the chained this() creates the lists that Deserialize then
		/// fills in place.
		/// </summary>
		public BatchUpdateResult(SerializationInfo info, StreamingContext context)
			: this()
		{
            BinarySerializable.CreateObject(this, info, context);
		}

		#region ISerializable Members

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}

		#endregion

		#region IBinarySerializable Members

		/// <summary>
		/// Reads in exactly the order Serialize writes, so a change to one method must be mirrored
		/// in the other or every later field is misread.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader reader)
		{			
            CreatedIds.Deserialize(reader);
			NotDeleted.Deserialize(reader);
            Result = reader.ReadBoolean();
        }

		public void Serialize(System.IO.BinaryWriter writer)
		{
			CreatedIds.Serialize(writer);
			NotDeleted.Serialize(writer);
			writer.Write(Result);
		}

		#endregion
	}
}
