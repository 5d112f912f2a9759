using System.ServiceModel;

using Prime.Messaging;
using Prime.DataObjects;
using Prime.DataContracts;

namespace Prime.ServiceContracts
{
    /// <summary>
    /// Definiert die Verfügbaren Schnittstellen
    /// </summary>
    [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None,
        SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface IBranchService : Base.IBranchBaseService
    {

        /// <summary>
        /// Erstellt eine Filiale
        /// </summary>
        /// <param name="branchData">Filialendaten</param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BranchInsertResponse Insert(BranchData branchData);

        /// <summary>
        /// Updated eine Filiale
        /// </summary>
        /// <param name="branchData">Filialendaten</param>
        /// <param name="removeAssigments">ist true wenn role Einträge gelöscht wurden für die Kalkulationen</param>
        /// <param name="withRecalc">ist true wenn Zeiteinträge zu kalkulieren sind</param>
        /// <param name="assigmentsActive">ist true wenn Assignments angelegt wurden und relevant sind für die Kalkulationen</param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BranchUpdateResponse Update(BranchData branchData, bool removeAssigments,
            bool withRecalc, bool assigmentsActive);


        /// <summary>
        /// Prüft ob eine Filiale updatebar ist
        /// </summary>
        /// <param name="branch">Filiale für die rechte Prüfung</param>
        /// <param name="checkLocks">Wenn true werden auch locks geprüft</param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        UpdateInformation CanUpdate(BranchData branch, bool checkLocks);

        /// <summary>
        /// Deletes a branch with given id
        /// </summary>
        /// <param name="id">ID of the branch</param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool Delete(int id);

        /// <summary>
        /// Returns ChangeInformation if deleteable.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        ChangeInformation CanDelete(int id);

        /// <summary>
        /// Returns ChangeInformation if insertable.
        /// </summary>
        /// <param name="branchData"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        Common.InsertResultType CanInsert(BranchData branchData);
    }
}
