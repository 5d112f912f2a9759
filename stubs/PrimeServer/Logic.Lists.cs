// Stand-in for the Prime application server, written from this repository's callers (the client's undo form, task time
// entries, price list and activity type controls, settings, categories and customer control, budget reference data,
// generic property cache; Prime.Common's ProjectTaskController; Prime.GenericReporting's PlanReportController): lists computed from the stored
// rows, price list checks, the accountable defaults, used budget references.
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.Common;
using Prime.Data.Reference;
using Prime.DataObjects;
using Prime.ListObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;

namespace PrimeServer
{
    public partial class Logic
    {
        // --- lists

        /// <summary>
        /// The time record edits not undone since the date (ZuordnungenData, stored by Logic.TimeRecords), one
        /// TimeRecordAssignmentListData each. An edit whose records were edited again later (a kept
        /// ZeiteintragsZuordnungenData row of a later edit with LetzteZuordnungsId = its Guid) has assignments:
        /// ActualAssignmentId is that later edit.
        /// </summary>
        public List<TimeRecordAssignmentListData> ListService_GetAlTimeRecordAssignmentFromDate(DateTime dateFrom)
        {
            var assignments = store.All<ZuordnungenData>().Where(a => !a.Deleted).ToList();
            var snapshots = store.All<ZeiteintragsZuordnungenData>().Where(z => assignments.Any(a => a.ZuordnungsId == z.AktuelleZuordnungsId)).ToList();
            return assignments.Where(a => a.Datum >= dateFrom).Select(a =>
            {
                var later = snapshots.FirstOrDefault(z => z.LetzteZuordnungsId == a.ZuordnungsId);
                return new TimeRecordAssignmentListData
                {
                    Guid = a.ZuordnungsId, Date = a.Datum, FromUser = a.CreatedBy ?? 0, ShortDescription = a.KurzBez, LongDescription = a.LangBez,
                    HasAssignments = later != null, ActualAssignmentId = later?.AktuelleZuordnungsId
                };
            }).ToList();
        }

        public List<TimeRecordReferenceData> ListService_GetTimeEntryListByProjectId(int projectId)
        {
            return (List<TimeRecordReferenceData>)TimeRecords(DateTime.MinValue, DateTime.MaxValue, z => z.ProjektId == projectId, null, null);
        }

        /// <summary>The project's time records; the stored rates (project, customer, activity type: per hour) become
        /// amounts for the booked minutes, only with costs.</summary>
        public List<TimeEntryListExtendedData> ListService_GetTimeEntryListExtendedByProjectId(int projectId, bool withCosts)
        {
            decimal Amount(decimal? rate, short minutes) => withCosts ? (rate ?? 0) * minutes / 60m : 0;
            return store.All<ZeitEintragData>().Where(z => z.ProjektId == projectId).Select(z => new TimeEntryListExtendedData
            {
                Id = z.Id, TaskId = z.VorgangId, ActivityType = z.ActivityTypeGuid ?? Guid.Empty, Minutes = z.ZeitDauer, Duration = z.ZeitDauer,
                EmployeeId = z.MitarbeiterId, Date = z.Datum, CreateDate = z.Erstelldatum, Description = z.Bezeichnung, IsService = z.IsService,
                FromTime = z.VonZeit, ToTime = z.BisZeit, BreakTime = z.MittagMin ?? 0, Percent = z.Prozent ?? 0,
                DepartmentId = z.AbteilungId, BranchId = z.FilialeId, JobCalculationNumber = z.AuftragsNr, JobNumber = z.AbrechnungsNr,
                ProjectPrice = Amount(z.PFPreis, z.ZeitDauer), CustomerPrice = Amount(z.KFPreis, z.ZeitDauer),
                ActivityPrice = Amount(z.ActivityTypePrice, z.ZeitDauer), ActivityCost = Amount(z.ActivityTypeCost, z.ZeitDauer)
            }).ToList();
        }

        public GenericCategoryMessage GenericPropertyService_GetAllProjectGenerics()
        {
            return new GenericCategoryMessage
            {
                Categories = store.All<GenericPropertyCategoryData>(),
                Items = store.All<GenericPropertyData>(),
                Properties = store.All<GenericPropertyListValueData>(),
                Lists = store.All<GenericPropertyListData>()
            };
        }

        // --- price lists: PriceListData, its items (PriceListGuid), their activity types (PriceListItemAssignmentData)

