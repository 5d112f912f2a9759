/*
 * Checks that removing a day from a month sum and applying its recomputed copy leaves the counts
 * as they were. The sum starts from one day with 2 records, 3 temporary records and 3 overrides,
 * and after Remove and Apply it must still show 2 and 3.
 */
using System;
using Prime.Entities;
using Xunit;

namespace Prime.Tests.Common
{
	public class PrimeDayDescriptionTests
	{
		[Fact]
		public void ReplacingADayInTheMonthSum_KeepsTheTemporaryRecordCount()
		{
			var day = new DateTime(2024, 3, 4);
			var old = new PrimeDayDescription { Date = day, DateTo = day, TimeRecordCount = 2, TimeRecordTempCount = 3, TimeRecordTempOverrideCount = 3 };
			var month = new PrimeDayDescription(true);
			month.Apply(old);

			// As DayController.ReplaceDay swaps a recomputed day in the month sum.
			month.Remove(old);
			month.Apply(new PrimeDayDescription { Date = day, DateTo = day, TimeRecordCount = 2, TimeRecordTempCount = 3, TimeRecordTempOverrideCount = 3 });

			Assert.Equal(2m, month.TimeRecordCount);
			Assert.Equal(3m, month.TimeRecordTempCount);
		}
	}
}
