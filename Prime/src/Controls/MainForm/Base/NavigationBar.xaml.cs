/*
 * Hosts a project tree and an organisation tree in tabbed panes and tracks which one is active.
 * ActivePane holds the active pane's name, CurrentKey maps it to "Projects" or "Organization", and
 * CurrentTree and CurrentTreeItem2 use that key to pick a tree. Initialize must run first: it
 * initializes both trees and subscribes SelectedNodeChanged, which forwards the newly selected
 * node's menu item to the main window. SetActive activates a pane, records its name and then lets
 * UpdateIsActive mark only the matching tree as active. Exceptions in the public methods are
 * passed to Globals.HandleException instead of propagating.
 */
using Infragistics.Windows.DockManager;
using Prime.Client.Controls.Menu;
using Prime.Client.Controls.TreeViews;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Client.HelperClasses;
using Prime.Client.MainSettings;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Prime.DataObjects;

namespace Prime.Client.Controls.MainForm.Base
{
    public partial class NavigationBar : TabGroupPane, INotifyPropertyChanged
    {
        #region Properties

        public string ActivePane { get; set; }

        public string CurrentKey
        {
            get
            {
                // The strings match the pane names that SetActive stores from ContentPane.Name; an
                // unset or unknown ActivePane yields an empty key.
                switch (ActivePane)
                {
                    case "projectTreePane": return "Projects";
                    case "organisationTreePane":return "Organization";
                    default: return string.Empty;
                }
            }
        }

        public TreeViewItemBase CurrentTreeItem2
        {
            get
            {
                switch (CurrentKey)
                {
                    case "Projects": return this.projectTree.SelectedNode;
                    // Any key other than "Projects", including the empty key, falls back to the
                    // organisation tree, so a tree is returned even when no pane has been
                    // activated.
                    default: return this.organisationTree.SelectedNode;
                }
            }
        }

        public TreeBase CurrentTree
        {
            get
            {
                switch (CurrentKey)
                {
                    case "Projects": return this.projectTree;
                    default: return this.organisationTree;
                }
            }
        }

        public ProjectTree ProjectTree
        {
            get { return projectTree; }
        }

        public OrganizationTree OrganisationTree
        {
            get { return organisationTree; }
        }

        #endregion

        #region Eventhandling

        public NavigationBar()
        {
            InitializeComponent();
        }

        #endregion
    

        public void Initialize()
        {
            try
            {
                this.projectTree.Initialize();
                this.organisationTree.Initialize();

                projectTree.RegisterActualEvents(false);
                organisationTree.RegisterActualEvents(false);

                // Both trees share one handler, and the handler does not check which tree raised
                // the event.
                this.organisationTree.SelectedNodeChanged += SelectedNodeChanged;
                this.projectTree.SelectedNodeChanged += SelectedNodeChanged;
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            try
            {
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }
        #endregion

        public void SetActive(string pane)
        {
            try
            {
                // Any value other than "projectTreePane" selects the organisation pane.
                ContentPane p = pane == "projectTreePane" ? projectTreePane : organisationTreePane;
                if (p != null)
                {
                    p.Activate();
                    // ActivePane must be set before UpdateIsActive, because that method reads
                    // CurrentKey, which is derived from ActivePane.
                    ActivePane = p.Name;
                    UpdateIsActive(true);
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }


        public void UpdateIsActive(bool active)
        {
            try
            {
                // At most one tree ends up active; passing false clears both, and an unrecognised
                // pane name leaves both inactive.
                this.organisationTree.IsActive = active && CurrentKey == "Organization";
                this.projectTree.IsActive = active && CurrentKey == "Projects";
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }


        public void ShowSearch()
        {
            try
            {
                this.organisationTree.ShowSearch();
                this.projectTree.ShowSearch();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }


        private void SelectedNodeChanged(TreeViewItemBase oldNode, TreeViewItemBase newNode)
        {
            // A change to or from no selection is ignored; when the old and new node are equal,
            // the fifth argument is false.
            if (oldNode != null && newNode != null)
            {
                App.MyMainWindow.UpdateViewAsync("Navi", newNode.GetMenuDependencyItem(), true, !(oldNode == newNode), false, false, false, "NavigationBar SelectedNodeChanged");
            }
        }

        public void UpdatePaneLayout()
        {
            try
            {
                // Only the organisation pane follows this setting; the project pane's visibility
                // is not changed here.
                organisationTreePane.Visibility = PrimeClientSettings.Instance.CanSeeOrganizationTree ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception);
            }
        }
    }
}
