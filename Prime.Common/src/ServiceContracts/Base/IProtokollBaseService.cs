/*
 * Declares a WCF read contract for ProtokollData: a full listing, lists filtered by mitarbeiterId,
 * protokollAppId or protokollTypId, and one record by id.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface IProtokollBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProtokollData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProtokollData> GetByMitarbeiterId(Int32 mitarbeiterId);

		/// <summary>
		/// The key travels as a Byte, so only values 0 to 255 can be sent. An Int32 of 300 cast
		/// without checking wraps to 44 and would query a different key.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProtokollData> GetByProtokollAppId(Byte protokollAppId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProtokollData> GetByProtokollTypId(Byte protokollTypId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ProtokollData GetById(Int32 id);
		#endregion
	}
}
