/*
 * A WPF control for editing resource-planning templates, built around a template selector, three
 * trees (columns, rows, common settings) and two combo boxes. Initialize loads the selector, takes
 * a clone of the current template as a baseline, and pushes that template into the
 * ResourceViewSettings object it was given. ApplyTemplateData fills the trees and combos from a
 * template's data, and ApplyCurrentStateToTemplate writes their state back into a template's data
 * list. UpdateEnabledState compares the baseline clone with the selector's current template to set
 * HasChanges, then raises UpdateDialogState. The apply and revert buttons only raise Doload and
 * Revert, and RevertOptions copies the baseline's positions, checks and parents back onto the
 * selected template.
 */
namespace Prime.Client.Controls.ResourceScheduling
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using Prime.Client.Controls.Basic;
    using Prime.Client.Controls.ComboBox;
    using Prime.Client.Entities.ResourceScheduling;
    using Prime.Client.Properties;
    using static Prime.Common.TemplateDefinitions;
    using Prime.DataObjects;
    using Prime.Entities;
    using Prime.ListObjects;

    using TemplateDetailsChangedDelegate = Prime.ClientInterfaces.TemplateDetailsChangedDelegate;
    using ITemplateEditorControl = Prime.ClientInterfaces.ITemplateEditorControl<Prime.ListObjects.TemplateItemListData>;

    /// <summary>
    /// The resource settings user control.
    /// </summary>
    public partial class ResourceSettingsUserControl : ITemplateEditorControl
    {
        #region Fields

        /// <summary>
        /// Baseline clone of the selector's current template. It is taken in Initialize and again
        /// by each ApplyCurrentStateToViewSettings call made while not reverting.
        /// UpdateEnabledState compares against it and RevertOptions restores from it; while it is
        /// null, only the template Id counts toward HasChanges.
        /// </summary>
        private Template<TemplateItemListData> lastTemplateItems;
        /// <summary>
        /// True only inside RevertOptions. While it is set, ApplyCurrentStateToViewSettings keeps
        /// the existing baseline instead of cloning the current template again.
        /// </summary>
        private bool isReverting;

        #endregion

        #region Events

        /// <summary>
        /// The update dialog state.
        /// </summary>
        public event Action UpdateDialogState;

        /// <summary>
        /// The doload.
        /// </summary>
        public event Action Doload;

        /// <summary>
        /// The revert.
        /// </summary>
        public event Action Revert;

        /// <summary>
        /// The template details changed.
        /// </summary>
        public event TemplateDetailsChangedDelegate TemplateDetailsChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the to be edited.
        /// </summary>
        public Guid ToBeEdited { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether has changes.
        /// </summary>
        public bool HasChanges { get; set; }

        /// <summary>
        /// Gets or sets the last applied template.
        /// </summary>
        public Guid LastAppliedTemplate { get; set; }

        /// <summary>
        /// Gets or sets the view settings.
        /// </summary>
        private ResourceViewSettings ViewSettings { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The resource settings user control.
        /// </summary>
        public ResourceSettingsUserControl()
        {
            // The named elements used below come from the XAML, so they exist only after
            // InitializeComponent has run.
            this.InitializeComponent();

            // Stays Guid.Empty until Initialize passes in the template to preselect.
            this.ToBeEdited = Guid.Empty;
            this.userControlResourcePlanningTemplateSelector.TemplateType = "ResourcePlanning";
            // The selector is given this control as its editor, and with UsePopUpEditor false it
            // edits inline rather than in a pop-up.
            this.userControlResourcePlanningTemplateSelector.EditorControl = this;
            this.userControlResourcePlanningTemplateSelector.ShowButtons = true;
            this.userControlResourcePlanningTemplateSelector.UsePopUpEditor = false;

            // Both buttons only raise events (Doload and Revert). The actual apply or revert work
            // is done by whoever subscribes to them.
            this.buttonApplySettings.Click += this.ApplyTemplate;
            this.buttonRevertSettings.Click += this.ButtonRevertSettingsClick;

            // Preview (tunnelling) key handling lets Shift+Tab be intercepted before the child
            // trees handle the key themselves.
            this.PreviewKeyDown += this.ResourceSettingsUserControlPreviewKeyDown;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The initialize.
        /// </summary>
        /// <param name="lastTemplate">
        /// The last template.
        /// </param>
        /// <param name="viewSettings">
        /// The view settings.
        /// </param>
        public void Initialize(Guid lastTemplate, ResourceViewSettings viewSettings)
        {
            try
            {
                // Stored before anything else because ApplyCurrentStateToViewSettings at the end
                // of this method dereferences it. A null value makes that call throw inside its
                // own handler.
                this.ViewSettings = viewSettings;

                // Both trees start draggable; the DraggingStarted and DraggingStopped handlers
                // later switch the other tree off while one is being dragged.
                this.RowTree.AllowDragDrop = true;
                this.ColumnsTree.AllowDragDrop = true;

                this.RowTree.MultiSelect = true;
                this.ColumnsTree.MultiSelect = true;
                this.CommonSettingsTree.MultiSelect = true;

                this.ToBeEdited = lastTemplate;

                // The given template becomes DefaultId before LoadData, so loading can preselect
                // it.
                this.userControlResourcePlanningTemplateSelector.DefaultId = this.ToBeEdited;
                this.userControlResourcePlanningTemplateSelector.LoadData();
                // Subscribed only after LoadData, so a selection change raised synchronously
                // during loading does not reach this handler.
                this.userControlResourcePlanningTemplateSelector.TemplateSelectionChanged
                    += UserControlResourcePlanningTemplateSelectorTemplateSelectionChanged;

                // Baseline for change detection, cloned so that later edits to the current
                // template do not alter it.
                this.lastTemplateItems = this.userControlResourcePlanningTemplateSelector.CurrentTemplate.Clone();

                // This clones the baseline again and records the current Id as
                // LastAppliedTemplate. As a result, right after Initialize the baseline equals the
                // current template, the Ids match, and HasChanges is false.
                this.ApplyCurrentStateToViewSettings();
            }
            catch (Exception ex)
            {
                // A failure at any step leaves the later steps undone, for example no baseline if
                // LoadData threw.
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The create default.
        /// </summary>
        /// <returns>
        /// The <see cref="Template"/>.
        /// </returns>
        public Template<TemplateItemListData> CreateDefault()
        {
            try
            {
                // Copies name and type from the Resource entry of DefaultTemplates, while Id is
                // set to Guid.Empty rather than copied.
                var template = new Template<TemplateItemListData>();
                template.Name = DefaultTemplates.Items[Templates.Resource].Name;
                template.TemplateType = DefaultTemplates.Items[Templates.Resource].TemplateType;
                template.Id = Guid.Empty;

                template.TemplateItem = new TemplateItemListData();
                foreach (KeyValuePair<TemplateItemBaseKey, TemplateItem> item in
                    DefaultTemplates.Items[Templates.Resource].TemplateItem.Data)
                {
                    // GetInternalData converts each default TemplateItem into the TemplateItemData
                    // form that the data list holds.
                    template.TemplateItem.Data.Add(item.Value.GetInternalData());
                }

                return template;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            // Reached only after an exception has been handled, so callers get null and must check
            // for it.
            return null;
        }

        /// <summary>
        /// The apply template data.
        /// </summary>
        /// <param name="templateItem">
        /// The template item.
        /// </param>
        public void ApplyTemplateData(TemplateItemListData templateItem)
        {
            try
            {
                // Turns the flat data list into a dictionary keyed by TemplateItemBaseKey. Every
                // indexer lookup below throws if the template lacks that key, and the catch then
                // skips all remaining steps, including reattaching the combo handlers.
                Dictionary<TemplateItemBaseKey, TemplateItem> applyAbleTemplate =
                    TemplateItem.GetApplyAbleTemplate(templateItem.Data);

                // Remove expansion indicators
                foreach (KeyValuePair<TemplateItemBaseKey, TemplateItem> item in applyAbleTemplate)
                {
                    // Set on the dictionary's items before any tree is filled, so all three trees
                    // receive items with indicators hidden.
                    item.Value.ExpansionIndicatorVisible = false;
                }

                // Each tree gets the same dictionary plus a group name: "Columns", "Rows" or
                // "CommonSettings". Only the columns tree also receives two extra items created
                // here, "Links" and "Rechts", with indicators hidden as well.
                this.ColumnsTree.SetDataSourceUnfiltered(
                    applyAbleTemplate,
                    "Columns",
                    new List<TemplateItem>
                        {
                            new TemplateItem("Links", "Columns") { ExpansionIndicatorVisible = false },
                            new TemplateItem("Rechts", "Columns") { ExpansionIndicatorVisible = false }
                        },
                    string.Empty);
                this.RowTree.SetDataSourceUnfiltered(applyAbleTemplate, "Rows", string.Empty);
                // Drag and drop is switched off on the common-settings tree every time data is
                // applied.
                this.CommonSettingsTree.AllowDragDrop = false;
                this.CommonSettingsTree.SetDataSourceUnfiltered(applyAbleTemplate, "CommonSettings", string.Empty);

                // Both selection handlers are detached before the combos are rebuilt. Clearing the
                // items, adding new ones and setting SelectedIndex all raise SelectionChanged, and
                // the handlers would otherwise write the half-built combo state back into the
                // selected template.
                this.BookingSourceCombo.SelectionChanged -= this.BookingSourceComboSelectionChanged;
                this.CommonComboEmployeeSelectionSettings.SelectionChanged
                    -= this.CommonComboEmployeeSelectionSettingsSelectionChanged;

                // The three items are added in a fixed order, Free then Assignments then
                // Reservation. Indices 0, 1 and 2 must stay in this order because
                // ApplyCurrentStateToTemplate maps them back by index.
                this.CommonComboEmployeeSelectionSettings.Items.Clear();
                this.CommonComboEmployeeSelectionSettings.Items.Add(
                    new ComboBoxItem
                        {
                            Content = applyAbleTemplate[TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionFree].Title,
                            ToolTip = applyAbleTemplate[TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionFree].ToolTip
                        });
                this.CommonComboEmployeeSelectionSettings.Items.Add(
                    new ComboBoxItem
                        {
                            Content = applyAbleTemplate[TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionAssignments].Title,
                            ToolTip = applyAbleTemplate[TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionAssignments].ToolTip
                        });
                this.CommonComboEmployeeSelectionSettings.Items.Add(
                    new ComboBoxItem
                        {
                            Content = applyAbleTemplate[TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionReservation].Title,
                            ToolTip = applyAbleTemplate[TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionReservation].ToolTip
                        });
                // Free wins, then Assignments, and anything else falls to Reservation. For
                // example, Free unchecked with Assignments checked gives 1, while both unchecked
                // gives 2 whatever the Reservation flag says.
                this.CommonComboEmployeeSelectionSettings.SelectedIndex =
                    applyAbleTemplate[TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionFree].IsChecked
                        ? 0
                        : applyAbleTemplate[TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionAssignments].IsChecked
                              ? 1
                              : 2;

                // Index 0 is the Demand entry and index 1 the TimeBookings entry, again matched by
                // index in ApplyCurrentStateToTemplate.
                this.BookingSourceCombo.Items.Clear();
                this.BookingSourceCombo.Items.Add(
                    new ComboBoxItem
                        {
                            Content
                                = applyAbleTemplate[TemplateItemBaseKey.ResourceCommonSettingShowAvailableTimesFromDemand]
                                    .Title
                        });
                this.BookingSourceCombo.Items.Add(
                    new ComboBoxItem
                        {
                            Content
                                = applyAbleTemplate[TemplateItemBaseKey.ResourceCommonSettingShowAvailableTimesFromTimeBookings]
                                    .Title
                        });
                // Only the Demand flag is read: checked gives 0, and unchecked gives 1 even when
                // TimeBookings is also unchecked.
                this.BookingSourceCombo.SelectedIndex
                    = !applyAbleTemplate[TemplateItemBaseKey.ResourceCommonSettingShowAvailableTimesFromDemand].IsChecked
                          ? 1
                          : 0;

                foreach (KeyValuePair<TemplateItemBaseKey, TemplateItem> item in applyAbleTemplate)
                {
                    // Any property change on any of these items reruns UpdateNodeEnabledState
                    // through ValuePropertyChanged.
                    item.Value.PropertyChanged += this.ValuePropertyChanged;
                }

                // Runs while the combo handlers are still detached. It raises
                // TemplateDetailsChanged and recomputes HasChanges for the newly applied data.
                this.UpdateNodeEnabledState(templateItem);

                // Reattached only after the combos hold their final items and indices, so the
                // handlers react to user changes only.
                this.BookingSourceCombo.SelectionChanged += this.BookingSourceComboSelectionChanged;
                this.CommonComboEmployeeSelectionSettings.SelectionChanged
                    += this.CommonComboEmployeeSelectionSettingsSelectionChanged;

                // Removing before adding keeps exactly one subscription per drag handler, however
                // often ApplyTemplateData runs. Removing a handler that is not attached does
                // nothing.
                this.RowTree.DraggingStarted -= this.RowTreeDraggingStarted;
                this.RowTree.DraggingStarted += this.RowTreeDraggingStarted;

                this.ColumnsTree.DraggingStarted -= this.ColumnsTreeDraggingStarted;
                this.ColumnsTree.DraggingStarted += this.ColumnsTreeDraggingStarted;

                this.RowTree.DraggingStopped -= this.RowTreeDraggingStopped;
                this.RowTree.DraggingStopped += this.RowTreeDraggingStopped;

                this.ColumnsTree.DraggingStopped -= this.ColumnsTreeDraggingStopped;
                this.ColumnsTree.DraggingStopped += this.ColumnsTreeDraggingStopped;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The apply current state to template.
        /// </summary>
        /// <param name="templateItem">
        /// The template item.
        /// </param>
        public void ApplyCurrentStateToTemplate(TemplateItemListData templateItem)
        {
            try
            {
                // The five entries tied to the two combos are taken from the existing data before
                // it is cleared, so they can be appended again with flags taken from the combos.
                // If a key occurs more than once, the last match is kept.
                TemplateItemData bookingSourceSymbols = null;
                TemplateItemData bookingSourceLetters = null;
                TemplateItemData employeeNumber = null;
                TemplateItemData employeeName = null;
                TemplateItemData employeeId = null;

                foreach (TemplateItemData data in templateItem.Data)
                {
                    if (data.BaseTemplateItemId
                        == (int)TemplateItemBaseKey.ResourceCommonSettingShowAvailableTimesFromDemand)
                    {
                        bookingSourceSymbols = data;
                    }

                    if (data.BaseTemplateItemId
                        == (int)TemplateItemBaseKey.ResourceCommonSettingShowAvailableTimesFromTimeBookings)
                    {
                        bookingSourceLetters = data;
                    }

                    if (data.BaseTemplateItemId == (int)TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionFree)
                    {
                        employeeNumber = data;
                    }

                    if (data.BaseTemplateItemId == (int)TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionAssignments)
                    {
                        employeeName = data;
                    }

                    if (data.BaseTemplateItemId == (int)TemplateItemBaseKey.ResourceCommonSettingEmployeeSelectionAfterProjectSelectionReservation)
                    {
                        employeeId = data;
                    }
                }

                // The caller's list is rebuilt in place, in the order columns, rows, then common
                // settings, followed by the saved combo entries. An exception partway through
                // leaves it partly filled.
                templateItem.Data.Clear();

                foreach (
                    TemplateItem currentTemplate in
                        this.ColumnsTree.GetValidTemplates())
                {
                    templateItem.Data.Add(currentTemplate.GetInternalData());
                }

                foreach (
                    TemplateItem currentTemplate in
                        this.RowTree.GetValidTemplates())
                {
                    templateItem.Data.Add(currentTemplate.GetInternalData());
                }

                foreach (
                    TemplateItem currentTemplate in
                        this.CommonSettingsTree.GetValidTemplates())
                {
                    templateItem.Data.Add(currentTemplate.GetInternalData());
                }

                // With SelectedIndex at -1 (no selection), all three employee entries end up
                // unchecked.
                if (employeeNumber != null)
                {
                    employeeNumber.IsChecked = this.CommonComboEmployeeSelectionSettings.SelectedIndex == 0;
                }

                if (employeeName != null)
                {
                    employeeName.IsChecked = this.CommonComboEmployeeSelectionSettings.SelectedIndex == 1;
                }

                if (employeeId != null)
                {
                    employeeId.IsChecked = this.CommonComboEmployeeSelectionSettings.SelectedIndex == 2;
                }

                // These three entries, when present, are appended after the column, row and
                // common-setting items. Each one reflects only whether its own combo index is
                // selected, so exactly one of them ends up checked when the combo has a selection.
                if (employeeNumber != null)
                {
                    templateItem.Data.Add(employeeNumber);
                }

                if (employeeName != null)
                {
                    templateItem.Data.Add(employeeName);
                }

                if (employeeId != null)
                {
                    templateItem.Data.Add(employeeId);
                }

                // Index 0 checks the Demand entry and index 1 the TimeBookings entry, the reverse
                // of how ApplyTemplateData chose the index.
                if (bookingSourceSymbols != null)
                {
                    bookingSourceSymbols.IsChecked = this.BookingSourceCombo.SelectedIndex == 0;
                }

                if (bookingSourceLetters != null)
                {
                    bookingSourceLetters.IsChecked = this.BookingSourceCombo.SelectedIndex == 1;
                }

                // Appended last, so the final order ends with the three employee entries and then
                // these two booking entries.
                if (bookingSourceSymbols != null)
                {
                    templateItem.Data.Add(bookingSourceSymbols);
                }

                if (bookingSourceLetters != null)
                {
                    templateItem.Data.Add(bookingSourceLetters);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The apply template to control.
        /// </summary>
        /// <param name="templateItem">
        /// The template item.
        /// </param>
        /// <param name="sortForClient">
        /// The sort for client.
        /// </param>
        public void ApplyTemplateToControl(TemplateItemListData templateItem, bool sortForClient)
        {
        }

        /// <summary>
        /// The set enabled state.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        /// <param name="isValid">
        /// The is valid.
        /// </param>
        public void SetEnabledState(bool state, bool isValid)
        {
            try
            {
                // Apply needs both flags, while revert needs only state. For example, state true
                // with isValid false leaves Revert usable but Apply disabled.
                this.buttonApplySettings.IsEnabled = state && isValid;
                this.buttonRevertSettings.IsEnabled = state;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The revert options.
        /// </summary>
        public void RevertOptions()
        {
            try
            {
                // Set first so that any ApplyCurrentStateToViewSettings call during the restore
                // leaves the baseline untouched.
                this.isReverting = true;
                // Reselects the last applied template in the selector before its data is
                // overwritten below.
                this.userControlResourcePlanningTemplateSelector.DefaultId = this.LastAppliedTemplate;
                this.userControlResourcePlanningTemplateSelector.SelectDefaultId();

                // For each baseline entry, every entry of the selected template with the same
                // BaseTemplateItemId gets the baseline's Position, IsChecked and Parent. Entries
                // with no baseline match keep their current values.
                foreach (
                    TemplateItemData templateItemData in
                        this.lastTemplateItems.TemplateItem.Data)
                {
                    foreach (
                        TemplateItemData selectedTemplates in
                            this.userControlResourcePlanningTemplateSelector.SelectedTemplate.Data)
                    {
                        if (selectedTemplates.BaseTemplateItemId == templateItemData.BaseTemplateItemId)
                        {
                            selectedTemplates.Position = templateItemData.Position;
                            selectedTemplates.IsChecked = templateItemData.IsChecked;
                            selectedTemplates.Parent = templateItemData.Parent;
                        }
                    }
                }

                // Rebuilds the trees and combos from the restored data, which also re-runs the
                // node enabled-state logic.
                this.ApplyTemplateData(this.userControlResourcePlanningTemplateSelector.SelectedTemplate);
                this.userControlResourcePlanningTemplateSelector.UpdateIsRed();
                // Cleared only here after the restore succeeded; an exception above leaves the
                // flag set.
                this.isReverting = false;
                // Recomputed after the flag is cleared, so HasChanges reflects the restored data.
                this.UpdateEnabledState();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The update enabled state.
        /// </summary>
        public void UpdateEnabledState()
        {
            try
            {
                bool isChanged = false;

                // Without a baseline, no items are compared, and HasChanges depends only on the
                // template Id.
                if (this.lastTemplateItems != null)
                {
                    foreach (
                        TemplateItemData templateItemData in
                            this.lastTemplateItems.TemplateItem.Data)
                    {
                        // Each baseline entry is compared with every current entry of the same
                        // base id. Entries present on only one side never mark a change.
                        foreach (
                            TemplateItemData selectedTemplates in
                                this.userControlResourcePlanningTemplateSelector.CurrentTemplate.TemplateItem.Data)
                        {
                            if (!(templateItemData.BaseTemplateItemId == selectedTemplates.BaseTemplateItemId))
                            {
                                continue;
                            }

                            // Any difference in position, check state or parent counts as a
                            // change; other fields are ignored.
                            if (templateItemData.Position != selectedTemplates.Position
                                || templateItemData.IsChecked != selectedTemplates.IsChecked
                                || templateItemData.Parent != selectedTemplates.Parent)
                            {
                                isChanged = true;
                            }
                        }
                    }
                }

                // For example, if every item matches but the user picks a template whose Id
                // differs from LastAppliedTemplate, HasChanges is still true.
                this.HasChanges = isChanged
                                  || this.LastAppliedTemplate
                                  != this.userControlResourcePlanningTemplateSelector.CurrentTemplate.Id;

                // Notifies the host to re-read HasChanges.
                if (this.UpdateDialogState != null)
                {
                    this.UpdateDialogState();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The apply current state to view settings.
        /// </summary>
        public void ApplyCurrentStateToViewSettings()
        {
            try
            {
                // Normally the current template becomes the new baseline. During a revert the old
                // baseline is kept so that it stays available as the restore source.
                if (!this.isReverting)
                {
                    this.lastTemplateItems = this.userControlResourcePlanningTemplateSelector.CurrentTemplate.Clone();
                }

                // With the baseline just cloned and the Ids now equal, the UpdateEnabledState call
                // that follows yields HasChanges false unless it is a revert.
                this.LastAppliedTemplate = this.userControlResourcePlanningTemplateSelector.CurrentTemplate.Id;
                this.UpdateEnabledState();

                // Gets the visible template item.
                Dictionary<TemplateItemBaseKey, TemplateItem> applyAbleTemplate =
                    TemplateItem.GetApplyAbleTemplate(
                        this.userControlResourcePlanningTemplateSelector.CurrentTemplate.TemplateItem.Data);

                // Sets the resource view settings
                this.ViewSettings.ApplyTemmplate(applyAbleTemplate);
                // Runs after the applicable items have been handed to ViewSettings via
                // ApplyTemmplate.
                this.ViewSettings.UpdateMaxPossibleAndEmployeeLevel();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The apply template.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ApplyTemplate(object sender, RoutedEventArgs e)
        {
            try
            {
                // Does nothing when no one subscribes to Doload.
                if (this.Doload != null)
                {
                    this.Doload();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The resource settings user control preview key down.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ResourceSettingsUserControlPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Exact match on Shift alone, so Ctrl+Shift+Tab falls through. Focus steps from
                // the columns tree to the rows tree, then to the common-settings tree, then to the
                // employee combo. From anywhere else, WPF's default navigation applies.
                if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.Tab)
                {
                    if (this.ColumnsTree.IsKeyboardFocusWithin)
                    {
                        // Focus goes to each tree's inner tree element. Handled stops WPF from
                        // also performing its own Shift+Tab move.
                        this.RowTree.tree.Focus();
                        e.Handled = true;
                    }
                    else if (this.RowTree.IsKeyboardFocusWithin)
                    {
                        this.CommonSettingsTree.tree.Focus();
                        e.Handled = true;
                    }
                    else if (this.CommonSettingsTree.IsKeyboardFocusWithin)
                    {
                        this.CommonComboEmployeeSelectionSettings.Focus();
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The button revert settings click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ButtonRevertSettingsClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only raises Revert; without a subscriber the click has no effect.
                if (this.Revert != null)
                {
                    this.Revert();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The user control resource planning template selector template selection changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="template">
        /// The template.
        /// </param>
        private void UserControlResourcePlanningTemplateSelectorTemplateSelectionChanged(
            object sender,
            TemplateItemListData template)
        {
            try
            {
                // Records the first data entry's TemplateId as the last edited template. An empty
                // Data list throws here, and the change-state update below is then skipped.
                UserSettings.Default.LastResourceEditTemplate = template.Data[0].TemplateId;
                this.UpdateEnabledState();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The booking source combo.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void BookingSourceComboSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Writes the whole control state, not just the combo, into the selector's selected
                // template. It then notifies listeners and recomputes HasChanges.
                this.ApplyCurrentStateToTemplate(this.userControlResourcePlanningTemplateSelector.SelectedTemplate);

                if (this.TemplateDetailsChanged != null)
                {
                    this.TemplateDetailsChanged(this, false);
                }

                this.UpdateEnabledState();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The common combo employee selection settings d.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void CommonComboEmployeeSelectionSettingsSelectionChanged(
            object sender,
            SelectionChangedEventArgs e)
        {
            try
            {
                // Same sequence as the booking-source handler; the two combos share one write-back
                // path.
                this.ApplyCurrentStateToTemplate(this.userControlResourcePlanningTemplateSelector.SelectedTemplate);

                if (this.TemplateDetailsChanged != null)
                {
                    this.TemplateDetailsChanged(this, false);
                }

                this.UpdateEnabledState();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The row tree dragging started.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void RowTreeDraggingStarted(object sender, RoutedEventArgs e)
        {
            try
            {
                // While rows are dragged, the columns tree refuses drag and drop.
                // RowTreeDraggingStopped re-enables it; the common-settings tree is not involved.
                this.RowTree.AllowDragDrop = true;
                this.ColumnsTree.AllowDragDrop = false;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The columns tree dragging started.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ColumnsTreeDraggingStarted(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mirror of RowTreeDraggingStarted: the rows tree stays locked until
                // ColumnsTreeDraggingStopped.
                this.ColumnsTree.AllowDragDrop = true;
                this.RowTree.AllowDragDrop = false;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The row tree dragging stopped.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void RowTreeDraggingStopped(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the other tree is re-enabled, because the dragged tree was never disabled.
                this.ColumnsTree.AllowDragDrop = true;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The columns tree dragging stopped.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ColumnsTreeDraggingStopped(object sender, RoutedEventArgs e)
        {
            try
            {
                this.RowTree.AllowDragDrop = true;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The value property changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ValuePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // The sender is ignored, and the whole current template is re-evaluated on every
                // property change of any item.
                this.UpdateNodeEnabledState(
                    this.userControlResourcePlanningTemplateSelector.CurrentTemplate.TemplateItem);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The update node enabled state.
        /// </summary>
        /// <param name="templateItem">
        /// The template item.
        /// </param>
        private void UpdateNodeEnabledState(TemplateItemListData templateItem)
        {
            try
            {
                // Fetches the common-settings node whose key is
                // "ResourceCommonSettingShowDepartment"; the variable name differs from that key.
                Infragistics.Controls.Menus.XamDataTreeNode showOnlyEmployee =
                    this.CommonSettingsTree.GetTreeNodeByKey("ResourceCommonSettingShowDepartment");
                Dictionary<TemplateItemBaseKey, TemplateItem> applyAbleTemplate =
                    TemplateItem.GetApplyAbleTemplate(templateItem.Data);

                // A checked ShowBranch disables this node and forces it checked. When ShowBranch
                // is unchecked, the node is enabled again but keeps whatever check state it had,
                // so it does not revert to unchecked.
                showOnlyEmployee.IsEnabled =
                    !applyAbleTemplate[TemplateItemBaseKey.ResourceCommonSettingShowBranch].IsChecked;

                if (applyAbleTemplate[TemplateItemBaseKey.ResourceCommonSettingShowBranch].IsChecked)
                {
                    showOnlyEmployee.IsChecked = true;
                }

                // Raised on every call, including the one made from ApplyTemplateData while data
                // is being loaded.
                if (this.TemplateDetailsChanged != null)
                {
                    this.TemplateDetailsChanged(this, false);
                }

                // Refreshes HasChanges and the dialog state after the node's check state may have
                // been forced above.
                this.UpdateEnabledState();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        #endregion
    }
}
