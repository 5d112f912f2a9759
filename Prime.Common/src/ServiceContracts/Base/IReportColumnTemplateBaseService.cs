/*
 * Declares a WCF read contract for ReportColumnTemplateData that returns all records, those under
 * one template Guid, or one record by its Guid id.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface IReportColumnTemplateBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ReportColumnTemplateData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ReportColumnTemplateData> GetByTemplateGuid(Guid templateGuid);

		/// <summary>
		/// The id here is a Guid, not an Int32 as in several neighbouring contracts, so callers
		/// need the record's Guid.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ReportColumnTemplateData GetById(Guid id);
		#endregion
	}
}
