/*
 * A WinForms control that keeps loaded projects by id and shows one at a time in a single docked
 * ProjectPropertiesControl. A project is built from cached project data plus the settings, or
 * created new for id 0 when AllowCreateNew is set. Switching the shown project moves the
 * PropertyChanged subscription from the old project to the new one. The control passes those
 * changes on as CurrentProjectPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Prime.Client.Caching;
using Prime.Entities;
using Prime.DataObjects;
using Prime.Exceptions;

namespace Prime.Client.Controls
{
    public class MultiProjectPropertiesControl : UserControl
    {
        /// <summary>
        /// Entries are never removed here, so showing an id again reuses the same Project object
        /// and any edits made to it.
        /// </summary>
        private readonly SortedList<Int32, Project> projectList;
        private bool allowCreateNew;
        private Project currentProject;

        private IContainer components;
        private ProjectPropertiesControl projectPropertiesControl;

        public MultiProjectPropertiesControl()
        {
            InitializeComponent();
            projectList = new SortedList<Int32, Project>();
        }

        public event EventHandler CurrentProjectPropertyChanged;

        public Boolean AllowCreateNew
        {
            get
            {
                return allowCreateNew;
            }
            set
            {
                allowCreateNew = value;
            }
        }

        public Project CurrentProject
        {
            get
            {
                return currentProject;
            }
        }

        public Int32? CurrentProjectId
        {
            get
            {
                return currentProject != null ? (Int32?) currentProject.Id : null;
            }
        }

        public Boolean IsProjectLoaded(Int32 projectId)
        {
            return projectList.ContainsKey(projectId);
        }

        public void LoadProject(Int32 projectId)
        {
            Project project;
            PrimeSettingsData primeSettingsData = CacheManager.Instance.PrimeSettings.GetInternalData();

            // Id 0 without AllowCreateNew falls through to the cache lookup, which throws if no
            // project 0 exists.
            if (projectId == 0 && allowCreateNew)
            {
                project = new Project(primeSettingsData);
                project.StartAt = DateTime.Now;
            }
            else
            {
                ProjectData projectData = CacheManager.Instance.ProjectCacheInstance.Get(projectId);
                if (projectData == null)
                {
                    throw new EntityNotFoundException(String.Format("Project with id {0} could not be found.", projectId));
                }
                project = new Project(projectData, primeSettingsData);
            }

            // Assigning through the indexer replaces any project already stored under this id, so
            // calling LoadProject again discards the earlier instance.
            projectList[projectId] = project;
        }

        public void ShowProject(Int32 projectId)
        {
            // When the id is already shown, nothing is reloaded or reinitialised; when nothing is
            // shown, the null id never matches, so the project is shown.
            if (projectId != CurrentProjectId)
            {
                if(!projectList.ContainsKey(projectId))
                {
                    LoadProject(projectId);
                }

                // Unsubscribing first stops edits to a project that is no longer shown from still
                // raising CurrentProjectPropertyChanged.
                if (currentProject != null)
                {
                    currentProject.PropertyChanged -= CurrentProject_PropertyChanged;
                }
                currentProject = projectList[projectId];

                projectPropertiesControl.Init(null, null, null, CacheManager.Instance.PrimeSettings, currentProject, null);
                currentProject.PropertyChanged += CurrentProject_PropertyChanged;
            }
        }

        /// <summary>
        /// Unlike the id overload, this always rebinds, even for the project already shown, and
        /// stores the given instance under its Id.
        /// </summary>
        public void ShowProject(Project project)
        {
            if (currentProject != null)
            {
                currentProject.PropertyChanged -= CurrentProject_PropertyChanged;
            }
            projectList[project.Id] = project;
            currentProject = project;

            projectPropertiesControl.Init(null, null, null, CacheManager.Instance.PrimeSettings, currentProject, null);
            currentProject.PropertyChanged += CurrentProject_PropertyChanged;
        }

        private void CurrentProject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaiseCurrentProjectPropertyChangedEvent();
        }

        private void RaiseCurrentProjectPropertyChangedEvent()
        {
            // Skips raising the event when there are no subscribers.
            if (CurrentProjectPropertyChanged != null)
            {
                CurrentProjectPropertyChanged(this, EventArgs.Empty);
            }
        }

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
            projectPropertiesControl = new ProjectPropertiesControl();
            SuspendLayout();

            projectPropertiesControl.Dock = DockStyle.Fill;
            projectPropertiesControl.Location = new Point(0, 0);
            projectPropertiesControl.Name = "projectPropertiesControl";
            projectPropertiesControl.Size = new Size(403, 73);
            projectPropertiesControl.TabIndex = 0;

            Controls.Add(projectPropertiesControl);
            Name = "MultiProjectPropertiesControl";
            Size = new Size(403, 73);
            ResumeLayout(false);
        }
    }
}
