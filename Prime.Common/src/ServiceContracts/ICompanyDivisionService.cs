/*
 * Extends ICompanyDivisionBaseService with two WCF operations: listing the Guids of divisions in
 * use, and applying a batch of division changes in one request.
 */
using System;
using System.Net.Security;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.ServiceContracts.Base;

namespace Prime.ServiceContracts
{
	[ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timerecording.example")]
	public interface ICompanyDivisionService : ICompanyDivisionBaseService
	{
		/// <summary>
		/// Returns bare identifiers typed as Guid rather than division records, unlike the int ids
		/// most other contracts here take.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableListBase<Guid> GetAllUsed();
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BatchUpdateResult<CompanyDivisionData> BatchUpdate(BatchUpdateRequestBinarySerializable<CompanyDivisionData> data);
	}
}
