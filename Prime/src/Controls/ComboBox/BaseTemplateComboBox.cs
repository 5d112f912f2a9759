// ReSharper disable LoopCanBeConvertedToQuery

namespace Prime.Client.Controls.ComboBox
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Windows.Input;
    using Caching;
    using ClientInterfaces;
    using Controller;
    using DataObjects;
    using Entities;
    using Prime.Controller;
    using Prime.Entities;
    using Forms;
    using Infragistics.Win.Misc;
    using Resources.ResourceHelper;
    using Control = System.Windows.Forms.Control;
    using Cursors = System.Windows.Input.Cursors;
    using HorizontalAlignment = System.Windows.HorizontalAlignment;
    using MessageBox = System.Windows.MessageBox;
    using Point = System.Drawing.Point;
    using UserControl = System.Windows.Controls.UserControl;

    /// <summary>
    /// Combo box for selecting, saving and deleting templates
    /// </summary>
    public class BaseTemplateComboBox<T> : UserControl, IPrimeTemplateComboBox where T : System.IEquatable<T>, IUpdatable<T>
    {
        /// <summary>
        /// Delegate to call before process click
        /// </summary>
        public delegate bool BooleanDelegate();

        /// <summary>
        /// Delegate for a changed template selection
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="template">The selected template.</param>
        public delegate void TemplateSelectionChangedDelegate(object sender, T template);

        /// <summary>
        /// Delegate to call before process click
        /// </summary>
        public event BooleanDelegate BeforeClick;

        /// <summary>
        /// exept changes for expected
        /// </summary>
        private bool isSet;

        /// <summary>
        /// SetGrid Controls
        /// </summary>
        private readonly BaseTemplateComboBoxContent controls;

        /// <summary>
        /// Templates Controller
        /// </summary>
        private PrimeTemplateController<T> controller;

        /// <summary>
        /// button hidden
        /// </summary>
        private bool buttonsHidden;

        /// <summary>
        /// last selected template index
        /// </summary>
        private int lastTemplate;

        /// <summary>
        /// if true the current action is reverted (important for the combobox event)
        /// </summary>
        private bool isReverting;

        /// <summary>
        /// the specific UserControl loaded
        /// </summary>
        private ITemplateEditorControl<T> editor;

        /// <summary>
        /// for checking if the template differs from the last saved one
        /// </summary>
        private bool hasChanges;

        /// <summary>
        /// Gets or sets the may change global template.
        /// </summary>
        /// <value>
        /// The may change global template.
        /// </value>
        private bool mayChangeGlobalTemplate;

        /// <summary>
        /// use popup for edit (presetstore/modelPredictiveConstraintsLeft/Right...)
        /// </summary>
        private bool usePopUpEditor;

        /// <summary>
        /// Backing field for ShowButtonApply; it only records the last value assigned and is not
        /// read back from the button's visibility.
        /// </summary>
        private bool showApply;

        /// <summary>
        /// Backing field for ShowButtonsSave; like showApply, it holds the last assigned value
        /// only.
        /// </summary>
        private bool showSave;

        /// <summary>
        /// The default id.
        /// </summary>
        private Guid? defaultId;

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseTemplateComboBox{T}" /> class.
        /// </summary>
        public BaseTemplateComboBox()
        {
            // Any failure while building the content or controller goes to Globals.HandleException
            // rather than escaping the constructor, so in that case the controls or controller
            // field can stay null and later members will fail on first use.
            try
            {
                this.controls = new BaseTemplateComboBoxContent();
                // The generated content control supplies every button, the combo box and the grid
                // panel that the rest of the class reaches through the controls field.
                this.Content = this.controls;
                // Each instance owns its own controller; it holds the template lists that every
                // lookup, save and delete in this class goes through.
                this.controller = new PrimeTemplateController<T>();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Raises the <seealso cref="U:System.Windows.FrameworkElement.Initialized" /> event. This method is invoked whenever <see cref="P:System.Windows.FrameworkElement.IsInitialized" /> is set to true internally.
        /// </summary>
        /// <param name="e">The <see cref="T:System.Windows.RoutedEventArgs" /> that contains the event data.</param>
        protected override void OnInitialized(EventArgs e)
        {
            try
            {
                this.hasChanges = false;
                // Handlers are attached here, once per instance, rather than in the constructor;
                // the selection handler is later detached and reattached by FillComboBox.
                this.controls.buttonApply.Click += this.ButtonApplyClick;
                this.controls.buttonEditTemplate.Click += this.ButtonEditTemplateClick;
                this.controls.buttonDeleteTemplate.Click += this.ButtonDeleteTemplateClick;
                this.controls.buttonSaveTemplate.Click += this.ButtonSaveTemplateClick;
                this.controls.buttonSaveTemplateAs.Click += this.ButtonSaveTemplateAsClick;
                this.controls.comboBoxTemplate.SelectionChanged += this.ComboBoxTemplateValueChanged;
                this.HorizontalAlignment = HorizontalAlignment.Stretch;
                this.HorizontalContentAlignment = HorizontalAlignment.Stretch;
                this.controls.HorizontalAlignment = HorizontalAlignment.Stretch;
                this.controls.HorizontalContentAlignment = HorizontalAlignment.Stretch;
                // The base call comes after the wiring and layout settings, so the Initialized
                // event is raised only once the buttons are hooked up.
                base.OnInitialized(e);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #region Events

        /// <summary>
        /// Fired when the template from the comboBox changes
        /// </summary>
        public event TemplateSelectionChangedDelegate TemplateSelectionChanged;

        /// <summary>
        /// Gets or sets a value indicating whether buttons are shown or not
        /// </summary>
        /// <value>
        /// The show buttons.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShowButtonApply
        {
            get
            {
                return showApply;
            }

            set
            {
                try
                {
                    // Hidden keeps the button in the layout, so the grid column is also set to
                    // zero pixels to give its space back to the combo box.
                    controls.buttonApply.Visibility = value ? Visibility.Visible : Visibility.Hidden;
                    // Column 1 is also written by the ShowButtons setter, so whichever of the two
                    // setters runs last decides this column's width.
                    controls.panel.ColumnDefinitions[1].Width = value
                            ? new GridLength(1, GridUnitType.Auto)
                            : new GridLength(0, GridUnitType.Pixel);

                    showApply = value;
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }
        }

        /// <summary>
        /// Shows or hides the save button and sizes grid column 2 to Auto or zero pixels, the same
        /// way ShowButtonApply handles column 1.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShowButtonsSave
        {
            get
            {
                return showSave;
            }

            set
            {
                try
                {
                    controls.buttonSaveTemplate.Visibility = value ? Visibility.Visible : Visibility.Hidden;
                    // Column 2 is also sized by ShowButtons, so the last setter called wins.
                    controls.panel.ColumnDefinitions[2].Width = value
                            ? new GridLength(1, GridUnitType.Auto)
                            : new GridLength(0, GridUnitType.Pixel);

                    showSave = value;
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }
        }

        #endregion

        #region Instance properties

        /// <summary>
        /// return currently selected template
        /// </summary>
        /// <value>The current template.</value>
        public Template<T> CurrentTemplate
        {
            get
            {
                // Returns null before FillComboBox has run or while nothing is selected.
                if (this.controls.comboBoxTemplate.SelectedItem == null)
                {
                    return null;
                }

                // The selected item is only used for its Id; the instance returned is whatever the
                // controller holds under that key, so it can be null when the controller has no
                // match.
                return this.controller.TryGetByKey(((Template<T>)this.controls.comboBoxTemplate.SelectedItem).Id);
            }
        }

        /// <summary>
        /// if true, templates are not loaded on startup
        /// </summary>
        /// <value><c>true</c> if [prevent load]; otherwise, <c>false</c>.</value>
        public bool PreventLoad
        {
            get
            {
                // Passed straight through to the controller; LoadData reads it to choose between
                // building a local default template and loading from the template service.
                return this.controller.PreventLoad;
            }

            set
            {
                this.controller.PreventLoad = value;
            }
        }

        /// <summary>
        /// Gets or sets the default id.
        /// </summary>
        /// <value>
        /// The default id.
        /// </value>
        public Guid? DefaultId
        {
            get
            {
                return this.defaultId;
            }

            set
            {
                this.defaultId = value;
            }
        }

        /// <summary>
        /// Gets or sets the custom editor control.
        /// </summary>
        /// <value>The custom editor control.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object CustomEditorControl
        {
            get
            {
                return this.editor;
            }

            set
            {
                if (value != null)
                {
                    // The cast throws InvalidCastException for an object that does not implement
                    // ITemplateEditorControl<T>; a null value is ignored and the current editor
                    // stays in place.
                    this.editor = (ITemplateEditorControl<T>)value;
                    // The editor's TemplateDetailsChanged event drives change detection through
                    // PrimeTemplateComboBoxTemplateDetailsChanged.
                    this.editor.TemplateDetailsChanged += this.PrimeTemplateComboBoxTemplateDetailsChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the editor control.
        /// </summary>
        /// <value>The editor control.</value>
        public ITemplateEditorControl<T> EditorControl
        {
            get
            {
                return this.editor;
            }

            set
            {
                // Null is ignored, so the editor cannot be cleared through this setter.
                if (value != null)
                {
                    this.editor = value;
                    this.editor.TemplateDetailsChanged += this.PrimeTemplateComboBoxTemplateDetailsChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [may change global template].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [may change global template]; otherwise, <c>false</c>.
        /// </value>
        public bool MayChangeGlobalTemplate
        {
            get
            {
                return this.mayChangeGlobalTemplate;
            }

            set
            {
                // Button states are refreshed only when the value actually changes, because
                // UpdateButtonStates reads this flag to decide whether templates without a user id
                // may be edited.
                if (this.mayChangeGlobalTemplate != value)
                {
                    this.mayChangeGlobalTemplate = value;

                    this.UpdateButtonStates();
                }
            }
        }

        /// <summary>
        /// The popup editor control (from winforms if you use popup)
        /// </summary>
        /// <value>The pop up editor.</value>
        public Control PopUpEditor
        {
            get
            {
                // The popup container is created in the content control's constructor; this only
                // swaps the WinForms control shown inside it.
                return this.controls.ultraPopupControlContainerTemplateEditor.PopupControl;
            }

            set
            {
                this.controls.ultraPopupControlContainerTemplateEditor.PopupControl = value;
            }
        }

        /// <summary>
        /// The currently selected template
        /// </summary>
        /// <value>The selected template.</value>
        public T SelectedTemplate
        {
            get
            {
                // Each access to CurrentTemplate repeats the controller lookup, so this getter
                // resolves the key twice.
                return this.CurrentTemplate != null ? this.CurrentTemplate.TemplateItem : default(T);
            }
        }

        /// <summary>
        /// Gets the selected report template.
        /// </summary>
        public IReportTemplate SelectedReportTemplate
        {
            get
            {
                // Returns null both when nothing is selected and when the selected item does not
                // implement IReportTemplate.
                return this.CurrentTemplate != null && this.CurrentTemplate.TemplateItem is IReportTemplate
                               ? (IReportTemplate)(object)this.CurrentTemplate.TemplateItem
                               : null;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the template buttons are shown
        /// </summary>
        /// <value><c>true</c> if the buttons are shown; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShowButtons
        {
            get
            {
                // The field stores the inverse of the public flag, so a new instance starts with
                // the buttons shown.
                return !this.buttonsHidden;
            }

            set
            {
                // The public value means "show", while the field stores "hidden", so the value is
                // inverted before comparing. The getter returns the inverse of the stored field.
                value = !value;

                if (this.buttonsHidden != value)
                {
                    // Only an actual change touches the layout; assigning the same value again
                    // does nothing.
                    this.buttonsHidden = value;
                    // set visible of the buttons.
                    this.controls.buttonDeleteTemplate.Visibility = !this.buttonsHidden ? Visibility.Visible : Visibility.Collapsed;
                    // Collapsed is used here, unlike the Hidden used by ShowButtonApply and
                    // ShowButtonsSave; the grid columns are zeroed as well.
                    this.controls.buttonSaveTemplate.Visibility = !this.buttonsHidden ? Visibility.Visible : Visibility.Collapsed;
                    this.controls.buttonSaveTemplateAs.Visibility = !this.buttonsHidden ? Visibility.Visible : Visibility.Collapsed;

                    // set visibility of the buttons "real" space
                    this.controls.panel.ColumnDefinitions[1].Width = !this.buttonsHidden
                                                                             ? new GridLength(1, GridUnitType.Auto)
                                                                             : new GridLength(0, GridUnitType.Pixel);
                    // Column 2 is shared with ShowButtonsSave.
                    this.controls.panel.ColumnDefinitions[2].Width = !this.buttonsHidden
                                                                             ? new GridLength(1, GridUnitType.Auto)
                                                                             : new GridLength(0, GridUnitType.Pixel);
                    // Columns 1 to 3 are switched together between Auto and zero pixels, so hiding
                    // frees all three button slots for the combo box.
                    this.controls.panel.ColumnDefinitions[3].Width = !this.buttonsHidden
                                                                             ? new GridLength(1, GridUnitType.Auto)
                                                                             : new GridLength(0, GridUnitType.Pixel);
                }
            }
        }

        /// <summary>
        /// Sets / gets the Template type used for externally generating templates
        /// </summary>
        public string TemplateType
        {
            get
            {
                return this.controller.TemplateType;
            }

            set
            {
                // LoadData refuses to run until this is non-empty.
                this.controller.TemplateType = value;
            }
        }

        /// <summary>
        /// If true, use an external window for editing the templates
        /// </summary>
        public bool UsePopUpEditor
        {
            get
            {
                return this.usePopUpEditor;
            }

            set
            {
                // The edit button is shown only when editing happens in the popup; LoadData then
                // also requires PopUpEditor to be set.
                this.usePopUpEditor = value;
                this.controls.buttonEditTemplate.Visibility = this.UsePopUpEditor
                                                                      ? Visibility.Visible
                                                                      : Visibility.Collapsed;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///Accepts all Templates and resets the color
        /// </summary>
        public void AcceptChanges()
        {
            // Clearing the flag disables the apply button on the following UpdateButtonStates
            // call.
            this.hasChanges = false;

            this.UpdateButtonStates();
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <exception cref="Exception">MUST SET EditorControl first!</exception>
        public void LoadData()
        {
            try
            {
                // These checks run in order, and the first one that fails throws; the exception is
                // caught below and passed to Globals.HandleException, so LoadData returns without
                // filling the combo box.
                if (this.editor == null)
                {
                    throw new Exception("Must set EditorControl first");
                }

                if (this.UsePopUpEditor && this.controls.ultraPopupControlContainerTemplateEditor.PopupControl == null)
                {
                    throw new Exception("Must set PopUpEditorControl first");
                }

                if (string.IsNullOrEmpty(this.TemplateType))
                {
                    throw new Exception("Must set TemplateType");
                }

                // For template lists of TemplateItemData, or when loading is prevented, the
                // controller is initialized with a locally built default template marked as new
                // instead of null.
                if (typeof(T) == typeof(List<TemplateItemData>) || this.PreventLoad)
                {
                    var template = this.editor.CreateDefault();

                    // A DefaultId the caller has already set takes precedence; only a missing one
                    // falls back to the new default template's id.
                    if (this.DefaultId == null)
                    {
                        this.DefaultId = template.Id;
                    }

                    template.MarkAsNew();

                    this.controller.Inititalize(template, WebService.WebServiceCache.TemplateService, CacheManager.Instance.UserInfo.Id);
                }
                else
                {
                    // Passing null as the first argument, unlike the branch above, is the path
                    // that lets the controller fill Templates on its own.
                    this.controller.Inititalize(null, WebService.WebServiceCache.TemplateService, CacheManager.Instance.UserInfo.Id);

                    // When nothing comes back, a default template is created, added, saved and
                    // made the default, and then LoadData runs again to reinitialize the
                    // controller; the outer call then goes on to fill the combo box and select
                    // again.
                    if (this.controller.Templates.Count == 0)
                    {
                        var defaultTemplate = this.editor.CreateDefault();
                        defaultTemplate.MarkAsNew();
                        this.controller.Templates.Add(defaultTemplate);
                        this.controller.SaveTemplate(defaultTemplate);
                        this.DefaultId = defaultTemplate.Id;
                        this.LoadData();
                    }
                }

                // FillComboBox binds the controller's list, and SelectDefaultId then picks the
                // entry to show; the order matters because selection needs the bound items.
                this.FillComboBox();
                this.SelectDefaultId();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Selects the default identifier (if set).
        /// </summary>
        public void SelectDefaultId()
        {
            try
            {
                // Looks for the template whose Id equals DefaultId; example: with DefaultId set to
                // the second template's id, that template is selected and the method returns.
                if (this.DefaultId != null && this.controller.Templates != null)
                {
                    foreach (var t in this.controller.Templates)
                    {
                        if (t.Id == this.DefaultId.GetValueOrDefault())
                        {
                            // The selection handler is attached at this point, so setting the
                            // selection runs ComboBoxTemplateValueChanged, including BeforeClick
                            // and the backup restore.
                            this.controls.comboBoxTemplate.SelectedItem = t;
                            this.controls.comboBoxTemplate.SelectedValue = t.Id;

                            return;
                        }
                    }
                }

                // Fallback used when DefaultId is null or matches no template: the first template
                // is selected; an empty list leaves the selection untouched.
                if (this.controller.Templates != null && this.controller.Templates.Count > 0)
                {
                    this.controls.comboBoxTemplate.SelectedItem = this.controller.Templates[0];
                    this.controls.comboBoxTemplate.SelectedValue = this.controller.Templates[0].Id;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Raises the template details changed.
        /// </summary>
        /// <param name="applyDetails">if set to <c>true</c> [apply details].</param>
        public void RaiseTemplateDetailsChanged(bool applyDetails)
        {
            try
            {
                // Runs the same path as the editor's TemplateDetailsChanged event, with a null
                // sender.
                this.PrimeTemplateComboBoxTemplateDetailsChanged(null, applyDetails);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Fills the combo box.
        /// </summary>
        private void FillComboBox()
        {
            try
            {
                // The handler is detached while the items source is replaced so that rebinding the
                // list does not run the selection-change logic (BeforeClick, backup restore,
                // notification).
                this.controls.comboBoxTemplate.SelectionChanged -= this.ComboBoxTemplateValueChanged;
                this.controls.comboBoxTemplate.ItemsSource = this.controller.Templates;
                this.controls.comboBoxTemplate.SelectionChanged += this.ComboBoxTemplateValueChanged;
                // SelectedValue is matched against each template's Id, which is what
                // SelectDefaultId assigns.
                this.controls.comboBoxTemplate.SelectedValuePath = "Id";
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The template details changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="applyDetails">if set to <c>true</c> [apply details].</param>
        private void PrimeTemplateComboBoxTemplateDetailsChanged(object sender, bool applyDetails)
        {
            try
            {
                // When applyDetails is true, the selected template's data is pushed into the
                // editor first; after that, the editor's current state is always written back into
                // the current template.
                if (applyDetails)
                {
                    this.editor.ApplyTemplateData(this.SelectedTemplate);
                }

                if (this.CurrentTemplate != null)
                {
                    this.editor.ApplyCurrentStateToTemplate(this.CurrentTemplate.TemplateItem);

                    // The saved state is taken from OriginalTemplates by matching Id; example: if
                    // the clone of the original and the clone of the current template produce
                    // different TemplateXml, hasChanges becomes true and the apply button is
                    // enabled.
                    foreach (var template in this.controller.OriginalTemplates)
                    {
                        if (template.Id == this.CurrentTemplate.Id)
                        {
                            // If no original template has the same Id, this is skipped, and both
                            // hasChanges and the button states stay as they were.
                            this.hasChanges = template.Clone().TemplateXml != this.CurrentTemplate.Clone().TemplateXml;

                            if (this.hasChanges)
                            {
                                // Only a detected difference marks the template; an unchanged
                                // template is not touched here.
                                this.CurrentTemplate.MarkThisAsChanged(false);
                            }

                            this.UpdateButtonStates();

                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Updates the is red.
        /// </summary>
        public void UpdateIsRed()
        {
            try
            {
                // CompareTemplate returns true when the current template's XML differs from its
                // saved original; a null current template throws and is handled below.
                var eq = this.CompareTemplate(this.CurrentTemplate);

                // Marks the current template as changed, passing acceptChanges as true only when
                // no difference was found, then refreshes its display state.
                this.UpdateIsRed(true, !eq, this.CurrentTemplate.Id);

                this.hasChanges = eq;

                this.UpdateButtonStates();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        /// <summary>
        /// Buttons the delete template click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ButtonDeleteTemplateClick(object sender, EventArgs e)
        {
            try
            {
                // BeforeClick can veto the action; with no subscriber the click always proceeds.
                if (this.BeforeClick == null || this.BeforeClick.Invoke())
                {
                    // When the template being deleted is the only one left, a second line is added
                    // to the message; the dialog text is German.
                    var msg = $"Möchten Sie die Vorlage '{this.CurrentTemplate.Name}' wirklich löschen?{(this.controller.Templates.Count == 1 ? Environment.NewLine + "Alle Werte werden auf die Werkeinstellungen zurückgesetzt." : string.Empty)}";

                    if (MessageBox.Show(msg, "Löschen?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // After the delete, LoadData reinitializes the controller; with no
                        // templates left it creates and saves a new default template.
                        this.controller.DeleteTemplate(this.CurrentTemplate);
                        this.AcceptChanges();
                        this.LoadData();
                    }

                    // Focus returns to the combo box whether or not the user confirmed.
                    this.controls.comboBoxTemplate.Focus();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the button apply control - applies the last saved controller
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        // ReSharper disable UnusedParameter.Local
        private void ButtonApplyClick(object sender, EventArgs e)
        {
            try
            {
                // The controller's template backup is restored before listeners are notified, so
                // they receive the restored selected template.
                this.controller.RestoreTemplateBackup();

                if (this.TemplateSelectionChanged != null)
                {
                    this.TemplateSelectionChanged(this, this.SelectedTemplate);
                }

                this.AcceptChanges();
                // The editor receives the restored template's data, and the template is then
                // marked as changed with acceptChanges true.
                this.editor.ApplyTemplateData(this.SelectedTemplate);
                this.UpdateIsRed(true, true, this.CurrentTemplate.Id);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Compares the template.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <returns>if true the template has changes.</returns>
        public bool CompareTemplate(Template<T> template)
        {
            // Templates are compared by the TemplateXml of clones of both sides; returns false
            // when no original has the same Id, for example a template that has only been added
            // locally, and a null template throws.
            foreach (var t in this.controller.OriginalTemplates)
            {
                if (t.Id == template.Id)
                {
                    return t.Clone().TemplateXml != template.Clone().TemplateXml;
                }
            }

            return false;
        }

        /// <summary>
        /// Updates the isred.
        /// </summary>
        /// <param name="setChanged">if set to <c>true</c> [set changed].</param>
        /// <param name="acceptChanges">The accept changes.</param>
        /// <param name="templateId">The template id.</param>
        public void UpdateIsRed(bool setChanged, bool acceptChanges, Guid templateId)
        {
            try
            {
                // Returns early before FillComboBox has bound a list, when there is nothing on
                // screen to refresh.
                if (this.controls.comboBoxTemplate.ItemsSource == null)
                {
                    return;
                }

                // There is no break, so every template with a matching Id is updated.
                foreach (var t in this.controller.Templates)
                {
                    if (t.Id == templateId)
                    {
                        if (setChanged)
                        {
                            t.MarkThisAsChanged(acceptChanges);
                        }

                        t.UpdateIsred();
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Buttons the edit template click.
        /// handles UltraPopUpWindow if exist
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ButtonEditTemplateClick(object sender, EventArgs e)
        {
            try
            {
                if (this.BeforeClick == null || this.BeforeClick.Invoke())
                {
                    // The popup is made as wide as this control's ActualWidth, and the selected
                    // template is loaded into the editor before it is shown.
                    this.controls.ultraPopupControlContainerTemplateEditor.PopupControl.Width = (int)this.ActualWidth;
                    this.editor.ApplyTemplateToControl(this.SelectedTemplate, true);
                    // The popup is anchored at this control's bottom-left corner in screen
                    // coordinates: the top-left point from PointToScreen plus ActualHeight;
                    // example: top-left at (100, 200) with height 24 gives (100, 224).
                    var pt = new Point((int)this.PointToScreen(new System.Windows.Point(0, 0)).X, (int)this.PointToScreen(new System.Windows.Point(0, 0)).Y + (int)this.ActualHeight);
                    this.controls.ultraPopupControlContainerTemplateEditor.Show(pt);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Buttons the save template as click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ButtonSaveTemplateAsClick(object sender, EventArgs e)
        {
            try
            {
                // Stays true unless the user declines an overwrite; it decides whether LoadData
                // and AcceptChanges run afterwards.
                var saveTemplate = true;

                if (this.BeforeClick == null || this.BeforeClick.Invoke())
                {
                    // The dialog works on a clone, so edits made in it do not touch the current
                    // template until the code below copies the name and user id across.
                    var dialog = new FormVerifyTemplate<T>(this.CurrentTemplate.Clone(), this.MayChangeGlobalTemplate);
                    dialog.Icon = ResourceHelper.GetIcon(ResourceHelper.GetImage("Save16"));

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog's result is acted on only if there are unsaved changes or the
                        // user id or name has changed; otherwise OK does nothing.
                        if (this.hasChanges
                            || dialog.Template.UserId != this.CurrentTemplate.UserId
                            || dialog.Template.Name != this.CurrentTemplate.Name)
                        {
                            this.Cursor = Cursors.Wait;

                            // With the dialog's SaveAsNew flag false, a copy is always saved under
                            // a new id, after confirmation if the name is already taken.
                            if (!dialog.SaveAsNew)
                            {
                                // TemplateNameAvailable is negated, so templateNameExists is true
                                // when another template already uses this name.
                                var templateNameExists = !this.controller.TemplateNameAvailable(dialog.Template);
                                if (!templateNameExists || MessageBox.Show(
                                        $"Diese Vorlage existiert bereits.{Environment.NewLine}Möchten Sie diese Vorlage überschreiben ?",
                                        "Überschreiben?",
                                        MessageBoxButton.YesNo,
                                        MessageBoxImage.Question,
                                        MessageBoxResult.No) == MessageBoxResult.Yes)
                                {
                                    // SaveAsNew deletes the same-named template of the same user
                                    // when templateNameExists is true, before adding the copy.
                                    this.SaveAsNew(dialog.Template.Name, dialog.Template.UserId, templateNameExists);
                                }
                                else
                                {
                                    saveTemplate = false;
                                }
                            }
                            else
                            {
                                var templateNameExists = !this.controller.TemplateNameAvailable(dialog.Template);
                                // Keeping both the same user id and the same name counts as saving
                                // in place, so no overwrite prompt is shown for it.
                                var isSameAsCurrent = this.CurrentTemplate.UserId == dialog.Template.UserId && this.CurrentTemplate.Name == dialog.Template.Name;

                                if (!templateNameExists || isSameAsCurrent || MessageBox.Show(
                                        $"Diese Vorlage existiert bereits.{Environment.NewLine}Möchten Sie diese Vorlage überschreiben ?",
                                        "Überschreiben?",
                                        MessageBoxButton.YesNo,
                                        MessageBoxImage.Question,
                                        MessageBoxResult.No) == MessageBoxResult.Yes)
                                {
                                    // A copy is made only for a template with a user id when every
                                    // other template is private; example: with one shared template
                                    // besides the current one, unique is false and the current
                                    // template is renamed and saved in place instead.
                                    var unique = dialog.Template.UserId != null &&
                                        this.controller.Templates.All(
                                            t => t.IsPrivate || t.Id == this.CurrentTemplate.Id);

                                    if (unique)
                                    {
                                        this.SaveAsNew(dialog.Template.Name, dialog.Template.UserId, templateNameExists);
                                    }
                                    else
                                    {
                                        // The selected template is applied to the editor, and the
                                        // editor state is then read back into it before it is
                                        // saved in place.
                                        this.editor.ApplyTemplateToControl(this.SelectedTemplate, false);
                                        this.editor.ApplyCurrentStateToTemplate(this.SelectedTemplate);

                                        // When a different template already has the target user id
                                        // and name, the first one found is deleted before this
                                        // template takes over that name.
                                        if (templateNameExists && !isSameAsCurrent)
                                        {
                                            foreach (var temp in this.controller.Templates)
                                            {
                                                if (temp.UserId == dialog.Template.UserId && temp.Name == dialog.Template.Name)
                                                {
                                                    this.controller.DeleteTemplate(temp);
                                                    break;
                                                }
                                            }
                                        }

                                        this.CurrentTemplate.Name = dialog.Template.Name;
                                        this.CurrentTemplate.UserId = dialog.Template.UserId;

                                        this.controller.SaveTemplate(this.CurrentTemplate);
                                        // Setting DefaultId makes the following LoadData select
                                        // the saved template.
                                        this.DefaultId = this.CurrentTemplate.Id;
                                    }
                                }
                                else
                                {
                                    saveTemplate = false;
                                }
                            }

                            if (saveTemplate)
                            {
                                // LoadData reloads and reselects through DefaultId; AcceptChanges
                                // then clears the change flag.
                                this.LoadData();
                                this.AcceptChanges();
                            }

                            this.UpdateButtonStates();

                            this.Cursor = Cursors.Arrow;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Saves as new.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="templateNameExists">if set to <c>true</c> [template name exists].</param>
        private void SaveAsNew(string name, int? userId, bool templateNameExists)
        {
            try
            {
                // The selected template is applied to the editor and the editor state written back
                // into it, so the clone below contains the current edits.
                this.editor.ApplyTemplateToControl(this.SelectedTemplate, false);
                this.editor.ApplyCurrentStateToTemplate(this.SelectedTemplate);

                var template = this.CurrentTemplate.Clone();
                // A fresh Guid keeps the copy from sharing a key with its source template, which
                // stays as it was.
                template.Id = Guid.NewGuid();

                // Only the first template with the same user id and name is removed, so the copy
                // replaces it instead of creating a duplicate name.
                if (templateNameExists)
                {
                    foreach (var temp in this.controller.Templates)
                    {
                        if (temp.UserId == userId && temp.Name == name)
                        {
                            this.controller.DeleteTemplate(temp);

                            break;
                        }
                    }
                }

                template.Name = name;
                template.UserId = userId;
                // The copy is marked as new before it is added to the controller's list and saved.
                template.MarkAsNew();
                this.controller.Templates.Add(template);
                this.controller.SaveTemplate(template);
                // The next LoadData selects the copy through DefaultId.
                this.DefaultId = template.Id;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Buttons the save template click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ButtonSaveTemplateClick(object sender, EventArgs e)
        {
            try
            {
                if (this.BeforeClick == null || this.BeforeClick.Invoke())
                {
                    // With no unsaved changes, no prompt appears and the combo box simply gets
                    // focus back; if the user declines the prompt, no focus is set.
                    var hasFocus = !this.hasChanges;

                    // The prompt defaults to No, so closing it without choosing keeps the stored
                    // template.
                    if (this.hasChanges && MessageBox.Show("Möchten Sie diese Vorlage überschreiben ?", "Überschreiben?", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                    {
                        this.Cursor = Cursors.Wait;
                        // The control is disabled while saving so no further clicks arrive during
                        // SaveTemplate and LoadData. If an exception occurs, the catch below
                        // re-enables it and resets the cursor.
                        this.IsEnabled = false;

                        // The editor state is written into the selected template before it is
                        // saved under the same Id.
                        this.editor.ApplyTemplateToControl(this.SelectedTemplate, false);
                        this.editor.ApplyCurrentStateToTemplate(this.SelectedTemplate);
                        this.controller.SaveTemplate(this.CurrentTemplate);
                        this.DefaultId = this.CurrentTemplate.Id;

                        // LoadData then selects the saved template through DefaultId;
                        // AcceptChanges clears the flag and disables the apply button.
                        this.LoadData();
                        this.AcceptChanges();
                        this.UpdateButtonStates();

                        this.Cursor = Cursors.Arrow;
                        this.IsEnabled = true;
                    }

                    // set focus again if not saved
                    if (hasFocus)
                    {
                        this.controls.comboBoxTemplate.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // Cursor and enabled state are reset here so that a failed save does not leave the
                // control disabled.
                this.Cursor = Cursors.Arrow;
                this.IsEnabled = true;
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Comboboxes the template value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ComboBoxTemplateValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting SelectedIndex back below raises SelectionChanged again; this flag
                // swallows exactly that one event.
                if (this.isReverting)
                {
                    this.isReverting = false;

                    return;
                }

                // A veto from BeforeClick returns to the index recorded at the last accepted
                // change; example: from index 2 the user picks 0, BeforeClick returns false, and
                // the index goes back to 2 while the re-entered call returns at once.
                if (this.BeforeClick != null && !this.BeforeClick.Invoke())
                {
                    this.isReverting = true;
                    this.controls.comboBoxTemplate.SelectedIndex = this.lastTemplate;

                    return;
                }

                // lastTemplate starts at 0, so a veto before any accepted change goes back to the
                // first item.
                this.lastTemplate = this.controls.comboBoxTemplate.SelectedIndex;

                // Every template is marked as changed with acceptChanges true, not only the newly
                // selected one.
                foreach (var t in this.controller.Templates)
                {
                    this.UpdateIsRed(true, true, t.Id);
                }

                // Restoring the backup before the event is raised means listeners and the editor
                // see the stored state of the new template.
                this.controller.RestoreTemplateBackup();

                if (this.TemplateSelectionChanged != null)
                {
                    this.TemplateSelectionChanged(this, this.SelectedTemplate);
                }

                this.AcceptChanges();
                // The newly selected template's data is pushed into the editor last, after the
                // change flag has been cleared.
                this.ApplyCurrentTemplate();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Applies the current state.
        /// </summary>
        public void ApplyCurrentStateToTemplate()
        {
            try
            {
                // Does nothing while no template is selected.
                if (this.SelectedTemplate != null)
                {
                    this.editor.ApplyCurrentStateToTemplate(this.SelectedTemplate);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Applies the current template.
        /// </summary>
        public void ApplyCurrentTemplate()
        {
            try
            {
                // Does nothing while no template is selected, for example before LoadData has
                // filled the combo box.
                if (this.SelectedTemplate != null)
                {
                    this.editor.ApplyTemplateData(this.SelectedTemplate);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Updates the button states.
        /// </summary>
        private void UpdateButtonStates()
        {
            try
            {
                // Templates with a user id may always be edited; those without one, or no
                // selection at all, depend on MayChangeGlobalTemplate; example: with no user id
                // and the flag false, edit, save and delete are disabled.
                var allowChanges = this.CurrentTemplate != null && this.CurrentTemplate.UserId != null
                                    ? true
                                    : this.MayChangeGlobalTemplate;

                this.controls.buttonEditTemplate.IsEnabled = allowChanges;
                // Apply is enabled only while there are unsaved changes; Save As stays enabled in
                // every case.
                this.controls.buttonApply.IsEnabled = this.hasChanges;
                this.controls.buttonSaveTemplate.IsEnabled = allowChanges;
                this.UpdateIsRed(false, true, this.CurrentTemplate == null ? Guid.Empty : this.CurrentTemplate.Id);
                this.controls.comboBoxTemplate.UpdateLayout();
                this.controls.buttonSaveTemplateAs.IsEnabled = true;
                this.controls.buttonDeleteTemplate.IsEnabled = allowChanges;

                // With LimitSize set, MaxWidth is frozen at the current width so longer names do
                // not widen the combo box; before layout ActualWidth is 0 and the width stays
                // unbounded.
                if (this.controls.comboBoxTemplate.ActualWidth > 0 && this.LimitSize)
                {
                    this.controls.comboBoxTemplate.MaxWidth = this.controls.comboBoxTemplate.ActualWidth;
                }
                else
                {
                    this.controls.comboBoxTemplate.MaxWidth = double.PositiveInfinity;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [limit size].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [limit size]; otherwise, <c>false</c>.
        /// </value>
        public bool LimitSize { get; set; }

        /// <summary>
        /// Gets the original detail.
        /// </summary>
        /// <param name="columndetail">The columndetail.</param>
        /// <returns>A <typeparamref name="T"/></returns>
        public T GetOriginalDetail(GridTemplateData columndetail)
        {
            try
            {
                // Looks up the saved original whose Id matches the column's TemplateGuid; if there
                // is no match, or an exception occurs, default(T) is returned.
                foreach (var template in this.controller.OriginalTemplates)
                {
                    if (template.Id == columndetail.TemplateGuid)
                    {
                        return template.TemplateItem;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return default(T);
        }

        #endregion
    }
}
