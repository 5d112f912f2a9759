/*
 * Turns a stored task template into tasks of an existing project. The constructor indexes the
 * template's tasks by Guid and links each node to its parent, adding children in position order.
 * AddToProjectTask converts the template tasks and, depending on the options, their employee,
 * activity type and employee-activity-type assignments into data objects. It loads them into a
 * separate scratch ProjectTaskController and passes that tree's nodes to the target controller's
 * copy calls, either below or after the given task. Notice and browser texts ride along in each
 * scratch task's Tag and are moved into task descriptions afterwards. CheckEmployeeAssignments
 * reports the template employees that the target project lacks.
 */
using Prime.Client.ControlItemEntities;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;
using System.Collections.Generic;

namespace Prime.Client.Controller.ProjectTasks
{
    public class ProjectTaskTemplateController
    {
        /// <summary>
        /// Template nodes keyed by template task Guid. A SortedList orders by key, so iterating
        /// Values yields Guid order, not position order; position order lives only in each node's
        /// ChildNodes.
        /// </summary>
        private readonly SortedList<System.Guid, ProjectTaskTemplateNode> tasks;
        /// <summary>
        /// The full template, kept so that AddToProjectTask and CheckEmployeeAssignments can read
        /// its assignment lists after construction.
        /// </summary>
        private readonly ProjectTaskTemplateData templateData;

        /// <summary>
        /// Builds the node index at once. SortedList.Add throws on a duplicate task Guid, and the
        /// indexer in CreateTaskNodes throws if a ParentGuid names a task missing from the
        /// template.
        /// </summary>
        public ProjectTaskTemplateController(ProjectTaskTemplateData templateData)
        {
            this.templateData = templateData;
            tasks = new SortedList<System.Guid, ProjectTaskTemplateNode>(templateData.ProjectTasks.Count);
            CreateTaskNodes(templateData.ProjectTasks);
        }

        /// <summary>
        /// Fetches the full template data by the Guid of the template summary and wraps it in a
        /// controller.
        /// </summary>
        public static ProjectTaskTemplateController Create(TaskTemplatesData template)
        {
            ProjectTaskTemplateData templateData = WebServiceCache.ProjectTaskTemplateService.GetTemplate(template.Guid);
            return new ProjectTaskTemplateController(templateData);
        }

