/*
 * Defines a WCF read contract over PrimaveraProjectMappingData, returning all mappings, a list for
 * a given primeId, or one record for a given primaveraId.
 */
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.Net.Security;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
	public interface IPrimaveraProjectMappingBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraProjectMappingData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraProjectMappingData> GetByPrimeId(int primeId);

		/// <summary>
		/// Both lookups take int keys; this contract uses no Guid.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		PrimaveraProjectMappingData GetByPrimaveraId(int primaveraId);
	}
}
