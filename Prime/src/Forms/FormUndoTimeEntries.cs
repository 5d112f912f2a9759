/*
 * Lists time-entry assignment records changed since a chosen date and lets the user revert the
 * selected ones, with ControllerUndoTimeEntries doing the loading and undoing. Refresh and Restore
 * both go through the base dialog's background worker. The DoWork override runs the undo when
 * commitUndo is set and then reloads from the date editor. The completion override reports the
 * per-entry results grouped by outcome and refills the list. Selection changes drive
 * UpdateSelectionState, which enables Restore or Following and hands the selected ids and
 * descriptions to the controller before any undo can run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Prime.Client.Controller;
using Prime.Client.HelperClasses;

namespace Prime.Client.Forms
{
    /// <summary>
    /// Formular zum zurücksetzen von Zeiteinträgen
    /// </summary>
    public class FormUndoTimeEntries : BaseDialog
    {
        #region private fields

        /// <summary>
        /// InitializeComponent does not assign this container, so it stays null and the null check
        /// in Dispose skips it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Columns for date, short description and employee, in the same order
        /// FillListViewTimeEntryAssignments adds the item text and its two sub-items.
        /// </summary>
        public ColumnHeader _lstView_ColumnHeader_1;
        public ColumnHeader _lstView_ColumnHeader_2;
        public ColumnHeader _lstView_ColumnHeader_3;
        /// <summary>
        /// Supplies the start date passed to the controller's Load; pressing Return while it is the
        /// active control triggers a refresh.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorStartDate;
        private Button buttonFollowing;
        private Button buttonRefresh;
        private ListView listViewTimeEntryAssignments;
        private TextBox textBoxLongDescription;
        private Label labelComment;
        private Label labelDescription;
        private Button buttonRestore;
        /// <summary>
        /// Holds the loaded assignment list, the ids and descriptions chosen for undo, and the undo
        /// results; one instance lives for the whole form.
        /// </summary>
        private readonly ControllerUndoTimeEntries controllerUndoTimeEntries = null;
        /// <summary>
        /// Installed as the list's ListViewItemSorter in the constructor; LstResultColumnClick
        /// changes its column and order before re-sorting.
        /// </summary>
        private readonly Client.HelperClasses.ListViewColumnSorter listViewColumnSorter = null;
        /// <summary>
        /// Set only by a confirmed Restore click and read by both worker overrides, so one worker
        /// run can both undo and reload; cleared again after the results are reported.
        /// </summary>
        private bool commitUndo = false;
        #endregion

        #region constructors

        /// <summary>
        /// Konstruktor des Zurücksetzen-Formulars
        /// </summary>
        public FormUndoTimeEntries()
        {
            // Must run first so the controls exist before the sorter and handler are attached; it
            // also sets ShowButtonOk and ShowButtonApply to true, which the next two lines then
            // turn back off.
            InitializeComponent();
            this.controllerUndoTimeEntries = new ControllerUndoTimeEntries();
            this.ShowButtonOk = false;
            this.ShowButtonApply = false;
            // Lets OnKeyDown see Escape and Return before the focused control handles them.
            this.KeyPreview = true;
            this.listViewColumnSorter = new Client.HelperClasses.ListViewColumnSorter();
            // The sorter is attached before the ColumnClick handler is wired, so the first header
            // click already has a comparer to configure.
            this.listViewTimeEntryAssignments.ListViewItemSorter = this.listViewColumnSorter;
            this.listViewTimeEntryAssignments.ColumnClick += new ColumnClickEventHandler(this.LstResultColumnClick);
        }

        #endregion

        #region private properties 

        /// <summary>
        /// True when at least one item is selected and the first selected item's Tag is a
        /// TimeRecordAssignmentListData; only that first item is checked. Items built by
        /// FillListViewTimeEntryAssignments always carry such a Tag.
        /// </summary>
        private bool HasValidSelection
        {
            get
            {
                return this.listViewTimeEntryAssignments.SelectedItems != null
                  && this.listViewTimeEntryAssignments.SelectedItems.Count > 0
                  && this.listViewTimeEntryAssignments.SelectedItems[0].Tag != null
                  && this.listViewTimeEntryAssignments.SelectedItems[0].Tag is Prime.ListObjects.TimeRecordAssignmentListData;
            }
        }
        #endregion

        #region internal events
        /// <summary>
        /// Lade die Daten der geänderten, gelöschten Belege
        /// </summary>
        /// <param name="sender">Der Auslöser des Ereignis</param>
        /// <param name="e">Die Eigenschaften des Ereignis</param>
        protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // When a restore was confirmed, the undo runs before the reload, so the reloaded list
            // already reflects the reverted entries.
            if (this.commitUndo)
            {
                this.controllerUndoTimeEntries.Undo();
            }
            // Both refresh and restore end here, so every worker run reloads the list for the
            // editor's current date.
            this.controllerUndoTimeEntries.Load(this.ultraDateTimeEditorStartDate.DateTime);
            base.OnBackgroundWorkerDoWork(sender, e);
        }

        protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (this.commitUndo)
                {
                    // Groups the descriptions of the entries by the outcome the controller
                    // reported for each one.
                    IDictionary<Common.TimeRecordsUpdateResult, List<string>> unDoResultDictionary = new Dictionary<Common.TimeRecordsUpdateResult, List<string>>();

                    int timeEntryAssignmentsCount = 0;
                    // Pairs each result with the description at the same index, which relies on
                    // UnDoResult being in the same order as
                    // ToBeUndoneTimeEntryAssignmentDescriptions and no longer than it. Example:
                    // results [Success, BeyondArchiveLimit, Success] with descriptions [d0, d1,
                    // d2] give Success → [d0, d2] and BeyondArchiveLimit → [d1].
                    foreach (var unDoResultValue in this.controllerUndoTimeEntries.UnDoResult)
                    {
                        if (!unDoResultDictionary.ContainsKey(unDoResultValue))
                        {
                            unDoResultDictionary.Add(unDoResultValue, new List<string>());
                        }
                        unDoResultDictionary[unDoResultValue].Add(this.controllerUndoTimeEntries.ToBeUndoneTimeEntryAssignmentDescriptions[timeEntryAssignmentsCount]);
                        timeEntryAssignmentsCount++;
                    }

                    // Each outcome gets its own message box, shown in this fixed order: activity
                    // missing, archive limit, later changes, other data missing, success. A mixed
                    // result can therefore show several boxes one after another.
                    if (unDoResultDictionary.ContainsKey(Common.TimeRecordsUpdateResult.ActivityDoesNotExistAnyMore))
                    {
                        var timeEntryAssignmentsWhereJobNotFound = string.Empty;
                        foreach (var timeEntryAssignment in unDoResultDictionary[Common.TimeRecordsUpdateResult.ActivityDoesNotExistAnyMore])
                        {
                            // A line break is added only once the text is non-empty, so the
                            // entries ["A", "B"] become "A", newline, "B", with no leading or
                            // trailing break.
                            timeEntryAssignmentsWhereJobNotFound += timeEntryAssignmentsWhereJobNotFound == string.Empty ? string.Empty : Environment.NewLine;
                            timeEntryAssignmentsWhereJobNotFound += timeEntryAssignment;
                        }
                        var unDoJobNotFoundErrorText = "Die Änderungen an den folgenden Zeiteinträgen konnten nicht wieder rückgängig gemacht werden!" + Environment.NewLine +
                                                      "Die Buchungen vor der Änderung beziehen sich auf Leistungsarten welche nicht mehr in den Preislisten enthalten sind.." + Environment.NewLine + Environment.NewLine + timeEntryAssignmentsWhereJobNotFound;

                        MessageBox.Show(
                          this,
                          unDoJobNotFoundErrorText,
                          "Rückgängig machen fehlgeschlagen",
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Warning,
                          MessageBoxDefaultButton.Button1);
                    }

                    // Entries whose bookings lie beyond the archive limit are reported with the
                    // same joining pattern and a warning icon.
                    if (unDoResultDictionary.ContainsKey(Common.TimeRecordsUpdateResult.BeyondArchiveLimit))
                    {
                        var timeEntryAssignmentsWhereTimeRecordArchived = string.Empty;
                        foreach (var timeEntryAssignment in unDoResultDictionary[Common.TimeRecordsUpdateResult.BeyondArchiveLimit])
                        {
                            timeEntryAssignmentsWhereTimeRecordArchived += timeEntryAssignmentsWhereTimeRecordArchived == string.Empty ? string.Empty : Environment.NewLine;
                            timeEntryAssignmentsWhereTimeRecordArchived += timeEntryAssignment;
                        }
                        var unDotimeRecordsArchivedErrorText = "Die Änderungen an den folgenden Zeiteinträgen konnten nicht wieder rückgängig gemacht werden!" + Environment.NewLine +
                                                               "Die Buchungen liegen bereits hinter der engestellten Archivgrenze." + Environment.NewLine + Environment.NewLine + timeEntryAssignmentsWhereTimeRecordArchived;

                        MessageBox.Show(
                          this,
                          unDotimeRecordsArchivedErrorText,
                          "Rückgängig machen fehlgeschlagen",
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Warning,
                          MessageBoxDefaultButton.Button1);
                    }

                    // Entries whose bookings were changed or deleted again after this change are
                    // reported here. The text tells the user to undo the later changes first,
                    // which is what the Following button helps locate.
                    if (unDoResultDictionary.ContainsKey(Common.TimeRecordsUpdateResult.HasAllReadyChanges))
                    {
                        var timeEntryAssignmentsWhereTimeRecordWasChangedAfterAssignment = string.Empty;
                        foreach (var fieldName in unDoResultDictionary[Common.TimeRecordsUpdateResult.HasAllReadyChanges])
                        {
                            timeEntryAssignmentsWhereTimeRecordWasChangedAfterAssignment += timeEntryAssignmentsWhereTimeRecordWasChangedAfterAssignment == string.Empty ? string.Empty : Environment.NewLine;
                            timeEntryAssignmentsWhereTimeRecordWasChangedAfterAssignment += fieldName;
                        }
                        var unDotimeRecordsArchivedErrorText = "Die Änderungen an den folgenden Zeiteinträgen konnten nicht wieder rückgängig gemacht werden," + Environment.NewLine +
                                                               "da die Buchungen erneut verändert oder gelöscht wurden." + Environment.NewLine +
                                                               "Um die Änderungen wieder rückgängig zu machen müssen zuerst alle" + Environment.NewLine +
                                                               "nachfolgenden Änderungen an den Zeiteinträgen rückgängig gemacht werden." + Environment.NewLine + Environment.NewLine + timeEntryAssignmentsWhereTimeRecordWasChangedAfterAssignment;

                        MessageBox.Show(
                          this,
                          unDotimeRecordsArchivedErrorText,
                          "Rückgängig machen fehlgeschlagen",
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Warning,
                          MessageBoxDefaultButton.Button1);
                    }
                    // Entries whose earlier booking refers to customers, projects, employees or
                    // other related records that no longer exist are reported here.
                    if (unDoResultDictionary.ContainsKey(Common.TimeRecordsUpdateResult.OtherDataDoesNotExist))
                    {
                        var timeEntryAssignmentsWhereRelationNotFound = string.Empty;
                        foreach (var timeEntryAssignment in unDoResultDictionary[Common.TimeRecordsUpdateResult.OtherDataDoesNotExist])
                        {
                            timeEntryAssignmentsWhereRelationNotFound += timeEntryAssignmentsWhereRelationNotFound == string.Empty ? string.Empty : Environment.NewLine;
                            timeEntryAssignmentsWhereRelationNotFound += timeEntryAssignment;
                        }
                        var unDoJobNotFoundErrorText = "Die Änderungen an den folgenden Zeiteinträgen konnten nicht wieder rückgängig gemacht werden!" + Environment.NewLine +
                                                      "Die Buchungen vor der Änderung beziehen sich auf Kunden, Projekte, Vorgänge , Abteilungen, Filialen ,Tätigkeiten oder Mitarbeiter welche nicht mehr vorhanden sind." + Environment.NewLine + Environment.NewLine + timeEntryAssignmentsWhereRelationNotFound;

                        MessageBox.Show(
                          this,
                          unDoJobNotFoundErrorText,
                          "Rückgängig machen fehlgeschlagen",
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Warning,
                          MessageBoxDefaultButton.Button1);
                    }
                    // Only this outcome uses an information icon and a success title; all the
                    // other outcomes are shown as warnings.
                    if (unDoResultDictionary.ContainsKey(Common.TimeRecordsUpdateResult.Success))
                    {
                        var timeEntryAssignmentsWhereTimeRecordWasUndone = string.Empty;
                        foreach (var timeEntryAssignment in unDoResultDictionary[Common.TimeRecordsUpdateResult.Success])
                        {
                            timeEntryAssignmentsWhereTimeRecordWasUndone += timeEntryAssignmentsWhereTimeRecordWasUndone == string.Empty ? string.Empty : Environment.NewLine;
                            timeEntryAssignmentsWhereTimeRecordWasUndone += timeEntryAssignment;
                        }
                        var unDotimeRecordsArchivedErrorText = "Die Änderungen an den folgenden Zeiteinträgen wurden rückgängig gemacht!" + Environment.NewLine + Environment.NewLine + timeEntryAssignmentsWhereTimeRecordWasUndone;

                        MessageBox.Show(
                          this,
                          unDotimeRecordsArchivedErrorText,
                          "Rückgängig machen erfolgreich",
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Information,
                          MessageBoxDefaultButton.Button1);
                    }
                    // Results and the flag are reset together, so a later plain refresh does not
                    // show this report again.
                    this.controllerUndoTimeEntries.UnDoResult = new List<Common.TimeRecordsUpdateResult>();
                    this.commitUndo = false;
                }
                // Runs after both refreshes and undos, so the list always matches the controller's
                // latest Load.
                this.FillListViewTimeEntryAssignments();
                base.OnBackgroundWorkerRunCompleted(sender, e);
            }
            catch (Exception exception)
            {
                // Any exception while reporting or refilling is passed to Globals.HandleException
                // instead of escaping the worker completion.
                Globals.HandleException(exception, string.Empty, false);
            }
        }
        /// <summary>
        /// Überschreiben der Ok Schalflächen Ereignisses
        /// </summary>
        protected override void OnButtonOkClicked()
        {
            // OK is forwarded to the base dialog only when there are valid changes; otherwise the
            // dialog just closes with Cancel.
            if (this.IsValid && this.HasChanges)
            {
                base.OnButtonOkClicked();
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Überschreiben der Ereignisse bevor das Formualar geschlossen wird.
        /// </summary>
        /// <param name="e">Eigenschaften des Ereignisses </param>
        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                // The save prompt appears only when the base dialog reports changes; otherwise the
                // close goes straight to the cache reset.
                if (HasChanges)
                {
                    var dialogResult = MessageBox.Show(
                      this,
                      Properties.Resources.MessageSaveChanges,
                      Properties.Resources.MessageSaveChangesTitle,
                      MessageBoxButtons.YesNoCancel,
                      MessageBoxIcon.Question,
                      MessageBoxDefaultButton.Button1);

                    switch (dialogResult)
                    {
                        // Cancel stops the close entirely, and the early return also skips the
                        // cache reset and base.OnClosing.
                        case DialogResult.Cancel:
                            {
                                e.Cancel = true;
                                return;
                            }

                        // Yes accepts the close only if the changes are still valid. Otherwise the
                        // close is cancelled with DialogResult Cancel, again skipping the cache
                        // reset.
                        case DialogResult.Yes:
                            if (HasChanges && IsValid)
                            {
                                SavedChanges = true;
                                DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                DialogResult = DialogResult.Cancel;
                                e.Cancel = true;
                                return;
                            }
                            break;
                    }
                }
                // Reached on every close that is not cancelled, including a No answer or no
                // changes at all.
                Caching.CacheManager.Instance.ResetCachesWithBookedTime();
                base.OnClosing(e);
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, string.Empty, false);
            }
        }
        /// <summary>
        /// Verarbeitung der Tastatur-Ereignisse.
        /// </summary>
        /// <param name="e">Die Eigenschaften des Ereignisses.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Escape goes through the same path as the Cancel button.
                if (e.KeyCode == Keys.Escape)
                {
                    this.OnButtonCancelClicked();
                }

                // Return refreshes only when the date editor is the active control, matched by
                // comparing hash codes; Return in other controls is ignored here.
                if (e.KeyCode == Keys.Return && this.ActiveControl.GetHashCode() == this.ultraDateTimeEditorStartDate.GetHashCode())
                {
                    this.ButtonRefreshClick(this, new EventArgs());
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, string.Empty, false);
            }
            // Called outside the try block, so the base handling runs even when one of the actions
            // above threw and was handled.
            base.OnKeyDown(e);
        }
        #endregion

        #region internal private methods
        /// <summary>
        /// Automatische Auswahl der nachfolgenden Buchungen.
        /// </summary>
        /// <param name="sender">Der Auslöser des Ereignis</param>
        /// <param name="e">Die Eigenschaften des Ereignis</param>
        private void ButtonFollowingClick(object sender, EventArgs e)
        {
            try
            {
                // Collects the list items that record a later change of the selected entry,
                // together with their joined descriptions for the prompt.
                var listViewItems = new List<ListViewItem>();
                var Durchsuchbuchen = string.Empty;
                if (this.HasValidSelection)
                {
                    // Only the first selected item is used as the starting point, even when
                    // several items are selected.
                    var selectedTimeRecordAssignment = listViewTimeEntryAssignments.SelectedItems[0].Tag as Prime.ListObjects.TimeRecordAssignmentListData;
                    if (selectedTimeRecordAssignment != null)
                    {
                        foreach (ListViewItem listViewItem in listViewTimeEntryAssignments.Items)
                        {
                            var timeRecordAssignmentListData = listViewItem.Tag as Prime.ListObjects.TimeRecordAssignmentListData;
                            if (timeRecordAssignmentListData != null)
                            {
                                // An item counts as a successor when its Guid equals the selected
                                // entry's ActualAssignmentId. Several items can match, and they
                                // are collected in current list order.
                                if (selectedTimeRecordAssignment.ActualAssignmentId == timeRecordAssignmentListData.Guid)
                                {
                                    listViewItems.Add(listViewItem);
                                    Durchsuchbuchen += Durchsuchbuchen == string.Empty ? string.Empty : Environment.NewLine;
                                    Durchsuchbuchen += timeRecordAssignmentListData.ToString();
                                }
                            }
                        }
                    }
                }
                // With no match, including when nothing valid is selected, the user gets a warning
                // instead of the prompt.
                if (listViewItems.Count > 0)
                {
                    var dialogResult = MessageBox.Show(
                      this,
                      "Die geändertern Buchungen wurden unter folgenden Bezeichnungen erneut verschoben oder gelöscht:" + Environment.NewLine +
                      Durchsuchbuchen + Environment.NewLine +
                      "Möchten Sie zu dem ersten eintrag springen?",
                      "Nachfolgende Änderungen",
                      MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question,
                      MessageBoxDefaultButton.Button1);

                    if (dialogResult == DialogResult.Yes)
                    {
                        // The selection is cleared first so that only the first successor ends up
                        // selected. Selecting it fires SelectedIndexChanged, which refreshes the
                        // buttons and description for that item.
                        listViewTimeEntryAssignments.SelectedItems.Clear();

                        listViewItems[0].Focused = true;
                        listViewItems[0].Selected = true;
                    }
                }
                else
                {
                    MessageBox.Show(
                      this,
                      "Es konnten keine Nachfolger ermittelt werden!",
                      "Nachfolgende Änderungen",
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Warning,
                      MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, string.Empty, false);
            }
        }
        /// <summary>
        /// Aktualisierung der Liste der Zeiteinträge.
        /// </summary>
        /// <param name="sender">Der Auslöser des Ereignis</param>
        /// <param name="e">Die Eigenschaften des Ereignis</param>
        private void ButtonRefreshClick(object sender, EventArgs e)
        {
            try
            {
                // An invalid date in the editor makes the refresh do nothing, without showing any
                // message.
                if (this.ultraDateTimeEditorStartDate.IsDateValid)
                {
                    this.RunBackgroundWorker();
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, string.Empty, false);
            }
        }
        /// <summary>
        /// Rückgängig machen der bearbeiteten Buchungen.
        /// </summary>
        /// <param name="sender">Der Auslöser des Ereignis</param>
        /// <param name="e">Die Eigenschaften des Ereignis</param>
        private void ButtonRestoreClick(object sender, EventArgs e)
        {
            try
            {
                if (this.HasValidSelection)
                {
                    // The default button is No, so pressing Enter on this prompt does not start
                    // the undo.
                    var dialogResult = MessageBox.Show(
                  this,
                  "Sind Sie sicher das Sie die Buchungen wiederherstellen möchten ?",
                  "Wiederherstellen?",
                  MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question,
                  MessageBoxDefaultButton.Button2);

                    if (dialogResult == DialogResult.Yes)
                    {
                        // The flag must be set before starting the worker, because the DoWork
                        // override reads it to decide whether to call Undo. The ids to undo were
                        // already handed to the controller by UpdateSelectionState.
                        this.commitUndo = true;
                        this.RunBackgroundWorker();
                    }
                }
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, string.Empty, false);
            }
        }

        /// <summary>
        /// Rebuilds the list from the controller's TimeRecordAssignmentList and then selects the
        /// first item, or focuses the date editor when the list is empty.
        /// </summary>
        private void FillListViewTimeEntryAssignments()
        {
            // The selection handler is detached while the items are replaced, so
            // UpdateSelectionState does not run during the rebuild.
            this.listViewTimeEntryAssignments.SelectedIndexChanged -= new EventHandler(this.ListViewTimeEntryAssignmentsSelectedIndexChanged);

            this.listViewTimeEntryAssignments.Items.Clear();

            foreach (var timeRecordAssignmentListData in controllerUndoTimeEntries.TimeRecordAssignmentList)
            {
                // Each item keeps its TimeRecordAssignmentListData in Tag. HasValidSelection,
                // UpdateSelectionState and ButtonFollowingClick all read the data back from there.
                var listViewItem = new ListViewItem(timeRecordAssignmentListData.Date.ToShortDateString()) { Tag = timeRecordAssignmentListData };
                if (timeRecordAssignmentListData.HasAssignments)
                {
                    // Red marks entries with HasAssignments. For these UpdateSelectionState
                    // disables Restore and allows Following.
                    listViewItem.ForeColor = System.Drawing.Color.Red;
                }
                listViewItem.SubItems.Add(timeRecordAssignmentListData.ShortDescription);
                listViewItem.SubItems.Add(Caching.CacheManager.Instance.GetEmployeeDescription(timeRecordAssignmentListData.FromUser));
                listViewTimeEntryAssignments.Items.Add(listViewItem);
            }

            this.listViewTimeEntryAssignments.SelectedIndexChanged += new EventHandler(this.ListViewTimeEntryAssignmentsSelectedIndexChanged);
            this.listViewTimeEntryAssignments.SelectedItems.Clear();
            // With the handler reattached, selecting the first item triggers UpdateSelectionState.
            // An empty result instead returns focus to the date editor so the user can pick
            // another date.
            if (controllerUndoTimeEntries.TimeRecordAssignmentList.Count > 0)
            {
                this.listViewTimeEntryAssignments.Focus();
                this.listViewTimeEntryAssignments.Items[0].Focused = true;
                this.listViewTimeEntryAssignments.Items[0].Selected = true;
            }
            else
            {
                this.ultraDateTimeEditorStartDate.Focus();
            }
        }


        /// <summary>
        /// Aktualisierung der Menü-Einträge und Schalt-Flächen beim ändern der Auswahl in der Liste der möglichen Zeiteinträge.
        /// </summary>
        /// <param name="sender">Der Auslöser des Ereignis</param>
        /// <param name="e">Die Eigenschaften des Ereignis</param>
        private void ListViewTimeEntryAssignmentsSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Exceptions while updating the selection state are handled here, so they do not
                // escape the ListView event.
                this.UpdateSelectionState();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, string.Empty, false);
            }
        }
        /// <summary>
        /// Ereignis beim Klick zum Sortieren auf die Spalten der Liste der Belege
        /// </summary>
        /// <param name="sender">Der Auslöser des Ereignis</param>
        /// <param name="e">Die Eigenschaften des Ereignis</param>
        private void LstResultColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                // Clicking the current sort column flips between ascending and descending;
                // clicking any other column sorts it ascending.
                if (e.Column == this.listViewColumnSorter.SortColumn)
                {
                    this.listViewColumnSorter.Order = this.listViewColumnSorter.Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
                }
                else
                {
                    this.listViewColumnSorter.SortColumn = e.Column;
                    this.listViewColumnSorter.Order = SortOrder.Ascending;
                }
                // Sort applies the comparer settings chosen above to the current items.
                this.listViewTimeEntryAssignments.Sort();
            }
            catch (Exception exception)
            {
                Globals.HandleException(exception, string.Empty, false);
            }
        }
        /// <summary>
        /// Auswahlstatus aktualisieren und die Beschreibung setzen.
        /// </summary>
        private void UpdateSelectionState()
        {
            // Recomputes the description text, the Enabled state of Following and Restore, and the
            // controller's undo lists from the current selection.
            this.textBoxLongDescription.Text = string.Empty;
            // Both flags start true and are cleared by any selected item that fails their
            // condition. Restore stays enabled only if no selected item has assignments, and
            // Following only if every one does.
            bool buttonFollowingEnabled = true, buttonRestoreEnabled = true;
            var timeRecordAssignmentsGuids = new List<Guid>();
            var timeRecordAssignmentsDescriptions = new List<string>();
            // Only the first selected item's Tag is checked here, but the loop casts every
            // selected item's Tag directly; items from FillListViewTimeEntryAssignments always
            // carry the expected type.
            if (this.HasValidSelection)
            {
                foreach (ListViewItem listViewItem in this.listViewTimeEntryAssignments.SelectedItems)
                {
                    var selectedTimeRecordAssignment = (Prime.ListObjects.TimeRecordAssignmentListData)listViewItem.Tag;
                    timeRecordAssignmentsGuids.Add(selectedTimeRecordAssignment.Guid);
                    timeRecordAssignmentsDescriptions.Add(selectedTimeRecordAssignment.ToString());

                    // Long descriptions of several selected items are separated by one blank line.
                    this.textBoxLongDescription.Text += this.textBoxLongDescription.Text != string.Empty ? Environment.NewLine + Environment.NewLine : string.Empty;
                    this.textBoxLongDescription.Text += selectedTimeRecordAssignment.LongDescription;
                    // Example: selecting one item with assignments and one without disables both
                    // buttons, because each flag is cleared by one of the two items.
                    if (buttonRestoreEnabled && selectedTimeRecordAssignment.HasAssignments)
                    {
                        buttonRestoreEnabled = false;
                    }
                    if (buttonFollowingEnabled && !selectedTimeRecordAssignment.HasAssignments)
                    {
                        buttonFollowingEnabled = false;
                    }
                }
            }
            else
            {
                // With no usable selection both buttons stay disabled, and the controller receives
                // empty lists below.
                buttonFollowingEnabled = false;
                buttonRestoreEnabled = false;

            }
            this.buttonFollowing.Enabled = buttonFollowingEnabled;
            this.buttonRestore.Enabled = buttonRestoreEnabled;
            // The controller receives the selected ids and descriptions only when Restore is
            // enabled; otherwise it gets empty lists. The description list is later paired by
            // index with the undo results.
            this.controllerUndoTimeEntries.ToBeUndoneTimeEntryAssignments = buttonRestoreEnabled ? timeRecordAssignmentsGuids : new List<Guid>();
            this.controllerUndoTimeEntries.ToBeUndoneTimeEntryAssignmentDescriptions = buttonRestoreEnabled ? timeRecordAssignmentsDescriptions : new List<string>();
        }
        #endregion

        #region Vom Windows Form Designer generierter Code

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, and only if one was
            // created.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout that creates the controls, wires the three button click
        /// handlers and sets ShowButtonOk and ShowButtonApply to true; the constructor later turns
        /// those two buttons off again.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUndoTimeEntries));
            this.buttonFollowing = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.listViewTimeEntryAssignments = new System.Windows.Forms.ListView();
            this._lstView_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
            this._lstView_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
            this._lstView_ColumnHeader_3 = new System.Windows.Forms.ColumnHeader();
            this.textBoxLongDescription = new System.Windows.Forms.TextBox();
            this.labelComment = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.ultraDateTimeEditorStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.buttonRestore = new System.Windows.Forms.Button();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorStartDate)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(271, 4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(363, 4);
            this.buttonApply.TabIndex = 4;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(455, 4);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "A&bbrechen";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.buttonRestore);
            this.panelMain.Controls.Add(this.buttonFollowing);
            this.panelMain.Controls.Add(this.ultraDateTimeEditorStartDate);
            this.panelMain.Controls.Add(this.buttonRefresh);
            this.panelMain.Controls.Add(this.listViewTimeEntryAssignments);
            this.panelMain.Controls.Add(this.textBoxLongDescription);
            this.panelMain.Controls.Add(this.labelComment);
            this.panelMain.Controls.Add(this.labelDescription);
            this.panelMain.Size = new System.Drawing.Size(545, 403);
            // 
            // buttonFollowing
            // 
            this.buttonFollowing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.buttonFollowing.BackColor = System.Drawing.SystemColors.Control;
            this.buttonFollowing.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonFollowing.Enabled = false;
            this.buttonFollowing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonFollowing.Location = new System.Drawing.Point(15, 377);
            this.buttonFollowing.Name = "buttonFollowing";
            this.buttonFollowing.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonFollowing.Size = new System.Drawing.Size(89, 25);
            this.buttonFollowing.TabIndex = 3;
            this.buttonFollowing.Text = "&Nachfolgende";
            this.buttonFollowing.UseCompatibleTextRendering = true;
            this.buttonFollowing.UseVisualStyleBackColor = false;
            this.buttonFollowing.Click += new System.EventHandler(this.ButtonFollowingClick);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.buttonRefresh.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonRefresh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonRefresh.Location = new System.Drawing.Point(450, 6);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonRefresh.Size = new System.Drawing.Size(83, 22);
            this.buttonRefresh.TabIndex = 2;
            this.buttonRefresh.Text = "&Aktualisieren";
            this.buttonRefresh.UseCompatibleTextRendering = true;
            this.buttonRefresh.UseVisualStyleBackColor = false;
            this.buttonRefresh.Click += new System.EventHandler(this.ButtonRefreshClick);
            // 
            // listViewTimeEntryAssignments
            // 
            this.listViewTimeEntryAssignments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewTimeEntryAssignments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._lstView_ColumnHeader_1,
            this._lstView_ColumnHeader_2,
            this._lstView_ColumnHeader_3});
            this.listViewTimeEntryAssignments.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewTimeEntryAssignments.FullRowSelect = true;
            this.listViewTimeEntryAssignments.HideSelection = false;
            this.listViewTimeEntryAssignments.Location = new System.Drawing.Point(12, 34);
            this.listViewTimeEntryAssignments.Name = "listViewTimeEntryAssignments";
            this.listViewTimeEntryAssignments.Size = new System.Drawing.Size(521, 183);
            this.listViewTimeEntryAssignments.TabIndex = 3;
            this.listViewTimeEntryAssignments.UseCompatibleStateImageBehavior = false;
            this.listViewTimeEntryAssignments.View = System.Windows.Forms.View.Details;
            // 
            // _lstView_ColumnHeader_1
            // 
            this._lstView_ColumnHeader_1.Text = "Datum";
            this._lstView_ColumnHeader_1.Width = 64;
            // 
            // _lstView_ColumnHeader_2
            // 
            this._lstView_ColumnHeader_2.Text = "Bezeichnung";
            this._lstView_ColumnHeader_2.Width = 306;
            // 
            // _lstView_ColumnHeader_3
            // 
            this._lstView_ColumnHeader_3.Text = "Benutzer";
            this._lstView_ColumnHeader_3.Width = 128;
            // 
            // textBoxLongDescription
            // 
            this.textBoxLongDescription.AcceptsReturn = true;
            this.textBoxLongDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLongDescription.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBoxLongDescription.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxLongDescription.Location = new System.Drawing.Point(12, 232);
            this.textBoxLongDescription.MaxLength = 0;
            this.textBoxLongDescription.Multiline = true;
            this.textBoxLongDescription.AcceptsReturn = true;
            this.textBoxLongDescription.Name = "textBoxLongDescription";
            this.textBoxLongDescription.ReadOnly = true;
            this.textBoxLongDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxLongDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLongDescription.Size = new System.Drawing.Size(523, 139);
            this.textBoxLongDescription.TabIndex = 11;
            this.textBoxLongDescription.TabStop = false;
            this.textBoxLongDescription.WordWrap = false;
            // 
            // labelComment
            // 
            this.labelComment.BackColor = System.Drawing.SystemColors.Control;
            this.labelComment.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelComment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelComment.Location = new System.Drawing.Point(12, 220);
            this.labelComment.Name = "labelComment";
            this.labelComment.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelComment.Size = new System.Drawing.Size(67, 15);
            this.labelComment.TabIndex = 10;
            this.labelComment.Text = "Kommentar";
            this.labelComment.UseCompatibleTextRendering = true;
            // 
            // labelDescription
            // 
            this.labelDescription.BackColor = System.Drawing.SystemColors.Control;
            this.labelDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDescription.Location = new System.Drawing.Point(12, 10);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelDescription.Size = new System.Drawing.Size(177, 15);
            this.labelDescription.TabIndex = 9;
            this.labelDescription.Text = "Zeiteintrags Änderungen seit";
            this.labelDescription.UseCompatibleTextRendering = true;
            // 
            // ultraDateTimeEditorStartDate
            // 
            this.ultraDateTimeEditorStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraDateTimeEditorStartDate.Location = new System.Drawing.Point(354, 7);
            this.ultraDateTimeEditorStartDate.Name = "ultraDateTimeEditorStartDate";
            this.ultraDateTimeEditorStartDate.Size = new System.Drawing.Size(90, 21);
            this.ultraDateTimeEditorStartDate.TabIndex = 0;
            // 
            // buttonRestore
            // 
            this.buttonRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRestore.BackColor = System.Drawing.SystemColors.Control;
            this.buttonRestore.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonRestore.Enabled = false;
            this.buttonRestore.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonRestore.Location = new System.Drawing.Point(110, 377);
            this.buttonRestore.Name = "buttonRestore";
            this.buttonRestore.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonRestore.Size = new System.Drawing.Size(107, 25);
            this.buttonRestore.TabIndex = 4;
            this.buttonRestore.Text = "&Wiederherstellen";
            this.buttonRestore.UseCompatibleTextRendering = true;
            this.buttonRestore.UseVisualStyleBackColor = false;
            this.buttonRestore.Click += new System.EventHandler(this.ButtonRestoreClick);
            // 
            // FormUndoTimeEntries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 456);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(425, 483);
            this.Name = "FormUndoTimeEntries";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowStatusStrip = true;
            this.ShowStatusStripSizingGrip = true;
            this.Text = "Zurücknahme von bearbeiteten Zeiteinträgen";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorStartDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
