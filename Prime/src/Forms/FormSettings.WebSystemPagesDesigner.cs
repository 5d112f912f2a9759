namespace Prime.Client.Forms {
    public partial class FormSettings : BaseDialog {
        /// <summary>
        /// Sets position, size, text and tab order of the controls on the web settings pages and on
        /// the defaults page. Every line dereferences a field, so all these controls must exist
        /// before this runs.
        /// </summary>
        private void InitializeWebSystemPages() {
            this.checkBoxWebStartTimerForNewBooking.TabIndex = 7;
            this.checkBoxWebStartTimerForNewBooking.Text = "Leerbuchungen mit aktivem Timer anlegen";
            // Text is drawn with GDI+ instead of GDI, and the two measure strings differently. The
            // fixed sizes in this file fit GDI+ measurement, so with GDI text the same strings can
            // come out wider and be clipped.
            this.checkBoxWebStartTimerForNewBooking.UseCompatibleTextRendering = true;
            this.checkBoxWebStartTimerForNewBooking.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebStartTimerForNewBookingWithAssignment
            // 
            this.checkBoxWebStartTimerForNewBookingWithAssignment.AutoSize = true;
            this.checkBoxWebStartTimerForNewBookingWithAssignment.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebStartTimerForNewBookingWithAssignment.ForeColor = System.Drawing.SystemColors.ControlText;
            // At x 40 this box is indented 20 px further than checkBoxWebUseTimer at x 20.
            this.checkBoxWebStartTimerForNewBookingWithAssignment.Location = new System.Drawing.Point(40, 177);
            this.checkBoxWebStartTimerForNewBookingWithAssignment.Name = "checkBoxWebStartTimerForNewBookingWithAssignment";
            // Setting No instead of the default Inherit stops a right-to-left parent from
            // mirroring this control. Every control in this file sets it the same way.
            this.checkBoxWebStartTimerForNewBookingWithAssignment.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // AutoSize is on, so this size is recomputed from the text and font. Only Location
            // fixes the layout.
            this.checkBoxWebStartTimerForNewBookingWithAssignment.Size = new System.Drawing.Size(295, 18);
            this.checkBoxWebStartTimerForNewBookingWithAssignment.TabIndex = 8;
            this.checkBoxWebStartTimerForNewBookingWithAssignment.Text = "Buchungen aus dem Baum mit aktivem Timer anlegen";
            this.checkBoxWebStartTimerForNewBookingWithAssignment.UseCompatibleTextRendering = true;
            // BackColor is used as set rather than the visual style background.
            this.checkBoxWebStartTimerForNewBookingWithAssignment.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebUseTimer
            // 
            this.checkBoxWebUseTimer.AutoSize = true;
            this.checkBoxWebUseTimer.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebUseTimer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebUseTimer.Location = new System.Drawing.Point(20, 138);
            this.checkBoxWebUseTimer.Name = "checkBoxWebUseTimer";
            this.checkBoxWebUseTimer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebUseTimer.Size = new System.Drawing.Size(163, 18);
            this.checkBoxWebUseTimer.TabIndex = 6;
            this.checkBoxWebUseTimer.Text = "Timerfunktionen verwenden";
            this.checkBoxWebUseTimer.UseCompatibleTextRendering = true;
            this.checkBoxWebUseTimer.UseVisualStyleBackColor = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Cursor = System.Windows.Forms.Cursors.IBeam;
            // At 96 DPI, 8.25 pt is 11 px (8.25 × 96 / 72). The last argument is GDI character set
            // 0. Bold plus underline marks the section headings on these pages.
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(3, 50);
            this.label14.Name = "label14";
            this.label14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label14.Size = new System.Drawing.Size(118, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "Hovermenu Im Web";
            // 
            // checkBoxShowHoverOnMouseOver
            // 
            this.checkBoxShowHoverOnMouseOver.AutoSize = true;
            this.checkBoxShowHoverOnMouseOver.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxShowHoverOnMouseOver.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxShowHoverOnMouseOver.Location = new System.Drawing.Point(17, 89);
            // Margin only affects placement in flow or table layout containers and designer
            // snapping. With an absolute Location, as here, a zero margin does not move the
            // control.
            this.checkBoxShowHoverOnMouseOver.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowHoverOnMouseOver.Name = "checkBoxShowHoverOnMouseOver";
            this.checkBoxShowHoverOnMouseOver.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxShowHoverOnMouseOver.Size = new System.Drawing.Size(226, 18);
            this.checkBoxShowHoverOnMouseOver.TabIndex = 4;
            this.checkBoxShowHoverOnMouseOver.Text = "Einblenden wenn Maus über Element ist";
            this.checkBoxShowHoverOnMouseOver.UseCompatibleTextRendering = true;
            this.checkBoxShowHoverOnMouseOver.UseVisualStyleBackColor = false;
            // 
            // checkBoxShowHoverOnActive
            // 
            this.checkBoxShowHoverOnActive.AutoSize = true;
            this.checkBoxShowHoverOnActive.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxShowHoverOnActive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxShowHoverOnActive.Location = new System.Drawing.Point(17, 69);
            this.checkBoxShowHoverOnActive.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowHoverOnActive.Name = "checkBoxShowHoverOnActive";
            this.checkBoxShowHoverOnActive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxShowHoverOnActive.Size = new System.Drawing.Size(211, 18);
            this.checkBoxShowHoverOnActive.TabIndex = 3;
            this.checkBoxShowHoverOnActive.Text = "Einblenden wenn Element aktiviert ist";
            this.checkBoxShowHoverOnActive.UseCompatibleTextRendering = true;
            this.checkBoxShowHoverOnActive.UseVisualStyleBackColor = false;
            // 
            // ultraTabPageControl20
            // 
            this.ultraTabPageControl20.Location = new System.Drawing.Point(2, 22);
            this.ultraTabPageControl20.Name = "ultraTabPageControl20";
            this.ultraTabPageControl20.Size = new System.Drawing.Size(61, 1);
            // 
            // ultraTabPageControl21
            // 
            this.ultraTabPageControl21.Controls.Add(this.checkBoxWebFinishDayWithoutBooking);
            this.ultraTabPageControl21.Controls.Add(this.checkBoxWebCreateBookingForToday);
            this.ultraTabPageControl21.Controls.Add(this.checkBoxWebSplitOldRunningTimer);
            this.ultraTabPageControl21.Controls.Add(this.checkBoxWebBookingKeepTimerRunningAnswer);
            // Pages that are not selected sit at (-10000, -10000) with a 61 by 1 size, far outside
            // the visible area. The Infragistics tab control moves and sizes a page when its tab
            // is shown, so these numbers are not the layout the user sees.
            this.ultraTabPageControl21.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl21.Name = "ultraTabPageControl21";
            this.ultraTabPageControl21.Size = new System.Drawing.Size(61, 1);
            // 
            // checkBoxWebFinishDayWithoutBooking
            // 
            this.checkBoxWebFinishDayWithoutBooking.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebFinishDayWithoutBooking.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebFinishDayWithoutBooking.Location = new System.Drawing.Point(67, 125);
            this.checkBoxWebFinishDayWithoutBooking.Name = "checkBoxWebFinishDayWithoutBooking";
            this.checkBoxWebFinishDayWithoutBooking.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebFinishDayWithoutBooking.Size = new System.Drawing.Size(238, 18);
            // Tab order runs by TabIndex among the page's own children only, so these large
            // numbers matter only relative to each other. On this page 43851, 43852, 43853 and
            // 43922 give top-to-bottom order at y 34, 56, 78 and 125.
            this.checkBoxWebFinishDayWithoutBooking.TabIndex = 43922;
            this.checkBoxWebFinishDayWithoutBooking.Text = "Leere Tage abschließen";
            this.checkBoxWebFinishDayWithoutBooking.UseCompatibleTextRendering = true;
            this.checkBoxWebFinishDayWithoutBooking.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebCreateBookingForToday
            // 
            this.checkBoxWebCreateBookingForToday.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebCreateBookingForToday.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebCreateBookingForToday.Location = new System.Drawing.Point(32, 78);
            this.checkBoxWebCreateBookingForToday.Name = "checkBoxWebCreateBookingForToday";
            this.checkBoxWebCreateBookingForToday.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // AutoSize is off, so the 370 px width alone has to hold this long text. A longer text
            // is clipped rather than growing the box.
            this.checkBoxWebCreateBookingForToday.Size = new System.Drawing.Size(370, 18);
            this.checkBoxWebCreateBookingForToday.TabIndex = 43853;
            this.checkBoxWebCreateBookingForToday.Text = "Erster Aufruf am Tag erzeugt eine Leerbuchung mit laufenden Timer";
            this.checkBoxWebCreateBookingForToday.UseCompatibleTextRendering = true;
            this.checkBoxWebCreateBookingForToday.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebSplitOldRunningTimer
            // 
            this.checkBoxWebSplitOldRunningTimer.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebSplitOldRunningTimer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebSplitOldRunningTimer.Location = new System.Drawing.Point(32, 56);
            this.checkBoxWebSplitOldRunningTimer.Name = "checkBoxWebSplitOldRunningTimer";
            this.checkBoxWebSplitOldRunningTimer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebSplitOldRunningTimer.Size = new System.Drawing.Size(273, 18);
            this.checkBoxWebSplitOldRunningTimer.TabIndex = 43852;
            this.checkBoxWebSplitOldRunningTimer.Text = "Timer vergangener Buchungen verteilen";
            this.checkBoxWebSplitOldRunningTimer.UseCompatibleTextRendering = true;
            this.checkBoxWebSplitOldRunningTimer.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebBookingKeepTimerRunningAnswer
            // 
            this.checkBoxWebBookingKeepTimerRunningAnswer.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebBookingKeepTimerRunningAnswer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebBookingKeepTimerRunningAnswer.Location = new System.Drawing.Point(32, 34);
            this.checkBoxWebBookingKeepTimerRunningAnswer.Name = "checkBoxWebBookingKeepTimerRunningAnswer";
            this.checkBoxWebBookingKeepTimerRunningAnswer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebBookingKeepTimerRunningAnswer.Size = new System.Drawing.Size(273, 18);
            this.checkBoxWebBookingKeepTimerRunningAnswer.TabIndex = 43851;
            this.checkBoxWebBookingKeepTimerRunningAnswer.Text = "Timer beim starten weiterlaufen lassen";
            this.checkBoxWebBookingKeepTimerRunningAnswer.UseCompatibleTextRendering = true;
            this.checkBoxWebBookingKeepTimerRunningAnswer.UseVisualStyleBackColor = false;
            // 
            // ultraTabPageControl22
            // 
            this.ultraTabPageControl22.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl22.Name = "ultraTabPageControl22";
            this.ultraTabPageControl22.Size = new System.Drawing.Size(61, 1);
            // 
            // ultraTabPageControl23
            // 
            this.ultraTabPageControl23.Controls.Add(this.checkBoxWebForceFromTo);
            this.ultraTabPageControl23.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl23.Name = "ultraTabPageControl23";
            this.ultraTabPageControl23.Size = new System.Drawing.Size(61, 1);
            // 
            // checkBoxWebForceFromTo
            // 
            this.checkBoxWebForceFromTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebForceFromTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebForceFromTo.Location = new System.Drawing.Point(143, 13);
            this.checkBoxWebForceFromTo.Name = "checkBoxWebForceFromTo";
            this.checkBoxWebForceFromTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebForceFromTo.Size = new System.Drawing.Size(164, 18);
            this.checkBoxWebForceFromTo.TabIndex = 43858;
            this.checkBoxWebForceFromTo.Text = "Ansicht Von-Bis erzwingen";
            this.checkBoxWebForceFromTo.UseCompatibleTextRendering = true;
            this.checkBoxWebForceFromTo.UseVisualStyleBackColor = false;
            // 
            // ultraTabPageControl25
            // 
            this.ultraTabPageControl25.Controls.Add(this.checkBoxForceComeLeave);
            this.ultraTabPageControl25.Controls.Add(this.labelLeaveMax);
            this.ultraTabPageControl25.Controls.Add(this.labelComeMax);
            this.ultraTabPageControl25.Controls.Add(this.labelLeaveDefault);
            this.ultraTabPageControl25.Controls.Add(this.labelComeDefault);
            this.ultraTabPageControl25.Controls.Add(this.checkBoxUseComeLeaveAutoSettings);
            this.ultraTabPageControl25.Controls.Add(this.ultraNumericEditorLeaveDefaultMax);
            this.ultraTabPageControl25.Controls.Add(this.ultraNumericEditorComeDefaultMax);
            this.ultraTabPageControl25.Controls.Add(this.ultraNumericEditorLeaveDefault);
            this.ultraTabPageControl25.Controls.Add(this.ultraNumericEditorComeDefault);
            this.ultraTabPageControl25.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl25.Name = "ultraTabPageControl25";
            this.ultraTabPageControl25.Size = new System.Drawing.Size(61, 1);
            // 
            // checkBoxForceComeLeave
            // 
            this.checkBoxForceComeLeave.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxForceComeLeave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxForceComeLeave.Location = new System.Drawing.Point(178, 12);
            this.checkBoxForceComeLeave.Name = "checkBoxForceComeLeave";
            this.checkBoxForceComeLeave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxForceComeLeave.Size = new System.Drawing.Size(174, 18);
            this.checkBoxForceComeLeave.TabIndex = 43882;
            this.checkBoxForceComeLeave.Text = "Anwesenheit erzwingen";
            this.checkBoxForceComeLeave.UseCompatibleTextRendering = true;
            this.checkBoxForceComeLeave.UseVisualStyleBackColor = false;
            // 
            // labelLeaveMax
            // 
            this.labelLeaveMax.AutoSize = true;
            this.labelLeaveMax.Location = new System.Drawing.Point(89, 140);
            this.labelLeaveMax.Name = "labelLeaveMax";
            this.labelLeaveMax.Size = new System.Drawing.Size(390, 13);
            this.labelLeaveMax.TabIndex = 43881;
            this.labelLeaveMax.Text = "Minuten gilt als Maximaler Standardwert für die lokalen Einstellungen bei \"Gehen\"";
            // 
            // labelComeMax
            // 
            this.labelComeMax.AutoSize = true;
            this.labelComeMax.Location = new System.Drawing.Point(89, 113);
            this.labelComeMax.Name = "labelComeMax";
            this.labelComeMax.Size = new System.Drawing.Size(399, 13);
            this.labelComeMax.TabIndex = 43880;
            this.labelComeMax.Text = "Minuten gilt als Maximaler Standardwert für die lokalen Einstellungen bei \"Kommen\"" +
    "";
            // 
            // labelLeaveDefault
            // 
            this.labelLeaveDefault.AutoSize = true;
            this.labelLeaveDefault.Location = new System.Drawing.Point(89, 86);
            this.labelLeaveDefault.Name = "labelLeaveDefault";
            this.labelLeaveDefault.Size = new System.Drawing.Size(326, 13);
            this.labelLeaveDefault.TabIndex = 43879;
            this.labelLeaveDefault.Text = "Minuten werden nach Tagesabschluss für \"Gehen\" hinzugerechnet";
            // 
            // labelComeDefault
            // 
            this.labelComeDefault.AutoSize = true;
            // Each "Minuten" label starts at x 89, one pixel past its editor (50 + 38 = 88). Each
            // label sits 4 px below its 21 px editor so that the 13 px text is centred: 55 + (21 −
            // 13) / 2 = 59. The rows are 27 px apart: 59, 86, 113, 140.
            this.labelComeDefault.Location = new System.Drawing.Point(89, 59);
            this.labelComeDefault.Name = "labelComeDefault";
            this.labelComeDefault.Size = new System.Drawing.Size(429, 13);
            this.labelComeDefault.TabIndex = 43878;
            this.labelComeDefault.Text = "Minuten werden von der Erstellzeit der ersten Buchung am Tag für \"Kommen\" abgezogen" +
    "";
            // 
            // checkBoxUseComeLeaveAutoSettings
            // 
            this.checkBoxUseComeLeaveAutoSettings.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxUseComeLeaveAutoSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxUseComeLeaveAutoSettings.Location = new System.Drawing.Point(33, 34);
            this.checkBoxUseComeLeaveAutoSettings.Name = "checkBoxUseComeLeaveAutoSettings";
            this.checkBoxUseComeLeaveAutoSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxUseComeLeaveAutoSettings.Size = new System.Drawing.Size(423, 18);
            this.checkBoxUseComeLeaveAutoSettings.TabIndex = 43873;
            this.checkBoxUseComeLeaveAutoSettings.Text = "Automatische Einträge bei erster Buchung und Tagesabschluss sind erlaubt";
            this.checkBoxUseComeLeaveAutoSettings.UseCompatibleTextRendering = true;
            this.checkBoxUseComeLeaveAutoSettings.UseVisualStyleBackColor = false;
            // 
            // ultraNumericEditorLeaveDefaultMax
            // 
            this.ultraNumericEditorLeaveDefaultMax.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ultraNumericEditorLeaveDefaultMax.Location = new System.Drawing.Point(50, 136);
            // Four mask digits cover the whole range 0 to 9999. Raising MaxValue past 9999 also
            // needs a longer mask, or the extra digits cannot be typed. The label gives the unit
            // as minutes, so 9999 is about 166.65 hours.
            this.ultraNumericEditorLeaveDefaultMax.MaskInput = "nnnn";
            this.ultraNumericEditorLeaveDefaultMax.MaxValue = 9999;
            this.ultraNumericEditorLeaveDefaultMax.MinValue = 0;
            this.ultraNumericEditorLeaveDefaultMax.Name = "ultraNumericEditorLeaveDefaultMax";
            // Empty mask positions are shown as spaces rather than as a placeholder character.
            this.ultraNumericEditorLeaveDefaultMax.PromptChar = ' ';
            this.ultraNumericEditorLeaveDefaultMax.Size = new System.Drawing.Size(38, 21);
            this.ultraNumericEditorLeaveDefaultMax.TabIndex = 43877;
            // 
            // ultraNumericEditorComeDefaultMax
            // 
            this.ultraNumericEditorComeDefaultMax.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ultraNumericEditorComeDefaultMax.Location = new System.Drawing.Point(50, 109);
            // The maximum and default editors have the same 0 to 9999 range, but the ranges are
            // independent. The editors themselves do not keep a default at or below its matching
            // maximum.
            this.ultraNumericEditorComeDefaultMax.MaskInput = "nnnn";
            this.ultraNumericEditorComeDefaultMax.MaxValue = 9999;
            this.ultraNumericEditorComeDefaultMax.MinValue = 0;
            this.ultraNumericEditorComeDefaultMax.Name = "ultraNumericEditorComeDefaultMax";
            this.ultraNumericEditorComeDefaultMax.PromptChar = ' ';
            this.ultraNumericEditorComeDefaultMax.Size = new System.Drawing.Size(38, 21);
            this.ultraNumericEditorComeDefaultMax.TabIndex = 43876;
            // 
            // ultraNumericEditorLeaveDefault
            // 
            this.ultraNumericEditorLeaveDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ultraNumericEditorLeaveDefault.Location = new System.Drawing.Point(50, 82);
            this.ultraNumericEditorLeaveDefault.MaskInput = "nnnn";
            this.ultraNumericEditorLeaveDefault.MaxValue = 9999;
            this.ultraNumericEditorLeaveDefault.MinValue = 0;
            this.ultraNumericEditorLeaveDefault.Name = "ultraNumericEditorLeaveDefault";
            this.ultraNumericEditorLeaveDefault.PromptChar = ' ';
            this.ultraNumericEditorLeaveDefault.Size = new System.Drawing.Size(38, 21);
            this.ultraNumericEditorLeaveDefault.TabIndex = 43875;
            // 
            // ultraNumericEditorComeDefault
            // 
            this.ultraNumericEditorComeDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ultraNumericEditorComeDefault.Location = new System.Drawing.Point(50, 55);
            this.ultraNumericEditorComeDefault.MaskInput = "nnnn";
            this.ultraNumericEditorComeDefault.MaxValue = 9999;
            this.ultraNumericEditorComeDefault.MinValue = 0;
            this.ultraNumericEditorComeDefault.Name = "ultraNumericEditorComeDefault";
            this.ultraNumericEditorComeDefault.PromptChar = ' ';
            this.ultraNumericEditorComeDefault.Size = new System.Drawing.Size(38, 21);
            this.ultraNumericEditorComeDefault.TabIndex = 43874;
            // 
            // ultraTabPageControl26
            // 
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebCanHideHadRunningTimerWarning);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebCanHideSplitOldRunningTimerQuestion);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebCanHideOverBookedWarning);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebCanHideFullPercentWarning);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebMergeLanguageAnswer);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebShowErrorToolTips);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxShowTaskInfoIfPossible);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebShowHelpToolTips);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebShowValueToolTips);
            this.ultraTabPageControl26.Controls.Add(this.checkBoxWebShowToolTips);
            this.ultraTabPageControl26.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl26.Name = "ultraTabPageControl26";
            this.ultraTabPageControl26.Size = new System.Drawing.Size(61, 1);
            // 
            // checkBoxWebCanHideHadRunningTimerWarning
            // 
            this.checkBoxWebCanHideHadRunningTimerWarning.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebCanHideHadRunningTimerWarning.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebCanHideHadRunningTimerWarning.Location = new System.Drawing.Point(251, 139);
            this.checkBoxWebCanHideHadRunningTimerWarning.Name = "checkBoxWebCanHideHadRunningTimerWarning";
            this.checkBoxWebCanHideHadRunningTimerWarning.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // A check box with AutoSize off wraps its text inside its width. The height of 34
            // instead of 18 gives this longer text room for a second line within 238 px.
            this.checkBoxWebCanHideHadRunningTimerWarning.Size = new System.Drawing.Size(238, 34);
            this.checkBoxWebCanHideHadRunningTimerWarning.TabIndex = 43915;
            this.checkBoxWebCanHideHadRunningTimerWarning.Text = "Darf Warnung dass vergangener Timer angehalten wurde ausblenden";
            this.checkBoxWebCanHideHadRunningTimerWarning.UseCompatibleTextRendering = true;
            this.checkBoxWebCanHideHadRunningTimerWarning.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebCanHideSplitOldRunningTimerQuestion
            // 
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.Location = new System.Drawing.Point(251, 107);
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.Name = "checkBoxWebCanHideSplitOldRunningTimerQuestion";
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.Size = new System.Drawing.Size(238, 34);
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.TabIndex = 43914;
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.Text = "Darf Frage nach aufteilen von vergangenem Timer ausblenden";
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.UseCompatibleTextRendering = true;
            this.checkBoxWebCanHideSplitOldRunningTimerQuestion.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebCanHideOverBookedWarning
            // 
            this.checkBoxWebCanHideOverBookedWarning.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebCanHideOverBookedWarning.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebCanHideOverBookedWarning.Location = new System.Drawing.Point(251, 90);
            this.checkBoxWebCanHideOverBookedWarning.Name = "checkBoxWebCanHideOverBookedWarning";
            this.checkBoxWebCanHideOverBookedWarning.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebCanHideOverBookedWarning.Size = new System.Drawing.Size(238, 18);
            this.checkBoxWebCanHideOverBookedWarning.TabIndex = 43913;
            this.checkBoxWebCanHideOverBookedWarning.Text = "Darf Überbuchungs Warnung ausblenden";
            this.checkBoxWebCanHideOverBookedWarning.UseCompatibleTextRendering = true;
            this.checkBoxWebCanHideOverBookedWarning.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebCanHideFullPercentWarning
            // 
            this.checkBoxWebCanHideFullPercentWarning.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebCanHideFullPercentWarning.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebCanHideFullPercentWarning.Location = new System.Drawing.Point(252, 68);
            this.checkBoxWebCanHideFullPercentWarning.Name = "checkBoxWebCanHideFullPercentWarning";
            this.checkBoxWebCanHideFullPercentWarning.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebCanHideFullPercentWarning.Size = new System.Drawing.Size(238, 18);
            this.checkBoxWebCanHideFullPercentWarning.TabIndex = 43912;
            this.checkBoxWebCanHideFullPercentWarning.Text = "Darf Volle Prozent Warnung ausblenden";
            this.checkBoxWebCanHideFullPercentWarning.UseCompatibleTextRendering = true;
            this.checkBoxWebCanHideFullPercentWarning.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebMergeLanguageAnswer
            // 
            this.checkBoxWebMergeLanguageAnswer.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebMergeLanguageAnswer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebMergeLanguageAnswer.Location = new System.Drawing.Point(252, 3);
            this.checkBoxWebMergeLanguageAnswer.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxWebMergeLanguageAnswer.Name = "checkBoxWebMergeLanguageAnswer";
            this.checkBoxWebMergeLanguageAnswer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebMergeLanguageAnswer.Size = new System.Drawing.Size(221, 18);
            this.checkBoxWebMergeLanguageAnswer.TabIndex = 43911;
            this.checkBoxWebMergeLanguageAnswer.Text = "Sprache vom login übernehmen";
            this.checkBoxWebMergeLanguageAnswer.UseCompatibleTextRendering = true;
            this.checkBoxWebMergeLanguageAnswer.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebShowErrorToolTips
            // 
            this.checkBoxWebShowErrorToolTips.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebShowErrorToolTips.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebShowErrorToolTips.Location = new System.Drawing.Point(27, 45);
            this.checkBoxWebShowErrorToolTips.Name = "checkBoxWebShowErrorToolTips";
            this.checkBoxWebShowErrorToolTips.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebShowErrorToolTips.Size = new System.Drawing.Size(185, 18);
            // Tab order follows TabIndex, not position. This box at y 45 (43910) comes after help
            // tooltips at y 64 (43906) and task info (43907).
            this.checkBoxWebShowErrorToolTips.TabIndex = 43910;
            this.checkBoxWebShowErrorToolTips.Text = "Fehler Tooltips anzeigen";
            this.checkBoxWebShowErrorToolTips.UseCompatibleTextRendering = true;
            this.checkBoxWebShowErrorToolTips.UseVisualStyleBackColor = false;
            // 
            // checkBoxShowTaskInfoIfPossible
            // 
            this.checkBoxShowTaskInfoIfPossible.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxShowTaskInfoIfPossible.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxShowTaskInfoIfPossible.Location = new System.Drawing.Point(252, 24);
            this.checkBoxShowTaskInfoIfPossible.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowTaskInfoIfPossible.Name = "checkBoxShowTaskInfoIfPossible";
            this.checkBoxShowTaskInfoIfPossible.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxShowTaskInfoIfPossible.Size = new System.Drawing.Size(221, 18);
            this.checkBoxShowTaskInfoIfPossible.TabIndex = 43907;
            this.checkBoxShowTaskInfoIfPossible.Text = "Wenn Möglich TaskInfos anzeigen";
            this.checkBoxShowTaskInfoIfPossible.UseCompatibleTextRendering = true;
            this.checkBoxShowTaskInfoIfPossible.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebShowHelpToolTips
            // 
            this.checkBoxWebShowHelpToolTips.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebShowHelpToolTips.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebShowHelpToolTips.Location = new System.Drawing.Point(27, 64);
            this.checkBoxWebShowHelpToolTips.Name = "checkBoxWebShowHelpToolTips";
            this.checkBoxWebShowHelpToolTips.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebShowHelpToolTips.Size = new System.Drawing.Size(144, 18);
            this.checkBoxWebShowHelpToolTips.TabIndex = 43906;
            this.checkBoxWebShowHelpToolTips.Text = "Hilfe Tooltips anzeigen";
            this.checkBoxWebShowHelpToolTips.UseCompatibleTextRendering = true;
            this.checkBoxWebShowHelpToolTips.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebShowValueToolTips
            // 
            this.checkBoxWebShowValueToolTips.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebShowValueToolTips.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebShowValueToolTips.Location = new System.Drawing.Point(27, 25);
            this.checkBoxWebShowValueToolTips.Name = "checkBoxWebShowValueToolTips";
            this.checkBoxWebShowValueToolTips.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebShowValueToolTips.Size = new System.Drawing.Size(154, 18);
            this.checkBoxWebShowValueToolTips.TabIndex = 43905;
            this.checkBoxWebShowValueToolTips.Text = "Werte Tooltips anzeigen";
            this.checkBoxWebShowValueToolTips.UseCompatibleTextRendering = true;
            this.checkBoxWebShowValueToolTips.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebShowToolTips
            // 
            this.checkBoxWebShowToolTips.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWebShowToolTips.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWebShowToolTips.Location = new System.Drawing.Point(16, 6);
            this.checkBoxWebShowToolTips.Name = "checkBoxWebShowToolTips";
            this.checkBoxWebShowToolTips.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWebShowToolTips.Size = new System.Drawing.Size(126, 18);
            this.checkBoxWebShowToolTips.TabIndex = 43901;
            this.checkBoxWebShowToolTips.Text = "Tooltips anzeigen";
            this.checkBoxWebShowToolTips.UseCompatibleTextRendering = true;
            this.checkBoxWebShowToolTips.UseVisualStyleBackColor = false;
            // 
            // ultraTabPageControlDefaults
            // 
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxUseSharePoint);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxUseTeams);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxUseImpersonation);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxUseAccounting);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxUseActiveDirectorySync);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxUseAutoNumbers);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxUseResources);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxExcelActivities);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxExcelMonth);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxExcelYear);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxWithCategories);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxWithProducts);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxHoursDuty);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxWithIntern);
            this.ultraTabPageControlDefaults.Controls.Add(this.labelExceReports);
            this.ultraTabPageControlDefaults.Controls.Add(this.labelCreateAndEditEmployees);
            this.ultraTabPageControlDefaults.Controls.Add(this.labelOrganisationStructure);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxIsMaintenance);
            this.ultraTabPageControlDefaults.Controls.Add(this.textBoxMaintenance);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxEntryProcess);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxEntryPercent);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxGlobalUseComeLeave);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxUseTaskmanagement);
            this.ultraTabPageControlDefaults.Controls.Add(this.label9);
            this.ultraTabPageControlDefaults.Controls.Add(this.label8);
            this.ultraTabPageControlDefaults.Controls.Add(this.checkBoxUseTravelCosts);
            this.ultraTabPageControlDefaults.Controls.Add(this.ultraNumericEditorDaysPerWeek);
            this.ultraTabPageControlDefaults.Controls.Add(this.ultraNumericEditorHoursPerDay);
            this.ultraTabPageControlDefaults.Controls.Add(this.labelHoursPerDayUnit);
            this.ultraTabPageControlDefaults.Controls.Add(this.labelWorkingTime);
            this.ultraTabPageControlDefaults.Controls.Add(this.labelHoursPerDay);
            this.ultraTabPageControlDefaults.Controls.Add(this.labelDaysPerWeek);
            this.ultraTabPageControlDefaults.Controls.Add(this.labelDaysPerWeekUnit);
            // Cursor is an ambient property. Children that set no cursor of their own, such as the
            // numeric editors on this page, show the I-beam. Each check box sets Cursors.Default
            // so that it shows the arrow instead.
            this.ultraTabPageControlDefaults.Cursor = System.Windows.Forms.Cursors.IBeam;
            // Unlike the parked pages, this page has a real place and size, 414 by 550, and its
            // children are laid out to fit inside it. The lowest child, textBoxMaintenance, ends
            // at 413 + 56 = 469.
            this.ultraTabPageControlDefaults.Location = new System.Drawing.Point(124, 2);
            this.ultraTabPageControlDefaults.Name = "ultraTabPageControlDefaults";
            this.ultraTabPageControlDefaults.Size = new System.Drawing.Size(414, 550);
            // 
            // checkBoxUseSharePoint
            // 
            this.checkBoxUseSharePoint.AutoSize = true;
            // CheckState is the stored state and Checked is derived from it, so the two lines must
            // agree. Checked true matches CheckState.Checked.
            this.checkBoxUseSharePoint.Checked = true;
            this.checkBoxUseSharePoint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseSharePoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxUseSharePoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUseSharePoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxUseSharePoint.Location = new System.Drawing.Point(206, 234);
            this.checkBoxUseSharePoint.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxUseSharePoint.Name = "checkBoxUseSharePoint";
            this.checkBoxUseSharePoint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxUseSharePoint.Size = new System.Drawing.Size(132, 18);
            this.checkBoxUseSharePoint.TabIndex = 21;
            this.checkBoxUseSharePoint.Text = "SharePoint Extension";
            this.checkBoxUseSharePoint.UseCompatibleTextRendering = true;
            this.checkBoxUseSharePoint.UseVisualStyleBackColor = false;
            // 
            // checkBoxUseTeams
            // 
            this.checkBoxUseTeams.Checked = true;
            this.checkBoxUseTeams.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseTeams.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxUseTeams.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUseTeams.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxUseTeams.Location = new System.Drawing.Point(30, 175);
            this.checkBoxUseTeams.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxUseTeams.Name = "checkBoxUseTeams";
            this.checkBoxUseTeams.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxUseTeams.Size = new System.Drawing.Size(131, 18);
            this.checkBoxUseTeams.TabIndex = 12;
            this.checkBoxUseTeams.Text = "Teams";
            this.checkBoxUseTeams.UseCompatibleTextRendering = true;
            this.checkBoxUseTeams.UseVisualStyleBackColor = false;
            // 
            // checkBoxUseImpersonation
            // 
            this.checkBoxUseImpersonation.AutoSize = true;
            this.checkBoxUseImpersonation.Checked = true;
            this.checkBoxUseImpersonation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseImpersonation.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxUseImpersonation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUseImpersonation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxUseImpersonation.Location = new System.Drawing.Point(206, 214);
            this.checkBoxUseImpersonation.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxUseImpersonation.Name = "checkBoxUseImpersonation";
            this.checkBoxUseImpersonation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxUseImpersonation.Size = new System.Drawing.Size(102, 18);
            this.checkBoxUseImpersonation.TabIndex = 20;
            this.checkBoxUseImpersonation.Text = "Impersonierung";
            this.checkBoxUseImpersonation.UseCompatibleTextRendering = true;
            this.checkBoxUseImpersonation.UseVisualStyleBackColor = false;
            // 
            // checkBoxUseAccounting
            // 
            this.checkBoxUseAccounting.Checked = true;
            this.checkBoxUseAccounting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseAccounting.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxUseAccounting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUseAccounting.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxUseAccounting.Location = new System.Drawing.Point(206, 194);
            this.checkBoxUseAccounting.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxUseAccounting.Name = "checkBoxUseAccounting";
            this.checkBoxUseAccounting.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxUseAccounting.Size = new System.Drawing.Size(201, 18);
            this.checkBoxUseAccounting.TabIndex = 19;
            this.checkBoxUseAccounting.Text = "Abrechnung verwenden";
            this.checkBoxUseAccounting.UseCompatibleTextRendering = true;
            this.checkBoxUseAccounting.UseVisualStyleBackColor = false;
            // 
            // checkBoxUseActiveDirectorySync
            // 
            this.checkBoxUseActiveDirectorySync.Checked = true;
            this.checkBoxUseActiveDirectorySync.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseActiveDirectorySync.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxUseActiveDirectorySync.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUseActiveDirectorySync.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxUseActiveDirectorySync.Location = new System.Drawing.Point(206, 175);
            this.checkBoxUseActiveDirectorySync.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxUseActiveDirectorySync.Name = "checkBoxUseActiveDirectorySync";
            this.checkBoxUseActiveDirectorySync.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxUseActiveDirectorySync.Size = new System.Drawing.Size(201, 18);
            this.checkBoxUseActiveDirectorySync.TabIndex = 18;
            this.checkBoxUseActiveDirectorySync.Text = "Active Directory Synchronisation";
            this.checkBoxUseActiveDirectorySync.UseCompatibleTextRendering = true;
            this.checkBoxUseActiveDirectorySync.UseVisualStyleBackColor = false;
            // 
            // checkBoxUseAutoNumbers
            // 
            this.checkBoxUseAutoNumbers.Checked = true;
            this.checkBoxUseAutoNumbers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseAutoNumbers.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxUseAutoNumbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUseAutoNumbers.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxUseAutoNumbers.Location = new System.Drawing.Point(30, 156);
            this.checkBoxUseAutoNumbers.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxUseAutoNumbers.Name = "checkBoxUseAutoNumbers";
            this.checkBoxUseAutoNumbers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxUseAutoNumbers.Size = new System.Drawing.Size(131, 18);
            this.checkBoxUseAutoNumbers.TabIndex = 11;
            this.checkBoxUseAutoNumbers.Text = "Nummerung";
            this.checkBoxUseAutoNumbers.UseCompatibleTextRendering = true;
            this.checkBoxUseAutoNumbers.UseVisualStyleBackColor = false;
            // 
            // checkBoxUseResources
            // 
            this.checkBoxUseResources.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxUseResources.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxUseResources.Location = new System.Drawing.Point(206, 137);
            this.checkBoxUseResources.Name = "checkBoxUseResources";
            this.checkBoxUseResources.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxUseResources.Size = new System.Drawing.Size(160, 18);
            this.checkBoxUseResources.TabIndex = 16;
            this.checkBoxUseResources.Text = "Ressourcen";
            this.checkBoxUseResources.UseCompatibleTextRendering = true;
            this.checkBoxUseResources.UseVisualStyleBackColor = false;
            // 
            // checkBoxExcelActivities
            // 
            this.checkBoxExcelActivities.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxExcelActivities.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxExcelActivities.Location = new System.Drawing.Point(206, 320);
            this.checkBoxExcelActivities.Name = "checkBoxExcelActivities";
            this.checkBoxExcelActivities.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxExcelActivities.Size = new System.Drawing.Size(112, 18);
            this.checkBoxExcelActivities.TabIndex = 29;
            this.checkBoxExcelActivities.Text = "Leistungsarten";
            this.checkBoxExcelActivities.UseCompatibleTextRendering = true;
            this.checkBoxExcelActivities.UseVisualStyleBackColor = false;
            // This box is hidden together with the other Excel report boxes and their heading. It
            // stays a child of the page and keeps its place, so setting Visible to true is enough
            // to show it again.
            this.checkBoxExcelActivities.Visible = false;
            // 
            // checkBoxExcelMonth
            // 
            this.checkBoxExcelMonth.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxExcelMonth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxExcelMonth.Location = new System.Drawing.Point(206, 278);
            this.checkBoxExcelMonth.Name = "checkBoxExcelMonth";
            this.checkBoxExcelMonth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxExcelMonth.Size = new System.Drawing.Size(112, 18);
            this.checkBoxExcelMonth.TabIndex = 27;
            this.checkBoxExcelMonth.Text = "Monat";
            this.checkBoxExcelMonth.UseCompatibleTextRendering = true;
            this.checkBoxExcelMonth.UseVisualStyleBackColor = false;
            this.checkBoxExcelMonth.Visible = false;
            // 
            // checkBoxExcelYear
            // 
            this.checkBoxExcelYear.CausesValidation = false;
            this.checkBoxExcelYear.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxExcelYear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxExcelYear.Location = new System.Drawing.Point(206, 299);
            this.checkBoxExcelYear.Name = "checkBoxExcelYear";
            this.checkBoxExcelYear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxExcelYear.Size = new System.Drawing.Size(112, 18);
            this.checkBoxExcelYear.TabIndex = 28;
            this.checkBoxExcelYear.Text = "Jahr / Quartal";
            this.checkBoxExcelYear.UseCompatibleTextRendering = true;
            this.checkBoxExcelYear.UseVisualStyleBackColor = false;
            this.checkBoxExcelYear.Visible = false;
            // 
            // checkBoxWithCategories
            // 
            this.checkBoxWithCategories.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWithCategories.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWithCategories.Location = new System.Drawing.Point(30, 319);
            this.checkBoxWithCategories.Name = "checkBoxWithCategories";
            this.checkBoxWithCategories.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWithCategories.Size = new System.Drawing.Size(194, 18);
            this.checkBoxWithCategories.TabIndex = 25;
            this.checkBoxWithCategories.Text = "Kategorien verwenden";
            this.checkBoxWithCategories.UseCompatibleTextRendering = true;
            this.checkBoxWithCategories.UseVisualStyleBackColor = false;
            // 
            // checkBoxWithProducts
            // 
            this.checkBoxWithProducts.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWithProducts.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWithProducts.Location = new System.Drawing.Point(30, 277);
            this.checkBoxWithProducts.Name = "checkBoxWithProducts";
            this.checkBoxWithProducts.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWithProducts.Size = new System.Drawing.Size(180, 18);
            this.checkBoxWithProducts.TabIndex = 23;
            this.checkBoxWithProducts.Text = "Produkte verwenden";
            this.checkBoxWithProducts.UseCompatibleTextRendering = true;
            this.checkBoxWithProducts.UseVisualStyleBackColor = false;
            // 
            // checkBoxHoursDuty
            // 
            this.checkBoxHoursDuty.Checked = true;
            this.checkBoxHoursDuty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHoursDuty.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxHoursDuty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxHoursDuty.Location = new System.Drawing.Point(30, 363);
            this.checkBoxHoursDuty.Name = "checkBoxHoursDuty";
            this.checkBoxHoursDuty.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxHoursDuty.Size = new System.Drawing.Size(364, 18);
            this.checkBoxHoursDuty.TabIndex = 31;
            this.checkBoxHoursDuty.Text = " Stundensätze müssen für Mitarbeiter angegeben werden (Admin)";
            this.checkBoxHoursDuty.UseCompatibleTextRendering = true;
            this.checkBoxHoursDuty.UseVisualStyleBackColor = false;
            // 
            // checkBoxWithIntern
            // 
            this.checkBoxWithIntern.Checked = true;
            this.checkBoxWithIntern.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWithIntern.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxWithIntern.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxWithIntern.Location = new System.Drawing.Point(30, 298);
            this.checkBoxWithIntern.Name = "checkBoxWithIntern";
            this.checkBoxWithIntern.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxWithIntern.Size = new System.Drawing.Size(191, 18);
            this.checkBoxWithIntern.TabIndex = 24;
            this.checkBoxWithIntern.Text = "Interne Projekte verwenden";
            this.checkBoxWithIntern.UseCompatibleTextRendering = true;
            this.checkBoxWithIntern.UseVisualStyleBackColor = false;
            // 
            // labelExceReports
            // 
            this.labelExceReports.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelExceReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExceReports.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelExceReports.Location = new System.Drawing.Point(195, 258);
            this.labelExceReports.Name = "labelExceReports";
            this.labelExceReports.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelExceReports.Size = new System.Drawing.Size(171, 18);
            this.labelExceReports.TabIndex = 26;
            this.labelExceReports.Text = "Excel-Auswertungen (Alt)";
            this.labelExceReports.UseCompatibleTextRendering = true;
            // The heading is hidden together with the Excel boxes at x 206, y 278 to 320 below it.
            this.labelExceReports.Visible = false;
            // 
            // labelCreateAndEditEmployees
            // 
            this.labelCreateAndEditEmployees.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelCreateAndEditEmployees.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCreateAndEditEmployees.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCreateAndEditEmployees.Location = new System.Drawing.Point(17, 343);
            this.labelCreateAndEditEmployees.Name = "labelCreateAndEditEmployees";
            this.labelCreateAndEditEmployees.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelCreateAndEditEmployees.Size = new System.Drawing.Size(364, 18);
            this.labelCreateAndEditEmployees.TabIndex = 30;
            this.labelCreateAndEditEmployees.Text = "Sollfelder";
            this.labelCreateAndEditEmployees.UseCompatibleTextRendering = true;
            // 
            // labelOrganisationStructure
            // 
            this.labelOrganisationStructure.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelOrganisationStructure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOrganisationStructure.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOrganisationStructure.Location = new System.Drawing.Point(17, 258);
            this.labelOrganisationStructure.Name = "labelOrganisationStructure";
            this.labelOrganisationStructure.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelOrganisationStructure.Size = new System.Drawing.Size(197, 18);
            this.labelOrganisationStructure.TabIndex = 22;
            this.labelOrganisationStructure.Text = "Bereiche und Kategorien";
            this.labelOrganisationStructure.UseCompatibleTextRendering = true;
            // 
            // checkBoxIsMaintenance
            // 
            this.checkBoxIsMaintenance.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxIsMaintenance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxIsMaintenance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxIsMaintenance.Location = new System.Drawing.Point(20, 392);
            this.checkBoxIsMaintenance.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxIsMaintenance.Name = "checkBoxIsMaintenance";
            this.checkBoxIsMaintenance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxIsMaintenance.Size = new System.Drawing.Size(361, 18);
            this.checkBoxIsMaintenance.TabIndex = 32;
            this.checkBoxIsMaintenance.Text = "Wartungsarbeiten - Webseite abschalten ";
            this.checkBoxIsMaintenance.UseCompatibleTextRendering = true;
            this.checkBoxIsMaintenance.UseVisualStyleBackColor = false;
            // 
            // textBoxMaintenance
            // 
            this.textBoxMaintenance.AcceptsReturn = true;
            this.textBoxMaintenance.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBoxMaintenance.Enabled = false;
            this.textBoxMaintenance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxMaintenance.Location = new System.Drawing.Point(30, 413);
            // MaxLength limits typing and pasting to 5000 characters. Text assigned from code is
            // not cut to this length.
            this.textBoxMaintenance.MaxLength = 5000;
            this.textBoxMaintenance.Multiline = true;
            this.textBoxMaintenance.Name = "textBoxMaintenance";
            this.textBoxMaintenance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxMaintenance.Size = new System.Drawing.Size(353, 56);
            this.textBoxMaintenance.TabIndex = 33;
            // The CRLF pair makes the line break, because a TextBox does not break on a lone \n.
            this.textBoxMaintenance.Text = "Prime ist zur Zeit nicht verfügbar.\r\nDerzeit werden Wartungsarbeiten durchgeführt. " +
    "Prime wird Ihnen in Kürze wieder zur Verfügung stehen.";
            // With wrapping off, only the CRLF pairs break lines, so the long second sentence runs
            // past the 353 px width instead of wrapping.
            this.textBoxMaintenance.WordWrap = false;
            // 
            // checkBoxEntryProcess
            // 
            this.checkBoxEntryProcess.Checked = true;
            this.checkBoxEntryProcess.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEntryProcess.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxEntryProcess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEntryProcess.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxEntryProcess.Location = new System.Drawing.Point(206, 99);
            this.checkBoxEntryProcess.Name = "checkBoxEntryProcess";
            this.checkBoxEntryProcess.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxEntryProcess.Size = new System.Drawing.Size(159, 18);
            this.checkBoxEntryProcess.TabIndex = 14;
            this.checkBoxEntryProcess.Text = "Projektplanung";
            this.checkBoxEntryProcess.UseCompatibleTextRendering = true;
            this.checkBoxEntryProcess.UseVisualStyleBackColor = false;
            // 
            // checkBoxEntryPercent
            // 
            this.checkBoxEntryPercent.Checked = true;
            this.checkBoxEntryPercent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEntryPercent.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxEntryPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEntryPercent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxEntryPercent.Location = new System.Drawing.Point(30, 137);
            this.checkBoxEntryPercent.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxEntryPercent.Name = "checkBoxEntryPercent";
            this.checkBoxEntryPercent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxEntryPercent.Size = new System.Drawing.Size(131, 18);
            this.checkBoxEntryPercent.TabIndex = 10;
            this.checkBoxEntryPercent.Text = "Erfassung FGR";
            this.checkBoxEntryPercent.UseCompatibleTextRendering = true;
            this.checkBoxEntryPercent.UseVisualStyleBackColor = false;
            // 
            // checkBoxGlobalUseComeLeave
            // 
            this.checkBoxGlobalUseComeLeave.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxGlobalUseComeLeave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxGlobalUseComeLeave.Location = new System.Drawing.Point(30, 118);
            this.checkBoxGlobalUseComeLeave.Name = "checkBoxGlobalUseComeLeave";
            this.checkBoxGlobalUseComeLeave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxGlobalUseComeLeave.Size = new System.Drawing.Size(131, 18);
            this.checkBoxGlobalUseComeLeave.TabIndex = 9;
            this.checkBoxGlobalUseComeLeave.Text = "Kommen / Gehen";
            this.checkBoxGlobalUseComeLeave.UseCompatibleTextRendering = true;
            this.checkBoxGlobalUseComeLeave.UseVisualStyleBackColor = false;
            // 
            // checkBoxUseTaskmanagement
            // 
            this.checkBoxUseTaskmanagement.Checked = true;
            this.checkBoxUseTaskmanagement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseTaskmanagement.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxUseTaskmanagement.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxUseTaskmanagement.Location = new System.Drawing.Point(30, 99);
            this.checkBoxUseTaskmanagement.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxUseTaskmanagement.Name = "checkBoxUseTaskmanagement";
            this.checkBoxUseTaskmanagement.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxUseTaskmanagement.Size = new System.Drawing.Size(131, 18);
            this.checkBoxUseTaskmanagement.TabIndex = 8;
            this.checkBoxUseTaskmanagement.Text = "Aufgaben";
            this.checkBoxUseTaskmanagement.UseCompatibleTextRendering = true;
            this.checkBoxUseTaskmanagement.UseVisualStyleBackColor = false;
            // 
            // label9
            // 
            this.label9.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(194, 82);
            this.label9.Name = "label9";
            this.label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label9.Size = new System.Drawing.Size(196, 14);
            this.label9.TabIndex = 13;
            this.label9.Text = "Module aktivieren (Lizenzpflichtig)";
            this.label9.UseCompatibleTextRendering = true;
            // 
            // label8
            // 
            this.label8.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(17, 82);
            this.label8.Name = "label8";
            this.label8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label8.Size = new System.Drawing.Size(145, 14);
            this.label8.TabIndex = 7;
            this.label8.Text = "Funktionen aktivieren";
            this.label8.UseCompatibleTextRendering = true;
            // 
            // checkBoxUseTravelCosts
            // 
            this.checkBoxUseTravelCosts.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxUseTravelCosts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUseTravelCosts.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxUseTravelCosts.Location = new System.Drawing.Point(206, 118);
            this.checkBoxUseTravelCosts.Name = "checkBoxUseTravelCosts";
            this.checkBoxUseTravelCosts.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxUseTravelCosts.Size = new System.Drawing.Size(159, 18);
            this.checkBoxUseTravelCosts.TabIndex = 15;
            this.checkBoxUseTravelCosts.Text = "Reisekosten verwenden";
            this.checkBoxUseTravelCosts.UseCompatibleTextRendering = true;
            this.checkBoxUseTravelCosts.UseVisualStyleBackColor = false;
            // 
            // ultraNumericEditorDaysPerWeek
            // 
            this.ultraNumericEditorDaysPerWeek.Location = new System.Drawing.Point(124, 47);
            // One mask digit is enough for 1 to 7 days, and MinValue 1 keeps zero out of this
            // editor.
            this.ultraNumericEditorDaysPerWeek.MaskInput = "n";
            this.ultraNumericEditorDaysPerWeek.MaxValue = 7;
            this.ultraNumericEditorDaysPerWeek.MinValue = 1;
            this.ultraNumericEditorDaysPerWeek.Name = "ultraNumericEditorDaysPerWeek";
            this.ultraNumericEditorDaysPerWeek.PromptChar = ' ';
            this.ultraNumericEditorDaysPerWeek.Size = new System.Drawing.Size(47, 21);
            this.ultraNumericEditorDaysPerWeek.TabIndex = 5;
            // 
            // ultraNumericEditorHoursPerDay
            // 
            this.ultraNumericEditorHoursPerDay.Location = new System.Drawing.Point(124, 22);
            // The mask takes two integer and two decimal digits, so 24 fits and seven and a half
            // hours is entered as 07.50. NumericType Double below is what keeps the fraction.
            // MaxValue and MinValue are written as doubles (24D, 1D) to match that type.
            this.ultraNumericEditorHoursPerDay.MaskInput = "nn.nn";
            this.ultraNumericEditorHoursPerDay.MaxValue = 24D;
            this.ultraNumericEditorHoursPerDay.MinValue = 1D;
            this.ultraNumericEditorHoursPerDay.Name = "ultraNumericEditorHoursPerDay";
            this.ultraNumericEditorHoursPerDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditorHoursPerDay.PromptChar = ' ';
            this.ultraNumericEditorHoursPerDay.Size = new System.Drawing.Size(47, 21);
            this.ultraNumericEditorHoursPerDay.TabIndex = 2;
            // 
            // labelHoursPerDayUnit
            // 
            this.labelHoursPerDayUnit.Cursor = System.Windows.Forms.Cursors.IBeam;
            // The unit label starts 6 px past the editor (124 + 47 = 171, plus 6 = 177).
            // MiddleLeft keeps its text on the editor's line.
            this.labelHoursPerDayUnit.Location = new System.Drawing.Point(177, 23);
            this.labelHoursPerDayUnit.Name = "labelHoursPerDayUnit";
            this.labelHoursPerDayUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelHoursPerDayUnit.Size = new System.Drawing.Size(60, 18);
            this.labelHoursPerDayUnit.TabIndex = 3;
            this.labelHoursPerDayUnit.Text = "Stunden";
            this.labelHoursPerDayUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelHoursPerDayUnit.UseCompatibleTextRendering = true;
            // 
            // labelWorkingTime
            // 
            this.labelWorkingTime.Cursor = System.Windows.Forms.Cursors.IBeam;
            // The three-argument Font constructor also uses points, so this heading matches the
            // 8.25 pt headings that name GraphicsUnit.Point explicitly.
            this.labelWorkingTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.labelWorkingTime.Location = new System.Drawing.Point(15, 7);
            this.labelWorkingTime.Name = "labelWorkingTime";
        }
    }
}
