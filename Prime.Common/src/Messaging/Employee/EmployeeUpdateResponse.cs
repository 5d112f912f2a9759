/*
 * Result of updating one employee, holding an outcome code, the employee data, and nested
 * deactivation and removal results.
 */
using System;
using Prime.DataObjects;

namespace Prime.Messaging.Employee
{
    [Serializable]
    public class EmployeeUpdateResponse
    {
        public EmployeeUpdateResponse()
        {
            EmployeeRemovalResponse = new EmployeeRemovalResponse();
            DeactivateResult = new ChangeInformation();
            // A default instance reports Error with no employee data, yet still creates the nested
            // result objects so they need no null checks.
            Result = Common.InsertResultType.Error;
            EmployeeData = null;
        }

        /// <summary>
        /// Neither constructor sets EmployeeWorktimesData, so it stays null until assigned.
        /// </summary>
        public EmployeeUpdateResponse(Common.InsertResultType result, EmployeeData data)
        {
            Result = result;
            EmployeeData = data;
            DeactivateResult = new ChangeInformation();
            EmployeeRemovalResponse = new EmployeeRemovalResponse();
        }

        /// <summary>
        /// Soll-Arbeitszeit bzw. Sollregelung in Stunden pro Tag
        /// </summary>
        public EmployeeWorkTimesData EmployeeWorktimesData { get; set; }

        public EmployeeData EmployeeData { get; set; }

        public ChangeInformation DeactivateResult { get; set; }

        public Common.InsertResultType Result { get; set; }

        public EmployeeRemovalResponse EmployeeRemovalResponse { get; set; }

    }
}