        /// <summary>The activity types of the price list in force for the task: the task's own, else the project's.</summary>
        public BinarySerializableList<PriceListItemAssignmentData> PriceListService_GetPriceListItemAssignmentsByProjectTask(int projectId, Guid taskGuid)
        {
            var priceList = store.All<ProjectTaskData>().FirstOrDefault(t => t.Guid == taskGuid)?.PriceListGuid ?? store.Find<ProjectData>(projectId)?.PriceListGuid;
            var items = new HashSet<Guid>(store.All<PriceListItemData>().Where(i => i.PriceListGuid == priceList).Select(i => i.Guid));
            return store.All<PriceListItemAssignmentData>().Where(a => items.Contains(a.PriceListItemGuid)).ToList();
        }

        /// <summary>An activity type stays in its price list while time records of it were booked on projects or tasks
        /// that use the list.</summary>
        public ChangeInformation PriceListItemAssignmentService_CanDeleteList(List<PriceListItemAssignmentData> data)
        {
            var info = new ChangeInformation(PrimeSelectionType.PriceListItemAssignment, string.Empty, ChangeTypes.Deletable);
            foreach (var assignment in data ?? new List<PriceListItemAssignmentData>())
            {
                var priceList = store.Find<PriceListItemData>(assignment.PriceListItemGuid)?.PriceListGuid;
                var projects = new HashSet<int>(store.All<ProjectData>().Where(p => priceList != null && p.PriceListGuid == priceList).Select(p => p.Id));
                var tasks = new HashSet<int>(store.All<ProjectTaskData>().Where(t => priceList != null && t.PriceListGuid == priceList).Select(t => t.Id));
                var count = store.All<ZeitEintragData>().Count(z => z.ActivityTypeGuid == assignment.ActivityTypeGuid && (projects.Contains(z.ProjektId) || tasks.Contains(z.VorgangId)));
                if (count == 0) continue;
                var activityType = store.All<ActivityTypeData>().FirstOrDefault(a => a.Guid == assignment.ActivityTypeGuid);
                info.UnDeletableReferences.Add((activityType?.Name ?? assignment.ActivityTypeGuid.ToString()) + " (" + count + " Buchungen)");
                info.ChangeType = ChangeTypes.Undeletable;
            }
            return info;
        }

        // --- accountable default: written through to customers, their projects and their tasks

        /// <summary>type as CategoryData.Types: the firm's own customer (internal projects), products or customers.</summary>
        public void CustomerService_UpdateIsAccountableDefault(int type, bool accountingDefault)
        {
            SetAccountable(c => (c.Id == CustomerData.FIRM_CUSTOMER ? CategoryData.Types.Intern : c.CustomerIsProduct ? CategoryData.Types.Product : CategoryData.Types.Customer) == type, accountingDefault);
        }

        public void CustomerService_UpdateIsAccountableDefaultByCustomer(int customerId, bool accountingDefault)
        {
            SetAccountable(c => c.Id == customerId, accountingDefault);
        }

        public void CustomerService_UpdateIsAccountableDefaultByCategory(int categoryId, bool accountingDefault)
        {
            var category = store.Find<CategoryData>(categoryId) ?? throw new ArgumentException("No category " + categoryId);
            category.IsAccountableDefault = accountingDefault;
            SetAccountable(c => c.CategoryId == categoryId, accountingDefault);
        }

        void SetAccountable(Func<CustomerData, bool> customers, bool accountable)
        {
            var ids = new HashSet<int>(store.All<CustomerData>().Where(customers).Select(c => c.Id));
            foreach (var customer in store.All<CustomerData>().Where(c => ids.Contains(c.Id))) customer.IsAccountableDefault = accountable;
            var projects = new HashSet<int>(store.All<ProjectData>().Where(p => ids.Contains(p.CustomerId)).Select(p => p.Id));
            foreach (var project in store.All<ProjectData>().Where(p => projects.Contains(p.Id))) project.IsAccountableDefault = accountable;
            foreach (var task in store.All<ProjectTaskData>().Where(t => projects.Contains(t.ProjectId))) task.IsAccountableDefault = (byte)(accountable ? 1 : 0);
        }

        /// <summary>The cost types, units, centres and accounts that budget positions refer to.</summary>
        public UsedBudgetReferenceDataMessage BudgetService_GetAllUsedReferenceData()
        {
            var positions = store.All<BudgetPositionData>();
            BinarySerializableListBase<Guid> Used(Func<BudgetPositionData, Guid?> reference) => positions.Where(p => reference(p) != null).Select(p => reference(p).Value).Distinct().ToList();
            return new UsedBudgetReferenceDataMessage
            {
                UsedCostTypes = Used(p => p.CostTypeId), UsedCostUnits = Used(p => p.CostUnitId),
                UsedCostCentres = Used(p => p.CostCentreId), UsedCostAccounts = Used(p => p.CostAccountId)
            };
        }
    }
}
