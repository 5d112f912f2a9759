using System;
using System.ServiceModel;
using Prime.Messaging;
using Prime.Messaging.Binary;
using Prime.DataObjects;
using Prime.DataContracts;

namespace Prime.ServiceContracts
{
    /// <summary>
    /// Definiert die Verfügbaren Schnittstellen
    /// </summary>
    [ServiceContract(ProtectionLevel = System.Net.Security.ProtectionLevel.None,
        SessionMode = SessionMode.Allowed, Namespace = "http://contracts.example")]
    public interface IBudgetService
    {
        /// <summary>
        /// Liefert alle Referenzdaten zurueck.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BudgetReferenceDataMessage GetAllReferenceData();

        /// <summary>
        /// Liefert all benutzten Referenzdaten zurueck.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        UsedBudgetReferenceDataMessage GetAllUsedReferenceData();

        /// <summary>
        /// Liefert alle Budgets zurueck.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BudgetMessage GetAllBudgets();

        /// <summary>
        /// Liefert alle Budgets eines Projektes zurueck.
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BudgetMessage GetAllBudgetsByProjectId(int projectId);

        /// <summary>
        /// Updates reference data
        /// </summary>
        /// <param name="updateMessage"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool BatchUpdateReferenceData(BudgetReferenceDataUpdateMessage updateMessage);

        /// <summary>
        /// Updates Budget data
        /// </summary>
        /// <param name="updateMessage"></param>
        /// <param name="updateTasks">should linked tasks be updatet?</param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        bool BatchUpdateBudget(BudgetUpdateMessage updateMessage, bool updateTasks);

        /// <summary>
        /// Liefert eine Budgetposition anhand der GUID zurueck.
        /// </summary>
        /// <param name="id">Id einer Budgetposition</param>
        /// <returns></returns>        
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BudgetPositionData GetBudgetPositionById(Guid id);

        /// <summary>
        /// Liefert eine Zahlung anhand der GUID zurueck.
        /// </summary>
        /// <param name="id">Id einer Zahlung</param>
        /// <returns></returns>        
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BudgetPaymentData GetBudgetPaymentById(Guid id);

        /// <summary>
        /// Liefert alle Budgetpositionen eines Projektes
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>        
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<BudgetPositionData> GetBudgetPositionsByProjectId(int id);

        /// <summary>
        /// Liefert alle Zahlungen eines Projektes
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>        
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<BudgetPaymentData> GetBudgetPaymentsByProjectId(int id);

        /// <summary>
        /// Liefert alle Budgetpositionen
        /// </summary>
        /// <returns></returns>        
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<BudgetPositionData> GetAllBudgetPositions();

        /// <summary>
        /// Liefert alle Zahlungen
        /// </summary>
        /// <returns></returns>        
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        BinarySerializableList<BudgetPaymentData> GetAllBudgetPayments();
    }
}
