/*
 * Runs three client controls on data built in memory: the project task tree over a
 * ProjectTaskController, the time record editor's parsing, formatting and limiting of booked time,
 * and the assignment state control's change events. Task builds a task under a parent, or the root
 * when the parent is null. The tree test relies on that root showing as the single top node.
 */
using System;
using System.Collections.Generic;
using Prime.Client.Controls;
using Prime.Client.Controls.ProjectTasks;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Xunit;

namespace Prime.Tests.Controls
{
	/// <summary>
	/// WinForms controls of the client computing from data handed to them (no WPF, no server).
	/// </summary>
	public class ControlsTests
	{
		/// <summary>
		/// Only the root has a null ParentGuid and IsRoot set to true. Each task starts and
		/// finishes today and lasts one working day.
		/// </summary>
		private static ProjectTaskData Task(ProjectTaskData parent, string name, int position) =>
			new ProjectTaskData
			{
				Guid = Guid.NewGuid(), ParentGuid = parent?.Guid, IsRoot = parent == null, Position = position, Name = name,
				StartDate = DateTime.Today, FinishDate = DateTime.Today, Duration = 1, DurationUnit = "WD", ConstraintType = "ASAP"
			};

		[Fact]
		public void ProjectTasksTreeShowsTheTasksAndPastesACopyBehindTheSelectedTask()
		{
			var root = Task(null, "Projekt", 0);
			var design = Task(root, "Entwurf", 1);
			var build = Task(root, "Bau", 2);
			var controller = new ProjectTaskController();
			controller.Initialize(new ProjectData { StartDate = DateTime.Today }, new CustomerData(), new List<ProjectTaskData> { root, design, build },
				new List<TaskRefEmployeeData>(), new List<TaskRefActivityTypeData>(), new List<TaskActivityTypeRefEmployeeData>(),
				new List<ProjectTaskLinkData>(), new PrimeSettingsData { HoursPerDay = 8 }, null);

			using (var tree = new ProjectTasksTree())
			{
				tree.Initialize(controller);
				// After Initialize the root, that is the project, is selected.
				Assert.Equal("Projekt", tree.SelectedTask.Name);
				Assert.Equal(new[] { "Entwurf", "Bau" }, new[] { tree.TreeControl.Nodes[0].Nodes[0].Text, tree.TreeControl.Nodes[0].Nodes[1].Text });
				Assert.False(tree.CanCopyNode); // the project itself is not copied

				// Selecting design makes it both the task that gets copied and the place the copy
				// is pasted behind.
				tree.TreeControl.ActiveNode = tree.GetNodeByprojectTaskGuid(design.Guid);
				tree.CopyNode();
				tree.PasteNode();

				// Pasting adds a third child. The copy takes index 1 and pushes "Bau" to index 2.
				Assert.Equal(3, tree.TreeControl.Nodes[0].Nodes.Count);
				Assert.Equal("Entwurf", tree.TreeControl.Nodes[0].Nodes[1].Text);
			}
		}

		[Fact]
		public void TimeRecordEditControlReadsHoursAndMinutesAndKeepsTheTimeWithinItsMaximum()
		{
			// "2:15" is read as 2 × 60 + 15 = 135 minutes, and FormatTime writes 135 minutes back
			// as "2:15".
			Assert.Equal(TimeSpan.FromMinutes(135), ProjectTaskTimeRecordEditControl.ParseTime("2:15"));
			// 75 minutes is not a valid minute part, so ParseTime gives null instead of carrying
			// it over into hours.
			Assert.Null(ProjectTaskTimeRecordEditControl.ParseTime("2:75"));
			Assert.Equal("2:15", ProjectTaskTimeRecordEditControl.FormatTime(TimeSpan.FromMinutes(135)));

			using (var control = new ProjectTaskTimeRecordEditControl { MaxBookedTime = TimeSpan.FromHours(2) })
			{
				var changes = 0;
				control.Changed += (s, e) => changes++;
				// Three hours is over the two-hour maximum, so BookedTime is held at 2 hours.
				control.BookedTime = TimeSpan.FromHours(3);
				control.Description = "Abstimmung";

				Assert.Equal(TimeSpan.FromHours(2), control.BookedTime);
				// Two properties are set, yet exactly one Changed event is expected.
				Assert.Equal(1, changes);
			}
		}

		[Fact]
		public void AssignmentStateControlReportsOnlyTheUsersChoiceWhileRegistered()
		{
			using (var control = new EmployeeAssignmentStateControl())
			{
				var changes = 0;
				control.ValueChanged += () => changes++;
				// Before RegisterEvents, setting the state raises no ValueChanged.
				control.SelectionState = 2; // loading a right is no user choice
				Assert.Equal(2, control.SelectionState);

				control.RegisterEvents(true);
				control.SelectionState = 5;
				control.SelectedEmployees = new List<int> { 3, 4 };

				// Once registered, the two changes together give exactly one event.
				Assert.Equal(1, changes);
				Assert.Equal(new List<int> { 3, 4 }, control.SelectedEmployees);
				// 99 is not an accepted state, so the control reads back -1.
				Assert.Equal(-1, new EmployeeAssignmentStateControl { SelectionState = 99 }.SelectionState);
			}
		}
	}
}
