/*
 * Declares a WCF read contract for ReportColumnTemplateViewData, offering a full listing, lists
 * filtered by reportColumnTemplateGuid or templateGuid, and one record by Guid id.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface IReportColumnTemplateViewBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ReportColumnTemplateViewData> GetAll();

		/// <summary>
		/// This call and GetByTemplateGuid both take a single Guid, so mixing up the two calls
		/// still compiles. The operation name is the only thing that tells them apart.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ReportColumnTemplateViewData> GetByReportColumnTemplateGuid(Guid reportColumnTemplateGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ReportColumnTemplateViewData> GetByTemplateGuid(Guid templateGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ReportColumnTemplateViewData GetById(Guid id);
		#endregion
	}
}
