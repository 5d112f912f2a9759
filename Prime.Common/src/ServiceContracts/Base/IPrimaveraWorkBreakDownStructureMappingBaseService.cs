/*
 * Defines a WCF read contract over PrimaveraWorkBreakDownStructureMappingData, listing all
 * mappings or those of a Prime project task Guid or a Prime project id, and fetching one mapping
 * by primaveraWbsId.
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
	public interface IPrimaveraWorkBreakDownStructureMappingBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraWorkBreakDownStructureMappingData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraWorkBreakDownStructureMappingData> GetByPrimeProjectTaskGuid(Guid primeProjectTaskGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraWorkBreakDownStructureMappingData> GetByPrimeProjectId(int primeProjectId);

		/// <summary>
		/// Only this lookup returns a single record; the other two filters return lists.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		PrimaveraWorkBreakDownStructureMappingData GetByPrimaveraWbsId(int primaveraWbsId);
	}
}
