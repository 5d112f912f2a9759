/*
 * Defines a WCF read contract for ProjectData with a full listing, list filters on customer,
 * category, price list Guid, mode, type, status, changedBy, createdBy and lockId, and two
 * single-project lookups. Each list filter takes exactly one key, and only GetById and
 * GetByIdIsActiveBookingActive return one project.
 */
using System;
using System.Net.Security;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging.Binary;

namespace Prime.ServiceContracts.Base
{
	/// <summary>
	/// ProtectionLevel.None applies to every operation here, as none of them sets its own level.
	/// </summary>
	[ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://services.example")]
	public interface IProjectBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectData> GetByCustomerId(int customerId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectData> GetByCategoryId(int categoryId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectData> GetByPriceListGuid(Guid priceListGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectData> GetByModeId(int modeId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectData> GetByTypeId(int typeId);

		/// <summary>
		/// status is passed as a raw int.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectData> GetByStatus(int status);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectData> GetByChangedBy(int changedBy);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectData> GetByCreatedBy(int createdBy);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjectData> GetByLockId(int lockId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ProjectData GetById(int id);

		/// <summary>
		/// Takes two bool flags next to the id; renaming any of these parameters changes the
		/// request message and breaks existing clients.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ProjectData GetByIdIsActiveBookingActive(int id, bool isActive, bool bookingActive);
	}
}
