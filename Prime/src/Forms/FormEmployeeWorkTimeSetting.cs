/*
 * Lets the user edit one employee work-time setting (a valid-from date, optional hours per
 * weekday, a calendar flag and a note) on a cloned copy; the shown code writes the copy back to
 * the caller's object only in OnSave. Control events feed ValueChangedHandler, which reads every
 * control into the copy. The copy's PropertyChanged event and ValueChangedHandler both call
 * UpdateControls, which pushes the copy back into the controls. Both methods detach the handlers
 * before touching controls or the copy, and UpdateControls reattaches them at its end, so the
 * first UpdateControls call in the constructor is what wires the events. A weekday whose value is
 * null counts as off: its checkbox is unticked and its editor disabled.
 */
using Prime.Common;
using Prime.DataObjects;
using Prime.Entities;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Prime.Client.Forms
{
	public partial class FormEmployeeWorkTimeSetting : BaseDialog
	{
		#region private members

		/// <summary>
		/// The caller's object; it stays untouched until OnSave copies the edited values into it.
		/// </summary>
		private readonly EmployeeWorkTimeSettings originalEmployeeWorkTimeSettings;

		/// <summary>
		/// Working copy built from a clone of the caller's data; every control edit is written
		/// here, and HasChanges reads its state.
		/// </summary>
		private readonly EmployeeWorkTimeSettings internalEmployeeWorkTimeSettings;
		
		/// <summary>
		/// Supplies ValidateWorkTimes, which decides both the date editor's background colour and
		/// part of IsValid.
		/// </summary>
		private Prime.Controller.EmployeeController controller;
		#endregion private members

		#region control members

		private System.Windows.Forms.Label labelDescription;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorMonday;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxNote;
		private System.Windows.Forms.CheckBox checkBoxMonday;
		private System.Windows.Forms.CheckBox checkBoxSunday;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorSunday;
		private System.Windows.Forms.CheckBox checkBoxSaturday;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorSaturday;
		private System.Windows.Forms.CheckBox checkBoxFriday;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorFriday;
		private System.Windows.Forms.CheckBox checkBoxThursday;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorThursday;
		private System.Windows.Forms.CheckBox checkBoxWednesday;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorWednesday;
		private System.Windows.Forms.CheckBox checkBoxTuesday;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorTuesday;
		private System.Windows.Forms.CheckBox checkBoxShowFreedaysInCalender;
		private UltraDateTimeEditor ultraDateTimeEditorValidFrom;
		
		#endregion control members

		/// <summary>
		/// Returns or sets current Monday time, or null if day is not active.
		/// </summary>
		private decimal? Monday
		{
			get
			{
				// An empty editor holds DBNull rather than null, so it is mapped to null here; any
				// other value is cast straight to decimal?. The other weekday properties use the
				// same mapping.
				if ((ultraNumericEditorMonday.Value is DBNull) == false)
				{
					return (decimal?) ultraNumericEditorMonday.Value;
				}
				else
				{
					return null;
				}
			}
			// Assigning null clears the editor; the designer makes it nullable and limits entries
			// to 0 through 24.
			set { ultraNumericEditorMonday.Value = value; }
		}

		/// <summary>
		/// Returns or sets current Tuesday time, or null if day is not active.
		/// </summary>
		private decimal? Tuesday
		{
			get
			{
				if ((ultraNumericEditorTuesday.Value is DBNull) == false)
				{
					return (decimal?) ultraNumericEditorTuesday.Value;
				}
				else
				{
					return null;
				}
			}
			set { ultraNumericEditorTuesday.Value = value; }
		}

		/// <summary>
		/// Returns or sets current Wednesday time, or null if day is not active.
		/// </summary>
		private decimal? Wednesday
		{
			get
			{
				if ((ultraNumericEditorWednesday.Value is DBNull) == false)
				{
					return (decimal?) ultraNumericEditorWednesday.Value;
				}
				else
				{
					return null;
				}
			}
			set { ultraNumericEditorWednesday.Value = value; }
		}

		/// <summary>
		/// Returns or sets current Thursday time, or null if day is not active.
		/// </summary>
		private decimal? Thursday
		{
			get
			{
				if ((ultraNumericEditorThursday.Value is DBNull) == false)
				{
					return (decimal?) ultraNumericEditorThursday.Value;
				}
				else
				{
					return null;
				}
			}
			set { ultraNumericEditorThursday.Value = value; }
		}

		/// <summary>
		/// Returns or sets current Friday time, or null if day is not active.
		/// </summary>
		private decimal? Friday
		{
			get
			{
				if ((ultraNumericEditorFriday.Value is DBNull) == false)
				{
					return (decimal?) ultraNumericEditorFriday.Value;
				}
				else
				{
					return null;
				}
			}
			set { ultraNumericEditorFriday.Value = value; }
		}

		/// <summary>
		/// Returns or sets current Saturday time, or null if day is not active.
		/// </summary>
		private decimal? Saturday
		{
			get
			{
				if ((ultraNumericEditorSaturday.Value is DBNull) == false)
				{
					return (decimal?) ultraNumericEditorSaturday.Value;
				}
				else
				{
					return null;
				}
			}
			set { ultraNumericEditorSaturday.Value = value; }
		}

		/// <summary>
		/// Returns or sets current Sunday time, or null if day is not active.
		/// </summary>
		private decimal? Sunday
		{
			get
			{
				if ((ultraNumericEditorSunday.Value is DBNull) == false)
				{
					return (decimal?) ultraNumericEditorSunday.Value;
				}
				else
				{
					return null;
				}
			}
			set { ultraNumericEditorSunday.Value = value; }
		}

		public FormEmployeeWorkTimeSetting(EmployeeWorkTimeSettings employeeWorkTimeSettings,
			Prime.Controller.EmployeeController initializedController, bool isNew)
		{
		    controller = initializedController;

		    InitializeComponent();

			AskForSaveOnClose = true;
			ShowIcon = false;

			ShowButtonApply = false;

			originalEmployeeWorkTimeSettings = employeeWorkTimeSettings;

			// Cloning InternalData keeps edits away from the caller's object until OnSave, and
			// AcceptChanges on the clone keeps a fresh dialog from starting with pending changes;
			// isNew then marks the clone as new.
			this.internalEmployeeWorkTimeSettings = 
				new EmployeeWorkTimeSettings((EmployeeWorkTimeSettingsData)
				employeeWorkTimeSettings.InternalData.Clone());
			internalEmployeeWorkTimeSettings.AcceptChanges();

			if(isNew)
			{
				this.internalEmployeeWorkTimeSettings.MarkAsNew();
			}

			KeyPreview = true;

			// Besides filling the controls, this first call attaches all event handlers, because
			// UpdateControls calls RegisterEvents at its end.
			UpdateControls();
			
			// These override the designer, which turns the status strip and the Apply button on.
			ShowStatusStrip = false;

			ShowButtonApply = false;
		}

		/// <summary>
		/// Saving is allowed only when there are changes, ValidateWorkTimes returns false (the
		/// result that leaves the date editor in the normal window colour), and the valid-from date
		/// lies between 1 Jan 1976 and 1 Jan 3000. Example: an edited setting dated 31 Dec 1975
		/// fails the lower bound, so this returns false even when ValidateWorkTimes returns false.
		/// </summary>
		protected override bool IsValid
		{
			get
			{
				if (HasChanges && !controller.ValidateWorkTimes(internalEmployeeWorkTimeSettings))
				{
					if (internalEmployeeWorkTimeSettings.ValidFrom.Date >= new DateTime(1976, 1, 1)
						&& internalEmployeeWorkTimeSettings.ValidFrom <= new DateTime(3000, 1, 1))
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Copies each edited field from the working copy onto the caller's object, then accepts
		/// the copy's changes so that only later edits count as pending. An exception is passed to
		/// Globals.HandleException, and base.OnSave still runs afterwards.
		/// </summary>
		protected override bool OnSave()
		{
		    try
		    {
		        originalEmployeeWorkTimeSettings.ValidFrom = internalEmployeeWorkTimeSettings.ValidFrom;
		        originalEmployeeWorkTimeSettings.Monday = internalEmployeeWorkTimeSettings.Monday;
		        originalEmployeeWorkTimeSettings.Tuesday = internalEmployeeWorkTimeSettings.Tuesday;
		        originalEmployeeWorkTimeSettings.Wednesday = internalEmployeeWorkTimeSettings.Wednesday;
		        originalEmployeeWorkTimeSettings.Thursday = internalEmployeeWorkTimeSettings.Thursday;
		        originalEmployeeWorkTimeSettings.Friday = internalEmployeeWorkTimeSettings.Friday;
		        originalEmployeeWorkTimeSettings.Saturday = internalEmployeeWorkTimeSettings.Saturday;
		        originalEmployeeWorkTimeSettings.Sunday = internalEmployeeWorkTimeSettings.Sunday;
		        originalEmployeeWorkTimeSettings.ShowFreedaysInCalender = internalEmployeeWorkTimeSettings.ShowFreedaysInCalender;
		        originalEmployeeWorkTimeSettings.Note = internalEmployeeWorkTimeSettings.Note;

		        internalEmployeeWorkTimeSettings.AcceptChanges();
		    }
		    catch (Exception exception)
		    {
		        Globals.HandleException(exception, string.Empty);
		    }

			return base.OnSave();
		}

		/// <summary>
		/// Reads the working copy's tracked state; it does not compare the copy with the caller's
		/// object.
		/// </summary>
		protected override bool HasChanges
		{
			get { return internalEmployeeWorkTimeSettings.State != EntityState.Unchanged; }
		}

		/// <summary>
		/// Runs only while the handlers are attached, so it catches changes to the copy made
		/// outside ValueChangedHandler and UpdateControls, which both detach it first.
		/// </summary>
		private void InternalEmployeeWorkTimeSettingsPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			try
			{
				UpdateControls();
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception, String.Empty);
			}
		}

		/// <summary>
		/// Checkbox, date, calendar-flag and note changes go to EventHandlerRegular, while the
		/// weekday editors report only on Leave through EventHandlerNonRegular. The copy is
		/// therefore updated when focus leaves an editor, not on each keystroke.
		/// </summary>
		private void RegisterEvents()
		{
		    try
		    {
		        // Detaching first stops a repeated call from attaching a second time the handlers
		        // that DeRegisterEvents removes; otherwise each event would run those handlers
		        // twice.
		        this.DeRegisterEvents();
		        
		        ultraDateTimeEditorValidFrom.ValueChanged += EventHandlerRegular;
				
		        checkBoxMonday.CheckedChanged += this.EventHandlerRegular;
				checkBoxTuesday.CheckedChanged += this.EventHandlerRegular;
				checkBoxWednesday.CheckedChanged += this.EventHandlerRegular;
				checkBoxThursday.CheckedChanged += this.EventHandlerRegular;
				checkBoxFriday.CheckedChanged += this.EventHandlerRegular;
				checkBoxSaturday.CheckedChanged += this.EventHandlerRegular;
				checkBoxSunday.CheckedChanged += this.EventHandlerRegular;

				
				ultraNumericEditorMonday.Leave += this.EventHandlerNonRegular;
				ultraNumericEditorTuesday.Leave += this.EventHandlerNonRegular;
				ultraNumericEditorWednesday.Leave += this.EventHandlerNonRegular;
				ultraNumericEditorThursday.Leave += this.EventHandlerNonRegular;
				ultraNumericEditorFriday.Leave += this.EventHandlerNonRegular;
				ultraNumericEditorSaturday.Leave += this.EventHandlerNonRegular;
				ultraNumericEditorSunday.Leave += this.EventHandlerNonRegular;

				ultraNumericEditorMonday.Enter += this.EventHandlerSelectAll;
				ultraNumericEditorTuesday.Enter += this.EventHandlerSelectAll;
				ultraNumericEditorWednesday.Enter += this.EventHandlerSelectAll;
				ultraNumericEditorThursday.Enter += this.EventHandlerSelectAll;
				ultraNumericEditorFriday.Enter += this.EventHandlerSelectAll;
				ultraNumericEditorSaturday.Enter += this.EventHandlerSelectAll;
				ultraNumericEditorSunday.Enter += this.EventHandlerSelectAll;

				checkBoxShowFreedaysInCalender.CheckedChanged += this.EventHandlerRegular;
				
				textBoxNote.TextChanged += this.EventHandlerRegular;

				internalEmployeeWorkTimeSettings.PropertyChanged += InternalEmployeeWorkTimeSettingsPropertyChanged;
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception, String.Empty);
			}
		}

	    void EventHandlerSelectAll(object sender, EventArgs e)
	    {
	        HighlightEditorText(((UltraNumericEditor) sender).Editor);
	    }

	    /// <summary>
	    /// Selects the trailing part of the editor text that matches the length of the value's
	    /// string form. Example: with 5 characters of text and a value that prints as "8.5", the
	    /// selection starts at 2 and covers 3 characters. A DBNull value prints as an empty string
	    /// and gives an empty selection at the end; a null value selects nothing.
	    /// </summary>
	    void HighlightEditorText(EmbeddableEditorBase editor)
		{
			if (editor.Value != null)
			{
				var value = editor.Value.ToString();

				editor.SelectionStart = editor.TextLength - value.Length;
				editor.SelectionLength = value.Length;
			}
		}

		/// <summary>
		/// Used for checkbox, date, flag and note changes; it passes true, so a ticked day with an
		/// empty editor gets 0.
		/// </summary>
		void EventHandlerRegular(object sender, EventArgs e)
		{
			try
			{
				ValueChangedHandler(true);
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception, string.Empty);
			}
		}

		/// <summary>
		/// Used when a weekday editor loses focus; it passes false, so an editor left empty turns
		/// its day off.
		/// </summary>
		void EventHandlerNonRegular(object sender, EventArgs e)
		{
			try
			{
				ValueChangedHandler(false);
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception, string.Empty);
			}
		}

		/// <summary>
		/// Removing a handler that is not attached does nothing, so this can run before the first
		/// RegisterEvents call.
		/// </summary>
		private void DeRegisterEvents()
		{
			try
			{
				// deregister events here
				ultraDateTimeEditorValidFrom.ValueChanged -= this.EventHandlerRegular;

				checkBoxMonday.CheckedChanged -= this.EventHandlerRegular;
				checkBoxTuesday.CheckedChanged -= this.EventHandlerRegular;
				checkBoxWednesday.CheckedChanged -= this.EventHandlerRegular;
				checkBoxThursday.CheckedChanged -= this.EventHandlerRegular;
				checkBoxFriday.CheckedChanged -= this.EventHandlerRegular;
				checkBoxSaturday.CheckedChanged -= this.EventHandlerRegular;
				checkBoxSunday.CheckedChanged -= this.EventHandlerRegular;

				ultraNumericEditorMonday.Leave -= this.EventHandlerNonRegular;
				ultraNumericEditorTuesday.Leave -= this.EventHandlerNonRegular;
				ultraNumericEditorWednesday.Leave -= this.EventHandlerNonRegular;
				ultraNumericEditorThursday.Leave -= this.EventHandlerNonRegular;
				ultraNumericEditorFriday.Leave -= this.EventHandlerNonRegular;
				ultraNumericEditorSaturday.Leave -= this.EventHandlerNonRegular;
				ultraNumericEditorSunday.Leave -= this.EventHandlerNonRegular;
				
				checkBoxShowFreedaysInCalender.CheckedChanged -= this.EventHandlerRegular;
				
				textBoxNote.TextChanged -= this.EventHandlerRegular;

				// Detaching PropertyChanged stops writes to the copy from calling back into
				// UpdateControls partway through an update.
				internalEmployeeWorkTimeSettings.PropertyChanged -= InternalEmployeeWorkTimeSettingsPropertyChanged;
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception, String.Empty);
			}
		}

		/// <summary>
		/// update internal data 
		/// </summary>
		private void ValueChangedHandler(bool fromCheckBox)
		{
			try
			{
				// Handlers are detached so the writes below do not raise PropertyChanged into
				// UpdateControls or control events back into this method; UpdateControls
				// reattaches them at its end.
				this.DeRegisterEvents();

				// Only the date part is stored, matching the date-only comparison in
				// UpdateControls.
				internalEmployeeWorkTimeSettings.ValidFrom = ultraDateTimeEditorValidFrom.DateTime.Date;

				// An unticked day gives null, and a ticked day keeps its editor value. A ticked
				// day with an empty editor gives 0 from a regular event but null from Leave.
				// Example: ticking Monday with an empty editor stores 0, which UpdateControls then
				// shows. Clearing Tuesday's editor and leaving it stores null, so UpdateControls
				// unticks Tuesday and disables its editor.
				internalEmployeeWorkTimeSettings.Monday =
					(checkBoxMonday.Checked == false) ? null : (Monday ?? (fromCheckBox ? 0m : (decimal?) null));
				internalEmployeeWorkTimeSettings.Tuesday =
					(checkBoxTuesday.Checked == false) ? null : (Tuesday ?? (fromCheckBox ? 0m : (decimal?) null));
				internalEmployeeWorkTimeSettings.Wednesday =
					(checkBoxWednesday.Checked == false) ? null : (Wednesday ?? (fromCheckBox ? 0m : (decimal?) null));
				internalEmployeeWorkTimeSettings.Thursday =
					(checkBoxThursday.Checked == false) ? null : (Thursday ?? (fromCheckBox ? 0m : (decimal?) null));
				internalEmployeeWorkTimeSettings.Friday =
					(checkBoxFriday.Checked == false) ? null : (Friday ?? (fromCheckBox ? 0m : (decimal?) null));
				internalEmployeeWorkTimeSettings.Saturday =
					(checkBoxSaturday.Checked == false) ? null : (Saturday ?? (fromCheckBox ? 0m : (decimal?) null));
				internalEmployeeWorkTimeSettings.Sunday =
					(checkBoxSunday.Checked == false) ? null : (Sunday ?? (fromCheckBox ? 0m : (decimal?) null));

				internalEmployeeWorkTimeSettings.ShowFreedaysInCalender = checkBoxShowFreedaysInCalender.Checked;

				internalEmployeeWorkTimeSettings.Note = textBoxNote.Text;

				// This shows normalised values, such as the stored 0 or the unticked box, and
				// reattaches the handlers.
				UpdateControls();
				UpdateDialogButtons();
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception, String.Empty);
			}
		}

		/// <summary>
		/// Update all controls with current values from work setting.
		/// </summary>
		private void UpdateControls()
		{
			try
			{
				// Events used in UpdateControls should be deregistered.
				this.DeRegisterEvents();

				// Each control is written only when it differs from the copy, so controls that
				// already match are left alone.
				if (ultraDateTimeEditorValidFrom.DateTime.Date != this.internalEmployeeWorkTimeSettings.ValidFrom.Date)
				{
					ultraDateTimeEditorValidFrom.DateTime =
						this.internalEmployeeWorkTimeSettings.ValidFrom.Date;
				}

				// A ticked box means the day has a value, so a null day unticks its box.
				if (checkBoxMonday.Checked != internalEmployeeWorkTimeSettings.Monday.HasValue)
					checkBoxMonday.Checked = internalEmployeeWorkTimeSettings.Monday.HasValue;
				if (checkBoxTuesday.Checked != internalEmployeeWorkTimeSettings.Tuesday.HasValue)
					checkBoxTuesday.Checked = internalEmployeeWorkTimeSettings.Tuesday.HasValue;
				if (checkBoxWednesday.Checked != internalEmployeeWorkTimeSettings.Wednesday.HasValue)
					checkBoxWednesday.Checked = internalEmployeeWorkTimeSettings.Wednesday.HasValue;
				if (checkBoxThursday.Checked != internalEmployeeWorkTimeSettings.Thursday.HasValue)
					checkBoxThursday.Checked = internalEmployeeWorkTimeSettings.Thursday.HasValue;
				if (checkBoxFriday.Checked != internalEmployeeWorkTimeSettings.Friday.HasValue)
					checkBoxFriday.Checked = internalEmployeeWorkTimeSettings.Friday.HasValue;
				if (checkBoxSaturday.Checked != internalEmployeeWorkTimeSettings.Saturday.HasValue)
					checkBoxSaturday.Checked = internalEmployeeWorkTimeSettings.Saturday.HasValue;
				if (checkBoxSunday.Checked != internalEmployeeWorkTimeSettings.Sunday.HasValue)
					checkBoxSunday.Checked = internalEmployeeWorkTimeSettings.Sunday.HasValue;

				// Editor values are pushed after the checkboxes; both come from the copy, so each
				// editor and its box agree.
				if (Monday != internalEmployeeWorkTimeSettings.Monday)
					Monday = internalEmployeeWorkTimeSettings.Monday;
				if (Tuesday != internalEmployeeWorkTimeSettings.Tuesday)
					Tuesday = internalEmployeeWorkTimeSettings.Tuesday;
				if (Wednesday != internalEmployeeWorkTimeSettings.Wednesday)
					Wednesday = internalEmployeeWorkTimeSettings.Wednesday;
				if (Thursday != internalEmployeeWorkTimeSettings.Thursday)
					Thursday = internalEmployeeWorkTimeSettings.Thursday;
				if (Friday != internalEmployeeWorkTimeSettings.Friday)
					Friday = internalEmployeeWorkTimeSettings.Friday;
				if (Saturday != internalEmployeeWorkTimeSettings.Saturday)
					Saturday = internalEmployeeWorkTimeSettings.Saturday;
				if (Sunday != internalEmployeeWorkTimeSettings.Sunday)
					Sunday = internalEmployeeWorkTimeSettings.Sunday;

				if (checkBoxShowFreedaysInCalender.Checked != internalEmployeeWorkTimeSettings.ShowFreedaysInCalender)
					checkBoxShowFreedaysInCalender.Checked = internalEmployeeWorkTimeSettings.ShowFreedaysInCalender;

				// Enabled follows the checkbox synced just above, so a day without a value cannot
				// be typed into.
				ultraNumericEditorMonday.Enabled = checkBoxMonday.Checked;
				ultraNumericEditorTuesday.Enabled = checkBoxTuesday.Checked;
				ultraNumericEditorWednesday.Enabled = checkBoxWednesday.Checked;
				ultraNumericEditorThursday.Enabled = checkBoxThursday.Checked;
				ultraNumericEditorFriday.Enabled = checkBoxFriday.Checked;
				ultraNumericEditorSaturday.Enabled = checkBoxSaturday.Checked;
				ultraNumericEditorSunday.Enabled = checkBoxSunday.Checked;

				if (textBoxNote.Text != internalEmployeeWorkTimeSettings.Note)
				{
					textBoxNote.Text = internalEmployeeWorkTimeSettings.Note;
				}

				// Mark current valid from date as invalid (make it yellow) if it overlaps with another work time. Also saving will not be possible.
				ultraDateTimeEditorValidFrom.BackColor = controller.ValidateWorkTimes(internalEmployeeWorkTimeSettings) ? SystemColors.Info : SystemColors.Window;

                UpdateDialogButtons();

				// reregister events which where deregistered in UpdateControls()
				this.RegisterEvents();
			}
			catch (Exception exception)
			{
				Globals.HandleException(exception, String.Empty);
			}
		}
	}
}
