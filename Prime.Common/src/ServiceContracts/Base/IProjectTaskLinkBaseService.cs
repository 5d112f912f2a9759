/*
 * Declares a WCF service contract for reading ProjectTaskLinkData: list lookups by project id,
 * predecessor Guid or successor Guid, and a single-record lookup when all three values are known.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	/// <summary>
	/// Sessions are allowed but not required. ProtectionLevel.None asks WCF for no message signing
	/// or encryption on this contract.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface IProjectTaskLinkBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectTaskLinkData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectTaskLinkData> GetByPredecessorGuid(Guid predecessorGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectTaskLinkData> GetByProjectId(Int32 projectId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectTaskLinkData> GetBySuccessorGuid(Guid successorGuid);

		/// <summary>
		/// The full triple yields one ProjectTaskLinkData rather than a list, unlike the one-key
		/// lookups above.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ProjectTaskLinkData GetByProjectIdPredecessorGuidSuccessorGuid(Int32 projectId, Guid predecessorGuid, Guid successorGuid);
		#endregion
	}
}
