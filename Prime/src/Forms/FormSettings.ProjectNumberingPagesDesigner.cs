using Infragistics.Documents.Excel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Prime.Client.Forms {
	public partial class FormSettings : BaseDialog {

        /// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeProjectNumberingPages() {

			// Controls added earlier sit higher in the z-order, so where bounds overlap the
			// earlier one is drawn on top and receives the mouse. For example,
			// panelTasksAutoCalcDefault (top 210) overlaps the bottom of checkBoxTasksAutoCalc
			// (top 195, height 18, bottom 213) by 3 px. Because the panel is added first, it
			// covers that strip. Reordering these calls changes which control wins in such strips.
			this.ultraTabPageControlProject.Controls.Add(this.labelProjectWarThreshHold1);
			this.ultraTabPageControlProject.Controls.Add(this.checkBoxWarnTaskOverBookedDefault);
			this.ultraTabPageControlProject.Controls.Add(this.checkBoxDisableOverBookedDefault);
			this.ultraTabPageControlProject.Controls.Add(this.labelDefaultProjectSettings);
			this.ultraTabPageControlProject.Controls.Add(this.checkBoxShowDialogInitially);
			this.ultraTabPageControlProject.Controls.Add(this.labelDefaultConstraint);
			this.ultraTabPageControlProject.Controls.Add(this.dropDownConstraintType1);
			// This panel and panelProjektBookableAlways each hold their own pair of radio buttons.
			// Radio buttons are mutually exclusive only among siblings of the same parent, so the
			// two panels keep the default choice and the always choice independent.
			this.ultraTabPageControlProject.Controls.Add(this.panelProjektBookableDefault);
			this.ultraTabPageControlProject.Controls.Add(this.checkBoxProjektBookable);
			this.ultraTabPageControlProject.Controls.Add(this.panelProjektBookableAlways);
			this.ultraTabPageControlProject.Controls.Add(this.panelTasksAutoCalcDefault);
			this.ultraTabPageControlProject.Controls.Add(this.checkBoxTasksAutoCalc);
			this.ultraTabPageControlProject.Controls.Add(this.checkBoxTasksUseCostsPrize);
			this.ultraTabPageControlProject.Controls.Add(this.labelProjektBookableDefault);
			this.ultraTabPageControlProject.Controls.Add(this.labelBookingOnProjects);
			// With ImeMode On, child controls that keep the default Inherit mode take this input
			// method state as well.
			this.ultraTabPageControlProject.ImeMode = System.Windows.Forms.ImeMode.On;
			// The page starts far outside any visible area, and its on-screen placement is not set
			// here. All three pages share this location and the 414 × 550 size.
			this.ultraTabPageControlProject.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControlProject.Name = "ultraTabPageControlProject";
			this.ultraTabPageControlProject.Size = new System.Drawing.Size(414, 550);
			//						
			// checkBoxAutoSetProjectAssignments
			//						
			this.checkBoxAutoSetProjectAssignments.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxAutoSetProjectAssignments.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxAutoSetProjectAssignments.Location = new System.Drawing.Point(60, 398);
			this.checkBoxAutoSetProjectAssignments.Name = "checkBoxAutoSetProjectAssignments";
			// RightToLeft No is set explicitly rather than inherited, so the caption stays
			// left-to-right even if a parent switches to right-to-left.
			this.checkBoxAutoSetProjectAssignments.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// The 35 px height leaves room for the caption to wrap onto a second line at 347 px
			// width. The Text is split into two literals only for line length; the compiler joins
			// constant strings into one.
			this.checkBoxAutoSetProjectAssignments.Size = new System.Drawing.Size(347, 35);
			this.checkBoxAutoSetProjectAssignments.TabIndex = 18;
			this.checkBoxAutoSetProjectAssignments.Text = "Bei Zuweisungen für direkte Projektbuchungen automatisch alle Leistungsarten aktiv" + "ieren";
			// Compatible text rendering draws text with GDI+ rather than GDI. The fixed sizes on
			// these pages suit that renderer. Switching it changes text widths and can clip or
			// wrap the long captions differently.
			this.checkBoxAutoSetProjectAssignments.UseCompatibleTextRendering = true;
			// With UseVisualStyleBackColor false, the background comes from BackColor instead of
			// the visual-style theme.
			this.checkBoxAutoSetProjectAssignments.UseVisualStyleBackColor = false;
			//						
			// ultraNumericEditorTaskWarnThreshHoldDefault
			//						
			this.ultraNumericEditorTaskWarnThreshHoldDefault.Location = new System.Drawing.Point(145, 131);
			// The mask has three digit places so that 100 can be typed. MaxValue caps the accepted
			// input at 100, even though values up to 999 fit the mask. The " %" part is literal
			// display text after the digits.
			this.ultraNumericEditorTaskWarnThreshHoldDefault.MaskInput = "nnn %";
			this.ultraNumericEditorTaskWarnThreshHoldDefault.MaxValue = 100;
			this.ultraNumericEditorTaskWarnThreshHoldDefault.MinValue = 0;
			this.ultraNumericEditorTaskWarnThreshHoldDefault.Name = "ultraNumericEditorTaskWarnThreshHoldDefault";
			// A space as prompt character shows unfilled positions as blanks instead of the
			// editor's default prompt character. All numeric editors on these pages use it.
			this.ultraNumericEditorTaskWarnThreshHoldDefault.PromptChar = ' ';
			this.ultraNumericEditorTaskWarnThreshHoldDefault.Size = new System.Drawing.Size(45, 21);
			this.ultraNumericEditorTaskWarnThreshHoldDefault.TabIndex = 10;
			//						
			// ultraNumericEditorProjectWarnThreshHoldDefault
			//						
			this.ultraNumericEditorProjectWarnThreshHoldDefault.Location = new System.Drawing.Point(145, 93);
			// Same mask and 0 to 100 range as the task threshold editor; keep the two in step if
			// either changes.
			this.ultraNumericEditorProjectWarnThreshHoldDefault.MaskInput = "nnn %";
			this.ultraNumericEditorProjectWarnThreshHoldDefault.MaxValue = 100;
			this.ultraNumericEditorProjectWarnThreshHoldDefault.MinValue = 0;
			this.ultraNumericEditorProjectWarnThreshHoldDefault.Name = "ultraNumericEditorProjectWarnThreshHoldDefault";
			this.ultraNumericEditorProjectWarnThreshHoldDefault.PromptChar = ' ';
			this.ultraNumericEditorProjectWarnThreshHoldDefault.Size = new System.Drawing.Size(45, 21);
			this.ultraNumericEditorProjectWarnThreshHoldDefault.TabIndex = 6;
			//						
			// checkBoxWarnProjectOverBookedDefault
			//						
			this.checkBoxWarnProjectOverBookedDefault.AutoSize = true;
			this.checkBoxWarnProjectOverBookedDefault.Location = new System.Drawing.Point(28, 77);
			this.checkBoxWarnProjectOverBookedDefault.Name = "checkBoxWarnProjectOverBookedDefault";
			this.checkBoxWarnProjectOverBookedDefault.Size = new System.Drawing.Size(230, 18);
			this.checkBoxWarnProjectOverBookedDefault.TabIndex = 4;
			this.checkBoxWarnProjectOverBookedDefault.Text = "Warnung bei Überbuchung des Projektes";
			this.checkBoxWarnProjectOverBookedDefault.UseCompatibleTextRendering = true;
			this.checkBoxWarnProjectOverBookedDefault.UseVisualStyleBackColor = true;
			//						
			// labelTaskWarThreshHold2
			//						
			this.labelTaskWarThreshHold2.AutoSize = true;
			this.labelTaskWarThreshHold2.Location = new System.Drawing.Point(193, 135);
			this.labelTaskWarThreshHold2.Name = "labelTaskWarThreshHold2";
			this.labelTaskWarThreshHold2.Size = new System.Drawing.Size(100, 17);
			this.labelTaskWarThreshHold2.TabIndex = 11;
			this.labelTaskWarThreshHold2.Text = "vor Überschreitung";
			this.labelTaskWarThreshHold2.UseCompatibleTextRendering = true;
			//						
			// labelProjectWarThreshHold2
			//						
			this.labelProjectWarThreshHold2.AutoSize = true;
			this.labelProjectWarThreshHold2.Location = new System.Drawing.Point(193, 97);
			this.labelProjectWarThreshHold2.Name = "labelProjectWarThreshHold2";
			this.labelProjectWarThreshHold2.Size = new System.Drawing.Size(100, 17);
			this.labelProjectWarThreshHold2.TabIndex = 7;
			this.labelProjectWarThreshHold2.Text = "vor Überschreitung";
			this.labelProjectWarThreshHold2.UseCompatibleTextRendering = true;
			//						
			// labelTaskWarThreshHold1
			//						
			this.labelTaskWarThreshHold1.AutoSize = true;
			// The task threshold row reuses the x positions of the project row. As there, the
			// editor sits 4 px above its labels (131 against 135).
			this.labelTaskWarThreshHold1.Location = new System.Drawing.Point(45, 135);
			this.labelTaskWarThreshHold1.Name = "labelTaskWarThreshHold1";
			this.labelTaskWarThreshHold1.Size = new System.Drawing.Size(98, 17);
			this.labelTaskWarThreshHold1.TabIndex = 9;
			this.labelTaskWarThreshHold1.Text = "Erste Warnung bei";
			this.labelTaskWarThreshHold1.UseCompatibleTextRendering = true;
			//						
			// labelProjectWarThreshHold1
			//						
			this.labelProjectWarThreshHold1.AutoSize = true;
			// "Erste Warnung bei", the threshold editor and "vor Überschreitung" read as one line:
			// this label spans 45 to 143, the editor 145 to 190, and the second label starts at
			// 193. Moving one piece without the others breaks that sentence.
			this.labelProjectWarThreshHold1.Location = new System.Drawing.Point(45, 97);
			this.labelProjectWarThreshHold1.Name = "labelProjectWarThreshHold1";
			this.labelProjectWarThreshHold1.Size = new System.Drawing.Size(98, 17);
			this.labelProjectWarThreshHold1.TabIndex = 5;
			this.labelProjectWarThreshHold1.Text = "Erste Warnung bei";
			this.labelProjectWarThreshHold1.UseCompatibleTextRendering = true;
			//						
			// checkBoxWarnTaskOverBookedDefault
			//						
			this.checkBoxWarnTaskOverBookedDefault.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxWarnTaskOverBookedDefault.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxWarnTaskOverBookedDefault.Location = new System.Drawing.Point(27, 115);
			this.checkBoxWarnTaskOverBookedDefault.Name = "checkBoxWarnTaskOverBookedDefault";
			this.checkBoxWarnTaskOverBookedDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxWarnTaskOverBookedDefault.Size = new System.Drawing.Size(266, 18);
			this.checkBoxWarnTaskOverBookedDefault.TabIndex = 8;
			this.checkBoxWarnTaskOverBookedDefault.Text = "Warnungen bei Überbuchung von Vorgängen";
			this.checkBoxWarnTaskOverBookedDefault.UseCompatibleTextRendering = true;
			this.checkBoxWarnTaskOverBookedDefault.UseVisualStyleBackColor = false;
			//						
			// checkBoxDisableOverBookedDefault
			//						
			this.checkBoxDisableOverBookedDefault.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxDisableOverBookedDefault.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxDisableOverBookedDefault.Location = new System.Drawing.Point(27, 154);
			this.checkBoxDisableOverBookedDefault.Name = "checkBoxDisableOverBookedDefault";
			this.checkBoxDisableOverBookedDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxDisableOverBookedDefault.Size = new System.Drawing.Size(289, 18);
			this.checkBoxDisableOverBookedDefault.TabIndex = 12;
			this.checkBoxDisableOverBookedDefault.Text = "Deaktivieren des Vorgangs bei Überbuchung";
			this.checkBoxDisableOverBookedDefault.UseCompatibleTextRendering = true;
			this.checkBoxDisableOverBookedDefault.UseVisualStyleBackColor = false;
			//						
			// labelDefaultProjectSettings
			//						
			this.labelDefaultProjectSettings.AutoSize = true;
			this.labelDefaultProjectSettings.Cursor = System.Windows.Forms.Cursors.Default;
			// Section headings on these pages share this font: Microsoft Sans Serif 8.25 pt, bold
			// and underlined, GDI charset 0. A heading changed on its own will stand out from the
			// others.
			this.labelDefaultProjectSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDefaultProjectSettings.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelDefaultProjectSettings.Location = new System.Drawing.Point(15, 10);
			this.labelDefaultProjectSettings.Name = "labelDefaultProjectSettings";
			this.labelDefaultProjectSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelDefaultProjectSettings.Size = new System.Drawing.Size(243, 17);
			this.labelDefaultProjectSettings.TabIndex = 0;
			this.labelDefaultProjectSettings.Text = "Projekt Planung - Standards für neue Projekte";
			this.labelDefaultProjectSettings.UseCompatibleTextRendering = true;
			//						
			// checkBoxShowDialogInitially
			//						
			this.checkBoxShowDialogInitially.Location = new System.Drawing.Point(28, 54);
			this.checkBoxShowDialogInitially.Name = "checkBoxShowDialogInitially";
			this.checkBoxShowDialogInitially.Size = new System.Drawing.Size(337, 18);
			this.checkBoxShowDialogInitially.TabIndex = 3;
			this.checkBoxShowDialogInitially.Text = "Projekteinstellungen bei nicht geplanten Projekten anzeigen";
			// The tooltip gives a longer wording of the caption. ToolTip1 is one shared component,
			// and each control's text is registered on it per control.
			this.ToolTip1.SetToolTip(this.checkBoxShowDialogInitially, "Dialog \"Projekteinstellungen\" bei nicht geplanten Projekten automatisch anzeigen");
			this.checkBoxShowDialogInitially.UseCompatibleTextRendering = true;
			this.checkBoxShowDialogInitially.UseVisualStyleBackColor = true;
			//						
			// labelDefaultConstraint
			//						
			this.labelDefaultConstraint.AutoSize = true;
			this.labelDefaultConstraint.Location = new System.Drawing.Point(171, 35);
			this.labelDefaultConstraint.Name = "labelDefaultConstraint";
			this.labelDefaultConstraint.Size = new System.Drawing.Size(197, 17);
			this.labelDefaultConstraint.TabIndex = 2;
			this.labelDefaultConstraint.Text = "Standard Einschränkung für Vorgänge";
			this.labelDefaultConstraint.UseCompatibleTextRendering = true;
			//						
			// dropDownConstraintType1
			//						
			this.dropDownConstraintType1.Location = new System.Drawing.Point(28, 31);
			// Equal minimum and maximum heights pin the drop-down at 21 px, while its width may
			// range from 21 to 9999.
			this.dropDownConstraintType1.MaximumSize = new System.Drawing.Size(9999, 21);
			this.dropDownConstraintType1.MinimumSize = new System.Drawing.Size(21, 21);
			this.dropDownConstraintType1.Name = "dropDownConstraintType1";
			this.dropDownConstraintType1.Size = new System.Drawing.Size(137, 21);
			this.dropDownConstraintType1.TabIndex = 1;
			//						
			// panelProjektBookableDefault
			//						
			this.panelProjektBookableDefault.Controls.Add(this.radioButtonProjektBookableDefault1);
			this.panelProjektBookableDefault.Controls.Add(this.radioButtonProjektBookableDefault2);
			// The panel sits at x 58, indented under labelProjektBookableDefault at x 55, and
			// starts at 352, just where that label's 18 px ends.
			this.panelProjektBookableDefault.Location = new System.Drawing.Point(58, 352);
			this.panelProjektBookableDefault.Name = "panelProjektBookableDefault";
			this.panelProjektBookableDefault.Size = new System.Drawing.Size(232, 40);
			this.panelProjektBookableDefault.TabIndex = 20;
			//						
			// radioButtonProjektBookableDefault1
			//						
			this.radioButtonProjektBookableDefault1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			// One radio button per panel starts checked, so each group opens with a defined
			// choice; its partner radioButtonProjektBookableDefault2 starts unchecked.
			this.radioButtonProjektBookableDefault1.Checked = true;
			this.radioButtonProjektBookableDefault1.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonProjektBookableDefault1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioButtonProjektBookableDefault1.Location = new System.Drawing.Point(2, 3);
			this.radioButtonProjektBookableDefault1.Name = "radioButtonProjektBookableDefault1";
			this.radioButtonProjektBookableDefault1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radioButtonProjektBookableDefault1.Size = new System.Drawing.Size(219, 18);
			this.radioButtonProjektBookableDefault1.TabIndex = 0;
			this.radioButtonProjektBookableDefault1.TabStop = true;
			this.radioButtonProjektBookableDefault1.Text = "Als Standard zulassen";
			this.radioButtonProjektBookableDefault1.UseCompatibleTextRendering = true;
			this.radioButtonProjektBookableDefault1.UseVisualStyleBackColor = false;
			//						
			// radioButtonProjektBookableDefault2
			//						
			this.radioButtonProjektBookableDefault2.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonProjektBookableDefault2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioButtonProjektBookableDefault2.Location = new System.Drawing.Point(2, 22);
			this.radioButtonProjektBookableDefault2.Name = "radioButtonProjektBookableDefault2";
			this.radioButtonProjektBookableDefault2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radioButtonProjektBookableDefault2.Size = new System.Drawing.Size(219, 18);
			this.radioButtonProjektBookableDefault2.TabIndex = 1;
			this.radioButtonProjektBookableDefault2.TabStop = true;
			this.radioButtonProjektBookableDefault2.Text = "Als Standard nicht zulassen";
			this.radioButtonProjektBookableDefault2.UseCompatibleTextRendering = true;
			this.radioButtonProjektBookableDefault2.UseVisualStyleBackColor = false;
			//						
			// checkBoxProjektBookable
			//						
			this.checkBoxProjektBookable.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			// Booking on projects starts enabled. As elsewhere, CheckState below must stay in
			// agreement with Checked.
			this.checkBoxProjektBookable.Checked = true;
			this.checkBoxProjektBookable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxProjektBookable.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxProjektBookable.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxProjektBookable.Location = new System.Drawing.Point(39, 278);
			this.checkBoxProjektBookable.Name = "checkBoxProjektBookable";
			this.checkBoxProjektBookable.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxProjektBookable.Size = new System.Drawing.Size(221, 18);
			this.checkBoxProjektBookable.TabIndex = 16;
			this.checkBoxProjektBookable.Text = "Buchungen auf Projekte sind möglich";
			this.checkBoxProjektBookable.UseCompatibleTextRendering = true;
			this.checkBoxProjektBookable.UseVisualStyleBackColor = false;
			//						
			// panelProjektBookableAlways
			//						
			this.panelProjektBookableAlways.Controls.Add(this.radioButtonProjektBookableAlways1);
			this.panelProjektBookableAlways.Controls.Add(this.radioButtonProjektBookableAlways2);
			// The panel starts at y 295, one pixel above the bottom of checkBoxProjektBookable
			// (278 + 18 = 296). Because the panel is added after the check box, the check box
			// stays on top in that pixel row.
			this.panelProjektBookableAlways.Location = new System.Drawing.Point(61, 295);
			this.panelProjektBookableAlways.Name = "panelProjektBookableAlways";
			this.panelProjektBookableAlways.Size = new System.Drawing.Size(200, 36);
			this.panelProjektBookableAlways.TabIndex = 17;
			//						
			// radioButtonProjektBookableAlways1
			//						
			this.radioButtonProjektBookableAlways1.Checked = true;
			this.radioButtonProjektBookableAlways1.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonProjektBookableAlways1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioButtonProjektBookableAlways1.Location = new System.Drawing.Point(0, 0);
			this.radioButtonProjektBookableAlways1.Name = "radioButtonProjektBookableAlways1";
			this.radioButtonProjektBookableAlways1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radioButtonProjektBookableAlways1.Size = new System.Drawing.Size(92, 18);
			this.radioButtonProjektBookableAlways1.TabIndex = 0;
			this.radioButtonProjektBookableAlways1.TabStop = true;
			this.radioButtonProjektBookableAlways1.Text = "Default an";
			this.radioButtonProjektBookableAlways1.UseCompatibleTextRendering = true;
			this.radioButtonProjektBookableAlways1.UseVisualStyleBackColor = false;
			//						
			// radioButtonProjektBookableAlways2
			//						
			this.radioButtonProjektBookableAlways2.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonProjektBookableAlways2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioButtonProjektBookableAlways2.Location = new System.Drawing.Point(0, 17);
			this.radioButtonProjektBookableAlways2.Name = "radioButtonProjektBookableAlways2";
			this.radioButtonProjektBookableAlways2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radioButtonProjektBookableAlways2.Size = new System.Drawing.Size(195, 18);
			this.radioButtonProjektBookableAlways2.TabIndex = 1;
			this.radioButtonProjektBookableAlways2.TabStop = true;
			this.radioButtonProjektBookableAlways2.Text = "Auf Projektebene einstellbar";
			this.radioButtonProjektBookableAlways2.UseCompatibleTextRendering = true;
			this.radioButtonProjektBookableAlways2.UseVisualStyleBackColor = false;
			//						
			// panelTasksAutoCalcDefault
			//						
			this.panelTasksAutoCalcDefault.Controls.Add(this.radioButtonTasksAutoCalcDefault2);
			this.panelTasksAutoCalcDefault.Controls.Add(this.radioButtonTasksAutoCalcDefault1);
			this.panelTasksAutoCalcDefault.Location = new System.Drawing.Point(46, 210);
			this.panelTasksAutoCalcDefault.Name = "panelTasksAutoCalcDefault";
			this.panelTasksAutoCalcDefault.Size = new System.Drawing.Size(318, 36);
			this.panelTasksAutoCalcDefault.TabIndex = 13;
			//						
			// radioButtonTasksAutoCalcDefault2
			//						
			this.radioButtonTasksAutoCalcDefault2.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonTasksAutoCalcDefault2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioButtonTasksAutoCalcDefault2.Location = new System.Drawing.Point(0, 18);
			this.radioButtonTasksAutoCalcDefault2.Name = "radioButtonTasksAutoCalcDefault2";
			this.radioButtonTasksAutoCalcDefault2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radioButtonTasksAutoCalcDefault2.Size = new System.Drawing.Size(318, 18);
			this.radioButtonTasksAutoCalcDefault2.TabIndex = 1;
			this.radioButtonTasksAutoCalcDefault2.TabStop = true;
			this.radioButtonTasksAutoCalcDefault2.Text = "Automatische Kalkulation bei neuen Projekten ausschalten";
			this.radioButtonTasksAutoCalcDefault2.UseCompatibleTextRendering = true;
			this.radioButtonTasksAutoCalcDefault2.UseVisualStyleBackColor = false;
			//						
			// radioButtonTasksAutoCalcDefault1
			//						
			this.radioButtonTasksAutoCalcDefault1.Checked = true;
			this.radioButtonTasksAutoCalcDefault1.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonTasksAutoCalcDefault1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioButtonTasksAutoCalcDefault1.Location = new System.Drawing.Point(0, 1);
			this.radioButtonTasksAutoCalcDefault1.Name = "radioButtonTasksAutoCalcDefault1";
			this.radioButtonTasksAutoCalcDefault1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radioButtonTasksAutoCalcDefault1.Size = new System.Drawing.Size(315, 18);
			this.radioButtonTasksAutoCalcDefault1.TabIndex = 0;
			this.radioButtonTasksAutoCalcDefault1.TabStop = true;
			this.radioButtonTasksAutoCalcDefault1.Text = "Automatische Kalkulation bei neuen Projekten einschalten";
			this.radioButtonTasksAutoCalcDefault1.UseCompatibleTextRendering = true;
			this.radioButtonTasksAutoCalcDefault1.UseVisualStyleBackColor = false;
			//						
			// checkBoxTasksAutoCalc
			//						
			this.checkBoxTasksAutoCalc.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.checkBoxTasksAutoCalc.Checked = true;
			this.checkBoxTasksAutoCalc.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxTasksAutoCalc.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxTasksAutoCalc.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxTasksAutoCalc.Location = new System.Drawing.Point(46, 195);
			this.checkBoxTasksAutoCalc.Name = "checkBoxTasksAutoCalc";
			this.checkBoxTasksAutoCalc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxTasksAutoCalc.Size = new System.Drawing.Size(315, 18);
			this.checkBoxTasksAutoCalc.TabIndex = 14;
			this.checkBoxTasksAutoCalc.Text = "Automatische Kalkulation der Kosten und Preise zulassen";
			this.checkBoxTasksAutoCalc.UseCompatibleTextRendering = true;
			this.checkBoxTasksAutoCalc.UseVisualStyleBackColor = false;
			//						
			// checkBoxTasksUseCostsPrize
			//						
			this.checkBoxTasksUseCostsPrize.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxTasksUseCostsPrize.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxTasksUseCostsPrize.Location = new System.Drawing.Point(27, 176);
			this.checkBoxTasksUseCostsPrize.Name = "checkBoxTasksUseCostsPrize";
			this.checkBoxTasksUseCostsPrize.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxTasksUseCostsPrize.Size = new System.Drawing.Size(175, 18);
			this.checkBoxTasksUseCostsPrize.TabIndex = 13;
			this.checkBoxTasksUseCostsPrize.Text = "Kosten und Preise verwenden";
			this.checkBoxTasksUseCostsPrize.UseCompatibleTextRendering = true;
			this.checkBoxTasksUseCostsPrize.UseVisualStyleBackColor = false;
			//						
			// labelProjektBookableDefault
			//						
			this.labelProjektBookableDefault.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelProjektBookableDefault.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelProjektBookableDefault.Location = new System.Drawing.Point(55, 334);
			this.labelProjektBookableDefault.Name = "labelProjektBookableDefault";
			this.labelProjektBookableDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelProjektBookableDefault.Size = new System.Drawing.Size(293, 18);
			this.labelProjektBookableDefault.TabIndex = 17;
			this.labelProjektBookableDefault.Text = "Standard für neue Projekte und Mitarbeiterzuweisungen";
			//						
			// labelBookingOnProjects
			//						
			this.labelBookingOnProjects.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelBookingOnProjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBookingOnProjects.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelBookingOnProjects.Location = new System.Drawing.Point(15, 259);
			this.labelBookingOnProjects.Name = "labelBookingOnProjects";
			this.labelBookingOnProjects.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelBookingOnProjects.Size = new System.Drawing.Size(196, 18);
			this.labelBookingOnProjects.TabIndex = 15;
			this.labelBookingOnProjects.Text = "Buchungen auf Projekte";
			this.labelBookingOnProjects.UseCompatibleTextRendering = true;
			//						
			// ultraTabPageControl1
			//						
			this.ultraTabPageControl1.Controls.Add(this.checkBoxEmailInActiveDefault);
			this.ultraTabPageControl1.Controls.Add(this.ultraNumericEditorAlarmProjectDifferce);
			this.ultraTabPageControl1.Controls.Add(this.checkBoxEmailTimeExceeded);
			this.ultraTabPageControl1.Controls.Add(this.labelProjectAlarm);
			this.ultraTabPageControl1.Controls.Add(this.labelAlarmProjectDifferceUnit);
			this.ultraTabPageControl1.Controls.Add(this.labelAlarmProjectDifferce);
			this.ultraTabPageControl1.Controls.Add(this.panelWebProgress);
			this.ultraTabPageControl1.Controls.Add(this.labelWebProgress);
			this.ultraTabPageControl1.Controls.Add(this.labelWebProgressNeccessity);
			this.ultraTabPageControl1.Controls.Add(this.panelWebProgressNecessity);
			// Same off-screen start and 414 × 550 size as the project page.
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(414, 550);
			//						
			// checkBoxEmailInActiveDefault
			//						
			this.checkBoxEmailInActiveDefault.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			// Checked and CheckState are both written. CheckState is the three-state value behind
			// Checked, and the two must agree when either is edited.
			this.checkBoxEmailInActiveDefault.Checked = true;
			this.checkBoxEmailInActiveDefault.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxEmailInActiveDefault.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxEmailInActiveDefault.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxEmailInActiveDefault.Location = new System.Drawing.Point(31, 80);
			this.checkBoxEmailInActiveDefault.Name = "checkBoxEmailInActiveDefault";
			this.checkBoxEmailInActiveDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxEmailInActiveDefault.Size = new System.Drawing.Size(345, 33);
			this.checkBoxEmailInActiveDefault.TabIndex = 3;
			// Split into two literals only for line length, like the assignment caption on the
			// project page. The 33 px height leaves room for the second line.
			this.checkBoxEmailInActiveDefault.Text = "Benachrichtigung bei Zeitverzug durch Fortschrittsangabe ist als Standard bei neu" + "en Projekten gesetzt";
			this.checkBoxEmailInActiveDefault.UseCompatibleTextRendering = true;
			this.checkBoxEmailInActiveDefault.UseVisualStyleBackColor = false;
			//						
			// ultraNumericEditorAlarmProjectDifferce
			//						
			this.ultraNumericEditorAlarmProjectDifferce.Location = new System.Drawing.Point(31, 51);
			// Plain "nnn" without a percent literal; the unit text comes from
			// labelAlarmProjectDifferceUnit to the right. The accepted range is 0 to 100.
			this.ultraNumericEditorAlarmProjectDifferce.MaskInput = "nnn";
			this.ultraNumericEditorAlarmProjectDifferce.MaxValue = 100;
			this.ultraNumericEditorAlarmProjectDifferce.MinValue = 0;
			this.ultraNumericEditorAlarmProjectDifferce.Name = "ultraNumericEditorAlarmProjectDifferce";
			this.ultraNumericEditorAlarmProjectDifferce.PromptChar = ' ';
			this.ultraNumericEditorAlarmProjectDifferce.Size = new System.Drawing.Size(44, 21);
			this.ultraNumericEditorAlarmProjectDifferce.TabIndex = 2;
			//						
			// checkBoxEmailTimeExceeded
			//						
			this.checkBoxEmailTimeExceeded.Checked = true;
			this.checkBoxEmailTimeExceeded.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxEmailTimeExceeded.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxEmailTimeExceeded.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxEmailTimeExceeded.Location = new System.Drawing.Point(31, 27);
			this.checkBoxEmailTimeExceeded.Name = "checkBoxEmailTimeExceeded";
			this.checkBoxEmailTimeExceeded.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxEmailTimeExceeded.Size = new System.Drawing.Size(345, 18);
			this.checkBoxEmailTimeExceeded.TabIndex = 1;
			this.checkBoxEmailTimeExceeded.Text = "Benachrichtigung wenn Abweichungen durch Angabe des FGR";
			this.checkBoxEmailTimeExceeded.UseCompatibleTextRendering = true;
			this.checkBoxEmailTimeExceeded.UseVisualStyleBackColor = false;
			//						
			// labelProjectAlarm
			//						
			this.labelProjectAlarm.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.labelProjectAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelProjectAlarm.Location = new System.Drawing.Point(16, 10);
			this.labelProjectAlarm.Name = "labelProjectAlarm";
			this.labelProjectAlarm.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelProjectAlarm.Size = new System.Drawing.Size(89, 14);
			this.labelProjectAlarm.TabIndex = 0;
			this.labelProjectAlarm.Text = "Projektalarm";
			this.labelProjectAlarm.UseCompatibleTextRendering = true;
			//						
			// labelAlarmProjectDifferceUnit
			//						
			this.labelAlarmProjectDifferceUnit.Cursor = System.Windows.Forms.Cursors.Default;
			// The unit label starts at 86, clear of ultraNumericEditorAlarmProjectDifferce, which
			// spans 31 to 75.
			this.labelAlarmProjectDifferceUnit.Location = new System.Drawing.Point(86, 52);
			this.labelAlarmProjectDifferceUnit.Name = "labelAlarmProjectDifferceUnit";
			this.labelAlarmProjectDifferceUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelAlarmProjectDifferceUnit.Size = new System.Drawing.Size(251, 18);
			this.labelAlarmProjectDifferceUnit.TabIndex = 3;
			this.labelAlarmProjectDifferceUnit.Text = "Prozent Abweichung (Zeit Vorgang/Prozent)";
			this.labelAlarmProjectDifferceUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelAlarmProjectDifferceUnit.UseCompatibleTextRendering = true;
			//						
			// labelAlarmProjectDifferce
			//						
			this.labelAlarmProjectDifferce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAlarmProjectDifferce.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.labelAlarmProjectDifferce.Location = new System.Drawing.Point(-349, 83);
			this.labelAlarmProjectDifferce.Name = "labelAlarmProjectDifferce";
			this.labelAlarmProjectDifferce.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelAlarmProjectDifferce.Size = new System.Drawing.Size(71, 18);
			this.labelAlarmProjectDifferce.TabIndex = 226;
			this.labelAlarmProjectDifferce.Visible = false;
			this.labelAlarmProjectDifferce.Text = "Bei mehr als";
			this.labelAlarmProjectDifferce.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelAlarmProjectDifferce.UseCompatibleTextRendering = true;
			//						
			// panelWebProgress
			//						
			this.panelWebProgress.Controls.Add(this.radioButtonWebProgress1);
			this.panelWebProgress.Controls.Add(this.radioButtonWebProgress3);
			this.panelWebProgress.Controls.Add(this.radioButtonWebProgress2);
			this.panelWebProgress.Location = new System.Drawing.Point(44, 251);
			this.panelWebProgress.Name = "panelWebProgress";
			this.panelWebProgress.Size = new System.Drawing.Size(318, 64);
			this.panelWebProgress.TabIndex = 7;
			this.panelWebProgress.TabStop = true;
			//						
			// radioButtonWebProgress1
			//						
			this.radioButtonWebProgress1.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonWebProgress1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioButtonWebProgress1.Location = new System.Drawing.Point(2, 1);
			this.radioButtonWebProgress1.Margin = new System.Windows.Forms.Padding(0);
			this.radioButtonWebProgress1.Name = "radioButtonWebProgress1";
			this.radioButtonWebProgress1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radioButtonWebProgress1.Size = new System.Drawing.Size(291, 18);
			this.radioButtonWebProgress1.TabIndex = 7;
			this.radioButtonWebProgress1.TabStop = true;
			this.radioButtonWebProgress1.Text = "Nur in Buchung";
			this.radioButtonWebProgress1.UseVisualStyleBackColor = false;
			//						
			// radioButtonWebProgress3
			//						
			this.radioButtonWebProgress3.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonWebProgress3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioButtonWebProgress3.Location = new System.Drawing.Point(2, 42);
			this.radioButtonWebProgress3.Margin = new System.Windows.Forms.Padding(0);
			this.radioButtonWebProgress3.Name = "radioButtonWebProgress3";
			this.radioButtonWebProgress3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radioButtonWebProgress3.Size = new System.Drawing.Size(291, 18);
			this.radioButtonWebProgress3.TabIndex = 9;
			this.radioButtonWebProgress3.TabStop = true;
			this.radioButtonWebProgress3.Text = "In Buchung und als eigene Fortschrittsbuchung";
			this.radioButtonWebProgress3.UseCompatibleTextRendering = true;
			this.radioButtonWebProgress3.UseVisualStyleBackColor = false;
			//						
			// radioButtonWebProgress2
			//						
			this.radioButtonWebProgress2.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonWebProgress2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioButtonWebProgress2.Location = new System.Drawing.Point(2, 21);
			this.radioButtonWebProgress2.Margin = new System.Windows.Forms.Padding(0);
			this.radioButtonWebProgress2.Name = "radioButtonWebProgress2";
			this.radioButtonWebProgress2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radioButtonWebProgress2.Size = new System.Drawing.Size(291, 18);
			this.radioButtonWebProgress2.TabIndex = 8;
			this.radioButtonWebProgress2.TabStop = true;
			this.radioButtonWebProgress2.Text = "Nur als eigene Fortschrittsbuchung";
			this.radioButtonWebProgress2.UseCompatibleTextRendering = true;
			this.radioButtonWebProgress2.UseVisualStyleBackColor = false;
			//						
			// labelWebProgress
			//						
			this.labelWebProgress.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelWebProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelWebProgress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelWebProgress.Location = new System.Drawing.Point(16, 231);
			this.labelWebProgress.Margin = new System.Windows.Forms.Padding(0);
			this.labelWebProgress.Name = "labelWebProgress";
			this.labelWebProgress.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelWebProgress.Size = new System.Drawing.Size(275, 18);
			this.labelWebProgress.TabIndex = 6;
			this.labelWebProgress.Text = "Art der Fortschrittserfassung";
			this.labelWebProgress.UseCompatibleTextRendering = true;
			//						
			// labelWebProgressNeccessity
			//						
			this.labelWebProgressNeccessity.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelWebProgressNeccessity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelWebProgressNeccessity.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelWebProgressNeccessity.Location = new System.Drawing.Point(16, 128);
			this.labelWebProgressNeccessity.Margin = new System.Windows.Forms.Padding(0);
			this.labelWebProgressNeccessity.Name = "labelWebProgressNeccessity";
			this.labelWebProgressNeccessity.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelWebProgressNeccessity.Size = new System.Drawing.Size(275, 18);
			this.labelWebProgressNeccessity.TabIndex = 5;
			this.labelWebProgressNeccessity.Text = "Angabe des Fortschritts";
			this.labelWebProgressNeccessity.UseCompatibleTextRendering = true;
			//						
			// panelWebProgressNecessity
			//						
			this.panelWebProgressNecessity.AutoSize = true;
			// AutoSize lets the panel grow to fit its buttons. The lowest button ends at 37 + 18 =
			// 55, inside the 57 px height set below. Add order 1, 3, 2 does not drive keyboard
			// order. That follows TabIndex 4, 5, 6, which matches the positions 0, 18, 37.
			this.panelWebProgressNecessity.Controls.Add(this.radioButtonWebProgressNecessity1);
			this.panelWebProgressNecessity.Controls.Add(this.radioButtonWebProgressNecessity3);
			this.panelWebProgressNecessity.Controls.Add(this.radioButtonWebProgressNecessity2);
			this.panelWebProgressNecessity.Location = new System.Drawing.Point(44, 145);
			this.panelWebProgressNecessity.Name = "panelWebProgressNecessity";
			this.panelWebProgressNecessity.Size = new System.Drawing.Size(254, 57);
			this.panelWebProgressNecessity.TabIndex = 3;
			this.panelWebProgressNecessity.TabStop = true;
			//						
			// radioButtonWebProgressNecessity1
			//						
			this.radioButtonWebProgressNecessity1.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonWebProgressNecessity1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioButtonWebProgressNecessity1.Location = new System.Drawing.Point(0, 0);
			this.radioButtonWebProgressNecessity1.Margin = new System.Windows.Forms.Padding(0);
			this.radioButtonWebProgressNecessity1.Name = "radioButtonWebProgressNecessity1";
			this.radioButtonWebProgressNecessity1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radioButtonWebProgressNecessity1.Size = new System.Drawing.Size(254, 18);
			this.radioButtonWebProgressNecessity1.TabIndex = 4;
			this.radioButtonWebProgressNecessity1.TabStop = true;
			this.radioButtonWebProgressNecessity1.Text = "Muss-Eingabe";
			this.radioButtonWebProgressNecessity1.UseCompatibleTextRendering = true;
			this.radioButtonWebProgressNecessity1.UseVisualStyleBackColor = false;
			//						
			// radioButtonWebProgressNecessity3
			//						
			this.radioButtonWebProgressNecessity3.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonWebProgressNecessity3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioButtonWebProgressNecessity3.Location = new System.Drawing.Point(0, 37);
			this.radioButtonWebProgressNecessity3.Margin = new System.Windows.Forms.Padding(0);
			this.radioButtonWebProgressNecessity3.Name = "radioButtonWebProgressNecessity3";
			this.radioButtonWebProgressNecessity3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radioButtonWebProgressNecessity3.Size = new System.Drawing.Size(165, 18);
			this.radioButtonWebProgressNecessity3.TabIndex = 6;
			this.radioButtonWebProgressNecessity3.TabStop = true;
			this.radioButtonWebProgressNecessity3.Text = "Kann-Eingabe";
			this.radioButtonWebProgressNecessity3.UseCompatibleTextRendering = true;
			this.radioButtonWebProgressNecessity3.UseVisualStyleBackColor = false;
			//						
			// radioButtonWebProgressNecessity2
			//						
			this.radioButtonWebProgressNecessity2.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonWebProgressNecessity2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.radioButtonWebProgressNecessity2.Location = new System.Drawing.Point(0, 18);
			this.radioButtonWebProgressNecessity2.Margin = new System.Windows.Forms.Padding(0);
			this.radioButtonWebProgressNecessity2.Name = "radioButtonWebProgressNecessity2";
			this.radioButtonWebProgressNecessity2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radioButtonWebProgressNecessity2.Size = new System.Drawing.Size(179, 18);
			this.radioButtonWebProgressNecessity2.TabIndex = 5;
			this.radioButtonWebProgressNecessity2.TabStop = true;
			this.radioButtonWebProgressNecessity2.Text = "Meldung bei fehlender Eingabe";
			this.radioButtonWebProgressNecessity2.UseCompatibleTextRendering = true;
			this.radioButtonWebProgressNecessity2.UseVisualStyleBackColor = false;
			//						
			// ultraTabPageControl3
			//						
			this.ultraTabPageControl3.Controls.Add(this.labelEmployeeFillerSpaces);
			this.ultraTabPageControl3.Controls.Add(this.ultraNumericEditorEmployeeFillerSpaces);
			this.ultraTabPageControl3.Controls.Add(this.labelUseAutomaticEmployeeNumbers);
			this.ultraTabPageControl3.Controls.Add(this.buttonApplyEmployeeNumbers);
			this.ultraTabPageControl3.Controls.Add(this.checkBoxAutomaticEmployeePropertiesAreEditable);
			this.ultraTabPageControl3.Controls.Add(this.ultraNumericEditorEmployeeStartIndex);
			this.ultraTabPageControl3.Controls.Add(this.checkBoxUseAutomaticEmployeeNumbers);
			this.ultraTabPageControl3.Controls.Add(this.labelProjectFormat);
			this.ultraTabPageControl3.Controls.Add(this.labelCustomerFillerSpaces);
			this.ultraTabPageControl3.Controls.Add(this.ultraNumericEditorCustomerFillerSpaces);
			this.ultraTabPageControl3.Controls.Add(this.labelUseAutomaticCustomerNumbers);
			this.ultraTabPageControl3.Controls.Add(this.buttonApplyCustomerNumbers);
			this.ultraTabPageControl3.Controls.Add(this.checkBoxAutomaticCustomerPropertiesAreEditable);
			this.ultraTabPageControl3.Controls.Add(this.ultraNumericEditorCustomerStartIndex);
			this.ultraTabPageControl3.Controls.Add(this.checkBoxUseAutomaticCustomerNumbers);
			this.ultraTabPageControl3.Controls.Add(this.labelProjectFillerSpaces);
			this.ultraTabPageControl3.Controls.Add(this.ultraNumericEditorProjectFillerSpaces);
			this.ultraTabPageControl3.Controls.Add(this.labelUseAutomaticProjectNumbers);
			this.ultraTabPageControl3.Controls.Add(this.buttonApplyProjectNumbers);
			this.ultraTabPageControl3.Controls.Add(this.checkBoxHyphenCustomerProjectNumbers);
			this.ultraTabPageControl3.Controls.Add(this.checkBoxProjectNumberBeforeCustomerNumber);
			this.ultraTabPageControl3.Controls.Add(this.checkBoxAutomaticProjectPropertiesAreEditable);
			this.ultraTabPageControl3.Controls.Add(this.ultraNumericEditorProjectStartIndex);
			this.ultraTabPageControl3.Controls.Add(this.checkBoxUseAutomaticProjectNumbers);
			// Same off-screen start and 414 × 550 size as the other two pages.
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(414, 550);
			//						
			// labelEmployeeFillerSpaces
			//						
			this.labelEmployeeFillerSpaces.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.labelEmployeeFillerSpaces.Location = new System.Drawing.Point(225, 346);
			this.labelEmployeeFillerSpaces.Name = "labelEmployeeFillerSpaces";
			this.labelEmployeeFillerSpaces.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelEmployeeFillerSpaces.Size = new System.Drawing.Size(81, 18);
			this.labelEmployeeFillerSpaces.TabIndex = 21;
			this.labelEmployeeFillerSpaces.Text = "Anzahl Stellen:";
			this.labelEmployeeFillerSpaces.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelEmployeeFillerSpaces.UseCompatibleTextRendering = true;
			//						
			// ultraNumericEditorEmployeeFillerSpaces
			//						
			this.ultraNumericEditorEmployeeFillerSpaces.Location = new System.Drawing.Point(311, 342);
			this.ultraNumericEditorEmployeeFillerSpaces.MaskInput = "n";
			// Only the low word is set and the flags are zero, so this decimal is simply 6. The
			// same pattern gives the plain small limits of all three width editors.
			this.ultraNumericEditorEmployeeFillerSpaces.MaxValue = new decimal(new int[] {
						6,
						0,
						0,
						0});
			// Employee numbers accept a width of 2 to 6, while customer numbers start at 4 and
			// project numbers at 4. The three ranges are set independently and do not constrain
			// one another.
			this.ultraNumericEditorEmployeeFillerSpaces.MinValue = new decimal(new int[] {
						2,
						0,
						0,
						0});
			this.ultraNumericEditorEmployeeFillerSpaces.Name = "ultraNumericEditorEmployeeFillerSpaces";
			this.ultraNumericEditorEmployeeFillerSpaces.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericEditorEmployeeFillerSpaces.PromptChar = ' ';
			this.ultraNumericEditorEmployeeFillerSpaces.Size = new System.Drawing.Size(32, 21);
			this.ultraNumericEditorEmployeeFillerSpaces.TabIndex = 22;
			// The tooltip describes the value as a padding width filled with leading zeros. By
			// that reading, a width of 4 shows 42 as 0042. The customer and project width editors
			// carry the same text.
			this.ToolTip1.SetToolTip(this.ultraNumericEditorEmployeeFillerSpaces, "füllt die Zahl mit führenden Nullen auf");
			//						
			// labelUseAutomaticEmployeeNumbers
			//						
			this.labelUseAutomaticEmployeeNumbers.Cursor = System.Windows.Forms.Cursors.IBeam;
			// Employee row layout: label 23 to 104, start editor 110 to 219, width label 225 to
			// 306, width editor 311 to 343. The customer and project rows use the same x
			// positions, so keep all three rows in step.
			this.labelUseAutomaticEmployeeNumbers.Location = new System.Drawing.Point(23, 345);
			this.labelUseAutomaticEmployeeNumbers.Name = "labelUseAutomaticEmployeeNumbers";
			this.labelUseAutomaticEmployeeNumbers.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelUseAutomaticEmployeeNumbers.Size = new System.Drawing.Size(81, 18);
			this.labelUseAutomaticEmployeeNumbers.TabIndex = 19;
			this.labelUseAutomaticEmployeeNumbers.Text = "Erste Nummer:";
			this.labelUseAutomaticEmployeeNumbers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelUseAutomaticEmployeeNumbers.UseCompatibleTextRendering = true;
			//						
			// buttonApplyEmployeeNumbers
			//						
			this.buttonApplyEmployeeNumbers.Location = new System.Drawing.Point(23, 372);
			this.buttonApplyEmployeeNumbers.Name = "buttonApplyEmployeeNumbers";
			this.buttonApplyEmployeeNumbers.Size = new System.Drawing.Size(206, 23);
			this.buttonApplyEmployeeNumbers.TabIndex = 23;
			// The ampersand makes M the access key, so Alt+M triggers this button. The customer
			// and project buttons use K and P. A new access key on this page should not reuse
			// these letters.
			this.buttonApplyEmployeeNumbers.Text = "Auf bestehende &Mitarbeiter anwenden";
			this.buttonApplyEmployeeNumbers.UseVisualStyleBackColor = true;
			//						
			// checkBoxAutomaticEmployeePropertiesAreEditable
			//						
			this.checkBoxAutomaticEmployeePropertiesAreEditable.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxAutomaticEmployeePropertiesAreEditable.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxAutomaticEmployeePropertiesAreEditable.Location = new System.Drawing.Point(26, 317);
			this.checkBoxAutomaticEmployeePropertiesAreEditable.Name = "checkBoxAutomaticEmployeePropertiesAreEditable";
			this.checkBoxAutomaticEmployeePropertiesAreEditable.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxAutomaticEmployeePropertiesAreEditable.Size = new System.Drawing.Size(381, 18);
			this.checkBoxAutomaticEmployeePropertiesAreEditable.TabIndex = 18;
			this.checkBoxAutomaticEmployeePropertiesAreEditable.Text = "Automatisch vergebene Mitarbeiternummern können bearbeitet werden";
			this.checkBoxAutomaticEmployeePropertiesAreEditable.UseCompatibleTextRendering = true;
			this.checkBoxAutomaticEmployeePropertiesAreEditable.UseVisualStyleBackColor = false;
			//						
			// ultraNumericEditorEmployeeStartIndex
			//						
			this.ultraNumericEditorEmployeeStartIndex.Location = new System.Drawing.Point(110, 343);
			// Ten digit places, matching the 9999999999 upper limit below.
			this.ultraNumericEditorEmployeeStartIndex.MaskInput = "nnnnnnnnnn";
			// The four ints are the low, middle and high 32-bit words of the decimal plus a flags
			// word; flags 0 means scale 0 and a positive sign. The value is 2 × 4294967296 +
			// 1410065407 = 9999999999, the largest number the ten-place mask "nnnnnnnnnn" above
			// can hold. It does not fit in an int, so it is written as a decimal array rather than
			// a plain literal.
			this.ultraNumericEditorEmployeeStartIndex.MaxValue = new decimal(new int[] {
						1410065407,
						2,
						0,
						0});
			this.ultraNumericEditorEmployeeStartIndex.MinValue = 0;
			this.ultraNumericEditorEmployeeStartIndex.Name = "ultraNumericEditorEmployeeStartIndex";
			// NumericType Decimal is needed because the range reaches 9999999999, beyond
			// Int32.MaxValue (2147483647); an integer numeric type could not hold the upper limit.
			this.ultraNumericEditorEmployeeStartIndex.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericEditorEmployeeStartIndex.PromptChar = ' ';
			this.ultraNumericEditorEmployeeStartIndex.Size = new System.Drawing.Size(109, 21);
			this.ultraNumericEditorEmployeeStartIndex.TabIndex = 20;
			//						
			// checkBoxUseAutomaticEmployeeNumbers
			//						
			this.checkBoxUseAutomaticEmployeeNumbers.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxUseAutomaticEmployeeNumbers.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxUseAutomaticEmployeeNumbers.Location = new System.Drawing.Point(9, 295);
			this.checkBoxUseAutomaticEmployeeNumbers.Name = "checkBoxUseAutomaticEmployeeNumbers";
			this.checkBoxUseAutomaticEmployeeNumbers.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxUseAutomaticEmployeeNumbers.Size = new System.Drawing.Size(400, 18);
			this.checkBoxUseAutomaticEmployeeNumbers.TabIndex = 17;
			this.checkBoxUseAutomaticEmployeeNumbers.Text = "Mitarbeiternummern automatisch vergeben";
			this.checkBoxUseAutomaticEmployeeNumbers.UseCompatibleTextRendering = true;
			this.checkBoxUseAutomaticEmployeeNumbers.UseVisualStyleBackColor = false;
			//						
			// labelProjectFormat
			//						
			this.labelProjectFormat.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.labelProjectFormat.Location = new System.Drawing.Point(235, 253);
			this.labelProjectFormat.Name = "labelProjectFormat";
			this.labelProjectFormat.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelProjectFormat.Size = new System.Drawing.Size(169, 18);
			this.labelProjectFormat.TabIndex = 16;
			// This text is fixed. It shows the widest combined number: six digits, which is the
			// customer width maximum, then a hyphen, then ten digits, which is the project width
			// maximum. If the MaxValue of either width editor changes, this text no longer matches
			// and must be edited by hand.
			this.labelProjectFormat.Text = "Format: 000000-0000000000";
			this.labelProjectFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelProjectFormat.UseCompatibleTextRendering = true;
			//						
			// labelCustomerFillerSpaces
			//						
			this.labelCustomerFillerSpaces.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.labelCustomerFillerSpaces.Location = new System.Drawing.Point(225, 61);
			this.labelCustomerFillerSpaces.Name = "labelCustomerFillerSpaces";
			this.labelCustomerFillerSpaces.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelCustomerFillerSpaces.Size = new System.Drawing.Size(81, 18);
			this.labelCustomerFillerSpaces.TabIndex = 4;
			this.labelCustomerFillerSpaces.Text = "Anzahl Stellen:";
			this.labelCustomerFillerSpaces.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelCustomerFillerSpaces.UseCompatibleTextRendering = true;
			//						
			// ultraNumericEditorCustomerFillerSpaces
			//						
			this.ultraNumericEditorCustomerFillerSpaces.Location = new System.Drawing.Point(311, 59);
			// One digit place is enough here because the customer width range, 4 to 6, stays below
			// 10.
			this.ultraNumericEditorCustomerFillerSpaces.MaskInput = "n";
			this.ultraNumericEditorCustomerFillerSpaces.MaxValue = new decimal(new int[] {
						6,
						0,
						0,
						0});
			this.ultraNumericEditorCustomerFillerSpaces.MinValue = new decimal(new int[] {
						4,
						0,
						0,
						0});
			this.ultraNumericEditorCustomerFillerSpaces.Name = "ultraNumericEditorCustomerFillerSpaces";
			this.ultraNumericEditorCustomerFillerSpaces.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericEditorCustomerFillerSpaces.PromptChar = ' ';
			this.ultraNumericEditorCustomerFillerSpaces.Size = new System.Drawing.Size(32, 21);
			this.ultraNumericEditorCustomerFillerSpaces.TabIndex = 5;
			this.ToolTip1.SetToolTip(this.ultraNumericEditorCustomerFillerSpaces, "füllt die Zahl mit führenden Nullen auf");
			//						
			// labelUseAutomaticCustomerNumbers
			//						
			this.labelUseAutomaticCustomerNumbers.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.labelUseAutomaticCustomerNumbers.Location = new System.Drawing.Point(23, 60);
			this.labelUseAutomaticCustomerNumbers.Name = "labelUseAutomaticCustomerNumbers";
			this.labelUseAutomaticCustomerNumbers.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelUseAutomaticCustomerNumbers.Size = new System.Drawing.Size(81, 18);
			this.labelUseAutomaticCustomerNumbers.TabIndex = 2;
			this.labelUseAutomaticCustomerNumbers.Text = "Erste Nummer:";
			this.labelUseAutomaticCustomerNumbers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelUseAutomaticCustomerNumbers.UseCompatibleTextRendering = true;
			//						
			// buttonApplyCustomerNumbers
			//						
			this.buttonApplyCustomerNumbers.Location = new System.Drawing.Point(23, 88);
			this.buttonApplyCustomerNumbers.Name = "buttonApplyCustomerNumbers";
			this.buttonApplyCustomerNumbers.Size = new System.Drawing.Size(206, 23);
			this.buttonApplyCustomerNumbers.TabIndex = 6;
			// K is the access key here; the employee and project buttons use M and P.
			this.buttonApplyCustomerNumbers.Text = "Auf bestehende &Kunden anwenden";
			this.buttonApplyCustomerNumbers.UseVisualStyleBackColor = true;
			//						
			// checkBoxAutomaticCustomerPropertiesAreEditable
			//						
			this.checkBoxAutomaticCustomerPropertiesAreEditable.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxAutomaticCustomerPropertiesAreEditable.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxAutomaticCustomerPropertiesAreEditable.Location = new System.Drawing.Point(26, 32);
			this.checkBoxAutomaticCustomerPropertiesAreEditable.Name = "checkBoxAutomaticCustomerPropertiesAreEditable";
			this.checkBoxAutomaticCustomerPropertiesAreEditable.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxAutomaticCustomerPropertiesAreEditable.Size = new System.Drawing.Size(381, 18);
			this.checkBoxAutomaticCustomerPropertiesAreEditable.TabIndex = 1;
			this.checkBoxAutomaticCustomerPropertiesAreEditable.Text = "Automatisch vergebene Kundennummern können bearbeitet werden";
			this.checkBoxAutomaticCustomerPropertiesAreEditable.UseCompatibleTextRendering = true;
			this.checkBoxAutomaticCustomerPropertiesAreEditable.UseVisualStyleBackColor = false;
			//						
			// ultraNumericEditorCustomerStartIndex
			//						
			this.ultraNumericEditorCustomerStartIndex.Location = new System.Drawing.Point(110, 58);
			this.ultraNumericEditorCustomerStartIndex.MaskInput = "nnnnnnnnnn";
			// Same encoding as the employee start index: 2 × 2^32 + 1410065407 = 9999999999,
			// matching the ten "n" places of the mask. Change the mask and this limit together, or
			// the digits that can be typed and the accepted range drift apart.
			this.ultraNumericEditorCustomerStartIndex.MaxValue = new decimal(new int[] {
						1410065407,
						2,
						0,
						0});
			this.ultraNumericEditorCustomerStartIndex.MinValue = 0;
			this.ultraNumericEditorCustomerStartIndex.Name = "ultraNumericEditorCustomerStartIndex";
			// Decimal type for the same reason as the employee start index: the upper limit of
			// 9999999999 lies outside the Int32 range.
			this.ultraNumericEditorCustomerStartIndex.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericEditorCustomerStartIndex.PromptChar = ' ';
			this.ultraNumericEditorCustomerStartIndex.Size = new System.Drawing.Size(109, 21);
			this.ultraNumericEditorCustomerStartIndex.TabIndex = 3;
			//						
			// checkBoxUseAutomaticCustomerNumbers
			//						
			this.checkBoxUseAutomaticCustomerNumbers.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxUseAutomaticCustomerNumbers.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxUseAutomaticCustomerNumbers.Location = new System.Drawing.Point(9, 10);
			this.checkBoxUseAutomaticCustomerNumbers.Name = "checkBoxUseAutomaticCustomerNumbers";
			this.checkBoxUseAutomaticCustomerNumbers.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxUseAutomaticCustomerNumbers.Size = new System.Drawing.Size(400, 18);
			this.checkBoxUseAutomaticCustomerNumbers.TabIndex = 0;
			this.checkBoxUseAutomaticCustomerNumbers.Text = "Kundennummern automatisch vergeben";
			this.checkBoxUseAutomaticCustomerNumbers.UseCompatibleTextRendering = true;
			this.checkBoxUseAutomaticCustomerNumbers.UseVisualStyleBackColor = false;
			//						
			// labelProjectFillerSpaces
			//						
			this.labelProjectFillerSpaces.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.labelProjectFillerSpaces.Location = new System.Drawing.Point(225, 180);
			this.labelProjectFillerSpaces.Name = "labelProjectFillerSpaces";
			this.labelProjectFillerSpaces.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelProjectFillerSpaces.Size = new System.Drawing.Size(81, 18);
			this.labelProjectFillerSpaces.TabIndex = 11;
			this.labelProjectFillerSpaces.Text = "Anzahl Stellen:";
			this.labelProjectFillerSpaces.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelProjectFillerSpaces.UseCompatibleTextRendering = true;
			//						
			// ultraNumericEditorProjectFillerSpaces
			//						
			this.ultraNumericEditorProjectFillerSpaces.Location = new System.Drawing.Point(311, 178);
			// Project numbers allow a width of up to 10, so the mask needs two digit places; with
			// a single "n" the value 10 could not be typed. The accepted range is 4 to 10.
			this.ultraNumericEditorProjectFillerSpaces.MaskInput = "nn";
			this.ultraNumericEditorProjectFillerSpaces.MaxValue = new decimal(new int[] {
						10,
						0,
						0,
						0});
			this.ultraNumericEditorProjectFillerSpaces.MinValue = new decimal(new int[] {
						4,
						0,
						0,
						0});
			this.ultraNumericEditorProjectFillerSpaces.Name = "ultraNumericEditorProjectFillerSpaces";
			this.ultraNumericEditorProjectFillerSpaces.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.ultraNumericEditorProjectFillerSpaces.PromptChar = ' ';
			this.ultraNumericEditorProjectFillerSpaces.Size = new System.Drawing.Size(32, 21);
			this.ultraNumericEditorProjectFillerSpaces.TabIndex = 12;
			this.ToolTip1.SetToolTip(this.ultraNumericEditorProjectFillerSpaces, "füllt die Zahl mit führenden Nullen auf");
			//						
			// labelUseAutomaticProjectNumbers
			//						
			this.labelUseAutomaticProjectNumbers.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.labelUseAutomaticProjectNumbers.Location = new System.Drawing.Point(23, 179);
			this.labelUseAutomaticProjectNumbers.Name = "labelUseAutomaticProjectNumbers";
			this.labelUseAutomaticProjectNumbers.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelUseAutomaticProjectNumbers.Size = new System.Drawing.Size(81, 18);
			this.labelUseAutomaticProjectNumbers.TabIndex = 9;
			this.labelUseAutomaticProjectNumbers.Text = "Erste Nummer:";
			this.labelUseAutomaticProjectNumbers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelUseAutomaticProjectNumbers.UseCompatibleTextRendering = true;
			//						
			// buttonApplyProjectNumbers
			//						
			this.buttonApplyProjectNumbers.Location = new System.Drawing.Point(23, 249);
			this.buttonApplyProjectNumbers.Name = "buttonApplyProjectNumbers";
			this.buttonApplyProjectNumbers.Size = new System.Drawing.Size(206, 23);
			this.buttonApplyProjectNumbers.TabIndex = 15;
			// P is the access key here; the employee and customer buttons use M and K.
			this.buttonApplyProjectNumbers.Text = "Auf bestehende &Projekte anwenden";
			this.buttonApplyProjectNumbers.UseVisualStyleBackColor = true;
			//						
			// checkBoxHyphenCustomerProjectNumbers
			//						
			this.checkBoxHyphenCustomerProjectNumbers.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxHyphenCustomerProjectNumbers.ForeColor = System.Drawing.SystemColors.ControlText;
			// This check box and the one below decide how customer and project numbers are
			// combined. The hyphenated form is the one spelled out by labelProjectFormat.
			this.checkBoxHyphenCustomerProjectNumbers.Location = new System.Drawing.Point(23, 227);
			this.checkBoxHyphenCustomerProjectNumbers.Name = "checkBoxHyphenCustomerProjectNumbers";
			this.checkBoxHyphenCustomerProjectNumbers.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxHyphenCustomerProjectNumbers.Size = new System.Drawing.Size(381, 18);
			this.checkBoxHyphenCustomerProjectNumbers.TabIndex = 14;
			this.checkBoxHyphenCustomerProjectNumbers.Text = "Kunden- und Projektnummer mit Bindestrich verbinden";
			this.checkBoxHyphenCustomerProjectNumbers.UseCompatibleTextRendering = true;
			this.checkBoxHyphenCustomerProjectNumbers.UseVisualStyleBackColor = false;
			//						
			// checkBoxProjectNumberBeforeCustomerNumber
			//						
			this.checkBoxProjectNumberBeforeCustomerNumber.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxProjectNumberBeforeCustomerNumber.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxProjectNumberBeforeCustomerNumber.Location = new System.Drawing.Point(23, 205);
			this.checkBoxProjectNumberBeforeCustomerNumber.Name = "checkBoxProjectNumberBeforeCustomerNumber";
			this.checkBoxProjectNumberBeforeCustomerNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkBoxProjectNumberBeforeCustomerNumber.Size = new System.Drawing.Size(381, 18);
			this.checkBoxProjectNumberBeforeCustomerNumber.TabIndex = 13;
			this.checkBoxProjectNumberBeforeCustomerNumber.Text = "Kundennummer soll Projektnummer vorangestellt werden";
			this.checkBoxProjectNumberBeforeCustomerNumber.UseCompatibleTextRendering = true;
			this.checkBoxProjectNumberBeforeCustomerNumber.UseVisualStyleBackColor = false;
			//						
			// checkBoxAutomaticProjectPropertiesAreEditable
			//						
			this.checkBoxAutomaticProjectPropertiesAreEditable.Cursor = System.Windows.Forms.Cursors.Default;
			this.checkBoxAutomaticProjectPropertiesAreEditable.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxAutomaticProjectPropertiesAreEditable.Location = new System.Drawing.Point(26, 151);
		}
	}
}
