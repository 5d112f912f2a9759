/*
 * Defines a WCF read contract for ProjectStatusDatesData, listing by projectId or projectStatusId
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
	public interface IProjectStatusDatesBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectStatusDatesData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectStatusDatesData> GetByProjectId(int projectId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectStatusDatesData> GetByProjectStatusId(int projectStatusId);

		/// <summary>
		/// Both arguments are ints, so swapping projectId and projectStatusId compiles and sends
		/// the wrong keys without any error.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ProjectStatusDatesData GetByProjectIdProjectStatusId(int projectId, int projectStatusId);
	}
}
