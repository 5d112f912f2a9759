/*
 * Declares a WCF read contract for TaskTemplatesActivityTypeData, with lists filtered by activity
 * type, template or task Guid and a single record for a template, task and activity type triple.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface ITaskTemplatesActivityTypeBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesActivityTypeData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesActivityTypeData> GetByActivityTypeGuid(Guid activityTypeGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesActivityTypeData> GetByTemplateGuid(Guid templateGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesActivityTypeData> GetByTaskGuid(Guid taskGuid);

		/// <summary>
		/// All three parameters are Guids, so argument order is the only guard. Pass templateGuid,
		/// then taskGuid, then activityTypeGuid, as in the operation name.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		TaskTemplatesActivityTypeData GetByTemplateGuidTaskGuidActivityTypeGuid(Guid templateGuid, Guid taskGuid, Guid activityTypeGuid);
		#endregion
	}
}
