/*
 * Checks the critical-path scheduling and the date arithmetic under it. Two RecalcAll runs
 * schedule a root with two children joined by one finish-to-start link: one runs forward from the
 * project start, the other backward from the project finish. Each controller must be loaded by
 * Initialize before RecalcAll, and the tasks are read back by Guid. Table-driven cases pin
 * DateCalculator's inclusive counting of durations and work-day differences, and the string codes
 * for constraints, duration units and link types as they round-trip through their converters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.Common.Cpm;
using Prime.Controller;
using Prime.DataObjects;
using Xunit;

namespace Prime.Tests.Common
{
	public class CpmTests
	{
		/// <summary>
		/// 4 March 2024 is a Monday, so every work-day count in these tests starts at the beginning
		/// of a week; the helper below stores tasks seven days earlier.
		/// </summary>
		private static readonly DateTime Monday = new DateTime(2024, 3, 4);

		/// <summary>
		/// A task as stored, ASAP, with dates a week before the project start that the CPM run must move.
		/// </summary>
		private static ProjectTaskData Task(ProjectTaskData parent, int workDays, int position) =>
			new ProjectTaskData
			{
				Guid = Guid.NewGuid(), ParentGuid = parent?.Guid, IsRoot = parent == null, Position = position, Name = "T" + position,
				StartDate = Monday.AddDays(-7), FinishDate = Monday.AddDays(-7), Duration = workDays, DurationUnit = "WD", ConstraintType = "ASAP"
			};

		[Fact]
		public void RecalcAll_SchedulesFinishToStartSuccessorAfterItsPredecessor()
		{
			// A null parent makes the task the root; its zero duration leaves its dates to its
			// children.
			var root = Task(null, 0, 0);
			var design = Task(root, 5, 1);
			var build = Task(root, 3, 2);
			// Only the link type and the lag unit are set, so the successor follows the
			// predecessor with no lag value given here.
			var link = new ProjectTaskLinkData
			{
				PredecessorGuid = design.Guid, SuccessorGuid = build.Guid,
				LinkType = (byte)ReferenceType.FinishToStart, LagUnit = (int)DurationUnit.WorkingDay
			};
			// Loaded as the client's ProjectTaskTemplateController loads a controller from data.
			var controller = new ProjectTaskController();
			// Scheduling runs forward from the project start with 8 hours per work day; the empty
			// lists give the tasks no employees or activity types.
			controller.Initialize(new ProjectData { StartDate = Monday, CalculateForward = true }, new CustomerData(),
				new List<ProjectTaskData> { root, design, build }, new List<TaskRefEmployeeData>(), new List<TaskRefActivityTypeData>(),
				new List<TaskActivityTypeRefEmployeeData>(), new List<ProjectTaskLinkData> { link }, new PrimeSettingsData { HoursPerDay = 8 }, null);

			// Until this runs, the tasks still carry their stored dates a week before the project
			// start.
			controller.RecalcAll();

			// Mon 4 to Fri 8 March (5 work days), then Mon 11 to Wed 13 March after the weekend.
			Assert.Equal(new DateTime(2024, 3, 8), controller.GetTaskByGuid(design.Guid).FinishDate);
			Assert.Equal(new DateTime(2024, 3, 11), controller.GetTaskByGuid(build.Guid).StartDate);
			Assert.Equal(new DateTime(2024, 3, 13), controller.GetTaskByGuid(build.Guid).FinishDate);
			// The root spans its children, so it ends with the later child, build, on 13 March.
			Assert.Equal(new DateTime(2024, 3, 13), controller.RootTask.FinishDate);
		}

		[Fact]
		public void RecalcAll_BackwardFromTheFinish_MarksTheWholeChainCritical()
		{
			// The same three tasks and link as above; only the direction and the fixed project
			// finish differ.
			var root = Task(null, 0, 0);
			var design = Task(root, 5, 1);
			var build = Task(root, 3, 2);
			var link = new ProjectTaskLinkData
			{
				PredecessorGuid = design.Guid, SuccessorGuid = build.Guid,
				LinkType = (byte)ReferenceType.FinishToStart, LagUnit = (int)DurationUnit.WorkingDay
			};
			var controller = new ProjectTaskController();
			// Backward from 13 March, 3 work days for build fill 11 to 13 March and 5 for design
			// fill 4 to 8 March, which meets the project start exactly, so neither task has slack.
			controller.Initialize(new ProjectData { StartDate = Monday, FinishDate = new DateTime(2024, 3, 13), CalculateForward = false }, new CustomerData(),
				new List<ProjectTaskData> { root, design, build }, new List<TaskRefEmployeeData>(), new List<TaskRefActivityTypeData>(),
				new List<TaskActivityTypeRefEmployeeData>(), new List<ProjectTaskLinkData> { link }, new PrimeSettingsData { HoursPerDay = 8 }, null);

			controller.RecalcAll();

			// Backwards the successor is judged by its predecessor, which starts with the project.
			Assert.True(controller.GetTaskByGuid(design.Guid).IsCritical);
			Assert.True(controller.GetTaskByGuid(build.Guid).IsCritical);
		}

		// Durations are inclusive: n units starting on a day end on the n-th unit's day.
		[Theory]
		[InlineData("2024-03-04", 5, DurationUnit.WorkingDay, "2024-03-08")]
		[InlineData("2024-03-08", 2, DurationUnit.WorkingDay, "2024-03-11")] // over the weekend
		[InlineData("2024-03-09", 1, DurationUnit.WorkingDay, "2024-03-11")] // a Saturday start moves to Monday
		[InlineData("2024-03-08", -5, DurationUnit.WorkingDay, "2024-03-04")]
		[InlineData("2024-03-11", -2, DurationUnit.WorkingDay, "2024-03-08")]
		[InlineData("2024-03-04", 2, DurationUnit.WorkingWeek, "2024-03-15")]
		[InlineData("2024-03-04", 1, DurationUnit.Day, "2024-03-04")]
		[InlineData("2024-03-06", -3, DurationUnit.Day, "2024-03-04")]
		[InlineData("2024-03-04", 1, DurationUnit.Week, "2024-03-10")]
		[InlineData("2024-03-10", -1, DurationUnit.Week, "2024-03-04")]
		[InlineData("2024-03-04", 0, DurationUnit.Week, "2024-03-04")]
		[InlineData("2024-01-31", 1, DurationUnit.Month, "2024-02-29")]
		public void AddDuration_CountsTheStartAsTheFirstUnit(string start, int value, DurationUnit unit, string expected)
		{
			// Worked example: 2 work days from Friday 8 March count Friday as the first and Monday
			// 11 as the second. Negative values count back the same way, so -5 from Friday 8 gives
			// Monday 4. A zero value returns the start unchanged. One month from 31 January lands
			// on 29 February, the last day of that month in 2024.
			Assert.Equal(DateTime.Parse(expected), DateCalculator.AddDuration(DateTime.Parse(start), value, unit));
		}

		/// <summary>
		/// Both ends count when they are work days. From 4 to 18 March: two full weeks of 5 each,
		/// plus Monday 18, gives 11. A range inside one weekend gives 0, and a reversed range gives
		/// the negative count.
		/// </summary>
		[Theory]
		[InlineData("2024-03-04", "2024-03-08", 5)]
		[InlineData("2024-03-08", "2024-03-11", 2)]
		[InlineData("2024-03-04", "2024-03-18", 11)]
		[InlineData("2024-03-09", "2024-03-10", 0)] // within one weekend
		[InlineData("2024-03-10", "2024-03-15", 5)] // a Sunday start
		[InlineData("2024-03-08", "2024-03-04", -5)]
		[InlineData("2024-03-09", "2024-03-17", 5)] // Saturday to a later Sunday
		public void WorkDaysDiff_CountsWorkDaysInclusively(string start, string end, int expected)
		{
			Assert.Equal(expected, DateCalculator.DateDiff(DateTime.Parse(start), DateTime.Parse(end), DurationUnit.WorkingDay));
		}

		/// <summary>
		/// Wraps each ConstraintType value in a one-element argument array, so the theory runs once
		/// per value.
		/// </summary>
		public static IEnumerable<object[]> ConstraintTypes() => Enum.GetValues(typeof(ConstraintType)).Cast<object>().Select(c => new[] { c });

		[Theory]
		[MemberData(nameof(ConstraintTypes))]
		public void ConstraintShortCode_RoundTrips(ConstraintType constraint)
		{
			Assert.Equal(constraint, ConstraintTypeConverter.FromShortCode(ConstraintTypeConverter.ToShortCode(constraint)));
			// The lower-cased code must parse to the same value, so FromShortCode has to ignore
			// case for these codes.
			Assert.Equal(constraint, ConstraintTypeConverter.FromShortCode(ConstraintTypeConverter.ToShortCode(constraint).ToLower()));
		}

		[Theory]
		[InlineData("WD", DurationUnit.WorkingDay)]
		[InlineData("CW", DurationUnit.Week)]
		[InlineData("kt", DurationUnit.Day)]
		[InlineData("xyz", DurationUnit.WorkingDay)]
		public void DurationUnitCodes_AreParsedAsTheTaskStoresThem(string code, DurationUnit unit)
		{
			// An unknown code such as "xyz" falls back to WorkingDay rather than failing.
			Assert.Equal(unit, DurationFormatConverter.ParseType(code));
		}

		[Fact]
		public void ShortStrings_ParseBackToTheirUnitAndLinkType()
		{
			// Every unit except None and the quarter units must map to a short string that parses
			// back to itself.
			foreach (DurationUnit unit in Enum.GetValues(typeof(DurationUnit)).Cast<DurationUnit>().Where(u => u != DurationUnit.None && !u.ToString().Contains("Quarter")))
				Assert.Equal(unit, DurationFormatConverter.ParseType(DurationFormatConverter.GetShortString(unit)));
			// Every link type must turn into its string and parse back to the same value.
			foreach (ReferenceType type in Enum.GetValues(typeof(ReferenceType)))
			{
				Assert.True(ReferenceTypeConverter.TryParseReferenceType(ReferenceTypeConverter.ReferenceTypeToString(type), out var parsed));
				Assert.Equal(type, parsed);
			}
		}
	}
}
