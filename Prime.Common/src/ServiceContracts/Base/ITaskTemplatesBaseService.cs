/*
 * Declares a WCF read contract for TaskTemplatesData that lists all templates or those for one
 * employeeId, and fetches one template by its Guid.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface ITaskTemplatesBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesData> GetByEmployeeId(Int32 employeeId);

		/// <summary>
		/// This lookup is keyed by a Guid named guid rather than an id, unlike GetById in several
		/// other contracts here.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		TaskTemplatesData GetByGuid(Guid guid);
		#endregion
	}
}
