/*
 * Defines a WCF read contract for ProjectTaskData with list filters on price list Guid, project
 * id, parent Guid and lastFgrgCreatorId, and single lookups by int id or by Guid. Composite
 * lookups combine a Guid with an active value and an isHidden flag.
 */
using System;
using System.Net.Security;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
	public interface IProjectTaskBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectTaskData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectTaskData> GetByPriceListGuid(Guid priceListGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectTaskData> GetByProjectId(int projectId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectTaskData> GetByParentGuid(Guid parentGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectTaskData> GetByLastFgrgCreatorId(int lastFgrgCreatorId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ProjectTaskData GetById(int id);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ProjectTaskData GetByGuid(Guid guid);

		/// <summary>
		/// Returns one task and requires all five values; active is a short, not a bool, while
		/// isHidden is a Boolean.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ProjectTaskData GetByGuidProjectIdActiveChildCountIsHidden(Guid guid, int projectId, short active, int childCount, Boolean isHidden);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectTaskData> GetByGuidActiveIsHidden(Guid guid, short active, Boolean isHidden);

		/// <summary>
		/// Takes two Guids, parentGuid and guid, separated by other parameters; since both have the
		/// same type, mixing them up compiles silently.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectTaskData> GetByProjectIdParentGuidIsHiddenActiveGuid(int projectId, Guid parentGuid, Boolean isHidden, short active, Guid guid);
	}
}
