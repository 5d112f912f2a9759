// Stand-in for the Prime application server, written from this repository's callers (Prime.Common's PrimeTemplateController,
// Prime.GenericReporting's BaseColumnTemplateController, the client's template combo box, task template forms and controller, and
// FormCustomerAddProjectTemplates): saved layouts and column templates, task templates, projects from templates.
using System;
using System.Collections.Generic;
using System.Linq;
using Prime.Common;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.ListObjects;
using Prime.Messaging;
using Prime.Messaging.Binary;

namespace PrimeServer
{
    public partial class Logic
    {
        // --- templates (layouts, column sets): TemplateListData rows with their XML; a TemplateData row with the same
        // Id answers the base contract (GetAll, GetByUserId, GetById). UserId null is a public template.

        public BinarySerializableList<TemplateListData> TemplateService_GetTemplateByUserIdAndTemplateType(Int32 userId, String templateType)
        {
            return store.All<TemplateListData>().Where(t => (t.UserId == null || t.UserId == userId) && t.TemplateType == templateType).ToList();
        }

        /// <summary>The report's stored default template of that name, the user's own before a public one.</summary>
        public TemplateListData TemplateService_GetDefaultTemplate(Int32 userId, String templateName)
        {
            return store.All<TemplateListData>().Where(t => t.Name == templateName && (t.UserId == null || t.UserId == userId))
                .OrderBy(t => t.UserId == null ? 1 : 0).FirstOrDefault();
        }

        /// <summary>True while no other template of the same type and owner has the name.</summary>
        public bool TemplateService_CheckTemplateName(TemplateListData template)
        {
            return !store.All<TemplateListData>().Any(t => t.Id != template.Id && t.TemplateType == template.TemplateType && t.UserId == template.UserId
                && string.Equals(t.Name, template.Name, StringComparison.OrdinalIgnoreCase));
        }

        public bool TemplateService_CreateTemplate(TemplateListData template)
        {
            return TemplateService_UpdateTemplate(template);
        }

        public bool TemplateService_UpdateTemplate(TemplateListData template)
        {
            store.Insert(template);
            var row = new TemplateData();
            row.Update(template);
            store.Update(row);
            return true;
        }

        public bool TemplateService_DeleteTemplate(Guid templateId)
        {
            store.Delete(typeof(TemplateData), templateId);
            return store.Delete(typeof(TemplateListData), templateId);
        }

        // --- task templates: TaskTemplatesData (EmployeeId null: global) with tasks and assignments by TemplateGuid

        public BinarySerializableList<TaskTemplatesData> ProjectTaskTemplateService_GetByUserId(int userId)
        {
            return store.All<TaskTemplatesData>().Where(t => t.EmployeeId == null || t.EmployeeId == userId).ToList();
        }

        public void ProjectTaskTemplateService_CreateTemplate(ProjectTaskTemplateData request)
        {
            ProjectTaskTemplateService_UpdateTemplate(request);
        }

        /// <summary>The request holds the template's whole content: it replaces the stored tasks and assignments.</summary>
        public void ProjectTaskTemplateService_UpdateTemplate(ProjectTaskTemplateData request)
        {
            var guid = request.Template.Guid;
            RemoveTemplateContent(guid);
            store.Insert(request.Template);
            var rows = new IEnumerable<object>[] { request.ProjectTasks, request.EmployeeAssignments, request.ActivityTypeAssignments, request.EmployeeActivityTypeAssignments };
            foreach (var row in rows.Where(r => r != null).SelectMany(r => r))
            {
                row.GetType().GetProperty("TemplateGuid").SetValue(row, guid);
                store.Insert(row);
            }
        }

        public ProjectTaskTemplateData ProjectTaskTemplateService_GetTemplate(Guid templateGuid)
        {
            return new ProjectTaskTemplateData
            {
                Template = store.Find<TaskTemplatesData>(templateGuid),
                ProjectTasks = store.All<TaskTemplatesTasksData>().Where(t => t.TemplateGuid == templateGuid).ToList(),
                EmployeeAssignments = store.All<TaskTemplatesEmployeesData>().Where(t => t.TemplateGuid == templateGuid).ToList(),
                ActivityTypeAssignments = store.All<TaskTemplatesActivityTypeData>().Where(t => t.TemplateGuid == templateGuid).ToList(),
                EmployeeActivityTypeAssignments = store.All<TaskTemplatesActivityTypeRefEmployeeData>().Where(t => t.TemplateGuid == templateGuid).ToList()
            };
        }

