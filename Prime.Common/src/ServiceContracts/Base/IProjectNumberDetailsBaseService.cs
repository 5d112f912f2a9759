/*
 * Defines a WCF contract with one operation that returns all ProjectNumberDetailsData records as
 * an unfiltered list, reporting failure as a PrimeServiceFault.
 */
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.Net.Security;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
	public interface IProjectNumberDetailsBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectNumberDetailsData> GetAll();
	}
}
