// Stand-in for the Prime application server, written from this repository's callers (ProjectTaskController,
// ProjectAssignmentsController, FormProjectAssignments, FormProject, FormProjectTasks, MainWindow): a project's task
// view and assignments, task descriptions, and the project checks and unlocks.
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.Common;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;

namespace PrimeServer
{
    public partial class Logic
    {
        /// <summary>The task descriptions (Item1 notice, Item2 browser notice) by task Guid.</summary>
        readonly Dictionary<Guid, TupleStringString> taskDescriptions = new Dictionary<Guid, TupleStringString>();

        /// <summary>The project's tasks with the time booked on each (BookedTime in minutes, BookedCount records), its
        /// links, the employee and activity type assignments of its tasks, and its project assignments.</summary>
        public ProjectTaskControllerData ProjectTaskService_GetProjectTaskControllerData(int projectId)
        {
            var project = store.Find<ProjectData>(projectId) ?? throw new ArgumentException("No project " + projectId);
            var tasks = store.All<ProjectTaskData>().Where(t => t.ProjectId == projectId).ToList();
            var guids = new HashSet<Guid>(tasks.Select(t => t.Guid));
            var booked = store.All<ZeitEintragData>().Where(z => z.ProjektId == projectId).ToList();
            foreach (var task in tasks)
            {
                task.BookedTime = booked.Where(z => z.VorgangId == task.Id).Sum(z => z.ZeitDauer);
                task.BookedCount = booked.Count(z => z.VorgangId == task.Id);
            }
            return new ProjectTaskControllerData
            {
                Project = project,
                Customer = store.Find<CustomerData>(project.CustomerId),
                ProjectTasks = tasks,
                ProjectTaskLinks = store.All<ProjectTaskLinkData>().Where(l => l.ProjectId == projectId).ToList(),
                TaskEmployeeAssigments = store.All<TaskRefEmployeeData>().Where(a => guids.Contains(a.TaskGuid)).ToList(),
                TaskActivityTypeAssignments = store.All<TaskRefActivityTypeData>().Where(a => guids.Contains(a.TaskGuid)).ToList(),
                EmployeeActivityTypeAssignments = store.All<TaskActivityTypeRefEmployeeData>().Where(a => guids.Contains(a.TaskGuid)).ToList(),
                ProjectAssigments = Assignments(new List<int> { projectId })
            };
        }

        /// <summary>The projects with their employee assignments (not deleted), the employees' activity types on them and
        /// the employees assigned to their tasks.</summary>
        ProjectAssignmentData Assignments(List<int> projectIds)
        {
            var tasks = store.All<ProjectTaskData>().Where(t => projectIds.Contains(t.ProjectId)).ToDictionary(t => t.Guid);
            return new ProjectAssignmentData
            {
                Projects = projectIds.Select(id => store.Find<ProjectData>(id)).Where(p => p != null).ToList(),
                EmployeeAssignments = store.All<ProjectRefEmployeeData>().Where(a => projectIds.Contains(a.ProjektId) && !a.Deleted).ToList(),
                ActivityTypeAssigments = store.All<ProjectEmployeeActivityTypeData>().Where(a => projectIds.Contains(a.ProjectId)).ToList(),
                Tasks = store.All<TaskRefEmployeeData>().Where(a => tasks.ContainsKey(a.TaskGuid)).Select(a => Tuple.Create(tasks[a.TaskGuid].ProjectId, a.EmployeeId)).Distinct()
                    .Select(t => new TaskEmployeeAssignmentListData { ProjectId = t.Item1, EmployeeId = t.Item2 }).ToList()
            };
        }

        /// <summary>The assignments of the projects for editing (FormProjectAssignments): each free project is locked for
        /// the calling employee, who gives the locks back on closing; Locks says who holds each project's lock.</summary>
        public ProjectAssignmentData ProjectService_GetProjectAssignments(BinarySerializableListBase<int> projectIds, int callingEmployee)
        {
            List<int> ids = projectIds;
            var result = Assignments(ids);
            foreach (var id in ids.Where(id => store.Find<ProjectData>(id) != null))
                result.Locks.Add(new EmployeLockListItem(id, ProjectService_LockProject(id, callingEmployee)));
            return result;
        }

        public TupleStringString ProjectTaskService_GetProjectTaskDescriptions(int projectId, Guid projectTaskGuid)
        {
            return taskDescriptions.TryGetValue(projectTaskGuid, out var descriptions) ? descriptions : new TupleStringString(string.Empty, string.Empty);
        }

        /// <summary>The lengths go into the stored task: the client asks for the descriptions only when one is set.</summary>
        public void ProjectTaskService_UpdateProjectTaskDescriptions(Guid projectTaskGuid, TupleStringString data)
        {
            var task = TaskByGuid(projectTaskGuid) ?? throw new ArgumentException("No project task " + projectTaskGuid);
            taskDescriptions[projectTaskGuid] = data;
            task.NoticeLength = (data.Item1 ?? string.Empty).Length;
            task.BrowserInfoLength = (data.Item2 ?? string.Empty).Length;
        }

        /// <summary>False when another project has the BlueAnt id.</summary>
        public bool ProjectService_CheckBlueAntNumber(int projectId, string blueAntId)
        {
            return string.IsNullOrEmpty(blueAntId) || !store.All<ProjectData>().Any(p => p.Id != projectId && p.BlueAntId == blueAntId);
        }

        /// <summary>Activity types booked on the project that the price list doesn't hold.</summary>
        public BinarySerializableListBase<Guid> ProjectService_GetBookedActivityTypesNotInPriceListByProject(int projectId, Guid newPriceList)
        {
            var items = store.All<PriceListItemData>().Where(i => i.PriceListGuid == newPriceList).Select(i => i.Guid).ToList();
            var listed = store.All<PriceListItemAssignmentData>().Where(a => items.Contains(a.PriceListItemGuid)).Select(a => a.ActivityTypeGuid).ToList();
            return store.All<ZeitEintragData>().Where(z => z.ProjektId == projectId && z.ActivityTypeGuid != null && !listed.Contains(z.ActivityTypeGuid.Value))
                .Select(z => z.ActivityTypeGuid.Value).Distinct().ToList();
        }

        /// <summary>Gives back the project locks the employees of the branch hold.</summary>
        public void ProjectService_UnlockAssignedBranch(int branchId)
        {
            var departments = store.All<DepartmentData>().Where(d => d.FilialeId == branchId).Select(d => d.Id).ToList();
            foreach (var employee in store.All<EmployeeData>().Where(e => departments.Contains(e.AbteilungId))) ProjectService_UnlockAssigned(employee.Id);
        }

        /// <summary>Gives back the project locks the employees of the department hold.</summary>
        public void ProjectService_UnlockAssignedDepartment(int departmentId)
        {
            foreach (var employee in store.All<EmployeeData>().Where(e => e.AbteilungId == departmentId)) ProjectService_UnlockAssigned(employee.Id);
        }
    }
}
