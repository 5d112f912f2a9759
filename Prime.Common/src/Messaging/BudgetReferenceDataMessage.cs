/*
 * Bundles five lists of budget reference data: classes, cost types, cost units, cost centres and
 * cost accounts. All five are created empty in the constructor, and the deserialization
 * constructor chains to it so the lists exist before they are filled. Binary serialization writes
 * each list in turn, and the ISerializable path hands both directions to the shared
 * BinarySerializable helpers.
 */
using System.Runtime.Serialization;

using Prime.Messaging.Binary;
using Prime.DataObjects;

using System;

namespace Prime.Messaging
{
	[Serializable]
	public class BudgetReferenceDataMessage : IBinarySerializable, ISerializable
	{
		public BinarySerializableList<BudgetClassData>		BudgetClasses { get; set; }
		public BinarySerializableList<CostTypeData>			CostTypes { get; set; }
		public BinarySerializableList<CostUnitData>			CostUnits { get; set; }
		public BinarySerializableList<CostCentreData>		CostCentres { get; set; }
		public BinarySerializableList<CostAccountData>		CostAccounts { get; set; }


		public BudgetReferenceDataMessage()
		{
			BudgetClasses = new BinarySerializableList<BudgetClassData>();
			CostTypes = new BinarySerializableList<CostTypeData>();
			CostUnits = new BinarySerializableList<CostUnitData>();
			CostCentres = new BinarySerializableList<CostCentreData>();
			CostAccounts = new BinarySerializableList<CostAccountData>();
		}

        /// <summary>
        /// Chains to this() so the five lists are in place when BinarySerializable.CreateObject
        /// fills them.
        /// </summary>
        public BudgetReferenceDataMessage(SerializationInfo info, StreamingContext context)
            : this()
        {
            BinarySerializable.CreateObject(this, info, context);
        }

		
		#region IBinarySerializable Members

		/// <summary>
		/// The list order must match Serialize exactly (classes, types, units, centres, accounts);
		/// with any other order the data lands in the wrong list or fails to read.
		/// </summary>
		public virtual void Deserialize(System.IO.BinaryReader reader)
		{
			BudgetClasses.Deserialize(reader);
			CostTypes.Deserialize(reader);
			CostUnits.Deserialize(reader);
			CostCentres.Deserialize(reader);
			CostAccounts.Deserialize(reader);

		}

		public void Serialize(System.IO.BinaryWriter writer)
		{
			BudgetClasses.Serialize(writer);
			CostTypes.Serialize(writer);
			CostUnits.Serialize(writer);
			CostCentres.Serialize(writer);
			CostAccounts.Serialize(writer);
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
