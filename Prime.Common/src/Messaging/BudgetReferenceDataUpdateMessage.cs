/*
 * Groups one batch update request each for cost types, cost units, cost centres and cost accounts.
 * There is no entry for budget classes, and no property is created by default.
 */
using System;
using Prime.DataObjects;

namespace Prime.Messaging
{
	[Serializable]
	public class BudgetReferenceDataUpdateMessage
	{
		public Binary.BatchUpdateRequestBinarySerializable<CostTypeData> CostTypes { get; set; }
		public Binary.BatchUpdateRequestBinarySerializable<CostUnitData> CostUnits { get; set; }
		public Binary.BatchUpdateRequestBinarySerializable<CostCentreData> CostCentres { get; set; }
		public Binary.BatchUpdateRequestBinarySerializable<CostAccountData> CostAccounts { get; set; }
	}
}
