/*
 * Defines a WCF read contract for ProjectTaskColumnTemplateDetailsData, listing all details or
 * those of one templateGuid and fetching one detail by id.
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
	public interface IProjectTaskColumnTemplateDetailsBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectTaskColumnTemplateDetailsData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectTaskColumnTemplateDetailsData> GetByTemplateGuid(Guid templateGuid);

		/// <summary>
		/// id is a Guid; both lookups in this contract take Guids, so passing the template Guid
		/// here instead of the detail id still compiles.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ProjectTaskColumnTemplateDetailsData GetById(Guid id);
	}
}
