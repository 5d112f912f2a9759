/*
 * Drives the server's Logic over an in-memory DataStore to check that one batch call stores and
 * removes work-free, valid and no-warning days for an employee. The test adds days and reads them
 * back through the first-valid-day query and the March monthly data, then removes them with a
 * second call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using PrimeServer;
using Xunit;

namespace Prime.Tests.Server
{
	public class DayListTests
	{
		private const int EmployeeId = 3;

		private readonly DataStore store = new DataStore();
		private readonly Logic logic;

		public DayListTests()
		{
			logic = new Logic(store, new GenericOperations(store));
		}

		/// <summary>
		/// A batch as DayController.ChangeData builds it: (day of March 2025, employee) to set or to remove.
		/// </summary>
		private static BatchUpdateRequestBinarySerializable<TupleDateTimeInt> Days(int[] added, params int[] removed)
		{
			var request = new BatchUpdateRequestBinarySerializable<TupleDateTimeInt>();
			// added is required and removed is params, so Days(new[] { 12 }) only adds and
			// Days(new int[0], 12) only removes.
			foreach (int day in added) request.NewObjects.Add(new TupleDateTimeInt(new DateTime(2025, 3, day), EmployeeId));
			foreach (int day in removed) request.DeletedObjects.Add(new TupleDateTimeInt(new DateTime(2025, 3, day), EmployeeId));
			return request;
		}

		private TimeRecordSummaryDescription March()
		{
			return logic.TimeRecordListService_GetMonthlyData(new DateTime(2025, 3, 1), new DateTime(2025, 3, 31), new List<int> { EmployeeId },
				false, false, false, true, false, true, true, false);
		}

		[Fact]
		public void BatchUpdateValidWarningWorkfree_StoresNewDaysAndRemovesDeletedOnes()
		{
			store.Insert(new ValidBookingDaysData { EmployeeId = EmployeeId, Day = new DateTime(2025, 3, 20) });

			// The three batches are work-free, valid and no-warning days in that order, as the
			// assertions below read them back.
			logic.AbsenceService_BatchUpdateValidWarningWorkfree(Days(new[] { 12 }), Days(new[] { 7, 10 }), Days(new[] { 13 }));

			// This is the earliest valid day: 7 comes before 10 and before day 20, which was
			// stored ahead of the call.
			Assert.Equal(new DateTime(2025, 3, 7), logic.ValidDayService_GetFirstValidDay());
			Assert.Equal(new[] { 7, 10, 20 }, March().ValidDays.Select(d => d.Date.Day).OrderBy(d => d));
			Assert.Equal(new[] { 12 }, March().WorkFreeDays.Single(w => w.EmployeeId == EmployeeId).Days.Select(d => d.Day));
			Assert.Equal(new[] { 13 }, March().NoWarningDays.Select(d => d.Date.Day));

			logic.AbsenceService_BatchUpdateValidWarningWorkfree(Days(new int[0], 12), Days(new int[0], 7), Days(new int[0], 13));

			// With day 7 removed, day 10 is the earliest one left.
			Assert.Equal(new DateTime(2025, 3, 10), logic.ValidDayService_GetFirstValidDay());
			Assert.Equal(new[] { 10, 20 }, March().ValidDays.Select(d => d.Date.Day).OrderBy(d => d));
			Assert.Empty(March().WorkFreeDays);
			Assert.Empty(March().NoWarningDays);
		}
	}
}
