/*
 * Defines a WCF read contract for PrimaveraWorkBreakdownStructureData with all records, those of a
 * change set Guid, those of a change set Guid and project id together, and one record by Guid.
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
	public interface IPrimaveraWorkBreakdownStructureBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraWorkBreakdownStructureData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraWorkBreakdownStructureData> GetByChangeSetGuid(Guid changeSetGuid);

		/// <summary>
		/// Takes the change set Guid and project id in one call; the result is still a list.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraWorkBreakdownStructureData> GetByChangeSetGuidProjectId(Guid changeSetGuid, int projectId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		PrimaveraWorkBreakdownStructureData GetByGuid(Guid guid);
	}
}
