using Infragistics.Win.UltraWinTabControl;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Client.Controls;
using Prime.Client.Entities;
using Prime.Client.WebService;
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging.Binary;
using Prime.ListObjects;
using Prime.Data.Reference;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Prime.Client.Resources.ResourceHelper;
using Prime.CacheInterfaces;

namespace Prime.Client.Forms
{
    /// <summary>
    /// Zeitbuchungsverwaltung
    /// </summary>
    public class FormEditTimeRecords : Form
    {
        /// <summary>
        /// Anzahl Datensätze die bei einem Update pro Aufruf des Webservice 
        /// verändert bzw. gelöscht werden.
        /// </summary>
        private const int UpdateSize = 10;

        /// <summary>
        /// Art der Änderung an den Datensätzen.
        /// </summary>
        private enum ChangeOption
        {
            /// <summary>
            /// Returned by SelectedChangeOption when no checked option leads to an action. If the
            /// wizard still executes with this value, nothing is sent, but the follow-up question
            /// is still shown.
            /// </summary>
            None,
            Delete,
            /// <summary>
            /// Writes back only the edited description and duration. It is chosen when "don't move"
            /// is checked together with the apply-changes box.
            /// </summary>
            Change,
            /// <summary>
            /// Reassigns records to another customer, project or task. It can also send the grid
            /// edits and remaps activity types.
            /// </summary>
            MoveToProject,
            /// <summary>
            /// Sets one activity type on every checked record of the single filtered project task.
            /// </summary>
            MoveToActivityType
        };

        /// <summary>
        /// Index der Seiten im Tab-Control.
        /// </summary>
        private enum Page
        {
            /// <summary>
            /// Sentinel returned by the page search methods when no reachable tab exists in that
            /// direction. Callers test for it before assigning CurrentPage.
            /// </summary>
            None = -1,
            /// <summary>
            /// Min and Max bound the navigation loops. Every value from Min to Max must equal the
            /// index of a tab added in InitializeComponent, in the same order, because pages are
            /// addressed by tab index.
            /// </summary>
            Min = 0,
            Info = 0,
            EmployeeFilter = 1,
            Project = 2,
            ProjectTask = 3,
            /// <summary>
            /// Maps to the tab keyed FilterActivity, which the designer hides. Navigation therefore
            /// always skips it, and PageInit has no case for it.
            /// </summary>
            Activities = 4,
            ActivityTypes = 5,
            ViewTimeRecords = 6,
            ChangeOptions = 7,
            MoveRecords = 8,
            MoveToTask = 9,
            /// <summary>
            /// Index 10 is the tab keyed ChangeActivityTypes. Its page is ultraTabPageControl12,
            /// not ultraTabPageControl10.
            /// </summary>
            MoveActivityTypes = 10,
            /// <summary>
            /// Last tab; on this page the Next button runs the change instead of navigating.
            /// </summary>
            Finish = 11,
            Max = 11
        };

        #region Constructor ---------------------------------------------------

        /// <summary>
        /// Erzeugt eine neue Instanz des Formulars.
        /// </summary>
        public FormEditTimeRecords()
        {
            // Controls must exist before anything below touches them. The designer code also wires
            // buttonRefresh.Click, which is why that handler is missing from the list below.
            InitializeComponent();

            // The Info tab gets its icon here from the resource helper; the designer only gives it
            // an empty appearance object.
            tabControl.Tabs["Info"].Appearance.Image = ResourceHelper.GetImage( "Information16" );

            ShowInTaskbar = false;

            // The controller holds the loaded records, their checked state, the date range and the
            // filter lists. The grid control and the date pickers share this one instance.
            controller = new TimeRecordsController();
            CurrentPage = Page.Min;
            // The pickers are seeded from the controller before their ValueChanged handlers are
            // attached below, so these two assignments do not write back into the controller.
            dateTimeMinDate.Value = controller.MinDate;
            dateTimeMaxDate.Value = controller.MaxDate;
            // Hands the shared controller to the record grid on the view page.
            timeRecordsEditControl.Controller = controller;

            // Event handlers
            controller.SelectedRecordsChanged += OnControllerSelectedRecordsChanged;
            // Clicking a tab goes through the same CurrentPage setter as the Previous and Next
            // buttons, so page init and tab updates run either way.
            tabControl.ActiveTabChanged += OnTabControlActiveTabChanged;
            dateTimeMinDate.ValueChanged += OnDateTimeMinDateValueChanged;
            dateTimeMaxDate.ValueChanged += OnDateTimeMaxDateValueChanged;
            buttonCancel.Click += OnButtonCancelClick;
            buttonNext.Click += OnButtonNextClick;
            buttonPrevious.Click += OnButtonPreviousClick;
            buttonRefreshEmployeeFilter.Click += OnButtonRefreshEmployeeFilterClick;
            buttonRefreshProjectFilter.Click += OnButtonRefreshProjectFilterClick;
            buttonRefreshActivityTypeFilter.Click += OnButtonRefreshActivityTypeFilterClick;
            buttonSelectAllTimeRecords.Click += OnButtonSelectAllTimeRecordsClick;
            buttonSelectNoneTimeRecords.Click += OnButtonSelectNoneTimeRecordsClick;
            optionSetEmployeeFilter.ValueChanged += OnOptionSetEmployeeFilterValueChanged;
            optionSetProjectFilter.ValueChanged += OnOptionSetProjectFilterValueChanged;
            optionSetProjectTaskFilter.ValueChanged += OnOptionSetProjectTaskFilterValueChanged;
            optionSetActivityTypeFilter.ValueChanged += OnOptionSetActivityTypeFilterValueChanged;
            // All four option radio buttons share one handler. It reruns tab enabling and the rule
            // for the apply-changes checkbox.
            radioButtonOptionsDontMove.CheckedChanged += OnRadioButtonOptionsCheckedChanged;
            radioButtonOptionsDelete.CheckedChanged += OnRadioButtonOptionsCheckedChanged;
            radioButtonOptionsMoveToProject.CheckedChanged += OnRadioButtonOptionsCheckedChanged;
            radioButtonOptionsMoveActivityType.CheckedChanged += OnRadioButtonOptionsCheckedChanged;
            // Toggling apply-changes can make the Finish tab reachable, so it also refreshes tabs
            // and buttons.
            checkBoxOptionsApplyChanges.CheckedChanged += OnCheckBoxOptionsApplyChangesCheckedChanged;
            projectCustomerSelectionControl1.SelectionChanged += OnProjectCustomerSelectionControl1SelectionChanged;
            projectCustomerSelectionMove.SelectionChanged += OnProjectCustomerSelectionMoveSelectionChanged;
            projectTaskSelectionMoveTo.SelectedTaskChanged += OnProjectTaskSelectionMoveToSelectedTaskChanged;
            activityTypeSelectionMoveTo.SelectedItemChanged += OnActivityTypeSelectionMoveToSelectedItemChanged;
            // The mapping control reports when its activity type mapping turns valid or invalid,
            // and that state gates the Finish tab for project moves.
            timeRecordEditActivityTypesControl.ValidChanged += OnTimeRecordEditActivityTypesControlValidChanged;
            buttonSetDates.Click += OnButtonSetDatesClick;
            checkBoxShowInactiveCustomerProjects.CheckedChanged += OnCheckBoxShowInactiveCustomerProjects_CheckedChanged;
        }

        /// <summary>
        /// Reloads the move-target project tree so the inactive customers/projects checkbox takes
        /// effect at once.
        /// </summary>
        private void OnCheckBoxShowInactiveCustomerProjects_CheckedChanged( object sender, EventArgs e )
        {
            RefreshProjectSelectionMoveToControl();
        }

        #endregion

        #region Properties ----------------------------------------------------

        /// <summary>
        /// Ruft die aktuelle Seite ab oder legt diese fest.
        /// </summary>
        private Page CurrentPage
        {
            get
            {
                return currentPage;
            }
            set
            {
                // Re-entry guard: if the tab switch below raises ActiveTabChanged, its handler
                // calls back in with the same value and stops here. This way PageInit runs only
                // once per page change.
                if ( value != currentPage )
                {
                    // currentPage is assigned before the tab is switched. In the opposite order
                    // the re-entrant call would see a different value, pass the guard and run the
                    // page init a second time.
                    currentPage = value;
                    // The tab only needs moving when the change came from code, such as the
                    // buttons. When the user clicked the tab, it is already active.
                    if ( tabControl.ActiveTab.Index != ( int ) currentPage )
                    {
                        tabControl.ActiveTab = tabControl.Tabs[( int ) currentPage];
                        tabControl.SelectedTab = tabControl.Tabs[( int ) currentPage];
                    }
                    // Order matters: PageInit may load data and fill SelectedProjects or the
                    // selection controls. UpdateTabs and UpdateDialogButtons then read that state
                    // to decide which pages are reachable.
                    PageInit();
                    UpdateTabs();
                    UpdateDialogButtons();
                }
            }
        }

        /// <summary>
        /// Ruft die Filterung der vönf der Page ausgewählten Tätigkeitsarten
        /// oder <c>null</c> ab, wenn keine Filterung vorgenommen werden soll.
        /// </summary>
        private IList<Guid> FilterActivityType
        {
            get
            {
                // In each filter option set, index 1 is the "selected items only" choice defined
                // in the designer. Index 0 means no filter and is returned as null.
                if ( optionSetActivityTypeFilter.CheckedIndex == 1 )
                    return activityTypeSelectionControl.CheckedActivityTypeGuids;
                else
                    return null;
            }
        }

        /// <summary>
        /// Ruft den Id des ausgewählten Customers im Page zur 
        /// Projektauswahl (Filter) oder <c>null</c> ab, wenn keine 
        /// Filterung vorgenommen werden soll.
        /// </summary>
        private int? FilterCustomer
        {
            get
            {
                // Returns only the customer id of the filter selector. FilterProject reads the
                // project id separately, and both are null while index 0 is chosen.
                if ( optionSetProjectFilter.CheckedIndex == 1 )
                    return projectCustomerSelectionControl1.SelectedCustomerId;
                else
                    return null;
            }
        }

        /// <summary>
        /// Ruft den Id des ausgewählten Projekts im Page zur 
        /// Projektauswahl (Filter) oder <c>null</c> ab, wenn keine 
        /// Filterung vorgenommen werden soll.
        /// </summary>
        private int? FilterProject
        {
            get
            {
                if ( optionSetProjectFilter.CheckedIndex == 1 )
                    return projectCustomerSelectionControl1.SelectedProjectId;
                else
                    return null;
            }
        }

        /// <summary>
        /// Ruft die Id des ausgewählten Vorgang im Page zur 
        /// Vorgangauswahl (Filter) ab oder <c>null</c>, wenn keine 
        /// Filterung vorgenommen werden soll.
        /// </summary>
        private IList<ProjectTaskListItem> FilterProjectTask
        {
            get
            {
                // A task filter only applies while a project filter is active, because the task
                // tree is loaded per project. Without a project this returns null even when
                // "selected tasks" is chosen.
                if ( FilterProject.HasValue && optionSetProjectTaskFilter.CheckedIndex == 1 )
                    return projectTaskSelectionControl1.CheckedTasks;
                else
                    return null;
            }
        }

        /// <summary>
        /// Ruft die ausgewählte Änderungsart ab.
        /// </summary>
        private ChangeOption SelectedChangeOption
        {
            get
            {
                // Delete wins only while its button is enabled. A delete option still checked from
                // an earlier pass with zero records is therefore ignored. Example: "don't move"
                // checked with apply-changes unchecked falls through to None.
                if ( radioButtonOptionsDelete.Checked && radioButtonOptionsDelete.Enabled )
                    return ChangeOption.Delete;
                else if ( radioButtonOptionsDontMove.Checked && checkBoxOptionsApplyChanges.Checked )
                    return ChangeOption.Change;
                else if ( radioButtonOptionsMoveToProject.Checked )
                    return ChangeOption.MoveToProject;
                else if ( radioButtonOptionsMoveActivityType.Checked )
                    return ChangeOption.MoveToActivityType;
                else
                    return ChangeOption.None;
            }
        }

        /// <summary>
        /// Projects of the checked records, filled by UpdateSelectedProject when the options page
        /// opens; it is null until then. The options and finish pages read it for the project count
        /// and for the source project's name and customer.
        /// </summary>
        private ProjectData[] SelectedProjects { get; set; }

        #endregion

        #region EventHandling Overrides ---------------------------------------

        /// <summary>
        /// Wird aufgerufen, wenn das Formular den Fokus erhält.
        /// </summary>
        /// <param name="e">Argumente des Ergeignisses</param>
        protected override void OnActivated( EventArgs e )
        {
            base.OnActivated( e );

            // Label widths depend on the tab page width, so they are recomputed on activation as
            // well as on resize.
            SetInfoLabelLayout();
        }

        /// <summary>
        /// Wird aufgerufen, wenn das Formular geladen wird.
        /// </summary>
        /// <param name="e">Argumente des Ereignisses</param>
        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );

            // Restores the saved window position before any data is loaded.
            Globals.LoadWindowPos( this );

            // Vorgangsdaten neu laden, da ein anderer Client Veränderungen gemacht haben könnte ...
            CacheManager.Instance.ProjectTaskCache.Refresh();

            // Mindestdatum für DateTimePicker holen
            var primeSettings = CacheManager.Instance.PrimeSettings;
            // Bookings on or before the closed period's end cannot be chosen. Both pickers get
            // this value as their lower limit, and SetDates raises dates from the server to it.
            minDate = primeSettings.PeriodEndDate.AddDays( 1 ); // Tag nach den aktuellen Zeitraum
            dateTimeMinDate.MinDate = minDate;
            dateTimeMaxDate.MinDate = minDate;

