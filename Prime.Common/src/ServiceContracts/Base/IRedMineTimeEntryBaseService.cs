/*
 * Declares a WCF read contract for RedMineTimeEntryData, with lists filtered by a Prime activity,
 * customer, employee or project key and a single-record lookup by RedMine id.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface IRedMineTimeEntryBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<RedMineTimeEntryData> GetAll();

		/// <summary>
		/// The activity key is a Guid, while the customer, employee and project keys below are
		/// Int32, so the compiler keeps these filters apart at the call site.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<RedMineTimeEntryData> GetByPrimeActivityId(Guid primeActivityId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<RedMineTimeEntryData> GetByPrimeCustomerId(Int32 primeCustomerId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<RedMineTimeEntryData> GetByPrimeEmployeeId(Int32 primeEmployeeId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<RedMineTimeEntryData> GetByPrimeProjectId(Int32 primeProjectId);

		/// <summary>
		/// This is the only single-record operation in this contract. It has no GetById and is
		/// keyed by redMineId instead.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		RedMineTimeEntryData GetByRedMineId(Int32 redMineId);
		#endregion
	}
}