        public BinarySerializableList<TaskTemplatesTasksData> ProjectTaskTemplateService_GetTemplateTasks(Guid templateGuid)
        {
            return store.All<TaskTemplatesTasksData>().Where(t => t.TemplateGuid == templateGuid).ToList();
        }

        public void ProjectTaskTemplateService_RenameTemplate(Guid templateGuid, string newName)
        {
            (store.Find<TaskTemplatesData>(templateGuid) ?? throw new ArgumentException("No task template " + templateGuid)).Name = newName;
        }

        public void ProjectTaskTemplateService_DeleteTemplate(Guid templateGuid)
        {
            RemoveTemplateContent(templateGuid);
            store.Delete(typeof(TaskTemplatesData), templateGuid);
        }

        void RemoveTemplateContent(Guid templateGuid)
        {
            foreach (var task in store.All<TaskTemplatesTasksData>().Where(t => t.TemplateGuid == templateGuid)) store.Remove(task);
            foreach (var row in store.All<TaskTemplatesEmployeesData>().Where(t => t.TemplateGuid == templateGuid)) store.Remove(row);
            foreach (var row in store.All<TaskTemplatesActivityTypeData>().Where(t => t.TemplateGuid == templateGuid)) store.Remove(row);
            foreach (var row in store.All<TaskTemplatesActivityTypeRefEmployeeData>().Where(t => t.TemplateGuid == templateGuid)) store.Remove(row);
        }

        /// <summary>
        /// Each project template becomes a new project of the customer with the chosen price list, named after the
        /// template and numbered like a new project. The template's root stands for the project's root task; its tasks
        /// and, as the template's options say, their fields and assignments are copied with new Guids (the employees of
        /// task assignments are assigned to the project), as ProjectTaskTemplateController does for a task.
        /// </summary>
        public void ProjectTemplateService_AddProjectTemplatesToCustomer(AddProjectTemplatesRequest request)
        {
            var customer = store.Find<CustomerData>(request.CustomerID) ?? throw new ArgumentException("No customer " + request.CustomerID);
            foreach (var templateGuid in request.TaskTemplates ?? new List<Guid>())
            {
                var template = ProjectTaskTemplateService_GetTemplate(templateGuid);
                if (template.Template == null) throw new ArgumentException("No task template " + templateGuid);
                var options = new TaskTemplateDataOptions(template.Template.Data);
                var project = DataObjectExtensions.CreateDefaultProjectData(Settings);
                project.Id = 0;
                project.Name = template.Template.Name;
                project.CustomerId = customer.Id;
                project.PriceListGuid = request.PriceListGuid;
                project.IsAccountableDefault = customer.IsAccountableDefault;
                project.StartDate = DateTime.Today;
                var details = store.Single<ProjectNumberDetailsData>();
                if (details != null && Settings.UseAutoNumbers && Settings.UseAutoIncreasingProjectNumbers)
                {
                    project.Number = project.GetMyNumber(store.Single<CustomerNumberDetailsData>() ?? new CustomerNumberDetailsData(), details, Settings, customer);
                    details.CurrentIndex++;
                }
                var root = ProjectService_Insert(project, null, null, details, false, false, false).RootTask;

                var created = new Dictionary<Guid, ProjectTaskData>();
                var templateRoot = template.ProjectTasks.FirstOrDefault(t => t.ParentGuid == null);
                if (templateRoot != null && template.Template.IsProject) created[templateRoot.Guid] = root;
                var pending = template.ProjectTasks.Where(t => !created.ContainsKey(t.Guid)).OrderBy(t => t.Position).ToList();
                while (pending.Count > 0)
                {
                    var next = pending.FirstOrDefault(t => t.ParentGuid == null || created.ContainsKey(t.ParentGuid.Value))
                        ?? throw new ArgumentException("Task template " + templateGuid + " has tasks without parent");
                    pending.Remove(next);
                    var parent = next.ParentGuid == null ? root : created[next.ParentGuid.Value];
                    var task = TaskFromTemplate(next, options);
                    task.ProjectId = project.Id;
                    task.ParentGuid = parent.Guid;
                    task.ParentId = parent.Id;
                    task.Level = parent.Level + 1;
                    task.PriceListGuid = project.PriceListGuid;
                    created[next.Guid] = (ProjectTaskData)store.Insert(task);
                    parent.ChildCount++;
                }

                var employees = new List<TaskRefEmployeeData>();
                foreach (var assignment in template.EmployeeAssignments.Where(a => options.EmployeeAssigments && created.ContainsKey(a.TaskGuid)))
                {
                    employees.Add((TaskRefEmployeeData)store.Insert(new TaskRefEmployeeData
                    {
                        TaskGuid = created[assignment.TaskGuid].Guid, EmployeeId = assignment.EmployeeId, Active = (byte)(assignment.Active ? 1 : 0),
                        Percent = options.EmployeeAssigmentPercent ? assignment.Percent : 0, Effort = options.EmployeeAssigmentPercent ? assignment.Effort : 0,
                        TaskResponsible = options.EmployeeAssigmentResposible ? (byte)(assignment.TaskResponsible ? 1 : 0) : (byte?)null,
                        TaskCompletion = options.EmployeeAssigmentCompletion ? (byte)(assignment.TaskCompletion ? 1 : 0) : (byte?)null
                    }));
                    store.Insert(new ProjectRefEmployeeData { ProjektId = project.Id, MitarbeiterId = assignment.EmployeeId, Aktiv = true });
                }
                foreach (var assignment in template.ActivityTypeAssignments.Where(a => options.ActivityTypeAssigments && created.ContainsKey(a.TaskGuid)))
                    store.Insert(new TaskRefActivityTypeData { TaskGuid = created[assignment.TaskGuid].Guid, ActivityTypeGuid = assignment.ActivityTypeGuid, Active = assignment.Active, Effort = assignment.Effort });
                // Per employee only with both other kinds of assignment, and only where the employee's task assignment was copied.
                foreach (var assignment in template.EmployeeActivityTypeAssignments.Where(a => options.ActivityTypeAssigments && options.EmployeeActivityTypeAssigments
                    && created.ContainsKey(a.TaskGuid) && employees.Any(e => e.EmployeeId == a.EmployeeId && e.TaskGuid == created[a.TaskGuid].Guid)))
                    store.Insert(new TaskActivityTypeRefEmployeeData { TaskGuid = created[assignment.TaskGuid].Guid, EmployeeId = assignment.EmployeeId, ActivityTypeGuid = assignment.ActivityTypeGuid, Active = assignment.Active });
            }
        }

