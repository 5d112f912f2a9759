/*
 * Holds a task template together with its tasks, employee assignments, activity-type assignments
 * and employee-per-activity-type assignments.
 */
using System.Collections.Generic;
using Prime.DataObjects;

namespace Prime.DataContracts
{
    public class ProjectTaskTemplateData
    {
        public ProjectTaskTemplateData()
        {
            // The four lists start empty, but Template is left null until a caller sets it.
            this.ProjectTasks = new List<TaskTemplatesTasksData>();
            this.EmployeeAssignments = new List<TaskTemplatesEmployeesData>();
            this.ActivityTypeAssignments = new List<TaskTemplatesActivityTypeData>();
            this.EmployeeActivityTypeAssignments = new List<TaskTemplatesActivityTypeRefEmployeeData>();
        }

        public List<TaskTemplatesActivityTypeData> ActivityTypeAssignments { get; set; }
        public List<TaskTemplatesActivityTypeRefEmployeeData> EmployeeActivityTypeAssignments { get; set; }
        public List<TaskTemplatesEmployeesData> EmployeeAssignments { get; set; }
        public List<TaskTemplatesTasksData> ProjectTasks { get; set; }
        public TaskTemplatesData Template { get; set; }
    }
}
