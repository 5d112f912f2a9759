/*
 * Declares a WCF read contract for RedMineSynchronizationPositionData that lists all positions or
 * those tied to one synchronizationId, and fetches a single position by id.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface IRedMineSynchronizationPositionBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<RedMineSynchronizationPositionData> GetAll();

		/// <summary>
		/// Filters by the Int32 synchronizationId and returns a list, whereas GetById below yields
		/// one position.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<RedMineSynchronizationPositionData> GetBySynchronizationId(Int32 synchronizationId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		RedMineSynchronizationPositionData GetById(Int32 id);
		#endregion
	}
}
