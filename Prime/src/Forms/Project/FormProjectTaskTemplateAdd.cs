/*
 * Dialog that saves a project task and its whole subtree as a task template, either as a new
 * template or by overwriting an existing one. On Load a background worker fetches the user's
 * templates from the web service, and on completion FillTemplateList lists a "<Neue Vorlage>"
 * placeholder first, then the matching templates. Selecting an item fills the name, private flag
 * and option control from that template; edits to name and flag are written back only into the
 * placeholder. OK reads the option flags, builds the template record and walks the task tree
 * recursively into a request, then creates it or, after confirmation, updates it.
 */
#region Usings

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Client.Caching;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.WebService;
using Prime.Common;
using Prime.Common.Cpm;
using Prime.Controller;
using Prime.DataContracts;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;
using Prime.Messaging.Binary;

#endregion

namespace Prime.Client.Forms.Project
{
    public partial class FormProjectTaskTemplateAdd : BaseDialog
    {
        // The controller of the current project task.
        private readonly ProjectTaskController controller;

        // Project task for which to insert a template.
        private readonly ProjectTask templateProjectTask;

        // Type of tasks for which to create a template.
        private readonly TaskTemplateType templateType;

        // While this form is loading one or more templates, this flag
        // is set to true to prevent this form from reacting to changes
        // that happen via the code.
        private bool isFilling;

        // List with existing task templates.
        private List<TaskTemplatesData> taskTemplates;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="task">Project task for which to create template.</param>
        public FormProjectTaskTemplateAdd(ProjectTask task)
        {
            // The controller comes from the task itself, so the task must carry a
            // ProjectTaskController, or the cast throws; it is used here only to fetch task
            // descriptions.
            templateProjectTask = task;
            controller = (ProjectTaskController)templateProjectTask.Controller;

            // Must run before the lines below, which touch imageList, listViewTemplates and other
            // designer fields that are null until it creates them.
            InitializeComponent();

            // The designer turns Apply on; it is hidden again so the dialog offers only OK and
            // Cancel.
            ShowButtonApply = false;

            // A root task is saved as a project template, any other task as a tasks template; the
            // type also decides which stored templates FillTemplateList shows and sets IsProject
            // on new templates.
            if (task.IsRoot)
            {
                templateType = TaskTemplateType.Project;

                Text = "Projekt zu Vorlagen hinzufügen";
            }
            else
            {
                templateType = TaskTemplateType.Tasks;

                Text = "Vorgänge zu Vorlagen hinzufügen";
            }

            // The keys "Global" and "Private" must match the ImageKey values set in
            // AddTemplateToListView, or items show no icon.
            imageList.Images.Add("Global",
                ResourceHelper.GetImage("GlobalTemplate16"));
            imageList.Images.Add("Private",
                ResourceHelper.GetImage("PrivateTemplate16"));

            // Fetching templates starts on Load, not in the constructor; the list stays empty
            // until the worker completes.
            Load += FormProjectTaskTemplateAddLoad;

            // Handlers are attached after InitializeComponent, so the designer's property settings
            // raise none of them.
            listViewTemplates.SelectedIndexChanged += OnListViewTemplatesSelectedIndexChanged;
            checkBoxPrivateTemplate.CheckedChanged += OnCheckBoxPrivateTemplateCheckedChanged;
            textBoxName.TextChanged += OnTextBoxNameTextChanged;
            buttonSelectAll.Click += OnButtonSelectAllClick;
            buttonSelectNone.Click += OnButtonSelectNoneClick;
        }

