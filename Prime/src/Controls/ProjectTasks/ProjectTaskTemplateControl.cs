/*
 * Shows the tasks of one task template as a fully expanded tree. The first request for a template
 * GUID fetches its tasks from the web service, sorts them by Position and caches them per GUID.
 * Each later call reuses the cached list. FillTreeView clears and rebuilds the whole tree on every
 * call. It attaches each task recursively below the task whose Guid equals its ParentGuid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Prime.Client.Caching;
using Prime.Client.Resources;
using Prime.Client.WebService;
using Prime.DataObjects;

namespace Prime.Client.Controls.ProjectTasks
{
    /// <summary>
    /// Projekt Aufgabenvorlagen Anzeige
    /// </summary>
    public class ProjectTaskTemplateControl : UserControl
    {
        // List for caching the templates
        private readonly SortedList<Guid, List<TaskTemplatesTasksData>> templates;

        private IContainer components;
        private UltraTree ultraTree;

        /// <summary>
        /// ctor
        /// </summary>
        public ProjectTaskTemplateControl()
        {
            InitializeComponent();
            templates = new SortedList<Guid, List<TaskTemplatesTasksData>>();
        }

        /// <summary>
        /// Show selected template.
        /// </summary>
        /// <param name="templateGuid">The template to show</param>
        public void ShowTemplate(Guid templateGuid)
        {
            List<TaskTemplatesTasksData> responseTask;
            // The service is called only for a GUID not yet cached. Later calls reuse the stored,
            // already sorted list without refreshing it.
            if (!templates.ContainsKey(templateGuid))
            {
                var tasks = WebServiceCache.ProjectTaskTemplateService.GetTemplateTasks(templateGuid);
                // Copying into a new list means the sort does not reorder the collection the
                // service returned. The cast throws if that result is not a List.
                responseTask = new List<TaskTemplatesTasksData>((List<TaskTemplatesTasksData>)tasks);
                responseTask.Sort(CompareTemplatePosition);
            }
            else
            {
                responseTask = templates[templateGuid];
            }
            templates[templateGuid] = responseTask;

            FillTreeView(responseTask);
        }

        private static int CompareTemplatePosition(TaskTemplatesTasksData data1, TaskTemplatesTasksData data2)
        {
            // Ascending Position order here decides the order of siblings in the tree, because
            // children are added in list order.
            return data1.Position.CompareTo(data2.Position);
        }

        private static void SetNodeImage(UltraTreeNode node, TaskTemplatesTasksData task)
        {
            var image = Resources.ResourceHelper.ProjectTaskResourceHelper.GetProjectTaskImage(
                DataObjectExtensions.GetTaskType(task), 
                task.ChildCount > 0, 
                task.Active > 0, 
                false);
            node.Override.NodeAppearance.Image = image;
        }

        private void AddTaskToTreeView(
            TaskTemplatesTasksData taskData, 
            IList<TaskTemplatesTasksData> list,
            UltraTreeNode parentNode)
        {
            var timeManager = CacheManager.Instance.PrimeSettings;
            var node = new UltraTreeNode(taskData.Guid.ToString())
            {
                Text = string.Format("{0} ({1} PT)", taskData.Name, (taskData.Effort / 60 / timeManager.HoursPerDay).ToString("0.00"))                
            };
            SetNodeImage(node, taskData);

            if (parentNode == null)
            {
                ultraTree.Nodes.Add(node);
            }
            else
            {
                parentNode.Nodes.Add(node);
            }
            // Every node rescans the whole list for its children, so work grows with the square of
            // the task count.
            for (var i = 0; i < list.Count; i++)
            {
                if (list[i].ParentGuid == taskData.Guid)
                {
                    AddTaskToTreeView(list[i], list, node);
                }
            }
        }

        private void FillTreeView(IList<TaskTemplatesTasksData> list)
        {
            // BeginUpdate and EndUpdate bracket the rebuild so the tree is not redrawn for each
            // added node.
            ultraTree.BeginUpdate();
            this.ultraTree.Nodes.Clear();
            for (var i = 0; i < list.Count; i++)
            {
                // Only tasks with a null ParentGuid start a root branch. A task whose ParentGuid
                // matches no task in the list is never shown.
                if (list[i].ParentGuid == null)
                {
                    var data = list[i];
                    AddTaskToTreeView(data, list, null);
                }
            }
            this.ultraTree.ExpandAll();
            ultraTree.EndUpdate();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var columnSet = new UltraTreeColumnSet();
            this.ultraTree = new UltraTree();
            ((ISupportInitialize)this.ultraTree).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTree
            // 
            this.ultraTree.ColumnSettings.RootColumnSet = columnSet;
            this.ultraTree.Dock = DockStyle.Fill;
            this.ultraTree.Location = new Point(0, 0);
            this.ultraTree.Name = "ultraTree";
            this.ultraTree.Size = new Size(228, 211);
            this.ultraTree.TabIndex = 0;
            // 
            // ProjectTaskTemplateControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ultraTree);
            this.Name = "ProjectTaskTemplateControl";
            this.Size = new Size(228, 211);
            ((ISupportInitialize)this.ultraTree).EndInit();
            this.ResumeLayout(false);
        }
    }
}
