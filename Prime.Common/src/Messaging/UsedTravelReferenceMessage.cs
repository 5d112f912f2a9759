/*
 * Carries three lists of integer values for travel categories, countries and vehicles. All three
 * are created empty, and the deserialization constructor chains to that constructor. Binary
 * serialization handles the lists in a fixed order, and the ISerializable path delegates to
 * BinarySerializable.
 */
using System.Runtime.Serialization;

using Prime.Messaging.Binary;
using Prime.DataObjects;

using System;

namespace Prime.Messaging
{
	[Serializable]
	public class UsedTravelReferenceMessage : IBinarySerializable, ISerializable
	{
		public BinarySerializableListBase<int> UsedCatgories { get; set; }

		public BinarySerializableListBase<int> UsedCountries { get; set; }

		public BinarySerializableListBase<int> UsedVehicles { get; set; }


		public UsedTravelReferenceMessage()
		{
			UsedCatgories = new BinarySerializableListBase<int>();
			UsedCountries = new BinarySerializableListBase<int>();
			UsedVehicles = new BinarySerializableListBase<int>();
		}

        /// <summary>
        /// Chains to this() so the lists exist before BinarySerializable.CreateObject fills them.
        /// </summary>
        public UsedTravelReferenceMessage(SerializationInfo info, StreamingContext context)
            : this()
        {
            BinarySerializable.CreateObject(this, info, context);
        }

		
		#region IBinarySerializable Members

		/// <summary>
		/// Reads categories, countries and vehicles in the order Serialize writes them; with any
		/// other order the values would be assigned to the wrong lists.
		/// </summary>
		public virtual void Deserialize(System.IO.BinaryReader reader)
		{
			UsedCatgories.Deserialize(reader);
			UsedCountries.Deserialize(reader);
			UsedVehicles.Deserialize(reader);
		}

		public void Serialize(System.IO.BinaryWriter writer)
		{
			UsedCatgories.Serialize(writer);
			UsedCountries.Serialize(writer);
			UsedVehicles.Serialize(writer);
		}

		#endregion

		#region ISerializable Members

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			BinarySerializable.GetObjectData(this, info, context);
		}

        #endregion
	}
}
