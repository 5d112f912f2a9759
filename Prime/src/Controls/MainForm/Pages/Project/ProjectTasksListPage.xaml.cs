/*
 * Shows a project's tasks as an expandable tree grid of BindableProjectTaskData rows, each
 * wrapping a ProjectTaskData from ProjectTaskCache. InitializeLayout always adds a core set of
 * columns and adds the remaining optional columns only when App.LayoutLimited is false.
 * ColumnPickerCheckPriviledge then hides price, cost, budget and accounting columns unless the
 * user's privileges and the settings allow them. Rows are loaded and refreshed for
 * CurrentParentId. GetFromCache finds a single task by locating its project's root task in the
 * page Cache and searching down through Childs. NodeCanBeMyChild only admits root tasks of
 * projects the user is responsible for that are active or listed in the shown-while-inactive
 * setting.
 */
using System;
using System.Collections.Generic;
using Prime.Client.Controls.ComboBox;
using Prime.Client.Controls.MainForm.Base;

namespace Prime.Client.Controls.MainForm.Pages.Project
{
    /// <summary>
    /// Interaction logic for ProjectTasksListPage.xaml
    /// </summary>
    public partial class ProjectTasksListPage : BaseListPage<BindableData.BindableProjectTaskData, 
                                                                Prime.DataObjects.ProjectTaskData,
                                                                Guid,
                                                                int>
    {
        public ProjectTasksListPage()
        {
            InitializeComponent();
        }

        public override void InitializeLayout()
        {
            base.InitializeLayout();

            // These hidden columns carry structure, not display data. ProjectId is the
            // FilterField, ActiveValue is the ActiveFilterField and drives the row foreground, and
            // Position is the sort key.
            MyGrid.AddHidden("Guid", "Guid", typeof(Guid));
            MyGrid.AddHidden("ParentGuid", "ParentGuid", typeof(Guid?));
            MyGrid.AddHidden("ProjectId", "ProjectId", typeof(int));
            MyGrid.AddHidden("ActiveValue", "ActivAbs", typeof(bool));
            MyGrid.AddSortableHidden("Position", "Position", typeof(int));

            // Name is the expander column and is also the column named in SetTreeView at the end.
            MyGrid.AddExpander("Name", "Name", typeof(string));
            MyGrid.AddField("TaskTypeString", "Typ", typeof(string));

            MyGrid.AddField("IsActive", "Aktiv", typeof(Prime.Common.DefaultableBooleans));

            // From here, fields under this condition are added only when LayoutLimited is false.
            // Name, Typ, Aktiv, Nummer and the three effort columns are added in every layout.
            if (!App.LayoutLimited)
                MyGrid.AddField("LongName", "Bezeichnung", typeof(string));

            MyGrid.AddField("Number", "Nummer", typeof(string));

            // The planned and booked effort labels get their unit suffix later, in
            // AfterUpdateData.
            MyGrid.AddNumeric("EffortValue", "Aufwand Geplant", typeof(decimal), 2);

            MyGrid.AddNumeric("BookedEffortValue", "Aufwand Gebucht", typeof(decimal), 2);

            MyGrid.AddNumeric("BookedPercentValue", "Aufwand Gebucht (%)", typeof(decimal), 2, 5, true, " %");

            if (!App.LayoutLimited)
                MyGrid.AddField("EffortEstimated", "Aufwand Geschätzt", typeof(Prime.Common.DefaultableBooleans));

            if (!App.LayoutLimited)
                MyGrid.AddNumeric("Priority", "Priorität", typeof(int), 0);

            if (!App.LayoutLimited)
                MyGrid.AddNumeric("Probability", "Wahrscheinlichkeit", typeof(int), 0, 5, true, " %");

            if (!App.LayoutLimited)
                MyGrid.AddField("PspCode", "PspCode", typeof(string));

            if (!App.LayoutLimited)
                MyGrid.AddDate("StartDate", "Anfang");

            if (!App.LayoutLimited)
                MyGrid.AddDate("FinishDateResolved", "Ende");

            if (!App.LayoutLimited)
                MyGrid.AddCombo("ConstraintValue", "Bedingung", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(Common.StaticTypes.ConstraintType));
            if (!App.LayoutLimited)
                MyGrid.AddDate("ConstraintDate", "Bedingungs Datum");

            if (!App.LayoutLimited)
                MyGrid.AddNumeric("Duration", "Dauer", typeof(int), 0);
            if (!App.LayoutLimited)
                MyGrid.AddField("DurationUnitValue", "DauerTyp", typeof(string));
            if (!App.LayoutLimited)
                MyGrid.AddField("WarnOverBooked", "Warnung bei Überbuchungen", typeof(Prime.Common.DefaultableBooleans));

            if (!App.LayoutLimited)
                MyGrid.AddField("DisableOverBooked", "Deaktivieren bei Überbuchungen", typeof(Prime.Common.DefaultableBooleans));

            if (!App.LayoutLimited)
                MyGrid.AddField("EMailsInactive", "Warnung bei Verzug durch Fortschritt", typeof(Prime.Common.DefaultableBooleans));

            if (!App.LayoutLimited)
                MyGrid.AddField("MilestoneMailSent", "Meilenstein Mail geschickt", typeof(bool));

            if (!App.LayoutLimited)
                MyGrid.AddField("MissedMilestoneSent", "Verpasste Meilenstein Mail geschickt", typeof(bool));

            if (!App.LayoutLimited)
                MyGrid.AddNumeric("Fgrg", "Fertigstellungsgrad gebucht", typeof(decimal?), 2, 5, true, " %");

            if (!App.LayoutLimited)
                MyGrid.AddNumeric("Fgrk", "Fertigstellungsgrad kalkuliert", typeof(decimal?), 2, 5, true, " %");

            if (!App.LayoutLimited)
                MyGrid.AddNumeric("PercentageOfCompletion", "Fertigstellungsgrad ", typeof(decimal?), 2, 5, true, " %");

            if (!App.LayoutLimited)
                MyGrid.AddCombo("LastFgrgCreatorId", "Letzte FGR Angabe von", typeof(int?), ReferenceComboBoxes.GetComboBoxStyle(Caching.ReferenceCacheTypes.UserReference));

            if (!App.LayoutLimited)
                MyGrid.AddDate("LastFgrgDate", "Letzte FGR Angabe von");

            if (!App.LayoutLimited)
                MyGrid.AddCombo("PriceListGuid", "Preiliste", typeof(Guid?), ReferenceComboBoxes.GetComboBoxStyle(Caching.ReferenceCacheTypes.PriceList));

            if (!App.LayoutLimited)
                MyGrid.AddNumeric("Price", "Preis ", typeof(decimal), 2, 5, true, " €");

            if (!App.LayoutLimited)
                MyGrid.AddNumeric("Costs", "Kosten", typeof(decimal), 2, 5, true, " €");

            if (!App.LayoutLimited)
                MyGrid.AddField("AutoCalc", "Kosten/Preis Automatisch berechnen ", typeof(short));
            if (!App.LayoutLimited)
                MyGrid.AddNumeric("BudgetCostsSum", "Ausgaben", typeof(decimal), 2, 5, true, " €");

            if (!App.LayoutLimited)
                MyGrid.AddNumeric("BudgetIncomSum", "Einnahmen", typeof(decimal), 2, 5, true, " €");

            if (!App.LayoutLimited)
                MyGrid.AddField("IsAccountableDefault", "Abrechenbar", typeof(Prime.Common.DefaultableBooleans));

            // Childs is the same property that GetChilds walks when looking up a task by key.
            MyGrid.AddChildList("Childs", true);

            MyGrid.InitialyExpand = true;

            // Row foreground follows ActiveValue, so inactive tasks are drawn differently.
            MyGrid.BindRowForegroundToTrigger("ActiveValue", false);
            MyGrid.SetSorting("Position", System.ComponentModel.ListSortDirection.Ascending, false);
            MyGrid.ShowRecordSelectors = false;
            MyGrid.PickerName = "ProjectTasksList";
            MyGrid.SetTreeView(false, "Name");
        }

        /// <summary>
        /// Template editing rights come straight from the current user's info.
        /// </summary>
        protected override void SetPrivileges()
        {
            MyGrid.CanEditTemplate = Caching.CacheManager.Instance.UserInfo.EditAdminProjectTemplates;
            MyGrid.CanEditPublicTemplate = Caching.CacheManager.Instance.UserInfo.EditPublicAdminProjectTemplates;
        }

        /// <summary>
        /// The unit suffix depends on the DurationView setting: "(Std.)" for Hours and "(PT)" for
        /// any other value. For example, with Hours the first label becomes "Aufwand Geplant
        /// (Std.)".
        /// </summary>
        protected override void AfterUpdateData()
        {
            // Aufwands Spalte anzeige anpassen, je nach Einstellungen
            MyGrid.UpdateLabel("EffortValue", "Aufwand Geplant " + (MainSettings.UserInterfaceSettings.Instance.DurationView == Common.DurationView.Hours ?
                                                                                              "(Std.)" :
                                                                                              "(PT)"));
            MyGrid.UpdateLabel("BookedEffortValue", "Aufwand Gebucht " + (MainSettings.UserInterfaceSettings.Instance.DurationView == Common.DurationView.Hours ?
                                                                                              "(Std.)" :
                                                                                              "(PT)"));
        }

        /// <summary>
        /// Structural hidden columns and unlisted keys are always allowed. Price needs ViewPrices
        /// and Costs needs ViewCosts, each together with TasksUseCostsPrize. AutoCalcValue needs
        /// TasksUseCostsPrize and also either ViewCosts or no ViewPrices. So a user who may view
        /// prices but not costs is refused, while a user with neither privilege is allowed. Budget
        /// columns follow BudgetTasks, and IsAccountableDefault follows UseAccounting.
        /// </summary>
        protected override bool ColumnPickerCheckPriviledge(string columnKey)
        {
            switch (columnKey)
            {
                case "ActiveValue":
                case "Guid":
                case "ParentGuid":
                case "ProjectId":
                case "Position":
                    return true;
                case "Price":
                    return Caching.CacheManager.Instance.UserInfo.Privileges.ViewPrices && Caching.CacheManager.Instance.PrimeSettings.TasksUseCostsPrize;
                case "Costs":
                    return Caching.CacheManager.Instance.UserInfo.Privileges.ViewCosts && Caching.CacheManager.Instance.PrimeSettings.TasksUseCostsPrize;
                case "AutoCalcValue":
                    return Caching.CacheManager.Instance.PrimeSettings.TasksUseCostsPrize && (Caching.CacheManager.Instance.UserInfo.Privileges.ViewCosts || !Caching.CacheManager.Instance.UserInfo.Privileges.ViewPrices);
                case "BudgetCostsSum":
                case "BudgetIncomSum":
                    return Caching.CacheManager.Instance.PrimeSettings.BudgetTasks;
                case "IsAccountableDefault":
                    return Caching.CacheManager.Instance.PrimeSettings.UseAccounting;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Project ids whose inactive tasks should still be shown, read from the
        /// "ShowInActiveProjectTask" user setting. NodeCanBeMyChild checks a task's ProjectId
        /// against this list.
        /// </summary>
        protected override List<int> GetDeactivatedList()
        {
            return MainSettings.UserInterfaceSettings.Instance.GetIntList("ShowInActiveProjectTask");
        }

        protected override string FilterField
        {
            get { return "ProjectId"; }
        }

        protected override string ActiveFilterField
        {
            get { return "ActiveValue"; }
        }


        protected override BindableData.BindableProjectTaskData GetNewDataSourceEntitiyFromEntity(DataObjects.ProjectTaskData data)
        {
            return new BindableData.BindableProjectTaskData(data);
        }

        /// <summary>
        /// Only the segment after the first underscore is parsed as the Guid, so a key
        /// "X_&lt;guid&gt;" yields the Guid. A key without an underscore makes the index fail, and
        /// a segment that is not a Guid makes the Guid constructor throw. The search starts from
        /// the bindable root of the task's project in the page Cache. If the key is the root's own
        /// key, the root is returned; otherwise the result comes from the recursive search. The
        /// result is null when the task is not in ProjectTaskCache.
        /// </summary>
        protected override BindableData.BindableProjectTaskData GetFromCache(string key)
        {
            DataObjects.ProjectTaskData item = Caching.CacheManager.Instance.ProjectTaskCache.Get(new Guid(key.Split('_')[1]));
            if (item != null)
            {
                DataObjects.ProjectTaskData root = Caching.CacheManager.Instance.GetRootTaskByProjectId(item.ProjectId);
                BindableData.BindableProjectTaskData bindableRoot = Cache.Get(root.Key);
                if (root.Key == key)
                    return bindableRoot;
                return GetChilds(bindableRoot, key);
            }

            return null;
        }

        /// <summary>
        /// Depth-first search that checks each child's key before descending into that child, and
        /// returns the first match. It never compares da itself. It returns null when da is null,
        /// has no children or contains no match.
        /// </summary>
        private BindableData.BindableProjectTaskData GetChilds(BindableData.BindableProjectTaskData da, string key)
        {
            if (da != null && da.Childs != null && da.Childs.Count > 0)
            {
                foreach (BindableData.BindableProjectTaskData item in da.Childs)
                {
                    if (item.Key == key)
                        return (BindableData.BindableProjectTaskData)item;

                    BindableData.BindableProjectTaskData childData = GetChilds((BindableData.BindableProjectTaskData)item, key);
                    if (childData != null)
                        return childData;
                }
            }

            return null;
        }

        /// <summary>
        /// All four conditions must hold. For example, a root task of project 7 with Active 0 is
        /// accepted only when 7 is in the deactivated list and the user is responsible for project
        /// 7.
        /// </summary>
        protected override bool NodeCanBeMyChild(DataObjects.ProjectTaskData data)
        {
            return data != null &&
                   data.IsRoot &&
                   Caching.CacheManager.Instance.AdminStructure.ActualProjectsResponsible.Contains(data.ProjectId) &&
                   (data.Active >= 1 || GetDeactivatedList().Contains(data.ProjectId));
        }

        /// <summary>
        /// Returns the tasks for CurrentParentId; the item argument is not used.
        /// </summary>
        protected override List<DataObjects.ProjectTaskData> GetAll(string item)
        {
            return Caching.CacheManager.Instance.ProjectTaskCache.Get1(CurrentParentId);
        }

        /// <summary>
        /// Refreshes the task cache for CurrentParentId with false as the second argument; the item
        /// argument is not used.
        /// </summary>
        protected override void IntializeDataCache(string item)
        {
            Caching.CacheManager.Instance.ProjectTaskCache.Refresh1(CurrentParentId, false);
        }
    }
}
