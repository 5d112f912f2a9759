/*
 * Lists the currently locked projects with the locking user in a grid, and hands back the user and
 * project ids of the selected rows. InitializeGrid defines the four columns and the grid layout
 * before it loads data; RefreshGrid repeats only the data load, so the columns are added once.
 * Each load asks the project service for the locked projects and resolves the lock holder's
 * description through the cache manager.
 */
namespace Prime.Client.Controls
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Prime.Client.HelperClasses;
    using Prime.Client.ServiceProxy;
    using Prime.Client.WebService;
    using Prime.DataObjects;

    public partial class LockProject : UserControl
    {
        public LockProject()
        {
            InitializeComponent();
        }

        public List<LockProjectData> SelectedItems
        {
            get
            {
                // Each selected row becomes a LockProjectData with empty name and user texts,
                // filled only from the UserId and ProjectId cells; with no selection the list is
                // empty.
                List<LockProjectData> selectedItems = new List<LockProjectData>();
                if (this.ultraGridLockProject.Grid.Selected.Rows.Count > 0)
                {
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ultraGridLockProject.Grid.Selected.Rows)
                    {
                        selectedItems.Add(new LockProjectData(string.Empty, string.Empty, (int)row.GetCellValue("UserId"), (int)row.GetCellValue("ProjectId")));
                    }
                }
                return selectedItems;
            }
        }

        public void InitializeGrid()
        {
            this.ultraGridLockProject.AddColumn("Name", "Projekt", typeof(string), false);
            this.ultraGridLockProject.AddColumn("User", "Benutzer", typeof(string), false);
            this.ultraGridLockProject.AddColumn("UserId", "UserId", typeof(int), true);
            this.ultraGridLockProject.AddColumn("ProjectId", "ProjectId", typeof(int), true);

            List<LockProjectData> lockProjectList = new List<LockProjectData>();
            foreach (var project in WebServiceCache.ProjectService.GetLockedProjects())
            {
                // A project without a LockId is treated as locked by id 0, both for the user
                // description and for the UserId cell.
                string userDescription = Caching.CacheManager.Instance.GetEmployeeDescription(project.LockId.GetValueOrDefault(0));
                lockProjectList.Add(new LockProjectData(project.Name, userDescription, project.LockId.GetValueOrDefault(0), project.Id));
            }
            this.ultraGridLockProject.Grid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ultraGridLockProject.Grid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridLockProject.SetDataSource(lockProjectList);
        }

        public void RefreshGrid()
        {
            List<LockProjectData> lockProjectList = new List<LockProjectData>();
            foreach (var project in WebServiceCache.ProjectService.GetLockedProjects())
            {
                string userDescription = Caching.CacheManager.Instance.GetEmployeeDescription(project.LockId.GetValueOrDefault(0));
                lockProjectList.Add(new LockProjectData(project.Name, userDescription, project.LockId.GetValueOrDefault(0), project.Id));
            }
            // The grid is rebound to a newly built list rather than having the old list updated.
            this.ultraGridLockProject.SetDataSource(lockProjectList);
        }
    }
}
