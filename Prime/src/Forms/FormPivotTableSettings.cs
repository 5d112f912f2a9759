/*
 * Lets the user edit a PivotTableSettingsTemplateData object in a six-tab dialog without changing
 * the caller's object until save. The constructor keeps the passed-in object and works on a clone.
 * After the base background worker completes, the clone's values are pushed into the controls, and
 * only then are change handlers attached. Every control change runs UpdateDialogButtons, which
 * copies all control values back into the clone, disables controls by spreadsheet writer version
 * and by dependent checkbox, then defers to the base class. HasChanges compares the original with
 * the clone. OnSave sets a flag so that the next update also writes the control values into the
 * original before the base save runs.
 */
using Prime.Common;
using Prime.DataObjects;
using Prime.GenericReporting.SpreadsheetGenerator;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TabPageItem = Infragistics.Win.UltraWinTabControl.UltraTab;

namespace Prime.Client.Forms
{
	public class FormPivotTableSettings : BaseDialog
	{
		#region Members
		// the copy of the pivot settings that is modified
		// while in the dialog
		readonly PivotTableSettingsTemplateData pivotSettings;

		// the original pivot settings object that is passed in
		// and against which changes are checked
		readonly PivotTableSettingsTemplateData originalPivotSettings;

		/// <summary>
		/// False until OnSave sets it; nothing clears it afterwards, so from the first save on
		/// every UpdateDialogButtons call writes the control values into the caller's original
		/// object as well as into the clone.
		/// </summary>
		private bool applyToOrignial;
		#endregion

		#region Constructor

		/// <summary>
		/// Use to create this form with specified pivot table settings
		/// </summary>
		public FormPivotTableSettings(PivotTableSettingsTemplateData pivotSettingsData)
		{
			// Must run first: every later step reads or writes the controls it creates, and it
			// sets ShowButtonApply to true, which the assignment below then overrides.
			InitializeComponent();

			// assign the original settings object to the member
			originalPivotSettings = pivotSettingsData;

			// create a clone of the sent in object
			pivotSettings = (PivotTableSettingsTemplateData)pivotSettingsData.Clone();

			this.ShowButtonApply = false;
			this.AskForSaveOnClose = true;
			// Pressing Enter in the dialog clicks OK, as WinForms does for a form's AcceptButton.
			this.AcceptButton = buttonOK;
		}
		#endregion

		#region Properties

		/// <summary>
		/// is the data valid?
		/// </summary>
		protected override bool IsValid
		{
			// Both conditions must hold: a dialog with the name "Pivot1" and no edits is invalid
			// because HasChanges is false, and an empty name is invalid whatever else changed; a
			// name of only spaces passes the check.
			get { return this.textBoxPivotSheetName.Text != string.Empty && this.HasChanges; }
		}

		/// <summary>
		/// have any changes been made?
		/// </summary>
		protected override bool HasChanges
		{
			// Relies on PivotTableSettingsTemplateData.Equals; since UpdatePivot keeps the clone
			// in step with the controls, this reflects the user's edits as of the last control
			// event.
			get { return !this.originalPivotSettings.Equals(this.pivotSettings); }
		}
		#endregion

		#region Methods

		/// <summary>
		/// call the OnLoad method
		/// </summary>
		/// <param name="e"></param>		
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Control values are not loaded here; they are filled in
			// OnBackgroundWorkerRunCompleted once this worker finishes.
			RunBackgroundWorker();
		}

