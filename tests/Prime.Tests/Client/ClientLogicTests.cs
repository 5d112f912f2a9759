/*
 * Tests client-side computations on data built inside each test, with no server involved. The
 * tests cover resource-cache range checks and reservation totals, accounting rounding, the single
 * default pay scale, drop-down and task-column lookups, and tri-state check conversion. They also
 * cover default tree-node settings, category menu keys, quarter selection in the calendar and
 * clamping in the date editor. Each test creates its own objects, so no state is shared and the
 * order of the tests does not matter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Prime.CacheProxies;
using Prime.Client.BindableData;
using Prime.Client.Caching.Resources;
using Prime.Client.Controller;
using Prime.Client.Controls.ComboBox;
using Prime.Client.Controls.Date;
using Prime.Client.Controls.TreeViews.Nodes.OrganizationTree;
using Prime.Client.Controls.TreeViews.Nodes.ProjectTree;
using Prime.Client.Entities;
using Prime.Client.HelperClasses;
using Prime.Common;
using Prime.Common.Cpm;
using Prime.DataContracts.ResourceSchedule;
using Prime.DataObjects;
using Prime.Entities;
using Xunit;

namespace Prime.Tests.Client
{
	/// <summary>
	/// Client logic that computes from data handed to it, without WPF and without the server.
	/// </summary>
	public class ClientLogicTests
	{
		[Fact]
		public void ResourceRangeLoadsOnlyTheDaysNotYetCovered()
		{
			var total = new CachedResourceTimedict();
			var tasks = new ResourceDataActionList();
			// The empty cache covers none of 4 to 10 March, so the whole request becomes a single
			// load action.
			total.CheckTimeRange(ref tasks, ResourceDataType.EmployeePlanningTotal, 0, 7, new DateTime(2024, 3, 4), new DateTime(2024, 3, 10));
			Assert.Single(tasks);
			// After this update, 4 to 10 March count as covered, and only the 5th carries a value
			// (480).
			total.Update(new DateTime(2024, 3, 4), new DateTime(2024, 3, 10), new List<ResourceItem> { new ResourceItem(new DateTime(2024, 3, 5), 480) });

			tasks = new ResourceDataActionList();
			// Widened to 1 to 12 March, only the uncovered edges are queued: 1 to 3 March before
			// the covered week, and 11 March onward after it.
			total.CheckTimeRange(ref tasks, ResourceDataType.EmployeePlanningTotal, 0, 7, new DateTime(2024, 3, 1), new DateTime(2024, 3, 12));

			Assert.Equal(2, tasks.Count);
			Assert.Equal(new DateTime(2024, 3, 1), tasks[0].MinDate);
			Assert.Equal(new DateTime(2024, 3, 3), tasks[0].MaxDate);
			Assert.Equal(new DateTime(2024, 3, 11), tasks[1].MinDate);
			// Widening the range must not lose the value already stored for the 5th.
			Assert.Equal(480, total.Dictionary[new DateTime(2024, 3, 5)]);
		}

		[Fact]
		public void ReservationsOfSeveralProjectsAddUpPerDay()
		{
			var project = new CachedProjectResourceData();
			var day = new DateTime(2024, 3, 5);
			// Employee key 7 gets reservations from projects 1 and 2 on the same day.
			project.UpdateReservations(7, new List<ResourceItemList>
			{
				new ResourceItemList(new[] { new ResourceItem(day, 120) }) { ProjectId = 1 },
				new ResourceItemList(new[] { new ResourceItem(day, 60) }) { ProjectId = 2 }
			}, day, day);

			// The day total adds the two projects (120 + 60 = 180), while the request list keeps
			// one entry per project, hence the count of 2.
			Assert.Equal(180, project.GetOrCreateReservationsTotal(7).Dictionary[day]);
			Assert.Equal(2, project.TryGetEmployeeRequests(7).Count);
		}

		[Fact]
		public void RoundingRuleDropsTheToleranceOnlyWhenRoundingDown()
		{
			// Interval 15 with Midpoint 7: rounding down keeps the lower boundary up to 7 minutes
			// past it, and rounding up does not.
			var down = new AccountingRoundingRule(new TimeRoundingRuleData { Interval = 15, Midpoint = 7, RoundDown = true });
			var up = new AccountingRoundingRule(new TimeRoundingRuleData { Interval = 15, Midpoint = 7, RoundDown = false });

			// 67 is 60 plus 7, within the midpoint, so it drops to 60; 68 is 8 past the boundary
			// and goes up to 75.
			Assert.Equal(TimeSpan.FromMinutes(60), down.Round(TimeSpan.FromMinutes(67)));
			Assert.Equal(TimeSpan.FromMinutes(75), down.Round(TimeSpan.FromMinutes(68)));
			// Without RoundDown, even one minute past 60 moves the value up to 75.
			Assert.Equal(TimeSpan.FromMinutes(75), up.Round(TimeSpan.FromMinutes(61)));
		}

		[Fact]
		public void OnlyOnePayScaleIsTheDefault()
		{
			var first = new BindablePayScale(new PayScale(new PayScaleData { Id = 1, IsDefault = true }));
			var second = new BindablePayScale(new PayScale(new PayScaleData { Id = 2 }));
			var controller = new PayScalesController { BindablePayScales = new BindingList<BindablePayScale> { first, second } };
			// The handlers are attached by hand, because only through them does the controller see
			// a scale's IsDefault change and clear the other one.
			first.PropertyChanged += controller.PayScaleControllerPropertyChanged;
			second.PropertyChanged += controller.PayScaleControllerPropertyChanged;

			second.IsDefault = true;

			Assert.False(first.IsDefault);
			Assert.True(controller.HasChanges);
			// The edited scale is marked for saving.
			Assert.Equal(EntityState.Modifed, second.State);
		}

		[Fact]
		public void ConstraintDropDownSelectsTheWrappedValue()
		{
			using (var dropDown = new DropDownConstraintType())
			{
				dropDown.Init();
				// SetValue returns whether the wrapped enum value could be selected, and Value's
				// Type casts back to the same ConstraintType.
				Assert.True(dropDown.SetValue(new EnumWrapper(ConstraintType.MustStartOn)));
				Assert.Equal(ConstraintType.MustStartOn, (ConstraintType)dropDown.Value.Type);
			}
		}

		[Fact]
		public void TaskListShowsConstraintAndDurationUnitDescriptions()
		{
			var task = new BindableProjectTaskData { ConstraintType = "MSO", DurationUnit = "CD" };
			// This task has children, so its ConstraintValue indexes the "Keine" entry even though
			// its ConstraintType is "MSO".
			var summary = new BindableProjectTaskData { ConstraintType = "MSO", ChildCount = 2 };

			// The column's combo shows the entry of the static list under the task's value.
			Assert.Equal("Muss starten am", PrimeEnums.IntValues[StaticTypes.ConstraintType][task.ConstraintValue]);
			Assert.Equal("Keine", PrimeEnums.IntValues[StaticTypes.ConstraintType][summary.ConstraintValue]);
			// The duration unit is read as text straight from the property, with no list lookup.
			Assert.Equal("KalenderTag(e)", task.DurationUnitValue);
		}

		[Fact]
		public void IndeterminateCheckBoxMatchesBothValues()
		{
			// Indeterminate maps to a value that Compare treats as equal to both true and false,
			// while Checked survives the round trip unchanged.
			DefaultableBooleans state = DefaultableBooleanHelper.FromCheckState(CheckState.Indeterminate);

			Assert.True(DefaultableBooleanHelper.Compare(state, true));
			Assert.True(DefaultableBooleanHelper.Compare(state, false));
			Assert.Equal(CheckState.Checked, DefaultableBooleanHelper.ToCheckState(DefaultableBooleanHelper.FromCheckState(CheckState.Checked)));
		}

		[Fact]
		public void FirstStartRestoresTheRootNodesOfBothTrees()
		{
			// Without saved settings RestoreView looks up the defaults; they must be root keys the trees build.
			var settings = (ApplicationSettingsBase)Activator.CreateInstance(typeof(BranchFolder).Assembly.GetType("Prime.Client.Properties.UserSettings"));

			// Both assertions test the same project default, so a Customer root folder and a
			// category root folder with Id 0 must produce the same key.
			Assert.Equal(new CustomerFolder(new RootData { Id = 0, Key = "Customer" }).Key, settings.Properties["LastNodeProject"].DefaultValue);
			Assert.Equal(new CategoryFolder(new RootData { Id = 0 }).Key, settings.Properties["LastNodeProject"].DefaultValue);
			// The employee tree's default is the key of a BranchFolder built without arguments.
			Assert.Equal(new BranchFolder().Key, settings.Properties["LastNodeEmployee"].DefaultValue);
		}

		[Fact]
		public void CategoryRowMapsOnlyToMenuItemsTheMainWindowCreates()
		{
			// ClearCommand indexes MenuManager.MenuItems with every mapped key.
			var menuKeys = typeof(UserSettings.MenusLayoutCommandNames).GetFields().Select(f => (string)f.GetRawConstantValue()).ToList();

			// Every value in CategoryData's command map must be one of the constant strings of
			// MenusLayoutCommandNames.
			Assert.All(new CategoryData().GetCommands().Values, key => Assert.Contains(key, menuKeys));
		}

		[Fact]
		public void QuarterCalendarWithABusinessYearPicksTheQuarterOfAnEarlierPage()
		{
			using (var calendar = new CalendarControl())
			{
				// The mode is set before Init so that the page is built as quarters.
				calendar.CalendarMode = CalendarControl.Mode.Quarter;
				// Business years start on 1 October: the page shows the years 2020 and 2021.
				calendar.Init(new DateTime(2020, 11, 10), CultureInfo.GetCultureInfo("de-DE"), new DateTime(2000, 10, 1), new DateTime(1974, 1, 1), new DateTime(3000, 2, 1));

				calendar.Date = new DateTime(2020, 2, 10); // second quarter of business year 2019

				// February 2020 snaps to its quarter, 1 January to 31 March 2020, even though it
				// lies before the business years the page shows.
				Assert.Equal(new DateTime(2020, 1, 1), calendar.Date);
				Assert.Equal(new DateTime(2020, 3, 31), calendar.DateEnd);
			}
		}

		[Fact]
		public void RaisedMinimumMovesTheDateOfTheDateEditor()
		{
			using (var editor = new DateEditor())
			{
				editor.DateTime = new DateTime(2020, 5, 15);
				// Raising the minimum above the current value of 15 May 2020 moves the value up to
				// the new minimum of 1 January 2022.
				editor.MinDate = new DateTime(2022, 1, 1);

				Assert.Equal(new DateTime(2022, 1, 1), editor.DateTime);
			}
		}
	}
}
