/*
 * Defines a WCF read contract for PrimaveraResourceAssignmentPeriodActualData with a full listing,
 * a filter by change set Guid, and a single lookup by Guid.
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
	public interface IPrimaveraResourceAssignmentPeriodActualBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraResourceAssignmentPeriodActualData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraResourceAssignmentPeriodActualData> GetByChangeSetGuid(Guid changeSetGuid);

		/// <summary>
		/// Each method name becomes the WCF operation name, so names must stay unique in this
		/// contract and renaming one breaks clients bound to it.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		PrimaveraResourceAssignmentPeriodActualData GetByGuid(Guid guid);
	}
}
