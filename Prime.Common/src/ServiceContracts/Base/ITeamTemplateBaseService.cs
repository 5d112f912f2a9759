/*
 * Declares a WCF read contract for TeamTemplateData that lists all records or those for one
 * template Guid, and fetches one record by its Guid id.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface ITeamTemplateBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TeamTemplateData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TeamTemplateData> GetByTemplateGuid(Guid templateGuid);

		/// <summary>
		/// This is a single-record lookup; both this id and the templateGuid filter above are
		/// Guids.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		TeamTemplateData GetById(Guid id);
		#endregion
	}
}