        /// <summary>
        /// Order matters here: build all data lists, initialize the scratch controller, tag its
        /// tasks with texts, copy the tree into the target controller, and only then call RecalcAll
        /// once.
        /// </summary>
        public void AddToProjectTask(Prime.Controller.ProjectTaskController controller, 
            ProjectTask projectTask, 
            TaskTemplateDataOptions options,
            CacheInterfaces.ICacheManager cacheManager)
        {
            // Scratch controller used only to turn the flat template data into a task tree that
            // the copy calls can read.
            Prime.Controller.ProjectTaskController newController = new Prime.Controller.ProjectTaskController();
            Prime.Controller.ProjectAssignmentsController assController = controller.ProjectAssignmentsController;
            List<ProjectTaskData> newTasksData = new List<ProjectTaskData>();

            // Each template task becomes one ProjectTaskData, in Guid order; the scratch
            // controller rebuilds the hierarchy from Guid and ParentGuid.
            for (int i=0; i<tasks.Values.Count; i++)
            {
                ProjectTaskData taskData = CreateProjectTaskDataFromTemplate(tasks.Values[i].Data, options, projectTask);
                newTasksData.Add(taskData);
            }

            List<TaskRefEmployeeData> newAssigmentList = new List<TaskRefEmployeeData>();
            // An employee assignment is kept only if that employee is already assigned to the
            // target project; others are dropped silently, and CheckEmployeeAssignments is the way
            // to learn which.
            if (options.EmployeeAssigments)
            {
                foreach (TaskTemplatesEmployeesData assigmentData in templateData.EmployeeAssignments)
                {
                    if (assController.IsEmployeeAssigned(projectTask.ProjectId, assigmentData.EmployeeId))
                    {
                        TaskRefEmployeeData employeeData = CreateEmployeeAssigmentDataFromTemplate(assigmentData, options, projectTask);
                        newAssigmentList.Add(employeeData);
                    }
                }
            }
            List<TaskRefActivityTypeData> newActivityTypeList = new List<TaskRefActivityTypeData>();
            // Activity type assignments need no project check and are copied whenever the option
            // is set.
            if (options.ActivityTypeAssigments)
            {
                foreach (TaskTemplatesActivityTypeData assigmentData in templateData.ActivityTypeAssignments)
                {
                    TaskRefActivityTypeData activityTypeData = CreateActivityTypeAssigmentDataFromTemplate(assigmentData, options, projectTask);
                    newActivityTypeList.Add(activityTypeData);
                }
            }
            List<TaskActivityTypeRefEmployeeData> newEmployeeATList = new List<TaskActivityTypeRefEmployeeData>();
            // Employee-activity-type links depend on both the employee and the activity type
            // assignments, so all three options must be on.
            if (options.EmployeeActivityTypeAssigments &&
                options.EmployeeAssigments &&
                options.ActivityTypeAssigments)
            {
                foreach (TaskTemplatesActivityTypeRefEmployeeData assigmentData in templateData.EmployeeActivityTypeAssignments)
                {
                    // A link survives only if a kept employee assignment has the same employee and
                    // task. Example: if employee 7 was dropped at the project check, every
                    // template link for employee 7 is dropped too.
                    for (int i = 0; i < newAssigmentList.Count; i++)
                    {
                        if (newAssigmentList[i].EmployeeId == assigmentData.EmployeeId &&
                            newAssigmentList[i].TaskGuid == assigmentData.TaskGuid)
                        {
                            TaskActivityTypeRefEmployeeData employeeData = CreateEmployeeActivityTypeAssigmentDataFromTemplate(assigmentData, options, projectTask);
                            newEmployeeATList.Add(employeeData);
                        }
                    }
                }
            }
            PrimeSettingsData primeSettings = cacheManager.PrimeSettings.GetInternalData();
            // The scratch controller gets an empty project and customer, no task links and no
            // price list. The code below reads RootNodes[0], so the template data has to yield at
            // least one root task.
            newController.Initialize(new ProjectData(), new CustomerData(),
                                          newTasksData,
                                          newAssigmentList,
                                          newActivityTypeList,
                                          newEmployeeATList,
                                          new List<ProjectTaskLinkData>(),
                                          primeSettings,
                                          (Prime.Entities.PriceList)null);

            // The task data built above carries no notice or browser text, so the pair is stored
            // in each scratch task's Tag for SetTaskDescriptions to pick up after copying.
            if (options.Notice || options.BrowserInfo)
            {
                for (int i=0; i<tasks.Count; i++)
                {
                    TupleStringString notices = new TupleStringString();
                    notices.Item1 = tasks.Values[i].Data.Notice;
                    notices.Item2 = tasks.Values[i].Data.BrowserInfo;
                    // The lookup works by template Guid because CreateProjectTaskDataFromTemplate
                    // keeps the template Guids on the new task data.
                    ProjectTask newTask = newController.GetTaskByGuid(tasks.Values[i].Data.Guid);
                    newTask.Tag = notices;
                }
            }
            // A project template's root stands for the whole project and is not inserted itself.
            // Each root child is placed after the previously inserted one. Example: children A, B,
            // C under non-root task P give P, A, B, C as siblings. If P is the root, A becomes its
            // child and B, C follow A.
            if (templateData.Template.IsProject)
            {   // Insert the child elements
                ProjectTask previousTask = projectTask;
                for (int i=0; i<newController.RootNodes[0].ChildNodes.Count; i++)
                {
                    previousTask = AddTaskFromTemplate(controller,
                        newController.RootNodes[0].ChildNodes[i],
                        previousTask,
                        options);
                }
            }
            else
            {
                // A plain template inserts its root node, as child or sibling depending on
                // projectTask.
                AddTaskFromTemplate(controller,
                        newController.RootNodes[0],
                        projectTask,
                        options);
            }
            // One recalculation after all insertions, so the new tasks are included.
            controller.RecalcAll();

        }

        /// <summary>
        /// The template employees are checked against the project of the given task. Keys of the
        /// SortedList remove duplicates and sort the result. Example: employees 5, 3, 5, none
        /// assigned, yield [3, 5]; an empty list means all are assigned.
        /// </summary>
        public IList<int> CheckEmployeeAssignments(ProjectTask projectTask)
        {   // Prüfung auf fehlende Ressourcenzuordnungen im aktuellen Projekt
            SortedList<int, int> missingList = new SortedList<int, int>();
            Prime.Controller.ProjectAssignmentsController assController = projectTask.Controller.ProjectAssignmentsController;
            foreach (TaskTemplatesEmployeesData assigment in templateData.EmployeeAssignments)
            {
                if (!assController.IsEmployeeAssigned(projectTask.ProjectId, assigment.EmployeeId))
                {
                    missingList[assigment.EmployeeId] = assigment.EmployeeId;
                }
            }
            return missingList.Values;
        }

