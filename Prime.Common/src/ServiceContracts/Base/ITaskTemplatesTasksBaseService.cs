/*
 * Declares a WCF read contract for TaskTemplatesTasksData that lists all records, or those under
 * one template Guid or one parent Guid, and fetches one record by its own Guid.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface ITaskTemplatesTasksBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesTasksData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesTasksData> GetByTemplateGuid(Guid templateGuid);

		/// <summary>
		/// Returns a list for a parentGuid, while GetByGuid below returns a single record for a
		/// guid.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesTasksData> GetByParentGuid(Guid parentGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		TaskTemplatesTasksData GetByGuid(Guid guid);
		#endregion
	}
}
