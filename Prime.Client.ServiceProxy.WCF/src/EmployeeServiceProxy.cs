/*
 * Client-side proxy for the employee service contract. It covers employee records, contract,
 * work-time and holiday settings, privilege templates and assignments, travel costs, and prices
 * and costs. Each method wraps a single call to the same-named contract method in a lambda and
 * passes it to the inherited Invoke helper, which provides the service instance, and any result is
 * returned unchanged. No method touches shared state or relies on an earlier call, so they can be
 * used in any order. Methods returning void go through the overload of Invoke that accepts a
 * lambda with no result.
 */
using System;
using System.Diagnostics;
using Prime.Client.ServiceProxy.WCF.Base;
using Prime.Common;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.Messaging.Employee;
using Prime.ServiceContracts;
using Prime.Common.TravelCosts;

namespace Prime.Client.ServiceProxy.WCF
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger skip these forwarders when stepping, so a breakpoint
    /// belongs in Invoke or in the service.
    /// </summary>
    [DebuggerStepThrough]
    public class EmployeeServiceProxy : EmployeeBaseServiceProxy, IEmployeeService
    {
        /// <summary>
        /// The three flags of the tuple are returned as the service produced them, and nothing here
        /// names or reorders them. A null branchId, departmentId or employeeId is forwarded as null
        /// rather than replaced with a default.
        /// </summary>
        public Tuple<bool, bool, bool> MustUpdateEmployees(bool active, int? branchId, int? departmentId, int? employeeId)
        {
            return Invoke(service => service.MustUpdateEmployees(active, branchId, departmentId, employeeId));
        }

        /// <summary>
        /// CanInsert, CanUpdate and CanDelete are independent calls: Insert, Update and Delete here
        /// never invoke them first, so a caller wanting the check must make it separately.
        /// </summary>
        public InsertResultType CanInsert(EmployeeData employeeData, EmployeeNumberDetailsData employeeNumberDetailsData)
        {
            return Invoke(service => service.CanInsert(employeeData, employeeNumberDetailsData));
        }

        public EmployeeInsertResponse Insert(EmployeeUpdateRequest updateRequest)
        {
            return Invoke(service => service.Insert(updateRequest));
        }

        public void AutoFinishDays()
        {
            Invoke(service => service.AutoFinishDays());
        }

        public BinarySerializableList<EmployeeHolidaySettingsData> GetEmployeeHolidaySettings(int employeeId)
        {
            return Invoke(service => service.GetEmployeeHolidaySettings(employeeId));
        }

        public BinarySerializableList<EmployeeContractSettingsData> GetEmployeeContractSettings(int employeeId)
        {
            return Invoke(service => service.GetEmployeeContractSettings(employeeId));
        }

        public EmployeeContractSettingsData GetCurrentEmployeeContractSetting(int employeeId, DateTime @from)
        {
            return Invoke(service => service.GetCurrentEmployeeContractSetting(employeeId, @from));
        }

        /// <summary>
        /// The ByList methods take ids as BinarySerializableListBase&lt;int&gt; and send the whole
        /// list in a single Invoke call rather than one call per id. An empty or null list goes to
        /// the service exactly as given.
        /// </summary>
        public BinarySerializableList<EmployeeContractSettingsData> GetAllCurrentEmployeeContractSettingsByList(BinarySerializableListBase<int> employees, DateTime @from)
        {
            return Invoke(service => service.GetAllCurrentEmployeeContractSettingsByList(employees, @from));
        }

        public BinarySerializableList<EmployeeContractSettingsData> GetAllCurrentEmployeeContractSetting(DateTime @from)
        {
            return Invoke(service => service.GetAllCurrentEmployeeContractSetting(@from));
        }

        public BinarySerializableList<EmployeeContractSettingsData> GetAllEmployeeContractSettingsByList(BinarySerializableListBase<int> employees)
        {
            return Invoke(service => service.GetAllEmployeeContractSettingsByList(employees));
        }

        public BinarySerializableList<EmployeeWorkTimeSettingsData> GetEmployeeWorkTimeSettings(int employeeId)
        {
            return Invoke(service => service.GetEmployeeWorkTimeSettings(employeeId));
        }

        public UpdateInformation CanUpdate(EmployeeData updateRequest, EmployeeNumberDetailsData employeeNumberDetails, bool checkLocks)
        {
            return Invoke(service => service.CanUpdate(updateRequest, employeeNumberDetails, checkLocks));
        }

        /// <summary>
        /// The three bool flags removeAssigments, withRecalc and assigmentsActive are forwarded in
        /// this order. Swapping them here would still compile, since all are bool, but it would
        /// change what the service receives.
        /// </summary>
        public EmployeeUpdateResponse Update(EmployeeUpdateRequest updateRequest, bool removeAssigments, bool withRecalc, bool assigmentsActive)
        {
            return Invoke(service => service.Update(updateRequest, removeAssigments, withRecalc, assigmentsActive));
        }

        public ChangeInformation CanDelete(int employeeId)
        {
            return Invoke(service => service.CanDelete(employeeId));
        }

        public bool Delete(int employeeId)
        {
            return Invoke(service => service.Delete(employeeId));
        }

        /// <summary>
        /// The newPassword value is forwarded as the plain string given, with no hashing, trimming
        /// or length check in this method.
        /// </summary>
        public void ChangePassword(int userId, string newPassword)
        {
            Invoke(service => service.ChangePassword(userId, newPassword));
        }

        public BinarySerializableList<EmployeePrivilegeTemplateData> GetPrivilegeTemplates(int userid)
        {
            return Invoke(service => service.GetPrivilegeTemplates(userid));
        }

        public void DeletePrivilegeTemplate(int templateId)
        {
            Invoke(service => service.DeletePrivilegeTemplate(templateId));
        }

        public EmployeeWorkTimesData GetEmployeeWorkTimesByEmployeeId(int id)
        {
            return Invoke(service => service.GetEmployeeWorkTimesByEmployeeId(id));
        }

        public TravelCostDetailsMessage GetTravelCostsDetails(int id)
        {
            return Invoke(service => service.GetTravelCostsDetails(id));
        }

        public bool UpdateTravelCostDetails(TravelCostDetailsMessage travelCostDetailsMessage)
        {
            return Invoke(service => service.UpdateTravelCostDetails(travelCostDetailsMessage));
        }

        public BatchUpdateNumbersResult BatchUpdateEmployeeNumbers(bool overrideExistingEmployees)
        {
            return Invoke(service => service.BatchUpdateEmployeeNumbers(overrideExistingEmployees));
        }

        /// <summary>
        /// The firstName and lastName values are sent as given, without trimming or case change,
        /// together with id.
        /// </summary>
        public bool CheckName(int id, string firstName, string lastName)
        {
            return Invoke(service => service.CheckName(id, firstName, lastName));
        }

        public int InsertPrivilegeTemplate(EmployeePrivilegeTemplateData data)
        {
            return Invoke(service => service.InsertPrivilegeTemplate(data));
        }

        public void UpdatePrivilegeTemplate(EmployeePrivilegeTemplateData data)
        {
            Invoke(service => service.UpdatePrivilegeTemplate(data));
        }

        public BinarySerializableList<EmployeePrivilegeAssignmentData> GetEmployeePrivilegeAssignments(int employeeId)
        {
            return Invoke(service => service.GetEmployeePrivilegeAssignments(employeeId));
        }

        public BinarySerializableList<EmployeeActivityTypeAssignmentData> GetAssignmentsByList(BinarySerializableListBase<int> toLoadEmployees, bool active, bool inactive)
        {
            return Invoke(service => service.GetAssignmentsByList(toLoadEmployees, active, inactive));
        }

        public BinarySerializableList<EmployeeWorkTimeSettingsData> GetAllCurrentEmployeeWorkTimeSettingsByList(BinarySerializableListBase<int> employees, DateTime @from)
        {
            return Invoke(service => service.GetAllCurrentEmployeeWorkTimeSettingsByList(employees, @from));
        }

        /// <summary>
        /// Unlike the DateTime-based list queries, holiday settings here are selected by an int
        /// year, which is forwarded unchanged.
        /// </summary>
        public BinarySerializableList<EmployeeHolidaySettingsData> GetAllCurrentEmployeeHolidaySettingsByList(BinarySerializableListBase<int> employees, int year)
        {
            return Invoke(service => service.GetAllCurrentEmployeeHolidaySettingsByList(employees, year));
        }

        public BinarySerializableList<EmployeeData> GetByList(BinarySerializableListBase<int> employees)
        {
            return Invoke(service => service.GetByList(employees));
        }

        public BinarySerializableList<EmployeePrivilegeAssignmentData> GetPrivilegesByList(BinarySerializableListBase<int> employees)
        {
            return Invoke(service => service.GetPrivilegesByList(employees));
        }

        public BinarySerializableList<WebSettingsData> GetWebSettingsByList(BinarySerializableListBase<int> employees)
        {
            return Invoke(service => service.GetWebSettingsByList(employees));
        }
        /// <summary>
        /// The four price and cost setters share one signature, and each passes the decimal, named
        /// price2 in all of them, to the matching service method. Choosing the wrong setter is not
        /// caught here, since all four accept the same arguments.
        /// </summary>
        public void UpdatePrice1(int employeeId, decimal price2)
        {
            Invoke(service => service.UpdatePrice1(employeeId, price2));
        }

        public void UpdatePrice2(int employeeId, decimal price2)
        {
            Invoke(service => service.UpdatePrice2(employeeId, price2));
        }

        public void UpdateCost1(int employeeId, decimal price2)
        {
            Invoke(service => service.UpdateCost1(employeeId, price2));
        }

        public void UpdateCost2(int employeeId, decimal price2)
        {
            Invoke(service => service.UpdateCost2(employeeId, price2));
        }

        public BinarySerializableList<EmployeeWorkTimeSettingsData> GetByEmployeeListeWorkTimeSettingsByList(BinarySerializableListBase<int> employees)
        {
            return Invoke(service => service.GetByEmployeeListeWorkTimeSettingsByList(employees));
        }

        /// <summary>
        /// This method takes the same id list form as the other ByList queries and returns the
        /// service's holiday settings list unchanged.
        /// </summary>
        public BinarySerializableList<EmployeeHolidaySettingsData> GetEmployeeHolidaySettingsByList(
            BinarySerializableListBase<int> employees)
        {
            return Invoke(service => service.GetEmployeeHolidaySettingsByList(employees));
        }
    }
}