            // MitarbeiterTreeControl initialisieren
            employeeTree.Init( false, false, false, string.Empty, false, new List<int>(), false );
        }

        /// <summary>
        /// Wird aufgerufen, wenn das Formular geschlossen wird.
        /// </summary>
        /// <param name="e">Argumente des Ereignisses</param>
        protected override void OnClosing( CancelEventArgs e )
        {
            // Caches holding booked time may be stale after bulk changes, so they are reset on
            // every close, including a cancel.
            CacheManager.Instance.ResetCachesWithBookedTime();

            // The position is saved before the base handler runs its closing logic.
            Globals.SaveWindowPos( this );
            base.OnClosing( e );
        }

        /// <summary>
        /// Wird aufgerufen, wenn das Formular neu in der Größe angepaßt wird.
        /// </summary>
        /// <param name="e">Argumente des Ereignisses</param>
        protected override void OnResize( EventArgs e )
        {
            base.OnResize( e );

            SetInfoLabelLayout();
        }

        #endregion

        #region Page Seite "Mitarbeiterliste" ---------------------------------

        /// <summary>
        /// Initialisiert die Seite "Mitarbeiterliste".
        /// </summary>
        private void InitPageEmployeeFilter()
        {
            // The employee list is reloaded on every visit to this page, so it reflects the
            // current date range and project filter.
            RefreshEmployeeSelectionControl();
        }

        #endregion

        #region Page "Fertigstellen" ------------------------------------------

        /// <summary>
        /// Führt die Änderung an den ausgewählten Buchungen aus.
        /// </summary>
        private void ChangeTimeRecords()
        {
            // Dispatches on the option as it is at this moment. With None nothing is sent, but the
            // follow-up question below still appears.
            switch ( SelectedChangeOption )
            {
                case ChangeOption.Delete:
                    DeleteTimeRecords();
                    break;

                case ChangeOption.Change:
                    ChangeTimeRecordsChange();
                    break;

                case ChangeOption.MoveToProject:
                    ChangeTimeRecordsMove();
                    break;

                case ChangeOption.MoveToActivityType:
                    ChangeTimeRecordsActivityType();
                    break;
            }

            // The default button is No, so pressing Enter closes the form after a run.
            DialogResult result = MessageBox.Show( this, "Möchten Sie weitere Buchungen bearbeiten ?", "Weitere Buchungen bearbeiten", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 );
            if ( result == DialogResult.No )
                Close();
            else
            {
                // Clears the controller's record list before the wizard restarts at the employee
                // filter page. The filters and date range on the other pages stay as they are.
                controller.ResetList();

                // und zurück auf die Seite 1
                CurrentPage = Page.EmployeeFilter;
            }
        }

        /// <summary>
        /// Führt die Änderung an den ausgewählten Buchungen aus (Leistungsart).
        /// </summary>
        private void ChangeTimeRecordsActivityType()
        {
            // Uses every checked record, unlike the change option, which sends only the edited
            // ones.
            IList<TimeRecord> originalRecords = controller.SelectedRecords;
            int count = originalRecords.Count;
            // Batch size is the smaller of the record count and UpdateSize. Example: 23 records
            // give tableSize 10 and are sent as 10 with the Init call, then 10, then 3. With 0
            // records the Init call still goes out with an empty list and the loop never runs.
            int tableSize = ( count < UpdateSize ) ? count : UpdateSize;
            List<TimeRecordReferenceData> updateRecords = new List<TimeRecordReferenceData>( tableSize );
            TimeRecordReferenceData updateRecord;

            // Änderungen am Modell durchführen ...
            var activityTypeGuid = activityTypeSelectionMoveTo.SelectedAtivityType.Guid;

            // The first batch is built separately because it travels with the Init call that opens
            // the server-side run.
            for ( int i = 0; i < tableSize; i++ )
            {
                // Zeitbuchung
                updateRecord = new TimeRecordReferenceData()
                {
                    Id = originalRecords[i].Id
                };

                // With apply-changes checked, the description and duration edited in the grid go
                // along with the new activity type. The duration is narrowed to short to fit
                // ZeitDauer.
                if ( checkBoxOptionsApplyChanges.Checked )
                {
                    updateRecord.Bezeichnung = originalRecords[i].Description;
                    updateRecord.ZeitDauer = ( short ) originalRecords[i].Duration;
                }
                else
                {
                    // -1, weil im Web-Service .NET sonst der Hashcode verändert wird
                    updateRecord.Bezeichnung = "-1";
                    updateRecord.ZeitDauer = ( short ) -1;
                }

                updateRecords.Add( updateRecord );
            }

            // wir rechnen mit UpdateSize Schritten ...
            SetProgress( 0, count );
            // The Init call carries the user id, the change name and note from the finish page,
            // the first batch, the apply flag and the target activity type. It returns the Guid
            // that ties the following batches to the same run.
            Guid guid = WebServiceCache.TimeRecordEditService.ChangeTimeRecordsActivityTypeInit( CacheManager.Instance.UserInfo.Id, textBoxTimeRecordChangeName.Text, textBoxTimeRecordChangeNotice.Text, updateRecords, checkBoxOptionsApplyChanges.Checked, activityTypeGuid );

            // done counts records already sent; the progress bar advances after each service call
            // returns.
            int done = tableSize;
            SetProgress( done, count );
            while ( done < count )
            {
                updateRecords.Clear();
                // Takes the next slice starting at done, and the i < count bound trims the last
                // slice. Example: with 23 records and done at 20, only indexes 20 to 22 are added.
                for ( int i = done; i < ( done + tableSize ) && i < count; i++ )
                {
                    // Zeitbuchung
                    updateRecord = new TimeRecordReferenceData()
                    {
                        Id = originalRecords[i].Id
                    };

                    if ( checkBoxOptionsApplyChanges.Checked )
                    {
                        updateRecord.Bezeichnung = originalRecords[i].Description;
                        updateRecord.ZeitDauer = ( short ) originalRecords[i].Duration;
                    }
                    else
                    {
                        // -1, weil im Web-Service .NET sonst der Hashcode verändert wird
                        updateRecord.Bezeichnung = "-1";
                        updateRecord.ZeitDauer = ( short ) -1;
                    }

                    updateRecords.Add( updateRecord );
                }
                // Later batches repeat the apply flag and the activity type together with the run
                // Guid; only the record list changes between calls.
                WebServiceCache.TimeRecordEditService.ChangeTimeRecordsActivityType( guid, updateRecords, checkBoxOptionsApplyChanges.Checked, activityTypeGuid );
                // Math.Min keeps done from passing count on the short last batch, so the final
                // progress reads count of count.
                done = Math.Min( done + tableSize, count );
                SetProgress( done, count );
            }
        }

        /// <summary>
        /// Führt die Änderung an den ausgewählten Buchungen aus (Bezeichnung und Dauer).
        /// </summary>
        private void ChangeTimeRecordsChange()
        {
            // Only records edited in the grid are sent here, and each one always carries its new
            // description and duration. Checked records that were not changed are left alone.
            List<TimeRecord> originalRecords = controller.GetSelectedChangedRecords();
            int count = originalRecords.Count;
            int tableSize = ( count < UpdateSize ) ? count : UpdateSize;
            List<TimeRecordReferenceData> updateRecords = new List<TimeRecordReferenceData>( tableSize );

            // Änderungen am Modell durchführen ...
            for ( int i = 0; i < tableSize; i++ )
            {
                // Zeitbuchung
                TimeRecordReferenceData updateRecord = new TimeRecordReferenceData()
                {
                    Id = originalRecords[i].Id,
                    Bezeichnung = originalRecords[i].Description,
                    ZeitDauer = ( short ) originalRecords[i].Duration,
                };

                updateRecords.Add( updateRecord );
            }

            // wir rechnen mit UpdateSize Schritten ...
            SetProgress( 0, count );
            // Opens the run with the first batch; every ChangeTimeRecords call that follows passes
            // the returned Guid.
            Guid guid = WebServiceCache.TimeRecordEditService.ChangeTimeRecordsInit( CacheManager.Instance.UserInfo.Id, textBoxTimeRecordChangeName.Text, textBoxTimeRecordChangeNotice.Text, updateRecords );

            int done = tableSize;
            SetProgress( done, count );
            while ( done < count )
            {
                updateRecords.Clear();
                // Same slicing as in the other batch methods: done advances by tableSize and is
                // capped at count.
                for ( int i = done; i < ( done + tableSize ) && i < count; i++ )
                {
                    // Zeitbuchung
                    TimeRecordReferenceData updateRecord = new TimeRecordReferenceData()
                    {
                        Id = originalRecords[i].Id,
                        Bezeichnung = originalRecords[i].Description,
                        ZeitDauer = ( short ) originalRecords[i].Duration
                    };

                    updateRecords.Add( updateRecord );
                }
                WebServiceCache.TimeRecordEditService.ChangeTimeRecords( guid, updateRecords );
                done = Math.Min( done + tableSize, count );
                SetProgress( done, count );
            }
        }

        /// <summary>
        /// Führt die Änderung an den ausgewählten Buchungen aus (Zuweisung Vorgang).
        /// </summary>
        private void ChangeTimeRecordsMove()
        {
            // Every checked record is moved, edited or not. Edits only travel along when
            // apply-changes is checked.
            IList<TimeRecord> originalRecords = controller.SelectedRecords;
            int? newCustomer = null;
            int? newProject = null;
            int? newTask = null;

            int count = originalRecords.Count;
            int tableSize = ( count < UpdateSize ) ? count : UpdateSize;
            List<TimeRecordReferenceData> updateRecords = new List<TimeRecordReferenceData>( tableSize );

            #region Vorgang setzen
            // A selected customer takes precedence: only newCustomer is then set, and project and
            // task stay null. Otherwise a selected project sets newProject, plus newTask when a
            // target task was picked on the task page.
            if ( projectCustomerSelectionMove.SelectedCustomerId.HasValue )
                newCustomer = projectCustomerSelectionMove.SelectedCustomerId.Value;
            else if ( projectCustomerSelectionMove.SelectedProjectId.HasValue )
            {
                newProject = projectCustomerSelectionMove.SelectedProjectId.Value;
                if ( projectTaskSelectionMoveTo.SelectedProjectTask != null )
                    newTask = projectTaskSelectionMoveTo.SelectedProjectTask.Id;
            }
            #endregion

            for ( int i = 0; i < tableSize; i++ )
            {
                // Zeitbuchung
                TimeRecordReferenceData updateRecord = new TimeRecordReferenceData();

                updateRecord.Id = originalRecords[i].Id;
                if ( checkBoxOptionsApplyChanges.Checked )
                {
                    updateRecord.Bezeichnung = originalRecords[i].Description;
                    updateRecord.ZeitDauer = ( short ) originalRecords[i].Duration;
                }
                else
                {
                    // -1, weil im Web-Service .NET sonst der Hashcode verändert wird
                    updateRecord.Bezeichnung = "-1";
                    updateRecord.ZeitDauer = ( short ) -1;
                }

                // Records without an activity type leave ActivityTypeGuid unset. The others get
                // the type that the mapping page assigns to their current type.
                if ( originalRecords[i].ActivityTypeGuid != null )
                {
                    var mapping = timeRecordEditActivityTypesControl.GetActivityTypeMapping( originalRecords[i].ActivityTypeGuid.Value );
                    updateRecord.ActivityTypeGuid = mapping;
                }
                updateRecords.Add( updateRecord );
            }

            // wir rechnen mit UpdateSize Schritten ...
            SetProgress( 0, count );
            // If no target was chosen at all, the run falls back to ChangeTimeRecordsInit, so only
            // edits and activity type mappings are sent. Otherwise MoveTimeRecordsInit carries the
            // target ids.
            Guid guid = ( newCustomer == null && newProject == null && newTask == null ) ? WebServiceCache.TimeRecordEditService.ChangeTimeRecordsInit( CacheManager.Instance.UserInfo.Id, textBoxTimeRecordChangeName.Text, textBoxTimeRecordChangeNotice.Text, updateRecords )
                : WebServiceCache.TimeRecordEditService.MoveTimeRecordsInit( CacheManager.Instance.UserInfo.Id, textBoxTimeRecordChangeName.Text, textBoxTimeRecordChangeNotice.Text, updateRecords, newCustomer, newProject, newTask );

            int done = tableSize;
            SetProgress( done, count );
            while ( done < count )
            {
                updateRecords.Clear();
                for ( int i = done; i < ( done + tableSize ) && i < count; i++ )
                {
                    // Zeitbuchung
                    TimeRecordReferenceData updateRecord = new TimeRecordReferenceData();

                    updateRecord.Id = originalRecords[i].Id;
                    if ( checkBoxOptionsApplyChanges.Checked )
                    {
                        updateRecord.Bezeichnung = originalRecords[i].Description;
                        updateRecord.ZeitDauer = ( short ) originalRecords[i].Duration;
                    }
                    else
                    {
                        // -1, weil im Web-Service .NET sonst der Hashcode verändert wird
                        updateRecord.Bezeichnung = "-1";
                        updateRecord.ZeitDauer = ( short ) -1;
                    }
                    if ( originalRecords[i].ActivityTypeGuid != null )
                    {
                        var mapping = timeRecordEditActivityTypesControl.GetActivityTypeMapping( originalRecords[i].ActivityTypeGuid.Value );
                        updateRecord.ActivityTypeGuid = mapping;
                    }
                    updateRecords.Add( updateRecord );
                }

                // Follow-up batches take the same service path as the Init call, so the same null
                // test picks MoveTimeRecords or ChangeTimeRecords.
                if ( newCustomer != null || newProject != null || newTask != null )
                    WebServiceCache.TimeRecordEditService.MoveTimeRecords( guid, updateRecords, newCustomer, newProject, newTask );
                else
                    WebServiceCache.TimeRecordEditService.ChangeTimeRecords( guid, updateRecords );
                done = Math.Min( done + tableSize, count );
                SetProgress( done, count );
            }
        }

        /// <summary>
        /// Löscht ausgewählte Buchungen.
        /// </summary>
        private void DeleteTimeRecords()
        {
            // The confirmation shows the number of checked records and defaults to No.
            DialogResult result = MessageBox.Show( this, string.Format( "Sind Sie sicher, dass Sie {0} Buchungen löschen wollen ?", controller.SelectedRecords.Count ), "Buchungen löschen ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 );
            // Declining returns without sending anything. ChangeTimeRecords still asks afterwards
            // whether to edit more bookings.
            if ( result == DialogResult.No )
                return;

            // Only record ids are sent for deletion; description and duration play no part.
            int count = controller.SelectedRecords.Count;

            int tableSize = ( count < UpdateSize ) ? count : UpdateSize;
            List<int> deleteIds = new List<int>( tableSize );
            for ( int i = 0; i < tableSize; i++ )
                deleteIds.Add( controller.SelectedRecords[i].Id );

            // wir rechnen mit UpdateSize Schritten ...
            SetProgress( 0, count );
            // Opens the delete run with the first ids, at most UpdateSize of them, plus the name
            // and note from the finish page.
            Guid guid = WebServiceCache.TimeRecordEditService.DeleteTimeRecordsInit( CacheManager.Instance.UserInfo.Id, textBoxTimeRecordChangeName.Text, textBoxTimeRecordChangeNotice.Text, deleteIds );

            int done = tableSize;
            SetProgress( done, count );
            while ( done < count )
            {
                deleteIds.Clear();
                for ( int i = done; i < ( done + tableSize ) && i < count; i++ )
                    deleteIds.Add( controller.SelectedRecords[i].Id );
                WebServiceCache.TimeRecordEditService.DeleteTimeRecords( guid, deleteIds );
                done = Math.Min( done + tableSize, count );
                SetProgress( done, count );
            }
        }

        /// <summary>
        /// Copies the checked activity type ids into a new list for GetTimeSpan; null means no
        /// activity type filter.
        /// </summary>
        private List<Guid> GetActivityTypeFilterGuids()
        {
            if ( FilterActivityType != null )
            {
                var list = new List<Guid>();
                foreach ( var item in FilterActivityType ) list.Add( item );
                return list;
            }
            else return null;
        }

        #endregion

        #region Hilfsmethoden -------------------------------------------------

        /// <summary>
        /// Ruft eine Liste der ids der ausgewählten Mitarbeiter ab.
        /// </summary>
        /// <returns>Id des ausgewählten Mitarbeiter + oder null, wenn kein Mitarbeiter ausgewählt wurden</returns>
        private List<int> GetEmployeeFilterIds()
        {
            // Returns null, meaning no employee filter, in two cases: when "all employees" is
            // chosen, and when "selected employees" is chosen but nobody is checked.
            if ( optionSetEmployeeFilter.CheckedIndex == 0 || employeeTree.CheckedEmployees.Count == 0 )
                return null;
            else
                return employeeTree.CheckedEmployees;
        }

        /// <summary>
        /// Ruft die Seite des Tab-Controls ab, die als nächstes angezeigt werden soll.
        /// </summary>
        /// <returns>Die Seite oder Page.None, wenn nicht vorhanden.</returns>
        private Page GetNextAvailablePage()
        {
            // Walks forward from the page after the current one and stops at the first tab that is
            // both enabled and visible. Example: on ViewTimeRecords with ChangeOptions enabled it
            // returns ChangeOptions; on Finish the loop does not run and None comes back.
            for ( Page page = currentPage + 1; page <= Page.Max; page++ )
                if ( tabControl.Tabs[( int ) page].Enabled && tabControl.Tabs[( int ) page].Visible )
                    return page;
            return Page.None;
        }

        /// <summary>
        /// Ruft die Seite des Tab-Controls ab, die als nächstes angezeigt werden soll.
        /// </summary>
        /// <returns>Die Seite oder Page.None, wenn nicht vorhanden.</returns>
        private Page GetPreviousAvailablePage()
        {
            // Mirror of the forward search, walking back to Min and skipping the hidden Activities
            // tab and any disabled tab. On Info it returns None, which disables the Previous
            // button.
            for ( Page page = currentPage - 1; page >= Page.Min; page-- )
                if ( tabControl.Tabs[( int ) page].Enabled && tabControl.Tabs[( int ) page].Visible )
                    return page;
            return Page.None;
        }

        #endregion

        #region Page "KategorieArt waehlen" ---------------------------

        private void InitPageActivityTypes()
        {
            // The activity type list is loaded only on the first visit with the filter on. Later
            // reloads need the refresh button, so a changed date range is not picked up on its
            // own.
            if ( optionSetActivityTypeFilter.CheckedIndex == 1 && !activityTypeSelectionControl.Initialized )
                RefreshActivityTypeSelectionControl();
        }

        #endregion

        #region Page "Optionen" -----------------------------------------------

        /// <summary>
        /// Initialisiert die Seite "Optionen".
        /// </summary>
        private void InitPageChangeOptions()
        {
            List<TimeRecord> changedRecords = controller.GetSelectedChangedRecords();

            // Apply-changes is only offered if some checked record was edited in the grid.
            checkBoxOptionsApplyChanges.Enabled = changedRecords.Count > 0;
            radioButtonOptionsDelete.Enabled = controller.SelectedRecords.Count > 0;

            // Must run before the move options are enabled, because the project move depends on
            // how many projects the selection spans.
            UpdateSelectedProject();

            // Moving to another project requires all checked records to come from exactly one
            // project. Example: records from two projects give a length of 2, so the option stays
            // disabled.
            radioButtonOptionsMoveToProject.Enabled = ( SelectedProjects.Length == 1 );
            // The activity type move needs a project filter with exactly one task checked, because
            // the target list is loaded for that single task.
            radioButtonOptionsMoveActivityType.Enabled = ( FilterProject.HasValue && FilterProjectTask != null && FilterProjectTask.Count == 1 );
        }

        #endregion

        #region Page "Fertigstellen" ------------------------------------------

        /// <summary>
        /// Initialisiert die Seite "Fertigstellen".
        /// </summary>
        private void InitPageFinish()
        {
            // The bar is reset when the page opens; SetProgress later sets its maximum to the
            // count each run actually uses.
            progressBar.Value = 0;
            progressBar.Maximum = controller.SelectedRecords.Count;

            CustomerData customer;

            // Prefills the name and note shown on this page. The user may edit both before
            // finishing, and they are sent with the Init call.
            switch ( SelectedChangeOption )
            {
                case ChangeOption.Delete:
                    textBoxTimeRecordChangeName.Text = "Löschung von Zeiteinträgen";
                    textBoxTimeRecordChangeNotice.Text = string.Format( "Löschung von {0} Zeiteinträgen", controller.SelectedRecords.Count );
                    break;

                case ChangeOption.Change:
                    // The count shown is of edited records, matching what ChangeTimeRecordsChange
                    // sends, not of all checked records.
                    List<TimeRecord> changedRecords = controller.GetSelectedChangedRecords();

                    textBoxTimeRecordChangeName.Text = "Änderung von Zeiteinträgen";
                    textBoxTimeRecordChangeNotice.Text = string.Format( "Änderung von {0} Zeiteinträgen", changedRecords.Count );
                    break;

                case ChangeOption.MoveToActivityType:

                    StringBuilder notice = new StringBuilder();

                    textBoxTimeRecordChangeName.Text = "Änderung der Leistungsart";
                    notice.Append( controller.SelectedRecords.Count.ToString() );
                    notice.Append( " Buchungen\r\n" );
                    notice.Append( "Buchungen von Kunde '" );
                    // SelectedProjects has exactly one entry here. This option is only enabled
                    // with a project filter, which UpdateSelectedProject turns into a one-element
                    // array.
                    customer = CacheManager.Instance.CustomerCache.Get( SelectedProjects[0].CustomerId );
                    notice.Append( customer.Name );
                    notice.Append( "' Projekt '" );
                    notice.Append( SelectedProjects[0].Name );
                    notice.Append( "\r\nLeistungsart geändert auf " );
                    notice.Append( activityTypeSelectionMoveTo.SelectedAtivityType.Name );
                    textBoxTimeRecordChangeNotice.Text = notice.ToString();
                    break;

                case ChangeOption.MoveToProject:

                    notice = new StringBuilder();

                    StringBuilder name = new StringBuilder();
                    // The name starts with the source project and is completed below with either
                    // the target customer or the target project.
                    name.Append( "Verschoben von Projekt " );
                    name.Append( SelectedProjects[0].Name );
                    name.Append( " auf " );

                    notice.Append( controller.SelectedRecords.Count.ToString() );
                    notice.Append( " Buchungen\r\n" );
                    notice.Append( "Buchungen von Kunde '" );
                    customer = CacheManager.Instance.CustomerCache.Get( SelectedProjects[0].CustomerId );
                    notice.Append( customer.Name );
                    notice.Append( "' Projekt '" );
                    notice.Append( SelectedProjects[0].Name );
                    notice.Append( "'\r\n Verschoben auf Kunde '" );
                    // A chosen customer ends the target description. Otherwise the target is a
                    // project: its customer is looked up in the cache, and the task may follow.
                    if ( projectCustomerSelectionMove.SelectedCustomer != null )
                    {
                        name.Append( " Kunde " );
                        name.Append( projectCustomerSelectionMove.SelectedCustomer.Name );
                        notice.Append( projectCustomerSelectionMove.SelectedCustomer.Name );
                        notice.Append( "'" );
                    }
                    else
                    {
                        name.Append( " Projekt " );
                        name.Append( projectCustomerSelectionMove.SelectedProject.Name );
                        customer = CacheManager.Instance.CustomerCache.Get( projectCustomerSelectionMove.SelectedProject.CustomerId );
                        notice.Append( customer.Name );
                        notice.Append( "' Projekt '" );
                        notice.Append( projectCustomerSelectionMove.SelectedProject.Name );
                        notice.Append( "'" );
                        // The task is named only when the task tree was initialised and a task is
                        // selected, since the task page may have been skipped.
                        if ( projectTaskSelectionMoveTo.Initialized && projectTaskSelectionMoveTo.SelectedProjectTask != null )
                        {
                            notice.Append( " Vorgang '" );
                            notice.Append( projectTaskSelectionMoveTo.SelectedProjectTask.Name );
                            notice.Append( "'" );
                        }
                    }

                    textBoxTimeRecordChangeName.Text = name.ToString();
                    textBoxTimeRecordChangeNotice.Text = notice.ToString();
                    break;
            }
        }

        #endregion

        #region Page "Leistungsarten" ---------------------------------------

        private void InitPageMoveActivityTpes()
        {
            // This page is only reachable with a target task selected (see UpdateTabs), so
            // SelectedProjectTask is not null here. The control receives the controller together
            // with the target project and the task key.
            timeRecordEditActivityTypesControl.Init( controller, projectTaskSelectionMoveTo.ProjectId, projectTaskSelectionMoveTo.SelectedProjectTask.Key );
        }

        #endregion

        #region Page "Auf Projekt, Kunden verschieben" ------------------------

        /// <summary>
        /// Initialisiert die Seite "Auf Projekt, Kunden verschieben".
        /// </summary>
        private void InitPageMoveTo()
        {
            // The move page holds two selectors in the same place and shows only the one that fits
            // the chosen option.
            if ( SelectedChangeOption == ChangeOption.MoveToProject )
            {
                // The inactive customers checkbox is shown only here; PageInit hides it again on
                // every other page.
                checkBoxShowInactiveCustomerProjects.Visible = true;
                activityTypeSelectionMoveTo.Visible = false;
                projectCustomerSelectionMove.Visible = true;
                // The target project tree loads once; the checkbox handler reloads it when the
                // inactive setting changes.
                if ( !projectCustomerSelectionMove.Initialized )
                    RefreshProjectSelectionMoveToControl();
            }
            else if ( SelectedChangeOption == ChangeOption.MoveToActivityType )
            {
                activityTypeSelectionMoveTo.Visible = true;
                projectCustomerSelectionMove.Visible = false;
                // The target activity types are reloaded on every visit, because they depend on
                // the filtered project and task, which may have changed.
                RefreshActivityTypeSelectionMoveToControl();
            }
        }

        #endregion

        #region Page "Auf Vorgang verschieben" --------------------------------

        /// <summary>
        /// Initialisiert die Seite "Auf Vorgang verschieben".
        /// </summary>
        private void InitPageMoveToTask()
        {
            // Without a selected project, for example when a customer was chosen, the task tree is
            // left untouched; UpdateTabs keeps this tab disabled in that case.
            if ( projectCustomerSelectionMove.SelectedProjectId.HasValue )
            {
                // Reloads only on first use or when the target project differs from the one the
                // tree holds, so a selected task survives going back and forth.
                if ( !( projectTaskSelectionMoveTo.Initialized ) || ( projectTaskSelectionMoveTo.ProjectId != projectCustomerSelectionMove.SelectedProjectId.Value ) )
                    projectTaskSelectionMoveTo.Init( projectCustomerSelectionMove.SelectedProjectId.Value );
            }
        }

        #endregion

        #region Page Seite "Projektvorgangsliste" -----------------------------

        /// <summary>
        /// Initialisiert die Seite "Projektvorgangsliste".
        /// </summary>
        private void InitPageProjectTaskFilter()
        {
            // Nothing is loaded while "all bookings" is chosen.
            if ( optionSetProjectTaskFilter.CheckedIndex == 1 )
            {
                if ( FilterProject.HasValue )
                {
                    // Compares with the project the tree was last loaded for, so returning to the
                    // page keeps the checked tasks.
                    if ( FilterProject.Value != projectTaskSelectionControl1.ProjectId )
                        RefreshProjectTaskSelectionControl();
                }
            }
        }

        #endregion

        #region Page Seite "Zeitbuchungen anzeigen" ---------------------------

        /// <summary>
        /// Initialisiert die Seite "Zeitbuchungen anzeigen".
        /// </summary>
        private void InitPageTimeRecords()
        {
            // Reloads when nothing is loaded yet or when the project filter differs from the one
            // the list was loaded with. Other filter changes, such as employees, tasks or dates,
            // only take effect through the refresh button.
            if ( !( controller.IsListLoaded ) || ( controller.ProjectId != FilterProject ) )
                RefreshTimeRecordList();
        }

        #endregion

        #region EventHandling Control: activityTypesSelectionControl --------

        private void OnActivityTypeSelectionMoveToSelectedItemChanged( object sender, EventArgs e )
        {
            // Picking a target activity type can enable the Finish tab.
            UpdateTabs();
            UpdateDialogButtons();
        }

        #endregion

        #region EventHandling Control: buttonCancel ---------------------------

        /// <summary>
        /// EventHandling für das Control <c>buttonCancel</c>.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnButtonCancelClick( object sender, EventArgs e )
        {
            // Sets Cancel before closing; OnClosing still resets the caches and saves the window
            // position.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region EventHandling Control: buttonNext -----------------------------

        /// <summary>
        /// EventHandling für das Control <c>buttonNext</c>.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnButtonNextClick( object sender, EventArgs e )
        {
            try
            {
                // On the last page Next runs the change; on every other page it moves to the next
                // reachable tab.
                if ( CurrentPage == Page.Finish )
                    ChangeTimeRecords();
                else
                {
                    Page page = GetNextAvailablePage();
                    if ( page != Page.None )
                        CurrentPage = page;
                }
            }
            catch ( Exception ex )
            {
                // Any exception from a batch ends up here, after the earlier batches have already
                // been sent, and the follow-up question is skipped.
                Globals.HandleException( ex );
            }
        }

        #endregion

        #region EventHandling Control: buttonPrevious -------------------------

        /// <summary>
        /// EventHandling für das Control <c>buttonPrevious</c>.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnButtonPreviousClick( object sender, EventArgs e )
        {
            try
            {
                Page page = GetPreviousAvailablePage();
                if ( page != Page.None )
                    CurrentPage = page;
            }
            catch ( Exception ex )
            {
                Globals.HandleException( ex );
            }
        }

        #endregion

        #region EventHandling Control: buttonRefreshActivityTypeFilter ------

        private void OnButtonRefreshActivityTypeFilterClick( object sender, EventArgs e )
        {
            // Reloads the list even if it was loaded before, for example after changing the dates
            // or the employee filter.
            RefreshActivityTypeSelectionControl();
        }

        #endregion

        #region EventHandling Control: buttonRefreshEmployeeFilter -----------

        /// <summary>
        /// EventHandling für das Control <c>buttonRefreshEmployeeFilter</c>.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnButtonRefreshEmployeeFilterClick( object sender, EventArgs e )
        {
            RefreshEmployeeSelectionControl();
        }

        #endregion

        #region EventHandling Control: buttonRefreshProjectFilter -------------

        /// <summary>
        /// EventHandling für das Control <c>buttonRefreshProjectFilter</c>.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnButtonRefreshProjectFilterClick( object sender, EventArgs e )
        {
            // Reloads the customer/project tree with the current date range and employee filter.
            RefreshProjectSelectionControl();
        }

        #endregion

        #region EventHandling Control: buttonRefresh --------------------------

        /// <summary>
        /// EventHandling für das Control <c>buttonRefresh</c>.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnButtonRefreshClick( object sender, EventArgs e )
        {
            // Wired in InitializeComponent, not in the constructor. It forces a reload with the
            // current filters, whereas entering the page reloads only when the project filter
            // changed.
            RefreshTimeRecordList();
        }

        #endregion

        #region EventHandling Control: buttonSelectAllTimeRecords -------------

        /// <summary>
        /// EventHandling für das Control <c>buttonSelectAllTimeRecords</c>.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnButtonSelectAllTimeRecordsClick( object sender, EventArgs e )
        {
            // Marks every loaded record as checked, then repaints the grid so the checkboxes show
            // the new state.
            foreach ( TimeRecord timeRecord in controller.TimeRecords )
                timeRecord.Checked = true;
            timeRecordsEditControl.Refresh();
        }

        #endregion

        #region EventHandling Control: buttonSelectNoneTimeRecords ------------

        /// <summary>
        /// EventHandling für das Control <c>buttonSelectNoneTimeRecords</c>.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnButtonSelectNoneTimeRecordsClick( object sender, EventArgs e )
        {
            foreach ( TimeRecord timeRecord in controller.TimeRecords )
                timeRecord.Checked = false;
            // Repaint needed for the same reason as in select-all.
            timeRecordsEditControl.Refresh();
        }

        private void OnButtonSetDatesClick( object sender, EventArgs e )
        {
            // Asks the server for the span of booking dates that match the current filters and
            // puts it into the pickers.
            SetDates();
        }

        #endregion

        #region EventHandling Control: checkBoxOptionsApplyChanges ----------

        private void OnCheckBoxOptionsApplyChangesCheckedChanged( object sender, EventArgs e )
        {
            UpdateTabs();
            UpdateDialogButtons();
        }

        #endregion

        #region EventHandling objekt: controller ------------------------------

        private void OnControllerSelectedRecordsChanged( object sender, EventArgs e )
        {
            // Same rule as the first line of UpdateTabs: the options page is reachable only from
            // the view page onward and with at least one checked record. Only this tab and the
            // buttons are updated here.
            tabControl.Tabs[( int ) Page.ChangeOptions].Enabled = ( CurrentPage >= Page.ViewTimeRecords ) && ( controller.SelectedRecords.Count > 0 );

            UpdateDialogButtons();
        }

        #endregion

        #region EventHandling Control: buttonSelectAllTimeRecords -------------

        /// <summary>
        /// EventHandling Control <c>panelDateTimePickers</c> für DateTimePicker.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnDateTimeMaxDateValueChanged( object sender, EventArgs e )
        {
            // The controller's date range is used by every later list, employee, project and
            // activity type load.
            controller.MaxDate = dateTimeMaxDate.DateTime;
        }

        /// <summary>
        /// EventHandling Control <c>panelDateTimePickers</c> für DateTimePicker.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnDateTimeMinDateValueChanged( object sender, EventArgs e )
        {
            // Same as the end date: later loads read the start from the controller.
            controller.MinDate = dateTimeMinDate.DateTime;
        }

        #endregion

        #region EventHandling Control: optionSetActivityTypeFilter -------------------

        private void OnOptionSetActivityTypeFilterValueChanged( object sender, EventArgs e )
        {
            // Index 0 only disables the list. The checked activity types are kept and take effect
            // again if the filter is turned back on.
            if ( optionSetActivityTypeFilter.CheckedIndex == 0 )
                activityTypeSelectionControl.Enabled = false;
            else
            {
                activityTypeSelectionControl.Enabled = true;
                if ( !activityTypeSelectionControl.Initialized )
                    RefreshActivityTypeSelectionControl();
            }
        }

        #endregion

        #region EventHandling Control: optionSetEmployeeFilter ----------------

        /// <summary>
        /// EventHandling für das Control <c>optionSetEmployeeFilter</c>.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnOptionSetEmployeeFilterValueChanged( object sender, EventArgs e )
        {
            // Turning on the selection asks again which employees have bookings in the current
            // range.
            if ( optionSetEmployeeFilter.CheckedIndex == 0 )
                employeeTree.Enabled = false;
            else
            {
                employeeTree.Enabled = true;
                RefreshEmployeeSelectionControl();
            }
        }

        #endregion

        #region EventHandling Control: optionSetProjectFilter -----------------

        /// <summary>
        /// EventHandling für das Control <c>optionSetProjectFilter</c>.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnOptionSetProjectFilterValueChanged( object sender, EventArgs e )
        {
            // Turning the project filter off also closes the task filter tab, which needs a
            // project.
            if ( optionSetProjectFilter.CheckedIndex == 0 )
            {
                projectCustomerSelectionControl1.Enabled = false;
                tabControl.Tabs[( int ) Page.ProjectTask].Enabled = false;
            }
            else
            {
                // The tree is loaded lazily, the first time the filter is switched on.
                if ( !( projectCustomerSelectionControl1.Initialized ) )
                    RefreshProjectSelectionControl();
                projectCustomerSelectionControl1.Enabled = true;
                // The task tab opens only for a project; a selected customer alone is not enough.
                tabControl.Tabs[( int ) Page.ProjectTask].Enabled = projectCustomerSelectionControl1.SelectedProjectId.HasValue;
            }
        }

        #endregion

        #region EventHandling Control: optionSetProjectTaskFilter -------------

        /// <summary>
        /// EventHandling für das Control <c>optionSetProjectTaskFilter</c>.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnOptionSetProjectTaskFilterValueChanged( object sender, EventArgs e )
        {
            // Switching off only disables the tree. FilterProjectTask ignores the checked tasks by
            // reading the option index.
            if ( optionSetProjectTaskFilter.CheckedIndex == 0 )
                projectTaskSelectionControl1.Enabled = false;
            else
            {
                projectTaskSelectionControl1.Enabled = true;

                if ( FilterProject.HasValue )
                {
                    if ( FilterProject.Value != projectTaskSelectionControl1.ProjectId )
                        RefreshProjectTaskSelectionControl();
                }
            }
        }
        #endregion

        #region EventHandling Control: projectCustomerSelectionControl1 -------

        /// <summary>
        /// EventHandling für das Control <c>projectCustomerSelectionControl1</c>.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnProjectCustomerSelectionControl1SelectionChanged( object sender, EventArgs e )
        {
            // Keeps the task tab in step with the selector: it is reachable only with the filter
            // on and a project, not just a customer, selected.
            tabControl.Tabs[( int ) Page.ProjectTask].Enabled = optionSetProjectFilter.CheckedIndex == 1 && projectCustomerSelectionControl1.SelectedProjectId.HasValue;
        }

        #endregion

        #region EventHandling Control: projectCustomerSelectionMove -----------

        /// <summary>
        /// EventHandling für das Control <c>projectCustomerSelectionMove</c>.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnProjectCustomerSelectionMoveSelectionChanged( object sender, EventArgs e )
        {
            // Tabs are updated before the task reset, so the move-to-task tab reflects whether a
            // project is now selected. The reset drops a task chosen for the previous target.
            UpdateTabs();
            UpdateDialogButtons();

            // ausgewählten Vorgang zurücksetzen
            projectTaskSelectionMoveTo.Reset();
        }

        #endregion

        #region EventHandling Control: projectTaskSelectionMoveTo -------------

        /// <summary>
        /// EventHandling für das Control <c>projectTaskSelectionMoveTo</c>.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnProjectTaskSelectionMoveToSelectedTaskChanged( object sender, EventArgs e )
        {
            // Choosing a target task decides whether the activity type mapping and Finish tabs
            // become reachable.
            UpdateTabs();
            UpdateDialogButtons();
        }

        #endregion

        #region EventHandling Control: radioButtonOption... -------------------

        /// <summary>
        /// EventHandling für das Control <c>radioButtonOption...</c>.
        /// </summary>
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        private void OnRadioButtonOptionsCheckedChanged( object sender, EventArgs e )
        {
            // A change of any radio button may open or close the move, task, mapping and Finish
            // tabs.
            UpdateTabs();
            UpdateDialogButtons();

            List<TimeRecord> changedRecords = controller.GetSelectedChangedRecords();
            // Apply-changes is offered only when some checked record was edited and the option is
            // not delete.
            checkBoxOptionsApplyChanges.Enabled = changedRecords.Count > 0 && SelectedChangeOption != ChangeOption.Delete;
        }

        #endregion

        #region EventHandling Control: tabControl -----------------------------

        /// <summary>
        /// EventHandling für das Control <c>timeRecordsTab</c>.
        /// <param name="sender">Auslöser des Ereignisses</param>
        /// <param name="e">Argument</param>
        /// </summary>
        private void OnTabControlActiveTabChanged( object sender, ActiveTabChangedEventArgs e )
        {
            // The tab index is cast straight to Page, which relies on the enum values matching the
            // tab order.
            CurrentPage = ( Page ) e.Tab.Index;
        }

        #endregion

        #region EventHandling Control: timeRecordActivityTypesMoveTo ----------

        private void OnTimeRecordEditActivityTypesControlValidChanged( object sender, EventArgs e )
        {
            // Validity of the mapping is part of the Finish tab condition for project moves.
            UpdateTabs();
            UpdateDialogButtons();
        }

        #endregion

        #region Seitenkontrolle -----------------------------------------------

        /// <summary>
        /// Initialisiert die aktuelle Seite.
        /// </summary>
        private void PageInit()
        {
            // Hidden first, so the checkbox, which belongs only to the move page, disappears on
            // every page change; InitPageMoveTo shows it again.
            checkBoxShowInactiveCustomerProjects.Visible = false;

            // Pages without a case, such as Info and Project, need no setup on entry; the project
            // tree loads when its filter option is switched on.
            switch ( currentPage )
            {
                case Page.EmployeeFilter:
                    InitPageEmployeeFilter();
                    break;

                case Page.ProjectTask:
                    InitPageProjectTaskFilter();
                    break;

                case Page.ActivityTypes:
                    InitPageActivityTypes();
                    break;

                case Page.ViewTimeRecords:
                    InitPageTimeRecords();
                    break;

                case Page.ChangeOptions:
                    InitPageChangeOptions();
                    break;

                case Page.MoveRecords:
                    InitPageMoveTo();
                    break;

                case Page.MoveToTask:
                    InitPageMoveToTask();
                    break;

                case Page.MoveActivityTypes:
                    InitPageMoveActivityTpes();
                    break;

                case Page.Finish:
                    InitPageFinish();
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region Aktualisierung Liste der erreichbaren Felder im TabControl ----

        /// <summary>
        /// Aktualisiert die Liste der erreichbaren Felder im TabControl.
        /// </summary>
        private void RefreshActivityTypeSelectionControl()
        {
            // Every loader below follows the same pattern. It sets a status text, shows a wait
            // cursor and disables the form while the service call blocks. On failure it shows the
            // error status and calls HandleException. The finally block restores the cursor and
            // Enabled even when the call throws.
            SetStatusMessage( "Leistungsarten werden geladen ..." );
            Cursor = Cursors.WaitCursor;
            Enabled = false;

            try
            {
                var employeeIds = GetEmployeeFilterIds();

                // Lists activity types found in bookings within the controller's date range,
                // narrowed by the project filter and the employee filter when they are set.
                activityTypeSelectionControl.InitByTimeRecords( controller.MinDate, controller.MaxDate, null, FilterProject, employeeIds );

                SetStatusMessageReady();
            }
            catch ( Exception exc )
            {
                SetStatusMessageError();
                Globals.HandleException( exc );
            }
            finally
            {
                Cursor = Cursors.Default;
                Enabled = true;
            }
        }

        /// <summary>
        /// Aktualisiert die Leistungsacrtenliste für die Seite "Verschieben" im TabControl.
        /// </summary>
        private void RefreshActivityTypeSelectionMoveToControl()
        {
            SetStatusMessage( "Leistungsarten werden geladen ..." );
            Cursor = Cursors.WaitCursor;
            Enabled = false;

            try
            {
                // Uses the single checked filter task. The option that leads here is only enabled
                // when exactly one task is checked under a project filter.
                activityTypeSelectionMoveTo.InitByProjectTask( FilterProject.Value, FilterProjectTask[0].Key );

                SetStatusMessageReady();
            }
            catch ( Exception exc )
            {
                SetStatusMessageError();
                Globals.HandleException( exc );
            }
            finally
            {
                Cursor = Cursors.Default;
                Enabled = true;
            }
        }

        /// <summary>
        /// Aktualisiert die Mitarbeiterliste im TabControl.
        /// </summary>
        private void RefreshEmployeeSelectionControl()
        {
            SetStatusMessage( "Mitarbeiterliste wird geladen ..." );
            Cursor = Cursors.WaitCursor;
            Enabled = false;

            try
            {
                // NegateFilter is set before ManualFilter gets the employees with bookings in the
                // date range, narrowed to the filtered project if one is set.
                employeeTree.NegateFilter = true;

                // *** Zeitspanne 
                employeeTree.ManualFilter = ( List<int> ) WebServiceCache.TimeRecordEditService.GetEmployeeIdsInTimeSpan( controller.MinDate, controller.MaxDate, null, FilterProject, null );

                SetStatusMessageReady();

                employeeTree.SetVisibility( false, false, true, true, true, false, false, false );
            }
            catch ( Exception exc )
            {
                SetStatusMessageError();
                Globals.HandleException( exc );
            }
            finally
            {
                Cursor = Cursors.Default;
                Enabled = true;
            }
        }

        /// <summary>
        /// Aktualisiert die Projektliste für die Seite "Filter" im TabControl.
        /// </summary>
        private void RefreshProjectSelectionControl()
        {
            SetStatusMessage( "Projektliste wird geladen ..." );
            Cursor = Cursors.WaitCursor;
            Enabled = false;

            try
            {
                List<int> employeeIds = GetEmployeeFilterIds();
                // The tree shows customers and projects with bookings in the date range, limited
                // to the filtered employees if any.
                projectCustomerSelectionControl1.InitByTimeRecords( controller.MinDate, controller.MaxDate, employeeIds );

                SetStatusMessageReady();
            }
            catch ( Exception exc )
            {
                SetStatusMessageError();
                Globals.HandleException( exc );
            }
            finally
            {
                Cursor = Cursors.Default;
                Enabled = true;
            }
        }

        /// <summary>
        /// Aktualisiert die Projektliste für die Seite "Verschieben" im TabControl.
        /// </summary>
        private void RefreshProjectSelectionMoveToControl()
        {
            SetStatusMessage( "Projektliste wird geladen ..." );
            Cursor = Cursors.WaitCursor;
            Enabled = false;

            try
            {
                // Internal customers appear according to the global WithIntern setting. The
                // inactive checkbox value is passed for both inactive flags.
                bool showInternal = CacheManager.Instance.PrimeSettings.WithIntern;
                bool showInactive = checkBoxShowInactiveCustomerProjects.Checked;
                projectCustomerSelectionMove.Init( showInternal, showInactive, showInactive );
                SetStatusMessageReady();
            }
            catch ( Exception exc )
            {
                SetStatusMessageError();
                Globals.HandleException( exc );
            }
            finally
            {
                Cursor = Cursors.Default;
                Enabled = true;
            }
        }

        /// <summary>
        /// Aktualisiert die Projektvorgangsliste im TabControl.
        /// </summary>
        private void RefreshProjectTaskSelectionControl()
        {
            SetStatusMessage( "Vorgangsliste wird geladen ..." );
            Cursor = Cursors.WaitCursor;
            Enabled = false;

            try
            {
                // neu initialisieren (wenn neue Projekt-Id in FilterProject ungleich der alten Projekt-Id in der Liste)
                if ( FilterProject.HasValue )
                {
                    // The tree is reloaded only when the project differs. With no project filter,
                    // a tree that still holds a project is reset with project id 0.
                    if ( FilterProject.Value != projectTaskSelectionControl1.ProjectId )
                        projectTaskSelectionControl1.Init( FilterProject.Value );
                }
                else if ( projectTaskSelectionControl1.ProjectId != 0 )
                    projectTaskSelectionControl1.Init( 0 );

                SetStatusMessageReady();
            }
            catch ( Exception exc )
            {
                SetStatusMessageError();
                Globals.HandleException( exc );
            }
            finally
            {
                Cursor = Cursors.Default;
                Enabled = true;
            }
        }

        /// <summary>
        /// Aktualisiert die Buchungslisten.
        /// </summary>
        private void RefreshTimeRecordList()
        {
            SetStatusMessage( "Buchungen werden geladen ..." );
            Cursor = Cursors.WaitCursor;
            Enabled = false;

            try
            {
                // The controller's filter lists are cleared and rebuilt from the current UI state
                // on every load, so nothing from an earlier load carries over.
                controller.Employees.Clear();
                controller.ProjectTasks.Clear();
                controller.ActivityTypes.Clear();
                // Unlike GetEmployeeFilterIds, this copies the checked employees even when none
                // are checked; the list is then empty.
                if ( optionSetEmployeeFilter.CheckedIndex == 1 )
                {
                    for ( int i = 0; i < employeeTree.CheckedEmployees.Count; i++ )
                        controller.Employees.Add( employeeTree.CheckedEmployees[i] );
                }
                // Customer and project are both copied from the selector, so a customer filter
                // without a project leaves ProjectId null.
                if ( optionSetProjectFilter.CheckedIndex == 1 )
                {
                    controller.CustomerId = FilterCustomer;
                    controller.ProjectId = FilterProject;
                }
                else
                {
                    controller.CustomerId = null;
                    controller.ProjectId = null;
                }

                if ( FilterProjectTask != null )
                {
                    foreach ( var task in FilterProjectTask )
                        controller.ProjectTasks.Add( task.Id );
                }

                if ( FilterActivityType != null )
                {
                    foreach ( var item in FilterActivityType )
                        controller.ActivityTypes.Add( item );
                }

                // Fetches the records with the filters set above and the controller's date range.
                controller.GetList();

                SetStatusMessageReady();

            }
            catch ( Exception exc )
            {
                SetStatusMessageError();
                Globals.HandleException( exc );
            }
            finally
            {
                Cursor = Cursors.Default;
                Enabled = true;
            }
        }

        private void SetDates()
        {
            SetStatusMessage( "Zeitraum wird ermittelt ..." );
            Cursor = Cursors.WaitCursor;
            Enabled = false;

            try
            {
                List<int> employeeIds = GetEmployeeFilterIds();
                var guids = GetActivityTypeFilterGuids();

                // The service returns the earliest and latest booking dates for the current
                // filters, and each entry may be null.
                List<DateTime?> dateTimes = WebServiceCache.TimeRecordEditService.GetTimeSpan( FilterCustomer, FilterProject, employeeIds, guids );

                // A start before minDate is raised to minDate, the pickers' lower limit. Setting
                // Value raises ValueChanged, which copies the date into the controller.
                if ( dateTimes[0] != null )
                    dateTimeMinDate.Value = dateTimes[0].Value >= minDate ? dateTimes[0].Value : minDate;
                else
                    dateTimeMinDate.Value = null;

                // The end date gets the same floor, so a span lying entirely inside the closed
                // period becomes minDate to minDate.
                if ( dateTimes[1] != null )
                    dateTimeMaxDate.Value = dateTimes[1].Value >= minDate ? dateTimes[1].Value : minDate;
                else
                    dateTimeMaxDate.Value = null;

                SetStatusMessageReady();
            }
            catch ( Exception exc )
            {
                SetStatusMessageError();
                Globals.HandleException( exc );
            }
            finally
            {
                Cursor = Cursors.Default;
                Enabled = true;
            }
        }

        #endregion

        #region Layout the label controls -------------------------------------

        /// <summary>
        /// Paßt die Größe der Informations Controls an.
        /// </summary>
        private void SetInfoLabelLayout()
        {
            // A MaximumSize height of 0 leaves the height unlimited, so the auto-sizing label
            // wraps at the tab page width minus a 44 pixel margin. Example: a page width of 1044
            // gives a wrap width of 1000.
            labelInfo.MaximumSize = new Size( tabControl.TabPageSize.Width - 44, 0 );
            // labelInfo2 moves to 8 pixels below labelInfo's new bottom, because the first label
            // grows taller when it wraps into more lines.
            labelInfo2.Top = labelInfo.Bottom + 8;
            labelInfo2.MaximumSize = new Size( tabControl.TabPageSize.Width - 44, 0 );
        }

        /// <summary>
        /// Aktualisiert den Bearbeitungsbalken im Page "Fertigstellen".
        /// </summary>
        /// <param name="count">Anzahl verarbeitet Buchungen</param>
        private void SetProgress( int done, int count )
        {
            // Refresh repaints at once, since the batch calls block the UI thread and no paint
            // messages are processed between them.
            labelProgress.Text = string.Format( "{0} von {1} Zeiteinträgen", done, count );
            labelProgress.Refresh();

            // Maximum is set before Value, so done, which never exceeds count, is always in range.
            progressBar.Maximum = count;
            progressBar.Value = done;
            progressBar.Refresh();
        }

        #endregion

        #region Anzeige in der Statuszeile ------------------------------------

        private void SetStatusMessage( string text )
        {
            // The strip is refreshed at once so the text is visible before the blocking load that
            // follows.
            toolStripLabel.Text = text;
            statusStrip.Refresh();
        }

        private void SetStatusMessageError()
        {
            SetStatusMessage( Properties.Resources.StatusMessageException );
        }

        private void SetStatusMessageReady()
        {
            SetStatusMessage( Properties.Resources.StatusMessageReady );
        }

        #endregion

        #region Dialog buttons conrtols ---------------------------------------

        /// <summary>
        /// Aktualisiert die Anzeige der Wizard-Buttons.
        /// </summary>
        private void UpdateDialogButtons()
        {
            // On the last page Next acts as the Finish button and needs a non-empty change name,
            // which the Init calls send.
            if ( currentPage == Page.Finish )
                buttonNext.Enabled = textBoxTimeRecordChangeName.Text.Length > 0;
            else
            {
                Page page = GetNextAvailablePage();
                buttonNext.Enabled = ( page != Page.None );
            }

            // Previous is disabled only where the backward search finds no page, which is the Info
            // page.
            Page previousPage = GetPreviousAvailablePage();
            buttonPrevious.Enabled = ( previousPage != Page.None );

            buttonNext.Text = ( currentPage == Page.Finish ) ? "Fertigstellen" : "Weiter";
        }

        #endregion

        #region Hilfsmethoden -------------------------------------------------

        /// <summary>
        /// Aktualisiert die Projektliste.
        /// </summary>
        private void UpdateSelectedProject()
        {
            // Pruefung auf bestimmtes Projekt
            int? projectId = FilterProject;
            // With a project filter, the filtered project stands for the whole selection without
            // looking at the records, giving one entry.
            if ( projectId != null )
            {
                SelectedProjects = new ProjectData[] { projectCustomerSelectionControl1.SelectedProject };
                return;
            }

            // sonst ...
            IList<int> projects = controller.GetSelectedProjects();

            // Anzahl der ausgewaehlten Projekte
            SelectedProjects = new ProjectData[projects.Count];

            // Projekt-Daten holen
            for ( int i = 0; i < projects.Count; i++ )
            {
                // Each project id of the checked records is resolved through the project cache.
                // Example: records on projects 3 and 7 give two entries, which disables the
                // project move.
                ProjectData project = CacheManager.Instance.ProjectCache.Get( projects[i] );

                SelectedProjects[i] = project;
            }
        }

        /// <summary>
        /// Aktualisiert die Bedienung der Tab-Seiten.
        /// </summary>
        private void UpdateTabs()
        {
            // Each later tab also requires the wizard to have reached an earlier page, so clicking
            // ahead is blocked until the user has passed that page.
            tabControl.Tabs[( int ) Page.ChangeOptions].Enabled = ( CurrentPage >= Page.ViewTimeRecords ) && ( controller.SelectedRecords.Count > 0 );
            // The move page serves both move options; delete and change skip it.
            tabControl.Tabs[( int ) Page.MoveRecords].Enabled = ( CurrentPage >= Page.ViewTimeRecords ) && ( ( SelectedChangeOption == ChangeOption.MoveToProject ) || ( SelectedChangeOption == ChangeOption.MoveToActivityType ) );
            // The task page needs the project move with a project as the target; a customer target
            // skips past it.
            tabControl.Tabs[( int ) Page.MoveToTask].Enabled = ( CurrentPage >= Page.MoveRecords ) && ( SelectedChangeOption == ChangeOption.MoveToProject ) && projectCustomerSelectionMove.SelectedProjectId.HasValue;
            // The mapping page needs a target task that is either a leaf or at the top level. A
            // task below level 0 that has subtasks keeps this tab closed.
            tabControl.Tabs[( int ) Page.MoveActivityTypes].Enabled =
                ( CurrentPage >= Page.MoveToTask ) &&
                ( SelectedChangeOption == ChangeOption.MoveToProject )
                && projectCustomerSelectionMove.SelectedProjectId.HasValue
                && projectTaskSelectionMoveTo.SelectedProjectTask != null
                && ( //Leistungsarten sind in Unterebene zu ändern
                ( projectTaskSelectionMoveTo.SelectedProjectTask.ChildNodes.Count == 0 )
                ||
                //außer es kann in der ersten ebene projekt geändert werden
                ( projectTaskSelectionMoveTo.SelectedProjectTask.Level == 0 )
                );

            // Finish opens from the options page onward in four cases: delete; apply-changes
            // checked and enabled; an activity type move with a target type; or a project move
            // that has passed the mapping page with a valid mapping for a leaf or top-level task.
            tabControl.Tabs[( int ) Page.Finish].Enabled = ( CurrentPage >= Page.ChangeOptions ) &&
                (
                    ( SelectedChangeOption == ChangeOption.Delete )
                    ||
                    (
                        checkBoxOptionsApplyChanges.Checked &&
                        checkBoxOptionsApplyChanges.Enabled
                    )
                    ||
                    (
                        SelectedChangeOption == ChangeOption.MoveToActivityType
                        && activityTypeSelectionMoveTo.SelectedAtivityType != null
                    )
                    ||
                    (
                        SelectedChangeOption == ChangeOption.MoveToProject &&
                        CurrentPage >= Page.MoveActivityTypes &&
                        projectTaskSelectionMoveTo.SelectedProjectTask != null
                        &&
                        (
                            //Leistungsarten sind in Unterebene zu ändern
                            ( projectTaskSelectionMoveTo.SelectedProjectTask.ChildNodes.Count == 0 )
                            ||
                            //außer es kann in der ersten ebene projekt geändert werden
                            ( projectTaskSelectionMoveTo.SelectedProjectTask.Level == 0 )
                        )
                        &&
                        timeRecordEditActivityTypesControl.Valid
                    )
               );
        }

        #endregion

        #region members -------------------------------------------------------

        /// <summary>
        /// Akuelle Seite.
        /// </summary>
        private Page currentPage;

        /// <summary>
        /// Object für den Controller
        /// </summary>
        private readonly TimeRecordsController controller;

        /// <summary>
        /// Frühestes zulässiges Datum (Tag nach dem abgeschlossenen Zeitraum).
        /// </summary>
        private DateTime minDate;

        #endregion

        #region Dispose -------------------------------------------------------

        /// <summary>
        /// <see cref="M:System.Windows.Forms.Form.Dispose(System.Boolean)" />
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer components container; the base call disposes the controls
            // through the form's Controls collection.
            if ( disposing && components != null )
                components.Dispose();

            base.Dispose( disposing );
        }

        #endregion

        #region Component Designer generated code -----------------------------

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The tab order is fixed by the AddRange in InitializeComponent and must match the Page
        /// enum, because pages are addressed by index.
        /// </summary>
        private UltraTabControl tabControl;
        /// <summary>
        /// Holds groupBoxDate, which the tab control shares across all pages, so the date range
        /// stays visible on every step.
        /// </summary>
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Panel panelButtons;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripLabel;
        private Button buttonPrevious;
        private Button buttonNext;
        private Button buttonCancel;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraTabPageControl ultraTabPageControl7;
        private UltraTabPageControl ultraTabPageControl8;
        private UltraTabPageControl ultraTabPageControl9;
        private UltraTabPageControl ultraTabPageControl10;
        /// <summary>
        /// Page of the Finish tab at index 11; the mapping tab at index 10 uses
        /// ultraTabPageControl12.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl11;
        private GroupBox groupBoxDate;
        private Label labelDateEnd;
        private Label labelDateStart;
        private Button buttonSetDates;
        /// <summary>
        /// End of the date range; every change is pushed into controller.MaxDate.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeMaxDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeMinDate;
        private Label labelInfo;
        private Label labelInfo2;
        /// <summary>
        /// Record grid on the view page, bound to the shared controller in the constructor.
        /// </summary>
        private TimeRecordEditControl timeRecordsEditControl;
        private Button buttonRefresh;
        /// <summary>
        /// Index 0 means all employees and index 1 the ones checked in employeeTree. The other
        /// three filter option sets use the same 0 and 1 meaning.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optionSetEmployeeFilter;
        private Button buttonRefreshEmployeeFilter;
        private Button buttonSelectNoneTimeRecords;
        private Button buttonSelectAllTimeRecords;
        private Panel panelOptions;
        private RadioButton radioButtonOptionsDontMove;
        private CheckBox checkBoxOptionsApplyChanges;
        private RadioButton radioButtonOptionsDelete;
        private RadioButton radioButtonOptionsMoveActivityType;
        private RadioButton radioButtonOptionsMoveActivity;
        private RadioButton radioButtonOptionsMoveToOrganisation;
        private RadioButton radioButtonOptionsMoveToProject;
        private Panel panelFinish;
        private Label labelTimeRecordChangeNotice;
        /// <summary>
        /// Change name sent with every Init call. The designer limits it to 150 characters, and it
        /// must not be empty before Finish is enabled.
        /// </summary>
        private TextBox textBoxTimeRecordChangeName;
        private Label labelTimeRecordChangeName;
        private TextBox textBoxTimeRecordChangeNotice;
        private Label labelProgress;
        private ProgressBar progressBar;
        /// <summary>
        /// Customer/project selector used as a filter; projectCustomerSelectionMove is a second
        /// instance that picks the move target.
        /// </summary>
        private ProjectCustomerSelectionControl projectCustomerSelectionControl1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optionSetProjectFilter;
        private Button buttonRefreshProjectFilter;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optionSetProjectTaskFilter;
        /// <summary>
        /// Task tree with checkboxes for the task filter; projectTaskSelectionMoveTo is the
        /// single-selection tree for the move target.
        /// </summary>
        private ProjectTaskSelectionControl projectTaskSelectionControl1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optionSetActivityTypeFilter;
        private Button buttonRefreshActivityTypeFilter;
        /// <summary>
        /// Checkbox list of activity types for filtering; activityTypeSelectionMoveTo picks one
        /// target type.
        /// </summary>
        private ActivityTypeSelectionControl activityTypeSelectionControl;
        private ProjectCustomerSelectionControl projectCustomerSelectionMove;
        private ProjectTaskSelectionControl projectTaskSelectionMoveTo;
        private ActivityTypeSelectionControl activityTypeSelectionMoveTo;
        private UltraTabPageControl ultraTabPageControl12;
        /// <summary>
        /// Maps each current activity type of the moved records to a type for the target task; its
        /// Valid flag gates Finish.
        /// </summary>
        private TimeRecordEditActivityTypesControl timeRecordEditActivityTypesControl;
        private CheckBox checkBoxShowInactiveCustomerProjects;
        /// <summary>
        /// Employee tree on the filter page, disabled until "selected employees" is chosen.
        /// </summary>
        private EmployeeTree employeeTree;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormEditTimeRecords ) );
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab( true );
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.labelInfo2 = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.buttonRefreshEmployeeFilter = new System.Windows.Forms.Button();
            this.optionSetEmployeeFilter = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.employeeTree = new Prime.Client.Controls.EmployeeTree();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.buttonRefreshProjectFilter = new System.Windows.Forms.Button();
            this.optionSetProjectFilter = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.projectCustomerSelectionControl1 = new Prime.Client.Controls.ProjectCustomerSelectionControl();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.optionSetProjectTaskFilter = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.projectTaskSelectionControl1 = new Prime.Client.Controls.ProjectTaskSelectionControl();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.optionSetActivityTypeFilter = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.buttonRefreshActivityTypeFilter = new System.Windows.Forms.Button();
            this.activityTypeSelectionControl = new Prime.Client.Controls.ActivityTypeSelectionControl();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxShowInactiveCustomerProjects = new System.Windows.Forms.CheckBox();
            this.buttonSelectNoneTimeRecords = new System.Windows.Forms.Button();
            this.buttonSelectAllTimeRecords = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.timeRecordsEditControl = new Prime.Client.Controls.TimeRecordEditControl();
            this.groupBoxDate = new System.Windows.Forms.GroupBox();
            this.labelDateEnd = new System.Windows.Forms.Label();
            this.labelDateStart = new System.Windows.Forms.Label();
            this.buttonSetDates = new System.Windows.Forms.Button();
            this.dateTimeMaxDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dateTimeMinDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.checkBoxOptionsApplyChanges = new System.Windows.Forms.CheckBox();
            this.radioButtonOptionsDelete = new System.Windows.Forms.RadioButton();
            this.radioButtonOptionsMoveActivityType = new System.Windows.Forms.RadioButton();
            this.radioButtonOptionsMoveActivity = new System.Windows.Forms.RadioButton();
            this.radioButtonOptionsMoveToOrganisation = new System.Windows.Forms.RadioButton();
            this.radioButtonOptionsMoveToProject = new System.Windows.Forms.RadioButton();
            this.radioButtonOptionsDontMove = new System.Windows.Forms.RadioButton();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.activityTypeSelectionMoveTo = new Prime.Client.Controls.ActivityTypeSelectionControl();
            this.projectCustomerSelectionMove = new Prime.Client.Controls.ProjectCustomerSelectionControl();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.projectTaskSelectionMoveTo = new Prime.Client.Controls.ProjectTaskSelectionControl();
            this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.timeRecordEditActivityTypesControl = new Prime.Client.Controls.TimeRecordEditActivityTypesControl();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelFinish = new System.Windows.Forms.Panel();
            this.labelProgress = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.textBoxTimeRecordChangeNotice = new System.Windows.Forms.TextBox();
            this.labelTimeRecordChangeNotice = new System.Windows.Forms.Label();
            this.textBoxTimeRecordChangeName = new System.Windows.Forms.TextBox();
            this.labelTimeRecordChangeName = new System.Windows.Forms.Label();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonPrevious = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.optionSetEmployeeFilter ) ).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.optionSetProjectFilter ) ).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.optionSetProjectTaskFilter ) ).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.optionSetActivityTypeFilter ) ).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            this.groupBoxDate.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.dateTimeMaxDate ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.dateTimeMinDate ) ).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            this.panelOptions.SuspendLayout();
            this.ultraTabPageControl9.SuspendLayout();
            this.ultraTabPageControl10.SuspendLayout();
            this.ultraTabPageControl12.SuspendLayout();
            this.ultraTabPageControl11.SuspendLayout();
            this.panelFinish.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.tabControl ) ).BeginInit();
            this.tabControl.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add( this.labelInfo2 );
            this.ultraTabPageControl1.Controls.Add( this.labelInfo );
            this.ultraTabPageControl1.Controls.Add( this.groupBoxDate );
            this.ultraTabPageControl1.Location = new System.Drawing.Point( 89, 1 );
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size( 1044, 655 );
            // 
            // labelInfo2
            // 
            this.labelInfo2.AutoSize = true;
            this.labelInfo2.Location = new System.Drawing.Point( 22, 99 );
            this.labelInfo2.MaximumSize = new System.Drawing.Size( 440, 0 );
            this.labelInfo2.Name = "labelInfo2";
            this.labelInfo2.Size = new System.Drawing.Size( 438, 91 );
            this.labelInfo2.TabIndex = 8;
            this.labelInfo2.Text = resources.GetString( "labelInfo2.Text" );
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.labelInfo.AutoSize = true;
            this.labelInfo.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.labelInfo.Location = new System.Drawing.Point( 22, 63 );
            this.labelInfo.MaximumSize = new System.Drawing.Size( 444, 0 );
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size( 433, 26 );
            this.labelInfo.TabIndex = 7;
            this.labelInfo.Text = "Legen Sie fest, in welchem Zeitraum sich die Buchungen befinden, die Sie verschieben oder verändern möchten.";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add( this.buttonRefreshEmployeeFilter );
            this.ultraTabPageControl2.Controls.Add( this.optionSetEmployeeFilter );
            this.ultraTabPageControl2.Controls.Add( this.employeeTree );
            this.ultraTabPageControl2.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size( 573, 395 );
            // 
            // buttonRefreshEmployeeFilter
            // 
            this.buttonRefreshEmployeeFilter.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonRefreshEmployeeFilter.Location = new System.Drawing.Point( 415, 96 );
            this.buttonRefreshEmployeeFilter.Name = "buttonRefreshEmployeeFilter";
            this.buttonRefreshEmployeeFilter.Size = new System.Drawing.Size( 85, 23 );
            this.buttonRefreshEmployeeFilter.TabIndex = 9;
            this.buttonRefreshEmployeeFilter.Text = "Aktualisieren";
            this.buttonRefreshEmployeeFilter.UseVisualStyleBackColor = true;
            // 
            // optionSetEmployeeFilter
            // 
            this.optionSetEmployeeFilter.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.optionSetEmployeeFilter.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optionSetEmployeeFilter.CheckedIndex = 0;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Buchungen aller Mitarbeiter";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Buchungen ausgewählter Mitarbeiter";
            this.optionSetEmployeeFilter.Items.AddRange( new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2} );
            this.optionSetEmployeeFilter.ItemSpacingVertical = 4;
            this.optionSetEmployeeFilter.Location = new System.Drawing.Point( 13, 66 );
            this.optionSetEmployeeFilter.Name = "optionSetEmployeeFilter";
            this.optionSetEmployeeFilter.Size = new System.Drawing.Size( 369, 53 );
            this.optionSetEmployeeFilter.TabIndex = 8;
            this.optionSetEmployeeFilter.Text = "Buchungen aller Mitarbeiter";
            // 
            // employeeTree
            // 
            this.employeeTree.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.employeeTree.BackColor = System.Drawing.SystemColors.Window;
            this.employeeTree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.employeeTree.Enabled = false;
            this.employeeTree.Location = new System.Drawing.Point( 13, 125 );
            this.employeeTree.Name = "employeeTree";
            this.employeeTree.NegateFilter = false;
            this.employeeTree.SelectedItem = null;
            this.employeeTree.SelectedItemType = null;
            this.employeeTree.SelectedKey = null;
            this.employeeTree.SelectedPath = null;
            this.employeeTree.ShowInactive = false;
            this.employeeTree.Size = new System.Drawing.Size( 487, 267 );
            this.employeeTree.TabIndex = 7;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add( this.buttonRefreshProjectFilter );
            this.ultraTabPageControl3.Controls.Add( this.optionSetProjectFilter );
            this.ultraTabPageControl3.Controls.Add( this.projectCustomerSelectionControl1 );
            this.ultraTabPageControl3.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size( 573, 395 );
            // 
            // buttonRefreshProjectFilter
            // 
            this.buttonRefreshProjectFilter.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonRefreshProjectFilter.Location = new System.Drawing.Point( 415, 96 );
            this.buttonRefreshProjectFilter.Name = "buttonRefreshProjectFilter";
            this.buttonRefreshProjectFilter.Size = new System.Drawing.Size( 85, 23 );
            this.buttonRefreshProjectFilter.TabIndex = 10;
            this.buttonRefreshProjectFilter.Text = "Aktualisieren";
            this.buttonRefreshProjectFilter.UseVisualStyleBackColor = true;
            // 
            // optionSetProjectFilter
            // 
            this.optionSetProjectFilter.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.optionSetProjectFilter.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optionSetProjectFilter.CheckedIndex = 0;
            valueListItem3.DataValue = 0;
            valueListItem3.DisplayText = "Alle Buchungen";
            valueListItem4.DataValue = 1;
            valueListItem4.DisplayText = "Buchungen auf einen Kunde oder ein Projekt";
            this.optionSetProjectFilter.Items.AddRange( new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4} );
            this.optionSetProjectFilter.ItemSpacingVertical = 4;
            this.optionSetProjectFilter.Location = new System.Drawing.Point( 13, 66 );
            this.optionSetProjectFilter.Name = "optionSetProjectFilter";
            this.optionSetProjectFilter.Size = new System.Drawing.Size( 369, 53 );
            this.optionSetProjectFilter.TabIndex = 9;
            this.optionSetProjectFilter.Text = "Alle Buchungen";
            // 
            // projectCustomerSelectionControl1
            // 
            this.projectCustomerSelectionControl1.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.projectCustomerSelectionControl1.HideSelection = true;
            this.projectCustomerSelectionControl1.Location = new System.Drawing.Point( 13, 125 );
            this.projectCustomerSelectionControl1.Name = "projectCustomerSelectionControl1";
            this.projectCustomerSelectionControl1.ShowInactiveCustomers = false;
            this.projectCustomerSelectionControl1.ShowInactiveProjects = false;
            this.projectCustomerSelectionControl1.ShowInternalCustomer = false;
            this.projectCustomerSelectionControl1.Size = new System.Drawing.Size( 487, 267 );
            this.projectCustomerSelectionControl1.TabIndex = 7;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add( this.optionSetProjectTaskFilter );
            this.ultraTabPageControl4.Controls.Add( this.projectTaskSelectionControl1 );
            this.ultraTabPageControl4.Enabled = false;
            this.ultraTabPageControl4.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size( 573, 395 );
            // 
            // optionSetProjectTaskFilter
            // 
            this.optionSetProjectTaskFilter.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.optionSetProjectTaskFilter.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optionSetProjectTaskFilter.CheckedIndex = 0;
            valueListItem5.DataValue = 0;
            valueListItem5.DisplayText = "Alle Buchungen";
            valueListItem6.DataValue = 1;
            valueListItem6.DisplayText = "Buchungen auf ausgewählte Vorgänge";
            this.optionSetProjectTaskFilter.Items.AddRange( new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6} );
            this.optionSetProjectTaskFilter.ItemSpacingVertical = 4;
            this.optionSetProjectTaskFilter.Location = new System.Drawing.Point( 13, 66 );
            this.optionSetProjectTaskFilter.Name = "optionSetProjectTaskFilter";
            this.optionSetProjectTaskFilter.Size = new System.Drawing.Size( 487, 53 );
            this.optionSetProjectTaskFilter.TabIndex = 10;
            this.optionSetProjectTaskFilter.Text = "Alle Buchungen";
            // 
            // projectTaskSelectionControl1
            // 
            this.projectTaskSelectionControl1.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.projectTaskSelectionControl1.HideSelection = true;
            this.projectTaskSelectionControl1.Location = new System.Drawing.Point( 13, 125 );
            this.projectTaskSelectionControl1.Name = "projectTaskSelectionControl1";
            this.projectTaskSelectionControl1.ShowCheckBoxes = true;
            this.projectTaskSelectionControl1.Size = new System.Drawing.Size( 487, 267 );
            this.projectTaskSelectionControl1.TabIndex = 8;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Enabled = false;
            this.ultraTabPageControl5.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size( 573, 395 );
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add( this.optionSetActivityTypeFilter );
            this.ultraTabPageControl6.Controls.Add( this.buttonRefreshActivityTypeFilter );
            this.ultraTabPageControl6.Controls.Add( this.activityTypeSelectionControl );
            this.ultraTabPageControl6.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size( 573, 395 );
            // 
            // optionSetActivityTypeFilter
            // 
            this.optionSetActivityTypeFilter.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.optionSetActivityTypeFilter.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optionSetActivityTypeFilter.CheckedIndex = 0;
            valueListItem7.DataValue = 0;
            valueListItem7.DisplayText = "Alle Buchungen";
            valueListItem8.DataValue = 1;
            valueListItem8.DisplayText = "Buchungen auf ausgewählte Leistungsarten";
            this.optionSetActivityTypeFilter.Items.AddRange( new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8} );
            this.optionSetActivityTypeFilter.ItemSpacingVertical = 4;
            this.optionSetActivityTypeFilter.Location = new System.Drawing.Point( 13, 66 );
            this.optionSetActivityTypeFilter.Name = "optionSetActivityTypeFilter";
            this.optionSetActivityTypeFilter.Size = new System.Drawing.Size( 396, 53 );
            this.optionSetActivityTypeFilter.TabIndex = 12;
            this.optionSetActivityTypeFilter.Text = "Alle Buchungen";
            // 
            // buttonRefreshActivityTypeFilter
            // 
            this.buttonRefreshActivityTypeFilter.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonRefreshActivityTypeFilter.Location = new System.Drawing.Point( 415, 96 );
            this.buttonRefreshActivityTypeFilter.Name = "buttonRefreshActivityTypeFilter";
            this.buttonRefreshActivityTypeFilter.Size = new System.Drawing.Size( 85, 23 );
            this.buttonRefreshActivityTypeFilter.TabIndex = 11;
            this.buttonRefreshActivityTypeFilter.Text = "Aktualisieren";
            this.buttonRefreshActivityTypeFilter.UseVisualStyleBackColor = true;
            // 
            // activityTypeSelectionControl
            // 
            this.activityTypeSelectionControl.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.activityTypeSelectionControl.BackColor = System.Drawing.SystemColors.Window;
            this.activityTypeSelectionControl.Enabled = false;
            this.activityTypeSelectionControl.Location = new System.Drawing.Point( 13, 125 );
            this.activityTypeSelectionControl.Name = "activityTypeSelectionControl";
            this.activityTypeSelectionControl.SelectedAtivityType = null;
            this.activityTypeSelectionControl.ShowActiveOnly = false;
            this.activityTypeSelectionControl.ShowCheckBoxes = true;
            this.activityTypeSelectionControl.Size = new System.Drawing.Size( 487, 267 );
            this.activityTypeSelectionControl.TabIndex = 7;
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl9.Controls.Add( this.checkBoxShowInactiveCustomerProjects );
            this.ultraTabPageControl7.Controls.Add( this.buttonSelectNoneTimeRecords );
            this.ultraTabPageControl7.Controls.Add( this.buttonSelectAllTimeRecords );
            this.ultraTabPageControl7.Controls.Add( this.buttonRefresh );
            this.ultraTabPageControl7.Controls.Add( this.timeRecordsEditControl );
            this.ultraTabPageControl7.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size( 573, 395 );
            // 
            // checkBoxShowInactiveCustomerProjects
            // 
            this.checkBoxShowInactiveCustomerProjects.AutoSize = true;
            this.checkBoxShowInactiveCustomerProjects.Location = new System.Drawing.Point( 249, 53 );
            this.checkBoxShowInactiveCustomerProjects.Name = "checkBoxShowInactiveCustomerProjects";
            this.checkBoxShowInactiveCustomerProjects.Size = new System.Drawing.Size( 219, 17 );
            this.checkBoxShowInactiveCustomerProjects.TabIndex = 3;
            this.checkBoxShowInactiveCustomerProjects.Text = "Deaktivierte Kunden / Projekte anzeigen";
            this.checkBoxShowInactiveCustomerProjects.UseVisualStyleBackColor = true;
            this.checkBoxShowInactiveCustomerProjects.Visible = false;
            // 
            // buttonSelectNoneTimeRecords
            // 
            this.buttonSelectNoneTimeRecords.Location = new System.Drawing.Point( 131, 49 );
            this.buttonSelectNoneTimeRecords.Name = "buttonSelectNoneTimeRecords";
            this.buttonSelectNoneTimeRecords.Size = new System.Drawing.Size( 112, 23 );
            this.buttonSelectNoneTimeRecords.TabIndex = 10;
            this.buttonSelectNoneTimeRecords.Text = "Keinen selektieren";
            this.buttonSelectNoneTimeRecords.UseVisualStyleBackColor = true;
            // 
            // buttonSelectAllTimeRecords
            // 
            this.buttonSelectAllTimeRecords.Location = new System.Drawing.Point( 13, 49 );
            this.buttonSelectAllTimeRecords.Name = "buttonSelectAllTimeRecords";
            this.buttonSelectAllTimeRecords.Size = new System.Drawing.Size( 112, 23 );
            this.buttonSelectAllTimeRecords.TabIndex = 9;
            this.buttonSelectAllTimeRecords.Text = "Alle selektieren";
            this.buttonSelectAllTimeRecords.UseVisualStyleBackColor = true;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonRefresh.Location = new System.Drawing.Point( 478, 49 );
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size( 84, 23 );
            this.buttonRefresh.TabIndex = 8;
            this.buttonRefresh.Text = "Aktualisieren";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler( this.OnButtonRefreshClick );
            // 
            // timeRecordsEditControl
            // 
            this.timeRecordsEditControl.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.timeRecordsEditControl.Controller = null;
            this.timeRecordsEditControl.Location = new System.Drawing.Point( 13, 76 );
            this.timeRecordsEditControl.Name = "timeRecordsEditControl";
            this.timeRecordsEditControl.Size = new System.Drawing.Size( 549, 314 );
            this.timeRecordsEditControl.TabIndex = 7;
            // 
            // groupBoxDate
            // 
            this.groupBoxDate.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.groupBoxDate.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxDate.Controls.Add( this.labelDateEnd );
            this.groupBoxDate.Controls.Add( this.labelDateStart );
            this.groupBoxDate.Controls.Add( this.buttonSetDates );
            this.groupBoxDate.Controls.Add( this.dateTimeMaxDate );
            this.groupBoxDate.Controls.Add( this.dateTimeMinDate );
            this.groupBoxDate.Location = new System.Drawing.Point( 13, 0 );
            this.groupBoxDate.Name = "groupBoxDate";
            this.groupBoxDate.Size = new System.Drawing.Size( 1020, 43 );
            this.groupBoxDate.TabIndex = 6;
            this.groupBoxDate.TabStop = false;
            this.groupBoxDate.Text = "Zeitraum";
            // 
            // labelDateEnd
            // 
            this.labelDateEnd.AutoSize = true;
            this.labelDateEnd.Location = new System.Drawing.Point( 137, 23 );
            this.labelDateEnd.Name = "labelDateEnd";
            this.labelDateEnd.Size = new System.Drawing.Size( 21, 13 );
            this.labelDateEnd.TabIndex = 14;
            this.labelDateEnd.Text = "Bis";
            // 
            // labelDateStart
            // 
            this.labelDateStart.AutoSize = true;
            this.labelDateStart.Location = new System.Drawing.Point( 7, 23 );
            this.labelDateStart.Name = "labelDateStart";
            this.labelDateStart.Size = new System.Drawing.Size( 26, 13 );
            this.labelDateStart.TabIndex = 13;
            this.labelDateStart.Text = "Von";
            // 
            // buttonSetDates
            // 
            this.buttonSetDates.Location = new System.Drawing.Point( 267, 19 );
            this.buttonSetDates.Name = "buttonSetDates";
            this.buttonSetDates.Size = new System.Drawing.Size( 75, 21 );
            this.buttonSetDates.TabIndex = 12;
            this.buttonSetDates.Text = "Ermitteln";
            this.buttonSetDates.UseVisualStyleBackColor = true;
            // 
            // dateTimeMaxDate
            // 
            this.dateTimeMaxDate.Location = new System.Drawing.Point( 169, 19 );
            this.dateTimeMaxDate.Name = "dateTimeMaxDate";
            this.dateTimeMaxDate.Size = new System.Drawing.Size( 92, 21 );
            this.dateTimeMaxDate.TabIndex = 11;
            // 
            // dateTimeMinDate
            // 
            this.dateTimeMinDate.Location = new System.Drawing.Point( 39, 19 );
            this.dateTimeMinDate.Name = "dateTimeMinDate";
            this.dateTimeMinDate.Size = new System.Drawing.Size( 92, 21 );
            this.dateTimeMinDate.TabIndex = 10;
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add( this.panelOptions );
            this.ultraTabPageControl8.Enabled = false;
            this.ultraTabPageControl8.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size( 573, 395 );
            // 
            // panelOptions
            // 
            this.panelOptions.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.panelOptions.Controls.Add( this.checkBoxOptionsApplyChanges );
            this.panelOptions.Controls.Add( this.radioButtonOptionsDelete );
            this.panelOptions.Controls.Add( this.radioButtonOptionsMoveActivityType );
            this.panelOptions.Controls.Add( this.radioButtonOptionsMoveActivity );
            this.panelOptions.Controls.Add( this.radioButtonOptionsMoveToOrganisation );
            this.panelOptions.Controls.Add( this.radioButtonOptionsMoveToProject );
            this.panelOptions.Controls.Add( this.radioButtonOptionsDontMove );
            this.panelOptions.Location = new System.Drawing.Point( 13, 59 );
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size( 460, 288 );
            this.panelOptions.TabIndex = 7;
            // 
            // checkBoxOptionsApplyChanges
            // 
            this.checkBoxOptionsApplyChanges.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.checkBoxOptionsApplyChanges.Enabled = false;
            this.checkBoxOptionsApplyChanges.Location = new System.Drawing.Point( 22, 3 );
            this.checkBoxOptionsApplyChanges.Name = "checkBoxOptionsApplyChanges";
            this.checkBoxOptionsApplyChanges.Size = new System.Drawing.Size( 424, 37 );
            this.checkBoxOptionsApplyChanges.TabIndex = 6;
            this.checkBoxOptionsApplyChanges.Text = "Vorgenommene Änderungen an den Zeiteinträgen übernehmen";
            this.checkBoxOptionsApplyChanges.UseVisualStyleBackColor = true;
            // 
            // radioButtonOptionsDelete
            // 
            this.radioButtonOptionsDelete.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.radioButtonOptionsDelete.Enabled = false;
            this.radioButtonOptionsDelete.Location = new System.Drawing.Point( 22, 163 );
            this.radioButtonOptionsDelete.Name = "radioButtonOptionsDelete";
            this.radioButtonOptionsDelete.Size = new System.Drawing.Size( 424, 30 );
            this.radioButtonOptionsDelete.TabIndex = 5;
            this.radioButtonOptionsDelete.Text = "Ausgewählte Buchungen löschen";
            this.radioButtonOptionsDelete.UseVisualStyleBackColor = true;
            // 
            // radioButtonOptionsMoveActivityType
            // 
            this.radioButtonOptionsMoveActivityType.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.radioButtonOptionsMoveActivityType.Enabled = false;
            this.radioButtonOptionsMoveActivityType.Location = new System.Drawing.Point( 22, 127 );
            this.radioButtonOptionsMoveActivityType.Name = "radioButtonOptionsMoveActivityType";
            this.radioButtonOptionsMoveActivityType.Size = new System.Drawing.Size( 424, 30 );
            this.radioButtonOptionsMoveActivityType.TabIndex = 4;
            this.radioButtonOptionsMoveActivityType.Text = "Auf eine andere Leistungsart verschieben";
            this.radioButtonOptionsMoveActivityType.UseVisualStyleBackColor = true;
            // 
            // radioButtonOptionsMoveActivity
            // 
            this.radioButtonOptionsMoveActivity.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.radioButtonOptionsMoveActivity.Enabled = false;
            this.radioButtonOptionsMoveActivity.Location = new System.Drawing.Point( 22, 250 );
            this.radioButtonOptionsMoveActivity.Name = "radioButtonOptionsMoveActivity";
            this.radioButtonOptionsMoveActivity.Size = new System.Drawing.Size( 424, 30 );
            this.radioButtonOptionsMoveActivity.TabIndex = 3;
            this.radioButtonOptionsMoveActivity.Text = "Auf eine andere Leistungsart verschieben";
            this.radioButtonOptionsMoveActivity.UseVisualStyleBackColor = true;
            this.radioButtonOptionsMoveActivity.Visible = false;
            // 
            // radioButtonOptionsMoveToOrganisation
            // 
            this.radioButtonOptionsMoveToOrganisation.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.radioButtonOptionsMoveToOrganisation.Enabled = false;
            this.radioButtonOptionsMoveToOrganisation.Location = new System.Drawing.Point( 22, 224 );
            this.radioButtonOptionsMoveToOrganisation.Name = "radioButtonOptionsMoveToOrganisation";
            this.radioButtonOptionsMoveToOrganisation.Size = new System.Drawing.Size( 424, 30 );
            this.radioButtonOptionsMoveToOrganisation.TabIndex = 2;
            this.radioButtonOptionsMoveToOrganisation.Text = "Auf eine Filiale oder Abteilung verschieben";
            this.radioButtonOptionsMoveToOrganisation.UseVisualStyleBackColor = true;
            this.radioButtonOptionsMoveToOrganisation.Visible = false;
            // 
            // radioButtonOptionsMoveToProject
            // 
            this.radioButtonOptionsMoveToProject.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.radioButtonOptionsMoveToProject.Enabled = false;
            this.radioButtonOptionsMoveToProject.Location = new System.Drawing.Point( 22, 91 );
            this.radioButtonOptionsMoveToProject.Name = "radioButtonOptionsMoveToProject";
            this.radioButtonOptionsMoveToProject.Size = new System.Drawing.Size( 424, 30 );
            this.radioButtonOptionsMoveToProject.TabIndex = 1;
            this.radioButtonOptionsMoveToProject.Text = "Auf ein anderes Projekt, Kunden oder Vorgang verschieben";
            this.radioButtonOptionsMoveToProject.UseVisualStyleBackColor = true;
            // 
            // radioButtonOptionsDontMove
            // 
            this.radioButtonOptionsDontMove.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.radioButtonOptionsDontMove.Checked = true;
            this.radioButtonOptionsDontMove.Location = new System.Drawing.Point( 22, 55 );
            this.radioButtonOptionsDontMove.Name = "radioButtonOptionsDontMove";
            this.radioButtonOptionsDontMove.Size = new System.Drawing.Size( 424, 30 );
            this.radioButtonOptionsDontMove.TabIndex = 0;
            this.radioButtonOptionsDontMove.TabStop = true;
            this.radioButtonOptionsDontMove.Text = "Einträge nicht verschieben";
            this.radioButtonOptionsDontMove.UseVisualStyleBackColor = true;
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add( this.activityTypeSelectionMoveTo );
            this.ultraTabPageControl9.Controls.Add( this.projectCustomerSelectionMove );
            this.ultraTabPageControl9.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size( 573, 395 );
            // 
            // activityTypeSelectionMoveTo
            // 
            this.activityTypeSelectionMoveTo.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.activityTypeSelectionMoveTo.BackColor = System.Drawing.SystemColors.Window;
            this.activityTypeSelectionMoveTo.Location = new System.Drawing.Point( 13, 82 );
            this.activityTypeSelectionMoveTo.Name = "activityTypeSelectionMoveTo";
            this.activityTypeSelectionMoveTo.SelectedAtivityType = null;
            this.activityTypeSelectionMoveTo.ShowActiveOnly = false;
            this.activityTypeSelectionMoveTo.ShowCheckBoxes = false;
            this.activityTypeSelectionMoveTo.Size = new System.Drawing.Size( 515, 310 );
            this.activityTypeSelectionMoveTo.TabIndex = 8;
            this.activityTypeSelectionMoveTo.Visible = false;
            // 
            // projectCustomerSelectionMove
            // 
            this.projectCustomerSelectionMove.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.projectCustomerSelectionMove.HideSelection = false;
            this.projectCustomerSelectionMove.Location = new System.Drawing.Point( 13, 82 );
            this.projectCustomerSelectionMove.Name = "projectCustomerSelectionMove";
            this.projectCustomerSelectionMove.ShowInactiveCustomers = false;
            this.projectCustomerSelectionMove.ShowInactiveProjects = false;
            this.projectCustomerSelectionMove.ShowInternalCustomer = false;
            this.projectCustomerSelectionMove.Size = new System.Drawing.Size( 515, 310 );
            this.projectCustomerSelectionMove.TabIndex = 7;
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add( this.projectTaskSelectionMoveTo );
            this.ultraTabPageControl10.Enabled = false;
            this.ultraTabPageControl10.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size( 573, 395 );
            // 
            // projectTaskSelectionMoveTo
            // 
            this.projectTaskSelectionMoveTo.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.projectTaskSelectionMoveTo.HideSelection = true;
            this.projectTaskSelectionMoveTo.Location = new System.Drawing.Point( 13, 49 );
            this.projectTaskSelectionMoveTo.Name = "projectTaskSelectionMoveTo";
            this.projectTaskSelectionMoveTo.ShowCheckBoxes = false;
            this.projectTaskSelectionMoveTo.Size = new System.Drawing.Size( 487, 343 );
            this.projectTaskSelectionMoveTo.TabIndex = 7;
            // 
            // ultraTabPageControl12
            // 
            this.ultraTabPageControl12.Controls.Add( this.timeRecordEditActivityTypesControl );
            this.ultraTabPageControl12.Enabled = false;
            this.ultraTabPageControl12.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size( 573, 395 );
            // 
            // timeRecordEditActivityTypesControl
            // 
            this.timeRecordEditActivityTypesControl.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.timeRecordEditActivityTypesControl.Location = new System.Drawing.Point( 13, 60 );
            this.timeRecordEditActivityTypesControl.Name = "timeRecordEditActivityTypesControl";
            this.timeRecordEditActivityTypesControl.Size = new System.Drawing.Size( 487, 332 );
            this.timeRecordEditActivityTypesControl.TabIndex = 7;
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add( this.panelFinish );
            this.ultraTabPageControl11.Enabled = false;
            this.ultraTabPageControl11.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size( 573, 395 );
            // 
            // panelFinish
            // 
            this.panelFinish.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.panelFinish.Controls.Add( this.labelProgress );
            this.panelFinish.Controls.Add( this.progressBar );
            this.panelFinish.Controls.Add( this.textBoxTimeRecordChangeNotice );
            this.panelFinish.Controls.Add( this.labelTimeRecordChangeNotice );
            this.panelFinish.Controls.Add( this.textBoxTimeRecordChangeName );
            this.panelFinish.Controls.Add( this.labelTimeRecordChangeName );
            this.panelFinish.Location = new System.Drawing.Point( 13, 49 );
            this.panelFinish.Name = "panelFinish";
            this.panelFinish.Size = new System.Drawing.Size( 487, 343 );
            this.panelFinish.TabIndex = 7;
            // 
            // labelProgress
            // 
            this.labelProgress.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.labelProgress.AutoSize = true;
            this.labelProgress.Location = new System.Drawing.Point( 7, 267 );
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size( 53, 13 );
            this.labelProgress.TabIndex = 5;
            this.labelProgress.Text = "Fortschritt";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.progressBar.Location = new System.Drawing.Point( 10, 284 );
            this.progressBar.MaximumSize = new System.Drawing.Size( 500, 20 );
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size( 474, 20 );
            this.progressBar.TabIndex = 4;
            // 
            // textBoxTimeRecordChangeNotice
            // 
            this.textBoxTimeRecordChangeNotice.AcceptsReturn = true;
            this.textBoxTimeRecordChangeNotice.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.textBoxTimeRecordChangeNotice.Location = new System.Drawing.Point( 10, 80 );
            this.textBoxTimeRecordChangeNotice.MaximumSize = new System.Drawing.Size( 500, 160 );
            this.textBoxTimeRecordChangeNotice.Multiline = true;
            this.textBoxTimeRecordChangeNotice.Name = "textBoxTimeRecordChangeNotice";
            this.textBoxTimeRecordChangeNotice.Size = new System.Drawing.Size( 474, 160 );
            this.textBoxTimeRecordChangeNotice.TabIndex = 3;
            // 
            // labelTimeRecordChangeNotice
            // 
            this.labelTimeRecordChangeNotice.AutoSize = true;
            this.labelTimeRecordChangeNotice.Location = new System.Drawing.Point( 7, 64 );
            this.labelTimeRecordChangeNotice.Name = "labelTimeRecordChangeNotice";
            this.labelTimeRecordChangeNotice.Size = new System.Drawing.Size( 31, 13 );
            this.labelTimeRecordChangeNotice.TabIndex = 2;
            this.labelTimeRecordChangeNotice.Text = "Notiz";
            // 
            // textBoxTimeRecordChangeName
            // 
            this.textBoxTimeRecordChangeName.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.textBoxTimeRecordChangeName.Location = new System.Drawing.Point( 10, 31 );
            this.textBoxTimeRecordChangeName.MaximumSize = new System.Drawing.Size( 500, 20 );
            this.textBoxTimeRecordChangeName.MaxLength = 150;
            this.textBoxTimeRecordChangeName.Name = "textBoxTimeRecordChangeName";
            this.textBoxTimeRecordChangeName.Size = new System.Drawing.Size( 474, 20 );
            this.textBoxTimeRecordChangeName.TabIndex = 1;
            // 
            // labelTimeRecordChangeName
            // 
            this.labelTimeRecordChangeName.AutoSize = true;
            this.labelTimeRecordChangeName.Location = new System.Drawing.Point( 7, 15 );
            this.labelTimeRecordChangeName.Name = "labelTimeRecordChangeName";
            this.labelTimeRecordChangeName.Size = new System.Drawing.Size( 69, 13 );
            this.labelTimeRecordChangeName.TabIndex = 0;
            this.labelTimeRecordChangeName.Text = "Bezeichnung";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.tabControl.Controls.Add( this.ultraTabSharedControlsPage1 );
            this.tabControl.Controls.Add( this.ultraTabPageControl1 );
            this.tabControl.Controls.Add( this.ultraTabPageControl2 );
            this.tabControl.Controls.Add( this.ultraTabPageControl3 );
            this.tabControl.Controls.Add( this.ultraTabPageControl4 );
            this.tabControl.Controls.Add( this.ultraTabPageControl5 );
            this.tabControl.Controls.Add( this.ultraTabPageControl6 );
            this.tabControl.Controls.Add( this.ultraTabPageControl7 );
            this.tabControl.Controls.Add( this.ultraTabPageControl8 );
            this.tabControl.Controls.Add( this.ultraTabPageControl9 );
            this.tabControl.Controls.Add( this.ultraTabPageControl10 );
            this.tabControl.Controls.Add( this.ultraTabPageControl11 );
            this.tabControl.Controls.Add( this.ultraTabPageControl12 );
            this.tabControl.Location = new System.Drawing.Point( 0, 0 );
            this.tabControl.MinTabWidth = 32;
            this.tabControl.Name = "tabControl";
            appearance1.FontData.BoldAsString = "True";
            this.tabControl.SelectedTabAppearance = appearance1;
            this.tabControl.SharedControls.AddRange( new System.Windows.Forms.Control[] {
            this.groupBoxDate} );
            this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControl.ShowButtonSeparators = true;
            this.tabControl.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.False;
            this.tabControl.Size = new System.Drawing.Size( 1134, 657 );
            this.tabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.StateButtons;
            this.tabControl.TabIndex = 0;
            this.tabControl.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            ultraTab1.Appearance = appearance2;
            ultraTab1.Key = "Info";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Information";
            ultraTab2.Key = "FilterEmployee";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Mitarbeiter";
            ultraTab3.Key = "FilterProject";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Buchungen auf";
            ultraTab4.Key = "FilterTasks";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Vorgänge";
            ultraTab5.Key = "FilterActivity";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "Tätigkeiten";
            ultraTab5.Visible = false;
            ultraTab6.Key = "FilterActivityTypes";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Text = "Leistungsarten";
            ultraTab7.Key = "TimeRecords";
            ultraTab7.TabPage = this.ultraTabPageControl7;
            ultraTab7.Text = "Anzeige";
            ultraTab8.Key = "Options";
            ultraTab8.TabPage = this.ultraTabPageControl8;
            ultraTab8.Text = "Optionen";
            ultraTab9.Key = "MoveTimeRecords";
            ultraTab9.TabPage = this.ultraTabPageControl9;
            ultraTab9.Text = "Verschieben";
            ultraTab10.Key = "MoveToProjectTask";
            ultraTab10.TabPage = this.ultraTabPageControl10;
            ultraTab10.Text = "Auf Vorgang";
            ultraTab11.Key = "ChangeActivityTypes";
            ultraTab11.TabPage = this.ultraTabPageControl12;
            ultraTab11.Text = "Leistungsarten";
            ultraTab12.Key = "Finish";
            ultraTab12.TabPage = this.ultraTabPageControl11;
            ultraTab12.Text = "Fertigstellen";
            this.tabControl.Tabs.AddRange( new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11,
            ultraTab12} );
            this.tabControl.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
            this.tabControl.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add( this.groupBoxDate );
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point( -10000, -10000 );
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size( 1044, 655 );
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.panelButtons.Controls.Add( this.buttonPrevious );
            this.panelButtons.Controls.Add( this.buttonNext );
            this.panelButtons.Controls.Add( this.buttonCancel );
            this.panelButtons.Location = new System.Drawing.Point( 0, 659 );
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size( 1134, 30 );
            this.panelButtons.TabIndex = 1;
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonPrevious.Location = new System.Drawing.Point( 894, 4 );
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.Size = new System.Drawing.Size( 75, 23 );
            this.buttonPrevious.TabIndex = 5;
            this.buttonPrevious.Text = "Zurück";
            this.buttonPrevious.UseVisualStyleBackColor = true;
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonNext.Location = new System.Drawing.Point( 975, 4 );
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size( 75, 23 );
            this.buttonNext.TabIndex = 4;
            this.buttonNext.Text = "Weiter";
            this.buttonNext.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonCancel.Location = new System.Drawing.Point( 1056, 4 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel} );
            this.statusStrip.Location = new System.Drawing.Point( 0, 689 );
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size( 1134, 22 );
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripLabel
            // 
            this.toolStripLabel.Name = "toolStripLabel";
            this.toolStripLabel.Size = new System.Drawing.Size( 40, 17 );
            this.toolStripLabel.Text = "Bereit.";
            // 
            // FormEditTimeRecords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 1134, 711 );
            this.Controls.Add( this.statusStrip );
            this.Controls.Add( this.panelButtons );
            this.Controls.Add( this.tabControl );
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 679, 490 );
            this.Name = "FormEditTimeRecords";
            this.Text = "Zeitbuchungen bearbeiten";
            this.ultraTabPageControl1.ResumeLayout( false );
            this.ultraTabPageControl1.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.optionSetEmployeeFilter ) ).EndInit();
            this.ultraTabPageControl3.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.optionSetProjectFilter ) ).EndInit();
            this.ultraTabPageControl4.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.optionSetProjectTaskFilter ) ).EndInit();
            this.ultraTabPageControl6.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.optionSetActivityTypeFilter ) ).EndInit();
            this.ultraTabPageControl7.ResumeLayout( false );
            this.ultraTabPageControl7.PerformLayout();
            this.groupBoxDate.ResumeLayout( false );
            this.groupBoxDate.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.dateTimeMaxDate ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.dateTimeMinDate ) ).EndInit();
            this.ultraTabPageControl8.ResumeLayout( false );
            this.panelOptions.ResumeLayout( false );
            this.ultraTabPageControl9.ResumeLayout( false );
            this.ultraTabPageControl10.ResumeLayout( false );
            this.ultraTabPageControl12.ResumeLayout( false );
            this.ultraTabPageControl11.ResumeLayout( false );
            this.panelFinish.ResumeLayout( false );
            this.panelFinish.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.tabControl ) ).EndInit();
            this.tabControl.ResumeLayout( false );
            this.ultraTabSharedControlsPage1.ResumeLayout( false );
            this.panelButtons.ResumeLayout( false );
            this.statusStrip.ResumeLayout( false );
            this.statusStrip.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion
    }
}
