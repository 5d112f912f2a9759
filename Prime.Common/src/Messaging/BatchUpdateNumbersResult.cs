// Written from this repository's callers: the first commit defines no BatchUpdateNumbersResult.
using System;
using System.Runtime.Serialization;

using Prime.Messaging.Binary;

namespace Prime.Messaging
{
	/// <summary>
	/// Result of renumbering all customers, employees or projects: whether the update ran and the
	/// next index the numbering would have reached. A failed update whose NewIndex has more digits
	/// than the number format allows means the numbers would have overflowed.
	/// </summary>
	[Serializable]
	public class BatchUpdateNumbersResult : ISerializable, IBinarySerializable
	{
		public BatchUpdateNumbersResult()
		{
		}

		public BatchUpdateNumbersResult(SerializationInfo info, StreamingContext context)
			: this()
		{
			BinarySerializable.CreateObject(this, info, context);
		}

		public bool Success { get; set; }

		public int NewIndex { get; set; }

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}

		/// <summary>
		/// Order must match Serialize: the flag, then the index.
		/// </summary>
		public void Deserialize(System.IO.BinaryReader reader)
		{
			Success = reader.ReadBoolean();
			NewIndex = reader.ReadInt32();
		}

		public void Serialize(System.IO.BinaryWriter writer)
		{
			writer.Write(Success);
			writer.Write(NewIndex);
		}
	}
}
