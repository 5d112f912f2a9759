/*
 * Defines a WCF read contract for ProjectEmployeeActivityTypeData, filtering by activity type
 * Guid, employee id, project id, or project and employee together. It also returns one record when
 * project, employee and activity type Guid are all given.
 */
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.Net.Security;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
	public interface IProjectEmployeeActivityTypeBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectEmployeeActivityTypeData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectEmployeeActivityTypeData> GetByActivityTypeGuid(Guid activityTypeGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectEmployeeActivityTypeData> GetByEmployeeId(int employeeId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectEmployeeActivityTypeData> GetByProjectId(int projectId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectEmployeeActivityTypeData> GetByProjectIdEmployeeId(int projectId, int employeeId);

		/// <summary>
		/// This is the only lookup that returns a single record, and it needs all three keys; with
		/// fewer keys the list operations above apply.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ProjectEmployeeActivityTypeData GetByProjectIdEmployeeIdActivityTypeGuid(int projectId, int employeeId, Guid activityTypeGuid);
	}
}
