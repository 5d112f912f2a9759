/*
 * Sets up and runs an editable Infragistics grid of pay scales that is bound to the controller's
 * BindablePayScales list. Initialize must run before use. It stores the controller, defines the
 * columns and row buttons, wires the grid events, and only then attaches the data source. Row
 * order is kept in each item's Position, which MoveSelectedItems and GridSorted rewrite as 0, 1, 2
 * and so on, and the grid is resorted by Position after moves and edits. Deleting goes through
 * CountryRecordsDeleting, which checks stored entries with the server, marks the items with
 * SetIsDeleted, and passes the default flag on when the default row is removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prime.Client.Entities;
using Prime.Client.Resources.ResourceHelper;
using Infragistics.Windows.DataPresenter;
using Prime.Client.Controller;
using Prime.Client.Windows;
using System.ComponentModel;
using Prime.Common;
using Prime.Messaging;
using Infragistics.Windows.Editors;
using Infragistics.Windows.DataPresenter.Events;

namespace Prime.Client.Controls
{
	public partial class PayScaleControl
	{
		#region Variablen
		PayScalesController Controller
		{
			get;
			set;
		}

		PayScaleWindow myWindow;
		#endregion

		#region Konstruktoren
		public PayScaleControl()
		{
			InitializeComponent();
		}
		#endregion

		#region Initialisierung
		/// <summary>
		/// Controller is assigned before the columns are built because the Description placeholder
		/// and the button tooltips read its PayScaleDescription. The data source is attached only
		/// after all fields, buttons and handlers are in place.
		/// </summary>
		public void Initialize(PayScalesController controller, PayScaleWindow myWnd)
		{
			myWindow = myWnd;
			Controller = controller;

			payScalesGrid.InitializeLayout();
			payScalesGrid.DoLimitLayoutChange = true;

			payScalesGrid.ApplyCurrentTemplate();
			payScalesGrid.AllowAddNew = true;
			payScalesGrid.AllowDelete = true;
			payScalesGrid.AllowEdit = true;
			payScalesGrid.AllowResize = true;
			payScalesGrid.ShowRecordSelectors = false;
			payScalesGrid.AllowSort = false;
			payScalesGrid.SelectionTypeField = Infragistics.Windows.Controls.SelectionType.Extended;
			payScalesGrid.SelectionTypeCell = Infragistics.Windows.Controls.SelectionType.Extended;
			payScalesGrid.AllowRecordFiltering = false;
			payScalesGrid.ShowGroupBox = false;

			Field fld;
			//Position
			fld = payScalesGrid.AddField("Position", "Pos.", typeof(int), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
			fld.Width = new FieldLength(50.0);
			//Default
			fld = payScalesGrid.AddField("IsDefault", "Standard", typeof(bool), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
			fld.Width = new FieldLength(60.0);
			fld.Settings.CellClickAction = Infragistics.Windows.DataPresenter.CellClickAction.SelectRecord;
			//Bezeichnung
			fld = payScalesGrid.AddField("Description", "Bezeichnung", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
			fld.Settings.EditorStyle = new Style(typeof(Infragistics.Windows.Editors.XamTextEditor), ResourceHelper.GetResource("TextEditorStyle", Resources) as Style);
			fld.Settings.EditorStyle.Setters.Add(new Setter(ValueEditor.ValueConstraintProperty, new ValueConstraint { MaxLength = 50 }));
			fld.Settings.EditorStyle = new Style(typeof(Infragistics.Windows.Editors.XamTextEditor), ResourceHelper.GetResource("TextEditorStyle", Resources) as Style);
			fld.Settings.EditorStyle.Setters.Add(new Setter(ValueEditor.ValueConstraintProperty, new ValueConstraint { MaxLength = 100 }));
			// An empty Description cell shows a placeholder such as "<Neu " plus the controller's
			// description text plus ">".
			fld.Settings.EditorStyle.Setters.Add(new Setter(TextEditorBase.NullTextProperty, "<Neu " + Controller.PayScaleDescription + ">"));
			fld.Width = new FieldLength(115);

			//Scale
			fld = payScalesGrid.AddField("Scale", "Aufpreis", typeof(decimal?), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
			fld.Settings.EditorStyle = ResourceHelper.GetResource("NumericEditorStyle", Resources) as Style;
			// Scale stays in the layout but is not shown.
			fld.Visibility = System.Windows.Visibility.Collapsed;

			// Rows are shown in Position order from the start.
			payScalesGrid.SetSorting("Position", ListSortDirection.Ascending, false);

			//Notiz
			fld = payScalesGrid.AddField("Note", "Notiz", typeof(string), null, true, null, null, 0, null, 0, 5, true, "", true, false, false, null, null, null, true);
			fld.Settings.CellMinWidth = 180;
			fld.Settings.EditorStyle = new Style(typeof(Infragistics.Windows.Editors.XamTextEditor), ResourceHelper.GetResource("TextEditorStyle", Resources) as Style);
			fld.Settings.EditorStyle.Setters.Add(new Setter(XamTextEditor.TextWrappingProperty, TextWrapping.WrapWithOverflow));
			fld.Settings.EditorStyle.Setters.Add(new Setter(XamTextEditor.AcceptsReturnProperty, true));

			#region Buttons
			Field deleteButton = payScalesGrid.AddButton("Delete", "DEL", "X", payScalesGrid.DeleteSelectedRecords, Controller.PayScaleDescription + " löschen");
			// The arrow buttons move the selection by one row, the same as Ctrl+Up and Ctrl+Down.
			payScalesGrid.AddButton("MoveUp", "Up", "^", (a, b) => { MoveSelectedItems(-1); }, Controller.PayScaleDescription + " nach oben verschieben");
			payScalesGrid.AddButton("MoveDown", "Down", "v", (a, b) => { MoveSelectedItems(1); }, Controller.PayScaleDescription + " nach unten verschieben");
			#endregion

			#region EventHandler registieren
			payScalesGrid.RecordsDeleting += CountryRecordsDeleting;
			payScalesGrid.EditModeEnding += GridEditModeEnding;
			payScalesGrid.CellChanged += GridCellChanged;
			payScalesGrid.Sorted += GridSorted;
			payScalesGrid.PreviewKeyDown += GridKeyDown;


			#endregion

			payScalesGrid.ShowGroupBox = false;
			payScalesGrid.AttachDataSource(Controller.BindablePayScales, true);
			payScalesGrid.PerformAutoSize();
			payScalesGrid.RegisterEvents(true);
		}
		#endregion

		#region GridEvents

		private void GridKeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
				{
					//	Record selektiert?
					if (payScalesGrid.GridSelectedItems.Count > 0)
					{
						int? moveIndex = null;
						// Ctrl+Up and Ctrl+Down move by one row, and Ctrl+PageUp and Ctrl+PageDown
						// move by four. Any other key leaves moveIndex null, so the key passes
						// through unhandled.
						switch (e.Key)
						{
							case Key.Down:
								moveIndex = 1;
								break;
							case Key.Up:
								moveIndex = -1;
								break;
							case Key.PageDown:
								moveIndex = 4;
								break;
							case Key.PageUp:
								moveIndex = -4;
								break;
						}
						if (moveIndex != null)
						{
							MoveSelectedItems(moveIndex.Value);
							e.Handled = true;
						}
					}
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc, "", false);
			}
		}

		/// <summary>
		/// index is a signed row offset: negative moves up, positive moves down. The method works
		/// on a copy of the current sorted order, moves each selected item, and then writes the new
		/// order back through Position.
		/// </summary>
		public void MoveSelectedItems(int index)
		{
			try
			{
				int pos = 0;

				//	Sortierte Zeitliste extrahieren
				List<BindablePayScale> zeitListe = new List<BindablePayScale>();
				foreach (DataRecord rec in payScalesGrid.RecordManager.Sorted)
				{
					BindablePayScale zeitItem = (BindablePayScale)rec.DataItem;
					zeitListe.Add(zeitItem);
				}

				//	selektierte Zeiten dem Index nach sortieren
				SortedDictionary<int, BindablePayScale> selectedItems = new SortedDictionary<int, BindablePayScale>();
				foreach (BindablePayScale payScale in payScalesGrid.GridSelectedItems)
				{
					int idx = 0;
					foreach (BindablePayScale item in zeitListe)
					{
						if (item.GetPayScaleId() == payScale.GetPayScaleId())
						{
							break;
						}
						idx++;
					}
					// When moving down, the keys are negated so the SortedDictionary returns the
					// lowest row first. Each item then moves before the item above it can catch up
					// to it. For example, with rows 1 and 2 selected and index +1, the keys are -1
					// and -2: row 2 goes to 3 first, then row 1 goes to 2. If an item is not
					// found, idx ends at the list count. A second missing item would repeat that
					// key, and Add would throw into the catch below.
					selectedItems.Add(idx * (index > 0 ? -1 : 1), payScale);
				}

				//	selektierte Zeiten verschieben
				foreach (BindablePayScale payScale in selectedItems.Values)
				{
					int idx = 0;
					foreach (BindablePayScale item in zeitListe)
					{
						if (item.GetPayScaleId() == payScale.GetPayScaleId())
						{
							zeitListe.Remove(item);
							int moveIndex = idx + index;
							// After Remove the list is one shorter, so the target is clamped to
							// the valid insert range. For example, with five items, moving the
							// last one (idx 4) down gives 5, which is clamped to Count 4, so the
							// item is appended again at the end.
							if (moveIndex > zeitListe.Count)
								moveIndex = zeitListe.Count;
							if (moveIndex < 0)
								moveIndex = 0;
							zeitListe.Insert(moveIndex, item);
							break;
						}
						idx++;
					}
				}

				//	Positionen neu vergeben
				foreach (BindablePayScale zeitItem in zeitListe)
				{
					// Positions are renumbered from 0 in the new list order, so gaps or duplicates
					// left from earlier edits disappear.
					zeitItem.SetPosition(pos);
					pos++;
				}

				// The sort is cleared and set again so the grid re-reads the Position values that
				// were just changed.
				payScalesGrid.ClearSorting();
				payScalesGrid.SetSorting("Position", ListSortDirection.Ascending, false);
				payScalesGrid.RefreshSort();
			}
			catch (Exception e)
			{
				Globals.HandleException(e, "", false);
			}
		}

		/// <summary>
		/// Rewrites every Position from 0 upward so that it matches the order the grid now shows.
		/// </summary>
		private void GridSorted(object sender, SortedEventArgs sortedEventArgs)
		{
			try
			{
				int position = 0;
				foreach (DataRecord rec in payScalesGrid.RecordManager.Sorted)
				{
					((BindablePayScale)rec.DataItem).SetPosition(position);
					position++;
				}
			}
			catch (Exception e)
			{
				Globals.HandleException(e, "", false);
			}
		}

		private void GridCellChanged(object sender, CellChangedEventArgs e)
		{
			try
			{
				if (e.Cell != null && e.Cell.Field != null && e.Cell.Field.Name == "IsDefault")
				{
					// Ending edit mode and updating the record make a default checkbox change take
					// effect at once instead of waiting until the row is left. The row is then
					// selected again.
					e.Cell.EndEditMode();
					e.Cell.Record.Update();
					e.Cell.Record.IsSelected = true;
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc, "", false);
			}
		}

		private void GridEditModeEnding(object sender, EditModeEndingEventArgs e)
		{
			try
			{
				// Edits that the grid is already discarding need no checks.
				if (!e.AcceptChanges)
					return;
				string fieldName = e.Cell.Field.Name;

				if (fieldName == "Description")
				{
					// A null or empty Description is refused. Cancelling keeps the editor open
					// until the user enters text.
					bool textIsNull = e.Editor.Value == null || e.Editor.Value.ToString() == string.Empty;
					if (textIsNull)
					{
						MessageBox.Show("Es dürfen keine Leeren Bezeichnungen vergeben werden!", "Fehlerhafte Eingabe!", MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
						e.AcceptChanges = false;
						e.Cancel = true;
						e.Handled = true;
						return;
					}
				}

				if (e.Cell.Record.IsAddRecord)
				{
					// A new row is committed into the bound list as soon as one of its cells is
					// accepted.
					payScalesGrid.RecordManager.CommitAddRecord();
				}

				// The grid is resorted by Position after every accepted edit, and the edited row
				// is kept active.
				payScalesGrid.ClearSorting();
				payScalesGrid.SetSorting("Position", ListSortDirection.Ascending, false);
				payScalesGrid.RefreshSort();
				if (!e.Cell.Record.IsActive)
					e.Cell.Record.IsActive = true;
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc, "", false);
			}
		}

		private void CountryRecordsDeleting(object sender, RecordsDeletingEventArgs e)
		{
			try
			{
				// The grid's own confirmation prompt is turned off, because the server check below
				// decides whether the deletion goes ahead.
				e.DisplayPromptMessage = false;

				if (!e.Cancel)
				{
					bool changeDefault = false;
					List<BindablePayScale> toDelete = new List<BindablePayScale>();

					foreach (Record record in e.Records)
					{
						if (((BindablePayScale)((DataRecord)record).DataItem).IsDefault)
							changeDefault = true;

						// Only entries already on the server are checked with the server. New
						// entries are marked for deletion without a check.
						if (((BindablePayScale)((DataRecord)record).DataItem).State != EntityState.New)
						{
							// For stored entries, CanDelete runs against the pay scale service
							// with this entry's id. The third callback queues the item in
							// toDelete.
							if (!App.MyMainWindow.ShowChangeInformationWindow(() => Prime.Client.WebService.WebServiceCache.PayScaleService.CanDelete(((BindablePayScale)((DataRecord)record).DataItem).GetPayScaleId()),
									() => { return true; },
									() => { toDelete.Add((BindablePayScale)((DataRecord)record).DataItem); },
									"DeletePayscale16", false))
							{
								// If any stored record cannot be deleted, the whole deletion is
								// cancelled, and no record is marked deleted.
								e.Cancel = true;
							}
						}
						else
						{
							toDelete.Add((BindablePayScale)((DataRecord)record).DataItem);
						}
					}
					if (!e.Cancel)
					{
						// Items are only marked deleted here, after every record has passed its
						// check.
						foreach (BindablePayScale item in toDelete)
							item.SetIsDeleted();
						if (changeDefault)
						{
							// Only the first item in BindablePayScales is looked at. If that item
							// is itself deleted, no item is made the default.
							foreach (BindablePayScale item in Controller.BindablePayScales)
							{
								if (item.State == EntityState.Deleted)
									break;
								item.IsDefault = true;
								break;
							}
						}
					}
					// The controller is told about the deletion even when the server check
					// cancelled it.
					Controller.PayScaleControllerPropertyChanged(this, new PropertyChangedEventArgs("deleted"));
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc, "", false);
			}
		}
		#endregion
	}
}
