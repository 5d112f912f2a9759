/*
 * Result of a department update, set up so every collection and nested object is non-null after
 * construction: the lists start empty and the department data is a fresh instance.
 */
using System;
using System.Collections.Generic;
using Prime.Common;

namespace Prime.Messaging
{
    [Serializable]
    public class DepartmentUpdateResult
    {
        public DepartmentUpdateResult()
        {
            ChangeInformation = new ChangeInformation();
            UpdatedEmployees = new List<Employee.EmployeeUpdateResponse>();
            DeletedSelectionPriviledges = new List<int>();
            UpdatedSelectionPriviledges = new List<int>();
            UpdatedDepartment = new DataObjects.DepartmentData();

            UpdateResult = new UpdateInformation();
            // Starts as Error, so a result that is never explicitly marked reports failure.
            UpdateResult.CanBeUpdated = InsertResultType.Error;
        }

        public UpdateInformation UpdateResult { get; set; }

        public DataObjects.DepartmentData UpdatedDepartment { get; set; }

        public ChangeInformation ChangeInformation { get; set; }

        public List<Employee.EmployeeUpdateResponse> UpdatedEmployees { get; set; }
        public List<int> DeletedSelectionPriviledges { get; set; }
        public List<int> UpdatedSelectionPriviledges { get; set; }
    }
}
