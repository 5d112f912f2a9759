using Prime.Common;
using Prime.DataObjects;
using Prime.Data.Reference;
using Prime.Entities;
using Prime.Messaging;
using Prime.Messaging.Employee;
using System;

namespace Prime.CacheInterfaces
{
    /// <summary>
    /// Functions for access to the cache. Instead of returning the IPrimeData objects directly
    /// they are converted to an appropriate Prime entity.
    /// The programmer who wants to use the cache does not have to know much about how the cache
    /// works. He gets objects in the same way as from the server.
    /// </summary>
    public interface ICacheManager
    {
        //one function per cache
        //HOW TO WORK WITH THE CACHE:
        //-if you want something specific from the database, check beforehand if it's in the cache,
        //-execute the appropriate function (GetXXX) with the parameters you want to use
        //-if there is a matching value, use it. Note that you shouldn't mess with the cache: if you need to change values,
        // copy the EUEntity and send a save command to the server. When the server broadcasts that the entity has been saved
        // the ues should be done via a listener.



        ICacheBase<int, BranchData> BranchCache { get; }

        /// <summary>
        /// Keyed by Guid, unlike most caches here, which use int keys.
        /// </summary>
        ICacheBase<Guid, ActivityTypeData> ActivityTypeCache { get; }

        ICacheBase<int, ProjektPhaseData> ProjectPhaseCache { get; }

        /// <summary>
        /// The ICacheBase1 to ICacheBase9 and ICacheBase variants differ in the extra type
        /// arguments after the key, up to the data type. Changing their order or count changes the
        /// cache type.
        /// </summary>
        ICacheBase3<int, int, bool, bool, CategoryData> CategoryCache { get; }

        ICacheBase<int, FederalStateData> FederalStateCache { get; }

        ICacheBase2<string, Guid, Guid, PriceListItemAssignmentData> PriceListItemAssignmentCache { get; }

        ICacheBase1<Guid, Guid, PriceListItemData> PriceListItemCache { get; }

        ICacheBase1<Guid, int, PriceListData> PriceListCache { get; }

        ICacheBase1<int, int, DepartmentData> DepartmentCache { get; }

        /// <summary>
        /// Eight type arguments precede CustomerData. Keep them in step with the ICacheBase6
        /// declaration when editing.
        /// </summary>
        ICacheBase6<int, int, int, Guid, int, int, bool, CustomerData> CustomerCache { get; }

        /// <summary>
        /// Both EmployeeCache and ProjectCache use ICacheBase9, but with different type arguments.
        /// </summary>
        ICacheBase9<int, int, int, int, Guid, Guid, int, int, int, int, EmployeeData> EmployeeCache { get; }

        ICacheBase2<string, int, Guid, EmployeeActivityTypeAssignmentData> EmployeeActivityTypeAssignmentCache { get; }

        ICacheBase<int, AbsenceTypeData> AbsenceTypeCache { get; }

        ICacheBase2<string, int, int, ProjectStatusDatesData> ProjectStatusDatesCache { get; }

        ICacheBase9<int, int, int, int, int, int, Guid, int, int, int, ProjectData> ProjectCache { get; }

        ICacheBase7<Guid, int, Guid, Guid, Guid, Guid, Guid, Guid, BudgetPositionData> BudgetPositionCache { get; }

        ICacheBase2<string, int, DateTime, HolidayData> HolidayCache { get; }

        ICacheBase<int, PayScaleData> PayScaleCache { get; }

        /// <summary>
        /// Reference data
        /// </summary>
        TreeStructureDescriptionData AdminStructure { get; }

        /// <summary>
        /// Global settings
        /// </summary>
        PrimeSettings PrimeSettings { get; }

        /// <summary>
        /// Employee data of logged-in User
        /// </summary>
        Employee UserInfo { get; }

        /// <summary>
        /// A task can also be fetched directly with GetProjectTaskById, which takes an int id.
        /// </summary>
        ICacheBase3<Guid, int, Guid, Guid, ProjectTaskData> ProjectTaskCache { get; }

        ICacheBase2<Guid, int, Guid, BudgetPaymentData> BudgetPaymentCache { get; }

        /// <summary>
        /// The flag reports whether the employee's privileges changed along with the insert.
        /// </summary>
        void InsertEmployee(EmployeeInsertResponse result, bool priviledgesChanged);

        void InsertProject(ProjectInsertResult result);

        /// <summary>
        /// Despite the parameter name, this takes the full update response, not an id.
        /// </summary>
        void UpdateEmployee(EmployeeUpdateResponse employeeId);

        void UpdateProject(ProjectUpdateResult result);

        /// <summary>
        /// Takes the request rather than a server result, so the cache can apply assignments from
        /// what was sent.
        /// </summary>
        void UpdateProjectAssignments(ProjectAssignmentsUpdateRequest request);

        /// <summary>
        /// not via the cache, but we need it often: get the hidden project
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        ProjectData GetHiddenCustomerProject(int customerId);

        /// <summary>
        /// The project id is passed separately from the budget message.
        /// </summary>
        void BatchUpdateBudget(BudgetUpdateMessage updateMessage, int projectId);

        /// <summary>
        /// Takes an int id, while ProjectTaskCache is keyed by Guid.
        /// </summary>
        ProjectTaskData GetProjectTaskById(int entryVorgangId);

        /// <summary>
        /// Gets the name of an employee from the cache.
        /// During this process it also gets the assigned properties.
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        string GetEmployeeDescription(int employeeId);

        /// <summary>
        /// Returns the PriceList entity for a Guid key, not the raw PriceListData.
        /// </summary>
        PriceList GetPriceListFromCache(Guid value);
    }
}
