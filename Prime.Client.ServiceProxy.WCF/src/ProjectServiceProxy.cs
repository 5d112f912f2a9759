/*
 * Gives client code a typed IProjectService that forwards each project operation declared here to
 * the remote service. Each method wraps its arguments in a lambda and hands it to the inherited
 * Invoke, which supplies the service instance. The lambda calls the contract operation of the same
 * name with the arguments in the same order, and whatever that call returns is passed back
 * unchanged. The class declares no fields, so any connection or channel state lives in
 * ProjectBaseServiceProxy. No method checks or changes its inputs, so null lists or unknown ids
 * are handed to the service call as given.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Prime.Common;
using Prime.DataContracts;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Base;

namespace Prime.Client.ServiceProxy.WCF
{
    /// <summary>
    /// Tells the debugger to step over these one-line forwarders instead of stopping inside each of
    /// them.
    /// </summary>
    [DebuggerStepThrough]
    public class ProjectServiceProxy : Base.ProjectBaseServiceProxy, IProjectService
    {
        public bool Delete(int projectId)
        {
            // Returns the bool produced by the service's Delete. For example, Delete(42) runs
            // service.Delete(42) inside Invoke and returns that result as is. The lambda captures
            // projectId, and because the method never reassigns it, the service call sees the
            // caller's value.
            return Invoke(service => service.Delete(projectId));
        }

        public ProjectReportMessageData GetProjectDetailsMessageDataByProjectIds(
            BinarySerializableListBase<int> projects,
            bool loadTask,
            bool loadMinMax,
            bool loadState,
            bool loadFgrAndBookedTime,
            bool loadAssignments,
            bool loadTaskAssignments,
            bool loadCustomers,
            bool loadCostsPrices)
        {
            // The eight bool flags after the id list are passed by position and all have the same
            // type, so they must stay in the contract's order. Swapping loadState and
            // loadAssignments, for example, would still compile but would send each value under
            // the wrong flag.
            return Invoke(service => service.GetProjectDetailsMessageDataByProjectIds(
                projects,
                loadTask,
                loadMinMax,
                loadState,
                loadFgrAndBookedTime,
                loadAssignments,
                loadTaskAssignments,
                loadCustomers,
                loadCostsPrices
                ));
        }

        /// <summary>
        /// The branch id is passed through unchanged, and the ProjectData list the service returns
        /// comes back as is; the department and employee variants below work the same way.
        /// </summary>
        public BinarySerializableList<Prime.DataObjects.ProjectData> GetByBranchIdSettingAutoCalc(int branchId)
        {
            return Invoke(service => service.GetByBranchIdSettingAutoCalc(branchId));
        }

        public BinarySerializableList<Prime.DataObjects.ProjectData> GetByDepartmentIdSettingAutoCalc(int departmentId)
        {
            return Invoke(service => service.GetByDepartmentIdSettingAutoCalc(departmentId));
        }

        /// <summary>
        /// The three objects passed to CanInsert are also arguments to Insert, so a caller can
        /// check a project before inserting it. This proxy does not link the two calls, and nothing
        /// here stops Insert from being called without a prior CanInsert.
        /// </summary>
        public InsertResultType CanInsert(Prime.DataObjects.ProjectData updateRequest, Prime.Messaging.BudgetUpdateMessage budgetUpdateMessage, Prime.DataObjects.ProjectNumberDetailsData projectNumberDetailsData)
        {
            return Invoke(service => service.CanInsert(updateRequest, budgetUpdateMessage, projectNumberDetailsData));
        }

        public ProjectInsertResult Insert(Prime.DataObjects.ProjectData projectData, List<DataObjects.ProjectStatusDatesData> dates, Prime.Messaging.BudgetUpdateMessage budgetUpdateMessage, Prime.DataObjects.ProjectNumberDetailsData projectNumberDetailsData, bool setIsHidden, bool isHidden, bool sendMail)
        {
            // setIsHidden, isHidden and sendMail are three adjacent bools passed by position.
            // Their order must match the contract, because a swap would compile without any
            // warning.
            return Invoke(service => service.Insert(projectData, dates, budgetUpdateMessage, projectNumberDetailsData, setIsHidden, isHidden, sendMail));
        }

        public ProjectUpdateResult Update(Prime.DataObjects.ProjectData updateRequest, List<DataObjects.ProjectStatusDatesData> dates, Prime.Messaging.BudgetUpdateMessage budgetUpdateMessage, Prime.DataObjects.ProjectNumberDetailsData projectNumberDetailsData, bool checkLocks, bool doLock)
        {
            // checkLocks and doLock are forwarded untouched. This proxy never takes or releases a
            // lock itself; it only passes the caller's choice on to the service.
            return Invoke(service => service.Update(updateRequest, dates, budgetUpdateMessage, projectNumberDetailsData, checkLocks, doLock));
        }

        public BinarySerializableListBase<Guid> GetBookedActivityTypesNotInPriceListByProject(int projectId, Guid priceListGuid)
        {
            return Invoke(service => service.GetBookedActivityTypesNotInPriceListByProject(projectId, priceListGuid));
        }

        public UpdateInformation CanUpdate(Prime.DataObjects.ProjectData updateRequest, Prime.Messaging.BudgetUpdateMessage budgetUpdateMessage, Prime.DataObjects.ProjectNumberDetailsData projectNumberDetailsData)
        {
            return Invoke(service => service.CanUpdate(updateRequest, budgetUpdateMessage, projectNumberDetailsData));
        }

        public ChangeInformation UnlockProject(int projectId, int userId)
        {
            // UnlockProject and LockProject both take a project id and a user id and differ only
            // in their result types. This proxy keeps no record of which projects it locked, so
            // pairing each lock with an unlock is left to the caller.
            return Invoke(service => service.UnlockProject(projectId, userId));
        }

        public ProjectLockResult LockProject(int projectid, int userId)
        {
            return Invoke(service => service.LockProject(projectid, userId));
        }

        public ChangeInformation CanDelete(int projectId)
        {
            return Invoke(service => service.CanDelete(projectId));
        }

        public BinarySerializableList<Prime.DataObjects.ProjectData> GetByEmployee(BinarySerializableListBase<int> employeeId)
        {
            return Invoke(service => service.GetByEmployee(employeeId));
        }

        public BinarySerializableList<Prime.DataObjects.ProjectData> GetByEmployeeSettingAutoCalc(int employeeId)
        {
            return Invoke(service => service.GetByEmployeeSettingAutoCalc(employeeId));
        }

        public int UpdateProjectAssignments(ProjectAssignmentsUpdateRequest request)
        {
            return Invoke(service => service.UpdateProjectAssignments(request));
        }

        public BinarySerializableList<Prime.DataObjects.ProjectData> GetLockedProjects()
        {
            return Invoke(service => service.GetLockedProjects());
        }

        public DataContracts.ProjectAssignmentData GetProjectAssignments(BinarySerializableListBase<int> projectIds, int callingEmployee)
        {
            return Invoke(service => service.GetProjectAssignments(projectIds, callingEmployee));
        }

        public void UnlockAssignedBranch(int branchId)
        {
            // The unlock-by-scope methods return nothing: the call is forwarded and no value comes
            // back, so the caller gets no result to inspect.
            Invoke(service => service.UnlockAssignedBranch(branchId));
        }

        public void UnlockAssignedDepartment(int departmentId)
        {
            Invoke(service => service.UnlockAssignedDepartment(departmentId));
        }

        public void UnlockAssigned(int employeeId)
        {
            Invoke(service => service.UnlockAssigned(employeeId));
        }

        public TimeRecordReportMessageData GetTimeRecordReportData(BinarySerializableListBase<int> projects, BinarySerializableListBase<int> employees, bool limitByTime, BinarySerializableListBase<int> activeTypes, BinarySerializableListBase<int> inActiveTypes, bool limitByStates, BinarySerializableListBase<int> states, bool onlyWithPlanned, DateTime dateFrom, DateTime dateTo, bool withArchive, bool withRegular, bool withTemp, bool withDirect, bool withAssignment, BinarySerializableListBase<int> assignmentTypes, bool replaceOriginalRecords, BinarySerializableListBase<int> accountStates, BinarySerializableListBase<int> processStates, bool limitByAccounting)
        {
            // Twenty arguments are forwarded by position with no checks. Several share a type,
            // such as the int lists, the bools and the two dates, so swapping dateFrom and dateTo
            // or two of the with* flags would compile but change what is sent. A dateFrom later
            // than dateTo is passed on as given.
            return Invoke(service => service.GetTimeRecordReportData(projects, employees, limitByTime, activeTypes, inActiveTypes, limitByStates, states, onlyWithPlanned, dateFrom, dateTo, withArchive, withRegular, withTemp, withDirect, withAssignment, assignmentTypes, replaceOriginalRecords, accountStates, processStates, limitByAccounting));
        }
        public BinarySerializableList<Prime.DataObjects.ProjectEmployeeActivityTypeData> GetEmployeeActivityAssigments(int projectId)
        {
            return Invoke(service => service.GetEmployeeActivityAssigments(projectId));
        }

        public Dictionary<int, List<int>> GetAllResponsibleEmployees()
        {
            // Unlike most calls here, this one returns a plain Dictionary of lists rather than a
            // BinarySerializable type. The proxy passes the service's dictionary straight back.
            return Invoke(service => service.GetAllResponsibleEmployees());
        }

        public BinarySerializableListBase<int> GetAssignedProjects(BinarySerializableListBase<int> employees)
        {
            return Invoke(service => service.GetAssignedProjects(employees));
        }

        public ChangeInformation UnLockEmployeeProjects()
        {
            // Takes no arguments, so which projects get unlocked is decided by the service call
            // alone, not by anything this proxy sends.
            return Invoke(service => service.UnLockEmployeeProjects());
        }

        public bool CheckBlueAntNumber(int projectId, string blueAntId)
        {
            // blueAntId is forwarded unchecked; the proxy adds no format check before the service
            // answers.
            return Invoke(service => service.CheckBlueAntNumber(projectId, blueAntId));
        }

        public BatchUpdateNumbersResult BatchUpdateProjectNumbers(bool previewMode)
        {
            // previewMode is forwarded as given. The proxy treats preview runs and real runs
            // alike, so any difference between them comes from the service.
            return Invoke(service => service.BatchUpdateProjectNumbers(previewMode));
        }
    }
}
