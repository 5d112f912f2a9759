/*
 * Declares a WCF read contract for TaskRefActivityTypeData that returns all links, the links for
 * one activity type or one task, or a single link for a task and activity type pair.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface ITaskRefActivityTypeBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskRefActivityTypeData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskRefActivityTypeData> GetByActivityTypeGuid(Guid activityTypeGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskRefActivityTypeData> GetByTaskGuid(Guid taskGuid);

		/// <summary>
		/// Both arguments are Guids, so the compiler cannot catch them swapped; taskGuid must come
		/// first.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		TaskRefActivityTypeData GetByTaskGuidActivityTypeGuid(Guid taskGuid, Guid activityTypeGuid);
		#endregion
	}
}
