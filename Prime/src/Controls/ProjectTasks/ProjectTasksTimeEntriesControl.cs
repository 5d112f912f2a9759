/*
 * Shows the time bookings of one project in an Infragistics grid, filtered to the current task and
 * all tasks below it, with a text line above that sums up the visible rows. Setting ProjectTask,
 * or the control becoming visible, runs ApplyCurrentProjectTask. On first use that method fetches
 * every booking of the project from the list web service, wraps each in an EntryInfo, binds the
 * list and lays out the columns. Each later call only rebuilds the TaskGuid filter. EnableEdit
 * decides whether the context menu, double-click editing and drag start are available. Edits go to
 * the time record edit service first; after that the local EntryInfo objects and the tasks'
 * booked-time totals are updated and the view is applied again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.SupportDialogs.FilterUIProvider;
using Infragistics.Win.UltraWinGrid;
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Common;
using Prime.Data.Reference;
using Prime.DataObjects;
using Prime.Entities.ProjectControlling;
using Prime.Messaging.Binary;
using Infragistics.Win.UltraWinTabControl;

namespace Prime.Client.Controls.ProjectTasks
{
	/// <summary>
	/// The entry list is fetched only while it is null, and the shown code never clears it, so
	/// later task changes only refilter the rows that were already loaded.
	/// </summary>
	public class ProjectTasksTimeEntriesControl : UserControl
	{
		#region Konstruktor

		public ProjectTasksTimeEntriesControl()
		{
			this.InitializeComponent();

			// ApplyCurrentProjectTask does nothing while the control is hidden, so this handler
			// brings the grid up to date once it is shown again.
			this.VisibleChanged += this.OnProjectTaskTimeEntriesControlVisibleChanged;

			// The Office-style filter menu is trimmed per column in
			// OnFilterUiProviderAfterMenuPopulate before it is shown.
			this.gridFilterUiProvider = new UltraGridFilterUIProvider
			{
				OperandListFilterBehavior = OperandListFilterBehavior.IntersectedColumnValues,
				ViewStyle = FilterUIProviderViewStyle.MicrosoftOffice
			};

			this.gridFilterUiProvider.UseOsThemes = DefaultableBoolean.True;
			this.gridFilterUiProvider.AfterMenuPopulate += this.OnFilterUiProviderAfterMenuPopulate;

			this.ugEntries.DisplayLayout.Override.FilterUIProvider = this.gridFilterUiProvider;
			this.ugEntries.BeforeRowFilterDropDownPopulate += this.OnUltraGridBeforeRowFilterDropDownPopulate;
			this.ugEntries.MouseDown += this.OnGridMouseDown;
			this.ugEntries.MouseMove += this.OnGridMouseMove;
			this.ugEntries.InitializeRow += OnGridInitializeRow;
			this.ugEntries.GiveFeedback += OnGridGiveFeedback;
			this.ugEntries.AfterSelectChange += this.OnGridAfterSelectChange;
			this.ugEntries.DoubleClickRow += this.OnGridDoubleClickRow;
			this.ugEntries.AfterRowFilterChanged += this.OnGridAfterRowFilterChanged;

			// add context menu
			this.menuEdit = new MenuItem("Bearbeiten") { Enabled = false, Visible = false };
			this.menuEdit.Click += this.OnMenuEditClick;

			this.menuSetBillable = new MenuItem("Abrechenbar") { Enabled = false, Visible = false };
			this.menuSetBillable.Click += this.OnMenuSetBillableClick;

			this.menuSetNotBillable = new MenuItem("Nicht abrechenbar") { Enabled = false, Visible = false };
			this.menuSetNotBillable.Click += this.OnMenuSetNotBillableClick;

			this.contextMenu = new ContextMenu();
			this.contextMenu.MenuItems.Add(this.menuEdit);
			this.contextMenu.MenuItems.Add(new MenuItem("-"));
			this.contextMenu.MenuItems.Add(this.menuSetBillable);
			this.contextMenu.MenuItems.Add(this.menuSetNotBillable);

			// UpdateMenu takes the context menu off the grid again while editing is off, so a
			// right-click then shows nothing.
			this.ugEntries.ContextMenu = this.contextMenu;
		}

		#endregion

		#region Members

		#region Context-Menu

		private readonly ContextMenu contextMenu;
		private readonly MenuItem menuEdit;
		private readonly MenuItem menuSetBillable;
		private readonly MenuItem menuSetNotBillable;

		#endregion

		#region Gui Infrastructure

		/// <summary>
		/// Set on a left mouse down over a row while editing is allowed, and cleared by the first
		/// left-button move that starts the drag.
		/// </summary>
		private bool doDragDrop = false;
		/// <summary>
		/// Hidden column holding each row's task Guid; ApplyCurrentProjectTask filters on this key.
		/// </summary>
		private UltraGridColumn columnTaskGuid;
		private readonly UltraGridFilterUIProvider gridFilterUiProvider;

		private IContainer components;
		private TextBox txtSums;
		private UltraGrid ugEntries;

		#endregion

		private ProjectTask projectTask;

		private bool enableEdit = false;
		/// <summary>
		/// Bound straight to the grid, so rows that EditTimeRecord adds here appear without binding
		/// again.
		/// </summary>
		private BindingList<EntryInfo> entryList;
		#endregion

		#region Events

		/// <summary>
		/// For the listed columns the second entry of the value dropdown is removed whenever the
		/// list is not empty. For IsBillable, Ja and Nein entries for true and false are also
		/// added, and the event is marked handled.
		/// </summary>
		private void OnUltraGridBeforeRowFilterDropDownPopulate(object sender, BeforeRowFilterDropDownPopulateEventArgs e)
		{
			switch (e.Column.Key)
			{
				case "User":
				case "Date":
				case "BookedTime":
				case "Days":
					if (e.ValueList.ValueListItems.Count > 0)
						e.ValueList.ValueListItems.RemoveAt(1);
					break;

				case "IsBillable":
					if (e.ValueList.ValueListItems.Count > 0)
                        e.ValueList.ValueListItems.RemoveAt(1);
					e.ValueList.ValueListItems.Add(true, "Ja");
					e.ValueList.ValueListItems.Add(false, "Nein");
					e.Handled = true;
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Menus without a column filter or column are left unchanged.
		/// </summary>
		private void OnFilterUiProviderAfterMenuPopulate(object sender, AfterMenuPopulateEventArgs e)
		{
			if (e.ColumnFilter == null || e.ColumnFilter.Column == null)
				return;

			var col = e.ColumnFilter.Column;
			switch (col.Key)
			{
				case "Status":
				case "AccountingProcessId":
					// remove "BLANKS" and "NONBLANKS"
					e.MenuItems.RemoveAt(1);
					break;

				case "Date":
				case "BookingDate":
					// remove unnecessary date filters
					var fmt = e.MenuItems[1] as FilterMenuTool;
					if (fmt != null)
						RemoveFilterTools(fmt, "Tomorrow", "NextWeek", "NextMonth", "NextQuarter", "NextYear");
					break;

				default:
					break;
			}
		}

		private static void RemoveFilterTools(FilterMenuTool fmt, params string[] toolIds)
		{
			foreach (var toolId in toolIds)
				RemoveFilterTool(fmt, toolId);
		}

		/// <summary>
		/// Ids that are not found are skipped. If the removed tool started a group, the flag moves
		/// to the next tool so the group's separator stays. For example, removing "Tomorrow" when
		/// it heads a group makes the tool after it the new group head; the last tool in the list
		/// passes the flag nowhere.
		/// </summary>
		private static void RemoveFilterTool(FilterMenuTool fmt, string toolId)
		{
			var filterTool = fmt.Tools.FirstOrDefault(i => i.Id == toolId);
			if (filterTool == null)
				return;

			if (filterTool.IsFirstInGroup)
			{
				var idx = fmt.Tools.IndexOf(filterTool);
				if (idx < fmt.Tools.Count - 1)
					fmt.Tools[idx + 1].IsFirstInGroup = true;
			}

			fmt.Tools.Remove(filterTool);
		}


		#region Grid-Events

		/// <summary>
		/// Column keys are the EntryInfo property names. ApplyCurrentProjectTask calls this once,
		/// right after the first binding, because the band's columns exist only after data is
		/// bound.
		/// </summary>
		public void InitGrid()
		{
			var ps = CacheManager.Instance.PrimeSettings;

			// SEtting CellClick to single-click edit.
			this.ugEntries.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;

			// Setzen der Appearance der Active-Row, damit immer die Selected Row angezeigt wird.
			this.ugEntries.DisplayLayout.Override.ActiveRowAppearance.Reset();

			// Festlegen der Gruppierungszeile (wenn einmal gruppiert wird)
			this.ugEntries.DisplayLayout.Override.GroupByRowDescriptionMask = "[caption] : [value] ([count] [count,Einträge,Eintrag,Einträge])";
			this.ugEntries.DisplayLayout.Override.GroupBySummaryDisplayStyle = GroupBySummaryDisplayStyle.Text;

			this.ugEntries.DisplayLayout.Override.GroupByRowSpacingBefore = 0;
			this.ugEntries.DisplayLayout.Override.GroupByRowPadding = 0;
			this.ugEntries.DisplayLayout.Override.GroupByRowSpacingAfter = 0;

			// Festlegen der Fisualisierung der Summary (Texthintergrund)
			this.ugEntries.DisplayLayout.Override.SummaryDisplayArea = SummaryDisplayAreas.GroupByRowsFooter;
			this.ugEntries.DisplayLayout.Override.SummaryFooterCaptionVisible = DefaultableBoolean.False;
			this.ugEntries.DisplayLayout.Override.SummaryValueAppearance.FontData.Bold = DefaultableBoolean.True;
			this.ugEntries.DisplayLayout.Override.SummaryValueAppearance.BackColor = System.Drawing.SystemColors.Window;
			this.ugEntries.DisplayLayout.Override.SummaryValueAppearance.TextHAlign = HAlign.Right;

			this.ugEntries.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;

			#region Spalten

			UltraGridColumn column;

			column = this.ugEntries.DisplayLayout.Bands[0].Columns["User"];
			column.Header.VisiblePosition = 0;
			column.Header.Caption = "Mitarbeiter";
			column.PerformAutoResize();

			column = this.ugEntries.DisplayLayout.Bands[0].Columns["Date"];
			column.Header.VisiblePosition = 1;
			column.Header.Caption = "Datum";
			column.CellAppearance.TextHAlign = HAlign.Right;
			column.PerformAutoResize();

			column = this.ugEntries.DisplayLayout.Bands[0].Columns["Task"];
			column.Header.VisiblePosition = 2;
			column.Header.Caption = "Vorgang";
			column.PerformAutoResize();
			column.AllowRowFiltering = DefaultableBoolean.False;

			// Nicht sichtbar
			this.ugEntries.DisplayLayout.Bands[0].Columns["ActivityType"].Header.VisiblePosition = 4;
			this.ugEntries.DisplayLayout.Bands[0].Columns["ActivityType"].Header.Caption = "Leistungsart";
			this.ugEntries.DisplayLayout.Bands[0].Columns["ActivityType"].PerformAutoResize();
			this.ugEntries.DisplayLayout.Bands[0].Columns["SuppressEvents"].Hidden = true;
			this.ugEntries.DisplayLayout.Bands[0].Columns["Changed"].Hidden = true;
			this.ugEntries.DisplayLayout.Bands[0].Columns["Id"].Hidden = true;
			this.ugEntries.DisplayLayout.Bands[0].Columns["Minutes"].Hidden = true;

			// Zeitspalten
			column = this.ugEntries.DisplayLayout.Bands[0].Columns["Hours"];
			column.Header.VisiblePosition = 5;
			column.Header.Caption = "Std.";
			column.CellAppearance.TextHAlign = HAlign.Right;
			column.Format = "#,##0.00";
			column.Hidden = true;
			column.PerformAutoResize();
			// The Hours column is hidden but still summed, so group footers show hours as well as
			// the Days sum.
			var sumHrs = this.ugEntries.Rows.Band.Summaries.Add("HoursSum", SummaryType.Sum, column);
			sumHrs.SummaryPosition = SummaryPosition.Right;
			sumHrs.DisplayFormat = "{0:0.00}";

			column = this.ugEntries.DisplayLayout.Bands[0].Columns["BookedTime"];
			column.Header.VisiblePosition = 5;
			column.Header.Caption = "Zeit";
			column.CellAppearance.TextHAlign = HAlign.Right;
			column.PerformAutoResize();

			column = this.ugEntries.DisplayLayout.Bands[0].Columns["Days"];
			column.Header.VisiblePosition = 6;
			column.Header.Caption = "PT.";
			column.CellAppearance.TextHAlign = HAlign.Right;
			column.Format = "#,##0.00";
			column.PerformAutoResize();
			var sumDays = this.ugEntries.Rows.Band.Summaries.Add("DaysSum", SummaryType.Sum, column);
			sumDays.SummaryPosition = SummaryPosition.Right;
			sumDays.DisplayFormat = "{0:0.00}";

			// Abrechenbar	
			column = this.ugEntries.DisplayLayout.Bands[0].Columns["IsBillable"];
			column.Header.VisiblePosition = 7;
			column.Header.Caption = "MA-Abr.";
			column.Header.ToolTipText = "Abrechenbar (Angabe des Mitarbeiters)";
			// The billable column is shown, and offered in the column chooser, only when the
			// EntryService setting is on.
			column.Hidden = !ps.EntryService;
			column.ExcludeFromColumnChooser = ps.EntryService ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;

			// Beschreibung
			this.ugEntries.DisplayLayout.Bands[0].Columns["Description"].Header.VisiblePosition = 8;
			this.ugEntries.DisplayLayout.Bands[0].Columns["Description"].Header.Caption = "Beschreibung";
			this.ugEntries.DisplayLayout.Bands[0].Columns["Description"].PerformAutoResize();


			// Spalte für den MA-Tariff
			column = this.ugEntries.DisplayLayout.Bands[0].Columns["PayScaleId"];
			
			// The value list maps PayScaleId numbers to the cached pay scale names. Ids are cast
			// to int? to match the nullable property type, so cells show names instead of numbers.
			this.ugEntries.DisplayLayout.ValueLists.Add("PayScaleId");
			var plist = CacheManager.Instance.PayScaleCache.GetAll();
			foreach (var p in plist)
				this.ugEntries.DisplayLayout.ValueLists["PayScaleId"].ValueListItems.Add((int?)p.Id, p.Bezeichnung);

			// ActivateOnly lets the cell be activated but not edited, so the pay scale is shown
			// and not changed in place.
			column.AutoEditMode = DefaultableBoolean.False;
			column.CellActivation = Activation.ActivateOnly;
			column.CellClickAction = CellClickAction.EditAndSelectText;
			column.ValueList = this.ugEntries.DisplayLayout.ValueLists["PayScaleId"];
			
			column.Header.VisiblePosition = 9;
			column.Header.Caption = ps.AlternatePayScaleDescription;
			column.Hidden = !ps.EntryTariff;
			column.ExcludeFromColumnChooser = ps.EntryTariff ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;
			column.PerformAutoResize();

			this.columnTaskGuid = this.ugEntries.DisplayLayout.Bands[0].Columns["TaskGuid"];
			this.columnTaskGuid.Hidden = true;

			#endregion
		}

		/// <summary>
		/// Hidden columns are skipped so they keep their width.
		/// </summary>
		public void PerformColumnAutoResize()
		{
			for (var i = 0; i < this.ugEntries.DisplayLayout.Bands[0].Columns.Count; i++)
			{
				var column = this.ugEntries.DisplayLayout.Bands[0].Columns[i];
				if (!column.Hidden)
					column.PerformAutoResize();
			}
		}

		#endregion

		#region Attribute

		/// <summary>
		/// When newTask is null this is a plain edit; otherwise the single selected booking is
		/// moved to newTask through the same dialog. It only works with editing enabled and exactly
		/// one selected data row, and it stops if the dialog reports it was not completed.
		/// </summary>
		private void EditTimeRecord(ProjectTask newTask)
		{
			try
			{
				if (!this.enableEdit)
					return;

				var selectedRecords = this.GetSelectedRecords();
				if (selectedRecords.Count != 1) return;

				var timeEntryInfo = selectedRecords[0];
				var taskGuid = timeEntryInfo.TaskGuid;

				// result: Tuple <Abgeschlossen, neu angelegt, Entry-Info>
				var result = App.MyMainWindow.ShowFormProjectTaskEditTimeRecords(timeEntryInfo, newTask, CacheManager.Instance.PrimeSettings);
				if (result.Item1 == false) return;

				// wenn neu angelegte Buchungen im Result => nehme diese in die Liste auf
				if (result.Item2)
				{
					// A booking split off in the dialog is inserted right after its source row. If
					// the source is not found in the list, it is appended.
					var idx = this.entryList.IndexOf(timeEntryInfo);
					if (idx < 0)
						this.entryList.Add(result.Item3);
					else
						this.entryList.Insert(idx + 1, result.Item3);
				}

				// wenn ein neuer Task gesetzt ist, dann erst einmal die Zeit ummerbuchen
				if (newTask != null)
				{
					// After a split only the new record moves; the old record stays on its task.
					var movedMinutes = result.Item2 ? result.Item3.Minutes : timeEntryInfo.Minutes;
					// neuen Task aktualisieren
					newTask.UpdateBookedTime(newTask.BookedTime + movedMinutes, newTask.BookedCount + 1);

					// alten Task aktualisieren
					var oldTask = this.projectTask.Controller.GetTaskByGuid(taskGuid);
					if (oldTask != null)
						oldTask.UpdateBookedTime(oldTask.BookedTime - movedMinutes, oldTask.BookedCount - (result.Item2 ? 0 : 1));

					// RecalcAll runs after both totals change, so derived values in the task tree
					// see a consistent state.
					newTask.Controller.RecalcAll();
				}

				// Reapplies the task filter, so a booking moved outside the current task's subtree
				// drops out of view.
				this.ApplyCurrentProjectTask();
				this.ugEntries.Invalidate();
				this.ugEntries.Refresh();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}


		/// <summary>
		/// Edit is enabled only for exactly one selected row. Each billable action is enabled only
		/// if at least one selected row would change, so a mixed selection enables both.
		/// </summary>
		private void UpdateMenu()
		{
			try
			{
				if (!this.enableEdit)
				{
					this.menuEdit.Enabled = false;
					this.menuEdit.Visible = false;
					this.menuSetBillable.Enabled = false;
					this.menuSetBillable.Visible = false;
					this.menuSetNotBillable.Enabled = false;
					this.menuSetNotBillable.Visible = false;
					this.ugEntries.ContextMenu = null;
					return;
				}

				this.ugEntries.ContextMenu = this.contextMenu;
				this.menuEdit.Visible = true;
				this.menuSetBillable.Visible = true;
				this.menuSetNotBillable.Visible = true;

				var selectedRecords = this.GetSelectedRecords();
				this.menuEdit.Enabled = selectedRecords.Count == 1;

				var hasNotBillable = false;
				var hasBillable = false;
				foreach (var r in selectedRecords)
				{
					if (r.IsBillable)
						hasBillable = true;
					else
						hasNotBillable = true;
				}

				this.menuSetBillable.Enabled = hasNotBillable;
				this.menuSetNotBillable.Enabled = hasBillable;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int CurrentPreferredWidth
		{
			// The sum of visible column widths plus the row scrollbar width, if one is shown. For
			// example, columns of 80, 90 and 120 with a 17-wide scrollbar give 307.
			get
			{
				var preferredWidth = 0;
				foreach (var column in this.ugEntries.Rows.Band.Columns)
				{
					if (!column.Hidden)
						preferredWidth += column.Width;
				}
				var prs = ((RowScrollbarUIElement)this.ugEntries.DisplayLayout.UIElement.GetDescendant(typeof(RowScrollbarUIElement)));
				return preferredWidth + (prs != null ? prs.ClipRect.Width : 0);
			}
		}

		/// <summary>
		/// Getter/Setter für den aktuellen Vorgang 
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ProjectTask ProjectTask
		{
			get { return this.projectTask; }
			set
			{
				// Reference check, so assigning the same task object again does not refilter or
				// refresh the menu.
				if (ReferenceEquals(this.projectTask, value) == false)
				{
					this.projectTask = value;
					this.ApplyCurrentProjectTask();
				}
			}
		}

		public bool EnableEdit
		{
			get { return this.enableEdit; }
			set
			{
				// The menu is refreshed even when the value does not change.
				this.enableEdit = value;
				this.UpdateMenu();
			}
		}
		#endregion

		#region public Methoden

		/// <summary>
		/// A null owner falls back to this control for the message box. No selection does nothing,
		/// and a single selection goes through EditTimeRecord so the user sees the edit dialog.
		/// Several rows need a confirmation whose default button is Cancel.
		/// </summary>
		public void MoveTimeEntries(IWin32Window owner, ProjectTask newProjectTask)
		{
			try
			{
				// show messagebox
				if (owner == null)
					owner = this;

				var selectedRecords = this.GetSelectedRecords();
				if (selectedRecords.Count == 0)
					return;

				if (selectedRecords.Count == 1)
				{
					this.EditTimeRecord(newProjectTask);
					return;
				}

				var result = MessageBox.Show(owner,
					$"Möchten Sie die gewählten Buchungen auf den Vorgang {newProjectTask.Name} (Psp: {newProjectTask.PspCode}) verschieben",
					"Buchungen verschieben ?",
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2);
				if (result != DialogResult.OK)
					return;

				// generate list of selected ids
				var idList = new List<int>(selectedRecords.Count);
				// Bookings already on the target task are left out of the service call and of the
				// local update.
				foreach (var info in selectedRecords)
				{
					// if the task is the same, we need not process it
					if (info.TaskGuid != newProjectTask.Guid)
						idList.Add(info.Id);
				}

				// webService
				if (WebServiceCache.TimeRecordEditService.ChangeProjectTask((BinarySerializableListBase<int>)idList, newProjectTask.Guid) == false)
					return;


				// alle Buchungen auf neue Task setzen
				for (var i = 0; i < selectedRecords.Count; i++)
				{
					var info = selectedRecords[i];

					// if the task is the same, we need not process it
					if (info.TaskGuid != newProjectTask.Guid)
					{
						// die Zeit der Buchung auf von der alten Task subtrahieren und der neuen Task hinzufügen
						var timeEntryInfo = info.Minutes;
						// Example: a target with 300 minutes and 5 bookings, plus a 45-minute
						// booking, becomes 345/6; a source with 200/4 becomes 155/3.
						newProjectTask.UpdateBookedTime(newProjectTask.BookedTime + timeEntryInfo, newProjectTask.BookedCount + 1);

						// Zeit der alten Task aus der angegebenen Zeit wieder abziehen.
						var oldTask = this.projectTask.Controller.GetTaskByGuid(info.TaskGuid);
						if (oldTask != null)
							oldTask.UpdateBookedTime(oldTask.BookedTime - timeEntryInfo, oldTask.BookedCount - 1);

						// Grid aktualisieren
						info.TaskGuid = newProjectTask.Guid;
						info.Task = newProjectTask.Name;
					}

					newProjectTask.Controller.RecalcAll();
				}

				// Controls neu laden
				this.ApplyCurrentProjectTask();
				this.ugEntries.Invalidate();
				this.ugEntries.Refresh();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		/// <summary>
		/// Rufi die ausgewählten Zeilen im Grid ab.
		/// </summary>
		/// <returns></returns>
		private List<EntryInfo> GetSelectedRecords()
		{
			// Group-by rows and rows whose list object is not an EntryInfo are skipped, so the
			// result holds only real bookings.
			var list = new List<EntryInfo>(this.ugEntries.Selected.Rows.Count);
			for (var row = 0; row < this.ugEntries.Selected.Rows.Count; row++)
			{
				if (this.ugEntries.Selected.Rows[row].IsDataRow)
				{
					var info = this.ugEntries.Selected.Rows[row].ListObject as EntryInfo;
					if (info != null)
						list.Add(info);
				}
			}

			return list;
		}

		/// <summary>
		/// Bevor man den Vorgang kopiert, muss noch überprüft werden ob das Grid gefiltert ist, und damit die ausgeblendeten
		/// Zeilen selektiert sind, das ist aber nicht erwünscht, da die Anzahl der so selektierten Zeilen vom angezeigten Status
		/// abweicht.
		/// </summary>
		private void UnselectFilteredOutRows()
		{
			// The selection is copied to an array first, because clearing Selected on a row
			// changes the collection being enumerated.
			var rows = new UltraGridRow[this.ugEntries.Selected.Rows.Count];
			this.ugEntries.Selected.Rows.CopyTo(rows, 0);

			foreach (var row in rows)
			{
				if (row.IsFilteredOut)
					row.Selected = false;
			}
        }

        /// <summary>
        /// The order matters. A hidden control does nothing, and a null task binds an empty list
        /// and leaves entryList as it is. The first real call loads, binds and lays out the grid;
        /// every call then rebuilds the TaskGuid filter, drops selected rows that are now hidden,
        /// and updates the summary and menu. BeginUpdate and EndUpdate, the latter in finally, keep
        /// the grid from repainting in between.
        /// </summary>
        private void ApplyCurrentProjectTask()
		{
			if (!this.Visible) return;

			if (this.projectTask == null)
			{
				this.txtSums.Text = "Keine Einträge";
				this.ugEntries.SetDataBinding(new List<EntryInfo>(), string.Empty);
				return;
			}

			this.ugEntries.BeginUpdate();
			try
			{
				if (this.entryList == null)
				{
					this.LoadTimeEntries();
					this.ugEntries.SetDataBinding(this.entryList, string.Empty);
					this.InitGrid();
				}

				var filter = this.GetTaskFilter();
				// Old conditions are cleared first, because a null filter (root task) must show
				// every booking of the project.
				this.ugEntries.DisplayLayout.Bands[0].ColumnFilters["TaskGuid"].ClearFilterConditions();
				if (filter != null)
				{
					// Or joins one Equals condition per Guid, so a row passes if its task is any
					// task in the subtree.
					this.ugEntries.DisplayLayout.Bands[0].ColumnFilters["TaskGuid"].LogicalOperator = FilterLogicalOperator.Or;
					foreach (var guid in filter)
						this.ugEntries.DisplayLayout.Bands[0].ColumnFilters["TaskGuid"].FilterConditions.Add(FilterComparisionOperator.Equals, guid);
				}

				this.UnselectFilteredOutRows();
				this.UpdateSummaryText();
				this.UpdateMenu();
			}
			finally
			{
				this.ugEntries.EndUpdate();
			}
		}

		/// <summary>
		/// Counts and sums only rows that pass all active filters, leaving out group-by rows, and
		/// takes the earliest and latest date among them. The accumulator adds Hours values.
		/// Example: 1.5, 2 and 0.5 hours give "Std.: 4.00", and with 8 hours per day "PT: 0.50".
		/// </summary>
		private void UpdateSummaryText()
		{
			var minutes = 0M;
			var count = 0;
			var minDate = DateTime.MaxValue;
			var maxDate = DateTime.MinValue;
			foreach (var row in this.ugEntries.Rows.GetFilteredInNonGroupByRows())
			{
				var info = row.ListObject as EntryInfo;
				if (info != null)
				{
					if (minDate > info.Date) minDate = info.Date;
					if (maxDate < info.Date) maxDate = info.Date;
					minutes += info.Hours;
					count++;
				}
			}

			if (count > 0)
				this.txtSums.Text = $"{count} Buchungen, vom {minDate.ToShortDateString()} - {maxDate.ToShortDateString()}, Std.: {minutes.ToString("#,##0.00")}, PT: {(minutes / CacheManager.Instance.PrimeSettings.HoursPerDay).ToString("#,##0.00")}";
			else
				this.txtSums.Text = "Keine Einträge";
		}
		#endregion

		#region private Methoden

		/// <summary>
		/// Ladet die Liste der Buchungen zum Projekt
		/// </summary>
		private void LoadTimeEntries()
		{
			// Fetches every booking of the task's project, not only the task's own; the narrowing
			// to one task is done by the grid filter.
			var entries = WebServiceCache.ListService.GetTimeEntryListByProjectId(this.projectTask.ProjectId);
			this.entryList = new BindingList<EntryInfo>();

			for (var i = 0; i < entries.Count; i++)
			{
				var entry = new EntryInfo(entries[i]);
				this.entryList.Add(entry);
			}
		}

		/// <summary>
		/// Lädt die Liste aller Guids der Vorgänge zum jeweiligen Vorgang unterhalb eines gewissen Baums.
		/// </summary>
		/// <returns></returns>
		private IEnumerable<Guid> GetTaskFilter()
		{
			// A null or root task returns null, meaning no filter. Otherwise the list holds the
			// task followed by all its descendants, depth first; for A with child B, and C under
			// B, it is [A, B, C].
			if (this.projectTask == null || this.projectTask.IsRoot)
				return null;

			var taskList = new List<Guid>();
			taskList.Add(this.projectTask.Guid);
			this.AddChildTasksToFilter(this.projectTask, taskList);
			return taskList;
		}

		/// <summary>
		/// Ladet rekursiv alle Kinder zum jeweiligen projectTask
		/// </summary>
		/// <param name="task"></param>
		/// <param name="taskList"></param>
		private void AddChildTasksToFilter(ProjectTask task, List<Guid> taskList)
		{
			// Recursion adds each child and then that child's whole subtree before moving on to
			// the next sibling.
			for (var i = 0; i < task.ChildNodes.Count; i++)
			{
				var childTask = task.ChildNodes[i];
				taskList.Add(childTask.Guid);
				this.AddChildTasksToFilter(childTask, taskList);
			}
		}
		#endregion

		#region Events

		private void OnProjectTaskTimeEntriesControlVisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
				this.ApplyCurrentProjectTask();
		}

		private static void OnGridGiveFeedback(object sender, GiveFeedbackEventArgs e)
		{

		}

		/// <summary>
		/// Only rows whose data was reinitialized, for example after a moved booking's Task
		/// changed, are sorted again. Filtered-out rows and group rows keep their position.
		/// </summary>
		private static void OnGridInitializeRow(object sender, InitializeRowEventArgs e)
		{
			if (!e.ReInitialize)
			{
				return;
			}

			// Re-sort the row if it matches the filter.
			if (e.Row.IsDataRow && !e.Row.IsFilteredOut)
			{
				e.Row.RefreshSortPosition();
			}
		}

		private void OnGridMouseMove(object sender, MouseEventArgs e)
		{
			if (!this.doDragDrop)
				return;

			// if mouse is moving check to see if the left button is down and if so begin
			// a drag operation
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				// The control itself is passed as the drag data. DoDragDrop returns only when the
				// drag ends, and the flag is cleared afterwards so one mouse down starts at most
				// one drag.
				this.ugEntries.DoDragDrop(this, DragDropEffects.All);
				this.doDragDrop = false;
			}
		}

		/// <summary>
		/// Arms dragging only with editing enabled, the left button down, at least one selected
		/// row, and the pointer over a row element. Any other mouse down disarms it.
		/// </summary>
		private void OnGridMouseDown(object sender, MouseEventArgs e)
		{
			this.doDragDrop = false;

			if (!this.EnableEdit)
				return;

			if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
				return;

			// Check whether we are over the grid viewing area
			var uiElement = this.ugEntries.DisplayLayout.UIElement.ElementFromPoint(e.Location);

			// wenn kein Element selektiert ist, braucht man nicht weiter bearbeiten.
			if (this.ugEntries.Selected.Rows.Count == 0)
				return;

			// mouse down
			var row = uiElement.GetAncestor(typeof(RowUIElement)) as RowUIElement;
			if (row == null)
				return;

			this.doDragDrop = true;
		}

		private void OnGridAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			this.UpdateMenu();
		}

		private void OnGridDoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			this.EditTimeRecord(null);
		}

		/// <summary>
		/// Keeps the summary text in step with filters the user sets in the column menus.
		/// </summary>
		private void OnGridAfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
		{
			this.UpdateSummaryText();
		}

		#endregion

		#region Event-Handlers für Kontextmenü

		private void OnMenuEditClick(object sender, EventArgs e)
		{
			this.EditTimeRecord(null);
		}

		private void OnMenuSetBillableClick(object sender, EventArgs e)
		{
			this.UpdateBillableOnSelectedRows(true);
		}

		private void OnMenuSetNotBillableClick(object sender, EventArgs e)
		{
			this.UpdateBillableOnSelectedRows(false);
		}

		/// <summary>
		/// Only bookings whose flag differs are sent to the service. After the call returns, every
		/// selected row gets the new flag locally, so the grid and the menu state match.
		/// </summary>
		private void UpdateBillableOnSelectedRows(bool isBillable)
		{
			try
			{
				var selectedRecords = this.GetSelectedRecords();
				if (selectedRecords.Count == 0) return;

				this.Cursor = Cursors.WaitCursor;

				var idList = new List<int>(selectedRecords.Count);
				for (var i = 0; i < selectedRecords.Count; i++)
				{
					// Wenn es bereits den gewünschten Wert aufweißt, nehmen wir die Buchung nicht in die Liste (Serveraufwand)
					if (selectedRecords[i].IsBillable != isBillable)
						idList.Add(selectedRecords[i].Id);
				}

				// nothing to do
				if (idList.Count == 0)
					return;

				// webservice-call
				WebServiceCache.TimeRecordEditService.ChangeTimeRecordDetails((BinarySerializableListBase<int>)idList, null, isBillable);

				for (var i = 0; i < selectedRecords.Count; i++)
					selectedRecords[i].IsBillable = isBillable;

				this.ugEntries.Invalidate();
				this.ugEntries.Refresh();
				this.UpdateMenu();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}

			// The cursor is restored here once the update completes or an exception has been
			// handled.
			this.Cursor = Cursors.Default;
		}

		#endregion

		#endregion

		#region Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the read-only summary box is docked at the top and the grid fills the
		/// rest. The OutlookGroupBy style gives the grid its group-by box, and clicking headers
		/// sorts by several columns.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			this.txtSums = new System.Windows.Forms.TextBox();
			this.ugEntries = new Infragistics.Win.UltraWinGrid.UltraGrid();
			((System.ComponentModel.ISupportInitialize)(this.ugEntries)).BeginInit();
			this.SuspendLayout();
			// 
			// txtSums
			// 
			this.txtSums.BackColor = System.Drawing.SystemColors.Control;
			this.txtSums.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtSums.Location = new System.Drawing.Point(0, 2);
			this.txtSums.Multiline = true;
			this.txtSums.Name = "txtSums";
			this.txtSums.ReadOnly = true;
			this.txtSums.Size = new System.Drawing.Size(343, 26);
			this.txtSums.TabIndex = 0;
			// 
			// ugEntries
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugEntries.DisplayLayout.Appearance = appearance1;
			this.ugEntries.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugEntries.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ugEntries.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugEntries.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ugEntries.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugEntries.DisplayLayout.GroupByBox.Prompt = "Zum Gruppieren Spaltenköpfe hier reinziehen.";
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugEntries.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ugEntries.DisplayLayout.MaxColScrollRegions = 1;
			this.ugEntries.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugEntries.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugEntries.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ugEntries.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugEntries.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.ugEntries.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugEntries.DisplayLayout.Override.CellAppearance = appearance8;
			this.ugEntries.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugEntries.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.ugEntries.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.ugEntries.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ugEntries.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugEntries.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.ugEntries.DisplayLayout.Override.RowAppearance = appearance11;
			this.ugEntries.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugEntries.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.ugEntries.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugEntries.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugEntries.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugEntries.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugEntries.Location = new System.Drawing.Point(0, 28);
			this.ugEntries.Name = "ugEntries";
			this.ugEntries.Size = new System.Drawing.Size(343, 261);
			this.ugEntries.TabIndex = 1;
			// 
			// ProjectTasksTimeEntriesControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ugEntries);
			this.Controls.Add(this.txtSums);
			this.Name = "ProjectTasksTimeEntriesControl";
			this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.Size = new System.Drawing.Size(343, 289);
			((System.ComponentModel.ISupportInitialize)(this.ugEntries)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region SubClasses

		/// <summary>
		/// One grid row per booking; each public property becomes a grid column under the same key.
		/// TaskGuid and Task are the only properties set through the base class's SetValue.
		/// </summary>
		public class EntryInfo : NotifyPropertyChangedBase
		{
			public EntryInfo()
			{
			}

			/// <summary>
			/// Employee, task and activity type are looked up in the client caches; any that cannot
			/// be found become "K.A.", and a missing task gets Guid.Empty. PayScaleId is taken from
			/// FreeField1.
			/// </summary>
			public EntryInfo(TimeRecordReferenceData data)
			{
				
				this.Id = data.Id;
				var emp = CacheManager.Instance.EmployeeCache.Get(data.MitarbeiterId);
				var pt = CacheManager.Instance.GetProjectTaskById(data.VorgangId);
				var atype = data.ActivityTypeGuid.HasValue ? CacheManager.Instance.ActivityTypeCache.Get(data.ActivityTypeGuid.Value) : null;

				this.User = emp != null ? emp.ToString() : "K.A.";
				this.Date = data.Datum;
				this.TaskGuid = pt != null ? pt.Guid : Guid.Empty;
				this.Task = pt != null ? pt.Name : "K.A.";
				this.ActivityType = atype != null ? atype.Name.ToString() : "K.A.";
				this.Minutes = data.ZeitDauer;
				this.IsBillable = data.IsService;
				this.Description = data.Bezeichnung;
				this.PayScaleId = data.FreeField1;
			}

			public int? PayScaleId { get; set; }

			public int Id { get; private set; }
			public string User { get; private set; }
			public DateTime Date { get; private set; }

			private Guid taskGuid;
			public Guid TaskGuid
			{
				get { return this.taskGuid; }
				set { this.SetValue(ref this.taskGuid, value, nameof(this.TaskGuid)); }
			}

			private string taskName;
			public string Task
			{
				get { return this.taskName; }
				set { this.SetValue(ref this.taskName, value, nameof(this.Task)); }
			}

			public string ActivityType { get; private set; }

			private TimeSpan bookedtime;

			/// <summary>
			/// Minutes are stored as a TimeSpan. Reading casts TotalMinutes to short, dropping any
			/// fraction; for example, 90 gives 1.5 hours.
			/// </summary>
			public short Minutes
			{
				get
				{
					return (short)this.bookedtime.TotalMinutes;
				}
				set
				{
					this.bookedtime = TimeSpan.FromMinutes(value);
				}
			}

			public decimal Hours
			{
				get { return (decimal)this.bookedtime.TotalHours; }
			}

			public decimal Days
			{
				// Example: 6 hours with 8 hours per day gives 0.75 person days.
				get { return this.Hours / CacheManager.Instance.PrimeSettings.HoursPerDay; }
			}

			public string BookedTime
			{
				// Whole hours and two-digit minutes: 125 minutes shows as "2:05" and 1500 minutes
				// as "25:00". Hours are not wrapped at 24.
				get { return $"{(int)this.bookedtime.TotalHours:N0}:{this.bookedtime.Minutes:D2}"; }
			}

			public bool IsBillable { get; set; }
			public string Description { get; set; }

			/// <summary>
			/// Copies every value under a new id. The task name is written to its field directly,
			/// while TaskGuid goes through its setter.
			/// </summary>
			public EntryInfo Clone(int newId)
			{
				return new EntryInfo()
				{
					Id = newId,
					User = this.User,
					Date = this.Date,
					TaskGuid = this.TaskGuid,
					taskName = this.taskName,
					ActivityType = this.ActivityType,
					Minutes = this.Minutes,
					IsBillable = this.IsBillable,
					Description = this.Description,
					PayScaleId = this.PayScaleId
				};
			}
		}

		#endregion
	}
}
