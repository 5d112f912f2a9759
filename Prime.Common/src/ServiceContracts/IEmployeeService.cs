/*
 * Defines the employee WCF contract on top of IEmployeeBaseService. Its lifecycle calls come as
 * check and action pairs: CanInsert with Insert, CanUpdate with Update and CanDelete with Delete.
 * Settings are read either per employee or in bulk through BinarySerializableListBase<int> id
 * lists, which lets a client load many employees in one round trip instead of one call each.
 * Further groups cover privilege templates, travel costs, single-value rate updates, and batch
 * jobs such as AutoFinishDays and employee number updates.
 */
using Prime.Common.TravelCosts;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.Messaging.Employee;
using Prime.ServiceContracts.Base;
using System;
using System.Net.Security;
using System.ServiceModel;
using Prime.Common;

namespace Prime.ServiceContracts
{
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timerecording.example")]
    public interface IEmployeeService : IEmployeeBaseService
    {
        /// <summary>
        /// Takes no arguments, so which days and employees get finished is decided entirely by the
        /// service.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void AutoFinishDays();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<EmployeeHolidaySettingsData> GetEmployeeHolidaySettings(int employeeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation CanDelete(int employeeId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool Delete(int employeeId);

        /// <summary>
        /// The three booleans are positional and unnamed in the contract, so caller and service
        /// must agree on what each position means; the nullable ids may be sent as null.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        Tuple<bool, bool, bool> MustUpdateEmployees(bool active, int? branchId, int? departmentId, int? employeeId);
        
        /// <summary>
        /// The check takes EmployeeData plus number details, while Insert takes an
        /// EmployeeUpdateRequest, so check and insert receive different message shapes.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        InsertResultType CanInsert(EmployeeData employeeData, EmployeeNumberDetailsData employeeNumberDetails);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        EmployeeInsertResponse Insert(EmployeeUpdateRequest updateRequest);

        /// <summary>
        /// checkLocks exists only on the check. Update instead takes removeAssigments, withRecalc
        /// and assigmentsActive, the same flags as IDepartmentService.Update.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        UpdateInformation CanUpdate(EmployeeData updateRequest, EmployeeNumberDetailsData employeeNumberDetails, bool checkLocks);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        EmployeeUpdateResponse Update(EmployeeUpdateRequest updateRequest, bool removeAssigments, bool withRecalc, bool assigmentsActive);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<EmployeePrivilegeTemplateData> GetPrivilegeTemplates(int userid);

        /// <summary>
        /// These three ByList reads take the same kind of id list and return employee records,
        /// privilege assignments and web settings. A client can therefore load all three for a set
        /// of employees in three calls rather than three per employee.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<EmployeeData> GetByList(BinarySerializableListBase<int> employees);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<EmployeePrivilegeAssignmentData> GetPrivilegesByList(BinarySerializableListBase<int> employees);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<WebSettingsData> GetWebSettingsByList(BinarySerializableListBase<int> employees);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdatePrivilegeTemplate(EmployeePrivilegeTemplateData templateData);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        int InsertPrivilegeTemplate(EmployeePrivilegeTemplateData data);
        
        /// <summary>
        /// The new password is sent as a plain string argument, and because the contract sets
        /// ProtectionLevel.None, any protection on the wire comes from the binding.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void ChangePassword(int userId, string newPassword);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void DeletePrivilegeTemplate(int templateId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        EmployeeWorkTimesData GetEmployeeWorkTimesByEmployeeId(int id);

        /// <summary>
        /// Travel cost details are read and written as one TravelCostDetailsMessage, and the update
        /// returns a bool in addition to being able to fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TravelCostDetailsMessage GetTravelCostsDetails(int id);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool UpdateTravelCostDetails(TravelCostDetailsMessage travelCostDetailsMessage);

        /// <summary>
        /// overrideExistingEmployees is the only input, so the set of employees covered is decided
        /// by the service.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BatchUpdateNumbersResult BatchUpdateEmployeeNumbers(bool overrideExistingEmployees);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool CheckName(int id, string firstName, string lastName);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<EmployeePrivilegeAssignmentData> GetEmployeePrivilegeAssignments(int employeeId);

        /// <summary>
        /// active and inactive are separate flags, so a caller may ask for either set, both, or
        /// neither.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<EmployeeActivityTypeAssignmentData> GetAssignmentsByList(BinarySerializableListBase<int> toLoadEmployees, bool active, bool inactive);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]   
        BinarySerializableList<EmployeeWorkTimeSettingsData> GetEmployeeWorkTimeSettings(int id);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<EmployeeContractSettingsData> GetEmployeeContractSettings(int id);

        /// <summary>
        /// The singular call returns one record for one employee at a date. The GetAllCurrent
        /// ByList variants return a list for many employees, filtered by a date, except holiday
        /// settings, which are filtered by a year.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        EmployeeContractSettingsData GetCurrentEmployeeContractSetting(int employeeId, DateTime from);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<EmployeeContractSettingsData> GetAllCurrentEmployeeContractSettingsByList(BinarySerializableListBase<int> employees, DateTime from);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]   
        BinarySerializableList<EmployeeWorkTimeSettingsData> GetAllCurrentEmployeeWorkTimeSettingsByList(BinarySerializableListBase<int> employees, DateTime from);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<EmployeeHolidaySettingsData> GetAllCurrentEmployeeHolidaySettingsByList(BinarySerializableListBase<int> employees, int year);

        /// <summary>
        /// This takes no employee filter, only the date.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<EmployeeContractSettingsData> GetAllCurrentEmployeeContractSetting(DateTime from);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<EmployeeContractSettingsData> GetAllEmployeeContractSettingsByList(BinarySerializableListBase<int> employees);

        /// <summary>
        /// These are four single-value setters, each writing one decimal for one employee in its
        /// own request-reply call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdatePrice1(int employeeId, decimal price2);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdatePrice2(int employeeId, decimal price2);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdateCost1(int employeeId, decimal price2);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void UpdateCost2(int employeeId, decimal price2);

        /// <summary>
        /// These list variants of the work time and holiday settings reads take only ids, with no
        /// date or year, unlike the GetAllCurrent operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<EmployeeWorkTimeSettingsData> GetByEmployeeListeWorkTimeSettingsByList(BinarySerializableListBase<int> employees);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<EmployeeHolidaySettingsData> GetEmployeeHolidaySettingsByList(BinarySerializableListBase<int> employees);
    }
}
