/*
 * Shows a department id as the department's name, taken from the department cache, and lets the
 * user choose another department through the main window's organisation/department selection
 * dialog.
 */
namespace Prime.Client.Controls
{
    using System.Collections.Generic;

    using Prime.Client.ServiceProxy;
    using Prime.DataObjects;
    using Prime.CacheInterfaces;
    using Prime.Client.Caching;

    public class DepartmentSelectionTextBox : EntitySelectionTextBoxBase<int>
    {
        protected override void OnDisplayValue()
        {
            if (this.Value.HasValue)
            {
                var entity = CacheManager.Instance.DepartmentCache.Get(this.Value.Value);

                this.Text = entity.Name;
            }
            else
            {
                this.Text = string.Empty;
            }
        }

        protected override void OnShowSelectionDialog()
        {
            var selection = new List<int>();
            if (this.Value.HasValue)
            {
                selection.Add(this.Value.Value);
            }


            // The preselection list holds the current id, or is empty when no value is set; Value
            // changes only when the first item of the dialog's result is true.
            var selectedEntry = App.MyMainWindow.ShowFormSelectOrganisationDepartmentUnit(selection, true);
            if (selectedEntry.Item1)
            {
                this.Value = selectedEntry.Item2;
            }
        }
    }
}
