/*
 * Declares a WCF read contract for TeamAssignmentData that lists all assignments or those for one
 * employee or template, and fetches one assignment by template and employee together.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface ITeamAssignmentBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TeamAssignmentData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TeamAssignmentData> GetByEmployeeId(Int32 employeeId);

		/// <summary>
		/// templateId is typed as Guid, so an Int32 value will not compile here; the same holds for
		/// the pair lookup below.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TeamAssignmentData> GetByTemplateId(Guid templateId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		TeamAssignmentData GetByTemplateIdEmployeeId(Guid templateId, Int32 employeeId);
		#endregion
	}
}
