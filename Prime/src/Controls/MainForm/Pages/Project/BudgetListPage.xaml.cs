/*
 * Shows a project's budget in BudgetControl and implements IContentControl, with most members
 * doing nothing or returning false. UpdateData copies the menu item, rewrites its key and builds a
 * BudgetController for the project and its customer. It then loads the controller's data and hands
 * it to BudgetControl. Both InitializeLayout and UpdateData queue their BudgetControl calls on the
 * dispatcher at SystemIdle priority, so they run after pending higher-priority work.
 */
using Infragistics.Windows.DataPresenter.Events;
using Prime.Client.Caching;
using Prime.Client.Controls.ComboBox;
using Prime.Client.Controls.Menu;
using Prime.Client.Controls.MainForm.Base;
using Prime.Client.MainSettings;
using Prime.Client.Resources;
using Prime.Client.WebService;
using System;
using System.Windows;
using System.Windows.Controls;
using Prime.Controller;
using Prime.DataObjects;




namespace Prime.Client.Controls.MainForm.Pages.Project
{
    public partial class BudgetListPage : UserControl, IContentControl
    {


        #region Properties

        private BudgetController budgetController;


        public MenuDependencyItem CurrentMenuItem { get; set; }
        
        public string DisplayType { get; set; }

        public ISelectedItemHandler ItemHandler { get; set; }

        public string Header { get; set; }

        public string Key { get; set; }

        #endregion

        #region Eventhandling

        public BudgetListPage()
        {
            InitializeComponent();
            HorizontalAlignment = HorizontalAlignment.Stretch;
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
            VerticalAlignment = VerticalAlignment.Stretch;
            VerticalContentAlignment = VerticalAlignment.Stretch;
            Style = (Style)Prime.Client.Resources.ResourceHelper.ResourceHelper.GetResource("FadeStyle");
            Tag = "Show";
            this.Tag = "";

        }

        #endregion

        public void UpdateIsActive(bool deactivate)
        {
        }

        public void InitializeLayout()
        {
            try
            {
                Tools.DispatchHelper.Invoke(Dispatcher, () => BudgetControl.Init(),System.Windows.Threading.DispatcherPriority.SystemIdle);
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        public void UpdateData(MenuDependencyItem item)
        {
            try
            {
                CurrentMenuItem = item.Clone();
                // Every occurrence of "Budged" becomes "BudgedDetail"; for example,
                // "ProjectBudged" becomes "ProjectBudgedDetail". Only the clone is changed, so the
                // caller's item keeps its key.
                CurrentMenuItem.Key = CurrentMenuItem.Key.Replace("Budged","BudgedDetail");

     
                // item.ReferenceData must be ProjectData, otherwise the cast throws and the
                // exception is handled below. The project id is read from the clone and the
                // customer id from the original item.
                budgetController = new BudgetController(-1, (int)CurrentMenuItem.ReferenceData.MyId,false,CacheManager.Instance, WebServiceCache.BudgetService, WebServiceCache.ProjectService, ((ProjectData)item.ReferenceData).CustomerId);
                budgetController.InitializeData(null, false);

                // The controller's data is loaded synchronously before the control initialization
                // is queued, so BudgetControl receives an already loaded controller.
                Tools.DispatchHelper.Invoke(Dispatcher, () => BudgetControl.Initialize(budgetController,false), System.Windows.Threading.DispatcherPriority.SystemIdle);


            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        public void Hide()
        {
            return;
        }

        /// <summary>
        /// Always returns false without using its arguments.
        /// </summary>
        public bool FocusChild(object node, bool showInactive)
        {
            return false;
        }


        public void ReFocus()
        {
        }

       

        public bool EnsureItemselected()
        {
            return false;
        }

        public void ClearLoad()
        {

        }
    }
}
