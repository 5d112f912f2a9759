/*
 * Serves flat list rows instead of data objects: time record assignments from a start date, and
 * the time entries of one project in a basic or an extended form. The extended form also takes a
 * withCosts flag, and all three return plain Lists.
 */
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.ServiceModel;
using Prime.Data.Reference;
using Prime.DataContracts;
using Prime.ListObjects;

namespace Prime.ServiceContracts
{
    [ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timerecording.example")]
    public interface IListService
    {
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<TimeRecordAssignmentListData> GetAlTimeRecordAssignmentFromDate(DateTime dateFrom);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<TimeRecordReferenceData> GetTimeEntryListByProjectId(int projectId);

        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<TimeEntryListExtendedData> GetTimeEntryListExtendedByProjectId(int projectId, bool withCosts);
    }
}
