/*
 * Shows a grid of employee-to-project assignment rows bound to the controller's DataSource list.
 * Init must run first: it stores the controller, creates the list with one leading pinned row and
 * lays out the columns. ShowEmployees then replaces every row after that first one with one row
 * per employee, merging that employee's assignments across the selected projects, sets the booking
 * column caption, restores stored column widths and re-sorts. RegisterEvents wires the grid
 * handlers: cell edits warn when an unchecked employee already has task assignments and may raise
 * CheckAllActivities, and row activation raises SelectedAssigmentChanged. SaveSettings writes the
 * column widths back to the application settings.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Client.Properties;
using Prime.Common;
using Prime.CacheInterfaces;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Controller;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Appearance = Infragistics.Win.Appearance;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace Prime.Client.Controls
{
    /// <summary>
    /// Diese Klasse stellt alle Einstellungen zu Mitarbeiter-Vorgangs-Zuweisungen für Projekte mit einer Mutter- oder Zwischenebene bereit.
    /// </summary>
    public class EmployeeAssignmentsControl : UserControl
    {
        /// <summary>
        /// Ruft den zugehörigen Controller ab oder legt diesen fest.
        /// </summary>
        ProjectAssignmentsController baseController;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in InitializeComponent; the properties and handlers reach the underlying
        /// UltraGrid through its Grid member, while MouseDown is taken from the wrapper itself.
        /// </summary>
        private GridBase employeeAssignmentGrid;

        /// <summary>
        /// Tritt ein, wenn sich die ausgewählte Zuweisung geändert hat.
        /// </summary>
        public event EventHandler SelectedAssigmentChanged;

        /// <summary>
        /// Tritt ein, wenn alle Vorgänge geprüft werden sollen.
        /// </summary>
        public event EventHandler CheckAllActivities;

        /// <summary>
        /// Ruft ab, ob enthält ein Kundenauftrag in der aktuellen Auswahl enthalten ist.
        /// </summary>
        public bool HasCustomer { get; set; }

        /// <summary>
        /// Ruft ab, ob enthält ein Projekt in der aktuellen Auswahl enthalten ist.
        /// </summary>
        public bool HasProject { get; set; }

        /// <summary>
        /// Gibt die aktuell ausgewählte Zeile in der Tabelle zurück.
        /// </summary>
        public UltraGridRow SelectedRow
        {
            get
            {
                // Returns null when the grid has no active row, for example before any rows are
                // bound or activated.
                if (employeeAssignmentGrid.Grid.ActiveRow == null)
                    return null;

                return employeeAssignmentGrid.Grid.ActiveRow;
            }
        }

        /// <summary>
        /// Gibt die derzeitig ausgewählte Zuweisung zurück.
        /// </summary>
        public ProjectAssignmentProperties SelectedAssigment
        {
            get
            {
                if (employeeAssignmentGrid.Grid.ActiveRow == null)
                    return null;

                // Because of the as-cast, this also yields null when the active row's bound object
                // is not a ProjectAssignmentProperties.
                return employeeAssignmentGrid.Grid.ActiveRow.ListObject as ProjectAssignmentProperties;
            }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der EmployeeAssignmentsControl-Klasse.
        /// </summary>
        public EmployeeAssignmentsControl()
        {
            // Only builds the grid control; data binding and the column layout come later from
            // Init.
            InitializeComponent();
        }

        /// <summary>
        /// EmployeeAssignmentGridMouseDowns the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        void EmployeeAssignmentGridMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // A right click on a check box applies the negation of the clicked cell's value to
                // that column in every row whose Active cell is true. Rows with Active false keep
                // their value.
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // ElementFromPoint returns the innermost UI element under the cursor, so a
                    // click on a check box yields the CheckIndicatorUIElement itself rather than
                    // its cell.
                    var uiElementFromPoint = employeeAssignmentGrid.Grid.DisplayLayout.UIElement.ElementFromPoint(e.Location);
                    if (uiElementFromPoint is CheckIndicatorUIElement)
                    {
                        var element = uiElementFromPoint as CheckIndicatorUIElement;
                        UltraGridCell cell = null;
                        // The check indicator sits three parent levels below its CellUIElement. If
                        // the chain is shorter or does not end in a cell element, cell stays null
                        // and the click changes nothing.
                        if (element.Parent != null && element.Parent.Parent != null && element.Parent.Parent != null && element.Parent.Parent.Parent is CellUIElement)
                            cell = ((CellUIElement)element.Parent.Parent.Parent).Cell;
                        if (cell != null)
                        {
                            // Example: the clicked cell is true, so newValue is false and each
                            // active row's cell in that column becomes false. A non-bool cell
                            // value throws on the cast, and the catch below handles it.
                            var newValue = !(bool)cell.Value;
                            // Loops over the grid's top-level rows, which include the pinned first
                            // row created in Init.
                            foreach (var row in employeeAssignmentGrid.Grid.Rows)
                            {
                                if ((bool)row.Cells["Active"].Value)
                                    row.Cells[cell.Column.Key].Value = newValue;
                            }

                        }
                    }
                }
            }
            catch (Exception exDocumentMail)
            {
                // Exceptions go to Globals.HandleException instead of escaping the grid's event;
                // the other handlers and Init follow the same pattern.
                Globals.HandleException(exDocumentMail);
            }
        }

        /// <summary>
        /// EmployeeAssignmentGridAfterRowActivates the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void EmployeeAssignmentGridAfterRowActivate(object sender, System.EventArgs e)
        {
            try
            {
                // Sends this control as the sender, so listeners can read SelectedAssigment or
                // SelectedRow to find the new row.
                if (SelectedAssigmentChanged != null)
                    SelectedAssigmentChanged(this, EventArgs.Empty);
            }
            catch (Exception exDocumentMail)
            {
                Globals.HandleException(exDocumentMail);
            }
        }

        /// <summary>
        /// EmployeeAssignmentGridCellChanges the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CellEventArgs"/> instance containing the event data.</param>
        void EmployeeAssignmentGridCellChange(object sender, CellEventArgs e)
        {
            try
            {
                // A cleared cell arrives as DBNull and is replaced by 0 in the editor before any
                // further checks. For example, emptying an MP cell leaves 0.
                if (e.Cell.EditorResolved.Value is DBNull)
                {
                    e.Cell.EditorResolved.Value = 0;
                }
                // Only the Assigned check box goes through the check for existing task
                // assignments.
                if (e.Cell.Column.Key == "Assigned")
                {
                    var currentAssignment = (ProjectAssignmentProperties)(e.Cell.Row.ListObject);
                    Dictionary<int, List<int>> allreadyAssigned = new Dictionary<int, List<int>>();

                    // When the bound Assigned value is null, the editor value is forced to true,
                    // so the removal check below is skipped for this edit.
                    if (currentAssignment.Assigned == null)
                    {
                        e.Cell.EditorResolved.Value = true;
                    }
                    // On unchecking, collects the employees who already have task assignments. For
                    // a row with IsAll set, every data row whose Id is not -1 is examined;
                    // otherwise only the edited row is.
                    if ((bool)e.Cell.EditorResolved.Value == false)
                    {
                        if (currentAssignment.IsAll)
                            foreach (var item in baseController.DataSource.Where(item => item.Id != -1))
                                UpdateAllreadyAssigned(allreadyAssigned, item);
                        else
                            UpdateAllreadyAssigned(allreadyAssigned, currentAssignment);
                    }

                    // An empty dictionary means no conflicts, and no message appears. When there
                    // are conflicts, this code only shows a warning.
                    if (allreadyAssigned.Count > 0)
                    {
                        int employeeAmount = 0, projectAmount = 0;
                        string messageSingle = "Folgende Mitarbeiter können nicht entfernt werden, da Sie bereits Vorgängen zugewiesen sind:" + Environment.NewLine;
                        string messageEmployeeAmount = "Der Mitarbeiter {0} Kann von folgenden Projekten nicht entfernt werden, da Sie bereits Vorgängen zugewiesen sind." + Environment.NewLine;
                        string messageEmployeeAmountBase = messageEmployeeAmount;
                        string messageProjectAmount = "Der Mitarbeiter {0} kann von dem Projekt {1} nicht entfernt werden, da Er bereits in Vorgängen zugewiesen ist." + Environment.NewLine;

                        // Three message variants are built side by side. messageSingle lists every
                        // employee with their projects. messageEmployeeAmount is rebuilt from the
                        // base template for each employee, so it ends up holding only the last
                        // employee's projects. messageProjectAmount is formatted with an employee
                        // and project name.
                        foreach (var item in allreadyAssigned)
                        {
                            messageSingle += " " + CacheManager.Instance.EmployeeCache.Get(item.Key) + ":" + Environment.NewLine;
                            messageEmployeeAmount = string.Format(messageEmployeeAmountBase, CacheManager.Instance.EmployeeCache.Get(item.Key));
                            employeeAmount++;
                            foreach (var project in item.Value)
                            {
                                messageSingle += "  " + baseController.Projects[project].Name + Environment.NewLine;
                                messageEmployeeAmount += " " + baseController.Projects[project].Name + Environment.NewLine;
                                messageProjectAmount = string.Format(messageProjectAmount, CacheManager.Instance.EmployeeCache.Get(item.Key), baseController.Projects[project].Name);
                                projectAmount++;
                            }
                        }
                        if (employeeAmount > 0)
                        {
                            // More than one employee selects the full list. One employee with
                            // several projects selects the per-employee text. One employee with a
                            // single project selects the one-sentence text. Example: employee 7
                            // blocked on projects 3 and 5 gives employeeAmount 1 and projectAmount
                            // 2, so messageEmployeeAmount is shown.
                            var message = employeeAmount > 1 ? messageSingle : projectAmount > 1 ? messageEmployeeAmount : messageProjectAmount;
                            // Keeps the first 500 characters and appends a suffix, so a long
                            // conflict list cannot produce an oversized dialog.
                            message = message.Length > 500 ? message.Substring(0, 500) + "... u.v.m." : message;
                            MessageBox.Show(this, message, "Existierende Vorgangszuweisungen",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                // Commits the edited cell to the bound object, so the value checks below and later
                // reads of the list see the new value.
                e.Cell.Row.Update();
                // Because && binds tighter than ||, a null cell value raises CheckAllActivities
                // for any column. Otherwise the event fires only when the PB cell becomes true and
                // the AutoSetProjectAssignments setting is on.
                if (e.Cell.Value == null || e.Cell.Value is bool && (bool)e.Cell.Value && e.Cell.Column.Key == "PB" && CacheManager.Instance.PrimeSettings.AutoSetProjectAssignments)
                {
                    if (CheckAllActivities != null)
                    {
                        // The sender and arguments are null, so handlers cannot rely on either.
                        CheckAllActivities(null, null);
                    }
                }
                // The pinned first row is committed and redrawn after every cell change, so its
                // display follows edits made in other rows.
                employeeAssignmentGrid.Grid.Rows[0].Update();
                employeeAssignmentGrid.Grid.Rows[0].Refresh();
            }
            catch (Exception exDocumentMail)
            {
                Globals.HandleException(exDocumentMail);
            }
        }

        /// <summary>
        /// Updates the allready assigned.
        /// </summary>
        /// <param name="allreadyAssigned">The allready assigned.</param>
        /// <param name="assignment">The assignment.</param>
        void UpdateAllreadyAssigned(Dictionary<int, List<int>> allreadyAssigned, ProjectAssignmentProperties assignment)
        {
            // For each project entry of the row, if the controller's task assignments for that
            // project contain the employee, the project id is appended to the list under the
            // employee id. Example: project 3's task set contains employee 7, which gives
            // allreadyAssigned[7] = [3]. With IsAll set, entries from several rows accumulate into
            // the same dictionary.
            foreach (var item in assignment.Assignments)
            {
                if (baseController.TaskAssignments.ContainsKey(item.Value.ProjektId) && baseController.TaskAssignments[item.Value.ProjektId].Contains(item.Value.EmployeeId))
                {
                    if (!allreadyAssigned.ContainsKey(item.Value.EmployeeId))
                        allreadyAssigned.Add(item.Value.EmployeeId, new List<int>());
                    allreadyAssigned[item.Value.EmployeeId].Add(item.Value.ProjektId);
                }
            }
        }

        /// <summary>
        /// Registers the events.
        /// </summary>
        /// <param name="register">if set to <c>true</c> [register].</param>
        public void RegisterEvents(bool register)
        {
            // Registering first unregisters, so calling RegisterEvents(true) more than once still
            // leaves each handler attached only once.
            if (register)
                RegisterEvents(false);

            if (register)
            {
                employeeAssignmentGrid.Grid.CellChange += EmployeeAssignmentGridCellChange;
                employeeAssignmentGrid.Grid.AfterRowActivate += EmployeeAssignmentGridAfterRowActivate;
                // MouseDown is attached to the GridBase wrapper, not to its Grid member like the
                // two handlers above.
                employeeAssignmentGrid.MouseDown += EmployeeAssignmentGridMouseDown;
            }
            else
            {
                employeeAssignmentGrid.Grid.CellChange -= EmployeeAssignmentGridCellChange;
                employeeAssignmentGrid.Grid.AfterRowActivate -= EmployeeAssignmentGridAfterRowActivate;
                employeeAssignmentGrid.MouseDown -= EmployeeAssignmentGridMouseDown;
            }
        }

        /// <summary>
        /// Initialisiert die Steuerelemente dieser Sitte.
        /// </summary>
        /// <param name="controller"></param>
        public void Init(ProjectAssignmentsController controller)
        {
            try
            {
                // ShowEmployees and the cell handler depend on baseController and its DataSource,
                // so Init has to run before them.
                baseController = controller;
                employeeAssignmentGrid.FullRowSelect = false;
                // Replaces the controller's DataSource with a new list. The first entry is built
                // with no employee, no assignments and a true flag, and it becomes row 0: grey and
                // pinned to the top via FixedRowStyle.Top.
                baseController.DataSource = new System.ComponentModel.BindingList<ProjectAssignmentProperties>();
                baseController.DataSource.Add(new ProjectAssignmentProperties(baseController, null, null, true));
                employeeAssignmentGrid.Grid.DisplayLayout.Override.FixedRowStyle = FixedRowStyle.Top;
                // The list must be bound before Rows[0] and the band columns are accessed, because
                // both are produced from the bound list.
                employeeAssignmentGrid.Grid.DataSource = baseController.DataSource;
                employeeAssignmentGrid.Grid.Rows[0].CellAppearance.BackColor = Color.LightGray;
                employeeAssignmentGrid.Grid.Rows[0].Fixed = true;
                // Positions count up from -1, giving Id -1, IsAll 0, Assigned 1, User 2, Active 3,
                // Response 4, PB 5, Mp 6, Mp2 7 and Mk 8. Mvk takes at without incrementing, so it
                // gets 9.
                int at = -1;
                employeeAssignmentGrid.Grid.DisplayLayout.GroupByBox.Hidden = true;

                UltraGridColumn column;

                column = employeeAssignmentGrid.Grid.DisplayLayout.Bands[0].Columns["Id"];
                column.Header.VisiblePosition = at++;
                column.Hidden = true;

                column = employeeAssignmentGrid.Grid.DisplayLayout.Bands[0].Columns["IsAll"];
                column.Width = 20;
                column.Header.VisiblePosition = at++;
                column.Hidden = true;

                column = employeeAssignmentGrid.Grid.DisplayLayout.Bands[0].Columns["Assigned"];
                column.Header.VisiblePosition = at++;
                column.Width = 20;
                column.Header.Caption = string.Empty;
                column.Header.ToolTipText = "Zugewiesen";

                column = employeeAssignmentGrid.Grid.DisplayLayout.Bands[0].Columns["User"];
                column.Header.VisiblePosition = at++;
                column.Header.Caption = "Mitarbeiter";
                column.Width = 200;
                column.SortIndicator = SortIndicator.Ascending;
                // Employee names are sorted ascending and disabled, so the name cell cannot be
                // edited.
                column.CellActivation = Activation.Disabled;

                column = employeeAssignmentGrid.Grid.DisplayLayout.Bands[0].Columns["Active"];
                column.Header.VisiblePosition = at++;
                column.Header.Caption = "A";
                column.Width = 20;
                column.MinWidth = 20;
                column.Header.ToolTipText = "Aktiv";

                column = employeeAssignmentGrid.Grid.DisplayLayout.Bands[0].Columns["Response"];
                column.Header.VisiblePosition = at++;
                column.Header.Caption = "Z";
                column.Width = 20;
                column.MinWidth = 20;
                column.Header.ToolTipText = "Zuständig";

                // The PB caption and tooltip are set per selection in ShowEmployees, depending on
                // whether hidden projects are included.
                column = employeeAssignmentGrid.Grid.DisplayLayout.Bands[0].Columns["PB"];
                column.Header.VisiblePosition = at++;
                column.Width = 30;
                column.MinWidth = 30;
                HasCustomer = false;
                HasProject = false;

                #region Quantities

                // The four money columns accept doubles through the {double:4.2} mask, meaning up
                // to four integer digits and two decimals, and align them right. MP displays with
                // the N format, while the other three use #,##0.00.
                column = employeeAssignmentGrid.Grid.DisplayLayout.Bands[0].Columns["Mp"];
                column.Header.VisiblePosition = at++;
                column.MinWidth = 40;
                column.Header.Caption = "MP";
                column.Header.Appearance.TextHAlign = HAlign.Center;
                column.Header.ToolTipText = "Mitarbeiter-Preis";
                column.Format = "N";
                column.Width = 50;
                column.Style = ColumnStyle.Double;
                column.MaskInput = "{double:4.2}";
                column.PromptChar = ' ';
                column.CellAppearance.TextHAlign = HAlign.Right;

                column = employeeAssignmentGrid.Grid.DisplayLayout.Bands[0].Columns["Mp2"];
                column.Header.VisiblePosition = at++;
                column.Header.Appearance.TextHAlign = HAlign.Center;
                column.MinWidth = 40;
                column.Header.Caption = "MP2";
                column.Header.ToolTipText = "Mitarbeiter-Preis 2";
                column.Format = "#,##0.00";
                column.MaskInput = "{double:4.2}";
                column.Style = ColumnStyle.Double;
                column.PromptChar = ' ';
                column.Width = 50;
                column.CellAppearance.TextHAlign = HAlign.Right;

                column = employeeAssignmentGrid.Grid.DisplayLayout.Bands[0].Columns["Mk"];
                column.MinWidth = 40;
                column.Header.VisiblePosition = at++;
                column.Header.Caption = "MK";
                column.Header.Appearance.TextHAlign = HAlign.Center;
                column.Header.ToolTipText = "Mitarbeiter-Kosten";
                column.Format = "#,##0.00";
                column.MaskInput = "{double:4.2}";
                column.Style = ColumnStyle.Double;
                column.PromptChar = ' ';
                column.Width = 50;
                column.CellAppearance.TextHAlign = HAlign.Right;

                column = employeeAssignmentGrid.Grid.DisplayLayout.Bands[0].Columns["Mvk"];
                column.Header.VisiblePosition = at;
                column.Header.Appearance.TextHAlign = HAlign.Center;
                column.MinWidth = 40;
                column.Header.Caption = "MVK";
                column.Header.ToolTipText = "Mitarbeiter-Vollkosten";
                column.Style = ColumnStyle.Double;
                column.Format = "#,##0.00";
                column.Width = 50;
                column.MaskInput = "{double:4.2}";
                column.PromptChar = ' ';
                column.CellAppearance.TextHAlign = HAlign.Right;

                #endregion

                // Applied after the columns: solid row borders with one pixel of spacing, a blue
                // border on the active row, and single-column sorting on header click.
                employeeAssignmentGrid.Grid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Solid;
                employeeAssignmentGrid.Grid.DisplayLayout.Override.ActiveRowAppearance.BorderColor = Color.Blue;
                employeeAssignmentGrid.Grid.DisplayLayout.Override.RowSpacingBefore = 1;
                employeeAssignmentGrid.Grid.DisplayLayout.Override.RowSpacingAfter = 1;
                employeeAssignmentGrid.Grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            }
            catch (Exception exDocumentMail)
            {
                Globals.HandleException(exDocumentMail);
            }
        }

        /// <summary>
        /// Zeigt die zutreffenden Einträge an.
        /// </summary>
        public void ShowEmployees(List<int> employees)
        {
            try
            {
                // Builds one row per employee. The outer loop runs over the selected projects and
                // the inner loop over the employees. The first time an employee is seen, a row is
                // created with that project's assignment if one exists; later projects add their
                // assignments to that row. Example: projects 3 and 5, with employee 7 assigned
                // only on 5, creates the row at project 3 with an empty dictionary and then adds
                // project 5. With no selected projects, no employee rows are produced.
                Dictionary<int, ProjectAssignmentProperties> AssignmentByEmployeeIds = new Dictionary<int, ProjectAssignmentProperties>();
                foreach (int sel in baseController.SelectedProjectIds)
                {
                    foreach (int employeeId in employees)
                    {
                        var emplDataOject = CacheManager.Instance.EmployeeCache.Get(employeeId);
                        var assignment = baseController.GetEmployeeAssignment(sel, employeeId);
                        Dictionary<int, ProjectEmployeeAssignment> assignmentBags = new Dictionary<int, ProjectEmployeeAssignment>();
                        if (assignment != null)
                            assignmentBags.Add(sel, assignment);
                        if (!AssignmentByEmployeeIds.ContainsKey(employeeId))
                            AssignmentByEmployeeIds[employeeId] = new ProjectAssignmentProperties(baseController, emplDataOject, assignmentBags, false);
                        else if (assignment != null)
                            AssignmentByEmployeeIds[employeeId].Assignments.Add(sel, assignment);
                    }
                }
                // Removes every entry after index 0, keeping the pinned first row created in Init.
                while (baseController.DataSource.Count > 1)
                {
                    baseController.DataSource.RemoveAt(1);
                }

                foreach (var item in AssignmentByEmployeeIds)
                {
                    baseController.DataSource.Add(item.Value);
                }

                UltraGridColumn column = employeeAssignmentGrid.Grid.DisplayLayout.Bands[0].Columns["PB"];
                HasCustomer = false;
                HasProject = false;

                // Selected projects marked IsHidden set HasCustomer, and the others set
                // HasProject. The loop stops as soon as both flags are true.
                foreach (int sel in baseController.SelectedProjectIds)
                {
                    if (baseController.Projects[sel].IsHidden)
                        HasCustomer = true;
                    else
                        HasProject = true;
                    if (HasCustomer && HasProject)
                        break;
                }

                // Both kinds selected gives KB/PB, only hidden projects gives KB, and only visible
                // ones gives PB. With no selection, the previous caption stays.
                if (HasCustomer)
                {
                    if (HasProject)
                    {
                        column.Header.Caption = "KB/PB";
                        column.Header.ToolTipText = "Buchungen auf Kunden/Produkt oder Projekte";
                    }
                    else
                    {
                        column.Header.Caption = "KB";
                        column.Header.ToolTipText = "Buchungen auf Kunden/Produkt";
                    }
                }
                else if (HasProject)
                {
                    column.Header.Caption = "PB";
                    column.Header.ToolTipText = "Buchungen auf das Projekt";
                }
                // Activates the pinned first row. When events are registered, this can raise
                // SelectedAssigmentChanged through the row-activate handler.
                if (employeeAssignmentGrid.Grid.Rows.Count > 0)
                {
                    employeeAssignmentGrid.Grid.ActiveRow = employeeAssignmentGrid.Grid.Rows[0];
                }
                employeeAssignmentGrid.Grid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
                // On the first run there are no stored widths, so the current widths are recorded
                // by column key and saved. On later runs, the stored widths are applied to the
                // columns with matching keys.
                if (ApplicationSettings.Default.ProjectAssignmentGridSizes == null)
                {
                    ApplicationSettings.Default.ProjectAssignmentGridSizes = new Dictionary<string, int>();
                    foreach (var col in employeeAssignmentGrid.Grid.DisplayLayout.Bands[0].Columns)
                    {
                        ApplicationSettings.Default.ProjectAssignmentGridSizes.Add(col.Key, col.Width);
                    }
                    ApplicationSettings.Default.Save();
                }
                else
                {
                    foreach (var item in ApplicationSettings.Default.ProjectAssignmentGridSizes)
                    {
                        employeeAssignmentGrid.Columns[item.Key].Width = item.Value;
                    }
                }

                // Re-sorts because the rows were just replaced.
                UpdateSort();
            }
            catch (Exception exDocumentMail)
            {
                Globals.HandleException(exDocumentMail);
            }
        }

        /// <summary>
        /// Speichert die Einstellungen dieser Steuerelemente.
        /// </summary>
        public void SaveSettings()
        {
            // Writes every column's width through the indexer, adding or overwriting keys.
            // ProjectAssignmentGridSizes must already exist; ShowEmployees creates it on its first
            // run.
            foreach (var col in employeeAssignmentGrid.Grid.DisplayLayout.Bands[0].Columns)
            {
                ApplicationSettings.Default.ProjectAssignmentGridSizes[col.Key] = col.Width;
            }
            ApplicationSettings.Default.Save();
        }

        /// <summary>
        /// Updates the sort.
        /// </summary>
        public void UpdateSort()
        {

            // RefreshSort(true) reapplies band 0's current sort to the rows. The band-count check
            // skips this when no band has been created yet.
            if (employeeAssignmentGrid.Grid.DisplayLayout.Bands.Count > 0)
                employeeAssignmentGrid.Grid.DisplayLayout.Bands[0].SortedColumns.RefreshSort(true);


        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose, then lets
            // the base class release the control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Appearance appearance1 = new Appearance();
            Appearance appearance2 = new Appearance();
            Appearance appearance3 = new Appearance();
            Appearance appearance4 = new Appearance();
            this.employeeAssignmentGrid = new Prime.Client.Controls.GridBase();
            this.SuspendLayout();
            //
            // employeeAssignmentGrid
            //
            appearance1.BackColor = System.Drawing.SystemColors.Highlight;
            appearance1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.employeeAssignmentGrid.Grid.DisplayLayout.Override.CellPadding = 3;
            this.employeeAssignmentGrid.Grid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Solid;
            this.employeeAssignmentGrid.Grid.DisplayLayout.Override.RowAppearance.BorderColor = Color.LightGray;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance3.TextHAlignAsString = "Left";
            appearance4.BorderColor = System.Drawing.Color.LightGray;
            appearance4.TextVAlignAsString = "Middle";
            this.employeeAssignmentGrid.Dock = DockStyle.Fill;
            this.employeeAssignmentGrid.Location = new System.Drawing.Point(0, 0);
            this.employeeAssignmentGrid.Name = "ugEmployeeAssignments";
            this.employeeAssignmentGrid.Size = new System.Drawing.Size(253, 218);
            this.employeeAssignmentGrid.TabIndex = 0;
            this.employeeAssignmentGrid.AllowCustomSort = false;
            this.employeeAssignmentGrid.AllowEdit = true;
            this.employeeAssignmentGrid.FullRowSelect = true;
            this.employeeAssignmentGrid.HandleKeys = true;
            //
            // EmployeeAssignmentsControl
            //
            this.Controls.Add(this.employeeAssignmentGrid);
            this.Name = "EmployeeAssignmentsControl";
            this.Size = new System.Drawing.Size(253, 218);
            this.ResumeLayout(false);

        }

        #endregion
    }

}
