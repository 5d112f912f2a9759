namespace Prime.ServiceContracts
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Prime.DataContracts;
    using Prime.ListObjects;

    /// <summary>
    /// Service to handle all resource report requests
    /// </summary>
    [ServiceContract(Namespace = "http://prime.de")]
    public interface IReportService
    {
        /// <summary>
        /// Gets the specified start date.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="where">The where.</param>
        /// <returns>List&lt;RessourceReportData&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<RessourceReportData> Get(DateTime startDate, DateTime endDate, string where);

        /// <summary>
        /// Gets the assignments.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="where">The where.</param>
        /// <returns>List&lt;RessourceReportAssignmentData&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<RessourceReportAssignmentData> GetAssignments(DateTime startDate, DateTime endDate, string where);

        /// <summary>
        /// Gets the maximum date of Project Task or Assignment.
        /// </summary>
        /// <param name="projectIdList">Comma separated list of ProjectIds</param>
        /// <returns>List&lt;DateTime?&gt;.</returns>
        [OperationContract]
        [FaultContract(typeof(PrimeServiceFault))]
        List<DateTime?> GetDate(string projectIdList);
    }
}