        /// <summary>
        /// Text of the form.
        /// </summary>
        public override sealed string Text
        {
            // Being sealed, this override guarantees that the constructor's Text assignments run
            // no code from a derived class.
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Returns the currently selected template. Returns null 
        /// if none is selected. 
        /// </summary>
        private TaskTemplatesData SelectedTemplate
        {
            get
            {
                // MultiSelect is off, so at most one item is selected; its Tag is the
                // TaskTemplatesData stored by AddTemplateToListView, including the placeholder
                // with an empty Guid.
                if (listViewTemplates.SelectedItems.Count > 0)
                {
                    return (TaskTemplatesData)listViewTemplates.SelectedItems[0].Tag;
                }

                return null;
            }
        }

        /// <summary>
        /// Starts loading of asynchronous data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Runs inside the background worker, so it only stores the service result for the
            // current user's id; the list view is filled later from the completion handler.
            taskTemplates =
                    WebServiceCache.ProjectTaskTemplateService.GetByUserId(
                            CacheManager.Instance.UserInfo.Id);

            base.OnBackgroundWorkerDoWork(sender, e);
        }

        /// <summary>
        /// Asynchronous operation completed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // After a failed load the list stays empty; the base call reports the error.
                if (e.Error == null)
                {
                    FillTemplateList();
                }

