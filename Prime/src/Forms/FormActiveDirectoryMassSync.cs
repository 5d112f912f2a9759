/*
 * A Windows Forms dialog for editing directory connection settings, mapping directory attributes
 * onto employee fields, previewing the employee changes this would cause and applying them in
 * bulk. A background worker loads the stored settings and initializes an
 * ActiveDirectoryController. The completion handler then fills the controls, builds the mapping
 * grid and, if the connection probe succeeded, builds the preview grid from a directory search.
 * The saved settings, the mapping rows, the preview rows, the connectionOk flag and the
 * controller's ActiveDirectoryMappings together drive UpdateEnabledStates, which decides which
 * buttons and group boxes can be used. Running a sync saves each selected preview row through an
 * EmployeeController and then rebuilds the preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Prime.CacheInterfaces;
using Prime.Client.Caching;
using Prime.Client.Controls;
using Prime.Client.Controller;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.WebService;
using Prime.Common;
using Prime.Controller;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging.Binary;

namespace Prime.Client.Forms
{
  /// <summary>
  /// Dialog zur Massen-Synchronisation der Mitarbeiter mit dem Active Directory
  /// </summary>
  public class FormActiveDirectoryMassSync : BaseDialog
  {
    #region Private Felder

    /// <summary>
    /// Rows of the mapping grid. Each row pairs an employee field key with a directory attribute
    /// and a DoSync flag. GetChangedMappings compares these rows against the controller's
    /// ActiveDirectoryMappings.
    /// </summary>
    private BindingList<ActiveDirectoryEmployeeMappingData> employeeFields;
    /// <summary>
    /// One row per directory search result, built by UpdatePreview. ListChanged empties it whenever
    /// a mapping row changes.
    /// </summary>
    private BindingList<ActiveDirectoryPreviewData> previewData;
    /// <summary>
    /// Last stored connection settings. SettingsHaveChanges compares the text boxes and combo box
    /// against this object, and SaveSettings replaces it only after a successful update.
    /// </summary>
    private ActiveDirectorySettingsData settings;
    /// <summary>
    /// Distinct attribute names collected from all search results in UpdateAvailableFields, feeding
    /// the SourceFieldList drop-down.
    /// </summary>
    private List<string> availableFields;
    /// <summary>
    /// Set by UpdateAvailableFields: true after a successful directory search, false after any
    /// exception there. It gates the preview and mapping controls.
    /// </summary>
    private bool connectionOk;
    /// <summary>
    /// Set to true by SaveSettings or SaveColumnMappings when they catch an exception. OnSave
    /// resets it before saving and checks it afterwards.
    /// </summary>
    private bool saveFailed;
    /// <summary>
    /// Snapshot of the employee cache. UpdatePreview refreshes it; the context menu handler loads
    /// it only if it is still null.
    /// </summary>
    private List<EmployeeData> allEmployess;
    private List<DepartmentData> allDepartments;
    /// <summary>
    /// Holds ActiveDirectoryMappings (employee field key to a tuple of source attribute and DoSync
    /// flag) and TitleMappings (employee field key to display title). Both grids are built from
    /// these.
    /// </summary>
    private ActiveDirectoryController activeDirectoryController;
    private List<ActiveDirectoryItemData> activeDirectoryItems;
    private IContainer components;
    private GroupBox groupBoxSettings;
    private Label label6;
    private ComboBox comboBoxAuthenticationType;
    private Label label5;
    private TextBox textBoxPassword;
    private Label label4;
    private TextBox textBoxUserName;
    private Label label1;
    private TextBox textServer;
    private SplitContainer splitContainer1;
    private GroupBox groupBoxMapping;
    private GridBase gridEmployeeFields;
    private GroupBox groupBoxPreview;
    private GridBase gridSynPreview;
    private Label label2;
    private TextBox textBoxSearchString;
    private Button buttonSaveSettings;
    private Button buttonSaveMappings;
    private Button buttonUpdateMappings;
    private Button buttonUpdatePreview;
    private ContextMenuStrip contextMenuStrip;
    private ToolStripMenuItem resolveByUserName;
    private Button buttonExecuteSync;

    #endregion

    /// <summary>
    /// Initialisiert die Dialog-Instanz
    /// </summary>
    public FormActiveDirectoryMassSync()
    {
      InitializeComponent();
      this.buttonUpdateMappings.Image = (Image)ResourceHelper.GetImage("Refresh16");
      this.buttonUpdatePreview.Image = (Image)ResourceHelper.GetImage("Refresh16");
      this.buttonExecuteSync.Image = (Image)ResourceHelper.GetImage("Execute16");
      this.buttonSaveMappings.Image = (Image)ResourceHelper.GetImage("SaveAs16");
      this.buttonSaveSettings.Image = (Image)ResourceHelper.GetImage("Save16");
      // Runs after InitializeComponent, so it overrides the designer's setting of true for the
      // button panel.
      this.ShowDialogButtonPanel = false;
      this.AskForSaveOnClose = true;
    }

   #region Event-Behandlung

    /// <summary>
    /// Ermittelt, ob Änderungen vorgehnalten werden.
    /// </summary>
    protected override bool HasChanges
    {
      get
      {
        // True as soon as any connection control differs from the stored settings, or at least one
        // mapping row differs from the controller's mappings.
        return SettingsHaveChanges || GetChangedMappings().Count > 0;
      }
    }

   /// <summary>
   ///   Speichern der Daten ausführen.
   /// </summary>
   /// <returns><see langword="true"/>, falls Speichern erfolgreich.</returns>
    protected override bool OnSave()
    {
      try
      {
        // Both save methods catch their own exceptions and report failure only through this flag.
        // Resetting it first keeps an earlier failure from blocking this save.
        this.saveFailed = false;
        // Settings are stored before mappings. A failure in either still lets the other run, but
        // the method then returns false without calling the base save.
        SaveSettings();
        SaveColumnMappings();
        if (this.saveFailed)
          return false;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
        return false;
      }
      return base.OnSave();
    }

    /// <summary>
    /// Initialisiert die Dialog-Instanz nach dem Laden
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Starts the background load. Control setup waits for OnBackgroundWorkerRunCompleted,
      // because the data it needs (settings, controller) is fetched here first.
      this.RunBackgroundWorker();
    }

    /// <summary>
    /// Überschreibbare Methode zum Laden der Daten im Hintergrund
    /// </summary>
    protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
    {
      try
      {
        // Only data objects are created here; no control is touched. The grids bind to these lists
        // later, in the completion handler.
        this.previewData = new BindingList<ActiveDirectoryPreviewData>();
        this.previewData.AllowEdit = true;
        this.employeeFields = new BindingList<ActiveDirectoryEmployeeMappingData>();
        this.employeeFields.AllowEdit = true;
        this.employeeFields.AllowRemove = true;
        this.employeeFields.AllowNew = true;
        // The stored connection settings come from the web service. They become the baseline for
        // SettingsHaveChanges.
        this.settings = WebServiceCache.ActiveDirectorySyncService.GetSettings();
        this.activeDirectoryController = new ActiveDirectoryController();
        activeDirectoryController.Initialize();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Überschreibbare Methode zum Aktualisieren der GUI, wenn im 
    /// Hintergrund geladen wurde.
    /// </summary>
    protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      try
      {
        // The controls are filled before RegisterEvents runs at the end of this method, so these
        // assignments do not trigger SettingsChanged.
        this.textServer.Text = this.settings.Server;
        this.textBoxSearchString.Text = this.settings.SearchString;
        this.textBoxUserName.Text = this.settings.UserName;
        this.textBoxPassword.Text = this.settings.ServerPassword;

        this.comboBoxAuthenticationType.ValueMember = "Id";
        this.comboBoxAuthenticationType.DisplayMember = "Name";

        // Each item's Id is the integer value of an AuthenticationTypes member. The rest of the
        // dialog casts SelectedValue back to int, or to AuthenticationTypes, when building
        // DirectoryEntry objects.
        List<PrimeComboBoxItem> authenticationTypes = new List<PrimeComboBoxItem>();
        authenticationTypes.Add(new PrimeComboBoxItem((int)AuthenticationTypes.Anonymous, "Anonymous"));
        authenticationTypes.Add(new PrimeComboBoxItem((int)AuthenticationTypes.Delegation, "Delegation"));
        authenticationTypes.Add(new PrimeComboBoxItem((int)AuthenticationTypes.FastBind, "FastBind"));
        authenticationTypes.Add(new PrimeComboBoxItem((int)AuthenticationTypes.None, "None"));
        authenticationTypes.Add(new PrimeComboBoxItem((int)AuthenticationTypes.ReadonlyServer, "ReadonlyServer"));
        authenticationTypes.Add(new PrimeComboBoxItem((int)AuthenticationTypes.Sealing, "Sealing"));
        authenticationTypes.Add(new PrimeComboBoxItem((int)AuthenticationTypes.Secure, "Secure"));
        authenticationTypes.Add(new PrimeComboBoxItem((int)AuthenticationTypes.SecureSocketsLayer, "SecureSocketsLayer"));
        authenticationTypes.Add(new PrimeComboBoxItem((int)AuthenticationTypes.ServerBind, "ServerBind"));
        authenticationTypes.Add(new PrimeComboBoxItem((int)AuthenticationTypes.Signing, "Signing"));

        this.comboBoxAuthenticationType.DataSource = authenticationTypes;
        // Selecting the stored value here makes SettingsHaveChanges start out false for the combo
        // box.
        this.comboBoxAuthenticationType.SelectedValue = this.settings.AuthenticationType;

        // Must run before the column setup below. It probes the directory, sets connectionOk and
        // creates the SourceFieldList and DestinationFieldList value lists that the Ziel and
        // Quelle columns look up by name.
        this.UpdateAvailableFields();

        this.gridSynPreview.Grid.DisplayLayout.GroupByBox.Hidden = false;
        this.gridSynPreview.AllowCustomSort = true;
        this.gridSynPreview.FullRowSelect = false;
        this.gridSynPreview.AllowEdit = true;

        this.gridEmployeeFields.Grid.DisplayLayout.GroupByBox.Hidden = true;
        this.gridEmployeeFields.AllowCustomSort = false;
        this.gridEmployeeFields.AllowEdit = true;
        this.gridEmployeeFields.FullRowSelect = false;
        this.gridEmployeeFields.AllowDelete = DefaultableBoolean.True;
        this.gridEmployeeFields.AllowAddNew = AllowAddNew.TemplateOnTop;
        // An unbound button column. The transparent foreground hides the cell text, so only the
        // delete image from CellButtonAppearance shows; clicking it is handled by
        // GridClickCellButton.
        UltraGridColumn columnDelete = this.gridEmployeeFields.Grid.DisplayLayout.Bands[0].Columns.Add("Delete", string.Empty);
        columnDelete.CellAppearance.ForegroundAlpha = Infragistics.Win.Alpha.Transparent;
        columnDelete.Header.VisiblePosition = 0;
        columnDelete.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
        columnDelete.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.ButtonAction;
        this.gridEmployeeFields.Grid.DisplayLayout.Override.CellButtonAppearance.Image = ResourceHelper.GetImage("Delete16");
        this.gridEmployeeFields.Grid.DisplayLayout.Override.CellButtonAppearance.ImageVAlign = VAlign.Middle;
        this.gridEmployeeFields.Grid.DisplayLayout.Override.CellButtonAppearance.ImageHAlign = HAlign.Center;
        // The variable columnDelete is reused for every following column of the mapping grid.
        columnDelete = this.gridEmployeeFields.AddColumn("DoSync", "Sync", typeof(bool), false);
        columnDelete.CellActivation = Activation.AllowEdit;
        columnDelete.AllowRowFiltering = DefaultableBoolean.False;
        columnDelete.AutoSizeMode = ColumnAutoSizeMode.SmartHeaderAndData;
        columnDelete.SortIndicator = SortIndicator.Disabled;
        columnDelete.Header.VisiblePosition = 1;

        columnDelete = this.gridEmployeeFields.AddColumn("DestinationField", "Ziel", typeof(string), false);
        columnDelete.CellActivation = Activation.AllowEdit;
        columnDelete.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
        // Looked up by name, so this fails if UpdateAvailableFields did not create the list.
        columnDelete.ValueList = this.gridEmployeeFields.Grid.DisplayLayout.ValueLists["DestinationFieldList"];
        columnDelete.AllowRowFiltering = DefaultableBoolean.True;
        columnDelete.AutoSizeMode = ColumnAutoSizeMode.SmartHeaderAndData;
        columnDelete.SortIndicator = SortIndicator.Disabled;
        columnDelete.Header.VisiblePosition = 2;

        columnDelete = this.gridEmployeeFields.AddColumn("SourceField", "Quelle", typeof(string), false);
        columnDelete.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
        columnDelete.ValueList = this.gridEmployeeFields.Grid.DisplayLayout.ValueLists["SourceFieldList"];
        columnDelete.CellActivation = Activation.AllowEdit;
        columnDelete.AllowRowFiltering = DefaultableBoolean.True;
        columnDelete.AutoSizeMode = ColumnAutoSizeMode.SmartHeaderAndData;
        columnDelete.SortIndicator = SortIndicator.Disabled;
        columnDelete.Header.VisiblePosition = 3;

        // Only mappings with a non-empty source attribute become rows. Mappings without one are
        // treated as unassigned; GetChangedMappings also skips them when looking for removed rows.
        foreach (var mapping in this.activeDirectoryController.ActiveDirectoryMappings)
        {
          if(!string.IsNullOrEmpty(mapping.Value.Item1))
            this.employeeFields.Add(new ActiveDirectoryEmployeeMappingData(this.activeDirectoryController.TitleMappings, mapping.Value.Item2, mapping.Key, mapping.Value.Item1, this.activeDirectoryController.TitleMappings[mapping.Key]));
        }

        // Binding after the columns exist lets the grid pick up the predefined captions and styles
        // for the DoSync, DestinationField and SourceField properties.
        this.gridEmployeeFields.SetDataSource(this.employeeFields, true);
        this.gridEmployeeFields.PerformAutoResize();

        this.UpdateEnabledStates();
        // A preview is built only if the probe in UpdateAvailableFields succeeded; otherwise the
        // preview grid stays empty and disabled.
        if (this.connectionOk)
          this.UpdatePreview();

        // Handlers are attached last, so filling the controls and adding mapping rows above does
        // not trigger SettingsChanged or ListChanged.
        this.RegisterEvents(true);
        base.OnBackgroundWorkerRunCompleted(sender, e);
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Initialisierung der Template-Zeile für neue Zuweisungen
    /// </summary>
    private void GridInitializeTemplateAddRow(object sender, InitializeTemplateAddRowEventArgs e)
    {
      try
      {
        // The template add-row is not yet part of employeeFields, so its delete button is hidden.
        e.TemplateAddRow.Cells["delete"].Hidden = true;
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }


    /// <summary>
    /// Behandlung Klick im Grid
    /// </summary>
    private void GridClickCellButton(object sender, CellEventArgs e)
    {
      try
      {
        // Only the mapping grid has this handler, and its only button column is the delete column,
        // so any cell button click removes that row. Passing false suppresses the confirmation
        // prompt. Removing the row from employeeFields raises ListChanged, which clears the
        // preview.
        e.Cell.Row.Delete(false);
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Behandlung Eventr bei Änderung der Grundeinstellungen
    /// </summary>
    private void SettingsChanged(object sender, EventArgs e)
    {
      try
      {
        // Every keystroke in a connection field re-evaluates SettingsHaveChanges, which disables
        // the mapping and preview areas until the settings are saved.
        this.UpdateEnabledStates();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Behandlung Klick auf Button "Einstellungen Speichern"
    /// </summary>
    private void ButtonSaveSettingsClick(object sender, EventArgs e)
    {
      try
      {
        this.MakeWaiting();
        // Store the settings first, then probe the directory with them. A preview is rebuilt only
        // if the probe worked.
        this.SaveSettings();
        this.UpdateAvailableFields();
        if (this.connectionOk)
          this.UpdatePreview();
        this.UpdateEnabledStates();
        this.MakeReady();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Behandlung Klick auf Button "Zuweisungen Speichern"
    /// </summary>
    private void ButtonSaveMappingsClick(object sender, EventArgs e)
    {
      try
      {
        this.MakeWaiting();
        this.SaveColumnMappings();
        this.MakeReady();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Behandlung Klick auf Button "Neuladen"
    /// </summary>
    private void ButtonUpdateMappingsClick(object sender, EventArgs e)
    {
      try
      {
        this.MakeWaiting();
        // Re-probes the directory and refills the attribute drop-downs. UpdateAvailableFields also
        // stores any changed settings first.
        this.UpdateAvailableFields();
        this.MakeReady();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Behandlung Klick auf Button "Update Vorschau"
    /// </summary>
    private void ButtonUpdatePreviewClick(object sender, EventArgs e)
    {
      try
      {
        this.MakeWaiting();
        this.UpdatePreview();
        this.MakeReady();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Behandlung Klick auf ContextMenuItems
    /// </summary>
    private void ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      string toolName = e.ClickedItem.Name;
      // The context menu has a single item. It links preview rows to employees by comparing user
      // names instead of directory GUIDs.
      if (toolName == this.resolveByUserName.Name)
      {
        // Loaded lazily in case the preview was never built, for example when the connection probe
        // failed.
        if (this.allEmployess == null)
          this.allEmployess = CacheManager.Instance.EmployeeCache.GetAll();

        foreach (ActiveDirectoryPreviewData line in this.previewData)
        {
          // Every employee with a matching user name is applied in turn, so if several match, the
          // last one in the cache wins. Rows without a match keep their earlier values.
          foreach (EmployeeData emp in this.allEmployess)
          {
            if (emp.UserName == line.UserName)
            {
              line.Employee = new Employee(emp);
              line.DepartmentId = emp.AbteilungId.ToString();
              line.EmployeeId = emp.Id;
              line.DoSync = true;
            }
          }
          // Recomputed for every row, matched or not, so the Änderung column reflects the new
          // employee link.
          line.UpdateChangeState(this.employeeFields);
        }
      }
    }


    /// <summary>
    /// Behandlung Klick "Synchronisieren"
    /// </summary>
    private void ButtonExecuteSyncClick(object sender, EventArgs e)
    {
      this.Executesync();
    }

    /// <summary>
    /// Methode an-/abschalten der Event-Behandlung
    /// </summary>
    private void RegisterEvents(bool register)
    {
      // Called once, with true, at the end of OnBackgroundWorkerRunCompleted. Each call with true
      // adds every handler again, so the true and false calls must stay paired.
      try
      {
        if (register)
        {
          this.contextMenuStrip.ItemClicked += this.ItemClicked;
          this.employeeFields.ListChanged += ListChanged;
          this.buttonExecuteSync.Click += ButtonExecuteSyncClick;
          this.buttonSaveSettings.Click += ButtonSaveSettingsClick;
          this.buttonSaveMappings.Click += ButtonSaveMappingsClick;
          this.buttonUpdateMappings.Click += ButtonUpdateMappingsClick;
          this.buttonUpdatePreview.Click += ButtonUpdatePreviewClick;
          this.gridEmployeeFields.Grid.ClickCellButton += GridClickCellButton;
          this.gridEmployeeFields.Grid.InitializeTemplateAddRow += GridInitializeTemplateAddRow;
          this.textBoxUserName.TextChanged += SettingsChanged;
          this.textBoxSearchString.TextChanged += SettingsChanged;
          this.textBoxPassword.TextChanged += SettingsChanged;
          this.textServer.TextChanged += SettingsChanged;
          this.comboBoxAuthenticationType.SelectedValueChanged += SettingsChanged;
        }
        else
        {
          this.buttonExecuteSync.Click -= ButtonExecuteSyncClick;
          this.contextMenuStrip.ItemClicked -= this.ItemClicked;
          this.employeeFields.ListChanged -= ListChanged;
          this.buttonSaveSettings.Click -= ButtonSaveSettingsClick;
          this.buttonSaveMappings.Click -= ButtonSaveMappingsClick;
          this.buttonUpdateMappings.Click -= ButtonUpdateMappingsClick;
          this.buttonUpdatePreview.Click -= ButtonUpdatePreviewClick;
          this.gridEmployeeFields.Grid.ClickCellButton -= GridClickCellButton;
          this.gridEmployeeFields.Grid.InitializeTemplateAddRow -= GridInitializeTemplateAddRow;
          this.textBoxUserName.TextChanged -= SettingsChanged;
          this.textBoxSearchString.TextChanged -= SettingsChanged;
          this.textBoxPassword.TextChanged -= SettingsChanged;
          this.textServer.TextChanged -= SettingsChanged;
          this.comboBoxAuthenticationType.SelectedValueChanged -= SettingsChanged;
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Behanldung Änderung im Mapping
    /// </summary>
    private void ListChanged(object sender, ListChangedEventArgs e)
    {
      // Preview rows were built from the previous mapping, so any change to a mapping row empties
      // the preview until it is rebuilt. The columns stay in place.
      if (this.previewData != null)
        this.previewData.Clear();
      this.UpdateEnabledStates();
    }

    #endregion

    #region Überprüfung ob Änderungen vorgehnalten werden

    private bool SettingsHaveChanges
    {
      get
      {
        // Compares each connection control against the stored settings. The int cast requires the
        // combo box to have a selection: a null SelectedValue throws when unboxed.
        return this.settings.ServerPassword != textBoxPassword.Text ||
        this.settings.UserName != textBoxUserName.Text ||
        this.settings.Server != textServer.Text ||
        this.settings.AuthenticationType != (int)this.comboBoxAuthenticationType.SelectedValue ||
        this.settings.SearchString != this.textBoxSearchString.Text;
      }
    }

    /// <summary>
    /// Methode zum Ermitteln ob Änderungen in den Zuweisungen vorgehalten werden.
    /// </summary>
    private List<KeyValuePair<string, KeyValuePair<string, bool>>> GetChangedMappings()
    {
      // Keyed by employee field, so each field appears at most once in the result. Two mapping
      // rows with the same key make Add throw; the catch reports that and the entries collected so
      // far are returned.
      Dictionary<string, KeyValuePair<string, bool>> result = new Dictionary<string, KeyValuePair<string, bool>>();
      try
      {
        foreach (ActiveDirectoryEmployeeMappingData line in this.employeeFields)
        {
          // Rows without a key, such as a freshly added row, are ignored. A row counts as changed
          // if its key is new or if its source attribute or DoSync flag differs from the stored
          // mapping.
          if (line.Key != null)
            if (!this.activeDirectoryController.ActiveDirectoryMappings.ContainsKey(line.Key) || this.activeDirectoryController.ActiveDirectoryMappings[line.Key].Item1 != line.SourceField || this.activeDirectoryController.ActiveDirectoryMappings[line.Key].Item2 != line.DoSync)
            {
              result.Add(line.Key, new KeyValuePair<string, bool>(line.SourceField, line.DoSync));
            }
        }

        // Second pass: a stored mapping with a source attribute that no longer has a row is
        // reported with an empty source and false, which clears it. Example: stored
        // Email=(mail,true) and Phone=(tel,true), rows [Email, mail, false] give
        // Email=(mail,false) and Phone=("",false).
        foreach (var activeDirectoryMapping in this.activeDirectoryController.ActiveDirectoryMappings)
        {
          bool found = false;
          foreach (ActiveDirectoryEmployeeMappingData line in this.employeeFields)
          {
            if (line.Key == activeDirectoryMapping.Key)
            {
              found = true;
              break;
            }
          }
          if (found == false && activeDirectoryMapping.Value.Item1 != string.Empty)
            result.Add(activeDirectoryMapping.Key, new KeyValuePair<string, bool>(string.Empty, false));
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
      return new List<KeyValuePair<string, KeyValuePair<string, bool>>>(result);
    }
    
    #endregion

    /// <summary>
    /// Methode um dynamische Spalten anzulegen.
    /// </summary>
    private UltraGridColumn AddField(int position, string key, bool dosync, string sourceFIeld, string title, bool addField)
    {
      try
      {
        // A preview column is created only when both flags are true; otherwise the method returns
        // null and the caller skips further styling. The column is read-only (ActivateOnly).
        if (dosync && addField)
        {
          UltraGridColumn columnSyn = this.gridSynPreview.AddColumn(key, title, typeof(string), false);
          columnSyn.CellActivation = Activation.ActivateOnly;
          columnSyn.AllowRowFiltering = DefaultableBoolean.True;
          columnSyn.AutoSizeMode = ColumnAutoSizeMode.SmartHeaderAndData;
          columnSyn.SortIndicator = SortIndicator.Disabled;
          columnSyn.Header.VisiblePosition = position;
          return columnSyn;
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
      return null;
    }

    /// <summary>
    /// Aktiviert bzw. deaktiviert die Steuerelemente je nach Zustand
    /// </summary>
    private void UpdateEnabledStates()
    {
      try
      {
        // With AuthenticationTypes.None the DirectoryEntry is built from the path alone, so user
        // name and password are disabled.
        this.textBoxUserName.Enabled = (int)this.comboBoxAuthenticationType.SelectedValue != (int)AuthenticationTypes.None;
        this.textBoxPassword.Enabled = (int)this.comboBoxAuthenticationType.SelectedValue != (int)AuthenticationTypes.None;

        this.buttonSaveSettings.Enabled = this.SettingsHaveChanges;
        // Mappings can be saved only if something changed, the connection works and no settings
        // edit is pending. The same last two conditions gate every other control below.
        this.buttonSaveMappings.Enabled = this.GetChangedMappings().Count > 0 && this.connectionOk && !this.SettingsHaveChanges;

        this.buttonUpdateMappings.Enabled = this.connectionOk && !this.SettingsHaveChanges;
        this.buttonUpdatePreview.Enabled = this.connectionOk && !this.SettingsHaveChanges;

        this.groupBoxPreview.Enabled = this.connectionOk && !this.SettingsHaveChanges ;
        this.groupBoxMapping.Enabled = this.connectionOk && !this.SettingsHaveChanges;

        this.UpdateDialogButtons();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }
    
    /// <summary>
    /// Methode zum Auffüllen der Auswahllisten mit den verfügbaren Feldern.
    /// </summary>
    private void UpdateAvailableFields()
    {
      try
      {
        // Reset first, so a failed probe leaves the source drop-down empty instead of showing
        // stale attributes.
        this.availableFields = new List<string>();

        // Stores any edited connection settings, so the stored settings match the control values
        // used for the probe below.
        this.SaveSettings();

        try
        {
          // Set optimistically; the inner catch sets it back to false if building the entry or
          // searching throws.
          this.connectionOk = true;
          DirectoryEntry entry = null;
          // Without authentication the entry is built from the path alone; otherwise the user
          // name, password and selected AuthenticationTypes value are passed.
          if ((int)this.comboBoxAuthenticationType.SelectedValue == (int)AuthenticationTypes.None)
          {
            entry = new DirectoryEntry(this.textServer.Text);
          }
          else
          {
            entry = new DirectoryEntry(this.textServer.Text, this.textBoxUserName.Text, this.textBoxPassword.Text, (AuthenticationTypes)this.comboBoxAuthenticationType.SelectedValue);
          }
          DirectorySearcher searcher = new DirectorySearcher(entry);
          // The search filter text is passed to DirectorySearcher exactly as entered.
          searcher.Filter = this.textBoxSearchString.Text;
          SearchResultCollection results = searcher.FindAll();
          if (results != null)
          {
            // Collects the union of attribute names over all results. The Contains check keeps
            // each name once, in the order first seen.
            foreach (SearchResult sr in results)
            {
              if (sr.Properties != null && sr.Properties.PropertyNames != null)
                foreach (var p in sr.Properties.PropertyNames)
                {
                  if (!this.availableFields.Contains(p.ToString()))
                    this.availableFields.Add(p.ToString());
                }
            }
          }
        }
        catch (Exception ex)
        {
          this.connectionOk = false;
          // The error appears in a WPF message box, and execution continues so the value lists are
          // still rebuilt, with an empty source list.
          System.Windows.MessageBox.Show(ex.Message, "Synchronisation Fehlgeschlagen!", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
        }

        // Clearing removes both lists, so both are re-added under the names the mapping grid
        // columns look up.
        this.gridEmployeeFields.Grid.DisplayLayout.ValueLists.Clear();
        var sourceList = this.gridEmployeeFields.Grid.DisplayLayout.ValueLists.Add("SourceFieldList");
        // Sorting by key gives the source drop-down alphabetical order. Add would throw on a
        // duplicate key, but availableFields is already distinct.
        SortedList<string, string> availableFieldsSorted = new SortedList<string, string>();
        foreach (string av in this.availableFields)
          availableFieldsSorted.Add(av, av);
        foreach (KeyValuePair<string, string> item in availableFieldsSorted)
        {
          sourceList.ValueListItems.Add(item.Key);
        }
        var destinationList = this.gridEmployeeFields.Grid.DisplayLayout.ValueLists.Add("DestinationFieldList");
        foreach (KeyValuePair<string, string> title in this.activeDirectoryController.TitleMappings)
        {
          // The value stored in a Ziel cell is the employee field key; the title is only the
          // displayed text.
          destinationList.ValueListItems.Add(title.Key, title.Value);
        }
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Eine Vorschau auf die Synce-Ergebnisse anzeigen.
    /// </summary>
    private void UpdatePreview()
    {
      try
      {
        this.MakeWaiting();
        // The service items, the employee cache and the department cache are all reloaded on every
        // preview build.
        this.activeDirectoryItems = WebServiceCache.ActiveDirectorySyncService.GetAllItems();
        this.allEmployess = CacheManager.Instance.EmployeeCache.GetAll();
        this.allDepartments = CacheManager.Instance.DepartmentCache.GetAll();

        this.gridSynPreview.Grid.DisplayLayout.ValueLists.Clear();
        // Department and employee drop-downs store ids and show names, matching the DepartmentId
        // and EmployeeId values set on the preview rows.
        var departmentList = this.gridSynPreview.Grid.DisplayLayout.ValueLists.Add("DepartmentList");
        foreach (DepartmentData dep in this.allDepartments)
        {
          departmentList.ValueListItems.Add(dep.Id, dep.Bezeichnung);
        }
        var employeesList = this.gridSynPreview.Grid.DisplayLayout.ValueLists.Add("EmployeeList");
        foreach (EmployeeData emp in this.allEmployess)
        {
          employeesList.ValueListItems.Add(emp.Id, CacheManager.Instance.GetEmployeeDescription(emp.Id));
        }

        // The data source is detached before all columns are removed, so the grid is rebuilt from
        // scratch for the current mapping.
        this.gridSynPreview.SetDataSource(null);
        while (this.gridSynPreview.Columns.Count > 0)
          this.gridSynPreview.Columns.Remove(0);

        UltraGridColumn columnSyn = this.gridSynPreview.AddColumn("DoSync", "Sync", typeof(bool), false);
        columnSyn.CellActivation = Activation.AllowEdit;
        columnSyn.AllowRowFiltering = DefaultableBoolean.False;
        columnSyn.AutoSizeMode = ColumnAutoSizeMode.SmartHeaderAndData;
        columnSyn.SortIndicator = SortIndicator.Disabled;
        columnSyn.Header.VisiblePosition = 0;

        columnSyn = this.gridSynPreview.AddColumn("ChangeType", "Änderung", typeof(string), false);
        columnSyn.CellActivation = Activation.ActivateOnly;
        columnSyn.AllowRowFiltering = DefaultableBoolean.False;
        columnSyn.AutoSizeMode = ColumnAutoSizeMode.SmartHeaderAndData;
        columnSyn.SortIndicator = SortIndicator.Disabled;
        columnSyn.Header.VisiblePosition = 1;

        columnSyn = this.gridSynPreview.AddColumn("DepartmentId", "Abteilung", typeof(string), false);
        columnSyn.CellActivation = Activation.AllowEdit;
        columnSyn.AllowRowFiltering = DefaultableBoolean.False;
        columnSyn.AutoSizeMode = ColumnAutoSizeMode.SmartHeaderAndData;
        columnSyn.SortIndicator = SortIndicator.Disabled;
        columnSyn.Header.VisiblePosition = 2;
        columnSyn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
        columnSyn.ValueList = this.gridSynPreview.Grid.DisplayLayout.ValueLists["DepartmentList"];

        columnSyn = this.gridSynPreview.AddColumn("EmployeeId", "Mitarbeiter", typeof(string), false);
        columnSyn.CellActivation = Activation.AllowEdit;
        columnSyn.AllowRowFiltering = DefaultableBoolean.False;
        columnSyn.AutoSizeMode = ColumnAutoSizeMode.SmartHeaderAndData;
        columnSyn.SortIndicator = SortIndicator.Disabled;
        columnSyn.Header.VisiblePosition = 3;
        columnSyn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
        columnSyn.ValueList = this.gridSynPreview.Grid.DisplayLayout.ValueLists["EmployeeList"];

        // Dynamic columns start after the four fixed ones. Position increases for every mapping,
        // including skipped ones, so visible positions can have gaps: if mapping A is skipped and
        // B is shown, B gets position 5.
        int position = 4;
        foreach (var mapping in this.activeDirectoryController.ActiveDirectoryMappings)
        {
          // DepartmentId is skipped because it already has a fixed drop-down column. Only assigned
          // and synced mappings get a column.
          if (!string.IsNullOrEmpty(mapping.Value.Item1) && mapping.Value.Item2 && mapping.Key != "DepartmentId")
          {
            UltraGridColumn newColumn = this.AddField(position, mapping.Key, mapping.Value.Item2, mapping.Value.Item1, this.activeDirectoryController.TitleMappings[mapping.Key], true);
            if (newColumn != null)
            {
              // These columns receive the employee ids produced by the CN= branch below, so they
              // get an editable employee drop-down instead of plain text.
              if (mapping.Key.StartsWith("FinishResponsible") || mapping.Key.StartsWith("AbsenceResponsible"))
              {
                newColumn.CellActivation = Activation.AllowEdit;
                newColumn.AllowRowFiltering = DefaultableBoolean.False;
                newColumn.AutoSizeMode = ColumnAutoSizeMode.SmartHeaderAndData;
                newColumn.SortIndicator = SortIndicator.Disabled;
                newColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                newColumn.ValueList = this.gridSynPreview.Grid.DisplayLayout.ValueLists["EmployeeList"];
              }
            }
          }
          position++;
        }

        // Stores pending mapping edits and reloads the controller's mappings from the service
        // before the directory search.
        this.SaveColumnMappings();

        DirectoryEntry entry = null;

        if ((int)this.comboBoxAuthenticationType.SelectedValue == (int)AuthenticationTypes.None)
        {
          entry = new DirectoryEntry(this.textServer.Text);
        }
        else
        {
          entry = new DirectoryEntry(this.textServer.Text, this.textBoxUserName.Text, this.textBoxPassword.Text, (AuthenticationTypes)this.comboBoxAuthenticationType.SelectedValue);
        }

        DirectorySearcher searcher = new DirectorySearcher(entry);
        searcher.Filter = this.textBoxSearchString.Text;
        // Limits the attributes the search returns: objectGuid plus the source attribute of every
        // synced mapping row.
        searcher.PropertiesToLoad.Add("objectGuid");
        foreach (ActiveDirectoryEmployeeMappingData field in this.employeeFields)
        {
          if (field.DoSync && !string.IsNullOrEmpty(field.SourceField))
          {
            searcher.PropertiesToLoad.Add(field.SourceField);
          }
        }

        // Emptied before the search, so a failing search leaves an empty preview and shows the
        // error message box.
        this.previewData.Clear();
        SearchResultCollection results = searcher.FindAll();
        if (results != null)
        {
          foreach (SearchResult sr in results)
          {
            ActiveDirectoryPreviewData line = new ActiveDirectoryPreviewData();
            foreach (ActiveDirectoryEmployeeMappingData field in this.employeeFields)
            {
              // Only the first value of each attribute is used, even for multi-valued attributes.
              if (field.DoSync && !string.IsNullOrEmpty(field.SourceField) && sr.Properties.Contains(field.SourceField) && sr.Properties[field.SourceField].Count > 0)
              {
                object value = sr.Properties[field.SourceField][0];
                // A value beginning with CN= is treated as the distinguished name of another
                // directory entry. Its GUID is looked up and matched to an employee's
                // ActiveDirectoryId, and the employee id is stored, or an empty string if nothing
                // matches.
                if (value.ToString().StartsWith("CN="))
                {
                  int? id = null;
                  object guid = this.GetObjectGuid(value.ToString());
                  if (guid != null)
                  {
                    // Guid(byte[]) requires exactly 16 bytes. The resulting string form is what is
                    // compared against ActiveDirectoryId.
                    guid = new Guid((byte[])guid).ToString();
                    foreach (EmployeeData employee in this.allEmployess)
                    {
                      if (guid.ToString() == employee.ActiveDirectoryId)
                      {
                        id = employee.Id;
                        break;
                      }
                    }
                  }
                  line.Apply(field.Key, id == null ? string.Empty : id.ToString());
                }
                else
                {
                  // A 16-byte array, such as objectGuid, is turned into its GUID string so it can
                  // be shown and compared. Other values are applied unchanged.
                  if (sr.Properties[field.SourceField][0] is byte[] && ((byte[])sr.Properties[field.SourceField][0]).Length == 16)
                    value = new Guid((byte[])sr.Properties[field.SourceField][0]).ToString();
                  line.Apply(field.Key, value == null ? string.Empty : value);
                }
              }
            }
            // Rows linked to an existing employee get that employee, its department and id, and
            // are preselected for sync. Unlinked rows keep their defaults.
            foreach (EmployeeData emp in this.allEmployess)
            {
              if (line.MappingId == emp.ActiveDirectoryId)
              {
                line.Employee = new Employee(emp);
                line.DepartmentId = emp.AbteilungId.ToString();
                line.EmployeeId = emp.Id;
                line.DoSync = true;
              }
            }
            line.UpdateChangeState(this.employeeFields);
            this.previewData.Add(line);
          }
        }

        this.gridSynPreview.SetDataSource(this.previewData, true);
        this.gridSynPreview.PerformAutoResize();

        // By default the grid shows only rows whose Email value equals the empty string. The user
        // can change this filter in the grid.
        this.gridSynPreview.Grid.Rows.ColumnFilters["Email"].ClearFilterConditions();
        this.gridSynPreview.Grid.Rows.ColumnFilters["Email"].FilterConditions.Add(FilterComparisionOperator.Equals, string.Empty);

        this.MakeReady();
      }
      catch (Exception ex)
      {
        System.Windows.MessageBox.Show(ex.Message, "Synchronisation Fehlgeschlagen!", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
      }
    }

    private void Executesync()
    {
      try
      {
        this.MakeWaiting();
        // Only rows with a non-empty change type and a checked Sync box are processed. Rows marked
        // Änderung edit the linked employee, rows marked Neu create one, and any other value is
        // skipped.
        foreach (ActiveDirectoryPreviewData line in this.previewData)
        {
          if (line.ChangeType != string.Empty && line.DoSync)
          {
            if (line.ChangeType == "Änderung")
            {
              EmployeeController employeeController = EmployeeController.CreateEmployeeControllerForEdit(CacheManager.Instance, WebServiceCache.EmployeeService, WebServiceCache.TravelCostsService, WebServiceCache.CompanyDivisionService, WebServiceCache.PrimeSettingsService, line.Employee.Id, CacheManager.Instance.UserInfo);

              // Mapped field values are copied into the controller first; the department comes
              // from the fixed Abteilung column and is applied separately.
              line.ApplyChanges(this.employeeFields, employeeController);
              line.ApplyValue("DepartmentId", employeeController);

              InsertResultType result = employeeController.Save(CacheManager.Instance.UserInfo.Id);
            }

            if (line.ChangeType == "Neu")
            {
              // The create factory takes the services in a different order than the edit factory
              // above, and -1 is passed as the id for the new employee.
              EmployeeController employeeController = EmployeeController.CreateEmployeeControllerForCreate(CacheManager.Instance, WebServiceCache.EmployeeService, WebServiceCache.PrimeSettingsService, WebServiceCache.TravelCostsService, WebServiceCache.CompanyDivisionService, -1, null, null, null, null, CacheManager.Instance.UserInfo);

              line.ApplyChanges(this.employeeFields, employeeController);
              line.ApplyValue("DepartmentId", employeeController);

              InsertResultType result = employeeController.Save(CacheManager.Instance.UserInfo.Id);
            }
          }
        }
        // Rebuilt after all saves, so change states reflect the stored employees. An exception in
        // the loop skips the remaining rows and this refresh.
        this.UpdatePreview();
      }
      catch (Exception ex)
      {
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Uses the same connection settings as the other searches. Only the first component of the
    /// distinguished name is searched, restricted to user objects of category person.
    /// </summary>
    private object GetObjectGuid(string cn)
    {
      DirectoryEntry entry = null;
      if ((int)this.comboBoxAuthenticationType.SelectedValue == (int)AuthenticationTypes.None)
      {
        entry = new DirectoryEntry(this.textServer.Text);
      }
      else
      {
        entry = new DirectoryEntry(this.textServer.Text, this.textBoxUserName.Text, this.textBoxPassword.Text, (AuthenticationTypes)this.comboBoxAuthenticationType.SelectedValue);
      }
      DirectorySearcher searcher = new DirectorySearcher(entry);
      // Example: "CN=Jane Doe,OU=Staff,DC=corp" gives firstPart "CN=Jane Doe" and separator 2. The
      // filter becomes (&(objectClass=user)(objectCategory=person)(CN=Jane Doe)), with the value
      // part escaped.
      string firstPart = cn.Split(',')[0];
      int separator = firstPart.IndexOf('=');
      searcher.Filter = "(&(objectClass=user)(objectCategory=person)(" + firstPart.Substring(0, separator + 1) + EscapeLdapFilterValue(firstPart.Substring(separator + 1)) + "))";
      searcher.PropertiesToLoad.Add("objectGuid");
      SearchResultCollection results = searcher.FindAll();
      if (results != null)
      {
        // Returns the first value, on the first result, of the first synced mapping attribute
        // present on that result. Returns null if there are no results or no attribute matches.
        // The caller converts the value with Guid(byte[]), so it must be a 16-byte array.
        foreach (SearchResult sr in results)
        {
          foreach (ActiveDirectoryEmployeeMappingData field in this.employeeFields)
          {
            if (field.DoSync && !string.IsNullOrEmpty(field.SourceField) && sr.Properties.Contains(field.SourceField) && sr.Properties[field.SourceField].Count > 0)
            {
              object value = sr.Properties[field.SourceField][0];
              return value;
            }
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Maskiert die Sonderzeichen eines Werts für einen LDAP-Suchfilter.
    /// </summary>
    private static string EscapeLdapFilterValue(string value)
    {
      // Replaces backslash, asterisk, parentheses and NUL with a backslash and their two-digit hex
      // code, so the value cannot change the filter's structure. Example: a*(b) becomes
      // a\2a\28b\29. An empty input returns an empty string.
      StringBuilder builder = new StringBuilder();
      foreach (char c in value)
      {
        switch (c)
        {
          case '\\':
            builder.Append("\\5c");
            break;
          case '*':
            builder.Append("\\2a");
            break;
          case '(':
            builder.Append("\\28");
            break;
          case ')':
            builder.Append("\\29");
            break;
          case '\0':
            builder.Append("\\00");
            break;
          default:
            builder.Append(c);
            break;
        }
      }
      return builder.ToString();
    }

    /// <summary>
    /// Einstellungen Speichern falls Änderungen vorgehnalten werden.
    /// </summary>
    private void SaveSettings()
    {
      // The reference is kept so the catch can restore it if the update throws.
      ActiveDirectorySettingsData storedSettings = this.settings;
      try
      {
        if (this.SettingsHaveChanges)
        {
          // The new values go into a copy, so a failed save leaves the stored settings as they
          // were.
          this.settings = (ActiveDirectorySettingsData)storedSettings.Clone();
          this.settings.ServerPassword = this.textBoxPassword.Text;
          this.settings.UserName = this.textBoxUserName.Text;
          this.settings.Server = this.textServer.Text;
          this.settings.SearchString = this.textBoxSearchString.Text;
          this.settings.AuthenticationType = (int)this.comboBoxAuthenticationType.SelectedValue;
          
          // Nothing is sent when no control differs from the stored settings.
          WebServiceCache.ActiveDirectorySyncService.UpdateSettings(this.settings);
        }

        // After a successful save SettingsHaveChanges is false, which re-enables the mapping and
        // preview areas.
        this.UpdateEnabledStates();
      }
      catch (Exception ex)
      {
        this.settings = storedSettings;
        // The flag lets OnSave report failure, because the exception does not propagate.
        this.saveFailed = true;
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Zuweisungen Speichern falls Änderungen vorgehnalten werden.
    /// </summary>
    private void SaveColumnMappings()
    {
      try
      {
        List<KeyValuePair<string, KeyValuePair<string, bool>>> mappingList = this.GetChangedMappings();
        if (mappingList.Count > 0)
        {
          // Only the changed entries are sent. The full mapping list is then reloaded from the
          // service and the controller's dictionary rebuilt, so it matches the stored state and
          // GetChangedMappings returns nothing afterwards.
          WebServiceCache.ActiveDirectorySyncService.UpdateMapping(mappingList);
          var storedMappings = WebServiceCache.ActiveDirectorySyncService.GetMappings();
          this.activeDirectoryController.ActiveDirectoryMappings = new Dictionary<string, Tuple<string, bool>>();
          foreach (var mapping in storedMappings)
          {
            // A duplicate field name from the service makes Add throw. The catch then sets
            // saveFailed.
            this.activeDirectoryController.ActiveDirectoryMappings.Add(mapping.EmployeefieldName, new Tuple<string, bool>(mapping.ActiveDirectoryNameField, mapping.DoSync));
          }
        }

        this.UpdateEnabledStates();
      }
      catch (Exception ex)
      {
        this.saveFailed = true;
        Globals.HandleException(ex);
      }
    }

    /// <summary>
    /// Ressourcen freigeben
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer's component container, which owns the context menu.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Von Windows Form-Designer generierter Code
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.textServer = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.textBoxUserName = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.textBoxPassword = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.comboBoxAuthenticationType = new System.Windows.Forms.ComboBox();
      this.label6 = new System.Windows.Forms.Label();
      this.groupBoxSettings = new System.Windows.Forms.GroupBox();
      this.label2 = new System.Windows.Forms.Label();
      this.textBoxSearchString = new System.Windows.Forms.TextBox();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.buttonSaveMappings = new System.Windows.Forms.Button();
      this.buttonUpdateMappings = new System.Windows.Forms.Button();
      this.groupBoxMapping = new System.Windows.Forms.GroupBox();
      this.gridEmployeeFields = new Prime.Client.Controls.GridBase();
      this.buttonUpdatePreview = new System.Windows.Forms.Button();
      this.groupBoxPreview = new System.Windows.Forms.GroupBox();
      this.gridSynPreview = new Prime.Client.Controls.GridBase();
      this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.resolveByUserName = new System.Windows.Forms.ToolStripMenuItem();
      this.buttonSaveSettings = new System.Windows.Forms.Button();
      this.buttonExecuteSync = new System.Windows.Forms.Button();
      this.panelMain.SuspendLayout();
      this.groupBoxSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.groupBoxMapping.SuspendLayout();
      this.groupBoxPreview.SuspendLayout();
      this.contextMenuStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(258, 4);
      // 
      // buttonApply
      // 
      this.buttonApply.Location = new System.Drawing.Point(350, 4);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(442, 4);
      // 
      // panelMain
      // 
      this.panelMain.Controls.Add(this.buttonSaveSettings);
      this.panelMain.Controls.Add(this.splitContainer1);
      this.panelMain.Controls.Add(this.groupBoxSettings);
      this.panelMain.Size = new System.Drawing.Size(532, 444);
      // 
      // textServer
      // 
      this.textServer.Location = new System.Drawing.Point(16, 40);
      this.textServer.Name = "textServer";
      this.textServer.Size = new System.Drawing.Size(132, 20);
      this.textServer.TabIndex = 22;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(13, 24);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(29, 13);
      this.label1.TabIndex = 23;
      this.label1.Text = "Pfad";
      // 
      // textBoxUserName
      // 
      this.textBoxUserName.Location = new System.Drawing.Point(278, 40);
      this.textBoxUserName.Name = "textBoxUserName";
      this.textBoxUserName.Size = new System.Drawing.Size(96, 20);
      this.textBoxUserName.TabIndex = 24;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(275, 24);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(49, 13);
      this.label4.TabIndex = 25;
      this.label4.Text = "Benutzer";
      // 
      // textBoxPassword
      // 
      this.textBoxPassword.Location = new System.Drawing.Point(380, 40);
      this.textBoxPassword.Name = "textBoxPassword";
      this.textBoxPassword.PasswordChar = '*';
      this.textBoxPassword.Size = new System.Drawing.Size(109, 20);
      this.textBoxPassword.TabIndex = 26;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(377, 24);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(50, 13);
      this.label5.TabIndex = 27;
      this.label5.Text = "Passwort";
      // 
      // comboBoxAuthenticationType
      // 
      this.comboBoxAuthenticationType.FormattingEnabled = true;
      this.comboBoxAuthenticationType.Location = new System.Drawing.Point(152, 40);
      this.comboBoxAuthenticationType.Name = "comboBoxAuthenticationType";
      this.comboBoxAuthenticationType.Size = new System.Drawing.Size(121, 21);
      this.comboBoxAuthenticationType.TabIndex = 28;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(149, 24);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(80, 13);
      this.label6.TabIndex = 29;
      this.label6.Text = "Verbindungstyp";
      // 
      // groupBoxSettings
      // 
      this.groupBoxSettings.Controls.Add(this.label2);
      this.groupBoxSettings.Controls.Add(this.textBoxSearchString);
      this.groupBoxSettings.Controls.Add(this.label6);
      this.groupBoxSettings.Controls.Add(this.comboBoxAuthenticationType);
      this.groupBoxSettings.Controls.Add(this.label5);
      this.groupBoxSettings.Controls.Add(this.label1);
      this.groupBoxSettings.Controls.Add(this.textBoxUserName);
      this.groupBoxSettings.Controls.Add(this.textServer);
      this.groupBoxSettings.Controls.Add(this.textBoxPassword);
      this.groupBoxSettings.Controls.Add(this.label4);
      this.groupBoxSettings.Location = new System.Drawing.Point(15, 13);
      this.groupBoxSettings.Name = "groupBoxSettings";
      this.groupBoxSettings.Size = new System.Drawing.Size(502, 107);
      this.groupBoxSettings.TabIndex = 22;
      this.groupBoxSettings.TabStop = false;
      this.groupBoxSettings.Text = "Domäne";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(13, 72);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(51, 13);
      this.label2.TabIndex = 32;
      this.label2.Text = "Suchfilter";
      // 
      // textBoxSearchString
      // 
      this.textBoxSearchString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxSearchString.Location = new System.Drawing.Point(70, 69);
      this.textBoxSearchString.Name = "textBoxSearchString";
      this.textBoxSearchString.Size = new System.Drawing.Size(419, 20);
      this.textBoxSearchString.TabIndex = 31;
      // 
      // splitContainer1
      // 
      this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
      this.splitContainer1.Location = new System.Drawing.Point(11, 133);
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.buttonSaveMappings);
      this.splitContainer1.Panel1.Controls.Add(this.buttonUpdateMappings);
      this.splitContainer1.Panel1.Controls.Add(this.groupBoxMapping);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.buttonExecuteSync);
      this.splitContainer1.Panel2.Controls.Add(this.buttonUpdatePreview);
      this.splitContainer1.Panel2.Controls.Add(this.groupBoxPreview);
      this.splitContainer1.Size = new System.Drawing.Size(517, 305);
      this.splitContainer1.SplitterDistance = 260;
      this.splitContainer1.TabIndex = 27;
      // 
      // buttonSaveMappings
      // 
      this.buttonSaveMappings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonSaveMappings.Location = new System.Drawing.Point(225, 3);
      this.buttonSaveMappings.Name = "buttonSaveMappings";
      this.buttonSaveMappings.Size = new System.Drawing.Size(28, 26);
      this.buttonSaveMappings.TabIndex = 34;
      this.buttonSaveMappings.UseVisualStyleBackColor = true;
      // 
      // buttonUpdateMappings
      // 
      this.buttonUpdateMappings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonUpdateMappings.Location = new System.Drawing.Point(191, 3);
      this.buttonUpdateMappings.Name = "buttonUpdateMappings";
      this.buttonUpdateMappings.Size = new System.Drawing.Size(28, 26);
      this.buttonUpdateMappings.TabIndex = 33;
      this.buttonUpdateMappings.UseVisualStyleBackColor = true;
      // 
      // groupBoxMapping
      // 
      this.groupBoxMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxMapping.Controls.Add(this.gridEmployeeFields);
      this.groupBoxMapping.Location = new System.Drawing.Point(6, 9);
      this.groupBoxMapping.Name = "groupBoxMapping";
      this.groupBoxMapping.Size = new System.Drawing.Size(254, 289);
      this.groupBoxMapping.TabIndex = 24;
      this.groupBoxMapping.TabStop = false;
      this.groupBoxMapping.Text = "Zuweisung";
      // 
      // gridEmployeeFields
      // 
      this.gridEmployeeFields.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
      this.gridEmployeeFields.AllowCustomSort = false;
      this.gridEmployeeFields.AllowEdit = false;
      this.gridEmployeeFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gridEmployeeFields.FullRowSelect = true;
      this.gridEmployeeFields.HandleKeys = true;
      this.gridEmployeeFields.Location = new System.Drawing.Point(10, 25);
      this.gridEmployeeFields.Name = "gridEmployeeFields";
      this.gridEmployeeFields.SelectOnRightClick = false;
      this.gridEmployeeFields.Size = new System.Drawing.Size(237, 258);
      this.gridEmployeeFields.TabIndex = 14;
      // 
      // buttonUpdatePreview
      // 
      this.buttonUpdatePreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonUpdatePreview.Location = new System.Drawing.Point(177, 3);
      this.buttonUpdatePreview.Name = "buttonUpdatePreview";
      this.buttonUpdatePreview.Size = new System.Drawing.Size(28, 26);
      this.buttonUpdatePreview.TabIndex = 34;
      this.buttonUpdatePreview.UseVisualStyleBackColor = true;
      // 
      // groupBoxPreview
      // 
      this.groupBoxPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBoxPreview.Controls.Add(this.gridSynPreview);
      this.groupBoxPreview.Location = new System.Drawing.Point(9, 9);
      this.groupBoxPreview.Name = "groupBoxPreview";
      this.groupBoxPreview.Size = new System.Drawing.Size(236, 290);
      this.groupBoxPreview.TabIndex = 25;
      this.groupBoxPreview.TabStop = false;
      this.groupBoxPreview.Text = "Vorschau";
      // 
      // gridSynPreview
      // 
      this.gridSynPreview.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
      this.gridSynPreview.AllowCustomSort = false;
      this.gridSynPreview.AllowEdit = false;
      this.gridSynPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gridSynPreview.ContextMenuStrip = this.contextMenuStrip;
      this.gridSynPreview.FullRowSelect = true;
      this.gridSynPreview.HandleKeys = true;
      this.gridSynPreview.Location = new System.Drawing.Point(13, 25);
      this.gridSynPreview.Name = "gridSynPreview";
      this.gridSynPreview.SelectOnRightClick = false;
      this.gridSynPreview.Size = new System.Drawing.Size(217, 258);
      this.gridSynPreview.TabIndex = 20;
      // 
      // contextMenuStrip
      // 
      this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resolveByUserName});
      this.contextMenuStrip.Name = "contextMenuStrip";
      this.contextMenuStrip.Size = new System.Drawing.Size(241, 26);
      // 
      // resolveByUserName
      // 
      this.resolveByUserName.Name = "resolveByUserName";
      this.resolveByUserName.Size = new System.Drawing.Size(240, 22);
      this.resolveByUserName.Text = "Durch Benutzernamen auflösen";
      // 
      // buttonSaveSettings
      // 
      this.buttonSaveSettings.Location = new System.Drawing.Point(476, 5);
      this.buttonSaveSettings.Name = "buttonSaveSettings";
      this.buttonSaveSettings.Size = new System.Drawing.Size(28, 26);
      this.buttonSaveSettings.TabIndex = 30;
      this.buttonSaveSettings.UseVisualStyleBackColor = true;
      // 
      // buttonExecuteSync
      // 
      this.buttonExecuteSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonExecuteSync.Location = new System.Drawing.Point(211, 3);
      this.buttonExecuteSync.Name = "buttonExecuteSync";
      this.buttonExecuteSync.Size = new System.Drawing.Size(28, 26);
      this.buttonExecuteSync.TabIndex = 36;
      this.buttonExecuteSync.UseVisualStyleBackColor = true;
      // 
      // FormActiveDirectorySync
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(532, 497);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
      this.MaximizeBox = true;
      this.MinimumSize = new System.Drawing.Size(544, 536);
      this.Name = "FormActiveDirectorySync";
      this.ShowButtonApply = true;
      this.ShowButtonCancel = true;
      this.ShowButtonOk = true;
      this.ShowDialogButtonPanel = true;
      this.ShowStatusStrip = true;
      this.Text = "Active Directory Synchronisation";
      this.Controls.SetChildIndex(this.panelMain, 0);
      this.panelMain.ResumeLayout(false);
      this.groupBoxSettings.ResumeLayout(false);
      this.groupBoxSettings.PerformLayout();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.groupBoxMapping.ResumeLayout(false);
      this.groupBoxPreview.ResumeLayout(false);
      this.contextMenuStrip.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
