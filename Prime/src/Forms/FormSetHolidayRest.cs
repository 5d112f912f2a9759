/*
 * Dialog that edits the remaining holiday value and its note on an EmployeeRestHolidaysData. Edits
 * are written straight into the Holiday object passed in, while a clone taken in the constructor
 * serves as the baseline for HasChanges. OnSave stores nothing itself: it replaces the baseline
 * with a fresh clone and sets SavedChanges.
 */
using Prime.DataObjects;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Prime.Client.Forms
{
	public class FormSetHolidayRest : BaseDialog
	{
		EmployeeRestHolidaysData originalHoliday; 


		public EmployeeRestHolidaysData Holiday { get; set; }

		public FormSetHolidayRest( EmployeeRestHolidaysData holiday )
		{
			Holiday = holiday;
			// Cloned before any edit, so HasChanges can compare field by field against the values
			// at opening.
			originalHoliday = (EmployeeRestHolidaysData)holiday.Clone();
			AskForSaveOnClose = true;

			InitializeComponent();
			Text = "Resturlaub für " + holiday.Year;
			buttonApply.Visible = false;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad( e );
			RunBackgroundWorker();
		}

		protected override void OnBackgroundWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The value is set before ValueChanged is attached, so loading does not fire that
			// handler. TextChanged is attached before the note is set, so that assignment does
			// fire its handler, which copies back the same values.
			ultraNumericHolidayRest.Value = Holiday.Holiday;
			ultraNumericHolidayRest.ValueChanged += UltraNumericHolidayRestValueChanged;
			textBoxRestNode.TextChanged += TextBoxRestNodeTextChanged;
			textBoxRestNode.Text = Holiday.Note;
			UpdateDialogButtons();
			base.OnBackgroundWorkerRunCompleted( sender, e );
			ultraNumericHolidayRest.Focus();
			ultraNumericHolidayRest.SelectAll();
		}

		private void TextBoxRestNodeTextChanged( object sender, EventArgs e )
		{
			// Each handler copies both fields, which keeps Holiday in sync whichever control
			// changed.
			Holiday.Holiday = (decimal)ultraNumericHolidayRest.Value;
			Holiday.Note = textBoxRestNode.Text;
			UpdateDialogButtons();
		}

		private void UltraNumericHolidayRestValueChanged(object sender, EventArgs e)
		{
			// The editor allows null; clearing it turns the value into 0 before the decimal cast.
			if( ultraNumericHolidayRest.Value is DBNull )
			{
				ultraNumericHolidayRest.Value = (decimal)0.0;
			}
			Holiday.Holiday = (decimal)ultraNumericHolidayRest.Value;
			Holiday.Note = textBoxRestNode.Text;
			UpdateDialogButtons();
		}

		protected override bool HasChanges
		{
			get { return Holiday.Holiday != originalHoliday.Holiday || Holiday.Note != originalHoliday.Note; }
		}

		protected override bool IsValid
		{
			// Any value within the editor's range is accepted.
			get { return true; }
		}

		protected override bool OnSave()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				SetStatusMessageSaving();
				Enabled = false;

				// Replacing the baseline makes HasChanges false again after the save.
				originalHoliday = (EmployeeRestHolidaysData)Holiday.Clone();

				SavedChanges = true;
				return true;
			}
			catch( Exception exc )
			{
				Globals.HandleException(exc);
				return false;
			}
			finally
			{
				// Runs on success and on failure, so the form is never left disabled.
				Enabled = true;
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Die benutzten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.ultraNumericHolidayRest = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.labelHoursPerDay = new System.Windows.Forms.Label();
			this.textBoxRestNode = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericHolidayRest)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(45, 4);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(137, 4);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(229, 4);
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.label1);
			this.panelMain.Controls.Add(this.textBoxRestNode);
			this.panelMain.Controls.Add(this.labelHoursPerDay);
			this.panelMain.Controls.Add(this.ultraNumericHolidayRest);
			this.panelMain.Size = new System.Drawing.Size(319, 119);
			// 
			// ultraNumericHolidayRest
			// 
			this.ultraNumericHolidayRest.Location = new System.Drawing.Point(52, 6);
			this.ultraNumericHolidayRest.MaskInput = "nnn.n";
			this.ultraNumericHolidayRest.MaxValue = 365;
			this.ultraNumericHolidayRest.MinValue = -365;
			this.ultraNumericHolidayRest.Name = "ultraNumericHolidayRest";
			this.ultraNumericHolidayRest.Nullable = true;
			this.ultraNumericHolidayRest.NullText = "0.0";
			this.ultraNumericHolidayRest.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericHolidayRest.PromptChar = ' ';
			this.ultraNumericHolidayRest.Size = new System.Drawing.Size(47, 21);
			this.ultraNumericHolidayRest.TabIndex = 4;
			// 
			// labelHoursPerDay
			// 
			this.labelHoursPerDay.AllowDrop = true;
			this.labelHoursPerDay.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.labelHoursPerDay.Location = new System.Drawing.Point(12, 9);
			this.labelHoursPerDay.Name = "labelHoursPerDay";
			this.labelHoursPerDay.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelHoursPerDay.Size = new System.Drawing.Size(34, 14);
			this.labelHoursPerDay.TabIndex = 5;
			this.labelHoursPerDay.Text = "Rest";
			this.labelHoursPerDay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelHoursPerDay.UseCompatibleTextRendering = true;
			// 
			// textBoxRestNode
			// 
			this.textBoxRestNode.AcceptsReturn = true;
			this.textBoxRestNode.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.textBoxRestNode.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxRestNode.Location = new System.Drawing.Point(52, 35);
			this.textBoxRestNode.MaxLength = 5000;
			this.textBoxRestNode.Multiline = true;
			this.textBoxRestNode.Name = "textBoxRestNode";
			this.textBoxRestNode.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.textBoxRestNode.Size = new System.Drawing.Size(255, 78);
			this.textBoxRestNode.TabIndex = 22;
			this.textBoxRestNode.WordWrap = false;
			// 
			// label1
			// 
			this.label1.AllowDrop = true;
			this.label1.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.label1.Location = new System.Drawing.Point(12, 37);
			this.label1.Name = "label1";
			this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label1.Size = new System.Drawing.Size(34, 14);
			this.label1.TabIndex = 23;
			this.label1.Text = "Notiz";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label1.UseCompatibleTextRendering = true;
			// 
			// FormSetHolidayRest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(319, 172);
			this.Name = "FormSetHolidayRest";
			this.ShowButtonApply = true;
			this.ShowButtonCancel = true;
			this.ShowButtonOk = true;
			this.ShowDialogButtonPanel = true;
			this.ShowStatusStrip = true;
			this.Text = "FormActivity";
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericHolidayRest)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The designer limits it to -365..365 with one decimal (mask nnn.n).
		/// </summary>
		private UltraNumericEditor ultraNumericHolidayRest;
		private System.ComponentModel.IContainer components;
		private Label labelHoursPerDay;
		private Label label1;
		private TextBox textBoxRestNode;
	}
}