                base.OnBackgroundWorkerRunCompleted(sender, e);
            }
            catch (Exception ex)
            {
                // Errors from filling the list go to the global handler instead of escaping the
                // event.
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Creates a template with the properties selected in the form.
        /// </summary>
        protected override void OnButtonOkClicked()
        {
            // True only for the placeholder; it selects CreateTemplate with no prompt instead of
            // UpdateTemplate after a Yes answer.
            var newTemplate = false;

            // The form is disabled with a wait cursor during the service calls; the finally block
            // restores both even when a call throws or the overwrite is declined.
            Cursor = Cursors.WaitCursor;
            Enabled = false;

            try
            {
                // The Options object the data control currently holds; its flags choose which task
                // fields are copied and its Value is stored as the template's Data.
                var options = GetSelectedOptions();

                // Without a selection nothing is saved and the dialog stays open.
                if (SelectedTemplate != null)
                {
                    TaskTemplatesData template;

                    // An empty Guid marks the placeholder, which becomes a new record with a fresh
                    // Guid; any other item is an existing template that keeps its Guid, name and
                    // owner and only gets the current option value as Data.
                    if (SelectedTemplate.Guid == System.Guid.Empty)
                    {
                        template = CreateTaskTemplate(options);

                        newTemplate = true;
                    }
                    else
                    {
                        template = SelectedTemplate;

                        template.Data = options.Value;
                    }

                    // AddTaskToRequest adds straight into this request's ProjectTasks and
                    // assignment lists, so a new ProjectTaskTemplateData must already provide
                    // them.
                    var templateData = new ProjectTaskTemplateData
                    {
                        Template = template,
                    };

                    // Every template task is stamped with template.Guid, so on an update the
                    // freshly built tasks point at the existing template's Guid.
                    CreateTaskTemplateTasks(templateData, options);

                    var save = true;
                    if (newTemplate)
                    {
                        WebServiceCache.ProjectTaskTemplateService.CreateTemplate(templateData);
                    }
                    else if (MessageBox.Show("Sind Sie Sicher, dass Sie die gewählte Vorlage überschreiben möchten?",
                        "Vorlage Überschreiben", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Reached only after a Yes; No is the default button, so pressing Enter
                        // keeps the existing template.
                        WebServiceCache.ProjectTaskTemplateService.UpdateTemplate(templateData);

                    }
                    else
                    {
                        // Declining leaves the dialog open so another template or other options
                        // can be chosen.
                        save = false;
                    }

                    if (save)
                    {
                        // Closes only after a create or update returned; a thrown service error
                        // skips this and is shown by the global handler.
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            finally
            {
                Enabled = true;
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Creates a task template activity type assigment.
        /// </summary>
        /// <param name="taskGuid"></param>
        /// <param name="assigment"></param>
        /// <param name="templateGuid"></param>
        /// <returns></returns>
        private static TaskTemplatesActivityTypeData CreateTaskActivityAssigmentTemplate(Guid taskGuid,
            ProjectTaskActivityTypeAssigment assigment, Guid templateGuid)
        {
            // Only the activity type is taken from the source assignment; Active is always 1 and
            // Effort always 0.
            TaskTemplatesActivityTypeData data = new TaskTemplatesActivityTypeData
            {
                TemplateGuid = templateGuid,
                TaskGuid = taskGuid,
                Active = 1,
                ActivityTypeGuid = assigment.ActivityTypeGuid,
                Effort = 0
            };


            return data;
        }

        /// <summary>
        /// Creates a task template activity type with reference to an employee.
        /// </summary>
        /// <param name="taskGuid"></param>
        /// <param name="assigment"></param>
        /// <param name="templateGuid"></param>
        /// <returns></returns>
        private static TaskTemplatesActivityTypeRefEmployeeData CreateTaskEmployeeActivityAssigmentTemplate(Guid taskGuid,
            ProjectTaskEmployeeActivityTypeAssigment assigment, Guid templateGuid)
        {
            // Copies just the pairing of activity type and employee for the task; the record is
            // always active.
            TaskTemplatesActivityTypeRefEmployeeData data = new TaskTemplatesActivityTypeRefEmployeeData
            {
                TemplateGuid = templateGuid,
                TaskGuid = taskGuid,
                Active = 1,
                ActivityTypeGuid = assigment.ActivityTypeGuid,
                EmployeeId = assigment.EmployeeId,
            };


            return data;
        }
        /// <summary>
        /// Creates a task template employee assigment.
        /// </summary>
        /// <param name="taskGuid"></param>
        /// <param name="employeeAssignment"></param>
        /// <param name="options"></param>
        /// <param name="templateGuid"></param>
        /// <returns></returns>
        private static TaskTemplatesEmployeesData CreateTaskEmployeeTemplate(Guid taskGuid,
            ProjectTaskEmployeeAssigment employeeAssignment, TaskTemplateDataOptions options,
            Guid templateGuid)
        {
            // Employee, task and active state are always copied; Active becomes true for any
            // source value above zero.
            TaskTemplatesEmployeesData data = new TaskTemplatesEmployeesData
            {
                TemplateGuid = templateGuid,
                TaskGuid = taskGuid,
                EmployeeId = employeeAssignment.EmployeeId,
                Active = (int)employeeAssignment.Active > 0,

            };

            // Effort with percent, responsibility and completion are each copied only when their
            // option is set; otherwise they keep the record's defaults.
            if (options.EmployeeAssigmentPercent)
            {
                data.Effort = employeeAssignment.Effort;
                data.Percent = employeeAssignment.Percent;
            }
            if (options.EmployeeAssigmentResposible)
            {
                data.TaskResponsible = (int)employeeAssignment.TaskResponsible > 0;
            }
            if (options.EmployeeAssigmentCompletion)
            {
                data.TaskCompletion = (int)employeeAssignment.TaskCompletion > 0;
            }

            return data;
        }
        /// <summary>
        /// Adds the project tasks to the request. Recursive function.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="options"></param>
        /// <param name="projectTaskToAdd"></param>
        /// <param name="parentTemplateTask"></param>
        /// <param name="position"></param>
        private void AddTaskToRequest(ProjectTaskTemplateData request,
            TaskTemplateDataOptions options,
            ProjectTask projectTaskToAdd,
            Guid? parentTemplateTask,
            ref int position)
        {
            // Tasks are written before their children in depth-first order, and position is shared
            // by ref so it numbers every task in the tree: the root gets 0, its first child 1,
            // that child's child 2, the root's second child 3.
            TaskTemplatesTasksData taskData = CreateTemplateTask(
                parentTemplateTask,
                projectTaskToAdd,
                options,
                request.Template.Guid,
                position);

            request.ProjectTasks.Add(taskData);
            // Incremented after the add, so whichever task is visited next, child or sibling, gets
            // the following number.
            position++;

            // Only leaf tasks carry assignments into the template; for a task with children the
            // assignments are not read and only the subtree is visited.
            if (projectTaskToAdd.ChildNodes.Count > 0)
            {
                for (int i = 0; i < projectTaskToAdd.ChildNodes.Count; i++)
                {
                    // The new template task's Guid becomes each child's ParentGuid, rebuilding the
                    // tree with fresh ids.
                    AddTaskToRequest(
                        request, 
                        options,
                        projectTaskToAdd.ChildNodes[i],
                        taskData.Guid,
                        ref position);
                }
            }
            else
            {
                if (options.EmployeeAssigments)
                {
                    foreach (ProjectTaskEmployeeAssigment item in projectTaskToAdd.Assignments.EmployeeAssignments)
                    {
                        TaskTemplatesEmployeesData data = CreateTaskEmployeeTemplate(
                                taskData.Guid,
                                item,
                                options,
                                request.Template.Guid);

                        request.EmployeeAssignments.Add(data);
                    }
                }
                if (options.ActivityTypeAssigments)
                {
                    foreach (ProjectTaskActivityTypeAssigment item in projectTaskToAdd.Assignments.ActivityTypeAssignments)
                    {
                        TaskTemplatesActivityTypeData data = CreateTaskActivityAssigmentTemplate(
                                taskData.Guid,
                                item,
                                request.Template.Guid);

                        request.ActivityTypeAssignments.Add(data);

                        // These are reached only inside the activity type loop, so they need both
                        // ActivityTypeAssigments and EmployeeActivityTypeAssigments set; they are
                        // fetched per activity type Guid.
                        if (options.EmployeeActivityTypeAssigments)
                        {
                            IList<ProjectTaskEmployeeActivityTypeAssigment> list =
                                projectTaskToAdd.Assignments.GetActivityTypeEmployeeAssignmentList(item.ActivityTypeGuid);

                            for (int i = 0; i < list.Count; i++)
                            {
                                TaskTemplatesActivityTypeRefEmployeeData employeeData =
                                    CreateTaskEmployeeActivityAssigmentTemplate(
                                        taskData.Guid,
                                        list[i],
                                        request.Template.Guid);

                                request.EmployeeActivityTypeAssignments.Add(employeeData);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a template to the list view.
        /// </summary>
        /// <param name="taskTemplate"></param>
        private void AddTemplateToListView(TaskTemplatesData taskTemplate)
        {
            // A template with an EmployeeId is private and gets the "Private" icon, one without
            // gets "Global"; the Tag keeps the data object for SelectedTemplate.
            ListViewItem item = new ListViewItem(taskTemplate.Name)
            {
                ImageKey = taskTemplate.EmployeeId != null ? "Private" : "Global",
                Tag = taskTemplate
            };

            listViewTemplates.Items.Add(item);
        }

        /// <summary>
        /// Creates a new project template.
        /// </summary>
        /// <param name="options"></param>
        /// <returns></returns>
        private TaskTemplatesData CreateTaskTemplate(TaskTemplateDataOptions options)
        {
            // The name is read from the text box, and Data holds options.Value, the same value
            // FillFormWithSelectedTemplate later turns back into options.
            TaskTemplatesData newTemplate = new TaskTemplatesData
            {
                Guid = Guid.NewGuid(),
                Name = textBoxName.Text,
                Data = options.Value
            };

            // A global template (EmployeeId null) needs both an unchecked box and the
            // EditProjectTemplates privilege; without the privilege the template is private to the
            // current user even if the box is unchecked.
            if (!checkBoxPrivateTemplate.Checked &&
                CacheManager.Instance.UserInfo.Privileges.EditProjectTemplates)
            {
                newTemplate.EmployeeId = null;
            }
            else
            {
                newTemplate.EmployeeId = CacheManager.Instance.UserInfo.Id;
            }

            newTemplate.IsProject = templateType == TaskTemplateType.Project;

            return newTemplate;
        }

        /// <summary>
        /// Creates a template with the properties selected in the form.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="options"></param>
        private void CreateTaskTemplateTasks(ProjectTaskTemplateData request,
            TaskTemplateDataOptions options)
        {
            // Numbering starts at 0 with the dialog's task, which becomes the template's top task
            // with no parent.
            var position = 0;

            AddTaskToRequest(request, options, templateProjectTask, null,
                ref position);
        }

        /// <summary>
        /// Creates the template task based in the current project task.
        /// </summary>
        /// <param name="projectTask"></param>
        /// <param name="options"></param>
        /// <param name="templateGuid"></param>
        /// <param name="parentTemplateTask"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        private TaskTemplatesTasksData CreateTemplateTask(Guid? parentTemplateTask,
            ProjectTask projectTask, TaskTemplateDataOptions options,
            Guid templateGuid, int position)
        {
            // Identity and structure (name, type flags, root flag, child count, position) are
            // always copied; the optional fields below depend on their options.
            TaskTemplatesTasksData taskData = new TaskTemplatesTasksData
            {
                Guid = System.Guid.NewGuid(),
                TemplateGuid = templateGuid,
                ParentGuid = parentTemplateTask,
                Active = (short)projectTask.Active,
                ChildCount = projectTask.ChildNodes.Count,
                Name = projectTask.Name,
                IsMilestone = projectTask.TaskType == ProjectTaskType.Milestone,
                IsExtern = projectTask.TaskType == ProjectTaskType.Extern,
                IsAccompanying = projectTask.IsAccompanying,
                IsRoot = projectTask.IsRoot,
                Position = position
            };

            if (options.Effort)
            {
                taskData.Effort = projectTask.Effort;
            }
            if (options.EffortEstimated)
            {
                taskData.EffortEstimated = (short)projectTask.EffortEstimated;
            }
            if (options.AutoCalc)
            {
                taskData.AutoCalc = projectTask.AutoCalc;
            }
            if (options.Cost)
            {
                taskData.Costs = projectTask.Costs;
            }
            if (options.Price)
            {
                taskData.Price = projectTask.Price;
            }
            // Overrides the Active set above: with the Active option off every template task is
            // stored as active (1), otherwise the task's own state is kept.
            taskData.Active = options.Active ? (short)projectTask.Active : (short)1;
            // A disabled option stores a neutral value: duration 0, empty unit, constraint code,
            // long name and number, a null constraint date and priority 0.
            taskData.Duration = options.Duration ? projectTask.Duration : 0;
            taskData.DurationUnit = options.Duration ? projectTask.DurationUnitString : string.Empty;
            // Constraints are stored as the short code produced by ConstraintTypeConverter.
            taskData.ConstraintType = options.Constraint ? ConstraintTypeConverter.ToShortCode(projectTask.Constraint) : string.Empty;
            taskData.ConstraintDate = options.Constraint ? projectTask.ConstraintDate : null;
            taskData.LongName = options.LongName ? projectTask.LongName : string.Empty;
            taskData.Number = options.Number ? projectTask.Number : string.Empty;
            taskData.Priority = options.Priority ? projectTask.Priority : (byte) 0;

            // These flags are narrowed to byte; with the option off they keep the record's
            // default.
            if (options.DeactivateOnOverbooking)
            {
                taskData.DisableOverBooked = (byte) projectTask.DisableOverBooked;
            }
            if (options.IsAccountableDefault)
            {
                taskData.IsAccountableDefault = (byte) projectTask.IsAccountableDefault;
            }
            if (options.WarningOnOverbooking)
            {
                taskData.WarnOverBooked = (byte) projectTask.WarnOverBooked;
            }
            if (options.WarningProgressTime)
            {
                taskData.EMailsInactive = (byte) projectTask.EMailsInactive;
            }

            // Set to empty first so an unselected note option stores an empty string.
            taskData.Notice = string.Empty;
            taskData.BrowserInfo = string.Empty;
            
            // The description is fetched from the controller at most once per task, and only when
            // one of the two note options needs it.
            if (options.Notice || options.BrowserInfo)
            {
                var taskDescription = controller.GetTaskDescription(projectTask);

                if (options.Notice)
                {
                    taskData.Notice = taskDescription.Notice;
                }
                if (options.BrowserInfo)
                {
                    taskData.BrowserInfo = taskDescription.BrowserNotice;
                }
            }

            return taskData;
        }

        /// <summary>
        /// Enables/Disables the status of the ok dialog button.
        /// </summary>
        private void EnableDialogButtons()
        {
            // OK needs a selected template and a non-empty name; for an existing template the name
            // comes from the template itself.
            if (listViewTemplates.SelectedItems.Count > 0 && textBoxName.Text.Length > 0)
            {
                buttonOK.Enabled = true;
            }
            else
            {
                buttonOK.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the form values with the selected template.
        /// </summary>
        private void FillFormWithSelectedTemplate()
        {
            // The flag blocks re-entry and tells the TextChanged and CheckedChanged handlers that
            // the changes below come from code, so they are not written back into the placeholder.
            if (!isFilling)
            {
                try
                {
                    isFilling = true;

                    if (SelectedTemplate != null)
                    {
                        TaskTemplatesData template = SelectedTemplate;

                        // For the placeholder the name is editable and the private box only with
                        // the EditProjectTemplates privilege; an existing template locks both,
                        // since OK replaces only its options.
                        if (template.Guid == System.Guid.Empty)
                        {
                            checkBoxPrivateTemplate.Enabled =
                                CacheManager.Instance.UserInfo.Privileges.EditProjectTemplates;
                            textBoxName.Enabled = true;
                        }
                        else
                        {
                            checkBoxPrivateTemplate.Enabled = false;
                            textBoxName.Enabled = false;
                        }

                        projectTaskTemplateDataControl1.Enabled = true;

                        // Checked for any template with an EmployeeId; the placeholder starts with
                        // the current user's id, so it starts checked.
                        checkBoxPrivateTemplate.Checked = template.EmployeeId != null;
                        textBoxName.Text = template.Name;

                        // The stored Data value is turned back into options for the control; the
                        // placeholder's Data of 0 gives its starting option set.
                        TaskTemplateDataOptions options = new TaskTemplateDataOptions(template.Data);

                        projectTaskTemplateDataControl1.Options = options;
                    }
                    else
                    {
                        // Without a selection every input is cleared and disabled.
                        checkBoxPrivateTemplate.Enabled = false;
                        textBoxName.Text = string.Empty;
                        textBoxName.Enabled = false;
                        projectTaskTemplateDataControl1.Enabled = false;
                    }
                }
                finally
                {
                    isFilling = false;
                }
            }
        }

        /// <summary>
        /// Fills the template list view.
        /// </summary>
        private void FillTemplateList()
        {
            // BeginUpdate and EndUpdate batch the item changes so the list repaints once.
            listViewTemplates.BeginUpdate();

            listViewTemplates.Items.Clear();

            // The placeholder is always the first item and is recognised everywhere by its empty
            // Guid.
            var customTemplate = new TaskTemplatesData
            {
                Guid = Guid.Empty,
                Name = "<Neue Vorlage>",
                EmployeeId = CacheManager.Instance.UserInfo.Id,
                Data = 0
            };

            AddTemplateToListView(customTemplate);

            var validTemplates = new SortedDictionary<string, TaskTemplatesData>();

            // Add all valid task templates
            for (var i = 0; i < taskTemplates.Count; i++)
            {
                // Only templates of this dialog's kind (project or tasks) are listed, and global
                // ones (no EmployeeId) only for users with the EditProjectTemplates privilege.
                if (templateType == TaskTemplateType.Project && taskTemplates[i].IsProject ||
                    templateType == TaskTemplateType.Tasks && !taskTemplates[i].IsProject)
                {
                    if (taskTemplates[i].EmployeeId != null ||
                        CacheManager.Instance.UserInfo.Privileges.EditProjectTemplates)
                    {
                        // The key puts private templates (prefix "a") before global ones (prefix
                        // "b"), sorted by name within each group, and a counter suffix keeps
                        // duplicate names: two private "Bau" templates get "aBau0" and "aBau1", a
                        // global "Bau" gets "bBau0".
                        var sortName = (taskTemplates[i].EmployeeId != null ? "a" : "b") +
                                       taskTemplates[i].Name + "0";
                        var add = 0;

                        while (validTemplates.ContainsKey(sortName))
                        {
                            add++;
                            sortName = (taskTemplates[i].EmployeeId != null ? "a" : "b") +
                                       taskTemplates[i].Name + add;
                        }

                        validTemplates.Add(sortName,
                            taskTemplates[i]);
                    }
                }
            }

            // Add private templates first then global templates  
            foreach (var kvp in validTemplates)
            {
                // SortedDictionary enumerates in key order, so items follow the placeholder in
                // that grouped, name-sorted order.
                AddTemplateToListView(kvp.Value);
            }

            listViewTemplates.EndUpdate();
            // Items[0] is always the placeholder; selecting it raises SelectedIndexChanged, which
            // fills the form and sets the OK button.
            listViewTemplates.Items[0].Selected = true;
        }

        /// <summary>
        /// This form is loaded so let's access the database to get the data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormProjectTaskTemplateAddLoad(object sender, EventArgs e)
        {
            RunBackgroundWorker();
        }

        /// <summary>
        /// Returns the selected options.
        /// </summary>
        /// <returns></returns>
        private TaskTemplateDataOptions GetSelectedOptions()
        {
            // This is the object FillFormWithSelectedTemplate last gave the control, built from
            // the selected template's Data.
            return projectTaskTemplateDataControl1.Options;
        }

        /// <summary>
        /// Handles the click of the button to select all options. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonSelectAllClick(object sender, EventArgs e)
        {
            // Only the option control changes; nothing is saved until OK.
            projectTaskTemplateDataControl1.SelectAll();
        }

        /// <summary>
        /// Handles the click of the button to select none of the options. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonSelectNoneClick(object sender, EventArgs e)
        {
            projectTaskTemplateDataControl1.SelectNone();
        }

        /// <summary>
        /// Handles the state change of the private checkbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCheckBoxPrivateTemplateCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes made by FillFormWithSelectedTemplate are ignored.
                if (isFilling)
                {
                    return;
                }

                if (SelectedTemplate != null)
                {
                    TaskTemplatesData template = SelectedTemplate;

                    // Only the placeholder records the choice, so selecting it again restores the
                    // checkbox; existing templates keep their owner, and CreateTaskTemplate reads
                    // the checkbox itself.
                    if (template.Guid == System.Guid.Empty)
                    {
                        template.EmployeeId = checkBoxPrivateTemplate.Checked
                            ? CacheManager.Instance.UserInfo.Id
                            : (int?)null;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The selected template has been changed, so let's fill the
        /// form with the current selected template.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnListViewTemplatesSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The ListView also raises this event while nothing is selected, as between
                // deselecting the old item and selecting the new one; those moments are skipped so
                // the form keeps its values.
                if (SelectedTemplate != null)
                {
                    FillFormWithSelectedTemplate();
                    EnableDialogButtons();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Handles the change of the text box name.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTextBoxNameTextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isFilling)
                {
                    return;
                }

                if (SelectedTemplate != null)
                {
                    TaskTemplatesData template = SelectedTemplate;

                    // A typed name is kept on the placeholder so selecting it again restores it;
                    // existing template names are never changed here.
                    if (template.Guid == System.Guid.Empty)
                    {
                        template.Name = textBoxName.Text;
                    }
                }

                // Runs on every edit, so clearing the name disables OK at once.
                EnableDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
    }
}
