/*
 * Declares the WCF contract for travel cost reference data, business trip durations, settings
 * updates and travel export. Like IServerInfoService, it sets no Namespace, SessionMode or
 * ProtectionLevel, so WCF's defaults apply. BatchUpdate and ExportTravels both return a string.
 */
using System;
using System.ServiceModel;
using System.Net.Security;
using System.Security.AccessControl;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts
{
    [ServiceContract]
    public interface ITravelCostsService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        UsedTravelReferenceMessage GetUsedReferenceData();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        TravelReferenceMessage GetReferenceData();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<TravelConstrainData> GetAllBusinessTripDurations();

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        string BatchUpdate(TravelCostSettingsMessage updateData);

        /// <summary>
        /// statusId, branchId, departmentId and employeeId are nullable, so each may be left unset.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        string ExportTravels(DateTime fromDate, DateTime tillDate, bool withReiseStorno, bool withBuchungsStorno, bool withDeletedEmployees, int? statusId, int? branchId, int? departmentId, int? employeeId);
    }
}
