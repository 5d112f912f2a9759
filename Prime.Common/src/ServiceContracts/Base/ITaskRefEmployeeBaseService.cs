/*
 * Declares a WCF read contract for TaskRefEmployeeData that lists all links or those for one
 * employee or task, and fetches one link by task Guid and employee id.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface ITaskRefEmployeeBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskRefEmployeeData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskRefEmployeeData> GetByEmployeeId(Int32 employeeId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskRefEmployeeData> GetByTaskGuid(Guid taskGuid);

		/// <summary>
		/// The pair returns a single TaskRefEmployeeData, whereas either key alone in the two calls
		/// above returns a list.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		TaskRefEmployeeData GetByTaskGuidEmployeeId(Guid taskGuid, Int32 employeeId);
		#endregion
	}
}