		/// <summary>
		/// override the OnBackgroundWorkerRunCompleted method
		/// and load the data in the form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// If an exception occurs partway, the controls and handlers set before it stay set,
			// the rest are skipped, and the form is not re-enabled below.
			try
			{
				// Load values from pivot settings object into controls
				checkBoxMergeLabels.Checked = pivotSettings.MergeLabels;
				ultraNumericEditorCompactRowIndent.Value = pivotSettings.CompactRowIndent;
				// The combo holds two entries, so PageFieldOrder must be 0 or 1 (or -1 for no
				// selection); any other value makes the SelectedIndex setter throw.
				comboBoxPageFieldOrder.SelectedIndex = pivotSettings.PageFieldOrder;
				ultraNumericEditorPageFieldWrapCount.Value = pivotSettings.PageFieldWrapCount;
				checkBoxDisplayErrorString.Checked = pivotSettings.DisplayErrorString;
				textBoxErrorString.Text = pivotSettings.ErrorString;
				checkBoxDisplayNullString.Checked = pivotSettings.DisplayNullString;
				textBoxNullString.Text = pivotSettings.NullString;
				checkBoxHasAutoFormat.Checked = pivotSettings.HasAutoFormat;
				checkBoxPreserveFormatting.Checked = pivotSettings.PreserveFormatting;
				checkBoxRowGrand.Checked = pivotSettings.RowGrand;
				checkBoxColumnGrand.Checked = pivotSettings.ColumnGrand;
				checkBoxSubtotalHiddenPageItems.Checked = pivotSettings.SubtotalHiddenPageItems;
				checkBoxSortUsingCustomLists.Checked = pivotSettings.SortUsingCustomLists;
				checkBoxShowDrillIndicators.Checked = pivotSettings.ShowDrillIndicators;
				checkBoxDisplayContextTooltips.Checked = pivotSettings.DisplayContextTooltips;
				checkBoxDisplayFieldCaptions.Checked = pivotSettings.DisplayFieldCaptions;
				checkBoxInGridDropZones.Checked = pivotSettings.InGridDropZones;
				checkBoxShowValuesRow.Checked = pivotSettings.ShowValuesRow;
				checkBoxDisplayImmediateItems.Checked = pivotSettings.DisplayImmediateItems;
				// SortAscending is carried only by the A-to-Z button; the data-source-order button
				// is never read or written by this class.
				radioButtonFieldListSortAscending.Checked = pivotSettings.SortAscending;
				checkBoxPrintDrillIndicators.Checked = pivotSettings.PrintDrillIndicators;
				checkBoxRepeatItemsOnEachPrintedPage.Checked = pivotSettings.RepeatItemsOnEachPrintedPage;
				checkBoxPrintTitles.Checked = pivotSettings.PrintTitles;
				checkBoxSaveData.Checked = pivotSettings.SaveData;
				checkBoxEnableDrilldown.Checked = pivotSettings.EnableDrilldown;
				checkBoxRefreshOnFileOpen.Checked = pivotSettings.RefreshOnFileOpen;
				// The combo holds three entries, so MissingItemsLimit must be 0, 1 or 2 (or -1);
				// other values throw.
				comboBoxMissingItemsLimit.SelectedIndex = pivotSettings.MissingItemsLimit;
				// TextBox.MaxLength limits only typing, so a stored name longer than 50 characters
				// still loads in full.
				textBoxPivotSheetName.Text = pivotSettings.Name;
				textBoxAlternativeText.Text = pivotSettings.AlternateText;
				textBoxSummary.Text = pivotSettings.SummaryText;

				// Add event handlers
				checkBoxMergeLabels.CheckedChanged += UpdateDialogButtonsEvent;
				// Handlers are attached only after every control is loaded; attaching them first
				// would make each assignment above run UpdatePivot and copy not-yet-loaded control
				// defaults into the clone.
				ultraNumericEditorCompactRowIndent.ValueChanged += UpdateDialogButtonsEvent;
				comboBoxPageFieldOrder.SelectedIndexChanged += UpdateDialogButtonsEvent;
				ultraNumericEditorPageFieldWrapCount.ValueChanged += UpdateDialogButtonsEvent;
				checkBoxDisplayErrorString.CheckedChanged += UpdateDialogButtonsEvent;
				textBoxErrorString.TextChanged += UpdateDialogButtonsEvent;
				checkBoxDisplayNullString.CheckedChanged += UpdateDialogButtonsEvent;
				textBoxNullString.TextChanged += UpdateDialogButtonsEvent;
				checkBoxHasAutoFormat.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxPreserveFormatting.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxRowGrand.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxColumnGrand.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxSubtotalHiddenPageItems.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxSortUsingCustomLists.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxShowDrillIndicators.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxDisplayContextTooltips.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxDisplayFieldCaptions.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxInGridDropZones.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxShowValuesRow.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxDisplayImmediateItems.CheckedChanged += UpdateDialogButtonsEvent;
				radioButtonFieldListSortAscending.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxPrintDrillIndicators.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxRepeatItemsOnEachPrintedPage.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxPrintTitles.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxSaveData.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxEnableDrilldown.CheckedChanged += UpdateDialogButtonsEvent;
				checkBoxRefreshOnFileOpen.CheckedChanged += UpdateDialogButtonsEvent;
				comboBoxMissingItemsLimit.SelectedIndexChanged += UpdateDialogButtonsEvent;
				textBoxPivotSheetName.TextChanged += UpdateDialogButtonsEvent;
				textBoxAlternativeText.TextChanged += UpdateDialogButtonsEvent;
				textBoxSummary.TextChanged += UpdateDialogButtonsEvent;

				this.Cursor = Cursors.Default;
				Application.DoEvents();

				base.OnBackgroundWorkerRunCompleted(sender, e);
				this.Enabled = true;
				// The first full sync: it copies every control into the clone and applies the
				// version and checkbox enabling rules, which do not take effect before this point.
				UpdateDialogButtons();
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc, "", false);
			}
		}

		/// <summary>
		/// update the controls that handle the dialog's buttons
		/// on this dialog members changing object data, so a delegate
		/// </summary>
		private void UpdateDialogButtonsEvent(object sender, EventArgs e)
		{
			// Shared by every editable control; sender and arguments are ignored, and each change
			// reruns the whole sync rather than updating one field.
			UpdateDialogButtons();
		}

		/// <summary>
		/// update the status of all dialog buttons
		/// </summary>
		protected override void UpdateDialogButtons()
		{
			try
			{
				// update this object with the data from the dialog
				UpdatePivot(pivotSettings);

				// if apply to original is set, then update the original object as well
				if (this.applyToOrignial)
					UpdatePivot(originalPivotSettings);

				// Example: with IntVersion 11 both this block and the one below run, with 12 only
				// the block below runs, and with 13 or more neither does. Disabling only blocks
				// user edits; UpdatePivot still copies these controls' values into the data.
				if (Prime.GenericReporting.SpreadsheetGenerator.SpreadsheetWriter.IntVersion < 12)
				{
					ultraNumericEditorCompactRowIndent.Enabled = false;
					checkBoxSortUsingCustomLists.Enabled = false;
					checkBoxShowDrillIndicators.Enabled = false;
					checkBoxDisplayContextTooltips.Enabled = false;
					checkBoxDisplayFieldCaptions.Enabled = false;
					checkBoxInGridDropZones.Enabled = false;
					radioButtonFieldListSortAscending.Enabled = false;
					radioButtonNotFieldListSortAscending.Enabled = false;
					checkBoxPrintDrillIndicators.Enabled = false;
				}
				if (Prime.GenericReporting.SpreadsheetGenerator.SpreadsheetWriter.IntVersion < 13)
				{
					checkBoxShowValuesRow.Enabled = false;
					textBoxAlternativeText.Enabled = false;
					textBoxSummary.Enabled = false;
				}

				// ShowValuesRow can be edited only while in-grid drop zones is unchecked; this is
				// re-evaluated on every change.
				this.checkBoxShowValuesRow.Enabled = !this.checkBoxInGridDropZones.Checked;
				// pivotSettings was just refreshed by UpdatePivot, so each text box follows its
				// checkbox immediately; disabled text boxes keep their text, and it is still
				// stored.
				textBoxErrorString.Enabled = pivotSettings.DisplayErrorString;
				textBoxNullString.Enabled = pivotSettings.DisplayNullString;
				// Called last so the base class runs only after the clone and the control states
				// are up to date.
				base.UpdateDialogButtons();
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc, "", false);
			}

		}

		/// <summary>
		/// update the dialog data objects with the settings in the
		/// form's controls
		/// </summary>
		private void UpdatePivot(PivotTableSettingsTemplateData data)
		{
			// Writes every field, not only changed ones; it is called with the clone on each
			// update and also with the original once applyToOrignial is set.
			try
			{
				data.MergeLabels = checkBoxMergeLabels.Checked;
				data.CompactRowIndent = (int)ultraNumericEditorCompactRowIndent.Value;
				// SelectedIndex is -1 when the combo has no selection, and that value is stored
				// unchanged.
				data.PageFieldOrder = comboBoxPageFieldOrder.SelectedIndex;
				data.PageFieldWrapCount = (int)ultraNumericEditorPageFieldWrapCount.Value;
				data.DisplayErrorString = checkBoxDisplayErrorString.Checked;
				data.ErrorString = textBoxErrorString.Text;
				data.DisplayNullString = checkBoxDisplayNullString.Checked;
				data.NullString = textBoxNullString.Text;
				data.HasAutoFormat = checkBoxHasAutoFormat.Checked;
				data.PreserveFormatting = checkBoxPreserveFormatting.Checked;
				data.RowGrand = checkBoxRowGrand.Checked;
				data.ColumnGrand = checkBoxColumnGrand.Checked;
				data.SubtotalHiddenPageItems = checkBoxSubtotalHiddenPageItems.Checked;
				data.SortUsingCustomLists = checkBoxSortUsingCustomLists.Checked;
				data.ShowDrillIndicators = checkBoxShowDrillIndicators.Checked;
				data.DisplayContextTooltips = checkBoxDisplayContextTooltips.Checked;
				data.DisplayFieldCaptions = checkBoxDisplayFieldCaptions.Checked;
				data.InGridDropZones = checkBoxInGridDropZones.Checked;
				data.ShowValuesRow = checkBoxShowValuesRow.Checked;
				data.DisplayImmediateItems = checkBoxDisplayImmediateItems.Checked;
				data.SortAscending = radioButtonFieldListSortAscending.Checked;
				data.PrintDrillIndicators = checkBoxPrintDrillIndicators.Checked;
				data.RepeatItemsOnEachPrintedPage = checkBoxRepeatItemsOnEachPrintedPage.Checked;
				data.PrintTitles = checkBoxPrintTitles.Checked;
				data.SaveData = checkBoxSaveData.Checked;
				data.EnableDrilldown = checkBoxEnableDrilldown.Checked;
				data.RefreshOnFileOpen = checkBoxRefreshOnFileOpen.Checked;
				data.MissingItemsLimit = comboBoxMissingItemsLimit.SelectedIndex;
				data.Name = textBoxPivotSheetName.Text;
				data.AlternateText = textBoxAlternativeText.Text;
				data.SummaryText = textBoxSummary.Text;
			}
			catch (Exception exc)
			{
				// If a conversion throws, fields assigned before it keep their new values and
				// those after it keep their old ones.
				Globals.HandleException(exc, "", false);
			}
		}

		/// <summary>
		/// apply the changes to the original object and call the base class save method
		/// </summary>
		/// <returns>true if saved</returns>
		protected override bool OnSave()
		{
			// Order matters: the flag must be set before UpdateDialogButtons so that this call
			// copies the controls into the original before base.OnSave runs.
			try
			{
				this.applyToOrignial = true;
				this.UpdateDialogButtons();
				return base.OnSave();
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc, "", false);
				return false;
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose; base.Dispose runs in
			// both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			TabPageItem labelLayoutFormatTab = new TabPageItem();
			TabPageItem labelSumsFilterTab = new TabPageItem();
			TabPageItem labelDisplayTab = new TabPageItem();
			TabPageItem labelPrintTab = new TabPageItem();
			TabPageItem labelDataTab = new TabPageItem();
			TabPageItem labelAdditionalTab = new TabPageItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPivotTableSettings));
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.comboBoxPageFieldOrder = new System.Windows.Forms.ComboBox();
			this.label38 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.textBoxNullString = new System.Windows.Forms.TextBox();
			this.textBoxErrorString = new System.Windows.Forms.TextBox();
			this.checkBoxPreserveFormatting = new System.Windows.Forms.CheckBox();
			this.checkBoxHasAutoFormat = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayNullString = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayErrorString = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.ultraNumericEditorPageFieldWrapCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraNumericEditorCompactRowIndent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.checkBoxMergeLabels = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.checkBoxColumnGrand = new System.Windows.Forms.CheckBox();
			this.checkBoxRowGrand = new System.Windows.Forms.CheckBox();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.checkBoxSubtotalHiddenPageItems = new System.Windows.Forms.CheckBox();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.checkBoxSortUsingCustomLists = new System.Windows.Forms.CheckBox();
			this.label39 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.label12 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.checkBoxShowDrillIndicators = new System.Windows.Forms.CheckBox();
			this.radioButtonNotFieldListSortAscending = new System.Windows.Forms.RadioButton();
			this.radioButtonFieldListSortAscending = new System.Windows.Forms.RadioButton();
			this.checkBoxDisplayImmediateItems = new System.Windows.Forms.CheckBox();
			this.checkBoxShowValuesRow = new System.Windows.Forms.CheckBox();
			this.checkBoxInGridDropZones = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayFieldCaptions = new System.Windows.Forms.CheckBox();
			this.checkBoxDisplayContextTooltips = new System.Windows.Forms.CheckBox();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.label45 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.checkBoxPrintTitles = new System.Windows.Forms.CheckBox();
			this.checkBoxRepeatItemsOnEachPrintedPage = new System.Windows.Forms.CheckBox();
			this.checkBoxPrintDrillIndicators = new System.Windows.Forms.CheckBox();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.comboBoxMissingItemsLimit = new System.Windows.Forms.ComboBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.checkBox48 = new System.Windows.Forms.CheckBox();
			this.label30 = new System.Windows.Forms.Label();
			this.checkBoxRefreshOnFileOpen = new System.Windows.Forms.CheckBox();
			this.checkBoxEnableDrilldown = new System.Windows.Forms.CheckBox();
			this.checkBoxSaveData = new System.Windows.Forms.CheckBox();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.textBoxSummary = new System.Windows.Forms.TextBox();
			this.textBoxAlternativeText = new System.Windows.Forms.TextBox();
			this.label34 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.tabControlTableOptions = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.LabelUserDefinedName = new System.Windows.Forms.Label();
			this.textBoxPivotSheetName = new System.Windows.Forms.TextBox();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.panelMain.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPageFieldWrapCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCompactRowIndent)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			this.ultraTabPageControl5.SuspendLayout();
			this.ultraTabPageControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControlTableOptions)).BeginInit();
			this.tabControlTableOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(215, 4);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(307, 4);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(399, 4);
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.LabelUserDefinedName);
			this.panelMain.Controls.Add(this.textBoxPivotSheetName);
			this.panelMain.Controls.Add(this.tabControlTableOptions);
			this.panelMain.Size = new System.Drawing.Size(489, 372);
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.comboBoxPageFieldOrder);
			this.ultraTabPageControl3.Controls.Add(this.label38);
			this.ultraTabPageControl3.Controls.Add(this.label37);
			this.ultraTabPageControl3.Controls.Add(this.label36);
			this.ultraTabPageControl3.Controls.Add(this.textBoxNullString);
			this.ultraTabPageControl3.Controls.Add(this.textBoxErrorString);
			this.ultraTabPageControl3.Controls.Add(this.checkBoxPreserveFormatting);
			this.ultraTabPageControl3.Controls.Add(this.checkBoxHasAutoFormat);
			this.ultraTabPageControl3.Controls.Add(this.checkBoxDisplayNullString);
			this.ultraTabPageControl3.Controls.Add(this.checkBoxDisplayErrorString);
			this.ultraTabPageControl3.Controls.Add(this.label5);
			this.ultraTabPageControl3.Controls.Add(this.label35);
			this.ultraTabPageControl3.Controls.Add(this.ultraNumericEditorPageFieldWrapCount);
			this.ultraTabPageControl3.Controls.Add(this.ultraNumericEditorCompactRowIndent);
			this.ultraTabPageControl3.Controls.Add(this.label7);
			this.ultraTabPageControl3.Controls.Add(this.label8);
			this.ultraTabPageControl3.Controls.Add(this.label9);
			this.ultraTabPageControl3.Controls.Add(this.checkBoxMergeLabels);
			this.ultraTabPageControl3.Controls.Add(this.label6);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(472, 307);
			// 
			// comboBoxPageFieldOrder
			// 
			this.comboBoxPageFieldOrder.FormattingEnabled = true;
			this.comboBoxPageFieldOrder.Items.AddRange(new object[] {
            "Zuerst nach unten",
            "Rechts, dann nach unten"});
			this.comboBoxPageFieldOrder.Location = new System.Drawing.Point(239, 98);
			this.comboBoxPageFieldOrder.Name = "comboBoxPageFieldOrder";
			this.comboBoxPageFieldOrder.Size = new System.Drawing.Size(121, 21);
			this.comboBoxPageFieldOrder.TabIndex = 2;
			// 
			// label38
			// 
			this.label38.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label38.Location = new System.Drawing.Point(10, 84);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(440, 2);
			this.label38.TabIndex = 52;
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label37
			// 
			this.label37.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label37.Location = new System.Drawing.Point(10, 241);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(440, 2);
			this.label37.TabIndex = 51;
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.BackColor = System.Drawing.SystemColors.Control;
			this.label36.Location = new System.Drawing.Point(20, 156);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(39, 13);
			this.label36.TabIndex = 50;
			this.label36.Text = "Format";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxNullString
			// 
			this.textBoxNullString.Location = new System.Drawing.Point(190, 206);
			this.textBoxNullString.MaxLength = 255;
			this.textBoxNullString.Name = "textBoxNullString";
			this.textBoxNullString.Size = new System.Drawing.Size(100, 20);
			this.textBoxNullString.TabIndex = 7;
			// 
			// textBoxErrorString
			// 
			this.textBoxErrorString.Location = new System.Drawing.Point(190, 177);
			this.textBoxErrorString.MaxLength = 255;
			this.textBoxErrorString.Name = "textBoxErrorString";
			this.textBoxErrorString.Size = new System.Drawing.Size(100, 20);
			this.textBoxErrorString.TabIndex = 5;
			// 
			// checkBoxPreserveFormatting
			// 
			this.checkBoxPreserveFormatting.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxPreserveFormatting.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxPreserveFormatting.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxPreserveFormatting.Location = new System.Drawing.Point(32, 280);
			this.checkBoxPreserveFormatting.Name = "checkBoxPreserveFormatting";
			this.checkBoxPreserveFormatting.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxPreserveFormatting.Size = new System.Drawing.Size(418, 17);
			this.checkBoxPreserveFormatting.TabIndex = 9;
			this.checkBoxPreserveFormatting.Text = "Zellf&ormatierung bei Aktualisierung beibehalten";
			this.checkBoxPreserveFormatting.UseCompatibleTextRendering = true;
			this.checkBoxPreserveFormatting.UseVisualStyleBackColor = false;
			// 
			// checkBoxHasAutoFormat
			// 
			this.checkBoxHasAutoFormat.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxHasAutoFormat.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxHasAutoFormat.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxHasAutoFormat.Location = new System.Drawing.Point(32, 254);
			this.checkBoxHasAutoFormat.Name = "checkBoxHasAutoFormat";
			this.checkBoxHasAutoFormat.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxHasAutoFormat.Size = new System.Drawing.Size(418, 17);
			this.checkBoxHasAutoFormat.TabIndex = 8;
			this.checkBoxHasAutoFormat.Text = "Sp&altenbreiten bei Aktualisierung automatisch anpassen";
			this.checkBoxHasAutoFormat.UseCompatibleTextRendering = true;
			this.checkBoxHasAutoFormat.UseVisualStyleBackColor = false;
			// 
			// checkBoxDisplayNullString
			// 
			this.checkBoxDisplayNullString.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxDisplayNullString.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxDisplayNullString.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxDisplayNullString.Location = new System.Drawing.Point(32, 206);
			this.checkBoxDisplayNullString.Name = "checkBoxDisplayNullString";
			this.checkBoxDisplayNullString.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxDisplayNullString.Size = new System.Drawing.Size(153, 17);
			this.checkBoxDisplayNullString.TabIndex = 6;
			this.checkBoxDisplayNullString.Text = "&Für leere Zeilen anzeigen:";
			this.checkBoxDisplayNullString.UseCompatibleTextRendering = true;
			this.checkBoxDisplayNullString.UseVisualStyleBackColor = false;
			// 
			// checkBoxDisplayErrorString
			// 
			this.checkBoxDisplayErrorString.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxDisplayErrorString.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxDisplayErrorString.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxDisplayErrorString.Location = new System.Drawing.Point(32, 180);
			this.checkBoxDisplayErrorString.Name = "checkBoxDisplayErrorString";
			this.checkBoxDisplayErrorString.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxDisplayErrorString.Size = new System.Drawing.Size(153, 17);
			this.checkBoxDisplayErrorString.TabIndex = 4;
			this.checkBoxDisplayErrorString.Text = "Für Fehler&werte anzeigen:";
			this.checkBoxDisplayErrorString.UseCompatibleTextRendering = true;
			this.checkBoxDisplayErrorString.UseVisualStyleBackColor = false;
			// 
			// label5
			// 
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label5.Location = new System.Drawing.Point(10, 163);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(440, 2);
			this.label5.TabIndex = 43;
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.BackColor = System.Drawing.SystemColors.Control;
			this.label35.Location = new System.Drawing.Point(20, 9);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(39, 13);
			this.label35.TabIndex = 42;
			this.label35.Text = "Layout";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ultraNumericEditorPageFieldWrapCount
			// 
			this.ultraNumericEditorPageFieldWrapCount.Location = new System.Drawing.Point(187, 127);
			this.ultraNumericEditorPageFieldWrapCount.MaskInput = "n";
			this.ultraNumericEditorPageFieldWrapCount.MaxValue = 999;
			this.ultraNumericEditorPageFieldWrapCount.MinValue = 0;
			this.ultraNumericEditorPageFieldWrapCount.Name = "ultraNumericEditorPageFieldWrapCount";
			this.ultraNumericEditorPageFieldWrapCount.PromptChar = ' ';
			this.ultraNumericEditorPageFieldWrapCount.Size = new System.Drawing.Size(47, 21);
			this.ultraNumericEditorPageFieldWrapCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.ultraNumericEditorPageFieldWrapCount.TabIndex = 3;
			// 
			// ultraNumericEditorCompactRowIndent
			// 
			this.ultraNumericEditorCompactRowIndent.Location = new System.Drawing.Point(270, 55);
			this.ultraNumericEditorCompactRowIndent.MaskInput = "n";
			this.ultraNumericEditorCompactRowIndent.MaxValue = 999;
			this.ultraNumericEditorCompactRowIndent.MinValue = 0;
			this.ultraNumericEditorCompactRowIndent.Name = "ultraNumericEditorCompactRowIndent";
			this.ultraNumericEditorCompactRowIndent.PromptChar = ' ';
			this.ultraNumericEditorCompactRowIndent.Size = new System.Drawing.Size(47, 21);
			this.ultraNumericEditorCompactRowIndent.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.ultraNumericEditorCompactRowIndent.TabIndex = 1;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(32, 130);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(144, 13);
			this.label7.TabIndex = 29;
			this.label7.Text = "&Berichtsfilterfelder pro Spalte:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(32, 100);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(193, 13);
			this.label8.TabIndex = 28;
			this.label8.Text = "Fel&der im Berichtsfilterbereich anzeigen:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(32, 56);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(364, 17);
			this.label9.TabIndex = 27;
			this.label9.Text = "Für &Kurzformat Einzug der Zeilenbeschriftungen                     Zeichen";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxMergeLabels
			// 
			this.checkBoxMergeLabels.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxMergeLabels.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxMergeLabels.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxMergeLabels.Location = new System.Drawing.Point(32, 31);
			this.checkBoxMergeLabels.Name = "checkBoxMergeLabels";
			this.checkBoxMergeLabels.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxMergeLabels.Size = new System.Drawing.Size(418, 17);
			this.checkBoxMergeLabels.TabIndex = 0;
			this.checkBoxMergeLabels.Text = "Zeilen &mit Beschriftungen zusammenführen und zentrieren";
			this.checkBoxMergeLabels.UseCompatibleTextRendering = true;
			this.checkBoxMergeLabels.UseVisualStyleBackColor = false;
			// 
			// label6
			// 
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.Location = new System.Drawing.Point(10, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(440, 2);
			this.label6.TabIndex = 22;
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.checkBoxColumnGrand);
			this.ultraTabPageControl4.Controls.Add(this.checkBoxRowGrand);
			this.ultraTabPageControl4.Controls.Add(this.label43);
			this.ultraTabPageControl4.Controls.Add(this.label44);
			this.ultraTabPageControl4.Controls.Add(this.checkBox5);
			this.ultraTabPageControl4.Controls.Add(this.checkBoxSubtotalHiddenPageItems);
			this.ultraTabPageControl4.Controls.Add(this.label41);
			this.ultraTabPageControl4.Controls.Add(this.label42);
			this.ultraTabPageControl4.Controls.Add(this.checkBoxSortUsingCustomLists);
			this.ultraTabPageControl4.Controls.Add(this.label39);
			this.ultraTabPageControl4.Controls.Add(this.label40);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(472, 307);
			// 
			// checkBoxColumnGrand
			// 
			this.checkBoxColumnGrand.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxColumnGrand.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxColumnGrand.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxColumnGrand.Location = new System.Drawing.Point(32, 55);
			this.checkBoxColumnGrand.Name = "checkBoxColumnGrand";
			this.checkBoxColumnGrand.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxColumnGrand.Size = new System.Drawing.Size(418, 17);
			this.checkBoxColumnGrand.TabIndex = 1;
			this.checkBoxColumnGrand.Text = "&Gesamtsummen für Spalten anzeigen";
			this.checkBoxColumnGrand.UseCompatibleTextRendering = true;
			this.checkBoxColumnGrand.UseVisualStyleBackColor = false;
			// 
			// checkBoxRowGrand
			// 
			this.checkBoxRowGrand.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxRowGrand.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxRowGrand.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxRowGrand.Location = new System.Drawing.Point(32, 31);
			this.checkBoxRowGrand.Name = "checkBoxRowGrand";
			this.checkBoxRowGrand.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxRowGrand.Size = new System.Drawing.Size(418, 17);
			this.checkBoxRowGrand.TabIndex = 0;
			this.checkBoxRowGrand.Text = "Ge&samtsummen für Zeilen anzeigen";
			this.checkBoxRowGrand.UseCompatibleTextRendering = true;
			this.checkBoxRowGrand.UseVisualStyleBackColor = false;
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.BackColor = System.Drawing.SystemColors.Control;
			this.label43.Location = new System.Drawing.Point(20, 9);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(82, 13);
			this.label43.TabIndex = 61;
			this.label43.Text = "Gesamtsummen";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label44
			// 
			this.label44.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label44.Location = new System.Drawing.Point(10, 16);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(440, 2);
			this.label44.TabIndex = 60;
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBox5
			// 
			this.checkBox5.BackColor = System.Drawing.SystemColors.Control;
			this.checkBox5.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBox5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBox5.Location = new System.Drawing.Point(32, 128);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBox5.Size = new System.Drawing.Size(418, 17);
			this.checkBox5.TabIndex = 3;
			this.checkBox5.Text = "Mehrere &Filter pro Feld zula&ssen";
			this.checkBox5.UseCompatibleTextRendering = true;
			this.checkBox5.UseVisualStyleBackColor = false;
			// 
			// checkBoxSubtotalHiddenPageItems
			// 
			this.checkBoxSubtotalHiddenPageItems.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxSubtotalHiddenPageItems.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxSubtotalHiddenPageItems.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxSubtotalHiddenPageItems.Location = new System.Drawing.Point(32, 103);
			this.checkBoxSubtotalHiddenPageItems.Name = "checkBoxSubtotalHiddenPageItems";
			this.checkBoxSubtotalHiddenPageItems.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxSubtotalHiddenPageItems.Size = new System.Drawing.Size(418, 17);
			this.checkBoxSubtotalHiddenPageItems.TabIndex = 2;
			this.checkBoxSubtotalHiddenPageItems.Text = "Nach &Teilergnissen gefilterte Seitenelemente";
			this.checkBoxSubtotalHiddenPageItems.UseCompatibleTextRendering = true;
			this.checkBoxSubtotalHiddenPageItems.UseVisualStyleBackColor = false;
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.BackColor = System.Drawing.SystemColors.Control;
			this.label41.Location = new System.Drawing.Point(20, 82);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(29, 13);
			this.label41.TabIndex = 55;
			this.label41.Text = "Filter";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label42
			// 
			this.label42.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label42.Location = new System.Drawing.Point(6, 89);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(440, 2);
			this.label42.TabIndex = 54;
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxSortUsingCustomLists
			// 
			this.checkBoxSortUsingCustomLists.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxSortUsingCustomLists.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxSortUsingCustomLists.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxSortUsingCustomLists.Location = new System.Drawing.Point(32, 177);
			this.checkBoxSortUsingCustomLists.Name = "checkBoxSortUsingCustomLists";
			this.checkBoxSortUsingCustomLists.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxSortUsingCustomLists.Size = new System.Drawing.Size(418, 17);
			this.checkBoxSortUsingCustomLists.TabIndex = 4;
			this.checkBoxSortUsingCustomLists.Text = "Beim Sortieren benutzerdefinierte &Listen verwenden";
			this.checkBoxSortUsingCustomLists.UseCompatibleTextRendering = true;
			this.checkBoxSortUsingCustomLists.UseVisualStyleBackColor = false;
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.BackColor = System.Drawing.SystemColors.Control;
			this.label39.Location = new System.Drawing.Point(20, 158);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(55, 13);
			this.label39.TabIndex = 52;
			this.label39.Text = "Sortierung";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label40
			// 
			this.label40.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label40.Location = new System.Drawing.Point(5, 166);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(440, 2);
			this.label40.TabIndex = 51;
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.label12);
			this.ultraTabPageControl1.Controls.Add(this.label25);
			this.ultraTabPageControl1.Controls.Add(this.label4);
			this.ultraTabPageControl1.Controls.Add(this.label2);
			this.ultraTabPageControl1.Controls.Add(this.label1);
			this.ultraTabPageControl1.Controls.Add(this.label10);
			this.ultraTabPageControl1.Controls.Add(this.label11);
			this.ultraTabPageControl1.Controls.Add(this.checkBoxShowDrillIndicators);
			this.ultraTabPageControl1.Controls.Add(this.radioButtonNotFieldListSortAscending);
			this.ultraTabPageControl1.Controls.Add(this.radioButtonFieldListSortAscending);
			this.ultraTabPageControl1.Controls.Add(this.checkBoxDisplayImmediateItems);
			this.ultraTabPageControl1.Controls.Add(this.checkBoxShowValuesRow);
			this.ultraTabPageControl1.Controls.Add(this.checkBoxInGridDropZones);
			this.ultraTabPageControl1.Controls.Add(this.checkBoxDisplayFieldCaptions);
			this.ultraTabPageControl1.Controls.Add(this.checkBoxDisplayContextTooltips);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(472, 307);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.SystemColors.Control;
			this.label12.Location = new System.Drawing.Point(20, 230);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(45, 13);
			this.label12.TabIndex = 69;
			this.label12.Text = "Feldliste";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label25
			// 
			this.label25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label25.Location = new System.Drawing.Point(10, 237);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(440, 2);
			this.label25.TabIndex = 68;
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Location = new System.Drawing.Point(10, 189);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(440, 2);
			this.label4.TabIndex = 67;
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Location = new System.Drawing.Point(10, 97);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(440, 2);
			this.label2.TabIndex = 65;
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Location = new System.Drawing.Point(10, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(440, 2);
			this.label1.TabIndex = 64;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.SystemColors.Control;
			this.label10.Location = new System.Drawing.Point(20, 9);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(45, 13);
			this.label10.TabIndex = 63;
			this.label10.Text = "Anzeige";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label11.Location = new System.Drawing.Point(10, 16);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(440, 2);
			this.label11.TabIndex = 62;
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxShowDrillIndicators
			// 
			this.checkBoxShowDrillIndicators.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxShowDrillIndicators.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxShowDrillIndicators.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxShowDrillIndicators.Location = new System.Drawing.Point(32, 31);
			this.checkBoxShowDrillIndicators.Name = "checkBoxShowDrillIndicators";
			this.checkBoxShowDrillIndicators.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxShowDrillIndicators.Size = new System.Drawing.Size(418, 17);
			this.checkBoxShowDrillIndicators.TabIndex = 0;
			this.checkBoxShowDrillIndicators.Text = "&Schaltflächen zum Erweitern/Reduzieren anzeigen";
			this.checkBoxShowDrillIndicators.UseCompatibleTextRendering = true;
			this.checkBoxShowDrillIndicators.UseVisualStyleBackColor = false;
			// 
			// radioButtonNotFieldListSortAscending
			// 
			this.radioButtonNotFieldListSortAscending.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.radioButtonNotFieldListSortAscending.BackColor = System.Drawing.SystemColors.Control;
			this.radioButtonNotFieldListSortAscending.Checked = true;
			this.radioButtonNotFieldListSortAscending.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonNotFieldListSortAscending.ForeColor = System.Drawing.SystemColors.WindowText;
			this.radioButtonNotFieldListSortAscending.Location = new System.Drawing.Point(32, 275);
			this.radioButtonNotFieldListSortAscending.Name = "radioButtonNotFieldListSortAscending";
			this.radioButtonNotFieldListSortAscending.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radioButtonNotFieldListSortAscending.Size = new System.Drawing.Size(392, 18);
			this.radioButtonNotFieldListSortAscending.TabIndex = 10;
			this.radioButtonNotFieldListSortAscending.TabStop = true;
			this.radioButtonNotFieldListSortAscending.Text = "Nach &der Reihenfolge der Datenquellen sortieren";
			this.radioButtonNotFieldListSortAscending.UseCompatibleTextRendering = true;
			this.radioButtonNotFieldListSortAscending.UseVisualStyleBackColor = false;
			// 
			// radioButtonFieldListSortAscending
			// 
			this.radioButtonFieldListSortAscending.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.radioButtonFieldListSortAscending.BackColor = System.Drawing.SystemColors.Control;
			this.radioButtonFieldListSortAscending.Checked = true;
			this.radioButtonFieldListSortAscending.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonFieldListSortAscending.ForeColor = System.Drawing.SystemColors.WindowText;
			this.radioButtonFieldListSortAscending.Location = new System.Drawing.Point(32, 251);
			this.radioButtonFieldListSortAscending.Name = "radioButtonFieldListSortAscending";
			this.radioButtonFieldListSortAscending.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radioButtonFieldListSortAscending.Size = new System.Drawing.Size(263, 18);
			this.radioButtonFieldListSortAscending.TabIndex = 9;
			this.radioButtonFieldListSortAscending.TabStop = true;
			this.radioButtonFieldListSortAscending.Text = "Von &A bis Z sortieren";
			this.radioButtonFieldListSortAscending.UseCompatibleTextRendering = true;
			this.radioButtonFieldListSortAscending.UseVisualStyleBackColor = false;
			// 
			// checkBoxDisplayImmediateItems
			// 
			this.checkBoxDisplayImmediateItems.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxDisplayImmediateItems.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxDisplayImmediateItems.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxDisplayImmediateItems.Location = new System.Drawing.Point(32, 203);
			this.checkBoxDisplayImmediateItems.Name = "checkBoxDisplayImmediateItems";
			this.checkBoxDisplayImmediateItems.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxDisplayImmediateItems.Size = new System.Drawing.Size(418, 17);
			this.checkBoxDisplayImmediateItems.TabIndex = 8;
			this.checkBoxDisplayImmediateItems.Text = "Elementnamen &anzeigen, wenn im Wertbereich keine Felder vorhanden sind";
			this.checkBoxDisplayImmediateItems.UseCompatibleTextRendering = true;
			this.checkBoxDisplayImmediateItems.UseVisualStyleBackColor = false;
			// 
			// checkBoxShowValuesRow
			// 
			this.checkBoxShowValuesRow.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxShowValuesRow.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxShowValuesRow.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxShowValuesRow.Location = new System.Drawing.Point(32, 156);
			this.checkBoxShowValuesRow.Name = "checkBoxShowValuesRow";
			this.checkBoxShowValuesRow.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxShowValuesRow.Size = new System.Drawing.Size(418, 17);
			this.checkBoxShowValuesRow.TabIndex = 5;
			this.checkBoxShowValuesRow.Text = "Die &Wertezeile anzeigen";
			this.checkBoxShowValuesRow.UseCompatibleTextRendering = true;
			this.checkBoxShowValuesRow.UseVisualStyleBackColor = false;
			// 
			// checkBoxInGridDropZones
			// 
			this.checkBoxInGridDropZones.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxInGridDropZones.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxInGridDropZones.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxInGridDropZones.Location = new System.Drawing.Point(32, 133);
			this.checkBoxInGridDropZones.Name = "checkBoxInGridDropZones";
			this.checkBoxInGridDropZones.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxInGridDropZones.Size = new System.Drawing.Size(418, 17);
			this.checkBoxInGridDropZones.TabIndex = 4;
			this.checkBoxInGridDropZones.Text = "Klassische &PivotTable-Layout (ermöglicht das ziehen von Feldern im Raster)";
			this.checkBoxInGridDropZones.UseCompatibleTextRendering = true;
			this.checkBoxInGridDropZones.UseVisualStyleBackColor = false;
			// 
			// checkBoxDisplayFieldCaptions
			// 
			this.checkBoxDisplayFieldCaptions.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxDisplayFieldCaptions.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxDisplayFieldCaptions.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxDisplayFieldCaptions.Location = new System.Drawing.Point(32, 110);
			this.checkBoxDisplayFieldCaptions.Name = "checkBoxDisplayFieldCaptions";
			this.checkBoxDisplayFieldCaptions.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxDisplayFieldCaptions.Size = new System.Drawing.Size(418, 17);
			this.checkBoxDisplayFieldCaptions.TabIndex = 3;
			this.checkBoxDisplayFieldCaptions.Text = "&Feldbeschriftungen und Filterdropdowns anzeigen";
			this.checkBoxDisplayFieldCaptions.UseCompatibleTextRendering = true;
			this.checkBoxDisplayFieldCaptions.UseVisualStyleBackColor = false;
			// 
			// checkBoxDisplayContextTooltips
			// 
			this.checkBoxDisplayContextTooltips.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxDisplayContextTooltips.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxDisplayContextTooltips.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxDisplayContextTooltips.Location = new System.Drawing.Point(32, 68);
			this.checkBoxDisplayContextTooltips.Name = "checkBoxDisplayContextTooltips";
			this.checkBoxDisplayContextTooltips.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxDisplayContextTooltips.Size = new System.Drawing.Size(418, 17);
			this.checkBoxDisplayContextTooltips.TabIndex = 1;
			this.checkBoxDisplayContextTooltips.Text = "&Kontextbezogene Quickinfos anzeigen";
			this.checkBoxDisplayContextTooltips.UseCompatibleTextRendering = true;
			this.checkBoxDisplayContextTooltips.UseVisualStyleBackColor = false;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.label45);
			this.ultraTabPageControl2.Controls.Add(this.label46);
			this.ultraTabPageControl2.Controls.Add(this.checkBoxPrintTitles);
			this.ultraTabPageControl2.Controls.Add(this.checkBoxRepeatItemsOnEachPrintedPage);
			this.ultraTabPageControl2.Controls.Add(this.checkBoxPrintDrillIndicators);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(472, 307);
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.BackColor = System.Drawing.SystemColors.Control;
			this.label45.Location = new System.Drawing.Point(20, 9);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(48, 13);
			this.label45.TabIndex = 65;
			this.label45.Text = "Drucken";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label46
			// 
			this.label46.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label46.Location = new System.Drawing.Point(10, 16);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(440, 2);
			this.label46.TabIndex = 64;
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxPrintTitles
			// 
			this.checkBoxPrintTitles.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxPrintTitles.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxPrintTitles.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxPrintTitles.Location = new System.Drawing.Point(32, 78);
			this.checkBoxPrintTitles.Name = "checkBoxPrintTitles";
			this.checkBoxPrintTitles.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxPrintTitles.Size = new System.Drawing.Size(418, 17);
			this.checkBoxPrintTitles.TabIndex = 2;
			this.checkBoxPrintTitles.Text = "Dr&uckttitel festlegen";
			this.checkBoxPrintTitles.UseCompatibleTextRendering = true;
			this.checkBoxPrintTitles.UseVisualStyleBackColor = false;
			// 
			// checkBoxRepeatItemsOnEachPrintedPage
			// 
			this.checkBoxRepeatItemsOnEachPrintedPage.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxRepeatItemsOnEachPrintedPage.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxRepeatItemsOnEachPrintedPage.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxRepeatItemsOnEachPrintedPage.Location = new System.Drawing.Point(32, 55);
			this.checkBoxRepeatItemsOnEachPrintedPage.Name = "checkBoxRepeatItemsOnEachPrintedPage";
			this.checkBoxRepeatItemsOnEachPrintedPage.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxRepeatItemsOnEachPrintedPage.Size = new System.Drawing.Size(418, 17);
			this.checkBoxRepeatItemsOnEachPrintedPage.TabIndex = 1;
			this.checkBoxRepeatItemsOnEachPrintedPage.Text = "Zeilenbeschriftungen fü&r jede gedruckte Seite wiederholen";
			this.checkBoxRepeatItemsOnEachPrintedPage.UseCompatibleTextRendering = true;
			this.checkBoxRepeatItemsOnEachPrintedPage.UseVisualStyleBackColor = false;
			// 
			// checkBoxPrintDrillIndicators
			// 
			this.checkBoxPrintDrillIndicators.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxPrintDrillIndicators.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxPrintDrillIndicators.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxPrintDrillIndicators.Location = new System.Drawing.Point(32, 32);
			this.checkBoxPrintDrillIndicators.Name = "checkBoxPrintDrillIndicators";
			this.checkBoxPrintDrillIndicators.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxPrintDrillIndicators.Size = new System.Drawing.Size(418, 17);
			this.checkBoxPrintDrillIndicators.TabIndex = 0;
			this.checkBoxPrintDrillIndicators.Text = "Schaltfläche zum Erweitern/Reduzieren in einer &Pivottabelle anzeigen";
			this.checkBoxPrintDrillIndicators.UseCompatibleTextRendering = true;
			this.checkBoxPrintDrillIndicators.UseVisualStyleBackColor = false;
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.label28);
			this.ultraTabPageControl5.Controls.Add(this.label29);
			this.ultraTabPageControl5.Controls.Add(this.comboBoxMissingItemsLimit);
			this.ultraTabPageControl5.Controls.Add(this.label26);
			this.ultraTabPageControl5.Controls.Add(this.label27);
			this.ultraTabPageControl5.Controls.Add(this.label47);
			this.ultraTabPageControl5.Controls.Add(this.label48);
			this.ultraTabPageControl5.Controls.Add(this.checkBox48);
			this.ultraTabPageControl5.Controls.Add(this.label30);
			this.ultraTabPageControl5.Controls.Add(this.checkBoxRefreshOnFileOpen);
			this.ultraTabPageControl5.Controls.Add(this.checkBoxEnableDrilldown);
			this.ultraTabPageControl5.Controls.Add(this.checkBoxSaveData);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(2, 24);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(472, 307);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.BackColor = System.Drawing.SystemColors.Control;
			this.label28.Location = new System.Drawing.Point(20, 172);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(124, 13);
			this.label28.TabIndex = 72;
			this.label28.Text = "Was-wäre-wenn Analyse";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label29
			// 
			this.label29.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label29.Location = new System.Drawing.Point(10, 179);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(440, 2);
			this.label29.TabIndex = 71;
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxMissingItemsLimit
			// 
			this.comboBoxMissingItemsLimit.FormattingEnabled = true;
			this.comboBoxMissingItemsLimit.Items.AddRange(new object[] {
            "Automatisch",
            "Keine",
            "Maximum"});
			this.comboBoxMissingItemsLimit.Location = new System.Drawing.Point(282, 134);
			this.comboBoxMissingItemsLimit.Name = "comboBoxMissingItemsLimit";
			this.comboBoxMissingItemsLimit.Size = new System.Drawing.Size(82, 21);
			this.comboBoxMissingItemsLimit.TabIndex = 3;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.BackColor = System.Drawing.SystemColors.Control;
			this.label26.Location = new System.Drawing.Point(20, 110);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(308, 13);
			this.label26.TabIndex = 69;
			this.label26.Text = "Elemente beibehalten, die aus der Datenquelle gelöscht wurden";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label27
			// 
			this.label27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label27.Location = new System.Drawing.Point(10, 117);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(440, 2);
			this.label27.TabIndex = 68;
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.BackColor = System.Drawing.SystemColors.Control;
			this.label47.Location = new System.Drawing.Point(20, 9);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(86, 13);
			this.label47.TabIndex = 67;
			this.label47.Text = "Pivottable-Daten";
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label48
			// 
			this.label48.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label48.Location = new System.Drawing.Point(10, 16);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(440, 2);
			this.label48.TabIndex = 66;
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBox48
			// 
			this.checkBox48.BackColor = System.Drawing.SystemColors.Control;
			this.checkBox48.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBox48.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBox48.Location = new System.Drawing.Point(32, 196);
			this.checkBox48.Name = "checkBox48";
			this.checkBox48.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBox48.Size = new System.Drawing.Size(418, 17);
			this.checkBox48.TabIndex = 4;
			this.checkBox48.Text = "&Zellbearbeitung im  Wertebereich aktivieren";
			this.checkBox48.UseCompatibleTextRendering = true;
			this.checkBox48.UseVisualStyleBackColor = false;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(35, 137);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(232, 13);
			this.label30.TabIndex = 47;
			this.label30.Text = "&Anzahl der pro Feld beizubehaltenden Elemente";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxRefreshOnFileOpen
			// 
			this.checkBoxRefreshOnFileOpen.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxRefreshOnFileOpen.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxRefreshOnFileOpen.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxRefreshOnFileOpen.Location = new System.Drawing.Point(32, 80);
			this.checkBoxRefreshOnFileOpen.Name = "checkBoxRefreshOnFileOpen";
			this.checkBoxRefreshOnFileOpen.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxRefreshOnFileOpen.Size = new System.Drawing.Size(418, 17);
			this.checkBoxRefreshOnFileOpen.TabIndex = 2;
			this.checkBoxRefreshOnFileOpen.Text = "Ak&tualisieren beim Öffnen der Datei";
			this.checkBoxRefreshOnFileOpen.UseCompatibleTextRendering = true;
			this.checkBoxRefreshOnFileOpen.UseVisualStyleBackColor = false;
			// 
			// checkBoxEnableDrilldown
			// 
			this.checkBoxEnableDrilldown.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxEnableDrilldown.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxEnableDrilldown.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxEnableDrilldown.Location = new System.Drawing.Point(32, 56);
			this.checkBoxEnableDrilldown.Name = "checkBoxEnableDrilldown";
			this.checkBoxEnableDrilldown.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxEnableDrilldown.Size = new System.Drawing.Size(418, 17);
			this.checkBoxEnableDrilldown.TabIndex = 1;
			this.checkBoxEnableDrilldown.Text = "\"D&etails anzeigen\" aktivieren";
			this.checkBoxEnableDrilldown.UseCompatibleTextRendering = true;
			this.checkBoxEnableDrilldown.UseVisualStyleBackColor = false;
			// 
			// checkBoxSaveData
			// 
			this.checkBoxSaveData.BackColor = System.Drawing.SystemColors.Control;
			this.checkBoxSaveData.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxSaveData.ForeColor = System.Drawing.SystemColors.WindowText;
			this.checkBoxSaveData.Location = new System.Drawing.Point(32, 32);
			this.checkBoxSaveData.Name = "checkBoxSaveData";
			this.checkBoxSaveData.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxSaveData.Size = new System.Drawing.Size(418, 17);
			this.checkBoxSaveData.TabIndex = 0;
			this.checkBoxSaveData.Text = "&Quelldaten mit Datei speichern";
			this.checkBoxSaveData.UseCompatibleTextRendering = true;
			this.checkBoxSaveData.UseVisualStyleBackColor = false;
			// 
			// ultraTabPageControl6
			// 
			this.ultraTabPageControl6.Controls.Add(this.textBoxSummary);
			this.ultraTabPageControl6.Controls.Add(this.textBoxAlternativeText);
			this.ultraTabPageControl6.Controls.Add(this.label34);
			this.ultraTabPageControl6.Controls.Add(this.label33);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(472, 307);
			// 
			// textBoxSummary
			// 
			this.textBoxSummary.Location = new System.Drawing.Point(10, 65);
			this.textBoxSummary.MaxLength = 255;
			this.textBoxSummary.Multiline = true;
			this.textBoxSummary.Name = "textBoxSummary";
			this.textBoxSummary.Size = new System.Drawing.Size(457, 239);
			this.textBoxSummary.TabIndex = 1;
			// 
			// textBoxAlternativeText
			// 
			this.textBoxAlternativeText.Location = new System.Drawing.Point(10, 27);
			this.textBoxAlternativeText.MaxLength = 255;
			this.textBoxAlternativeText.Name = "textBoxAlternativeText";
			this.textBoxAlternativeText.Size = new System.Drawing.Size(457, 20);
			this.textBoxAlternativeText.TabIndex = 0;
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.BackColor = System.Drawing.SystemColors.Control;
			this.label34.Location = new System.Drawing.Point(6, 49);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(72, 13);
			this.label34.TabIndex = 43;
			this.label34.Text = "Beschreibung";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.BackColor = System.Drawing.SystemColors.Control;
			this.label33.Location = new System.Drawing.Point(7, 9);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(27, 13);
			this.label33.TabIndex = 42;
			this.label33.Text = "Titel";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabControlTableOptions
			// 
			this.tabControlTableOptions.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tabControlTableOptions.Controls.Add(this.ultraTabPageControl3);
			this.tabControlTableOptions.Controls.Add(this.ultraTabPageControl4);
			this.tabControlTableOptions.Controls.Add(this.ultraTabPageControl1);
			this.tabControlTableOptions.Controls.Add(this.ultraTabPageControl2);
			this.tabControlTableOptions.Controls.Add(this.ultraTabPageControl5);
			this.tabControlTableOptions.Controls.Add(this.ultraTabPageControl6);
			this.tabControlTableOptions.Location = new System.Drawing.Point(9, 37);
			this.tabControlTableOptions.Name = "tabControlTableOptions";
			this.tabControlTableOptions.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tabControlTableOptions.Size = new System.Drawing.Size(476, 333);
			this.tabControlTableOptions.TabIndex = 1;
			this.tabControlTableOptions.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            labelLayoutFormatTab,
            labelSumsFilterTab,
            labelDisplayTab,
            labelPrintTab,
            labelDataTab,
            labelAdditionalTab});
			this.tabControlTableOptions.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			this.tabControlTableOptions.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// labelLayoutFormatTab
			// 
			labelLayoutFormatTab.Key = "LayoutFormat";
			labelLayoutFormatTab.TabPage = this.ultraTabPageControl3;
			labelLayoutFormatTab.Text = "Layout und Format";
			// 
			// labelSumsFilterTab
			// 
			labelSumsFilterTab.Key = "SumsFilter";
			labelSumsFilterTab.TabPage = this.ultraTabPageControl4;
			labelSumsFilterTab.Text = "Summen und Filter";
			// 
			// labelDisplayTab
			// 
			labelDisplayTab.Key = "Display";
			labelDisplayTab.TabPage = this.ultraTabPageControl1;
			labelDisplayTab.Text = "Anzeige";
			// 
			// labelPrintTab
			// 
			labelPrintTab.Key = "Print";
			labelPrintTab.TabPage = this.ultraTabPageControl2;
			labelPrintTab.Text = "Druck";
			// 
			// labelDataTab
			// 
			labelDataTab.Key = "Data";
			labelDataTab.TabPage = this.ultraTabPageControl5;
			labelDataTab.Text = "Daten";
			// 
			// labelAdditionalTab
			// 
			labelAdditionalTab.Key = "Additional";
			labelAdditionalTab.TabPage = this.ultraTabPageControl6;
			labelAdditionalTab.Text = "Alternativtext";
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(472, 307);
			// 
			// ultraExplorerBarContainerControl1
			// 
			this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
			this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(200, 100);
			this.ultraExplorerBarContainerControl1.TabIndex = 0;
			// 
			// ultraExplorerBarContainerControl2
			// 
			this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
			this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(200, 100);
			this.ultraExplorerBarContainerControl2.TabIndex = 0;
			this.ultraExplorerBarContainerControl2.Visible = false;
			// 
			// LabelUserDefinedName
			// 
			this.LabelUserDefinedName.AutoSize = true;
			this.LabelUserDefinedName.Location = new System.Drawing.Point(12, 14);
			this.LabelUserDefinedName.Name = "LabelUserDefinedName";
			this.LabelUserDefinedName.Size = new System.Drawing.Size(35, 13);
			this.LabelUserDefinedName.TabIndex = 22;
			this.LabelUserDefinedName.Text = "&Name";
			this.LabelUserDefinedName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxPivotSheetName
			// 
			this.textBoxPivotSheetName.Location = new System.Drawing.Point(50, 11);
			this.textBoxPivotSheetName.MaxLength = 50;
			this.textBoxPivotSheetName.Name = "textBoxPivotSheetName";
			this.textBoxPivotSheetName.Size = new System.Drawing.Size(432, 20);
			this.textBoxPivotSheetName.TabIndex = 0;
			// 
			// ultraTabSharedControlsPage2
			// 
			this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(1, 20);
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(196, 77);
			// 
			// FormPivotTableSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(489, 425);
			this.Location = new System.Drawing.Point(10, 10);
			this.MinimumSize = new System.Drawing.Size(259, 375);
			this.Name = "FormPivotTableSettings";
			this.ShowButtonApply = true;
			this.ShowButtonCancel = true;
			this.ShowButtonOk = true;
			this.ShowDialogButtonPanel = true;
			this.ShowStatusStrip = true;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Pivottabellen Optionen";
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPageFieldWrapCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCompactRowIndent)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			this.ultraTabPageControl4.PerformLayout();
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl2.PerformLayout();
			this.ultraTabPageControl5.ResumeLayout(false);
			this.ultraTabPageControl5.PerformLayout();
			this.ultraTabPageControl6.ResumeLayout(false);
			this.ultraTabPageControl6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControlTableOptions)).EndInit();
			this.tabControlTableOptions.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Controls declaration
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds six tabs, each pairing a Key with a page control: ultraTabPageControl3 is
		/// layout/format, 4 is sums/filter, 1 is display, 2 is print, 5 is data and 6 is
		/// alternative text; page numbers do not follow tab order.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControlTableOptions;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
		private Label LabelUserDefinedName;
		/// <summary>
		/// Its text is stored as the settings Name and must be non-empty for IsValid; typing is
		/// capped at 50 characters.
		/// </summary>
		private TextBox textBoxPivotSheetName;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private CheckBox checkBoxDisplayImmediateItems;
		private CheckBox checkBoxShowValuesRow;
		/// <summary>
		/// Its checked state also decides whether checkBoxShowValuesRow is enabled.
		/// </summary>
		private CheckBox checkBoxInGridDropZones;
		private CheckBox checkBoxDisplayFieldCaptions;
		private CheckBox checkBoxDisplayContextTooltips;
		private RadioButton radioButtonNotFieldListSortAscending;
		/// <summary>
		/// Checked maps directly to SortAscending; unchecked means false.
		/// </summary>
		private RadioButton radioButtonFieldListSortAscending;
		private CheckBox checkBoxShowDrillIndicators;
		private CheckBox checkBoxPrintTitles;
		private CheckBox checkBoxRepeatItemsOnEachPrintedPage;
		private CheckBox checkBoxPrintDrillIndicators;
		private CheckBox checkBox48;
		private Label label30;
		private CheckBox checkBoxRefreshOnFileOpen;
		private CheckBox checkBoxEnableDrilldown;
		private CheckBox checkBoxSaveData;
		private TextBox textBoxSummary;
		private TextBox textBoxAlternativeText;
		private Label label34;
		private Label label33;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private Label label38;
		private Label label37;
		private Label label36;
		/// <summary>
		/// Enabled only while checkBoxDisplayNullString is checked; capped at 255 typed characters.
		/// </summary>
		private TextBox textBoxNullString;
		/// <summary>
		/// Enabled only while checkBoxDisplayErrorString is checked; capped at 255 typed
		/// characters.
		/// </summary>
		private TextBox textBoxErrorString;
		private CheckBox checkBoxPreserveFormatting;
		private CheckBox checkBoxHasAutoFormat;
		private CheckBox checkBoxDisplayNullString;
		private CheckBox checkBoxDisplayErrorString;
		private Label label5;
		private Label label35;
		/// <summary>
		/// Limited to 0 through 999 by the designer settings; its value is cast to int for
		/// PageFieldWrapCount.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPageFieldWrapCount;
		/// <summary>
		/// Same 0 to 999 range; disabled when the spreadsheet writer version is below 12.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorCompactRowIndent;
		private Label label7;
		private Label label8;
		private Label label9;
		private CheckBox checkBoxMergeLabels;
		private Label label6;
		/// <summary>
		/// The selected index, not the item text, is stored as PageFieldOrder.
		/// </summary>
		private ComboBox comboBoxPageFieldOrder;
		private CheckBox checkBoxColumnGrand;
		private CheckBox checkBoxRowGrand;
		private Label label43;
		private Label label44;
		private CheckBox checkBox5;
		private CheckBox checkBoxSubtotalHiddenPageItems;
		private Label label41;
		private Label label42;
		private CheckBox checkBoxSortUsingCustomLists;
		private Label label39;
		private Label label40;
		private Label label10;
		private Label label11;
		private Label label2;
		private Label label1;
		private Label label12;
		private Label label25;
		private Label label4;
		private Label label45;
		private Label label46;
		private Label label47;
		private Label label48;
		private Label label28;
		private Label label29;
		/// <summary>
		/// The selected index, not the item text, is stored as MissingItemsLimit.
		/// </summary>
		private ComboBox comboBoxMissingItemsLimit;
		private Label label26;
		private Label label27;
		#endregion
	}
}
