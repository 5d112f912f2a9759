/*
 * Defines department maintenance over WCF beyond IDepartmentBaseService as check and action pairs:
 * CanInsert with Insert, CanUpdate with Update and CanDelete with Delete, plus ApplyResponsible.
 * Nothing in the contract ties a check to its action, so each is a separate call.
 */
using Prime.Common;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.ServiceContracts.Base;
using System.Net.Security;
using System.ServiceModel;

namespace Prime.ServiceContracts
{
	[ServiceContract(ProtectionLevel = ProtectionLevel.None, SessionMode = SessionMode.Allowed, Namespace = "http://timerecording.example")]
	public interface IDepartmentService : IDepartmentBaseService
	{
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
        DepartmentInsertResult Insert(DepartmentData departmentData);

		/// <summary>
		/// Update takes three flags, while CanUpdate takes only checkLocks, so the check never
		/// receives the flags that Update acts on.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
        DepartmentUpdateResult Update(DepartmentData departmentData, bool removeAssigments, bool withRecalc, bool assigmentsActive);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		ChangeInformation CanDelete(int departmentId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		bool Delete(int departmentId);

		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		InsertResultType CanInsert(DepartmentData internalData);
	
		[OperationContract]
		[FaultContract(typeof(PrimeServiceFault))]
		UpdateInformation CanUpdate(DepartmentData departmentData, bool checkLocks);

        /// <summary>
        /// newId is nullable, so null is a valid value to send; type is a free string, not an enum.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        void ApplyResponsible(string type, int departmentId, int? newId);
    }
}
