/*
 * Hosts one list page at a time and switches between pages as navigation nodes are chosen.
 * Requests go into the contents queue through AddShowContent; while one request is being
 * processed, further requests only queue up, and after each run the newest queued request is taken
 * and the queue is cut up to its first equal entry. A request that calls for a change sets the
 * current key and node, then a MyBackGroundWorker runs UpdateContentExecution. That method creates
 * the page for the node's ListKey on first use (or maps unknown keys to the shared ContentMissing
 * fallback), makes it current, loads its data and restores focus. Pages are created once per key
 * and kept in initializedControls; they are hidden, not removed, when another page takes over.
 */
using Infragistics.Windows.DockManager;
using Prime.Client.Controls.Menu;
using Prime.Client.Controls.MainForm.Pages.Organization;
using Prime.Client.Controls.MainForm.Pages.Project;
using Prime.Client.Controls.TreeViews.Base;
using Prime.Client.Controls.TreeViews.Nodes;
using Prime.Client.Extensions;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.Tools;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prime.Client.Controls.MainForm.Base
{
    /// <summary>
    /// Ermöglicht die Darstellung von mehreren verschiedenen Contents
    /// </summary>
    public partial class MultiContentControl : ContentPane, ISelectedItemHandler
    {
        /// <summary>
        /// Pending show requests, stored as (node, forceSetContent) pairs; only the last entry is
        /// ever shown, and RemoveContent trims entries from the front of the list.
        /// </summary>
        private readonly List<Tuple<MenuDependencyItem, bool>> contents = new List<Tuple<MenuDependencyItem, bool>>();

        /// <summary>
        /// Die Zuordnung von Contents zu Content-Zugriffsdaten
        /// </summary>
        private readonly Dictionary<string, Type> controls;

        /// <summary>
        /// Die Einzelnen Contents 
        /// </summary>
        private readonly Dictionary<string, IContentControl> initializedControls;

        /// <summary>
        /// Der Aktuelle Content
        /// </summary>
        private string currentNodeTypeKey;

        /// <summary>
        /// A single ContentMissing instance shared by every key that has no registered page;
        /// CreateMissingContent creates it lazily.
        /// </summary>
        private ContentMissing contentMissing;

        /// <summary>
        /// The node passed to ToBeFocused, to be focused once loading finishes; it is cleared after
        /// the attempt.
        /// </summary>
        private object toFocus;

        /// <summary>
        /// Key of the node last accepted by ShowContent; UpdateContentExecution only runs for an
        /// item with this key.
        /// </summary>
        private string currentTreeNode;

        /// <summary>
        /// True while a request is running; during that time AddShowContent only queues, and
        /// TryUpdateContent clears the flag once the queue is empty.
        /// </summary>
        private bool isProcessing;

        /// <summary>
        /// This value is passed as showInactive to the page's FocusChild.
        /// </summary>
        public bool DoShowInActive { get; set; }

        /// <summary>
        /// Das Aktuelle Element des Aktuellen Controls
        /// </summary>
        public MenuDependencyItem CurrentListItem 
        { 
            get 
            { 
                return this.CurrentContent?.CurrentMenuItem; 
            } 
        }
        
        /// <summary>
        /// Der Aktuelle Content
        /// </summary>
        public IContentControl CurrentContent { get; set; }

        public bool IsLoading { get; set; }

        /// <summary>
        /// Set by ToBeFocused; only when it is true does UpdateFocusBase try to focus or select
        /// anything, and UpdateFocus resets it.
        /// </summary>
        private bool hadFocus;


        /// <summary>
        /// Initialisiert eine neue InstanZ der <see cref="MultiContentControl"/> Klasse
        /// </summary>
        public MultiContentControl()
        {
            InitializeComponent();
            //Das Dictionary für die Contents
            this.controls = new Dictionary<string, Type>();

            //Das Dictionary für die zugriffsdaten
            this.initializedControls = new Dictionary<string, IContentControl>();

            // Registry keys are sourceType plus arg, so the two Assignment entries become
            // "AssignmentProject" and "AssignmentEmployee". A node's ListKey must equal such a key
            // to get its page; otherwise CreateMissingContent maps it to the ContentMissing
            // fallback.
            this.AddContentControl("Category", typeof(CategoryListPage), string.Empty);
            this.AddContentControl("Customer", typeof(CustomerListPage), string.Empty);
            this.AddContentControl("Project", typeof(ProjectListPage), string.Empty);
            this.AddContentControl("ProjectTask", typeof(ProjectTasksListPage), string.Empty);
            this.AddContentControl("Assignment", typeof(AssignmentListPage), "Project");
            this.AddContentControl("Assignment", typeof(AssignmentListPage), "Employee");
            this.AddContentControl("ProjectBudget", typeof(BudgetListPage), string.Empty);
            this.AddContentControl("PriceList", typeof(PriceListItemListPage), string.Empty);
            this.AddContentControl("PriceListList", typeof(PriceListListPage), string.Empty);
            this.AddContentControl("Branch", typeof(BranchListPage), string.Empty);
            this.AddContentControl("Department", typeof(DepartmentListPage), string.Empty);
            this.AddContentControl("Employee", typeof(EmployeeListPage), string.Empty);
            this.AddContentControl("EmployeeActivityType", typeof(EmployeeActivityTypeAssignmentListPage), string.Empty);
            this.AddContentControl("EmployeeAbsence", typeof(EmployeeAbsencePage), string.Empty);
        }


        /// <summary>
        /// Zeigt den Eintrag im Kontext in der Liste an
        /// </summary>
        /// <param name="node">Der Gewählte Knoten</param>
        /// <param name="forceSetContent">Gibt an ob zwingend der Content neu initialisiert werden soll</param>
        public void AddShowContent(MenuDependencyItem node, bool forceSetContent)
        {
            try
            {
                // A null node is ignored and nothing is queued.
                if (node == null)
                {
                    return;
                }
                GlobalsBase.Debug("AddShowContent " + node + " forceSetContent", "MultiContentControl");
                lock (this.contents)
                {
                    this.contents.Add(new Tuple<MenuDependencyItem, bool>(node, forceSetContent));
                }
                // Only the first request starts processing; later ones wait in the queue until
                // TryUpdateContent picks them up. Example: A is added, starts and needs a reload,
                // and B and C are added meanwhile; when A's worker finishes, C is shown and
                // RemoveContent drops both B and C.
                if (!this.isProcessing)
                {
                    if (this.contents.Count > 0)
                    {
                        this.isProcessing = true;
                        this.ShowContent(contents[contents.Count - 1].Item1, contents[contents.Count - 1].Item2);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        public void ItemSelected(string view, MenuDependencyItem oldItem, MenuDependencyItem newItem)
        {
            try
            {
                // view and oldItem are ignored, and the main window is asked to update the List
                // view for the new item.
                App.MyMainWindow.UpdateViewAsync("List", newItem, true, false, false, false, false, "MultiContentControl ItemSelected");
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Merkt das Element vor, das nach dem Laden fokussiert werden soll
        /// </summary>
        /// <param name="node">Der zu fokussierende Knoten</param>
        public void ToBeFocused(object node)
        {
            GlobalsBase.Debug("ToBeFocused " + node, "MultiContentControl");
            // The control is marked as loading before the content is shown, and hadFocus makes the
            // next UpdateFocusBase run use toFocus.
            this.IsLoading = true;
            this.hadFocus = true;
            this.toFocus = node;
        }

        /// <summary>
        /// Stellt den Root-Focus im Seitmodus bereit
        /// </summary>
        public void FocusMe()
        {
            try
            {
                GlobalsBase.Debug("FocusMe", "MultiContentControl");
                this.Focus();
                // Keyboard focus moves from the pane into the current page.
                this.CurrentContent.ReFocus();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Setzt die Ausgewählten elementes aktiv
        /// </summary>
        public bool SetActive()
        {
            try
            {
                GlobalsBase.Debug("SetActive", "MultiContentControl");
                this.Activate();
                if (this.CurrentContent != null)
                {
                    // Returns whether the page selected an item; the result is false when there is
                    // no current page or when an exception was handled.
                    return this.CurrentContent.EnsureItemselected();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return false;
        }

        /// <summary>
        /// Updatet das Aktive Elemente
        /// </summary>
        public void UpdateIsActive(bool deactivate)
        {
            try
            {
                GlobalsBase.Debug("UpdateIsActive " + deactivate, "MultiContentControl");
                if (this.CurrentContent != null)
                {
                    // The flag is passed unchanged to the current page; nothing happens before a
                    // page exists.
                    this.CurrentContent.UpdateIsActive(deactivate);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

        }

        /// <summary>
        /// Führt eindeutige Zugriffsdaten als dynmaische Daten den Initialsierungsdatne der Contents zu
        /// </summary>
        /// <param name="sourceType">Die Verwendete SourceKeyID</param>
        /// <param name="destinatinType">Der Type des Anzuzegenden Content</param>
        /// <param name="arg">Der Zusatz</param>
        private void AddContentControl(string sourceType, Type destinatinType, string arg)
        {
            try
            {
                GlobalsBase.Debug("AddContentControl " + sourceType + " " + destinatinType + " " + arg, "MultiContentControl");
                string compareString = sourceType + arg;
                // A key that is already registered keeps its first type, and later calls with the
                // same key are ignored.
                if (!this.controls.ContainsKey(compareString))
                {
                    this.controls.Add(compareString, destinatinType);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Zeigt den Inhalt des Aktuellen Knotens an
        /// </summary>
        private void ShowContent(MenuDependencyItem node, bool forceSetContent)
        {
            try
            {
                // This request is dropped together with all queued entries before its first equal
                // entry, so the queue keeps only requests newer than it.
                this.RemoveContent(node, forceSetContent);
                string newType = node.ListKey;
                bool diffentNode = this.currentTreeNode != node.Key;
                bool diffentNodeType = this.currentNodeTypeKey != newType;
                // A reload happens when it is forced, when the node key changed or when the list
                // type changed; otherwise the queue is checked again at once.
                if (forceSetContent || diffentNode || diffentNodeType)
                {
                    GlobalsBase.Debug("ShowContent forceSetContent: " + forceSetContent + " diffentNode " + diffentNode + " diffentNodeType " + diffentNodeType, "MultiContentControl");
                    this.IsLoading = true;
                    // Both keys are set before the worker starts, so UpdateContentExecution
                    // accepts only this node.
                    this.currentNodeTypeKey = newType;
                    this.currentTreeNode = node == null ? string.Empty : node.Key;
                    App.MyMainWindow.MenuManager.CurrentListItem = null;
                    // Execute runs UpdateContent, which reads the node back from the worker's
                    // Argument, and Finish calls TryUpdateContent, which continues with the next
                    // queued request.
                    MyBackGroundWorker<MenuDependencyItem> backGroundWorker = new MyBackGroundWorker<MenuDependencyItem>(node, newType);
                    backGroundWorker.Execute += this.UpdateContent;
                    backGroundWorker.Finish += this.TryUpdateContent;
                    backGroundWorker.RunWorkerAsync();
                }
                else
                {
                    // No reload is needed, so this goes straight on to the next queued request, or
                    // ends processing if none is left.
                    this.TryUpdateContent(null);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Hebt den Kontext auf
        /// </summary>
        /// <param name="node">Der gewählte Knoten</param>
        private void RemoveContent(MenuDependencyItem node, bool forceSetContent)
        {
            try
            {
                lock (this.contents)
                {
                    GlobalsBase.Debug("RemoveContent  " + node, "MultiContentControl");
                    // IndexOf compares tuples by their components and returns -1 when the request
                    // is no longer queued, in which case nothing is removed. Example: for [A, B,
                    // C] and C, the index is 2, and the loop removes three items from the front.
                    var item = contents.IndexOf(new Tuple<MenuDependencyItem, bool>(node, forceSetContent));
                    for (int i = 0; i <= item; i++)
                    {
                        this.contents.RemoveAt(0);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }



        /// <summary>
        /// Aktuallisiert den Kontext 
        /// </summary>
        private void UpdateContent(MyBackGroundWorker<MenuDependencyItem> backGroundWorker)
        {
            this.UpdateContentExecution(backGroundWorker.Argument);
        }

        private void TryUpdateContent(MyBackGroundWorker<MenuDependencyItem> myBackGroundWorker)
        {
            // Reads the newest request, as AddShowContent does; with an empty queue, processing
            // stops so that the next AddShowContent can start it again.
            if (this.contents.Count > 0)
            {
                GlobalsBase.Debug("TryUpdateContent  " + this.contents[contents.Count - 1].Item1, "MultiContentControl");
                this.isProcessing = true;
                this.ShowContent(contents[contents.Count - 1].Item1, contents[contents.Count - 1].Item2);
            }
            else
            {
                this.isProcessing = false;
            }
        }

        /// <summary>
        /// Runs through the worker's Execute handler. It does nothing unless item.Key equals
        /// currentTreeNode. Otherwise it shows the loading state, makes sure a page for
        /// item.ListKey exists, switches to that page and loads the item into it, and then, even
        /// after a failure, leaves the loading state and restores focus.
        /// </summary>
        private void UpdateContentExecution(MenuDependencyItem item)
        {
            //Führt die eigentliche Aktion aus
            if (item.Key == this.currentTreeNode)
            {
                GlobalsBase.Debug("UpdateContent  " + item.ListKey + " " + item.Key, "MultiContentControl");
                this.SetIsLoading(true, string.Empty);
                string old = string.Empty;
                try
                {
                    // Unknown list keys are mapped to the shared ContentMissing here, so the block
                    // below only creates registered pages.
                    DispatchHelper.Invoke(this.Dispatcher, CreateMissingContent, item.ListKey);
                    if (!this.initializedControls.ContainsKey(item.ListKey))
                    {
                        DispatchHelper.Invoke(this.Dispatcher, InitializeControl, item);
                        // Runs once per key, right after creation and before the page is added to
                        // MainPanel.
                        this.initializedControls[item.ListKey].InitializeLayout();
                        DispatchHelper.Invoke(this.Dispatcher, () =>
                        {
                            this.MainPanel.Children.Add((System.Windows.UIElement)this.initializedControls[item.ListKey]); //Ermöglicht die Allgemeine dartstellung des Content-Panels
                        });

                    }
                    // old is the key of the previously current page and is used afterwards to hide
                    // that page; it stays empty if anything fails before this point.
                    old = (string)DispatchHelper.Invoke2(this.Dispatcher, SetContent, item.ListKey);
                    DispatchHelper.Invoke(this.Dispatcher, this.initializedControls[item.ListKey].UpdateData, item);
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }
                finally
                {
                    // Runs even after a failure, so the loading overlay and wait cursor are taken
                    // away.
                    this.SetIsLoading(false, old);
                    DispatchHelper.Invoke(this.Dispatcher, UpdateFocusBase, old);

                }
            }
        }

        /// <summary>
        /// Switches the loading state. With loading true, it hides the current page and shows the
        /// loading control and a wait cursor. With false, it collapses the page named by old (if
        /// that is not the current page), hides the loading control and shows the current page. The
        /// "Missing" key is handled separately because the shared ContentMissing is stored under
        /// node keys, not under "Missing". Example: moving from "Customer" to "Project" passes old
        /// "Customer", which is collapsed while "Project" is made visible.
        /// </summary>
        public void SetIsLoading(bool loading, string old)
        {
            try
            {
                GlobalsBase.Debug("SetIsloading  " + loading + " " + old, "MultiContentControl");
                DispatchHelper.Invoke(this.Dispatcher, this.SetStatus, loading ? "Daten werden geladen ..." : "Bereit");
                if (this.CurrentContent != null)
                {
                    if (loading)
                    {
                        DispatchHelper.Invoke(this.Dispatcher, this.CurrentContent.Hide);
                        DispatchHelper.Invoke(this.Dispatcher, () =>
                        {
                            ((System.Windows.FrameworkElement)this.CurrentContent).Tag = string.Empty;
                        });
                    }
                    if (!string.IsNullOrEmpty(old) && old != this.CurrentContent.Key)
                    {
                        if (old == "Missing")
                        {
                            DispatchHelper.Invoke(this.Dispatcher, () =>
                            {
                                this.contentMissing.Visibility = System.Windows.Visibility.Collapsed;
                            });
                        }
                        else
                        {
                            DispatchHelper.Invoke(this.Dispatcher, () =>
                            {
                                ((System.Windows.FrameworkElement)this.initializedControls[old]).Visibility = System.Windows.Visibility.Collapsed;
                            });
                        }
                    }
                }
                DispatchHelper.Invoke(this.Dispatcher, () =>
                {
                    this.contentLoadingControl.Tag = loading ? "Show" : string.Empty;
                });
                DispatchHelper.Invoke(this.Dispatcher, () =>
                {
                    this.contentLoadingControl.Visibility = loading ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;//Zeigt die Lade-Animation an
                });
                this.IsLoading = loading;
                DispatchHelper.Invoke(this.Dispatcher, () =>
                {
                    this.Cursor = loading ? System.Windows.Input.Cursors.Wait : System.Windows.Input.Cursors.Arrow; //Ermöglicht die Darstellung der Wait bzw. Arrow ANimation für Mauszeiger
                });

                if (!loading)
                {
                    if (this.CurrentContent != null)
                    {
                        DispatchHelper.Invoke(this.Dispatcher, () =>
                        {
                            ((System.Windows.FrameworkElement)this.CurrentContent).Visibility = System.Windows.Visibility.Visible; //Ermöglicht die anzeige der Neuen Liste
                        });
                        DispatchHelper.Invoke(this.Dispatcher, () =>
                        {
                            ((System.Windows.FrameworkElement)this.CurrentContent).Tag = "Show";
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Forwards the status text to the main window; SetIsLoading calls this through the
        /// Dispatcher.
        /// </summary>
        private void SetStatus(string status)
        {
            App.MyMainWindow.SetStatus(status);
        }

        /// <summary>
        /// Setzt den Aktuellen Content 
        /// </summary>
        /// <param name="key">Der Verwendete Key</param>
        private object SetContent(string key)
        {
            // Returns the previous page's Key, or an empty string when there was none. A key
            // missing from initializedControls raises an exception that is handled, and
            // CurrentContent stays unchanged.
            string old = string.Empty;
            try
            {
                GlobalsBase.Debug("SetContent  " + key, "MultiContentControl");
                if (this.CurrentContent != null)
                {
                    old = this.CurrentContent.Key;
                }
                this.CurrentContent = this.initializedControls[key];
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return old;
        }

        /// <summary>
        /// Initialisiert und erstellt den jeweiligen Content aus den Verfügbaren Daten
        /// </summary>
        /// <param name="item">Der verwendete Knoten</param>
        private void InitializeControl(MenuDependencyItem item)
        {
            try
            {
                GlobalsBase.Debug("InitializeControl  " + item.ListKey + " " + item.Key, "MultiContentControl");
                // The page is created from the type registered in controls; the key must be
                // registered, otherwise the lookup fails, the error is handled and nothing is
                // added.
                this.initializedControls.Add(item.ListKey, Activator.CreateInstance(this.controls[item.ListKey]) as IContentControl);

                ((UserControl)this.initializedControls[item.ListKey]).HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch; //Fühlt den Gesamten Bereich aus
                ((UserControl)this.initializedControls[item.ListKey]).HorizontalContentAlignment = System.Windows.HorizontalAlignment.Stretch; //Fühlt den Gesamten Bereich aus
                ((UserControl)this.initializedControls[item.ListKey]).VerticalAlignment = System.Windows.VerticalAlignment.Stretch; //Fühlt den Gesamten Bereich aus
                ((UserControl)this.initializedControls[item.ListKey]).VerticalContentAlignment = System.Windows.VerticalAlignment.Stretch; //Fühlt den Gesamten Bereich aus
                ((UserControl)this.initializedControls[item.ListKey]).Visibility = System.Windows.Visibility.Collapsed; //Blendet den Content aus



                this.initializedControls[item.ListKey].DisplayType = item.DisplayType; //Ermöglicht den Zugriff auf die enums der Menüleiste

                this.initializedControls[item.ListKey].ItemHandler = this; //Ermöglicht die durchreichung des MenüHandlers
                this.initializedControls[item.ListKey].Key = item.ListKey; //Ermöglicht die zuordung eines Keys
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void UpdateFocusBase(string old)
        {
            try
            {
                if (this.hadFocus)
                {
                    // If neither the remembered node nor any item could be selected, the main
                    // window falls back to the "Navi" view.
                    if (!this.UpdateFocus(old))
                    {
                        App.MyMainWindow.CurrentView = "Navi";
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            // Called after every load, whether or not focus was restored.
            App.MyMainWindow.SetEnabledStatus(true, false, App.MyMainWindow.LastDestinationPane, true);

        }

        private bool UpdateFocus(string old)
        {
            bool result = false;
            try
            {
                GlobalsBase.Debug("UpdateFocus  " + toFocus, "MultiContentControl");
                // The node passed to ToBeFocused is tried first, and toFocus is cleared afterwards
                // whether or not it was found.
                if (this.hadFocus &&  this.toFocus != null)
                {
                    result = this.CurrentContent.FocusChild(this.toFocus, this.DoShowInActive);
                    this.toFocus = null;
                }
                if (!result && this.hadFocus)
                {
                    // Reached when no node was remembered or when FocusChild found no match.
                    result = this.CurrentContent.EnsureItemselected();
                }
                // hadFocus is reset so that a later load without ToBeFocused leaves focus alone.
                this.hadFocus = false;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return result;
        }

        /// <summary>
        /// Erstellt den Inhalt des Contents fehlen
        /// </summary>
        /// <param name="key">Der Eindeutige Schlüssel</param>
        private void CreateMissingContent(string key)
        {
            try
            {
                // Only keys with no registered type are handled here; afterwards they are
                // registered as ContentMissing, so this runs once per key.
                if (!this.controls.ContainsKey(key))
                {
                    GlobalsBase.Debug("Creating Missing Content  " + key, "MultiContentControl");
                    this.controls.Add(key, typeof(ContentMissing));
                    var makeit = false;
                    if (this.contentMissing == null)
                    {
                        this.contentMissing = new ContentMissing();
                        this.contentMissing.ItemHandler = this;
                        this.contentMissing.InitializeLayout();
                        this.contentMissing.Key = "Missing";
                        makeit = true;
                    }
                    if (!this.initializedControls.ContainsKey(key))
                    {
                        // Every unknown key points to the same instance, whose Key is "Missing".
                        this.initializedControls.Add(key, this.contentMissing);
                    }

                    // The shared instance is added to MainPanel only once, when it is first
                    // created.
                    if (makeit)
                    {
                        DispatchHelper.Invoke(this.Dispatcher, () =>
                        {
                            this.MainPanel.Children.Add(this.contentMissing); //Ermöglicht die Allgemeine dartstellung des Content-Panels
                        }); //Ermöglicht die Allgemeine dartstellung des Content-Panels                        
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Löscht die aktuell geladenen Daten 
        /// </summary>
        public void ClearData ()
        {
            // The shared ContentMissing can be visited once for each key it is stored under; its
            // ClearLoad does nothing.
            foreach (KeyValuePair<string, IContentControl> item in this.initializedControls)
            {
                item.Value.ClearLoad();
            }
        }

    }
}
