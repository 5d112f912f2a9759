using System;
using Prime.Common.Collections;
using Xunit;

namespace Prime.Tests.Common
{
	public class TimeDictionaryTests
	{
		[Fact]
		public void GetSummaries_SplitsTheTimesIntoBeforeInsideAndAfterTheShownRange()
		{
			// Planned minutes of one employee, set in the order the resource view writes them,
			// not by date.
			var times = new TimeDictionary();
			times[new DateTime(2024, 3, 20)] = 60;
			times[new DateTime(2024, 3, 1)] = 30;

			int inside, before, after;
			times.GetSummaries(new DateTime(2024, 3, 4), new DateTime(2024, 3, 15), out inside, out before, out after);

			Assert.Equal(30, before);
			Assert.Equal(0, inside);
			Assert.Equal(60, after);
		}
	}
}