        #region private static methods

        /// <summary>
        /// Comparison for List.Sort by Position. List.Sort is not stable, so tasks with equal
        /// positions can end up in either order.
        /// </summary>
        private static int CompareTemplatePosition(TaskTemplatesTasksData data1, TaskTemplatesTasksData data2)
        {
            return data1.Position.CompareTo(data2.Position);
        }


        /// <summary>
        /// Copies task Guid, effort, active flag and activity type Guid; no option changes what is
        /// copied.
        /// </summary>
        private static TaskRefActivityTypeData CreateActivityTypeAssigmentDataFromTemplate(TaskTemplatesActivityTypeData templateData, 
            TaskTemplateDataOptions options, ProjectTask projectTask)
        {
            TaskRefActivityTypeData result = new TaskRefActivityTypeData();
            result.TaskGuid = templateData.TaskGuid;
            result.Effort = templateData.Effort;
            result.Active = templateData.Active;
            result.ActivityTypeGuid = templateData.ActivityTypeGuid;
            return result;
        }

        /// <summary>
        /// Copies the link fields as they are; the task Guid stays the template's, matching the
        /// task data built from the same template.
        /// </summary>
        private static TaskActivityTypeRefEmployeeData CreateEmployeeActivityTypeAssigmentDataFromTemplate(TaskTemplatesActivityTypeRefEmployeeData templateData, 
            TaskTemplateDataOptions options, ProjectTask projectTask)
        {
            TaskActivityTypeRefEmployeeData result = new TaskActivityTypeRefEmployeeData();
            result.TaskGuid = templateData.TaskGuid;
            result.Active = templateData.Active;
            result.ActivityTypeGuid = templateData.ActivityTypeGuid;
            result.EmployeeId = templateData.EmployeeId;
            return result;
        }


        /// <summary>
        /// Template flags are bool but the target fields are bytes, hence 1 or 0. Fields whose
        /// option is off keep whatever the new object starts with.
        /// </summary>
        private static TaskRefEmployeeData CreateEmployeeAssigmentDataFromTemplate(TaskTemplatesEmployeesData template, 
                                                                                TaskTemplateDataOptions options,
                                                                                ProjectTask projectTask)
        {
            TaskRefEmployeeData newData = new TaskRefEmployeeData
            {
                TaskGuid = template.TaskGuid,
                EmployeeId = template.EmployeeId,
                Active = (byte)(template.Active ? 1 : 0)
            };
            if (options.EmployeeAssigmentPercent)
            {
                newData.Percent = template.Percent;
                newData.Effort = template.Effort;
            }
            if (options.EmployeeAssigmentResposible)
            {
                newData.TaskResponsible = (byte)(template.TaskResponsible ? 1 : 0);
            }
            if (options.EmployeeAssigmentCompletion)
            {
                newData.TaskCompletion = (byte)(template.TaskCompletion ? 1 : 0);
            }
            return newData;
        }

        /// <summary>
        /// Starts from the default task data so that every field whose option is off keeps its
        /// default. Structure fields (Guid, ParentGuid, Position) always come from the template so
        /// the tree can be rebuilt; ProjectId comes from the target task.
        /// </summary>
        private static ProjectTaskData CreateProjectTaskDataFromTemplate(TaskTemplatesTasksData template, 
                                                                        TaskTemplateDataOptions options,
                                                                        ProjectTask projectTask)
        {
            ProjectTaskData newData = DataObjectExtensions.CreateDefaultProjectTaskData();
            newData.ProjectId = projectTask.ProjectId;
            newData.Guid = template.Guid;
            newData.ParentGuid = template.ParentGuid;
            newData.Position = template.Position;
            newData.Name = template.Name;
            newData.Active = template.Active;
            newData.IsMilestone = template.IsMilestone;
            newData.IsExtern = template.IsExtern;
            newData.IsAccompanying = template.IsAccompanying;
            if (options.Effort)
            {
                newData.Effort = template.Effort;
            }
            if (options.EffortEstimated)
            {
                // The template value is cast to byte to fit the task data field.
                newData.EffortEstimated = (byte)template.EffortEstimated;
            }
            if (options.AutoCalc)
            {
                newData.AutoCalc = template.AutoCalc;
            }
            if (options.Cost)
            {
                newData.Costs = template.Costs;
            }
            if (options.Price)
            {
                newData.Price = template.Price;
            }
            if (options.LongName)
            {
                newData.LongName = template.LongName;
            }
            if (options.Active)
            {
                newData.Active = template.Active;
            }
            if (options.Duration)
            {
                newData.Duration = template.Duration;
                newData.DurationUnit = template.DurationUnit;
            }
            if (options.Constraint)
            {
                newData.ConstraintType = template.ConstraintType;
                newData.ConstraintDate = template.ConstraintDate;
            }
            if (options.Number)
            {
                newData.Number = template.Number;
            }
            if (options.Priority)
            {
                newData.Priority = template.Priority;
            }
            if (options.DeactivateOnOverbooking)
            {
                newData.DisableOverBooked = template.DisableOverBooked;
            }
            if (options.IsAccountableDefault)
            {
                newData.IsAccountableDefault = template.IsAccountableDefault;
            }
            if (options.WarningOnOverbooking)
            {
                newData.WarnOverBooked = template.WarnOverBooked;
            }
            if (options.WarningProgressTime)
            {
                newData.EMailsInactive = template.EMailsInactive;
            }
            return newData;
        }

