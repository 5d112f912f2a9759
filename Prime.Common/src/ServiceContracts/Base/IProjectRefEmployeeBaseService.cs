/*
 * Defines a WCF read contract for ProjectRefEmployeeData, listing by mitarbeiterId or projektId
 * and returning one record when both are given.
 */
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;
using System.Net.Security;
using System.ServiceModel;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
	public interface IProjectRefEmployeeBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectRefEmployeeData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectRefEmployeeData> GetByMitarbeiterId(int mitarbeiterId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectRefEmployeeData> GetByProjektId(int projektId);

		/// <summary>
		/// Parameter order is projektId then mitarbeiterId, the reverse of the order in which the
		/// single filters are declared; both are ints, so swapping them compiles without any type
		/// check.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ProjectRefEmployeeData GetByProjektIdMitarbeiterId(int projektId, int mitarbeiterId);
	}
}
