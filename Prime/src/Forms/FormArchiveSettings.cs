/*
 * Runs a four-page wizard for the booking archive cutoff. It shows the current cutoff, takes a new
 * one and reports how many bookings the change affects. It then either moves them with a progress
 * bar or only stores the settings. All loading, counting, moving and saving is done by an
 * ArchiveSettingsController: the form starts its asynchronous calls, disables itself, and
 * re-enables and advances when the controller's events arrive. Editor changes are written into the
 * controller and re-checked through UpdateButtons and ShowErrors, each page change goes through
 * the CurrentStep setter, and closing the dialog resets the caches of booked times.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Prime.Client.Controller;
using Prime.Client.Caching;
using Prime.Common;
using System.ComponentModel;

namespace Prime.Client.Forms
{
	/// <summary>
	/// Einstellugen für Archivierung.
	/// </summary>
	public class FormArchiveSettings : Form
	{
		/// <summary>
		/// Status bar tooltip set by ShowErrors when the new cutoff is later than today.
		/// </summary>
		const string MessageInvalidArchiveDate = "Die geplante Archivgrenze kann nicht in der Zukunft liegen.";

		/// <summary>
		/// Status bar tooltip set by ShowErrors when a scheduled run lies before the current time.
		/// </summary>
		const string MessageInvalidScheduleDate = "Der Zeitpunkt der geplanten Archivierung kann nicht in der Vergangenheit liegen.";

		/// <summary>
		/// Formatted in ShowAffectedRecords with controller.AffectedRecords as {0}; the restore
		/// text below works the same way.
		/// </summary>
		const string TextAffectedRecordsArchive = "Wenn Sie die Einstellungen übernehmen werden {0} Buchungen in das Archiv verschoben.";

		/// <summary>
		/// Used for the DeleteSchedule action, which shows no count.
		/// </summary>
		const string TextAffectedRecordsDeleteSchedule = "Wenn Sie die Einstellugen übernehmen, wird die geplante Archivierung gelöscht";

		const string TextAffectedRecordsRestore = "Wenn Sie die Einstellungen übernehmen werden {0} Buchungen wieder in den Arbeitsbestand verschoben.";

		/// <summary>
		/// ShowUpdateComplete picks this text for Archive and the restore text for every other
		/// action; ShowArchiveProcess does the same with the two progress captions below.
		/// </summary>
		const string TextArchiveCompleted = "Die Buchungen wurden erfolgreich in das Archiv verschoben";

		const string TextArchiveRecords = "Buchungen werden in das Archiv verschoben ...";

		const string TextRestoreCompleted = "Die Buchungen wurden erfolgreich in den Arbeitsbestand verschoben";

		const string TextRestoreRecords = "Buchungen werden in den Arbeitsbestand verschoben ...";

		/// <summary>
		/// The archiving, counting and loading texts are replaced by TextStatusBarReady when the
		/// matching controller event arrives.
		/// </summary>
		const string TextStatusBarArchiving = "Buchungen werden verschoben ...";

		const string TextStatusBarCalculateAffectedRecords = "Anzahl der Buchungen wird ermittelt ...";

		const string TextStatusBarLoading = "Aktuelle Einstellungen werden geladen ...";

		const string TextStatusBarReady = "Bereit.";

		/// <summary>
		/// Shown while SaveSettings runs; the dialog closes right after, so no ready text follows.
		/// </summary>
		const string TextStatusBarSave = "Die Einstellungen werden gespeichert ...";

		/// <summary>
		/// Replaces the progress caption when UpdateCompleted reports failure; the page and the
		/// progress bar stay as they were.
		/// </summary>
		const string TextUpdateFailed = "Die Buchungen konnten nicht vollständig verschoben werden.";

		/// <summary>
		/// Created in the constructor, where its events are wired before FormArchiveSettingsShown
		/// starts any asynchronous call.
		/// </summary>
		private readonly ArchiveSettingsController controller;

		private readonly System.Globalization.CultureInfo cultureInfo;

		/// <summary>
		/// Backing field of CurrentStep. Its default 0 is CurrentSettings, whose page is already
		/// visible from the designer, so the first page needs no DoCurrentStep call at start.
		/// </summary>
		private Step currentStep;

		private IContainer components;

		private Button buttonCancel;

		private Button buttonNext;

		private Button buttonPrevious;

		private Panel panelCurrentSettings;

		private Label labelCurrentArchiveDate;

		private Label labelArchiveSchedule;

		private Label labelScheduledArchiveDate;

		private TextBox textBoxCurrentArchiveDate;

		private Label labelDescription;

		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor datePlannedArchiveDate;

		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateSchedule;

		private Panel panel2;

		private CheckBox checkBox1;

		private StatusStrip statusStrip;

		private Label labelAffectedRecords;

		private Label label1;

		private Panel panel3;

		private Label labelProgress;

		private ProgressBar progressBar;

		private Label labelProgressCaption;

		private Panel panel4;

		private Label label2;

		private Label labelUpdateComplete;

		private ToolStripStatusLabel toolStripStatusLabel;

		private Step CurrentStep
		{
			get
			{
				return currentStep;
			}
			set
			{
				// Assigning a step also runs it, so every transition, including ++ and --, shows
				// the matching page or starts the matching controller call.
				currentStep = value;
				DoCurrentStep();
			}
		}

		public FormArchiveSettings()
		{
			// Must come first, because every later line of the constructor touches controls it
			// creates.
			this.InitializeComponent();
			this.ShowInTaskbar = false;
			// The controller has to exist before the editor values are cleared below, because the
			// ValueChanged handlers write into it if those assignments raise the event.
			this.controller = new ArchiveSettingsController();
			this.controller.InitializationComplete += ControllerInitializationComplete;
			this.controller.CalculateAffectedRecordsComplete += ControllerCalculateAffectedRecordsComplete;
			this.controller.UpdateProcess += ControllerUpdateProcess;
			this.controller.UpdateCompleted += ControllerUpdateCompleted;
			// Empty values let the BeforeEnterEditMode handlers prefill the editors on the first
			// edit.
			this.dateSchedule.Value = null;
			this.datePlannedArchiveDate.Value = null;
			// The designer lays the panels out side by side. Here they are stacked at the origin,
			// so only visibility decides which page shows.
			this.panel2.Left = 0;
			this.panel2.Top = 0;
			this.panel3.Left = 0;
			this.panel3.Top = 0;
			this.panel4.Left = 0;
			this.panel4.Top = 0;
			// Dates are always formatted with the German culture, independent of the machine's
			// settings.
			this.cultureInfo = System.Globalization.CultureInfo.GetCultureInfo("de-DE");
			this.datePlannedArchiveDate.FormatProvider = this.cultureInfo.DateTimeFormat;
			this.datePlannedArchiveDate.FormatString = this.cultureInfo.DateTimeFormat.ShortDatePattern;
			this.dateSchedule.FormatProvider = this.cultureInfo.DateTimeFormat;
			// The schedule editor shows the time as well, matching its "{date} {time}" input mask;
			// the de-DE patterns give the form dd.MM.yyyy HH:mm.
			this.dateSchedule.FormatString = this.cultureInfo.DateTimeFormat.ShortDatePattern + " " + this.cultureInfo.DateTimeFormat.ShortTimePattern;
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			try
			{
				// Bookings may have moved between archive and working set, so cached booked times
				// are dropped on close. base.OnClosing runs only after the reset returns.
				CacheManager.Instance.ResetCachesWithBookedTime();
				base.OnClosing(e);
			}
			catch (System.Exception ex)
			{
				// A failure in the cache reset skips base.OnClosing; the exception goes to
				// Globals.HandleException, and the close itself is not cancelled here.
				Globals.HandleException(ex, "", false);
			}
		}

		/// <summary>
		/// The designer gives this button DialogResult.Cancel and makes it the form's CancelButton,
		/// so Escape arrives here too, and a click has already set Cancel before this handler runs;
		/// the ArchiveRecords branch keeps that result.
		/// </summary>
		private void ButtonCancelClick(object sender, EventArgs e)
		{
			// While bookings are being moved, cancelling asks the controller to stop. The dialog
			// is closed right after in every branch.
			if (CurrentStep == Step.ArchiveRecords)
			{
				// Noch nicht alle Buchungen wurden verschoben
				controller.CancelUpdateRecords();
			}
			else
			{
				// On the last step this button reads "Fertig", so closing there counts as success.
				if (CurrentStep == Step.UpdateComplete)
					DialogResult = DialogResult.OK;
				else
					DialogResult = DialogResult.Cancel;
			}
			Close();
		}

		private void ButtonNextClick(object sender, EventArgs e)
		{
			if (CurrentStep == Step.UpdateComplete)
			{
				Close();
			}
			else
			{
				// Moves one step forward, e.g. AffectedRecords (1) to ArchiveRecords (2), and the
				// setter then starts the move or the save.
				CurrentStep++;
			}
		}

		private void ButtonPreviousClick(object sender, EventArgs e)
		{
			// Previous is enabled only on the AffectedRecords page, so this returns to
			// CurrentSettings (0) and shows the first page again with the editors still holding
			// the chosen values.
			CurrentStep--;
		}

		private void CheckBox1CheckedChanged(object sender, EventArgs e)
		{
			// Switching between immediate and scheduled mode changes which controller check
			// enables Next and whether the schedule time is validated.
			UpdateButtons();

		}

		private void ControllerCalculateAffectedRecordsComplete(int affectedRecords)
		{
			// The count is read from controller.AffectedRecords inside ShowAffectedRecords, which
			// also switches to the second page and enables Previous and Next.
			ShowAffectedRecords();
			EnableForm();
			toolStripStatusLabel.Text = TextStatusBarReady;
		}

		private void ControllerInitializationComplete()
		{
			SetCurrentValues();
			EnableForm();
			toolStripStatusLabel.Text = TextStatusBarReady;
			// The editor accepts no cutoff later than the controller's IgnoreLimit.
			datePlannedArchiveDate.MaxDate = controller.IgnoreLimit;
			// The box starts unchecked, so this raises CheckedChanged and with it the first
			// UpdateButtons call, which decides whether Next is enabled.
			checkBox1.Checked = true;
		}

		private void ControllerUpdateCompleted(bool succeeded)
		{
			// The form is unlocked on success and failure alike; on failure Previous and Next stay
			// disabled from ShowArchiveProcess, so only the cancel button remains.
			EnableForm();
			toolStripStatusLabel.Text = TextStatusBarReady;
			// A failed run stays on the progress page and says so.
			if (!succeeded)
			{
				labelProgressCaption.Text = TextUpdateFailed;
				return;
			}
			CurrentStep = Step.UpdateComplete;
		}

		private void ControllerUpdateProcess(int percentComplete)
		{
			// The bar keeps its default range of 0 to 100, so percentComplete has to stay within
			// it.
			progressBar.Value = percentComplete;
			// Shows the controller's CurrentUpdateDate as a German short date (dd.MM.yyyy) above
			// the bar.
			labelProgress.Text = controller.CurrentUpdateDate.ToString(cultureInfo.DateTimeFormat.ShortDatePattern);
		}

		/// <summary>
		/// Runs before the editor opens; only an empty editor is prefilled, so a value the user
		/// picked or SetCurrentValues set is kept.
		/// </summary>
		private void DatePlannedArchiveDateBeforeEnterEditMode(object sender, CancelEventArgs e)
		{
			// Wert (Datum) beim ersten Mal festlegen
			if (datePlannedArchiveDate.Value == null)
			{
				// Without a current cutoff, the editor stays empty.
				if (controller.CurrentArchiveDate.HasValue)
				{
					datePlannedArchiveDate.Value = controller.CurrentArchiveDate.Value;
				}
			}
		}

		private void DatePlannedArchiveDateValueChanged(object sender, EventArgs e)
		{
			// Clearing the editor clears NewArchiveDate too; otherwise the boxed value is cast to
			// a nullable date. UpdateButtons then re-evaluates Next and the error display for the
			// new value.
			if (datePlannedArchiveDate.Value == null)
			{
				controller.NewArchiveDate = null;
			}
			else
			{
				controller.NewArchiveDate = (System.DateTime?)datePlannedArchiveDate.Value;
			}
			UpdateButtons();
		}

		private void DateScheduleBeforeEnterEditMode(object sender, CancelEventArgs e)
		{
			// Wert (Datum) beim ersten Mal festlegen
			if (dateSchedule.Value == null)
			{
				// Falls back to midnight at the start of tomorrow, e.g. 14:30 on the 5th gives
				// 00:00 on the 6th.
				dateSchedule.Value = controller.NewScheduleDate ?? DateTime.Now.Date.AddDays(1);
			}
		}

		/// <summary>
		/// Mirrors DatePlannedArchiveDateValueChanged for NewScheduleDate.
		/// </summary>
		private void DateScheduleValueChanged(object sender, EventArgs e)
		{
			if (dateSchedule.Value == null)
			{
				controller.NewScheduleDate = null;
			}
			else
			{
				controller.NewScheduleDate = (System.DateTime?)dateSchedule.Value;
			}
			UpdateButtons();
		}

		/// <summary>
		/// Blocks all pages and both navigation buttons while a controller call is pending.
		/// EnableForm restores only the panels and the cursor; Previous and Next are set again by
		/// the page methods and UpdateButtons.
		/// </summary>
		private void DisableForm()
		{
			Cursor = Cursors.WaitCursor;
			panelCurrentSettings.Enabled = false;
			panel2.Enabled = false;
			panel3.Enabled = false;
			panel4.Enabled = false;
			buttonPrevious.Enabled = false;
			buttonNext.Enabled = false;
		}

		/// <summary>
		/// Runs the page or action for currentStep; values outside the four cases fall through the
		/// switch and change nothing.
		/// </summary>
		private void DoCurrentStep()
		{
			switch (currentStep)
			{
				case Step.CurrentSettings:
					ShowCurrentSettings();
					break;

				case Step.AffectedRecords:
					// An immediate run saves no settings, so it needs only what CanUpdate asks.
					if (checkBox1.Checked ? controller.CanUpdate() : controller.CanSave())
					{
						DisableForm();
						toolStripStatusLabel.Text = TextStatusBarCalculateAffectedRecords;
						// This runs asynchronously. The form stays disabled until
						// ControllerCalculateAffectedRecordsComplete enables it again.
						controller.CalculateAffectedRecordsAsync();
					}
					break;

				case Step.ArchiveRecords:
					// Checked means the bookings are moved now with a progress display. Unchecked
					// only stores the settings and closes with OK.
					if (checkBox1.Checked)
					{
						ShowArchiveProcess();
						toolStripStatusLabel.Text = TextStatusBarArchiving;
						controller.UpdateRecordsAsync();
					}
					else
					{
						DisableForm();
						toolStripStatusLabel.Text = TextStatusBarSave;
						// No completion event is awaited here: the dialog closes with OK as soon
						// as SaveSettings returns.
						controller.SaveSettings();
						DialogResult = DialogResult.OK;
						Close();
					}
					break;

				case Step.UpdateComplete:
					ShowUpdateComplete();
					break;
			}
		}

		private void EnableForm()
		{
			panelCurrentSettings.Enabled = true;
			panel2.Enabled = true;
			panel3.Enabled = true;
			panel4.Enabled = true;
			Cursor = Cursors.Default;
		}

		private void FormArchiveSettingsShown(object sender, EventArgs e)
		{
			// Settings load asynchronously after the window appears. Input stays blocked until
			// ControllerInitializationComplete.
			DisableForm();
			toolStripStatusLabel.Text = TextStatusBarLoading;
			controller.InitializeAsync();
		}

		/// <summary>
		/// When these assignments raise ValueChanged, the handlers copy the values into the
		/// controller's NewArchiveDate and NewScheduleDate and run UpdateButtons.
		/// </summary>
		private void SetCurrentValues()
		{
			// If there is no current cutoff, the box stays empty.
			textBoxCurrentArchiveDate.Text = controller.CurrentArchiveDate.HasValue ? controller.CurrentArchiveDate.Value.ToString(cultureInfo.DateTimeFormat.ShortDatePattern) : string.Empty;
			datePlannedArchiveDate.Value = controller.PlannedArchiveDate;
			dateSchedule.Value = controller.ScheduleDate;
		}

		private void ShowAffectedRecords()
		{
			// If ArchiveAction matches none of these three, the label keeps whatever text it had.
			if (controller.ArchiveAction == UpdateAction.Archive)
			{
				labelAffectedRecords.Text = string.Format(TextAffectedRecordsArchive, controller.AffectedRecords);
			}
			else if (controller.ArchiveAction == UpdateAction.Restore)
			{
				labelAffectedRecords.Text = string.Format(TextAffectedRecordsRestore, controller.AffectedRecords);
			}
			else if (controller.ArchiveAction == UpdateAction.DeleteSchedule)
			{
				labelAffectedRecords.Text = TextAffectedRecordsDeleteSchedule;
			}
			panelCurrentSettings.Visible = false;
			panel2.Visible = true;
			panel3.Visible = false;
			panel4.Visible = false;
			buttonPrevious.Visible = true;
			buttonPrevious.Enabled = true;
			// Both navigation buttons are enabled without a new CanUpdate or CanSave check; that
			// check already ran in DoCurrentStep before counting.
			buttonNext.Enabled = true;
		}

		private void ShowArchiveProcess()
		{
			// Every action other than Archive is labelled as a restore.
			labelProgressCaption.Text = (controller.ArchiveAction == UpdateAction.Archive) ? TextArchiveRecords : TextRestoreRecords;
			panelCurrentSettings.Visible = false;
			panel2.Visible = false;
			panel3.Visible = true;
			panel4.Visible = false;
			buttonPrevious.Visible = true;
			// Going back is blocked while bookings are moving, so only cancel stays available.
			buttonPrevious.Enabled = false;
			buttonNext.Enabled = false;
			// Resets the bar for this run; ControllerUpdateProcess fills it from here on.
			progressBar.Value = 0;
		}

		private void ShowCurrentSettings()
		{
			panelCurrentSettings.Visible = true;
			panel2.Visible = false;
			panel3.Visible = false;
			panel4.Visible = false;
			buttonPrevious.Visible = false;
			buttonPrevious.Enabled = false;
		}

		/// <summary>
		/// Shows at most one validation message in the status bar, checking the cutoff first and
		/// then the schedule time; it only reports and leaves the Next button to UpdateButtons.
		/// </summary>
		private void ShowErrors()
		{
			if (controller.NewArchiveDate != null)
			{
				// Only today's date part counts: a cutoff of today is valid, tomorrow is not. The
				// schedule check below compares with the current time including hours.
				if (controller.NewArchiveDate.Value > DateTime.Now.Date)
				{
					toolStripStatusLabel.Text = "Ungültige Archivgrenze !";
					toolStripStatusLabel.Image = SystemIcons.Warning.ToBitmap();
					toolStripStatusLabel.ToolTipText = MessageInvalidArchiveDate;
					// The first error wins, so an invalid cutoff hides any schedule error.
					return;
				}
			}
			// The schedule time only matters when archiving is not immediate.
			if (!checkBox1.Checked)
			{
				if (controller.NewScheduleDate != null)
				{
					// For example, at 14:30 a schedule of 14:00 today is rejected and 15:00 today
					// is accepted.
					if (controller.NewScheduleDate.Value < DateTime.Now)
					{							
						// The warning icon is scaled to 16 by 16 here; the cutoff warning above
						// converts the system icon at its own size.
						Icon icon = new Icon(SystemIcons.Warning, 16, 16);
						toolStripStatusLabel.Text = "Ungültiger Zeitpunkt der Archivierung !";
						toolStripStatusLabel.Image = icon.ToBitmap();
						toolStripStatusLabel.ToolTipText = MessageInvalidScheduleDate;
						return;
					}
				}
			}
			// With no error, the status bar returns to ready and its icon and tooltip are cleared.
			toolStripStatusLabel.Text = TextStatusBarReady;
			toolStripStatusLabel.Image = null;
			toolStripStatusLabel.ToolTipText = string.Empty;
		}

		private void ShowUpdateComplete()
		{
			// Any action other than Archive gets the restore text.
			labelUpdateComplete.Text = (controller.ArchiveAction == UpdateAction.Archive) ? TextArchiveCompleted : TextRestoreCompleted;
			panelCurrentSettings.Visible = false;
			panel2.Visible = false;
			panel3.Visible = false;
			panel4.Visible = true;
			buttonPrevious.Visible = true;
			buttonPrevious.Enabled = false;
			buttonNext.Enabled = false;
			// From here the cancel button closes with DialogResult.OK, as handled in
			// ButtonCancelClick.
			buttonCancel.Text = "Fertig";
		}

		/// <summary>
		/// Called from the check box and from both date editors' ValueChanged handlers. ShowErrors
		/// runs last and rewrites the status bar, so it may replace the ready text set in
		/// ControllerInitializationComplete with an error.
		/// </summary>
		private void UpdateButtons()
		{
			if (checkBox1.Checked)
			{
				// The schedule editor is disabled in immediate mode, but its last value stays in
				// controller.NewScheduleDate.
				dateSchedule.Enabled = false;
				// An immediate run needs CanUpdate. A scheduled run needs changed settings that
				// can also be saved.
				buttonNext.Enabled = controller.CanUpdate();
			}
			else
			{
				dateSchedule.Enabled = true;
				buttonNext.Enabled = controller.SettingsChanged() && controller.CanSave();
			}
			ShowErrors();
		}

		/// <summary>
		/// components is disposed only when disposing is true; child controls are disposed by
		/// base.Dispose through the Controls collection.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires their events. The four page panels are placed in a 2x2
		/// grid here and are moved to the origin in the constructor. checkBox1, dateSchedule and
		/// labelArchiveSchedule start hidden, and this class never makes them visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonCancel = new Button();
			this.buttonNext = new Button();
			this.buttonPrevious = new Button();
			this.panelCurrentSettings = new Panel();
			this.checkBox1 = new CheckBox();
			this.dateSchedule = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.datePlannedArchiveDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.labelDescription = new Label();
			this.textBoxCurrentArchiveDate = new TextBox();
			this.labelArchiveSchedule = new Label();
			this.labelScheduledArchiveDate = new Label();
			this.labelCurrentArchiveDate = new Label();
			this.panel2 = new Panel();
			this.labelAffectedRecords = new Label();
			this.label1 = new Label();
			this.statusStrip = new StatusStrip();
			this.toolStripStatusLabel = new ToolStripStatusLabel();
			this.panel3 = new Panel();
			this.labelProgressCaption = new Label();
			this.labelProgress = new Label();
			this.progressBar = new ProgressBar();
			this.panel4 = new Panel();
			this.label2 = new Label();
			this.labelUpdateComplete = new Label();
			this.panelCurrentSettings.SuspendLayout();
			((ISupportInitialize)this.dateSchedule).BeginInit();
			((ISupportInitialize)this.datePlannedArchiveDate).BeginInit();
			this.panel2.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(265, 172);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 24);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new EventHandler(this.ButtonCancelClick);
			// 
			// buttonNext
			// 
			this.buttonNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonNext.Enabled = false;
			this.buttonNext.Location = new Point(184, 172);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new Size(75, 24);
			this.buttonNext.TabIndex = 5;
			this.buttonNext.Text = "Weiter";
			this.buttonNext.UseVisualStyleBackColor = true;
			this.buttonNext.Click += new EventHandler(this.ButtonNextClick);
			// 
			// buttonPrevious
			// 
			this.buttonPrevious.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonPrevious.Location = new Point(103, 172);
			this.buttonPrevious.Name = "buttonPrevious";
			this.buttonPrevious.Size = new Size(75, 24);
			this.buttonPrevious.TabIndex = 4;
			this.buttonPrevious.Text = "Zurück";
			this.buttonPrevious.UseVisualStyleBackColor = true;
			this.buttonPrevious.Visible = false;
			this.buttonPrevious.Click += new EventHandler(this.ButtonPreviousClick);
			// 
			// panelCurrentSettings
			// 
			this.panelCurrentSettings.Controls.Add(this.checkBox1);
			this.panelCurrentSettings.Controls.Add(this.dateSchedule);
			this.panelCurrentSettings.Controls.Add(this.datePlannedArchiveDate);
			this.panelCurrentSettings.Controls.Add(this.labelDescription);
			this.panelCurrentSettings.Controls.Add(this.textBoxCurrentArchiveDate);
			this.panelCurrentSettings.Controls.Add(this.labelArchiveSchedule);
			this.panelCurrentSettings.Controls.Add(this.labelScheduledArchiveDate);
			this.panelCurrentSettings.Controls.Add(this.labelCurrentArchiveDate);
			this.panelCurrentSettings.Location = new Point(0, 0);
			this.panelCurrentSettings.Name = "panelCurrentSettings";
			this.panelCurrentSettings.Size = new Size(341, 170);
			this.panelCurrentSettings.TabIndex = 0;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new Point(207, 101);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(109, 17);
			this.checkBox1.TabIndex = 6;
			this.checkBox1.Text = "Sofort archivieren";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.Visible = false;
			this.checkBox1.CheckedChanged += new EventHandler(this.CheckBox1CheckedChanged);
			// 
			// dateSchedule
			// 
			this.dateSchedule.FormatString = "";
			this.dateSchedule.Location = new Point(207, 74);
			this.dateSchedule.MaskInput = "{date} {time}";
			this.dateSchedule.Name = "dateSchedule";
			this.dateSchedule.Size = new Size(125, 21);
			this.dateSchedule.TabIndex = 5;
			this.dateSchedule.Visible = false;
			this.dateSchedule.ValueChanged += new EventHandler(this.DateScheduleValueChanged);
			this.dateSchedule.BeforeEnterEditMode += new CancelEventHandler(this.DateScheduleBeforeEnterEditMode);
			// 
			// datePlannedArchiveDate
			// 
			this.datePlannedArchiveDate.Location = new Point(207, 47);
			this.datePlannedArchiveDate.Name = "datePlannedArchiveDate";
			this.datePlannedArchiveDate.Size = new Size(125, 21);
			this.datePlannedArchiveDate.TabIndex = 3;
			this.datePlannedArchiveDate.ValueChanged += new EventHandler(this.DatePlannedArchiveDateValueChanged);
			this.datePlannedArchiveDate.BeforeEnterEditMode += new CancelEventHandler(this.DatePlannedArchiveDateBeforeEnterEditMode);
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new Point(12, 130);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new Size(320, 32);
			this.labelDescription.TabIndex = 7;
			this.labelDescription.Text = "Klicken Sie auf Weiter um die Einstellungen für die Archivgrenze zu verändern.";
			// 
			// textBoxCurrentArchiveDate
			// 
			this.textBoxCurrentArchiveDate.Enabled = false;
			this.textBoxCurrentArchiveDate.Location = new Point(207, 12);
			this.textBoxCurrentArchiveDate.Name = "textBoxCurrentArchiveDate";
			this.textBoxCurrentArchiveDate.Size = new Size(125, 20);
			this.textBoxCurrentArchiveDate.TabIndex = 1;
			// 
			// labelArchiveSchedule
			// 
			this.labelArchiveSchedule.AutoSize = true;
			this.labelArchiveSchedule.Location = new Point(12, 78);
			this.labelArchiveSchedule.Name = "labelArchiveSchedule";
			this.labelArchiveSchedule.Size = new Size(182, 13);
			this.labelArchiveSchedule.TabIndex = 4;
			this.labelArchiveSchedule.Text = "Zeitpunkt der nächsten Archivierung:";
			this.labelArchiveSchedule.Visible = false;
			// 
			// labelScheduledArchiveDate
			// 
			this.labelScheduledArchiveDate.AutoSize = true;
			this.labelScheduledArchiveDate.Location = new Point(12, 52);
			this.labelScheduledArchiveDate.Name = "labelScheduledArchiveDate";
			this.labelScheduledArchiveDate.Size = new Size(118, 13);
			this.labelScheduledArchiveDate.TabIndex = 2;
			this.labelScheduledArchiveDate.Text = "Geplante Archivgrenze:";
			// 
			// labelCurrentArchiveDate
			// 
			this.labelCurrentArchiveDate.AutoSize = true;
			this.labelCurrentArchiveDate.Location = new Point(12, 15);
			this.labelCurrentArchiveDate.Name = "labelCurrentArchiveDate";
			this.labelCurrentArchiveDate.Size = new Size(113, 13);
			this.labelCurrentArchiveDate.TabIndex = 0;
			this.labelCurrentArchiveDate.Text = "Aktuelle Archivgrenze:";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.labelAffectedRecords);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new Point(347, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(341, 170);
			this.panel2.TabIndex = 1;
			this.panel2.Visible = false;
			// 
			// labelAffectedRecords
			// 
			this.labelAffectedRecords.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.labelAffectedRecords.Location = new Point(12, 12);
			this.labelAffectedRecords.Name = "labelAffectedRecords";
			this.labelAffectedRecords.Size = new Size(320, 76);
			this.labelAffectedRecords.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label1.Location = new Point(12, 102);
			this.label1.Name = "label1";
			this.label1.Size = new Size(320, 53);
			this.label1.TabIndex = 1;
			this.label1.Text = "Klicken Sie auf Weiter um die neuen Einstellungen zu übernehmen.\r\n\r\nKlicken Sie auf Zurück um die Einstellungen zu verändern.";
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel });
			this.statusStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
			this.statusStrip.Location = new Point(0, 216);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.ShowItemToolTips = true;
			this.statusStrip.Size = new Size(342, 4);
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 9;
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.Margin = new Padding(0, 2, 0, 2);
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			this.toolStripStatusLabel.Size = new Size(0, 0);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.labelProgressCaption);
			this.panel3.Controls.Add(this.labelProgress);
			this.panel3.Controls.Add(this.progressBar);
			this.panel3.Location = new Point(0, 176);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(341, 170);
			this.panel3.TabIndex = 2;
			this.panel3.Visible = false;
			// 
			// labelProgressCaption
			// 
			this.labelProgressCaption.Location = new Point(46, 33);
			this.labelProgressCaption.Name = "labelProgressCaption";
			this.labelProgressCaption.Size = new Size(254, 41);
			this.labelProgressCaption.TabIndex = 0;
			this.labelProgressCaption.Text = "...";
			// 
			// labelProgress
			// 
			this.labelProgress.Location = new Point(43, 84);
			this.labelProgress.Name = "labelProgress";
			this.labelProgress.Size = new Size(257, 14);
			this.labelProgress.TabIndex = 1;
			this.labelProgress.Text = "...";
			// 
			// progressBar
			// 
			this.progressBar.Location = new Point(43, 101);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(257, 23);
			this.progressBar.TabIndex = 2;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.label2);
			this.panel4.Controls.Add(this.labelUpdateComplete);
			this.panel4.Location = new Point(347, 176);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(341, 170);
			this.panel4.TabIndex = 3;
			this.panel4.Visible = false;
			// 
			// label2
			// 
			this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label2.Location = new Point(12, 133);
			this.label2.Name = "label2";
			this.label2.Size = new Size(320, 23);
			this.label2.TabIndex = 1;
			this.label2.Text = "Klicken Sie auf \"Fertig\" um den Dialog zu schliessen.";
			// 
			// labelUpdateComplete
			// 
			this.labelUpdateComplete.Location = new Point(12, 21);
			this.labelUpdateComplete.Name = "labelUpdateComplete";
			this.labelUpdateComplete.Size = new Size(317, 65);
			this.labelUpdateComplete.TabIndex = 0;
			this.labelUpdateComplete.Text = "...";
			// 
			// FormArchiveSettings
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(342, 220);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panelCurrentSettings);
			this.Controls.Add(this.buttonPrevious);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormArchiveSettings";
			this.SizeGripStyle = SizeGripStyle.Show;
			this.Text = "Buchung Archiv";
			this.Shown += new EventHandler(this.FormArchiveSettingsShown);
			this.panelCurrentSettings.ResumeLayout(false);
			this.panelCurrentSettings.PerformLayout();
			((ISupportInitialize)this.dateSchedule).EndInit();
			((ISupportInitialize)this.datePlannedArchiveDate).EndInit();
			this.panel2.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Values must stay consecutive from 0 in wizard order, because Next and Previous move
		/// through them with ++ and --.
		/// </summary>
		private enum Step
		{
			/// <summary>
			/// Zero, so it is also currentStep's default before any assignment.
			/// </summary>
			CurrentSettings = 0,
			AffectedRecords = 1,
			/// <summary>
			/// Either starts the move or saves and closes, depending on checkBox1.
			/// </summary>
			ArchiveRecords = 2,
			/// <summary>
			/// Last step; ButtonNextClick closes the dialog here instead of incrementing.
			/// </summary>
			UpdateComplete = 3,
		}
	}
}
