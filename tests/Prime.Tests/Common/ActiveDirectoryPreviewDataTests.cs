/*
 * Checks that applying a preview line's Active column of "0" deactivates its employee and marks
 * the employee as modified.
 */
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Xunit;

namespace Prime.Tests.Common
{
	public class ActiveDirectoryPreviewDataTests
	{
		[Fact]
		public void ApplyValue_Active_DeactivatesTheEmployeeForTheSave()
		{
			var employee = new Employee(new EmployeeData { Id = 7, IsAktiv = true });
			var line = new ActiveDirectoryPreviewData { Active = "0", Employee = employee };
			// "0" differs from IsAktiv true, so the column counts as changed until ApplyValue is
			// called.
			Assert.True(line.ColumnHasChanged("Active"));

			line.ApplyValue("Active", employee);

			Assert.False(employee.IsActive);
			// EmployeeController.Save sends the employee only when it is marked changed.
			Assert.Equal(EntityState.Modifed, employee.State);
			Assert.False(line.ColumnHasChanged("Active"));
		}
	}
}
