/*
 * Lists locked projects in a LockProject control and unlocks the selected ones through the project
 * web service.
 */
using System;
using Prime.Client.WebService;

namespace Prime.Client.Forms
{
    public partial class FormProjectLock : BaseDialog
    {
        #region Konstruktor

        public FormProjectLock()
        {
            InitializeComponent();
        }

        #endregion


        protected override bool HasChanges
        {
            // Always true, regardless of any selection or unlock done.
            get { return true; }
        }

        protected override void OnBackgroundWorkerDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            lockProject.InitializeGrid();
            base.OnBackgroundWorkerDoWork(sender, e);
        }

        protected override void OnBackgroundWorkerRunCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            buttonApply.Enabled = true;

            base.OnBackgroundWorkerRunCompleted(sender, e);
        }

        protected override void OnButtonApplyClicked()
        {
            foreach (var lpdata in lockProject.SelectedItems)
            {
                // One service call per selected entry, keyed by its project and user id; the grid
                // is refreshed afterwards to show the remaining locks.
                WebServiceCache.ProjectService.UnlockProject(lpdata.ProjectId, lpdata.UserId);
            }

            lockProject.RefreshGrid();
            base.OnButtonApplyClicked();
        }

        protected override void OnLoad(EventArgs e)
        {
            buttonApply.Text = "Entsperren";
            // Apply, relabelled as the unlock action, stays disabled until the background grid
            // load completes; OK is hidden.
            buttonApply.Enabled = false;
            ShowButtonOk = false;
            RunBackgroundWorker();

            base.OnLoad(e);
        }
    }
}
