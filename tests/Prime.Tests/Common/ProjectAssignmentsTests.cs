/*
 * Checks that an employee added on a cloned assignments controller comes back through
 * UpdateByNewController with the rates of their contract. Init loads one active employee, project
 * 7 with empty assignments, 8 hours per day, and a contract with Cost1 60 and Price1 95. Only the
 * clone is edited, and then it is merged into the original.
 */
using System.Collections.Generic;
using Prime.Controller;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Entities;
using Xunit;

namespace Prime.Tests.Common
{
	/// <summary>
	/// The project assignments of the task view, as FormProjectAssignments edits them: on a copy
	/// that is handed back on OK.
	/// </summary>
	public class ProjectAssignmentsTests
	{
		[Fact]
		public void EmployeeTickedOnTheCopyComesBackWithTheRatesOfTheContract()
		{
			var anna = new EmployeeData { Id = 12011, FirstName = "Anna", LastName = "Berger", IsAktiv = true };
			var taskAssignments = new ProjectAssignmentsController(null, null);
			taskAssignments.Init(new Dictionary<int, EmployeeData> { { anna.Id, anna } },
				new ProjectTaskControllerData { Project = new ProjectData { Id = 7, Name = "Alpha" }, ProjectAssigments = new ProjectAssignmentData() },
				new PrimeSettingsData { HoursPerDay = 8 },
				new Dictionary<int, EmployeeContractSettingsData> { { anna.Id, new EmployeeContractSettingsData { Cost1 = 60, Price1 = 95 } } });

			ProjectAssignmentsController copy = taskAssignments.Clone();
			copy.AddEmployee(7, anna.Id);
			// Only through this merge does the original controller learn of the employee added on
			// the copy.
			taskAssignments.UpdateByNewController(copy);

			ProjectEmployeeAssignment assignment = taskAssignments.GetEmployeeAssignment(7, anna.Id);
			// The contract's Cost1 of 60 becomes the internal hourly rate, and its Price1 of 95
			// the external one.
			Assert.Equal(60, assignment.StundensatzIntern);
			Assert.Equal(95, assignment.StundensatzExtern);
		}
	}
}
