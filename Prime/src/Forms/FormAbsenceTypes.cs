/*
 * Loads absence types, color rules and default color rules through an AbsenceTypeController, shows
 * them in three ColorLegendGrid controls and saves all three lists back in one batch. Loading runs
 * in the base dialog's background worker, and its completion sets up the grids, binds the
 * controller's lists and, when the color module setting is off, shows only the absence grid. Grid
 * and controller handlers are attached only by RegisterEvents, and DeregisterEvents is called
 * before rebinding and saving so those steps reach no handler. Toolbar and context-menu clicks all
 * go through one handler that switches on the tool key. Most methods pass exceptions to
 * Globals.HandleException and then close the dialog.
 */
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Prime.Client.Caching;
using Prime.Client.Controller;
using Prime.Client.Controls;
using Prime.Client.Resources;
using Prime.Client.WebService;
using Prime.DataObjects;
using Prime.Entities;
using Prime.Messaging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Prime.Client.Forms
{
	public partial class FormAbsenceTypes : BaseDialog
	{
		/// <summary>
		/// Holds the three data lists and their change tracking; HasChanges, saving, deleting and
		/// restoring defaults all go through this one instance.
		/// </summary>
		private readonly AbsenceTypeController absenceTypeController;

		public FormAbsenceTypes()
		{
			try
			{
				InitializeComponent();

				// The keys must match the tool keys in InitializeComponent; setting shared props
				// gives the same icon to the toolbar button and to its copy in the context menu.
				Prime.Client.Resources.ResourceHelper.ResourceHelper.SetAppearance(ultraToolbarsManager.Tools["ButtonToolDelete"].SharedPropsInternal, "DeleteAbsenceType");
				Prime.Client.Resources.ResourceHelper.ResourceHelper.SetAppearance(ultraToolbarsManager.Tools["ButtonToolNew"].SharedPropsInternal, "NewAbsenceType");
				Prime.Client.Resources.ResourceHelper.ResourceHelper.SetAppearance(ultraToolbarsManager.Tools["ButtonEdit"].SharedPropsInternal, "EditAbsenceType");
				Prime.Client.Resources.ResourceHelper.ResourceHelper.SetAppearance(ultraToolbarsManager.Tools["ButtonToolRestoreDefaults"].SharedPropsInternal, "Execute");

				AskForSaveOnClose = true;

				absenceTypeController = new AbsenceTypeController();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			try
			{
				// Starts loading before base.OnLoad; the data arrives on the worker in
				// OnBackgroundWorkerDoWork, and the grids are set up only in
				// OnBackgroundWorkerRunCompleted.
				RunBackgroundWorker();

				base.OnLoad(e);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
		protected override bool HasChanges
		{
			get
			{
				return absenceTypeController.HasChanges;
			}
		}

		protected override void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Runs on the worker thread, so this method does only the controller load and no
				// grid work.
				absenceTypeController.Load(true);
				base.OnBackgroundWorkerDoWork(sender, e);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// Handlers come off before the grids are initialized; UpdateData attaches them
				// again at its end.
				DeregisterEvents();

				// With ModuleEditColors on, all three grids get the four module names, otherwise
				// only "Calender"; only absenceGrid gets true as the third argument, and all three
				// get the default color definitions as the last one.
				colorGridDefault.Init(true, CacheManager.Instance.PrimeSettings.ModuleEditColors? new List<string> { "Calender", "Booking", "Report", "Web" } : new List<string> { "Calender" }, false, true, absenceTypeController.ColorDefinitionDefault);
				colorGrid.Init(true, CacheManager.Instance.PrimeSettings.ModuleEditColors? new List<string> { "Calender", "Booking", "Report", "Web" } : new List<string> { "Calender" }, false, true, absenceTypeController.ColorDefinitionDefault);
				absenceGrid.Init(true, CacheManager.Instance.PrimeSettings.ModuleEditColors? new List<string> { "Calender", "Booking", "Report", "Web" } : new List<string> { "Calender" }, true, true, absenceTypeController.ColorDefinitionDefault);

				UpdateData();

				// With the color module off, the split panels holding the color grids are hidden
				// and absenceGrid, docked Fill, is moved straight into panelMain so it fills the
				// whole area.
				if (!CacheManager.Instance.PrimeSettings.ModuleEditColors)
				{
					splitContainer1.Visible = false;
					absenceGrid.Parent = panelMain;
				}

				base.OnBackgroundWorkerRunCompleted(sender, e);

				// Called after the base completion so the edit-directly tool ends up hidden.
				UpdateDialogButtons();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		protected override void UpdateDialogButtons()
		{
			try
			{
				// Hidden on every button update; through SharedProps this hides it in the toolbar
				// and in the popup menu.
				ultraToolbarsManager.Tools["StateButtonToolEditDirectly"].SharedProps.Visible = false;

				base.UpdateDialogButtons();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		protected override bool OnSave()
		{
			try
			{
				// Handlers are detached for the save, so changes the controller makes while saving
				// do not refresh rows or buttons. UpdateData attaches them again after a successful
				// save, and a failed save attaches them again once its message is shown.
				DeregisterEvents();

				// Save runs synchronously on the UI thread, so the form is disabled with a wait
				// cursor until it returns.
				Enabled = false;
				Cursor = Cursors.WaitCursor;

				SetStatusMessageSaving();
				// One result per list, in order: absence types, color rules, default color rules.
				Tuple<BatchUpdateResult<AbsenceTypeData>, BatchUpdateResult<ColorDefinitionData>, BatchUpdateResult<ColorDefinitionDefaultData>> result = absenceTypeController.Save();

				bool success = false;
				// A false Result in any of the three counts as a failed save; each section of the
				// message is added only when its NotDeleted list is non-null and non-empty,
				// absence types listed by Description and color rules by Comment.
				if ((!result.Item1.Result) || (!result.Item2.Result) || (!result.Item3.Result))
				{
					StringBuilder message = new StringBuilder();

					if (result.Item1.NotDeleted != null
						&& result.Item1.NotDeleted.Count > 0)
					{
						message.Append("Folgende Abwesenheitstypen konnten nicht gelöscht werden, da sie bereits verwendet werden:");
						message.AppendLine();
						message.AppendLine();

						foreach (AbsenceTypeData atd in result.Item1.NotDeleted)
						{
							message.AppendLine(atd.Description);
						}
					}
					if (result.Item2.NotDeleted != null
						&& result.Item2.NotDeleted.Count > 0)
					{
						message.Append("Folgende Farbregeln konnten nicht gelöscht werden, da sie bereits verwendet werden:");
						message.AppendLine();
						message.AppendLine();

						foreach (ColorDefinitionData cdd in result.Item2.NotDeleted)
						{
							message.AppendLine(cdd.Comment);
						}
					}
					if (result.Item3.NotDeleted != null
						&& result.Item3.NotDeleted.Count > 0)
					{
						message.Append("Folgende Standardfarbregeln konnten nicht gelöscht werden, da sie bereits verwendet werden:");
						message.AppendLine();
						message.AppendLine();

						foreach (ColorDefinitionDefaultData cdd in result.Item3.NotDeleted)
						{
							message.AppendLine(cdd.Comment);
						}
					}

					MessageBox.Show(this, message.ToString(), "Fehler beim Speichern!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					RegisterEvents();

					success = false;
				}
				else
				{
					success = true;
					// Rebinds all three grids to the controller's lists, selects the first row and
					// attaches the handlers again.
					UpdateData();
				}

				// Runs on both the success and the failure path, after the handlers are back.
				UpdateDialogButtons();

				Enabled = true;
				Cursor = Cursors.Default;
				SetStatusMessageReady();

				return success;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}

			// Reached only after an exception, when Close has already been called.
			return false;
		}

		private void GridDoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			try
			{
				// Recomputes delete rights for the double-clicked row: a type whose Editable is
				// false can be deleted neither in the grid nor with the toolbar button.
				if (absenceGrid.Grid.ActiveItem is AbsenceType)
				{
					AbsenceType absenceType = absenceGrid.Grid.ActiveItem as AbsenceType;

					absenceGrid.Grid.AllowDelete = (absenceType.Editable ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False);
					ultraToolbarsManager.Tools["ButtonToolDelete"].SharedProps.Enabled = (absenceGrid.Grid.AllowDelete == Infragistics.Win.DefaultableBoolean.True);
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		private void AbsenceGridBeforeDelete(object sender, CancelEventArgs e)
		{
			try
			{
				// Reads SelectedItem, not ActiveItem; when it is not an AbsenceType, Cancel is
				// left as the caller set it. Unlike the other handlers, this catch does not close
				// the dialog.
				if (absenceGrid.Grid.SelectedItem is AbsenceType)
				{
					AbsenceType absenceType = absenceGrid.Grid.SelectedItem as AbsenceType;

					if (absenceType.Editable)
					{
						// The delete goes ahead only when the change window returns true;
						// CanDelete is passed as the check and controller Delete as the action,
						// with an empty third action.
						e.Cancel = !App.MyMainWindow.ShowChangeInformationWindow(
							() => WebServiceCache.AbsenceTypeService.CanDelete(absenceType.Id),
							() => absenceTypeController.Delete(absenceType),
							() => { },
							"DeleteAbsenceType16", false
						);
					}
					else
					{
						// Non-editable types are never deleted through the grid.
						e.Cancel = true;
					}
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
		}

		private void AbsenceTypeControllerDetailsChanged(object sender, EventArgs args)
		{
			try
			{
				// Only the active row is refreshed, so it shows the values just changed through
				// the controller.
				if (absenceGrid.Grid.Grid.ActiveRow != null)
				{
					absenceGrid.Grid.Grid.ActiveRow.Refresh();
				}
				UpdateDialogButtons();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		private void UltraToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
		{
			try
			{
				switch (e.Tool.Key)
				{
					case "ButtonToolRestoreDefaults":
						// The default button is No, so Enter or any answer other than Yes leaves
						// every value unchanged.
						if (MessageBox.Show(this, "Es werden sämtliche Vorder- und Hintergrundfarben für den Prime-Admin und die Buchungen (Browser) auf Standardwerte umgestellt!"+ Environment.NewLine + "Im Prime-Admin betrifft das insbesondere die Buchungsübersicht und den Mitarbeiter Kalender.",
							"Vorsicht!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) { break; } 

						// Keyed by Id; a second default with the same Id makes Dictionary.Add
						// throw, which the catch below turns into closing the dialog.
						Dictionary<Guid, ColorDefinition> colorDefintions = new Dictionary<Guid, ColorDefinition>();

						foreach (ColorDefinition colorDefault in absenceTypeController.ColorDefinitionDefault)
						{
							colorDefintions.Add(colorDefault.Id, colorDefault);

							// Every color rule whose Id equals a default's Id takes that default's
							// values through Apply.
							foreach (ColorDefinition color in absenceTypeController.ColorDefinitions)
							{
								if (color.Id == colorDefault.Id)
								{
									color.Apply(colorDefault);
								}
							}
						}

						foreach (AbsenceType absenceType in absenceTypeController.AbsenceTypeList)
						{
							ColorDefinition defaultColor = absenceType.GetDefault(colorDefintions);
							// Types with Id up to 5 also get description, comment and short code
							// from the default; all types get the bold flags and the colors.
							if(absenceType.Id <= 5)
							{
								absenceType.Description = defaultColor.TypeDescription;
								absenceType.Comment = defaultColor.Comment;
								absenceType.ShortCode = defaultColor.ShortCode;
							}
							// These changes live only in the controller's lists until OnSave runs.
							absenceType.AdminSetBold = defaultColor.AdminSetBold;
							absenceType.AdminBackColor = defaultColor.AdminBackColor;
							absenceType.AdminForeColor = defaultColor.AdminForeColor;
							absenceType.AdminBorderColor = defaultColor.AdminBorderColor;
							absenceType.AdminBookingBold = defaultColor.AdminBookingBold;
							absenceType.AdminBookingBackColor = defaultColor.AdminBookingBackColor;
							absenceType.AdminBookingForeColor = defaultColor.AdminBookingForeColor;
							absenceType.AdminBookingBorderColor = defaultColor.AdminBookingBorderColor;
							absenceType.ReportBold = defaultColor.ReportBold;
							absenceType.AdminReportBackColor = defaultColor.AdminReportBackColor;
							absenceType.AdminReportForeColor = defaultColor.AdminReportForeColor;
							absenceType.AdminReportBorderColor = defaultColor.AdminReportBorderColor;
							absenceType.WebBold = defaultColor.WebBold;
							absenceType.WebBackColor = defaultColor.WebBackColor;
							absenceType.WebForeColor = defaultColor.WebForeColor;
							absenceType.WebBorderColor = defaultColor.WebBorderColor;
						}
						break;
					case "ButtonEdit":
						EditCurrentRow();
						break;
					case "ButtonToolNew":
						// AddNew appends the item, which is why CancelNew below removes the one at
						// Count - 1.
						AbsenceType newAbsenceType = absenceTypeController.AbsenceTypeList.AddNew();
						newAbsenceType.InternalData.AdminBorderColor = 16777215;
						newAbsenceType.InternalData.AdminForeColor = 16777215;
						newAbsenceType.MarkAsNew();

						// Only an explicit Cancel removes the new row; a null result or any other
						// result keeps it.
						DialogResult? newResult = absenceGrid.ShowDetails(newAbsenceType);

						if (newResult.HasValue
							&& newResult.Value == DialogResult.Cancel)
						{
							absenceTypeController.AbsenceTypeList.CancelNew((absenceTypeController.AbsenceTypeList.Count - 1));
						}
						// Moves the selection back to the first row, not to the new one.
						UpdateSelection();
						break;
					case "ButtonToolDelete":
						if (absenceGrid.Grid.Grid.ActiveRow != null)
						{
							absenceGrid.Grid.Grid.ActiveRow.Delete();
							// Selection returns to the first row, and the delete button is
							// recomputed for it.
							UpdateSelection();
						}
						break;
					case "ButtonToolClose":
						OnButtonCancelClicked();
						break;
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		private void AbsenceGridSelectedItemChanged(object sender, EventArgs e)
		{
			try
			{
				if (absenceGrid.Grid.ActiveItem is AbsenceType)
				{
					AbsenceType absenceType = absenceGrid.Grid.ActiveItem as AbsenceType;

					absenceGrid.Grid.AllowDelete = (absenceType.Editable ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False);
					ultraToolbarsManager.Tools["ButtonToolDelete"].SharedProps.Enabled = (absenceType.Editable);
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		private void RegisterEvents()
		{
			try
			{
				// Each += here has a matching -= in DeregisterEvents; since a delegate built from
				// the same method removes one matching subscription, the two methods must stay in
				// step.
				absenceTypeController.DetailsChanged += new AbsenceTypeController.DetailsChangedDelegate(AbsenceTypeControllerDetailsChanged);
				absenceGrid.Grid.BeforeDelete += new CancelEventHandler(AbsenceGridBeforeDelete);
				absenceGrid.Grid.Grid.DoubleClickRow += new DoubleClickRowEventHandler(GridDoubleClickRow);
				absenceTypeController.DetailsChanged += new AbsenceTypeController.DetailsChangedDelegate(AbsenceTypeControllerDetailsChanged);
				absenceGrid.Grid.SelectedItemChanged += new Prime.Client.Controls.GridBase.SelectedItemChangedDelegate(AbsenceGridSelectedItemChanged);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		private void DeregisterEvents()
		{
			try
			{
				// Removing a handler that is not attached does nothing, so this may run before the
				// first RegisterEvents.
				absenceTypeController.DetailsChanged -= new AbsenceTypeController.DetailsChangedDelegate(AbsenceTypeControllerDetailsChanged);
				absenceGrid.Grid.BeforeDelete -= new CancelEventHandler(AbsenceGridBeforeDelete);
				absenceGrid.Grid.Grid.DoubleClickRow -= new DoubleClickRowEventHandler(GridDoubleClickRow);
				absenceTypeController.DetailsChanged -= new AbsenceTypeController.DetailsChangedDelegate(AbsenceTypeControllerDetailsChanged);
				absenceGrid.Grid.SelectedItemChanged -= new Prime.Client.Controls.GridBase.SelectedItemChangedDelegate(AbsenceGridSelectedItemChanged);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
		
		private void EditCurrentRow()
		{
			// No try/catch here; exceptions go to the catch of the calling toolbar handler.
			if (absenceGrid.Grid.SelectedItem is AbsenceType && ((AbsenceType)absenceGrid.Grid.SelectedItem).Editable)
			{
				// Only editable types open a details window.
				absenceGrid.ShowDetails(absenceGrid.Grid.SelectedItem);
			}
		}

		private void UpdateData()
		{
			try
			{
				// Rebinding and the first-row selection below run with no handlers attached;
				// UpdateSelection calls the selection handler directly instead.
				DeregisterEvents();

				colorGridDefault.SetDataSource(absenceTypeController.ColorDefinitionDefault);
				colorGrid.SetDataSource(absenceTypeController.ColorDefinitions);
				absenceGrid.SetDataSource(absenceTypeController.AbsenceTypeList);

				UpdateSelection();

				RegisterEvents();
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}

		private void UpdateSelection()
		{
			try
			{
				// An empty grid keeps its current selection; otherwise the first row is activated
				// and selected.
				if (absenceGrid.Grid.RowCount > 0)
				{
					absenceGrid.Grid.Grid.ActiveRow = absenceGrid.Grid.Grid.Rows[0];
					absenceGrid.Grid.Grid.ActiveRow.Selected = true;
				}

				// Called with null arguments because the handler may be detached at this point;
				// the handler reads only the grid's active item, and with no AbsenceType active it
				// changes nothing.
				AbsenceGridSelectedItemChanged(null, null);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
				Close();
			}
		}
	}
}
