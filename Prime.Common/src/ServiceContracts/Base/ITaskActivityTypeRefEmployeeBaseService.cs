/*
 * Declares a WCF read contract for TaskActivityTypeRefEmployeeData whose lookups narrow step by
 * step. The single keys (activityTypeGuid, employeeId, taskGuid) and the pairs task plus activity
 * type and task plus employee all return lists. Only the full triple of task, employee and
 * activity type returns one record.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface ITaskActivityTypeRefEmployeeBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskActivityTypeRefEmployeeData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskActivityTypeRefEmployeeData> GetByActivityTypeGuid(Guid activityTypeGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskActivityTypeRefEmployeeData> GetByEmployeeId(Int32 employeeId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskActivityTypeRefEmployeeData> GetByTaskGuid(Guid taskGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskActivityTypeRefEmployeeData> GetByTaskGuidActivityTypeGuid(Guid taskGuid, Guid activityTypeGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskActivityTypeRefEmployeeData> GetByTaskGuidEmployeeId(Guid taskGuid, Int32 employeeId);

		/// <summary>
		/// The parameters follow the order in the operation name, not the interface name. The two
		/// Guids sit on either side of employeeId, so swapping taskGuid and activityTypeGuid still
		/// compiles.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		TaskActivityTypeRefEmployeeData GetByTaskGuidEmployeeIdActivityTypeGuid(Guid taskGuid, Int32 employeeId, Guid activityTypeGuid);
		#endregion
	}
}
