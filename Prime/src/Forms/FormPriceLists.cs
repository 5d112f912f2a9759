/*
 * Edits one customer's price list in a two-band grid. Band 0 holds the price list items, and band
 * 1 holds the activity types assigned to each item as child rows, next to a list of activity types
 * that can be dragged or moved in. A BackgroundWorker builds the PriceListController, and every
 * later edit goes through that controller, after which UpdateGrids rebuilds the grid's data source
 * from its price list. Rows are linked back to the model by their hidden "position" cell and by a
 * Tag holding the item or activity type Guid. UI batches are wrapped in Suspend/Resume, and the
 * drag fields steer how drops and removals behave.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Client.Properties;
using Prime.Client.Resources.ResourceHelper;
using Prime.Client.WebService;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging;

namespace Prime.Client.Forms
{
	/// <summary>
	/// Displays and edits a customer's price list.
	/// </summary>
	/// 
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public partial class FormPriceLists : BaseDialog
	{
		#region Attributes

		/// <summary>
		/// Customer whose price list is loaded or created; passed to the controller factory in
		/// BackgroundWorkerDoWork.
		/// </summary>
		private readonly int customerId;
		/// <summary>
		/// Set only by the constructor for an existing list; used by GetByPriceListGuid when
		/// NewList is false.
		/// </summary>
		private readonly Guid priceListGuid;

		/// <summary>
		/// Set by a left mouse press in the activity list and consumed when the pointer leaves the
		/// list, which starts the drag out of it.
		/// </summary>
		private bool activityListIsPressed;

		/// <summary>
		/// Loads the controller off the UI thread; it is created in CommonConstruktor and started
		/// from the Load handler.
		/// </summary>
		private BackgroundWorker backgroundWorker;
		private bool isValid = true;
		/// <summary>
		/// Null until the background load completes, and most members dereference it. Code that
		/// touches the model therefore has to run after BackgroundWorkerRunWorkerCompleted; a
		/// failed load closes the form.
		/// </summary>
		private PriceListController priceListController;

		/// <summary>
		/// Box of SystemInformation.DragSize centred on the mouse-down point. A left-button move
		/// outside it starts a drag from the grid. Rectangle.Empty means no drag is pending.
		/// </summary>
		private Rectangle dragBoxFromMouseDown;
		/// <summary>
		/// True while the current drag started in the price list grid. DragOver then shows no
		/// effect except over a cell, AddActivity gets askForCreation false, and RemoveActivity
		/// skips the check against already saved assignments.
		/// </summary>
		private bool draggedFromPriceList;
		/// <summary>
		/// Set by AddActivity around its RemoveActivity call, so that the removal neither reselects
		/// rows from the grid nor checks saved assignments with the server.
		/// </summary>
		private bool isMoving;
		/// <summary>
		/// While true, PriceListGridDragEnter accepts no drop; it is reset to false in
		/// CommonConstruktor and when a drag leaves the activity list.
		/// </summary>
		private bool startedDrag;

		/// <summary>
		/// The "Preisliste Bearbeiten" state button. SelectRow sets its Checked to the requested
		/// editMode, so it mirrors whether the grid is in cell-edit rather than full-row mode.
		/// </summary>
		private StateButtonTool toolEditEnabled;

		#endregion

		#region Constructor

		/// <summary>
		/// Opens an existing price list. Loading itself happens later on Load; unlike the other
		/// constructor, exceptions from CommonConstruktor propagate to the caller here.
		/// </summary>
		public FormPriceLists(int customerId, Guid priceListGuid)
		{
			this.NewList = false;
			this.customerId = customerId;
			this.priceListGuid = priceListGuid;
			this.CommonConstruktor();
		}

		/// <summary>
		/// Creates a new instance of the <see cref="FormPriceLists"/>. 
		/// </summary>
		public FormPriceLists(int customerId)
		{
			// Exceptions during construction are passed to Globals.HandleException, so the caller
			// still receives an instance.
			try
			{
				this.NewList = true;
				this.customerId = customerId;
				this.CommonConstruktor();
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// True while SetPriceListData copies model values into the controls, so their change
		/// handlers don't write those values back into the controller.
		/// </summary>
		private bool IsFilling { get; set; }

		/// <summary>
		/// Chooses PriceListController.CreateNew over GetByPriceListGuid, and keeps the default
		/// checkbox enabled even when the list is the customer default.
		/// </summary>
		private bool NewList { get; set; }

		/// <summary>
		/// Gets the <see cref="Prime.Entities.PriceList"/>
		/// </summary>
		public PriceList PriceList
		{
			// Dereferences the controller, so it can only be read after the background load has
			// produced one.
			get { return this.priceListController.PriceList; }
		}

		/// <summary>
		/// Returns True if the BaseDialog HasChanges.
		/// </summary>
		protected override bool HasChanges
		{
			// Change tracking lives in the controller, so only edits pushed into it count as
			// changes.
			get { return this.priceListController.HasChanges; }
		}

		/// <summary>
		/// Returns true if the BaseDialog  IsValid.
		/// </summary>
		protected override bool IsValid
		{
			get { return this.isValid; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Inserts an item named "Neue Position" with price zero right after the active item
		/// (AddRow adds 1), rebuilds the grid, and opens the new row in edit mode. With no active
		/// row GetActivePosition returns -1, so the new item goes to position 0.
		/// </summary>
		private void AddNewRowAndFocus()
		{
			var priceListItem = AddRow("Neue Position", decimal.Zero, this.GetActivePosition());
			this.UpdateGrids(true);
			SelectRow(priceListItem.Position, true);
		}

		/// <summary>
		/// Creates the item through the controller, sets name and price, then moves it to position
		/// + 1 in PriceListItems; for example, position 2 yields position 3. If setting the fields
		/// or moving throws, the exception is handled and null is returned.
		/// </summary>
		private PriceListItem AddRow(string description, decimal price, int position)
		{
			var priceListItem = this.priceListController.CreatePriceListItem();

			try
			{
				priceListItem.Name = description;
				priceListItem.Price = price;
				MoveTo(priceListItem.Guid, position + 1);
				return priceListItem;
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
			return null;
		}

		/// <summary>
		/// Drop onto the activity list takes the dragged ActivityTypeList, removes those
		/// assignments from the price list, and stores the list RemoveActivity returned back into
		/// the drag data.
		/// </summary>
		private void CustomerActivityListViewDragDrop(object sender, DragEventArgs e)
		{
			try
			{
				this.Suspend();

				var selectedActivityTypeList = (ActivityTypeList)e.Data.GetData(typeof(ActivityTypeList));
				if(selectedActivityTypeList != null)
				{
					// Clearing the flag before RemoveActivity makes it check assignments that
					// already existed in the saved data.
					this.draggedFromPriceList = false;
					var processedActivityTypeList = RemoveActivity(selectedActivityTypeList);
					e.Data.SetData(processedActivityTypeList);
				}

				this.UpdateMenus();
				this.Resume();
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}

		}

		/// <summary>
		/// Allows the drop only when the data carries an ActivityTypeList; otherwise the effect
		/// stays as it was.
		/// </summary>
		private void CustomerActivityListViewDragEnter(object sender, DragEventArgs e)
		{
			try
			{
				var selectedActivityTypeList = (ActivityTypeList)e.Data.GetData(typeof(ActivityTypeList));
				if(selectedActivityTypeList != null)
				{
					e.Effect = DragDropEffects.All;
				}
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Changes made by SetPriceListData are ignored through IsFilling; user changes go to the
		/// controller and refresh Save/OK state.
		/// </summary>
		private void DefaultCheckBoxCheckedChanged(object sender, EventArgs e)
		{
			if(!this.IsFilling)
			{
				this.priceListController.IsCustomerDefaultPriceList = this.checkBoxDefault.Checked;
				this.UpdateMenus();
			}
		}

		/// <summary>
		/// Deletes what is selected. A selected child row only loses its activity assignment. A
		/// selected item row first needs confirmation listing the selected names; then all its
		/// activities are removed, and item rows left without children are removed from the
		/// controller and the grid. Afterwards the grid is rebuilt and the previous position
		/// reselected.
		/// </summary>
		private void DelRow()
		{
			try
			{
				// Position and mode are captured before SelectRow changes them, so the same place
				// and editing mode can be restored after the rebuild.
				var position = this.GetActivePosition();
				var fullRowSelect = this.priceListGrid.FullRowSelect;
				// Switches to row selection so a row, not a cell, is selected for the checks
				// below.
				SelectRow(this.GetActivePosition(), false);

				if(this.priceListGrid.SelectedItem != null)
				{
					var message = string.Empty;
					if(this.priceListGrid.Grid.Selected.Rows[0] != null)
					{
						// Only band-1 rows (activity types) have a ParentRow; item rows in band 0
						// have none.
						var isSubRow = this.priceListGrid.Grid.Selected.Rows[0].ParentRow != null;
						if(isSubRow)
						{
							this.Suspend();
							var selectedActivityTypeList = GetItemFromGrid();

							RemoveActivity(selectedActivityTypeList);

							this.UpdateMenus();
						}
						else
						{
							var rows = this.priceListGrid.Grid.Selected.Rows;

							for(var i = 0;i < this.priceListGrid.Grid.Selected.Rows.Count;i++)
							{
								// Collects the Name cell text as "A, B, "; the last two characters
								// are then cut, giving "A, B".
								message += rows[i].Cells[1].Text + ", ";
							}
							message = message.Remove(message.Length - 2);

							var resulte = MessageBox.Show(this,
								"Möchten Sie folgende PreislistenDetails wirklich vollständig löschen?" + Environment.NewLine + message,
								"Alle ausgewählten Details Löschen?",
								MessageBoxButtons.OKCancel,
								MessageBoxIcon.Question,
								MessageBoxDefaultButton.Button1);

							this.Suspend();
							if(resulte == DialogResult.OK)
							{
								// RemoveAllActivitys is true only when RemoveActivity handed back
								// as many activity types as GetItemFromGrid collected for the
								// item.
								if(this.RemoveAllActivitys())
								{
									for(var i = 0;i < this.priceListGrid.Grid.Selected.Rows.Count;i++)
									{
										// The exact type comparison skips rows whose runtime type
										// is a subclass of UltraGridRow.
										if(this.priceListGrid.Grid.Selected.Rows[i].GetType() == typeof(UltraGridRow))
										{
											var selectedRow = this.priceListGrid.Grid.Selected.Rows[i];
											// Only items that have no assigned activities left are
											// removed from the model; items that still have
											// children stay.
											if(selectedRow.ChildBands[0].Rows.Count == 0)
											{
												var dataRow = (UltraDataRow)selectedRow.ListObject;
												// The item is moved to position RowCount, past the
												// last row, before the controller removes it.
												MoveTo((Guid)dataRow.Tag, this.priceListGrid.RowCount);
												this.priceListController.RemovePriceListItem((Guid)dataRow.Tag);
											}
										}
									}
									this.priceListGrid.Grid.DeleteSelectedRows(false);
								}

								// Refills the activity list with IsActivityTypeAssigned as the
								// filter, since the assignments have changed.
								this.CustomerActivityListView.FillList(this.priceListController.PriceList.IsActivityTypeAssigned);
							}

							this.UpdateMenus();
						}
					}

					this.UpdateGrids(true);
					// Clamps to the new last row. Example: 5 rows and the item at position 4 is
					// deleted, so RowCount becomes 4 and position drops to 3. With an empty grid,
					// 0 becomes -1 and nothing is selected.
					if(position > this.priceListGrid.RowCount - 1)
					{
						position--;
					}
					if(position > -1)
					{
						// SelectRow's editMode is the inverse of FullRowSelect, so this restores
						// the mode that was active before the delete.
						SelectRow(position, !fullRowSelect);
					}
				}
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
			this.Resume();
		}

		/// <summary>
		/// Opens the item editor for the active item, using the parent when a child row is
		/// selected. If the dialog returns true, the item goes back to the controller and Active,
		/// Name and PricePerDay are written into the existing row's first three cells without
		/// rebuilding the grid.
		/// </summary>
		private void EditRow()
		{
			try
			{
				if(!this.priceListGrid.FullRowSelect)
				{
					SelectRow(GetActivePosition(), true);
				}

				if(this.priceListGrid.SelectedItem != null && this.priceListGrid.SelectedItem.GetType() == typeof(UltraDataRow))
				{
					var dataRow = (UltraDataRow)this.priceListGrid.SelectedItem;

					if(dataRow.ParentRow != null)
					{
						dataRow = dataRow.ParentRow;
					}

					// A band-0 row's Tag holds the item Guid that SetRowValues stored there.
					var priceListItem = this.priceListController.PriceList.PriceListItems.GetByGuid((Guid)dataRow.Tag);
					if(priceListItem != null && App.MyMainWindow.ShowFormPriceListItem(priceListItem))
					{
						this.priceListController.UpdatePriceListItem(priceListItem);
						SetRowValues(new object[] { priceListItem.Active, priceListItem.Name, priceListItem.PricePerDay }, dataRow, priceListItem.Guid);
						this.UpdateMenus();
					}
				}
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Turns the current grid selection into activity types cloned from ActivityTypeCache. A
		/// selected child row contributes its own type, and a selected item row contributes all of
		/// its children. It checks rows, then cells, then columns, and a later kind overwrites the
		/// earlier one. If nothing is selected, the result is an empty list.
		/// </summary>
		private ActivityTypeList GetItemFromGrid()
		{
			if(!this.priceListGrid.FullRowSelect)
			{
				SelectRow(GetActivePosition(), false);
			}
			// Leaves the grid in full-row mode; callers that want cell editing again have to call
			// SelectRow with editMode true.
			this.priceListGrid.FullRowSelect = true;

			var selectedActivityTypeList = new ActivityTypeList();
			if(this.priceListGrid.Grid.Selected.Rows.Count > 0 ||
				this.priceListGrid.Grid.Selected.Cells.Count > 0 ||
				this.priceListGrid.Grid.Selected.Rows.Count > 0 ||
				this.priceListGrid.Grid.Selected.Columns.Count > 0)
			{
				var rows = new SelectedRowsCollection();
				var cells = new SelectedCellsCollection();

				// type 0 means selected rows, 1 selected cells, 2 selected columns, and -1 no
				// selection; count is how many entries the loop visits.
				var type = -1;
				var count = 0;

				if(this.priceListGrid.Grid.Selected.Rows.Count > 0)
				{
					type = 0;
					rows = this.priceListGrid.Grid.Selected.Rows;
					count = rows.Count;
				}

				if(this.priceListGrid.Grid.Selected.Cells.Count > 0)
				{
					type = 1;
					cells = this.priceListGrid.Grid.Selected.Cells;
					count = cells.Count;
				}

				if(this.priceListGrid.Grid.Selected.Columns.Count > 0)
				{
					type = 2;
					var cols = this.priceListGrid.Grid.Selected.Columns;
					count = cols[0].Column.Layout.Rows.Count;
				}

				// Runs from the last entry down, so types come out in reverse selection order.
				// Example: rows r0 and r1 selected adds r1's types first.
				for(var i = count - 1;i >= 0;i--)
				{
					UltraDataRow dataActivityRow;

					switch(type)
					{
						case 0:
							dataActivityRow = (UltraDataRow)rows[i].ListObject;

							if(dataActivityRow.ParentRow != null)
							{
								// A child row's Tag holds the activity type Guid stored by
								// UpdateGrids.
								var activityType = (ActivityTypeData)CacheManager.Instance.ActivityTypeCache.Get((Guid)dataActivityRow.Tag).Clone();
								selectedActivityTypeList.Add(new ActivityType(activityType));

							}
							else
							{
								var rowsColl = rows[i].ChildBands[0].Rows;
								for(var a = 0;a < rowsColl.Count;a++)
								{
									var dataActivityRowSelectedRow = (UltraDataRow)rowsColl[a].ListObject;
									var activityType = (ActivityTypeData)CacheManager.Instance.ActivityTypeCache.Get((Guid)dataActivityRowSelectedRow.Tag).Clone();
									selectedActivityTypeList.Add(new ActivityType(activityType));
								}
							}
							break;
						case 1:
							dataActivityRow = (UltraDataRow)cells[i].Row.ListObject;

							if(dataActivityRow.ParentRow != null)
							{
								var activityType = (ActivityTypeData)CacheManager.Instance.ActivityTypeCache.Get((Guid)dataActivityRow.Tag).Clone();
								selectedActivityTypeList.Add(new ActivityType(activityType));
							}
							else
							{
								// For a cell in an item row, the data row's band-0 child rows are
								// its assigned activities; an item without assignments adds
								// nothing.
								var activityRows = dataActivityRow.GetChildRows(0);

								if(activityRows.Count > 0)
								{
									for(var a = 0;a < activityRows.Count;a++)
									{
										var activityType = (ActivityTypeData)CacheManager.Instance.ActivityTypeCache.Get((Guid)activityRows[a].Tag).Clone();
										selectedActivityTypeList.Add(new ActivityType(activityType));
									}
								}
							}

							break;
					}
				}
			}

			return selectedActivityTypeList;
		}

		/// <summary>
		/// Scans every item row's children for one whose Tag equals the Guid, and returns null when
		/// no row matches. Cost grows with the total number of assignments.
		/// </summary>
		private UltraDataRow GetRowFromActivityGuid(Guid activityGuid)
		{
			for(var i = 0;i < this.PreislistenUltraDataSource.Rows.Count;i++)
			{
				for(var a = 0;a < this.PreislistenUltraDataSource.Rows[i].GetChildRows(0).Count;a++)
				{
					if((Guid)this.PreislistenUltraDataSource.Rows[i].GetChildRows(0)[a].Tag == activityGuid)
					{
						return this.PreislistenUltraDataSource.Rows[i].GetChildRows(0)[a];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// After a cell edit, copies the row into the PriceListItem found through the row Tag.
		/// Cells 0, 1 and 2 are Active, Name and price, in the order SetRowValues writes them in
		/// UpdateGrids.
		/// </summary>
		private void PriceListGridAfterCellUpdate(object sender, CellEventArgs e)
		{
			try
			{
				var dataRow = (UltraDataRow)e.Cell.Row.ListObject;
				var priceListItem = this.priceListController.PriceList.PriceListItems.GetByGuid((Guid)dataRow.Tag);
				if(e.Cell.Column.Key == "Preis")
				{
					decimal price;
					// A cleared price cell gets its original value back. A parsed price of 0,
					// including text TryParse rejects, also falls back to the original value.
					// Example: typing 0 over 120.00 keeps 120.00.
					if(dataRow[2] == DBNull.Value)
					{
						dataRow[2] = e.Cell.OriginalValue;
					}
					decimal.TryParse(dataRow[2].ToString(), out price);
					priceListItem.PricePerDay = price == 0 ? decimal.Parse(e.Cell.OriginalValue.ToString()) : price;
				}

				// An emptied Name cell reverts to its original text, so an item name never becomes
				// empty through this path.
				if(e.Cell.Column.Key == "Name" && e.Cell.Value.ToString() == string.Empty)
				{
					dataRow[1] = e.Cell.OriginalValue;
				}
				priceListItem.Name = (string)dataRow[1];
				priceListItem.Active = bool.Parse(dataRow[0].ToString());
				// Position is read from the hidden Position column so the item's Position matches
				// the grid row.
				priceListItem.Position = int.Parse(dataRow["Position"].ToString());

				this.UpdateMenus();
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Adds the dragged types to the item DragOver last selected under the pointer. A creation
		/// prompt is allowed only for drags that came from the activity list.
		/// </summary>
		private void PriceListGridDragDrop(object sender, DragEventArgs e)
		{
			try
			{
				this.Suspend();

				var addedActivityTypeList = (ActivityTypeList)e.Data.GetData(typeof(ActivityTypeList));
				if(this.draggedFromPriceList)
				{
					this.GetActivePosition();
				}
				AddActivity(addedActivityTypeList, !this.draggedFromPriceList);
				this.Resume();
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Accepts a non-empty ActivityTypeList, and only while startedDrag is false.
		/// </summary>
		private void PriceListGridDragEnter(object sender, DragEventArgs e)
		{
			try
			{
				if(!this.startedDrag)
				{
					var addedActivityTypeList = (ActivityTypeList)e.Data.GetData(typeof(ActivityTypeList));
					if(addedActivityTypeList != null && addedActivityTypeList.Count > 0)
					{
						e.Effect = DragDropEffects.All;
					}
				}
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// While dragging, tracks the item under the pointer. Over a cell's text element, its row
		/// is selected by position (a child row in "Band 1" maps to its parent), and Move is
		/// allowed. Elsewhere the selection is cleared with SelectRow(-1).
		/// </summary>
		private void PriceListGridDragOver(object sender, DragEventArgs e)
		{
			try
			{
				e.Effect = this.draggedFromPriceList ? DragDropEffects.None : DragDropEffects.Move;
				if(this.priceListGrid.Grid.DisplayLayout.UIElement.ElementFromPoint(this.priceListGrid.PointToClient(new Point(e.X, e.Y))) != null)
				{
					var mousePos = this.priceListGrid.Grid.DisplayLayout.UIElement.ElementFromPoint(this.priceListGrid.PointToClient(new Point(e.X, e.Y)));
					if(mousePos.GetType() == typeof(EditorWithTextDisplayTextUIElement))
					{
						// The text element's grandparent is taken as the cell element.
						var cell = (CellUIElement)mousePos.Parent.Parent;

						var row = cell.Row.Band.Key == "Band 1" ? cell.Row.ParentCollection.ParentRow : cell.Row;

						// The position cell holds a boxed short, so it is unboxed as short before
						// being widened to int.
						SelectRow((short)row.Cells["position"].Value, false);
						e.Effect = DragDropEffects.Move;
					}
					else
					{
						SelectRow(-1, false);
					}
				}
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Example: DragSize 4x4 and mouse at (100,50) give a box from (98,48) of size 4x4; moving
		/// outside it with the button held starts a drag. A press outside any grid element leaves
		/// no drag pending.
		/// </summary>
		private void PriceListGridMouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if(this.priceListGrid.Grid.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y), true) != null)
				{
					Size dragSize = SystemInformation.DragSize;
					this.dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
				}
				else
				{
					this.dragBoxFromMouseDown = Rectangle.Empty;
				}
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Releasing the button drops the pending drag box, so a later move cannot start a drag.
		/// </summary>
		private void PriceListGridMouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				this.dragBoxFromMouseDown = Rectangle.Empty;
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Removes the assignments of the given types from the controller and deletes their child
		/// rows. Outside moves and grid-originated drags, types whose assignment existed in
		/// OriginalPriceListItemAssignments are gathered into check and remove. These go through
		/// ShowChangeInformationWindow, which holds a server CanDeleteList call; types still in
		/// remove afterwards keep their assignment. Returns the list it worked on.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1502:AvoidExcessiveComplexity")]
		private ActivityTypeList RemoveActivity(ActivityTypeList selectedActivityTypeList)
		{
			// In cell-edit mode, outside a move, the passed list is replaced by what the grid
			// selection holds after switching to row selection.
			if(!this.priceListGrid.FullRowSelect && !this.isMoving)
			{
				SelectRow(GetActivePosition(), true);
				selectedActivityTypeList = GetItemFromGrid();
			}

			var remove = new List<Guid>();
			var check = new List<PriceListItemAssignmentData>();


			foreach(var item in selectedActivityTypeList)
			{
				var assignment = this.priceListController.GetActivityTypeAssignment(item.Guid);
				if(assignment != null && !this.isMoving && !this.draggedFromPriceList)
				{
					foreach(var priceListItemAssignmentData in this.priceListController.OriginalPriceListItemAssignments)
					{
						if(priceListItemAssignmentData.ActivityTypeGuid == assignment.ActivityTypeGuid)
						{
							check.Add(priceListItemAssignmentData);
							remove.Add(item.Guid);
							break;
						}
					}
				}
			}

			// The third delegate empties remove, which lets the previously saved assignments be
			// removed in the loop below as well.
			App.MyMainWindow.ShowChangeInformationWindow(() => WebServiceCache.PriceListItemAssignmentService.CanDeleteList(check), () => true,
				delegate
				{
					remove.Clear();
				}, "DeletePriceListItem16", false);

			var removedActivities = new Guid[selectedActivityTypeList.Count];

			for(var i = 0;i < selectedActivityTypeList.Count;i++)
			{
				if(!remove.Contains(selectedActivityTypeList[i].Guid))
				{
					// A grid row is removed only when the controller reports that the assignment
					// was removed.
					if(this.priceListController.RemoveActivityTypeAssignment(selectedActivityTypeList[i].Guid))
					{

						var dataRow = GetRowFromActivityGuid(selectedActivityTypeList[i].Guid);
						// GetRowFromActivityGuid returns child rows, so the row's ParentRow is
						// normally set; after the removal dataRow refers to the owning item row.
						if(dataRow.ParentRow != null)
						{
							dataRow.ParentCollection.Remove(dataRow);
							dataRow = dataRow.ParentRow;
						}
						else
						{
							dataRow.ParentCollection.Remove(dataRow);
						}

						var a = 0;
						var exists = false;
						for(;a < removedActivities.Length;a++)
						{
							if(removedActivities[a] == (Guid)dataRow.Tag)
							{
								exists = true;
							}
						}

						if(!exists)
						{
							removedActivities[i] = (Guid)dataRow.Tag;
						}
					}
				}
			}
			// Refreshing the list, re-expanding the rows and updating the menus reflect the
			// changed assignments.
			this.CustomerActivityListView.FillList(this.priceListController.PriceList.IsActivityTypeAssigned);
			this.priceListGrid.Grid.Rows.ExpandAll(true);
			this.UpdateMenus();

			return selectedActivityTypeList;
		}

		/// <summary>
		/// Removes every activity of the active item. If a child row is active, its parent is
		/// activated and selected first, so GetItemFromGrid collects the whole item. Returns false
		/// when there is no active row or an exception occurs.
		/// </summary>
		private bool RemoveAllActivitys()
		{
			try
			{
				if(this.priceListGrid.Grid.ActiveRow != null)
				{
					if(this.priceListGrid.Grid.ActiveRow.ParentRow != null)
					{
						this.priceListGrid.Grid.ActiveRow = this.priceListGrid.Grid.ActiveRow.ParentRow;
						this.priceListGrid.Grid.ActiveRow.Activate();
						this.priceListGrid.Grid.ActiveRow.Selected = true;
					}
					var selectedCount = 0;
					var selectedItemList = GetItemFromGrid();

					selectedCount = selectedItemList.Count;
					var selectedActivityTypeList = RemoveActivity(selectedItemList);

					UpdateMenus();

					var processedCount = selectedActivityTypeList.Count;

					return processedCount == selectedCount;
				}
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
			return false;
		}

		/// <summary>
		/// The title is built from a fixed prefix plus the list name; it is refreshed on load and
		/// on every name change.
		/// </summary>
		private void SetFormName()
		{
			this.Text = "Preisliste: " + this.priceListController.PriceList.Name;
		}

		/// <summary>
		/// Writes the values into cells 0 to n-1 and stores the Guid in Tag. UpdateGrids passes
		/// four values (Active, Name, PricePerDay, Position), while EditRow passes three and leaves
		/// the Position cell unchanged.
		/// </summary>
		private void SetRowValues(object[] cont, UltraDataRow dataRow, Guid setGuid)
		{
			for(var i = 0;i < cont.Length;i++)
			{
				dataRow.SetCellValue(i, cont[i]);
			}
			dataRow.Tag = setGuid;
		}

		/// <summary>
		/// Saves through the controller before base.OnSave. errors.NotDeleted lists assignments
		/// that could not be deleted because they are already in use; their names come from
		/// ActivityTypeCache, and types not in the cache are left out of the warning. Returns
		/// errors.Result, or false after a handled exception.
		/// </summary>
		protected override bool OnSave()
		{
			try
			{
				UpdateMenus();
				var errors = this.priceListController.Save();

				base.OnSave();

				if(errors.NotDeleted != null && errors.NotDeleted.Count > 0)
				{
					var message = new StringBuilder();

					message.Append("Folgende Leistungsartenzuweisungen konnten nicht gelöscht werden, da sie bereits verwendet werden:");
					message.AppendLine();
					message.AppendLine();

					foreach(var del in errors.NotDeleted)
					{
						var activityType = CacheManager.Instance.ActivityTypeCache.Get(del.ActivityTypeGuid);
						if(activityType != null)
						{
							message.AppendLine(activityType.Name);
						}
					}
					MessageBox.Show(this, message.ToString(), "Fehler beim Speichern!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				return errors.Result;
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
				return false;
			}
		}

		/// <summary>
		/// An empty price list name disables OK and Apply before the base logic runs.
		/// </summary>
		protected override void UpdateDialogButtons()
		{
			if(this.PreisListenNameTextBox.Text == string.Empty)
			{
				this.buttonOK.Enabled = false;
				this.buttonApply.Enabled = false;
			}
			base.UpdateDialogButtons();
		}

		/// <summary>
		/// Band-1 rows whose cached activity type is inactive are drawn in
		/// UserSettings.Default.ColorInactive; rows with a DBNull Guid keep the default colour.
		/// </summary>
		private static void GridInitializeRow(object sender, InitializeRowEventArgs e)
		{
			if(e.Row.Band.Index == 1)
			{
				var dataRow = (UltraDataRow)e.Row.ListObject;

				if(dataRow["Guid"] != DBNull.Value)
				{
					var guid = (Guid)dataRow["Guid"];

					var activityTypeData = CacheManager.Instance.ActivityTypeCache.Get(guid);
					if(!activityTypeData.Active)
					{
						e.Row.Appearance.ForeColor = UserSettings.Default.ColorInactive;
					}
				}
			}
		}

		private static void PreislistenGridDoubleClickRow(object sender, EventArgs e)
		{
		}

		#region Helper

		/// <summary>
		/// With an active item, assigns the types to it. They are first removed from wherever they
		/// are, with isMoving set so no checks run, and then each one is added with the item Guid
		/// as parent. Failures are collected and shown in one message. With no active item and
		/// askForCreation, AddActivityTypesAsDefault runs with a prompt instead.
		/// </summary>
		private void AddActivity(ActivityTypeList toBeAddedActivities, bool askForCreation)
		{
			try
			{
				this.Suspend();
				if(toBeAddedActivities != null)
				{
					if(GetActivePosition() > -1 && toBeAddedActivities.Count > 0)
					{
						var parentRow = GetRowByPosition(GetActivePosition());
						var oldMove = this.isMoving;
						this.isMoving = true;
						RemoveActivity(toBeAddedActivities);
						// The position is read again after RemoveActivity, which can change the
						// grid state.
						var activePosition = GetActivePosition();
						var failedNames = string.Empty;
						var added = false;
						// The row's data object is still checked for a parent, so the Guid used as
						// owner is an item Guid.
						var uData = (UltraDataRow)parentRow.ListObject;
						if(uData.ParentRow != null)
						{
							uData = uData.ParentRow;
						}

						for(var i = 0;i < toBeAddedActivities.Count;i++)
						{
							if(!this.priceListController.AddActivityTypeAssignment(toBeAddedActivities[i].Guid, (Guid)uData.Tag))
							{
								//Fehler beim hinzufügen.
								failedNames += toBeAddedActivities[i].Name + ", ";
							}
							else
							{
								added = true;
								PerformAutoResize();
							}
						}
						if(failedNames != string.Empty)
						{
							// Cuts the trailing ", " before the names are shown.
							failedNames = failedNames.Substring(0, failedNames.Length - 2);
							MessageBox.Show(this, string.Format("Folgende Leistungen konnten nicht Hinzugefügt werden!{0}{1}", Environment.NewLine, failedNames),
								"Fehler:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						}

						if(added)
						{
							UpdateGrids(true);
							SelectRow(activePosition, false);
						}
						// Restoring the saved value keeps a surrounding move's isMoving intact.
						this.isMoving = oldMove;
					}
					else if(askForCreation)
					{
						AddActivityTypesAsDefault(toBeAddedActivities, true, DialogResult.Yes);
					}
				}
				UpdateMenus();
				this.Resume();
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Creates one new item per active type that is not yet assigned, named after the type, and
		/// assigns the type to it. The price is the type's price when addAsDefaut is Yes, otherwise
		/// 0. With askForDefault the user chooses, and Cancel returns before anything changes;
		/// toolbar commands pass a fixed Yes or No.
		/// </summary>
		private void AddActivityTypesAsDefault(IEnumerable<ActivityType> activities, bool askForDefault, DialogResult addAsDefaut)
		{
			if(askForDefault)
			{
				addAsDefaut = MessageBox.Show(this,
					"Möchten Sie die Preise der ausgewählten Leistungsarten für die neu anzulegenden Preislistenelemente übernehmen?",
					"Preislistenelemente erzeugen",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if(addAsDefaut == DialogResult.Cancel) return;
			}
			SetStatusMessage(Properties.Resources.StatusMessageLoadingData);
			this.Cursor = Cursors.WaitCursor;
			this.Suspend();

			var added = false;
			var typeList = new List<ActivityType>();
			// Copies the sequence so it can be walked backwards by index.
			foreach(var activityType in activities)
			{
				typeList.Add(activityType);
			}
			// The grid is not rebuilt until after the loop, so RowCount - 1 is the same for every
			// AddRow call here and each new item is moved to the same position.
			for(var i = typeList.Count - 1;i >= 0;i--)
			{
				var activityType = typeList[i];

				if(activityType.Active && !this.priceListController.PriceList.IsActivityTypeAssigned(activityType.Guid))
				{
					var priceListItem = AddRow(activityType.Name, addAsDefaut == DialogResult.Yes ? activityType.Price : 0.0m, this.priceListGrid.RowCount - 1);
					this.priceListController.AddActivityTypeAssignment(activityType.Guid, priceListItem.Guid);
					added = true;
				}
			}

			if(added)
			{
				UpdateGrids(true);
			}
			// Selects the last row in edit mode even when nothing was added.
			SelectRow(this.priceListGrid.RowCount - 1, true);
			Resume();
			SetStatusMessage(Properties.Resources.StatusMessageReady);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Runs on the worker thread. It loads the activity list, creates or loads the controller
		/// according to NewList, and refreshes the activity type cache. A handled exception leaves
		/// priceListController null, which the completion handler treats as a failed load.
		/// </summary>
		private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				this.CustomerActivityListView.Doload();
				this.priceListController = this.NewList ? PriceListController.CreateNew(this.customerId) : PriceListController.GetByPriceListGuid(this.customerId, this.priceListGuid);
				CacheManager.Instance.ActivityTypeCache.Refresh(false);
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Runs after the worker. If there is no controller, the form closes without a save prompt.
		/// Otherwise it fills the controls, binds the grid and configures both bands: items with
		/// Aktiv, Name, Preis and Position, and activities with Leistung, Costs, OrderNo and Guid.
		/// Then it builds the rows and sizes the columns.
		/// </summary>
		private void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if(this.priceListController == null)
			{
				this.Cursor = Cursors.Default;
				SetStatusMessage(Properties.Resources.StatusMessageReady);
				this.AskForSaveOnClose = false;
				Close();
				return;
			}
			Suspend();
			SetPriceListData();
			this.priceListGrid.SetDataSource(this.PreislistenUltraDataSource);

			this.priceListGrid.Grid.DisplayLayout.Bands[1].Indentation = 0;
			this.priceListGrid.Grid.DisplayLayout.Bands[0].Indentation = 0;
			this.priceListGrid.Grid.DisplayLayout.RowConnectorStyle = RowConnectorStyle.None;
			this.priceListGrid.Grid.DisplayLayout.Override.SelectTypeCell = SelectType.Extended;
			this.priceListGrid.Grid.DisplayLayout.Override.SelectTypeCol = SelectType.Extended;
			this.priceListGrid.Grid.DisplayLayout.Override.SelectTypeRow = SelectType.SingleAutoDrag;

			this.priceListGrid.FullRowSelect = true;

			this.priceListGrid.Grid.DisplayLayout.ViewStyle = ViewStyle.MultiBand;
			this.priceListGrid.Grid.DisplayLayout.ViewStyleBand = ViewStyleBand.Horizontal;
			this.priceListGrid.Grid.DisplayLayout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnDisplay;

			this.priceListGrid.Grid.DisplayLayout.Override.CellAppearance.BorderAlpha = Alpha.Transparent;
			this.priceListGrid.Grid.DisplayLayout.Override.RowAppearance.BorderColor = SystemColors.Window;
			this.priceListGrid.Grid.KeyActionMappings[13].ActionCode = UltraGridAction.NextCellByTab;
			this.priceListGrid.Grid.KeyActionMappings[17].StateDisallowed = UltraGridState.Row;
			//Hide the space char and enable it to edit the column.
			this.priceListGrid.Grid.DisplayLayout.Bands[0].Columns[2].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
			this.priceListGrid.Grid.DisplayLayout.Bands[0].Columns[2].PromptChar = ' ';

			// The first two columns of activity child rows are read-only; assignments change only
			// through add and remove.
			this.priceListGrid.Grid.DisplayLayout.Bands[1].Columns[0].CellActivation = Activation.NoEdit;
			this.priceListGrid.Grid.DisplayLayout.Bands[1].Columns[1].CellActivation = Activation.NoEdit;

			this.priceListGrid.Grid.DisplayLayout.Bands[0].Columns[1].Header.Caption = "Kundenbezeichnung";
			this.priceListGrid.Grid.DisplayLayout.Bands[0].Columns[2].Header.Caption = "Tagessatz";

			this.priceListGrid.Grid.DisplayLayout.Bands[1].Columns[0].Header.Caption = "Leistungsarten";
			this.priceListGrid.Grid.DisplayLayout.Bands[1].Columns[1].Header.Caption = "Standard Preis";
			this.priceListGrid.Grid.DisplayLayout.Bands[1].Columns[1].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
			this.priceListGrid.Grid.DisplayLayout.Bands[1].Columns[1].PromptChar = ' ';
			this.priceListGrid.Grid.DisplayLayout.Bands[1].Columns[1].CellAppearance.TextHAlign = HAlign.Right;

			this.priceListGrid.Grid.DisplayLayout.Bands[0].Columns[2].CellAppearance.TextHAlign = HAlign.Right;

			this.priceListGrid.Grid.DisplayLayout.Bands[0].Columns["Aktiv"].SortIndicator = SortIndicator.Descending;
			this.priceListGrid.Grid.DisplayLayout.Bands[0].Columns["Name"].SortIndicator = SortIndicator.Descending;
			this.priceListGrid.Grid.DisplayLayout.Bands[0].Columns["Preis"].SortIndicator = SortIndicator.Descending;

			this.priceListGrid.Grid.DisplayLayout.Bands[1].Columns["Leistung"].SortIndicator = SortIndicator.Descending;
			this.priceListGrid.Grid.DisplayLayout.Bands[1].Columns["Costs"].SortIndicator = SortIndicator.Descending;

			// Item names are limited to 100 characters in the grid editor.
			this.priceListGrid.Grid.DisplayLayout.Bands[0].Columns["Name"].MaxLength = 100;

			// OrderNo, Guid and Position stay in the data for sorting and lookups, but are hidden
			// from the user.
			this.priceListGrid.Grid.DisplayLayout.Bands[1].Columns["OrderNo"].Hidden = true;
			this.priceListGrid.Grid.DisplayLayout.Bands[1].Columns["Guid"].Hidden = true;
			this.priceListGrid.Grid.Rows.Band.Columns["Position"].Hidden = true;

			UpdateGrids(true);

			UpdateMenus();
			PerformAutoResize();

			Resume();
			this.Cursor = Cursors.Default;
			SetStatusMessage(Properties.Resources.StatusMessageReady);
		}

		/// <summary>
		/// Adds items for the selected activity types after asking whether their prices should be
		/// taken over.
		/// </summary>
		private void ButtonAddActivityAsDefaultClick(object sender, EventArgs e)
		{
			AddActivityTypesAsDefault(this.CustomerActivityListView.GetSelectedActivities(), true, DialogResult.Yes);
		}

		/// <summary>
		/// Assigns the selected activity types to the active item, or offers to create items when
		/// none is active.
		/// </summary>
		private void ButtonAddActivityClick(object sender, EventArgs e)
		{
			AddActivity(this.CustomerActivityListView.GetSelectedActivities(), true);
		}

		/// <summary>
		/// Removes the activity types selected in the grid from their items.
		/// </summary>
		private void ButtonRemoveActivityClick(object sender, EventArgs e)
		{
			try
			{
				var selectedActivityTypeList = GetItemFromGrid();
				RemoveActivity(selectedActivityTypeList);
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Shared constructor part. InitializeComponent must run first, because everything after it
		/// uses designer controls. It sets toolbar and button images, wires the grid events and
		/// tooltips, creates the BackgroundWorker that Load starts later, and keeps the "Preisliste
		/// Bearbeiten" tool for edit-mode switching.
		/// </summary>
		private void CommonConstruktor()
		{
			this.startedDrag = false;
			InitializeComponent();

			ResourceHelper.SetAppearance(this.ultraToolbarsManager1.Tools["Zeile Löschen"].SharedPropsInternal, "DeletePriceListItem");
			ResourceHelper.SetAppearance(this.ultraToolbarsManager1.Tools["Zeile Bearbeiten"].SharedPropsInternal, "EditPriceListItem");
			ResourceHelper.SetAppearance(this.ultraToolbarsManager1.Tools["Zeile Hinzufügen"].SharedPropsInternal, "NewPriceListItem");
			ResourceHelper.SetAppearance(this.ultraToolbarsManager1.Tools["MoveUp"].SharedPropsInternal, "MoveUp");
			ResourceHelper.SetAppearance(this.ultraToolbarsManager1.Tools["MoveDown"].SharedPropsInternal, "MoveDown");
			ResourceHelper.SetAppearance(this.ultraToolbarsManager1.Tools["Preisliste Bearbeiten"].SharedPropsInternal, "DirectEdit");
			ResourceHelper.SetAppearance(this.ultraToolbarsManager1.Tools["Alle Leistungen Entfernen"].SharedPropsInternal, "MoveRight");
			ResourceHelper.SetAppearance(this.ultraToolbarsManager1.Tools["Daten Speichern"].SharedPropsInternal, "Save");
			this.buttonAddActivity.Image = (Image)ResourceHelper.GetImage("MoveLeft16");
			this.buttonRemoveActivity.Image = (Image)ResourceHelper.GetImage("MoveRight16");
			this.buttonAddAsDefault.Image = (Image)ResourceHelper.GetImage("MoveLeft16");
			// Stays true unless the load fails, in which case the completion handler clears it
			// before closing.
			this.AskForSaveOnClose = true;

			//events!
			this.priceListGrid.Grid.Leave += GridLeave;
			this.priceListGrid.DelegateDragEnter += PriceListGridDragEnter;
			this.priceListGrid.DelegateMouseDown += PriceListGridMouseDown;
			this.priceListGrid.DelegateCellDataError += PriceListGridCellDataError;
			this.priceListGrid.DelegateMouseMove += PriceListGridMouseMove;
			this.priceListGrid.SelectedItemChanged += PriceListGridSelectedItemChanged;
			this.priceListGrid.DelegateDoubleClickCell += PriceListGridDoubleClickCell;
			this.priceListGrid.DelegateDragOver += PriceListGridDragOver;
			this.priceListGrid.DelegateDragDrop += PriceListGridDragDrop;
			this.priceListGrid.DelegateMouseUp += PriceListGridMouseUp;
			this.priceListGrid.KeyDown += PriceListGridKeyDown;
			this.priceListGrid.DelegateAfterCellUpdate += PriceListGridAfterCellUpdate;

			this.priceListGrid.FullRowSelect = true;

			var toolTipAddActivity = new ToolTip(this.components);
			var toolTipAddAsDefault = new ToolTip(this.components);
			var toolTipRemoveActivity = new ToolTip(this.components);
			var toolTipActivityListView = new ToolTip(this.components);
			var toolTipPriceListGrid = new ToolTip(this.components);
			var toolTipPriceListActiveCheckBox = new ToolTip(this.components);
			var toolTipPriceListName = new ToolTip(this.components);
			var toolTipPriceListDefault = new ToolTip(this.components);

			toolTipAddActivity.SetToolTip(this.buttonAddActivity, "Leistungsart hinzufügen!");
			toolTipAddAsDefault.SetToolTip(this.buttonAddAsDefault, "Selektierte Leistungsarten als Standard oder Null Preislistenelement hinzufügen!");
			toolTipRemoveActivity.SetToolTip(this.buttonRemoveActivity, "Leistungsart entfernen!");
			toolTipActivityListView.SetToolTip(this.CustomerActivityListView, "Leistungsarten.\nReturn/Insert zum Hinzufügen, ");
			toolTipPriceListGrid.SetToolTip(this.priceListGrid,
				"Preilisten.\nInsert: Neues PreislistenElement\nEntf: PreislistenElement/Leistungsart entfernen.\nDoppelClick Bearbeiten\nReturn: Liste direkt bearbeiten");
			toolTipPriceListActiveCheckBox.SetToolTip(this.PreislisteAktivCheckBox, "Preiliste Aktiv/Inaktiv schalten");
			toolTipPriceListName.SetToolTip(this.PreisListenNameTextBox, "Name der Preisliste");
			toolTipPriceListDefault.SetToolTip(this.checkBoxDefault, "Preisliste als Standard für den Kunden setzen!");

			toolTipAddActivity.Active = true;
			toolTipRemoveActivity.Active = true;
			toolTipActivityListView.Active = true;
			toolTipPriceListGrid.Active = true;
			toolTipPriceListActiveCheckBox.Active = true;
			toolTipPriceListName.Active = true;
			toolTipPriceListDefault.Active = true;

			this.backgroundWorker = new BackgroundWorker();
			this.backgroundWorker.DoWork += BackgroundWorkerDoWork;
			this.backgroundWorker.RunWorkerCompleted += BackgroundWorkerRunWorkerCompleted;

			this.toolEditEnabled = (StateButtonTool)this.ultraToolbarsManager1.Tools["Preisliste Bearbeiten"];

			this.priceListGrid.HandleKeys = false;
			this.priceListGrid.Grid.DoubleClickRow += PreislistenGridDoubleClickRow;
			this.priceListGrid.Grid.InitializeRow += GridInitializeRow;
		}

		/// <summary>
		/// A left press marks the activity list as pressed; the drag itself starts on MouseLeave.
		/// </summary>
		private void CustomerActivityListViewMouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if(e.Button == MouseButtons.Left)
				{
					this.activityListIsPressed = true;
				}
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Leaving the list with the button still held starts a blocking DoDragDrop of the selected
		/// types, marked as not coming from the grid.
		/// </summary>
		private void CustomerActivityListViewMouseLeave(object sender, EventArgs e)
		{
			try
			{
				if(this.activityListIsPressed)
				{
					this.activityListIsPressed = false;
					this.startedDrag = false;
					var ativityTypeList = this.CustomerActivityListView.GetSelectedActivities();
					this.draggedFromPriceList = false;
					DoDragDrop(ativityTypeList, DragDropEffects.Move);
				}
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Releasing the left button inside the list cancels the pending drag.
		/// </summary>
		private void CustomerActivityListViewMouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if(e.Button == MouseButtons.Left)
				{
					this.activityListIsPressed = false;
				}
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Shows the loading status and wait cursor, which the completion handler resets, then
		/// starts the background load.
		/// </summary>
		private void FormCustomerPriceListsLoad(object sender, EventArgs e)
		{
			SetStatusMessage(Properties.Resources.StatusMessageLoadingData);
			this.Cursor = Cursors.WaitCursor;
			this.backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Returns the active item's position, using the parent when a child row is active;
		/// example: a child under the item at position 3 gives 3. Returns -1 when there is no
		/// active row or the position is DBNull. It also returns -1 when the grid is focused, the
		/// row isn't selected and no cell is being edited.
		/// </summary>
		private int GetActivePosition()
		{
			var parentRow = this.priceListGrid.Grid.ActiveRow;
			if(parentRow != null && parentRow.ParentRow != null)
			{
				parentRow = parentRow.ParentRow;
			}

			if(
				(parentRow == null) ||
					(this.priceListGrid.Focused && !parentRow.Selected && ((this.priceListGrid.Grid.ActiveCell == null) || !this.priceListGrid.Grid.ActiveCell.IsInEditMode)) ||
						parentRow.Cells["position"].Value == DBNull.Value)
				return -1;

			return (short)parentRow.Cells["position"].Value;
		}

		/// <summary>
		/// Returns the first band-0 row whose position matches, or null, for example for -1 or an
		/// empty grid.
		/// </summary>
		private UltraGridRow GetRowByPosition(int position)
		{
			UltraGridRow pos = null;

			foreach(var row in this.priceListGrid.Grid.Rows)
			{
				if(row.Cells["position"].Value != DBNull.Value && (short)row.Cells["position"].Value == position)
				{
					pos = row;
					break;
				}
			}
			return pos;
		}

		/// <summary>
		/// Leaving the grid while cells are being edited switches back to row selection.
		/// </summary>
		private void GridLeave(object sender, EventArgs e)
		{
			if(!this.priceListGrid.FullRowSelect)
			{
				SelectRow(GetActivePosition(), false);
			}
		}

		/// <summary>
		/// Moves the active item one place down unless its row Index is already the last. Example:
		/// position 2 of 5 rows calls MoveTo(guid, 3). The grid is then rebuilt without refilling
		/// the activity list, and the row is reselected in the same mode.
		/// </summary>
		private void MoveDown()
		{
			try
			{
				var fullRowSelect = this.priceListGrid.FullRowSelect;
				this.Suspend();
				var parentRow = this.priceListGrid.Grid.ActiveRow;
				if(parentRow != null && this.priceListGrid.Grid.ActiveRow.ParentRow != null)
				{
					parentRow = this.priceListGrid.Grid.ActiveRow.ParentRow;
				}

				if(parentRow != null && this.priceListGrid.Grid.Rows.Count - 1 > parentRow.Index)
				{
					// position
					var position = (short)parentRow.Cells["position"].Value + 1;

					// The item Guid is rebuilt from the row Tag's string form.
					MoveTo(new Guid(((UltraDataRow)parentRow.ListObject).Tag.ToString()), position);


					UpdateGrids(false);
					// Zeile auswählen und Bearbeitungs-Modus oder nicht?
					SelectRow(position, !fullRowSelect);
				}
				this.Resume();
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Before reordering the model, copies an editing cell's displayed text into its Value when
		/// the two differ, so the typed text is in the cell before the grid is rebuilt.
		/// </summary>
		private void MoveTo(Guid oldPosition, int newPosition)
		{
			if(this.priceListGrid.Grid.ActiveCell != null && this.priceListGrid.Grid.ActiveCell.IsInEditMode && this.priceListGrid.Grid.ActiveCell.Value.ToString() != this.priceListGrid.Grid.ActiveCell.Text)
			{
				this.priceListGrid.Grid.ActiveCell.Value = this.priceListGrid.Grid.ActiveCell.Text;
			}
			this.priceListController.PriceList.PriceListItems.MoveTo(oldPosition, newPosition);
		}

		/// <summary>
		/// Moves the active item one place up unless it is already at position 0. Example: position
		/// 2 becomes 1, then the grid is rebuilt and the row reselected in the same mode.
		/// </summary>
		private void MoveUp()
		{
			try
			{
				var fullRowSelect = this.priceListGrid.FullRowSelect;
				this.Suspend();
				var parentRow = this.priceListGrid.Grid.ActiveRow;
				if(parentRow != null && this.priceListGrid.Grid.ActiveRow.ParentRow != null)
				{
					parentRow = this.priceListGrid.Grid.ActiveRow.ParentRow;
				}

				if(parentRow != null && (short)parentRow.Cells["position"].Value > 0)
				{
					// Parent-Row ist zugelässig
					// vorhergehende Position finden
					var position = (short)parentRow.Cells["position"].Value - 1;
					MoveTo(new Guid(((UltraDataRow)parentRow.ListObject).Tag.ToString()), position);

					UpdateGrids(false);
					// Zeile auswählen und Bearbeitungs-Modus oder nicht?
					SelectRow(position, !fullRowSelect);
				}
				this.Resume();
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Widens each column of both bands to fit its header, visible cells and summaries; a
		/// column that is already wide enough keeps its width.
		/// </summary>
		private void PerformAutoResize()
		{
			foreach(var band in this.priceListGrid.Grid.DisplayLayout.Bands)
			{
				foreach(var column in band.Columns)
				{
					column.CalculateAutoResizeWidth(PerformAutoSizeType.VisibleRows, AutoResizeColumnWidthOptions.IncludeHeader | AutoResizeColumnWidthOptions.IncludeCells | AutoResizeColumnWidthOptions.IncludeSummaryRows);
					var req = column.CalculateAutoResizeWidth(PerformAutoSizeType.VisibleRows,
						AutoResizeColumnWidthOptions.IncludeHeader | AutoResizeColumnWidthOptions.IncludeCells | AutoResizeColumnWidthOptions.IncludeSummaryRows);
					if(req > column.Width)
					{
						column.Width = req;
					}
				}
			}
		}

		/// <summary>
		/// Writes the typed name to the model and the title; during SetPriceListData, IsFilling
		/// suppresses this.
		/// </summary>
		private void PreisListenNameTextBoxTextChanged(object sender, EventArgs e)
		{
			try
			{
				if(!this.IsFilling)
				{
					this.priceListController.PriceList.Name = this.PreisListenNameTextBox.Text;
					SetFormName();
					UpdateMenus();
				}
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Copies the active flag into the model unless the controls are being filled.
		/// </summary>
		private void PreislisteAktivCheckBoxCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if(!this.IsFilling)
				{
					this.priceListController.PriceList.Active = this.PreislisteAktivCheckBox.Checked;
					UpdateMenus();
				}
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Invalid cell input keeps the cell in edit mode, suppresses the grid's error event and
		/// restores the original value.
		/// </summary>
		private static void PriceListGridCellDataError(object sender, CellDataErrorEventArgs e)
		{
			try
			{
				e.StayInEditMode = true;
				e.RaiseErrorEvent = false;
				e.RestoreOriginalValue = true;
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// In row mode a double click opens the item editor. In cell mode with nothing selected and
		/// the active cell not editing, it enters edit mode. Otherwise it toggles the edit tool.
		/// </summary>
		private void PriceListGridDoubleClickCell(object sender, DoubleClickCellEventArgs e)
		{
			try
			{
				if(this.priceListGrid.FullRowSelect)
				{
					EditRow();
				}
				else if(this.priceListGrid.SelectedItem == null && this.priceListGrid.Grid.Selected.Rows.Count == 0 && !this.priceListGrid.Grid.ActiveCell.IsInEditMode)
				{
					this.priceListGrid.Grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
				}
				else
				{
					this.toolEditEnabled.Checked = !this.toolEditEnabled.Checked;
				}
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		[SuppressMessage("Microsoft.Performance", "CA1502:AvoidExcessiveComplexity")]
		private void PriceListGridKeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Layout is suspended for the whole key handler and resumed in the finally block,
				// also after an exception.
				this.priceListGrid.SuspendLayout();
				SuspendLayout();
				switch(e.KeyCode)
				{
					// In row mode, Tab moves focus to the activity list and selects its focused
					// item, or its first item when nothing is selected.
					case Keys.Tab:

						if(this.priceListGrid.FullRowSelect)
						{
							this.CustomerActivityListView.ActivityList.Focus();
							if(this.CustomerActivityListView.ActivityList.FocusedItem == null)
							{
								if(this.CustomerActivityListView.ActivityList.SelectedItems.Count <= 0 && this.CustomerActivityListView.ActivityList.Items.Count > 0)
								{
									this.CustomerActivityListView.ActivityList.Items[0].Selected = true;
								}
							}
							else
							{
								this.CustomerActivityListView.ActivityList.FocusedItem.Selected = true;
							}
							e.Handled = true;
						}
						break;

					// Ctrl+Down and Ctrl+Up reorder the active item; plain arrows go on to the
					// grid.
					case Keys.Down:
						if(e.Control)
						{
							e.Handled = true;
							MoveDown();
						}
						break;

					case Keys.Up:
						if(e.Control)
						{
							e.Handled = true;
							MoveUp();
						}
						break;
					// F2 enters cell editing when only a cell is active; in row mode it switches
					// the edit tool on.
					case Keys.F2:
						if(this.priceListGrid.SelectedItem == null && this.priceListGrid.Grid.Selected.Rows.Count == 0 && this.priceListGrid.Grid.ActiveCell != null && !this.priceListGrid.Grid.ActiveCell.IsInEditMode)
						{
							this.priceListGrid.Grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
						}
						else if(this.priceListGrid.FullRowSelect)
						{
							this.toolEditEnabled.Checked = true;
						}
						e.Handled = true;
						break;

					// Return enters cell editing when only a cell is active, and otherwise toggles
					// the edit tool's Checked state.
					case Keys.Return:
						if(this.priceListGrid.SelectedItem == null && this.priceListGrid.Grid.Selected.Rows.Count == 0 && this.priceListGrid.Grid.ActiveCell != null && !this.priceListGrid.Grid.ActiveCell.IsInEditMode)
						{
							this.priceListGrid.Grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
						}
						else
						{
							this.toolEditEnabled.Checked = !this.toolEditEnabled.Checked;
						}
						e.Handled = true;
						break;

					// In cell mode, Escape switches the edit tool off; the key counts as handled
					// in both modes.
					case Keys.Escape:
						if(!this.priceListGrid.FullRowSelect)
						{
							if((this.priceListGrid.Grid.ActiveCell != null) && this.priceListGrid.Grid.ActiveCell.IsInEditMode)
							{
								if(this.priceListGrid.Grid.ActiveCell.Text != this.priceListGrid.Grid.ActiveCell.OriginalValue.ToString())
								{
									this.priceListGrid.Grid.ActiveCell.Value = this.priceListGrid.Grid.ActiveCell.Value;
								}
							}
							this.toolEditEnabled.Checked = false;
							e.Handled = true;
						}
						e.Handled = true;
						break;

					// Space flips the Active cell (cell 0) of an item row; child rows are ignored.
					// In cell mode it flips only when the cell isn't editing or the Active column
					// is the one being edited.
					case Keys.Space:
						if(this.priceListGrid.Grid.ActiveRow != null)
						{
							if(this.priceListGrid.Grid.ActiveRow.ParentRow == null)
							{
								if(this.priceListGrid.FullRowSelect)
								{
									this.priceListGrid.Grid.ActiveRow.Cells[0].Value = !(bool)this.priceListGrid.Grid.ActiveRow.Cells[0].Value;
								}
								else
								{
									if(this.priceListGrid.Grid.ActiveCell != null)
									{
										if(!this.priceListGrid.Grid.ActiveCell.IsInEditMode ||
											this.priceListGrid.Grid.ActiveCell.Column.Index == 0)
										{
											this.priceListGrid.Grid.ActiveRow.Cells[0].Value = !(bool)this.priceListGrid.Grid.ActiveRow.Cells[0].Value;
										}
									}
								}
								e.Handled = true;
							}
						}
						break;

					// While a cell is editing, Insert goes to the editor; otherwise it adds a new
					// item after the active one.
					case Keys.Insert:
						if(this.priceListGrid.Grid.ActiveCell != null && this.priceListGrid.Grid.ActiveCell.IsInEditMode)
						{
							e.Handled = false;
						}
						else
						{
							AddNewRowAndFocus();
							e.Handled = true;
						}
						break;

					// While a cell is editing, Delete goes to the editor. Otherwise the mode may
					// change first, and then DelRow runs for child and item rows alike.
					case Keys.Delete:
						if(this.priceListGrid.Grid.ActiveCell != null && this.priceListGrid.Grid.ActiveCell.IsInEditMode)
						{
							e.Handled = false;
						}
						else
						{
							if(this.priceListGrid.SelectedItem == null && this.priceListGrid.Grid.Selected.Rows.Count == 0 && this.priceListGrid.Grid.ActiveCell != null && !this.priceListGrid.Grid.ActiveCell.IsInEditMode)
							{
								this.priceListGrid.Grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
							}
							else if(!this.priceListGrid.FullRowSelect)
							{
								this.toolEditEnabled.Checked = !this.toolEditEnabled.Checked;
							}

							if(this.priceListGrid.Grid.ActiveRow != null && this.priceListGrid.Grid.ActiveRow.ParentRow != null)
							{
								DelRow();
							}
							else
							{
								DelRow();
							}
							e.Handled = true;
						}
						break;
				}
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
			finally
			{
				this.priceListGrid.ResumeLayout();
				ResumeLayout();
			}
		}

		/// <summary>
		/// Clears draggedFromPriceList on every move, then starts a drag when the left button
		/// leaves the drag box and the selection yields activity types. DoDragDrop blocks until the
		/// drop ends, so the flag stays true for the drop handlers.
		/// </summary>
		private void PriceListGridMouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				this.draggedFromPriceList = false;
				if((e.Button & MouseButtons.Left) == MouseButtons.Left)
				{
					if(this.dragBoxFromMouseDown != Rectangle.Empty && !this.dragBoxFromMouseDown.Contains(e.X, e.Y))
					{
						var ativityTypeList = GetItemFromGrid();

						if(ativityTypeList != null && ativityTypeList.Count > 0)
						{
							this.draggedFromPriceList = true;
							DoDragDrop(ativityTypeList, DragDropEffects.Move);
						}
					}
				}
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Keeps buttons and Save state in step with the grid selection.
		/// </summary>
		private void PriceListGridSelectedItemChanged(object sender, EventArgs e)
		{
			UpdateMenus();
		}

		/// <summary>
		/// Does nothing when the position is already active and the edit state already matches.
		/// Otherwise it clears all selections and selects and activates the row. In edit mode it
		/// activates the Name cell and enters editing with the text selected; otherwise it exits
		/// edit mode. A missing row, such as -1, only clears the selection.
		/// </summary>
		private void SelectRow(int position, bool editMode)
		{
			if(GetActivePosition() != position || ((((this.priceListGrid.Grid.ActiveCell == null) || !this.priceListGrid.Grid.ActiveCell.IsInEditMode) && editMode) || (!editMode && (this.priceListGrid.Grid.ActiveCell != null && this.priceListGrid.Grid.ActiveCell.IsInEditMode))))
			{
				var row = GetRowByPosition(position);

				this.priceListGrid.Grid.Selected.Rows.Clear();
				this.priceListGrid.Grid.Selected.Columns.Clear();
				this.priceListGrid.Grid.Selected.Cells.Clear();

				this.priceListGrid.DeselectRow();

				if(row != null)
				{
					row.Selected = true;
					row.Activate();
					this.toolEditEnabled.Checked = editMode;
					// FullRowSelect and the edit tool are kept opposite, which other handlers rely
					// on to tell row mode from cell mode.
					this.priceListGrid.FullRowSelect = !editMode;

					if(editMode)
					{
						row.Cells["Name"].Selected = true;
						row.Cells["Name"].Activate();
						if(this.priceListGrid.Grid.ActiveCell != null && !this.priceListGrid.Grid.ActiveCell.IsInEditMode)
						{
							this.priceListGrid.Grid.PerformAction(UltraGridAction.EnterEditMode);
							this.priceListGrid.Grid.ActiveCell.SelectAll();
						}
					}
					else
					{
						this.priceListGrid.Grid.PerformAction(UltraGridAction.ExitEditMode);
					}
				}
			}
		}

		/// <summary>
		/// Copies the model into the controls under IsFilling. For an existing list that is already
		/// the customer default, the checkbox is disabled so the default cannot be unset here.
		/// </summary>
		private void SetPriceListData()
		{
			this.IsFilling = true;
			this.PreislisteAktivCheckBox.Checked = this.priceListController.PriceList.Active;
			this.PreisListenNameTextBox.Text = this.priceListController.PriceList.Name;
			this.checkBoxDefault.Checked = this.priceListController.IsCustomerDefaultPriceList;
			if(this.priceListController.IsCustomerDefaultPriceList && !this.NewList)
			{
				this.checkBoxDefault.Enabled = false;
			}
			SetFormName();
			this.IsFilling = false;
		}

		/// <summary>
		/// Dispatches toolbar commands by key between Suspend and Resume. "Preisliste Bearbeiten"
		/// applies the tool's new Checked state as the edit mode, and the "AddAll" commands use
		/// every available activity with a fixed price choice.
		/// </summary>
		private void UltraToolbarsManager1ToolClick(object sender, ToolClickEventArgs e)
		{
			try
			{
				Suspend();

				switch (e.Tool.Key)
				{
					case "Schliessen":
						Close();
						break;
					case "Alle Leistungen Entfernen":
						RemoveAllActivitys();
						break;
					case "MoveUp":
						MoveUp();
						break;
					case "MoveDown":
						MoveDown();
						break;
					case "Zeile Löschen":
						DelRow();
						break;
					case "Zeile Hinzufügen":
						AddNewRowAndFocus();
						break;
					case "Preisliste Bearbeiten":
						SelectRow(GetActivePosition(), this.toolEditEnabled.Checked);
						break;
					case "Zeile Bearbeiten":
						EditRow();
						break;
					case "Daten Speichern":
						OnSave();
						break;
					case "AddAllAsDefault":
						AddActivityTypesAsDefault(this.CustomerActivityListView.GetAvailableActivities(), false, DialogResult.Yes);
						break;
					case "AddAllAsNull":
						AddActivityTypesAsDefault(this.CustomerActivityListView.GetAvailableActivities(), false, DialogResult.No);
						break;
					case "AddSelectedActivitiesAsStandard":
						AddActivityTypesAsDefault(this.CustomerActivityListView.GetSelectedActivities(), false, DialogResult.Yes);
						break;
					case "AddSelectedActivitesAsNull":
						AddActivityTypesAsDefault(this.CustomerActivityListView.GetSelectedActivities(), false, DialogResult.No);
						break;
				}
				Resume();
			}
			catch(Exception ex)
			{
				Globals.HandleException(ex, string.Empty, false);
			}
		}

		/// <summary>
		/// Rebuilds the data source from the model, so selection is lost and callers reselect
		/// afterwards. Child rows show the activity price times HoursPerDay rounded to 2 places;
		/// example: 95.50 at 8 hours gives 764.00. Band 0 is then sorted by Position and band 1 by
		/// OrderNo, ascending, and all rows are expanded.
		/// </summary>
		private void UpdateGrids(bool updateActivities)
		{
			if(updateActivities)
			{
				this.CustomerActivityListView.FillList(this.priceListController.PriceList.IsActivityTypeAssigned);
			}

			var rowContent = new object[4];

			var priceListItemList = this.priceListController.PriceList.PriceListItems;

			this.PreislistenUltraDataSource.Rows.Clear();

			for(var i = 0;i < priceListItemList.Count;i++)
			{
				var dataRow = this.PreislistenUltraDataSource.Rows.Add();
				SetRowValues(new object[] { priceListItemList[i].Active, priceListItemList[i].Name, priceListItemList[i].PricePerDay, priceListItemList[i].Position }, dataRow, priceListItemList[i].Guid);

				// Child rows are attached to the item row just added, through the band's first
				// child band.
				var childRows = dataRow.GetChildRows(this.PreislistenUltraDataSource.Band.ChildBands[0]);
				var priceListItemAssignmentList = priceListItemList[i].PriceListItemAssignments;

				for(var a = 0;a < priceListItemAssignmentList.Count;a++)
				{
					var activityType = CacheManager.Instance.ActivityTypeCache.Get(priceListItemAssignmentList[a].ActivityTypeGuid);

					rowContent[0] = activityType.Name;
					rowContent[1] = Math.Round(activityType.Price * CacheManager.Instance.PrimeSettings.HoursPerDay, 2);
					rowContent[2] = activityType.OrderNumber;
					rowContent[3] = activityType.Guid;
					var activityDataRow = childRows.Add(rowContent);
					activityDataRow.Tag = activityType.Guid;
				}
			}
			this.priceListGrid.Grid.DisplayLayout.Bands[0].SortedColumns.Add("Position", false);
			this.priceListGrid.Grid.DisplayLayout.Bands[1].SortedColumns.Add("OrderNo", false);
			this.priceListGrid.Grid.DisplayLayout.Bands[0].SortedColumns.RefreshSort(true);
			this.priceListGrid.Grid.DisplayLayout.Bands[1].SortedColumns.RefreshSort(true);
			this.priceListGrid.Grid.Rows.ExpandAll(true);
		}

		/// <summary>
		/// Add is enabled when the activity list has entries. Remove is enabled when the active row
		/// is an item with children or is itself a child. Save follows the controller's HasChanges.
		/// </summary>
		private void UpdateMenus()
		{
			this.buttonAddActivity.Enabled = this.CustomerActivityListView.ActivityList.Items.Count > 0;
			this.buttonRemoveActivity.Enabled = (this.priceListGrid.Grid.ActiveRow != null) && (this.priceListGrid.Grid.ActiveRow.HasChild() || this.priceListGrid.Grid.ActiveRow.ParentRow != null);
			this.ultraToolbarsManager1.Tools["Daten Speichern"].SharedProps.Enabled = this.priceListController.HasChanges;
			UpdateDialogButtons();
		}

		/// <summary>
		/// Ends the batch Suspend started, in reverse order, and resizes the activity list columns
		/// to their content.
		/// </summary>
		private void Resume()
		{
			this.CustomerActivityListView.ActivityList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			this.CustomerActivityListView.ActivityList.EndUpdate();
			this.priceListGrid.Grid.EndUpdate();
			this.CustomerActivityListView.ActivityList.ResumeLayout();
			this.priceListGrid.Grid.ResumeLayout();
			this.CustomerActivityListView.ResumeLayout();
			this.priceListGrid.ResumeLayout();
		}

		/// <summary>
		/// Starts update and layout batching on both lists; every call needs a matching Resume, or
		/// the controls stay frozen.
		/// </summary>
		private void Suspend()
		{
			this.CustomerActivityListView.ActivityList.BeginUpdate();
			this.priceListGrid.Grid.BeginUpdate();
			this.CustomerActivityListView.ActivityList.SuspendLayout();
			this.priceListGrid.Grid.SuspendLayout();
			this.CustomerActivityListView.SuspendLayout();
			this.priceListGrid.SuspendLayout();
		}

		#endregion

		#endregion

	}
}
