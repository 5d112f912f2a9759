/*
 * Pairs a batch update request for budget positions with one for budget payments; both start null.
 */
using System;

using Prime.DataObjects;

namespace Prime.Messaging
{
	[Serializable]
	public class BudgetUpdateMessage
	{
		public Binary.BatchUpdateRequestBinarySerializable<BudgetPositionData> BudgetPositions { get; set; }
		public Binary.BatchUpdateRequestBinarySerializable<BudgetPaymentData> BudgetPayments { get; set; }
	}
}