        /// <summary>A new task (new Guid) with the template task's name, flags and the fields its options select.</summary>
        static ProjectTaskData TaskFromTemplate(TaskTemplatesTasksData template, TaskTemplateDataOptions options)
        {
            var task = DataObjectExtensions.CreateDefaultProjectTaskData();
            task.Position = template.Position;
            task.Name = template.Name;
            task.Active = template.Active;
            task.IsMilestone = template.IsMilestone;
            task.IsExtern = template.IsExtern;
            task.IsAccompanying = template.IsAccompanying;
            if (options.Effort) task.Effort = template.Effort;
            if (options.EffortEstimated) task.EffortEstimated = (byte)template.EffortEstimated;
            if (options.AutoCalc) task.AutoCalc = template.AutoCalc;
            if (options.Cost) task.Costs = template.Costs;
            if (options.Price) task.Price = template.Price;
            if (options.LongName) task.LongName = template.LongName;
            if (options.Duration) { task.Duration = template.Duration; task.DurationUnit = template.DurationUnit; }
            if (options.Constraint) { task.ConstraintType = template.ConstraintType; task.ConstraintDate = template.ConstraintDate; }
            if (options.Number) task.Number = template.Number;
            if (options.Priority) task.Priority = template.Priority;
            if (options.DeactivateOnOverbooking) task.DisableOverBooked = template.DisableOverBooked;
            if (options.IsAccountableDefault) task.IsAccountableDefault = template.IsAccountableDefault;
            if (options.WarningOnOverbooking) task.WarnOverBooked = template.WarnOverBooked;
            if (options.WarningProgressTime) task.EMailsInactive = template.EMailsInactive;
            return task;
        }
    }
}
