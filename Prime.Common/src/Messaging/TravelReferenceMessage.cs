/*
 * Bundles three lists of travel reference data: categories, countries and vehicles. All three are
 * created empty, and the deserialization constructor chains to that constructor. Binary
 * serialization handles the lists in a fixed order, and the ISerializable path delegates to the
 * BinarySerializable helpers.
 */
using System.Runtime.Serialization;

using Prime.Messaging.Binary;
using Prime.DataObjects;

using System;

namespace Prime.Messaging
{
	[Serializable]
	public class TravelReferenceMessage : IBinarySerializable, ISerializable
	{
		public BinarySerializableList<TravelCategoryData> Catgories { get; set; }

		public BinarySerializableList<TravelCountryData> Countries { get; set; }

		public BinarySerializableList<TravelVehicleData> Vehicles { get; set; }


		public TravelReferenceMessage()
		{
			Catgories = new BinarySerializableList<TravelCategoryData>();
			Countries = new BinarySerializableList<TravelCountryData>();
			Vehicles = new BinarySerializableList<TravelVehicleData>();
		}

        /// <summary>
        /// Chains to this() so the lists exist before BinarySerializable.CreateObject fills them.
        /// </summary>
        public TravelReferenceMessage(SerializationInfo info, StreamingContext context)
            : this()
        {
            BinarySerializable.CreateObject(this, info, context);
        }

		
		#region IBinarySerializable Members

		/// <summary>
		/// Must read categories, countries and vehicles in the order Serialize writes them.
		/// </summary>
		public virtual void Deserialize(System.IO.BinaryReader reader)
		{
			Catgories.Deserialize(reader);
			Countries.Deserialize(reader);
			Vehicles.Deserialize(reader);
		}

		public void Serialize(System.IO.BinaryWriter writer)
		{
			Catgories.Serialize(writer);
			Countries.Serialize(writer);
			Vehicles.Serialize(writer);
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
