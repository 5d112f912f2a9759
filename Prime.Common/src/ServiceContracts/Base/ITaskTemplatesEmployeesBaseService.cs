/*
 * Declares a WCF read contract for TaskTemplatesEmployeesData, with lists by employee id, template
 * Guid or task Guid, and one record for a template, task and employee combination.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface ITaskTemplatesEmployeesBaseService
	{
		#region OperationContracts
		/// <summary>
		/// Takes no filter and returns every record in one BinarySerializableList.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesEmployeesData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesEmployeesData> GetByEmployeeId(Int32 employeeId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesEmployeesData> GetByTemplateGuid(Guid templateGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TaskTemplatesEmployeesData> GetByTaskGuid(Guid taskGuid);

		/// <summary>
		/// The arguments follow the name: templateGuid, taskGuid, employeeId. The two Guids share a
		/// type, so swapping them still compiles.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		TaskTemplatesEmployeesData GetByTemplateGuidTaskGuidEmployeeId(Guid templateGuid, Guid taskGuid, Int32 employeeId);
		#endregion
	}
}
