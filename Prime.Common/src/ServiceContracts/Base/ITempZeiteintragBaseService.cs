/*
 * Declares a WCF read contract for TempZeiteintragData with a full listing, eight single-key list
 * filters and one record by id. Every filter key is an Int32 except activityTypeGuid, which is a
 * Guid.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	/// <summary>
	/// Sessions are allowed rather than required. Each operation declares PrimeServiceFault, so the
	/// service can return that typed fault to callers.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface ITempZeiteintragBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TempZeiteintragData> GetAll();

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TempZeiteintragData> GetByAbteilungId(Int32 abteilungId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TempZeiteintragData> GetByActivityTypeGuid(Guid activityTypeGuid);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TempZeiteintragData> GetByFilialeId(Int32 filialeId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TempZeiteintragData> GetByKundeId(Int32 kundeId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TempZeiteintragData> GetByMitarbeiterId(Int32 mitarbeiterId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TempZeiteintragData> GetByProjektId(Int32 projektId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TempZeiteintragData> GetByTarifId(Int32 tarifId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<TempZeiteintragData> GetByVorgangId(Int32 vorgangId);

		/// <summary>
		/// GetById returns one TempZeiteintragData, while every GetBy filter above returns a
		/// BinarySerializableList, even when only one record matches.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		TempZeiteintragData GetById(Int32 id);
		#endregion
	}
}