        /// <summary>
        /// Returns the inserted task so the caller can chain the next insertion after it. Under a
        /// root the template task becomes a child; otherwise it becomes the next sibling of
        /// previousTask.
        /// </summary>
        private ProjectTask AddTaskFromTemplate(Prime.Controller.ProjectTaskController controller,
            ProjectTask templateTask, ProjectTask previousTask, TaskTemplateDataOptions options)
        {
            ProjectTask newTask;
            if (previousTask.IsRoot)
            {   
                newTask = controller.CopyTaskAddAsChild(previousTask, templateTask);
            }
            else
            {   
                newTask = controller.CopyTaskInsertAfter(templateTask, previousTask);
            }
            // Descriptions are written only under the same option test that set the Tags in
            // AddToProjectTask.
            if (options.Notice || options.BrowserInfo)
            {
                SetTaskDescriptions(controller, newTask, options);
            }
            return newTask;
        }

        /// <summary>
        /// Two passes: all nodes are indexed first, so the parent lookup in the second pass works
        /// whatever order parents and children come in. Sorting first makes ChildNodes follow
        /// Position. Example: children at positions 2 and 1 of one parent are added as [1, 2].
        /// </summary>
        private void CreateTaskNodes(IEnumerable<TaskTemplatesTasksData> taskTemplateList)
        {   // Create nodes for sorted tree
            List<TaskTemplatesTasksData> templateList = new List<TaskTemplatesTasksData>(taskTemplateList);
            templateList.Sort(CompareTemplatePosition);
            
            for (int i = 0; i < templateList.Count; i++)
            {
                ProjectTaskTemplateNode node = new ProjectTaskTemplateNode(templateList[i]);
                tasks.Add(templateList[i].Guid, node);
            }
            // Set the child relations
            for (int i = 0; i < templateList.Count; i++)
            {
                ProjectTaskTemplateNode node = tasks[templateList[i].Guid];
                // Tasks without ParentGuid are roots and are held only in the index, not in any
                // ChildNodes list.
                if (templateList[i].ParentGuid.HasValue)
                {
                    ProjectTaskTemplateNode parentNode = tasks[templateList[i].ParentGuid.Value];
                    parentNode.ChildNodes.Add(node);
                }
            }
        }

        /// <summary>
        /// Walks the new task and all its descendants recursively, moving the text pair from each
        /// task's Tag into its description.
        /// </summary>
        private void SetTaskDescriptions(Prime.Controller.ProjectTaskController controller,
            ProjectTask projectTask,
            TaskTemplateDataOptions options)
        {
            Prime.Entities.ProjectControlling.ProjectTaskDescription description = controller.GetTaskDescription(projectTask);
            TupleStringString notices = (TupleStringString)projectTask.Tag;
            // The Tag is cleared once read so the pair does not stay on the task in the target
            // project.
            projectTask.Tag = null;
            if (options.Notice)
            {
                description.Notice = notices.Item1;
            }
            if (options.BrowserInfo)
            {
                description.BrowserNotice = notices.Item2;
            }
            for (int i = 0; i < projectTask.ChildNodes.Count; i++)
            {
                SetTaskDescriptions(controller, projectTask.ChildNodes[i], options);
            }
        }
        #endregion
    }
}
