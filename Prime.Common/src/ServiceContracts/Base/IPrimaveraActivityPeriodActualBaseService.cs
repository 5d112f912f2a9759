/*
 * Defines a WCF contract that reads PrimaveraActivityPeriodActualData records: all of them, those
 * of one change set, or one record by its Guid.
 */
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System;
using System.Net.Security;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
	/// <summary>
	/// ProtectionLevel.None means WCF neither signs nor encrypts these messages at the message
	/// level.
	/// </summary>
	[ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
	public interface IPrimaveraActivityPeriodActualBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraActivityPeriodActualData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraActivityPeriodActualData> GetByChangeSetGuid(Guid changeSetGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		PrimaveraActivityPeriodActualData GetByGuid(Guid guid);
	}
}
