/*
 * Defines a WCF read contract for PrimaveraProjectData: all projects, those of one change set
 * Guid, or one project by Guid.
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
	public interface IPrimaveraProjectBaseService
	{
		/// <summary>
		/// Each operation here declares PrimeServiceFault, so a client can catch a failure as a
		/// FaultException of that type instead of a generic fault.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraProjectData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimaveraProjectData> GetByChangeSetGuid(Guid changeSetGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		PrimaveraProjectData GetByGuid(Guid guid);
	}
}
