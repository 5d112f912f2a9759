/*
 * Plain result of an employee insert: the outcome code plus the created employee and work-time
 * data, with no defaults set.
 */
using Prime.Common;
using Prime.Messaging.Binary;

namespace Prime.Messaging.Employee
{
    public class EmployeeInsertResponse
    {
        public InsertResultType InsertionResult { get; set; }
        public DataObjects.EmployeeData NewEmployee { get; set; }
        public DataObjects.EmployeeWorkTimesData EmployeeWorktimesData { get; set; }
    }
}
