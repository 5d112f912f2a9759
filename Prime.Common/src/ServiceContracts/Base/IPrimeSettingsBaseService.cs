/*
 * Defines a WCF read contract for PrimeSettingsData: every settings record as a list, or a single
 * record chosen by the int major, with failures sent as a PrimeServiceFault.
 */
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.Net.Security;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
	public interface IPrimeSettingsBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<PrimeSettingsData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		PrimeSettingsData GetByMajor(int major);
	}
}
