/*
 * Defines a WCF read contract for PrimaveraFinancialPeriodData with a full listing, a filter by
 * change set Guid, and a single lookup by Guid.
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
	/// SessionMode.Allowed lets this contract be hosted on bindings that support sessions and on
	/// bindings that do not.
	/// </summary>
	[ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
	public interface IPrimaveraFinancialPeriodBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraFinancialPeriodData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraFinancialPeriodData> GetByChangeSetGuid(Guid changeSetGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		PrimaveraFinancialPeriodData GetByGuid(Guid guid);
	}
}
