/*
 * Serializable container for lists of budget positions and budget payments; neither list is
 * created here.
 */
using System;
using System.Collections.Generic;

using Prime.DataObjects;

namespace Prime.Messaging
{
	[Serializable]
	public class BudgetMessage
	{
		public List<BudgetPositionData>		BudgetPositionData { get; set; }
		public List<BudgetPaymentData>		BudgetPaymentData { get; set; }
	}
}
