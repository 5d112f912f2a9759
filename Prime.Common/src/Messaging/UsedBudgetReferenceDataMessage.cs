/*
 * Carries four lists of Guid values, one each for cost types, cost units, cost centres and cost
 * accounts. All four are created empty, and the deserialization constructor chains to that
 * constructor so the lists are ready to fill. Binary serialization writes and reads them in the
 * same fixed order, and the ISerializable path delegates to BinarySerializable.
 */
using System.Runtime.Serialization;

using Prime.Messaging.Binary;
using Prime.DataObjects;
using System;

namespace Prime.Messaging
{
	[Serializable]
	public class UsedBudgetReferenceDataMessage : IBinarySerializable, ISerializable
	{
		public BinarySerializableListBase<Guid> UsedCostTypes { get; set; }
		public BinarySerializableListBase<Guid> UsedCostUnits { get; set; }
		public BinarySerializableListBase<Guid> UsedCostCentres { get; set; }
		public BinarySerializableListBase<Guid> UsedCostAccounts { get; set; }


		public UsedBudgetReferenceDataMessage()
		{
			UsedCostTypes = new BinarySerializableListBase<Guid>();
			UsedCostUnits = new BinarySerializableListBase<Guid>();
			UsedCostCentres = new BinarySerializableListBase<Guid>();
			UsedCostAccounts = new BinarySerializableListBase<Guid>();
		}

        /// <summary>
        /// Chaining to this() creates the four lists that CreateObject then populates.
        /// </summary>
        public UsedBudgetReferenceDataMessage(SerializationInfo info, StreamingContext context)
            : this()
        {
            BinarySerializable.CreateObject(this, info, context);
        }

		
		#region IBinarySerializable Members

		/// <summary>
		/// The order types, units, centres, accounts must match Serialize; with any other order the
		/// Guid values end up in the wrong list.
		/// </summary>
		public virtual void Deserialize(System.IO.BinaryReader reader)
		{
			UsedCostTypes.Deserialize(reader);
			UsedCostUnits.Deserialize(reader);
			UsedCostCentres.Deserialize(reader);
			UsedCostAccounts.Deserialize(reader);

		}

		public void Serialize(System.IO.BinaryWriter writer)
		{
			UsedCostTypes.Serialize(writer);
			UsedCostUnits.Serialize(writer);
			UsedCostCentres.Serialize(writer);
			UsedCostAccounts.Serialize(writer);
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
