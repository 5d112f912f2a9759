/*
 * Defines a WCF read contract for PrimaveraResourceAssignmentData, adding to the all,
 * by-change-set and by-Guid reads a list narrowed by both a change set Guid and a project id.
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
	public interface IPrimaveraResourceAssignmentBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraResourceAssignmentData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraResourceAssignmentData> GetByChangeSetGuid(Guid changeSetGuid);

		/// <summary>
		/// WCF uses parameter names as the request element names by default, so renaming either
		/// parameter makes existing clients stop matching.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraResourceAssignmentData> GetByChangeSetGuidProjectId(Guid changeSetGuid, int projectId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		PrimaveraResourceAssignmentData GetByGuid(Guid guid);
	}
}
