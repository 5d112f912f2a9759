namespace Prime.ServiceContracts
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Prime.Common;
    using Prime.DataContracts;
    using Prime.DataObjects;
    using Prime.Messaging;
    using Prime.Messaging.Binary;
    using Prime.ServiceContracts.Base;

    [ServiceContract(Namespace = "http://prime.de")]
    public interface IProjectService : IProjectBaseService
    {
        /// <summary>
        /// Gets the project details message data by project ids.
        /// </summary>
        /// <param name="projects">The project ids.</param>
        /// <param name="loadTask">if set to <c>true</c> [load task].</param>
        /// <param name="loadMinMax">if set to <c>true</c> [load minimum maximum].</param>
        /// <param name="loadState">if set to <c>true</c> [load state].</param>
        /// <param name="loadFgrAndBookedTime">if set to <c>true</c> [load FGR and booked time].</param>
        /// <param name="loadAssignments">if set to <c>true</c> [load assignments]. (Current direct employee assignments and planned times)</param>
        /// <param name="loadTaskAssignments">if set to <c>true</c> [load task assignments]. (current task assignements and planned times</param>
        /// <param name="loadCustomers">if set to <c>true</c> [load customers]. (with mandators)</param>
        /// <param name="loadCostsPrices">if set to <c>true</c> [load costs price].</param>
        /// <returns>ProjectReportMessageData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ProjectReportMessageData GetProjectDetailsMessageDataByProjectIds(BinarySerializableListBase<int> projects, bool loadTask, bool loadMinMax, bool loadState, bool loadFgrAndBookedTime, bool loadAssignments, bool loadTaskAssignments, bool loadCustomers, bool loadCostsPrices);

        /// <summary>
        /// Gets the time record report data.
        /// </summary>
        /// <param name="projects">The projects.</param>
        /// <param name="employees">The employees.</param>
        /// <param name="limitByTime">if set to <c>true</c> [limit by time].</param>
        /// <param name="activeTypes">The active types.</param>
        /// <param name="inActiveTypes">The in active types.</param>
        /// <param name="limitByStates">if set to <c>true</c> [limit by states].</param>
        /// <param name="states">The states.</param>
        /// <param name="onlyWithPlanned">if set to <c>true</c> [only with planned].</param>
        /// <param name="dateFrom">The date from.</param>
        /// <param name="dateTo">The date to.</param>
        /// <param name="withArchive">if set to <c>true</c> [with archive].</param>
        /// <param name="withRegular">if set to <c>true</c> [with regular].</param>
        /// <param name="withTemp">if set to <c>true</c> [with temporary].</param>
        /// <param name="withDirect">if set to <c>true</c> [with direct].</param>
        /// <param name="withAssignment">if set to <c>true</c> [with assignment].</param>
        /// <param name="assignmentTypes">The assignment types.</param>
        /// <param name="replaceOriginalRecords">if set to [true] replaces the original records in Archive instead adding them to report</param>
        /// <param name="accountStates">The accounting states.</param>
        /// <param name="processStates">The processing states.</param>
        /// <param name="limitByAccounting">if set to <c>true</c> [limit by accounting].</param>
        /// <returns>TimeRecordReportMessageData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TimeRecordReportMessageData GetTimeRecordReportData(
            BinarySerializableListBase<int> projects,
            BinarySerializableListBase<int> employees,
            bool limitByTime,
            BinarySerializableListBase<int> activeTypes,
            BinarySerializableListBase<int> inActiveTypes,
            bool limitByStates,
            BinarySerializableListBase<int> states,
            bool onlyWithPlanned,
            DateTime dateFrom,
            DateTime dateTo,
            bool withArchive,
            bool withRegular,
            bool withTemp,
            bool withDirect,
            bool withAssignment,
            BinarySerializableListBase<int> assignmentTypes,
            bool replaceOriginalRecords,
            BinarySerializableListBase<int> accountStates,
            BinarySerializableListBase<int> processStates,
            bool limitByAccounting);

        /// <summary>
        /// Gets the by branch identifier.
        /// </summary>
        /// <param name="branchId">The branch identifier.</param>
        /// <returns>BinarySerializableList&lt;ProjectData&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ProjectData> GetByBranchIdSettingAutoCalc(int branchId);

        /// <summary>
        /// Gets the by department identifier.
        /// </summary>
        /// <param name="departmentId">The department identifier.</param>
        /// <returns>BinarySerializableList&lt;ProjectData&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ProjectData> GetByDepartmentIdSettingAutoCalc(int departmentId);

        /// <summary>
        /// Determines whether this instance [can insert] the specified update request.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <param name="budgetUpdateMessage">The budget update message.</param>
        /// <param name="projectNumberDetailsData">The project number details data.</param>
        /// <returns>InsertResultType.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        InsertResultType CanInsert(ProjectData updateRequest, BudgetUpdateMessage budgetUpdateMessage, ProjectNumberDetailsData projectNumberDetailsData);

        /// <summary>
        /// Inserts the specified project data.
        /// </summary>
        /// <param name="projectData">The project data.</param>
        /// <param name="dates">The dates.</param>
        /// <param name="budgetUpdateMessage">The budget update message.</param>
        /// <param name="projectNumberDetailsData">The project number details data.</param>
        /// <param name="setIsHidden">if set to <c>true</c> [set is hidden].</param>
        /// <param name="isHidden">if set to <c>true</c> [is hidden].</param>
        /// <param name="sendMail">if set to <c>true</c> [send mail].</param>
        /// <returns>ProjectInsertResult.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        [ServiceKnownType(typeof(ProjectLockResult))]
        ProjectInsertResult Insert(ProjectData projectData, List<ProjectStatusDatesData> dates, BudgetUpdateMessage budgetUpdateMessage, ProjectNumberDetailsData projectNumberDetailsData, bool setIsHidden, bool isHidden, bool sendMail);

        /// <summary>
        /// Determines whether this instance [can update] the specified update request.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <param name="budgetUpdateMessage">The budget update message.</param>
        /// <param name="projectNumberDetailsData">The project number details data.</param>
        /// <returns>UpdateInformation.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        [ServiceKnownType(typeof(ProjectLockResult))]
        UpdateInformation CanUpdate(ProjectData updateRequest, BudgetUpdateMessage budgetUpdateMessage, ProjectNumberDetailsData projectNumberDetailsData);

        /// <summary>
        /// Updates the specified update request.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <param name="dates">The dates.</param>
        /// <param name="budgetUpdateMessage">The budget update message.</param>
        /// <param name="projectNumberDetailsData">The project number details data.</param>
        /// <param name="checkLocks">if set to <c>true</c> [check locks].</param>
        /// <param name="doLock">if set to <c>true</c> [do lock].</param>
        /// <returns>ProjectUpdateResult.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        [ServiceKnownType(typeof(ProjectLockResult))]
        ProjectUpdateResult Update(ProjectData updateRequest, List<ProjectStatusDatesData> dates, BudgetUpdateMessage budgetUpdateMessage, ProjectNumberDetailsData projectNumberDetailsData, bool checkLocks, bool doLock);

        /// <summary>
        /// Deletes the specified project identifier.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        [ServiceKnownType(typeof(ProjectLockResult))]
        bool Delete(int projectId);

        /// <summary>
        /// Determines whether this instance [can delete] the specified project identifier.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns>ChangeInformation.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation CanDelete(int projectId);

        /// <summary>
        /// Gets the employee activity assigments.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <returns>BinarySerializableList&lt;ProjectEmployeeActivityTypeData&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ProjectEmployeeActivityTypeData> GetEmployeeActivityAssigments(int projectId);

        /// <summary>
        /// Gets the project assignments.
        /// </summary>
        /// <param name="projectIds">The project ids.</param>
        /// <param name="callingEmployee">The calling employee.</param>
        /// <returns>ProjectAssignmentData.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ProjectAssignmentData GetProjectAssignments(BinarySerializableListBase<int> projectIds, int callingEmployee);

        /// <summary>
        /// Gets the by employee.
        /// </summary>
        /// <param name="employeeId">The employee ids.</param>
        /// <returns>Prime.Messaging.Binary.BinarySerializableList&lt;Prime.DataObjects.ProjectData&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ProjectData> GetByEmployee(BinarySerializableListBase<int> employeeId);

        /// <summary>
        /// Gets the by employee setting auto calc.
        /// </summary>
        /// <param name="employeeId">The employee identifier.</param>
        /// <returns>BinarySerializableList&lt;ProjectData&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ProjectData> GetByEmployeeSettingAutoCalc(int employeeId);

        /// <summary>
        /// Updates the project assignments.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>System.Int32.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        int UpdateProjectAssignments(ProjectAssignmentsUpdateRequest request);

        /// <summary>
        /// Gets the locked projects.
        /// </summary>
        /// <returns>Prime.Messaging.Binary.BinarySerializableList&lt;Prime.DataObjects.ProjectData&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<ProjectData> GetLockedProjects();

        /// <summary>
        /// Unlocks the assigned branch.
        /// </summary>
        /// <param name="branchId">The branch identifier.</param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UnlockAssignedBranch(int branchId);

        /// <summary>
        /// Unlocks the assigned department.
        /// </summary>
        /// <param name="departmentId">The department identifier.</param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UnlockAssignedDepartment(int departmentId);

        /// <summary>
        /// Unlocks the assigned.
        /// </summary>
        /// <param name="employeeId">The employee identifier.</param>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UnlockAssigned(int employeeId);

        /// <summary>
        /// Locks the project.
        /// </summary>
        /// <param name="projectid">The project identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <returns>ProjectLockResult.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ProjectLockResult LockProject(int projectid, int userId);

        /// <summary>
        /// Unlocks the project.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <returns>ChangeInformation.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation UnlockProject(int projectId, int userId);

        /// <summary>
        /// Gets the booked activity types not in price list by project.
        /// </summary>
        /// <param name="projectId">The project identifier.</param>
        /// <param name="newPriceList">The new price list.</param>
        /// <returns>BinarySerializableListBase&lt;Guid&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableListBase<Guid> GetBookedActivityTypesNotInPriceListByProject(int projectId, Guid newPriceList);

        /// <summary>
        /// Gets all responsible employees.
        /// </summary>
        /// <returns>Dictionary&lt;System.Int32, List&lt;System.Int32&gt;&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        Dictionary<int, List<int>> GetAllResponsibleEmployees();

        /// <summary>
        /// Batch updates the project numbers.
        /// </summary>
        /// <param name="b">b.</param>
        /// <returns>BatchUpdateNumbersResult.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BatchUpdateNumbersResult BatchUpdateProjectNumbers(bool b);

        /// <summary>
        /// Gets the assigned projects.
        /// </summary>
        /// <param name="employees">The employees.</param>
        /// <returns>BinarySerializableListBase&lt;System.Int32&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableListBase<int> GetAssignedProjects(BinarySerializableListBase<int> employees);

        /// <summary>
        /// Unlocks the employee projects.
        /// </summary>
        /// <returns>ChangeInformation.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation UnLockEmployeeProjects();

        /// <summary>
        /// check if blueAnt project is blocked or not. return **FALSE** if blocked
        /// </summary>
        /// <param name="blueAntId">blueAntId</param>
        /// <param name="projectId">projectId</param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool CheckBlueAntNumber(int projectId, string blueAntId);
    }
}
