/*
 * Read-only picker for a single employee id. It always shows the delete button, displays the
 * cached employee's display name, and opens the organisation employee selection dialog seeded with
 * the current id.
 */
using System.Collections.Generic;
using Prime.Client.Caching;
using Prime.DataObjects;

namespace Prime.Client.Controls
{
	public class EmployeeSelectionTextBox : EntitySelectionTextBoxBase<int>
	{
		public EmployeeSelectionTextBox()
			: base(true)
		{
		}

		protected override void OnDisplayValue()
		{
			if (this.Value.HasValue)
			{
				var employee = CacheManager.Instance.EmployeeCache.Get(this.Value.Value);
				this.Text = employee.GetDisplayName();
			}
			else
			{
				this.Text = string.Empty;
			}
		}

		protected override void OnShowSelectionDialog()
		{
			var initialEmployeeIds = new List<int>();
			if (this.Value.HasValue)
			{
				initialEmployeeIds.Add(this.Value.Value);
			}

			var selectedEmployeeIds = App.MyMainWindow.ShowFormSelectOrganisationEmployeeUnit(initialEmployeeIds, true);
			// Item1 tells whether the dialog was confirmed. Only then is Item2 assigned, and the
			// setter raises ValueChanged only for a different id.
			if (selectedEmployeeIds.Item1)
			{
				this.Value = selectedEmployeeIds.Item2;
			}
		}
	}
}
