/*
 * Declares a WCF read contract for RedMineSynchronizationData that lists all records or those
 * matching a createdBy value, and fetches one record by id.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface IRedMineSynchronizationBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<RedMineSynchronizationData> GetAll();

		/// <summary>
		/// createdBy is an Int32 key, and the list return type allows several records for one
		/// value.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<RedMineSynchronizationData> GetByCreatedBy(Int32 createdBy);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		RedMineSynchronizationData GetById(Int32 id);
		#endregion
	}
}
