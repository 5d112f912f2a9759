/*
 * Declares a WCF read contract for ProjektPhaseData that returns every record as a
 * BinarySerializableList, or one record by its Int32 id.
 */
using System;
using System.ServiceModel;
using Prime.DataContracts;
using Prime.Messaging.Binary;
using Prime.DataObjects;

namespace Prime.ServiceContracts.Base
{
	[ServiceContract(SessionMode = SessionMode.Allowed, ProtectionLevel = System.Net.Security.ProtectionLevel.None, Namespace = "http://contracts.example")]
	public interface IProjektPhaseBaseService
	{
		#region OperationContracts
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		BinarySerializableList<ProjektPhaseData> GetAll();

		/// <summary>
		/// A PrimeServiceFault declared here reaches a WCF client as a
		/// FaultException&lt;PrimeServiceFault&gt;.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ProjektPhaseData GetById(Int32 id);
		#endregion
	}
}
