/*
 * Declares a WCF read contract for ProjektZeitpunkteData with a full listing and two single-record
 * lookups, one by display order and one by id.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface IProjektZeitpunkteBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjektZeitpunkteData> GetAll();

		/// <summary>
		/// Returns one record, not a list, so each displayOrder value maps to a single entry in
		/// this contract.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ProjektZeitpunkteData GetByDisplayOrder(Int32 displayOrder);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ProjektZeitpunkteData GetById(Int32 id);
		#endregion
	}
}
