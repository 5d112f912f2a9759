/*
 * Defines a WCF read contract over PrimaveraResourceAssignmentMappingData with lookups keyed on a
 * Prime employee id, a project task Guid, a project id and a resource assignment id, alone or
 * combined. Only the lookup by ressourceAssignmentId returns a single record; the others return
 * lists.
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
	public interface IPrimaveraResourceAssignmentMappingBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraResourceAssignmentMappingData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraResourceAssignmentMappingData> GetByPrimeEmployeeId(int primeEmployeeId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraResourceAssignmentMappingData> GetByPrimePojectTaskGuid(Guid primePojectTaskGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraResourceAssignmentMappingData> GetByPrimePojectTaskGuidPrimeEmployeeId(Guid primePojectTaskGuid, int primeEmployeeId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		PrimaveraResourceAssignmentMappingData GetByRessourceAssignmentId(int ressourceAssignmentId);

		/// <summary>
		/// Even with three keys supplied the result is a list, so callers cannot assume one match
		/// per employee, project and task.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraResourceAssignmentMappingData> GetByPrimeEmployeeIdPrimeProjectIdPrimePojectTaskGuid(int primeEmployeeId, int primeProjectId, Guid primePojectTaskGuid);
	}
}
