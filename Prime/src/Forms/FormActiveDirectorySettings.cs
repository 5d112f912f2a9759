/*
 * Provides a dialog that edits the connection settings for a directory server and the mapping of
 * employee fields to directory attributes, which are saved through ActiveDirectorySyncService.
 * Loading runs on the base dialog's background worker, which creates and initializes a controller
 * holding the stored settings, the stored mappings and the editable grid rows. On completion the
 * text boxes, authentication combo and grid are filled, and only then are change handlers
 * attached. Connecting searches the directory with the entered path, credentials and filter, and
 * every attribute name found becomes a choice for a mapping's source. Unsaved state is worked out
 * afresh each time by comparing controls and grid rows with the controller's copies, and that
 * comparison drives both the enabled buttons and the save on close.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Windows.Forms;
using Prime.Entities;
using Prime.Messaging.Binary;
using Prime.Client.WebService;

using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Prime.DataObjects;

namespace Prime.Client.Forms
{
    public class FormActiveDirectorySettings : BaseDialog
    {
        #region Fields

        /// <summary>
        /// Distinct attribute names from the last directory search. UpdateAvailableFields recreates
        /// it empty at its start, so it stays empty after a failed connection.
        /// </summary>
        List<string> availableFields;
        /// <summary>
        /// False until a directory search succeeds. It is set true just before each attempt and
        /// back to false if the attempt throws; while false, the mapping group and its buttons stay
        /// disabled.
        /// </summary>
        private bool connectionOk;
        /// <summary>
        /// Created on the background worker thread. The handlers and helpers below all read it, so
        /// none of them may run before OnBackgroundWorkerDoWork has built it.
        /// </summary>
        private Controller.ActiveDirectoryController activeDirectoryController;

        private IContainer components;
        private GroupBox groupBoxSettings;
        private Label label6;
        private ComboBox comboBoxAuthenticationType;
        private Label label5;
        private TextBox textBoxPassword;
        private Label label4;
        private TextBox textBoxUserName;
        private Label label1;
        private TextBox textBoxServer;
        private Label label2;
        private TextBox textBoxSearchString;
        private Button buttonSaveSettings;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem resolveByUserName;
        private Button buttonSaveMappings;
        private Button buttonUpdateMappings;
        private GroupBox groupBoxMapping;
        private Prime.Client.Controls.GridBase gridEmployeeFields;
        private ToolTip toolTip1;
        #endregion

        /// <summary>
        /// ShowDialogButtonPanel is set to false after InitializeComponent has set it to true, so
        /// the value assigned here is the one that holds.
        /// </summary>
        public FormActiveDirectorySettings()
        {
            InitializeComponent();

            buttonUpdateMappings.Image = (System.Drawing.Image)Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImage("Refresh16");
            buttonSaveSettings.Image = (System.Drawing.Image)Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImage("SaveAs16");
            buttonSaveMappings.Image = (System.Drawing.Image)Prime.Client.Resources.ResourceHelper.ResourceHelper.GetImage("Save16");

            ShowDialogButtonPanel = false;
            AskForSaveOnClose = true;

        }
        /// <summary>
        /// Recomputed on every read: changes are pending when any settings control differs from the
        /// controller's settings or at least one mapping differs from the stored ones.
        /// </summary>
        protected override bool HasChanges
        {
            get
            {
                return SettingsHaveChanges || GetChangedMappings().Count > 0; 
            }
        }
        #region Override methods

        /// <summary>
        /// Settings are saved before mappings, so a failed settings save means no mappings are
        /// sent. Any exception is reported and false is returned without calling the base OnSave.
        /// </summary>
        protected override bool OnSave()
        {
            try{
                SaveSettings();
                SaveColumnMappings();
            }catch (Exception ex){
                Globals.HandleException(ex);
                return false;
            }
            return base.OnSave();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Building and loading the controller happens on the background worker; the controls
            // are filled later, in OnBackgroundWorkerRunCompleted.
            RunBackgroundWorker();
        }
        /// <summary>
        /// Builds only the controller and touches no control. A failure here is reported through
        /// Globals.HandleException rather than rethrown.
        /// </summary>
        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            try{
                activeDirectoryController = new Controller.ActiveDirectoryController();
                activeDirectoryController.Initialize();
            }catch (Exception ex){
                Globals.HandleException(ex);
            }
        }
        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try{
                // The bound list is flagged so that existing rows can be edited but rows cannot be
                // added or removed through the binding.
                activeDirectoryController.EmployeeFields.AllowNew = false;
                activeDirectoryController.EmployeeFields.AllowEdit = true;
                activeDirectoryController.EmployeeFields.AllowRemove = false;

                textBoxServer.Text = activeDirectoryController.Settings.Server;
                textBoxSearchString.Text = activeDirectoryController.Settings.SearchString;
                textBoxUserName.Text = activeDirectoryController.Settings.UserName;
                textBoxPassword.Text = activeDirectoryController.Settings.ServerPassword;
                // Both value lists must exist before UpdateAvailableFields, which looks them up by
                // these names and refills them.
                ValueList sourceFieldList = gridEmployeeFields.Grid.DisplayLayout.ValueLists.Add("SourceFieldList");
                ValueList destinationFieldList = gridEmployeeFields.Grid.DisplayLayout.ValueLists.Add("DestinationFieldList");

                comboBoxAuthenticationType.ValueMember = "Id";
                comboBoxAuthenticationType.DisplayMember = "Name";
                List<PrimeComboBoxItem> items = new List<PrimeComboBoxItem>();
                items.Add(new PrimeComboBoxItem((int)AuthenticationTypes.Anonymous,"Anonymous"));
                items.Add(new PrimeComboBoxItem((int)AuthenticationTypes.Delegation, "Delegation"));
                items.Add(new PrimeComboBoxItem((int)AuthenticationTypes.FastBind, "FastBind"));
                items.Add(new PrimeComboBoxItem((int)AuthenticationTypes.None, "None"));
                items.Add(new PrimeComboBoxItem((int)AuthenticationTypes.ReadonlyServer, "ReadonlyServer"));
                items.Add(new PrimeComboBoxItem((int)AuthenticationTypes.Sealing, "Sealing"));
                items.Add(new PrimeComboBoxItem((int)AuthenticationTypes.Secure, "Secure"));
                items.Add(new PrimeComboBoxItem((int)AuthenticationTypes.SecureSocketsLayer, "SecureSocketsLayer"));
                items.Add(new PrimeComboBoxItem((int)AuthenticationTypes.ServerBind, "ServerBind"));
                items.Add(new PrimeComboBoxItem((int)AuthenticationTypes.Signing, "Signing"));
                comboBoxAuthenticationType.DataSource = items;

                // Set after DataSource, so the stored integer selects the item whose Id matches
                // it.
                comboBoxAuthenticationType.SelectedValue = activeDirectoryController.Settings.AuthenticationType;
                // The SaveSettings call inside this finds the controls equal to the stored
                // settings, so loading writes nothing to the server; it does attempt the directory
                // connection.
                UpdateAvailableFields();
                gridEmployeeFields.Grid.DisplayLayout.GroupByBox.Hidden = true;
                gridEmployeeFields.AllowCustomSort = false;
                gridEmployeeFields.AllowEdit = true;
                gridEmployeeFields.FullRowSelect = false;
                gridEmployeeFields.AllowDelete = DefaultableBoolean.False;
                gridEmployeeFields.AllowAddNew = AllowAddNew.Yes;

                // Sync is an editable check box in the first visible position.
                var column = gridEmployeeFields.AddColumn("DoSync", "Sync", typeof(bool), false);
                column.CellActivation = Activation.AllowEdit;
                column.AllowRowFiltering = DefaultableBoolean.False;
                column.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                column.SortIndicator = SortIndicator.None;
                column.Header.VisiblePosition = 1;

                // The target field can be focused but not edited, so each row's employee field
                // stays fixed.
                column = gridEmployeeFields.AddColumn("DestinationField", "Ziel", typeof(string), false);
                column.CellActivation = Activation.ActivateOnly;
                column.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                column.SortIndicator = SortIndicator.None;
                column.Header.VisiblePosition = 2;

                // The source is a drop-down limited to SourceFieldList, the attribute names found
                // by the last successful search.
                column = gridEmployeeFields.AddColumn("SourceField", "Quelle", typeof(string), false);
                column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                column.ValueList = gridEmployeeFields.Grid.DisplayLayout.ValueLists["SourceFieldList"];
                column.CellActivation = Activation.AllowEdit;
                column.AllowRowFiltering = DefaultableBoolean.False;
                column.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                column.SortIndicator = SortIndicator.None;
                column.Header.VisiblePosition = 3;

                gridEmployeeFields.SetDataSource(activeDirectoryController.EmployeeFields, true);

                gridEmployeeFields.PerformAutoResize();
                // Handlers are attached only after every control holds its loaded value, so
                // filling the controls above fires no SettingsChanged or ListChanged.
                UpdateEnabledStates();
                RegisterEvents(true);
                base.OnBackgroundWorkerRunCompleted(sender, e);

            }catch (Exception ex){
                Globals.HandleException(ex);
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Hides the delete cell in the grid's template add row, which is not yet a real row.
        /// </summary>
        private void GridInitializeTemplateAddRow(object sender, InitializeTemplateAddRowEventArgs e)
        {
            try{
                e.TemplateAddRow.Cells["delete"].Hidden = true;
            }catch (Exception ex){
                Globals.HandleException(ex);
            }
        }
        /// <summary>
        /// Removes the row of the clicked cell button; the false argument skips the grid's delete
        /// confirmation. If the removed key had a non-empty stored source, GetChangedMappings then
        /// reports it as cleared.
        /// </summary>
        private void GridClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                e.Cell.Row.Delete(false);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        /// <summary>
        /// Shared by all five settings controls; it only recomputes which controls are enabled.
        /// </summary>
        private void SettingsChanged(object sender, EventArgs e)
        {
            try{
                UpdateEnabledStates();
            }catch (Exception ex){
                Globals.HandleException(ex);
            }
        }
        /// <summary>
        /// Saves the settings, then reconnects with them to refresh the source-field list before
        /// the enabled states are recomputed.
        /// </summary>
        private void ButtonSaveSettingsClick(object sender, EventArgs e)
        {
            try{
                MakeWaiting();
                SaveSettings();
                UpdateAvailableFields();
                UpdateEnabledStates();
                MakeReady();


            }catch (Exception ex){
                MakeReady();
                Globals.HandleException(ex);
            }
        }
        /// <summary>
        /// Sends the changed mappings; MakeReady runs on both the success path and the error path.
        /// </summary>
        private void ButtonSaveMappingsClick(object sender, EventArgs e)
        {
            try{
                MakeWaiting();
                SaveColumnMappings();
                MakeReady();
            }catch (Exception ex){
                MakeReady();
                Globals.HandleException(ex);
            }
        }
        /// <summary>
        /// Reconnects and refills the field lists; UpdateAvailableFields shows its own message
        /// boxes for connection errors.
        /// </summary>
        private void ButtonUpdateMappingsClick(object sender, EventArgs e)
        {
            try{
                MakeWaiting();
                UpdateAvailableFields();
                MakeReady();
            }catch (Exception ex){
                Globals.HandleException(ex);
            }
        }
        /// <summary>
        /// Both branches cover exactly the same handler set, so a call with false detaches
        /// everything that a call with true attached.
        /// </summary>
        private void RegisterEvents(bool register)
        {
            try{
                if (register)
                {
                    activeDirectoryController.EmployeeFields.ListChanged += ListChanged;

                    buttonSaveSettings.Click += ButtonSaveSettingsClick;
                    buttonSaveMappings.Click += ButtonSaveMappingsClick;
                    buttonUpdateMappings.Click += ButtonUpdateMappingsClick;

                    gridEmployeeFields.Grid.ClickCellButton += GridClickCellButton;
                    gridEmployeeFields.Grid.InitializeTemplateAddRow += GridInitializeTemplateAddRow;
                    textBoxUserName.TextChanged += SettingsChanged;
                    textBoxSearchString.TextChanged += SettingsChanged;
                    textBoxPassword.TextChanged += SettingsChanged;
                    textBoxServer.TextChanged += SettingsChanged;
                    comboBoxAuthenticationType.SelectedValueChanged += SettingsChanged;
                    
                }
                else
                {
                    activeDirectoryController.EmployeeFields.ListChanged -= ListChanged;

                    buttonSaveSettings.Click -= ButtonSaveSettingsClick;
                    buttonSaveMappings.Click -= ButtonSaveMappingsClick;
                    buttonUpdateMappings.Click -= ButtonUpdateMappingsClick;

                    gridEmployeeFields.Grid.ClickCellButton -= GridClickCellButton;
                    gridEmployeeFields.Grid.InitializeTemplateAddRow -= GridInitializeTemplateAddRow;
                    textBoxUserName.TextChanged -= SettingsChanged;
                    textBoxSearchString.TextChanged -= SettingsChanged;
                    textBoxPassword.TextChanged -= SettingsChanged;
                    textBoxServer.TextChanged -= SettingsChanged;
                    comboBoxAuthenticationType.SelectedValueChanged -= SettingsChanged;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        /// <summary>
        /// Fires on edits to the bound mapping rows, such as toggling Sync, so the mapping save
        /// button follows the diff.
        /// </summary>
        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateEnabledStates();
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Compares each settings control with the controller's stored value using ordinal string
        /// equality; the combo's selected value is unboxed to int, so an item must be selected.
        /// </summary>
        private bool SettingsHaveChanges
        {
            get
            {
                return activeDirectoryController.Settings.ServerPassword != textBoxPassword.Text ||
                activeDirectoryController.Settings.UserName != textBoxUserName.Text ||
                activeDirectoryController.Settings.Server != textBoxServer.Text ||
                activeDirectoryController.Settings.AuthenticationType != (int)comboBoxAuthenticationType.SelectedValue ||
                activeDirectoryController.Settings.SearchString != textBoxSearchString.Text;
            }
        }
        /// <summary>
        /// Builds the changes to send, keyed by employee field name with (source attribute, sync
        /// flag). Example: stored Phone→(telephoneNumber, true) and Mail→(mail, true), with the
        /// grid holding Phone set to source mobile and no Mail row, gives Phone→(mobile, true) and
        /// Mail→(empty, false).
        /// </summary>
        private List<KeyValuePair<string, KeyValuePair<string, bool>>> GetChangedMappings()
        {
            Dictionary<string, KeyValuePair<string, bool>> mappingList = new Dictionary<string, KeyValuePair<string, bool>>();
            try
            {
                foreach (ActiveDirectoryEmployeeMappingData mapping in activeDirectoryController.EmployeeFields)
                {
                    // A row without a key cannot be matched to an employee field, so it is
                    // skipped.
                    if (mapping.Key != null)
                    {
                        // Included when the key is new, or when its source or sync flag differs
                        // from the stored mapping.
                        if (!activeDirectoryController.ActiveDirectoryMappings.ContainsKey(mapping.Key) ||
                                    activeDirectoryController.ActiveDirectoryMappings[mapping.Key].Item1 != mapping.SourceField ||
                                    activeDirectoryController.ActiveDirectoryMappings[mapping.Key].Item2 != mapping.DoSync)
                        {
                            mappingList.Add(mapping.Key, new KeyValuePair<string, bool>(mapping.SourceField, mapping.DoSync));
                        }
                    }
                    
                }
                // Only stored keys with no grid row are added in this pass, so no key is added by
                // both passes.
                foreach (var oldMappings in activeDirectoryController.ActiveDirectoryMappings)
                {
                    bool found = false;
                    foreach (var newMappings in activeDirectoryController.EmployeeFields)
                    {
                        if (newMappings.Key == oldMappings.Key)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        // A stored mapping whose source is already empty needs no clearing entry.
                        if (oldMappings.Value.Item1 != string.Empty)
                        {
                            mappingList.Add(oldMappings.Key, new KeyValuePair<string, bool>(string.Empty, false));
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception, the entries gathered so far are still returned.
                Globals.HandleException(ex);
            }
            return new List<KeyValuePair<string, KeyValuePair<string, bool>>>(mappingList);
        }

        /// <summary>
        /// User name and password are disabled for the None type. The mapping controls need a
        /// successful connection and no unsaved settings, so mappings cannot be edited while the
        /// shown settings differ from the stored ones.
        /// </summary>
        private void UpdateEnabledStates()
        {
            try{
                textBoxUserName.Enabled = ((int)comboBoxAuthenticationType.SelectedValue != (int)AuthenticationTypes.None);
                textBoxPassword.Enabled = ((int)comboBoxAuthenticationType.SelectedValue != (int)AuthenticationTypes.None);

                buttonSaveSettings.Enabled = SettingsHaveChanges;
                // For example, after a successful connect with one changed row and untouched
                // settings this is enabled; typing in the server box disables it until the
                // settings are saved.
                buttonSaveMappings.Enabled = GetChangedMappings().Count > 0 && connectionOk && !SettingsHaveChanges;
                buttonUpdateMappings.Enabled = connectionOk && !SettingsHaveChanges;
                groupBoxMapping.Enabled = connectionOk && !SettingsHaveChanges;
                UpdateDialogButtons();
            }catch (Exception ex){
                Globals.HandleException(ex);
            }
        }
        /// <summary>
        /// Saves the current settings first, then searches the directory and rebuilds the sorted
        /// source list from the attribute names of all results. The destination list is rebuilt
        /// from the controller's title mappings.
        /// </summary>
        private void UpdateAvailableFields()
        {
            try{
                availableFields = new List<string>();
                SaveSettings();
                
                try{
                    // Assumed good until the search below throws.
                    connectionOk = true;

                    // With type None only the path is passed; otherwise user, password and the
                    // selected value cast to DirectoryServices.AuthenticationTypes are passed as
                    // well.
                    System.DirectoryServices.DirectoryEntry entry = (int)comboBoxAuthenticationType.SelectedValue == (int)AuthenticationTypes.None ?
                        new System.DirectoryServices.DirectoryEntry((textBoxServer.Text)) :
                        new System.DirectoryServices.DirectoryEntry((textBoxServer.Text), textBoxUserName.Text, textBoxPassword.Text,
                        (System.DirectoryServices.AuthenticationTypes)comboBoxAuthenticationType.SelectedValue);

                    System.DirectoryServices.DirectorySearcher searcher = new System.DirectoryServices.DirectorySearcher(entry);
                    // The filter text is used exactly as typed, and FindAll returns every matching
                    // entry.
                    searcher.Filter = textBoxSearchString.Text;

                    System.DirectoryServices.SearchResultCollection results = searcher.FindAll();
                    if (results != null)
                    {
                        foreach (System.DirectoryServices.SearchResult res in results)
                        {
                            if (res.Properties != null)
                            {
                                if (res.Properties.PropertyNames != null)
                                {
                                    // Names are gathered across all results without duplicates, so
                                    // an attribute present on only some entries is still offered.
                                    foreach (var propName in res.Properties.PropertyNames)
                                    {
                                        if (!availableFields.Contains(propName.ToString()))
                                        {
                                            availableFields.Add(propName.ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }catch (Exception ex){
                    connectionOk = false;
                    if (textBoxServer.Text == "LDAP://")
                    {
                        System.Windows.MessageBox.Show("Bitte geben Sie einen gültigen Pfad und  ein Benutzer/Dienstkonto mit entsprechenden Zugriffsrechten an.", "Active Directory Verbindung", System.Windows.MessageBoxButton.OK,System.Windows.MessageBoxImage.Stop);
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("Bei der Verbindung zum Active-Directory ist ein Fehler aufgetreten." + Environment.NewLine + "Fehlernummer: " + ex.Message, "Fehler bei Verbindung zum Active Directory", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Stop);
                    }
                }


                // Runs after a failure too, so a failed connection leaves the source list empty.
                ValueList sourceFieldList = gridEmployeeFields.Grid.DisplayLayout.ValueLists["SourceFieldList"];
                sourceFieldList.ValueListItems.Clear();

                // The SortedList orders names with the default string comparer; Add never meets a
                // duplicate, since availableFields holds each name once.
                SortedList<string, string> availableFieldsSorted = new SortedList<string, string>();
                foreach (var item in availableFields) availableFieldsSorted.Add(item, item);
                foreach (var i in availableFieldsSorted) sourceFieldList.ValueListItems.Add(i.Key);

                ValueList destinationFieldList = gridEmployeeFields.Grid.DisplayLayout.ValueLists["DestinationFieldList"];
                destinationFieldList.ValueListItems.Clear();

                // Each title mapping's key becomes the data value and its value the display text.
                foreach (var titleMap in activeDirectoryController.TitleMappings)
                {
                    destinationFieldList.ValueListItems.Add(titleMap.Key, titleMap.Value);
                }
                
            }catch (Exception ex){
                Globals.HandleException(ex);
            }
        }
        private void SaveSettings()
        {
            var storedSettings = activeDirectoryController.Settings;
            try{
                // The server is called only when something differs, and the controller's settings
                // are overwritten just before that call. The new values go into a copy, so a
                // failed save leaves the stored settings as they were.
                if (SettingsHaveChanges)
                {
                    activeDirectoryController.Settings = (ActiveDirectorySettingsData)storedSettings.Clone();
                    activeDirectoryController.Settings.ServerPassword = textBoxPassword.Text;
                    activeDirectoryController.Settings.UserName = textBoxUserName.Text;
                    activeDirectoryController.Settings.Server = textBoxServer.Text;
                    activeDirectoryController.Settings.SearchString = textBoxSearchString.Text;
                    activeDirectoryController.Settings.AuthenticationType = (int)comboBoxAuthenticationType.SelectedValue;

                    WebServiceCache.ActiveDirectorySyncService.UpdateSettings(activeDirectoryController.Settings);
                }
                // Runs whether or not anything was sent, so the buttons reflect the comparison
                // against the current stored settings.
                UpdateEnabledStates();
            }catch (Exception){
                // The exception is rethrown so that callers report it; OnSave then returns false.
                activeDirectoryController.Settings = storedSettings;
                throw;
            }
        }
        /// <summary>
        /// Sends only the changed entries, then reloads all mappings from the server and rebuilds
        /// the controller's dictionary from them. The next GetChangedMappings therefore compares
        /// against the server's state. When nothing has changed, nothing is sent or reloaded, and
        /// exceptions propagate to the caller.
        /// </summary>
        private void SaveColumnMappings()
        {
            List<KeyValuePair<string, KeyValuePair<string, bool>>> mappings = GetChangedMappings();
            if (mappings.Count > 0)
            {
                WebServiceCache.ActiveDirectorySyncService.UpdateMapping(mappings);
                BinarySerializableList<ActiveDirectoryMappingData> storedMappings = WebServiceCache.ActiveDirectorySyncService.GetMappings();
                activeDirectoryController.ActiveDirectoryMappings = new Dictionary<string, Tuple<string, bool>>();
                foreach (ActiveDirectoryMappingData mapping in storedMappings)
                {
                    activeDirectoryController.ActiveDirectoryMappings.Add(mapping.EmployeefieldName, new Tuple<string, bool>(mapping.ActiveDirectoryNameField, mapping.DoSync));
                }
            }
            UpdateEnabledStates();
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes the components owned by the container, the context menu and the tooltip, before
        /// the base dialog disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Some values set here are replaced later: the constructor turns
        /// ShowDialogButtonPanel off, and load completion makes the grid editable and turns
        /// FullRowSelect off.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormActiveDirectorySettings));
            textBoxServer = new TextBox();
            label1 = new Label();
            textBoxUserName = new TextBox();
            label4 = new Label();
            textBoxPassword = new TextBox();
            label5 = new Label();
            comboBoxAuthenticationType = new ComboBox();
            label6 = new Label();
            groupBoxSettings = new GroupBox();
            label2 = new Label();
            textBoxSearchString = new TextBox();
            contextMenuStrip = new ContextMenuStrip(components);
            resolveByUserName = new ToolStripMenuItem();
            buttonSaveSettings = new Button();
            buttonSaveMappings = new Button();
            buttonUpdateMappings = new Button();
            groupBoxMapping = new GroupBox();
            gridEmployeeFields = new Prime.Client.Controls.GridBase();
            toolTip1 = new ToolTip(components);
            panelMain.SuspendLayout();
            groupBoxSettings.SuspendLayout();
            contextMenuStrip.SuspendLayout();
            groupBoxMapping.SuspendLayout();
            this.SuspendLayout();

            buttonOK.Location = new System.Drawing.Point(258, 4);
            buttonApply.Location = new System.Drawing.Point(350, 4);
            buttonCancel.Location = new System.Drawing.Point(442, 4);

            panelMain.Controls.Add(buttonSaveMappings);
            panelMain.Controls.Add(buttonUpdateMappings);
            panelMain.Controls.Add(groupBoxMapping);
            panelMain.Controls.Add(buttonSaveSettings);
            panelMain.Controls.Add(groupBoxSettings);
            panelMain.Size = new System.Drawing.Size(532, 452);

            textBoxServer.Location = new System.Drawing.Point(16, 42);
            textBoxServer.Name = "textBoxServer";
            textBoxServer.Size = new System.Drawing.Size(132, 20);
            textBoxServer.TabIndex = 0;

            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 24);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(29, 13);
            label1.TabIndex = 23;
            label1.Text = "Pfad";

            textBoxUserName.Location = new System.Drawing.Point(278, 42);
            textBoxUserName.Name = "textBoxUserName";
            textBoxUserName.Size = new System.Drawing.Size(96, 20);
            textBoxUserName.TabIndex = 2;

            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(277, 24);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(49, 13);
            label4.TabIndex = 25;
            label4.Text = "Benutzer";

            textBoxPassword.Location = new System.Drawing.Point(380, 42);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.PasswordChar = '*';
            textBoxPassword.Size = new System.Drawing.Size(109, 20);
            textBoxPassword.TabIndex = 3;

            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(379, 24);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(50, 13);
            label5.TabIndex = 27;
            label5.Text = "Passwort";

            comboBoxAuthenticationType.FormattingEnabled = true;
            comboBoxAuthenticationType.Location = new System.Drawing.Point(152, 42);
            comboBoxAuthenticationType.Name = "comboBoxAuthenticationType";
            comboBoxAuthenticationType.Size = new System.Drawing.Size(121, 21);
            comboBoxAuthenticationType.TabIndex = 1;

            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(151, 24);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(80, 13);
            label6.TabIndex = 29;
            label6.Text = "Verbindungstyp";

            groupBoxSettings.Controls.Add(label2);
            groupBoxSettings.Controls.Add(textBoxSearchString);
            groupBoxSettings.Controls.Add(label6);
            groupBoxSettings.Controls.Add(comboBoxAuthenticationType);
            groupBoxSettings.Controls.Add(label5);
            groupBoxSettings.Controls.Add(label1);
            groupBoxSettings.Controls.Add(textBoxUserName);
            groupBoxSettings.Controls.Add(textBoxServer);
            groupBoxSettings.Controls.Add(textBoxPassword);
            groupBoxSettings.Controls.Add(label4);
            groupBoxSettings.Location = new System.Drawing.Point(15, 13);
            groupBoxSettings.Name = "groupBoxSettings";
            groupBoxSettings.Size = new System.Drawing.Size(502, 107);
            groupBoxSettings.TabIndex = 0;
            groupBoxSettings.TabStop = false;
            groupBoxSettings.Text = "Domäne";

            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(13, 72);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(51, 13);
            label2.TabIndex = 32;
            label2.Text = "Suchfilter";

            textBoxSearchString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxSearchString.Location = new System.Drawing.Point(70, 69);
            textBoxSearchString.Name = "textBoxSearchString";
            textBoxSearchString.Size = new System.Drawing.Size(419, 20);
            textBoxSearchString.TabIndex = 4;

            contextMenuStrip.Items.AddRange(new ToolStripItem[] { resolveByUserName });
            contextMenuStrip.Name = "contextMenuStrip";
            contextMenuStrip.Size = new System.Drawing.Size(241, 26);

            resolveByUserName.Name = "resolveByUserName";
            resolveByUserName.Size = new System.Drawing.Size(240, 22);
            resolveByUserName.Text = "Durch Benutzernamen auflösen";

            buttonSaveSettings.Location = new System.Drawing.Point(482, 5);
            buttonSaveSettings.Name = "buttonSaveSettings";
            buttonSaveSettings.Size = new System.Drawing.Size(28, 26);
            buttonSaveSettings.TabIndex = 1;
            toolTip1.SetToolTip(buttonSaveSettings, "Einstellungen Speichern");
            buttonSaveSettings.UseVisualStyleBackColor = true;

            buttonSaveMappings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonSaveMappings.Location = new System.Drawing.Point(483, 129);
            buttonSaveMappings.Name = "buttonSaveMappings";
            buttonSaveMappings.Size = new System.Drawing.Size(28, 26);
            buttonSaveMappings.TabIndex = 4;
            toolTip1.SetToolTip(buttonSaveMappings, "Zuweisungen Speichern");
            buttonSaveMappings.UseVisualStyleBackColor = true;

            buttonUpdateMappings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonUpdateMappings.Location = new System.Drawing.Point(449, 129);
            buttonUpdateMappings.Name = "buttonUpdateMappings";
            buttonUpdateMappings.Size = new System.Drawing.Size(28, 26);
            buttonUpdateMappings.TabIndex = 3;
            toolTip1.SetToolTip(buttonUpdateMappings, "Zuweisungen Aktualisieren");
            buttonUpdateMappings.UseVisualStyleBackColor = true;

            groupBoxMapping.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxMapping.Controls.Add(gridEmployeeFields);
            groupBoxMapping.Location = new System.Drawing.Point(15, 135);
            groupBoxMapping.Name = "groupBoxMapping";
            groupBoxMapping.Size = new System.Drawing.Size(502, 307);
            groupBoxMapping.TabIndex = 2;
            groupBoxMapping.TabStop = false;
            groupBoxMapping.Text = "Zuweisungen";

            gridEmployeeFields.AllowAddNew = AllowAddNew.Yes;
            gridEmployeeFields.AllowCustomSort = false;
            gridEmployeeFields.AllowEdit = false;
            gridEmployeeFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridEmployeeFields.FullRowSelect = true;
            gridEmployeeFields.HandleKeys = true;
            gridEmployeeFields.Location = new System.Drawing.Point(10, 25);
            gridEmployeeFields.Name = "gridEmployeeFields";
            gridEmployeeFields.SelectOnRightClick = false;
            gridEmployeeFields.Size = new System.Drawing.Size(485, 276);
            gridEmployeeFields.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(532, 505);
            FormBorderStyle = FormBorderStyle.Sizable;
            MaximizeBox = true;
            MinimumSize = new System.Drawing.Size(544, 544);
            this.Name = "FormActiveDirectorySettings";
            ShowButtonApply = true;
            ShowButtonCancel = true;
            ShowButtonOk = true;
            ShowDialogButtonPanel = true;
            ShowStatusStrip = true;
            Text = "Active Directory";
            this.Controls.SetChildIndex(panelMain, 0);
            panelMain.ResumeLayout(false);
            groupBoxSettings.ResumeLayout(false);
            groupBoxSettings.PerformLayout();
            contextMenuStrip.ResumeLayout(false);
            groupBoxMapping.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
