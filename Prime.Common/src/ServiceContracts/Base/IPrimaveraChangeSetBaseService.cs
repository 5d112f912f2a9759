/*
 * Defines a WCF read contract for PrimaveraChangeSetData, returning every change set, those tied
 * to one user id, or one change set by Guid.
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
	public interface IPrimaveraChangeSetBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraChangeSetData> GetAll();

		/// <summary>
		/// Filters by an int user id, while the single-record lookup below keys on a Guid.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraChangeSetData> GetByUserId(int userId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		PrimaveraChangeSetData GetByGuid(Guid guid);
	}
}
