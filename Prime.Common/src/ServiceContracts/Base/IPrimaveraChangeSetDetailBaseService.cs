/*
 * Defines a WCF read contract for PrimaveraChangeSetDetailData, listing all details or those of
 * one change set, and fetching one detail by its int id.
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
	public interface IPrimaveraChangeSetDetailBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraChangeSetDetailData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraChangeSetDetailData> GetByChangeSetGuid(Guid changeSetGuid);

		/// <summary>
		/// The single-record lookup takes an int id, while the list filter above takes the change
		/// set's Guid.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		PrimaveraChangeSetDetailData GetById(int id);
	}
}
