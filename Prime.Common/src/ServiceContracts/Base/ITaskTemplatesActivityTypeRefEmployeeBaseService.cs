/*
 * Declares a WCF read contract for TaskTemplatesActivityTypeRefEmployeeData. Each single-key
 * lookup (activity type, employee, template or task) returns a list. Only the four-part key of
 * template, task, employee and activity type returns one record.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface ITaskTemplatesActivityTypeRefEmployeeBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesActivityTypeRefEmployeeData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesActivityTypeRefEmployeeData> GetByActivityTypeGuid(Guid activityTypeGuid);

		/// <summary>
		/// employeeId is the only Int32 key in this contract; the other filters take Guids.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesActivityTypeRefEmployeeData> GetByEmployeeId(Int32 employeeId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesActivityTypeRefEmployeeData> GetByTemplateGuid(Guid templateGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesActivityTypeRefEmployeeData> GetByTaskGuid(Guid taskGuid);

		/// <summary>
		/// Three of the four arguments are Guids, so mixing up templateGuid, taskGuid and
		/// activityTypeGuid still compiles. Follow the order in the operation name.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		TaskTemplatesActivityTypeRefEmployeeData GetByTemplateGuidTaskGuidEmployeeIdActivityTypeGuid(Guid templateGuid, Guid taskGuid, Int32 employeeId, Guid activityTypeGuid);
		#endregion
	}
}
