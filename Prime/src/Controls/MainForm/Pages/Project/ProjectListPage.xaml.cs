/*
 * Builds a grid page listing the projects of the currently selected parent, which is either a
 * customer or a category. InitializeLayout defines the columns. A large block of detail columns is
 * added only when App.LayoutLimited is false, followed by the audit columns, an inactive-row
 * trigger and a default sort by name. The other overrides plug into BaseListPage: they set
 * template privileges, relabel the effort columns for the duration view, decide which columns the
 * picker may offer, and choose the filter field and cache source. Most of those choices depend on
 * whether CurrentParent.ReferenceData is CustomerData. Column keys are plain strings that reappear
 * in the label updates, the picker check and the filter field, so renaming one means changing
 * every place it appears.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Prime.Client.BindableData;
using Prime.Client.Caching;
using Prime.Client.Controls.ComboBox;
using Prime.Client.Controls.Menu;
using Prime.Client.MainSettings;
using Prime.Common;
using Prime.DataObjects;

using Prime.Client.Controls.MainForm.Base;

namespace Prime.Client.Controls.MainForm.Pages.Project
{
    /// <summary>
    /// Interaction logic for ProjectListPage.xaml
    /// </summary>
    public partial class ProjectListPage : BaseListPage<BindableProjectData, ProjectData, int, int>
	{
		public ProjectListPage()
		{
		    InitializeComponent();
		}

	    /// <summary>
	    /// Calls the base layout first, then appends the columns in the order they are added here.
	    /// </summary>
	    public override void InitializeLayout()
	    {
	        base.InitializeLayout();

	        // CustomerId is added hidden, and ColumnPickerCheckPriviledge also returns false for
	        // it, so the column picker cannot reveal it.
	        MyGrid.AddHidden("CustomerId", "Customer", typeof(int));
	        MyGrid.AddField("IsActive", "Aktiv", typeof(bool));
            MyGrid.AddField("Name", "Name", typeof(string));
            MyGrid.AddField("Number", "Nummer", typeof(string));
            MyGrid.AddCombo("CategoryId", "Kategorie", typeof(int?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.Category));
            // The labels given here for EffortValue and BookedEffort are replaced in
            // AfterUpdateData with labels carrying the unit of the current duration view.
            MyGrid.AddNumeric("EffortValue", "Geplant",typeof(decimal));
            MyGrid.AddNumeric("BookedEffort", "Gebucht",typeof(decimal));
            MyGrid.AddNumeric("BookedPercent", "Gebucht (%)", typeof(decimal), unit: " %");

            // When the layout is limited, the grid gets only the basic columns above and the audit
            // columns below; nothing in this block is added at all.
            if (!App.LayoutLimited)
            {
                MyGrid.AddNumeric("HourlyWageRate", "Stundensatz", typeof(decimal?), unit: " €");
                MyGrid.AddNumeric("DailyWageRate", "Tagessatz", typeof(decimal?), unit: " €");
                MyGrid.AddDate("StartDate", "Start");
                MyGrid.AddDate("FinishDate", "Ende", typeof(DateTime?));
                MyGrid.AddCombo("Status", "Aktueller Status", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.ProjectPhase));
                MyGrid.AddField("ArrangedFrom", "Vermittelt Von");
                MyGrid.AddNumeric("Probability", "Wahrscheinlichkeit", typeof(int), 0, 3, unit: " %");
                MyGrid.AddNumeric("EffortOffer", "Tagessatz", typeof(decimal), unit: " €");
                MyGrid.AddNumeric("PriceOffer", "Tagessatz", typeof(decimal), unit: " €");
                MyGrid.AddField("Notice", "Notiz");
                MyGrid.AddCombo("LockId", "Gesperrt von", typeof(int?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.Employee));
                MyGrid.AddCombo("HolidayProvinceId", "Bundesland", typeof(int?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.Federalstate));
                MyGrid.AddCombo("PriceListGuid", "Preiliste", typeof(Guid?), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.PriceList));
                MyGrid.AddField("InBrowserActive", "Im Browser aktiv", typeof(bool));
                MyGrid.AddField("BrowserInfo", "Browserinfo");
                MyGrid.AddField("Bookable", "Direkt Bebuchbar", typeof(bool));
                MyGrid.AddField("DisableOverBookedDefault", "Emails Deaktivieren", typeof(bool));
                MyGrid.AddField("EMailsInactive", "Warnung bei Zeitverzug auf Projekt durch Fortschrittsangabe", typeof(bool));
                MyGrid.AddField("WarnProjectOverBooked", "Warnung bei Überbuchung des Projektes", typeof(bool));
                MyGrid.AddField("ProjectWarnThreshHold", "Projekt Warung ab (%)", typeof(int));
                 MyGrid.AddField("EmailInActiveDefault", "Warnung bei Zeitverzug auf Vorgang durch Fortschrittsangabe", typeof(bool));
                MyGrid.AddField("WarnTaskOverBookedDefault", "Warnungen bei Überbuchung von Vorgängen", typeof(bool));
                MyGrid.AddField("TaskWarnThreshHold", "Vorgang Warung ab (%)", typeof(int));
                MyGrid.AddField("OverbookAlarm", "Vorgang deaktivieren bei Überbuchung", typeof(bool));
                MyGrid.AddField("HasProjectTasks", "Hat Vorgänge", typeof(bool));
                MyGrid.AddField("PSPCode", "PSP Code");
                MyGrid.AddField("PSPCodePrefix", "PSP Code Prefix");
                MyGrid.AddField("PSPCodeStart", "PSP Code Start", typeof(int));
                MyGrid.AddField("UseCPM", "CPM", typeof(bool));
                MyGrid.AddField("CalculateForward", "CPM Vorwärts", typeof(bool));
                MyGrid.AddCombo("DefaultConstraint", "Standard Bedingung", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.ConstraintType));
                MyGrid.AddField("AutoCalc", "Automatische Berechnung", typeof(bool));
                MyGrid.AddNumeric("AutoCalcCosts", "Automatisch berechnete Kosten", typeof(decimal), unit: " €");
                MyGrid.AddCombo("AutoCalcCostType", "Kostenberechnungstyp", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.PriceCostType));
                MyGrid.AddNumeric("AutoCalcPrice", "Automatisch berechnete Preis", typeof(decimal), unit: " €");
                MyGrid.AddCombo("AutoCalcPriceType", "Preisberechnungstyp", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(StaticTypes.PriceCostType));
                MyGrid.AddNumeric("BudgetPositionIncome", "Summe Eingangs Rechnungen", typeof(decimal?), unit: " €");
                MyGrid.AddNumeric("BudgetPositionExpense", "Summe Ausgangs Rechnungen", typeof(decimal?), unit: " €");
                MyGrid.AddNumeric("BudgetPaymentIncome", "Summe Eingangs Zahlungen", typeof(decimal?), unit: " €");
                MyGrid.AddNumeric("BudgetPaymentExpense", "Summe Ausgangs Zahlungen", typeof(decimal?), unit: " €");
                MyGrid.AddField("TravelProjectNumber", "Reisekosten Projekt Nummer");
                MyGrid.AddField("TravelJobNumber", "Reisekosten Job Nummer");
                MyGrid.AddField("IsAccountableDefault", "Ist Abrechenbar", typeof(bool));
                MyGrid.AddField("SharePointConfigId", "SharePoint Config Id", typeof(int?));
                MyGrid.AddField("SharePointConnectGuid", "SharePoint Guid", typeof(Guid?));
                MyGrid.AddField("SharePointConnectUrl", "SharePoint Url");
            }
            // The audit columns come after the conditional block, so they are present in both the
            // limited and the full layout.
            MyGrid.AddDate("CreatedAt", "Angelegt am", typeof(DateTime?), timeFormat: 1);
            MyGrid.AddCombo("CreatedBy", "Erstellt von", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.UserReference));
            MyGrid.AddDate("ChangedAt", "Geändert am", typeof(DateTime?), timeFormat: 1);
            MyGrid.AddCombo("ChangedBy", "Geändert von", typeof(int), ReferenceComboBoxes.GetComboBoxStyle(ReferenceCacheTypes.UserReference));

            // Ties the row foreground to IsActive with trigger value false, so rows of inactive
            // projects are styled apart from active ones.
            MyGrid.BindRowForegroundToTrigger("IsActive", false);

            // Rows start sorted by project name, ascending.
            MyGrid.SetSorting("Name", ListSortDirection.Ascending);

	        MyGrid.PickerName = "ProjectList";
        }

	    /// <summary>
	    /// Template editing rights are read from the cached user info, with private and public
	    /// templates controlled by separate flags.
	    /// </summary>
	    protected override void SetPrivileges()
	    {
	        MyGrid.CanEditTemplate = CacheManager.Instance.UserInfo.EditAdminProjectTemplates;
	        MyGrid.CanEditPublicTemplate = CacheManager.Instance.UserInfo.EditPublicAdminProjectTemplates;
	    }

        /// <summary>
        /// Rewrites both effort labels after each data update so they follow the duration setting.
        /// With DurationView.Hours the planned column reads "Aufwand Geplant (Std.)"; with any
        /// other view it reads "Aufwand Geplant (PT)".
        /// </summary>
        protected override void AfterUpdateData()
		{
		    MyGrid.UpdateLabel("EffortValue", "Aufwand Geplant " + (UserInterfaceSettings.Instance.DurationView == DurationView.Hours ? "(Std.)" : "(PT)"));
		    MyGrid.UpdateLabel("BookedEffort", "Aufwand Gebucht " + (UserInterfaceSettings.Instance.DurationView == DurationView.Hours ? "(Std.)" : "(PT)"));
        }

		/// <summary>
		/// Returns true only when categories are enabled in the settings but hidden in the UI, both
		/// the menu item and the current parent reference customers, and exactly one of the two has
		/// Id 1. Example: item customer 1 with parent customer 5 gives true. Both Id 1 gives false.
		/// Ids 3 and 5 fall through to false, as does any non-customer reference.
		/// </summary>
		protected override bool DoUpdateTemplate(MenuDependencyItem item)
		{
            if (CacheManager.Instance.PrimeSettings.WithCategories && !UserInterfaceSettings.Instance.ShowCategories)
                if (item.ReferenceData is CustomerData customerDataX && CurrentParent.ReferenceData is CustomerData customerDataY)
                    if (customerDataX.Id == 1 || customerDataY.Id == 1)
                        return customerDataX.Id != customerDataY.Id;
            return false;
		}

		/// <summary>
		/// Decides whether the column picker may offer a column. Keys not listed in the switch
		/// return true, so any newly added column is offered unless a case is added for it.
		/// </summary>
		protected override bool ColumnPickerCheckPriviledge(string columnKey)
		{
		    switch (columnKey)
		    {
		        case "SpecialActive":
		        case "CustomerId":
                    return false;
		        case "CategoryId":
		            // Offered only under the same settings condition DoUpdateTemplate checks, and
		            // only when the parent is the customer whose id is 1.
		            return CacheManager.Instance.PrimeSettings.WithCategories && CurrentParent.ReferenceData is CustomerData && CurrentParentId == 1 && !UserInterfaceSettings.Instance.ShowCategories;
                // Cost and price columns follow the user's view privileges for costs and prices
                // respectively.
                case "AutoCalcCosts":
                    return CacheManager.Instance.UserInfo.Privileges.ViewCosts;
                case "AutoCalcPrice":
                    return CacheManager.Instance.UserInfo.Privileges.ViewPrices;
                case "BudgetPositionIncome":
                case "BudgetPaymentExpense":
                case "BudgetPositionExpense":
                case "BudgetPaymentIncome":
                    // The four budget sum columns require both the project budget setting and the
                    // budget module to be on.
                    return CacheManager.Instance.PrimeSettings.BudgetProject && CacheManager.Instance.PrimeSettings.ModuleBudget;
                case "TravelProjectNumber":
                case "TravelJobNumber":
                    // Both travel cost numbers require all four travel cost settings together; any
                    // one being false hides them.
                    return CacheManager.Instance.PrimeSettings.UseTravelCostsExport
                        && CacheManager.Instance.PrimeSettings.UseTravelCosts
                        && CacheManager.Instance.PrimeSettings.ModuleTravelCosts
                        && CacheManager.Instance.PrimeSettings.ModuleTravelCostsExport;
                // The accounting flag column depends only on the accounting setting.
                case "IsAccountableDefault":
                    return CacheManager.Instance.PrimeSettings.UseAccounting;
                case "SharePointConnectUrl":
                case "SharePointConnectGuid":
                case "SharePointConfigId":
                    // All three SharePoint columns share the single UseSharePoint switch.
                    return CacheManager.Instance.PrimeSettings.UseSharePoint;
            }
		    return true;
		}

	    /// <summary>
	    /// A category parent filters rows on CategoryId; every other parent, including a customer,
	    /// filters on CustomerId.
	    /// </summary>
	    protected override string FilterField => CurrentParent.ReferenceData is CategoryData ? "CategoryId" : "CustomerId";

	    /// <summary>
	    /// Names both fields FilterField can return, so clearing covers whichever one the current
	    /// parent uses. A new list is built on each access.
	    /// </summary>
	    protected override List<string> AdditionalFiltersToClear => new List<string> { "CategoryId", "CustomerId" };

        /// <summary>
        /// Wraps each ProjectData in its own new BindableProjectData for the grid.
        /// </summary>
        protected override BindableProjectData GetNewDataSourceEntitiyFromEntity(ProjectData assignment)
        {
            return new BindableProjectData(assignment);
        }

	    /// <summary>
	    /// Does not use item. The parent type picks the cache accessor: Get1 for a customer parent
	    /// and Get2 for any other, both keyed by CurrentParentId.
	    /// </summary>
	    protected override List<ProjectData> GetAll(string item)
	    {
	        return CurrentParent.ReferenceData is CustomerData ? CacheManager.Instance.ProjectCacheInstance.Get1(CurrentParentId) : CacheManager.Instance.ProjectCacheInstance.Get2(CurrentParentId);
        }

	    /// <summary>
	    /// Uses the same branch as GetAll, so the refresh targets the accessor that will later be
	    /// read. Both refresh calls pass false as their second argument.
	    /// </summary>
	    protected override void IntializeDataCache(string item)
	    {
	        if (CurrentParent.ReferenceData is CustomerData)
	            CacheManager.Instance.ProjectCacheInstance.Refresh1(CurrentParentId, false);
            else
                CacheManager.Instance.ProjectCacheInstance.Refresh2(CurrentParentId, false);
        }
	}
}
