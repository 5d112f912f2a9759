/*
 * Defines a WCF read contract for ProjectTaskColumnTemplateData: all templates, those with one
 * templateGuid, or one record by id.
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
	public interface IProjectTaskColumnTemplateBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectTaskColumnTemplateData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectTaskColumnTemplateData> GetByTemplateGuid(Guid templateGuid);

		/// <summary>
		/// The id here is a Guid, not an int, unlike the GetById lookups in the project and project
		/// task contracts.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ProjectTaskColumnTemplateData GetById(Guid id);
	}
}
