/*
 * Lays out three settings pages of the settings form by setting properties on controls that
 * already exist as form fields: a page for password and login rules, a page for the rules on how
 * far back days may be edited, and a page for e-mail recipients and mail server settings. A few
 * working-time labels are set first. Each page receives its children through Controls.Add, then
 * each child gets its position, size, text, value range and tooltip. Nested panels group the radio
 * buttons of the booking-rule page. Everything is placed with fixed pixel coordinates relative to
 * the direct parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Prime.Common;

namespace Prime.Client.Forms
{
    public partial class FormSettings
    {
        /// <summary>
        /// Sets only properties and parent-child links; the one kind of object it creates is a
        /// value such as Font, Point, Size or Padding. Every control field it touches has to be
        /// non-null before it runs, because the first property assignment on a null field throws
        /// NullReferenceException. Calling it twice adds no duplicate controls, since Controls.Add
        /// on a control already in the same collection does not add it again, but it does reset
        /// every value and text set here.
        /// </summary>
        private void InitializeLoginBookingMailPages()
        {
            // 
            // labelWorkingTime
            // 
            labelWorkingTime.RightToLeft = RightToLeft.No;
            // Only size, tab position and text are set for this label in this method; it is not
            // added to any of the three page collections below, so its parent and position come
            // from elsewhere.
            labelWorkingTime.Size = new System.Drawing.Size(144, 14);
            labelWorkingTime.TabIndex = 0;
            // The caption reads "system working time" and heads the small hours-per-day and
            // days-per-week group.
            labelWorkingTime.Text = "Systemarbeitszeit";
            labelWorkingTime.UseCompatibleTextRendering = true;
            // 
            // labelHoursPerDay
            // 
            labelHoursPerDay.AllowDrop = true;
            labelHoursPerDay.Cursor = Cursors.IBeam;
            // The two row labels share x = 20 and width 95, so both right edges end at 115; with
            // MiddleRight alignment their text meets that common edge.
            labelHoursPerDay.Location = new System.Drawing.Point(20, 25);
            labelHoursPerDay.Name = "labelHoursPerDay";
            labelHoursPerDay.RightToLeft = RightToLeft.No;
            labelHoursPerDay.Size = new System.Drawing.Size(95, 14);
            labelHoursPerDay.TabIndex = 1;
            // The caption means "person-day", the row where the length of one working day is
            // shown.
            labelHoursPerDay.Text = "Personentag";
            labelHoursPerDay.TextAlign = ContentAlignment.MiddleRight;
            labelHoursPerDay.UseCompatibleTextRendering = true;
            // 
            // labelDaysPerWeek
            // 
            labelDaysPerWeek.Cursor = Cursors.IBeam;
            // Placed 24 pixels below the person-day row (25 to 49), matching the row step used for
            // these settings.
            labelDaysPerWeek.Location = new System.Drawing.Point(20, 49);
            labelDaysPerWeek.Name = "labelDaysPerWeek";
            labelDaysPerWeek.RightToLeft = RightToLeft.No;
            labelDaysPerWeek.Size = new System.Drawing.Size(95, 18);
            labelDaysPerWeek.TabIndex = 4;
            // The caption means "working days", the row for the number of working days per week.
            labelDaysPerWeek.Text = "Arbeitstage";
            labelDaysPerWeek.TextAlign = ContentAlignment.MiddleRight;
            labelDaysPerWeek.UseCompatibleTextRendering = true;
            // 
            // labelDaysPerWeekUnit
            // 
            labelDaysPerWeekUnit.Cursor = Cursors.Default;
            // Unit label to the right of the working-days row, at x = 177, with left-aligned text
            // so it starts right beside whatever input lies before it.
            labelDaysPerWeekUnit.Location = new System.Drawing.Point(177, 47);
            labelDaysPerWeekUnit.Name = "labelDaysPerWeekUnit";
            labelDaysPerWeekUnit.RightToLeft = RightToLeft.No;
            labelDaysPerWeekUnit.Size = new System.Drawing.Size(60, 18);
            labelDaysPerWeekUnit.TabIndex = 6;
            // The caption means "days", the unit of the working-days value.
            labelDaysPerWeekUnit.Text = "Tage";
            labelDaysPerWeekUnit.TextAlign = ContentAlignment.MiddleLeft;
            labelDaysPerWeekUnit.UseCompatibleTextRendering = true;

            // 
            // ultraTabPageControlLogin
            // 
            ultraTabPageControlLogin.Controls.Add(ultraNumericEditorWebAutoLogoff);
            // The web auto-logoff editor is added just before this label. In Windows Forms the
            // control added first sits highest in z-order, so the editor is drawn above this
            // label, which spans the same row, and stays clickable.
            ultraTabPageControlLogin.Controls.Add(label16);
            ultraTabPageControlLogin.Controls.Add(checkBoxWebCanRememberPassword);
            ultraTabPageControlLogin.Controls.Add(checkBoxWebAutoLogin);
            ultraTabPageControlLogin.Controls.Add(checkBoxStoreCredentials);
            ultraTabPageControlLogin.Controls.Add(labelWebsite);
            ultraTabPageControlLogin.Controls.Add(checkBoxCanSendForgotPassword);
            ultraTabPageControlLogin.Controls.Add(checkBoxCanChangePassword);
            ultraTabPageControlLogin.Controls.Add(ultraNumericEditorPasswordDuration);
            ultraTabPageControlLogin.Controls.Add(ultraNumericEditorPasswordCount);
            ultraTabPageControlLogin.Controls.Add(ultraNumericEditorPasswordSpecialChars);
            ultraTabPageControlLogin.Controls.Add(ultraNumericEditorPasswordLength);
            ultraTabPageControlLogin.Controls.Add(buttonChangePassword);
            ultraTabPageControlLogin.Controls.Add(checkBoxAutoLogin);
            ultraTabPageControlLogin.Controls.Add(labelPasswordRules);
            ultraTabPageControlLogin.Controls.Add(labelChangePassword);
            ultraTabPageControlLogin.Controls.Add(labelPasswordDurationUnit);
            ultraTabPageControlLogin.Controls.Add(labelPasswordCount);
            ultraTabPageControlLogin.Controls.Add(labelPasswordDuration);
            ultraTabPageControlLogin.Controls.Add(labelPasswordSpecialChars);
            ultraTabPageControlLogin.Controls.Add(labelPasswordLength);
            // The page is parked at (-10000, -10000), far outside its parent's visible area, and
            // only shows once it is moved into view.
            ultraTabPageControlLogin.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControlLogin.Name = "ultraTabPageControlLogin";
            // Every page in this method uses the same 414 by 550 pixel area, so controls placed
            // beyond x 414 or y 550 would be cut off.
            ultraTabPageControlLogin.Size = new System.Drawing.Size(414, 550);
            // 
            // ultraNumericEditorWebAutoLogoff
            // 
            ultraNumericEditorWebAutoLogoff.Location = new System.Drawing.Point(212, 363);
            // The mask allows at most three digits, which fits the 0 to 999 range set next.
            ultraNumericEditorWebAutoLogoff.MaskInput = "nnn";
            // The auto-logoff value is given in minutes, as the label text around it shows; 0 is
            // the lowest value the editor accepts.
            ultraNumericEditorWebAutoLogoff.MaxValue = 999;
            ultraNumericEditorWebAutoLogoff.MinValue = 0;
            ultraNumericEditorWebAutoLogoff.Name = "ultraNumericEditorWebAutoLogoff";
            // A blank prompt character keeps empty digit places invisible instead of showing
            // placeholder marks while the user types.
            ultraNumericEditorWebAutoLogoff.PromptChar = ' ';
            ultraNumericEditorWebAutoLogoff.Size = new System.Drawing.Size(32, 21);
            ultraNumericEditorWebAutoLogoff.TabIndex = 20;
            // Starting value shown until other code assigns Value; it lies inside the 0 to 999
            // range, so the editor accepts it.
            ultraNumericEditorWebAutoLogoff.Value = 23;
            // 
            // label16
            // 
            label16.Cursor = Cursors.Default;
            // This label runs from x = 25 to 354 while the editor sits at x = 212 to 244 on nearly
            // the same row (366 against 363), so the editor covers the gap in the label text.
            label16.Location = new System.Drawing.Point(25, 366);
            label16.Name = "label16";
            label16.RightToLeft = RightToLeft.No;
            label16.Size = new System.Drawing.Size(329, 16);
            label16.TabIndex = 19;
            // The run of spaces in this text leaves room for the numeric editor in the middle, so
            // the row reads "automatic web logoff after [n] minutes". Changing the wording or font
            // shifts the gap and the editor would cover letters.
            label16.Text = "Automatische Web Abmeldung nach                   Minuten";
            // 
            // checkBoxWebCanRememberPassword
            // 
            checkBoxWebCanRememberPassword.Cursor = Cursors.Default;
            checkBoxWebCanRememberPassword.ForeColor = SystemColors.ControlText;
            // The three web-login checkboxes step inward (x = 25, 44, 62) and down (253, 271,
            // 290), so they read as nested options under each other. This method sets no Enabled
            // link between them.
            checkBoxWebCanRememberPassword.Location = new System.Drawing.Point(44, 271);
            // Margin matters only to layout containers and designer snap lines; with a fixed
            // Location it does not move the control.
            checkBoxWebCanRememberPassword.Margin = new Padding(0);
            checkBoxWebCanRememberPassword.Name = "checkBoxWebCanRememberPassword";
            checkBoxWebCanRememberPassword.RightToLeft = RightToLeft.No;
            checkBoxWebCanRememberPassword.Size = new System.Drawing.Size(342, 18);
            checkBoxWebCanRememberPassword.TabIndex = 15;
            // The caption means "password may be saved" for the web login.
            checkBoxWebCanRememberPassword.Text = "Passwort darf gespeichert werden";
            // Compatible text rendering draws the text with GDI+ through the Graphics class rather
            // than GDI, which changes glyph widths slightly; the blank gaps sized inside texts on
            // these pages depend on it.
            checkBoxWebCanRememberPassword.UseCompatibleTextRendering = true;
            // With this false the checkbox paints its own BackColor rather than the visual style
            // background, so it matches the page behind it.
            checkBoxWebCanRememberPassword.UseVisualStyleBackColor = false;
            // 
            // checkBoxWebAutoLogin
            // 
            checkBoxWebAutoLogin.Cursor = Cursors.Default;
            checkBoxWebAutoLogin.ForeColor = SystemColors.ControlText;
            // The deepest indent of the web group (x = 62), placed one 19-pixel row under the
            // remember-password option.
            checkBoxWebAutoLogin.Location = new System.Drawing.Point(62, 290);
            checkBoxWebAutoLogin.Margin = new Padding(0);
            checkBoxWebAutoLogin.Name = "checkBoxWebAutoLogin";
            checkBoxWebAutoLogin.RightToLeft = RightToLeft.No;
            checkBoxWebAutoLogin.Size = new System.Drawing.Size(342, 18);
            checkBoxWebAutoLogin.TabIndex = 16;
            // The caption means "allow automatic sign-in".
            checkBoxWebAutoLogin.Text = "Automatische Anmeldung erlauben";
            checkBoxWebAutoLogin.UseCompatibleTextRendering = true;
            checkBoxWebAutoLogin.UseVisualStyleBackColor = false;
            // 
            // checkBoxStoreCredentials
            // 
            checkBoxStoreCredentials.Cursor = Cursors.Default;
            checkBoxStoreCredentials.ForeColor = SystemColors.ControlText;
            // The top entry of the web-login group, 20 pixels under the underlined heading at y =
            // 233.
            checkBoxStoreCredentials.Location = new System.Drawing.Point(25, 253);
            checkBoxStoreCredentials.Margin = new Padding(0);
            checkBoxStoreCredentials.Name = "checkBoxStoreCredentials";
            checkBoxStoreCredentials.RightToLeft = RightToLeft.No;
            checkBoxStoreCredentials.Size = new System.Drawing.Size(302, 18);
            checkBoxStoreCredentials.TabIndex = 14;
            // The caption means "user name may be saved".
            checkBoxStoreCredentials.Text = "Benutzername darf gespeichert werden";
            checkBoxStoreCredentials.UseCompatibleTextRendering = true;
            checkBoxStoreCredentials.UseVisualStyleBackColor = false;
            // 
            // labelWebsite
            // 
            labelWebsite.Cursor = Cursors.Default;
            // A bold, underlined 8.25 pt font marks this label as a section heading; the same font
            // is used for every heading on these pages. The last argument is the GDI character
            // set, 0.
            labelWebsite.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)(0));
            labelWebsite.ForeColor = SystemColors.ControlText;
            labelWebsite.Location = new System.Drawing.Point(15, 233);
            labelWebsite.Margin = new Padding(0);
            labelWebsite.Name = "labelWebsite";
            labelWebsite.RightToLeft = RightToLeft.No;
            labelWebsite.Size = new System.Drawing.Size(224, 18);
            labelWebsite.TabIndex = 13;
            // The caption means "sign-in on the web" and heads the web checkboxes below it.
            labelWebsite.Text = "Anmeldung im Web";
            labelWebsite.UseCompatibleTextRendering = true;
            // 
            // checkBoxCanSendForgotPassword
            // 
            checkBoxCanSendForgotPassword.Cursor = Cursors.Default;
            checkBoxCanSendForgotPassword.ForeColor = SystemColors.ControlText;
            // Placed 18 pixels under the change-password checkbox (317 to 335); TabIndex 18
            // follows its 17, so tabbing matches the top-to-bottom order.
            checkBoxCanSendForgotPassword.Location = new System.Drawing.Point(25, 335);
            checkBoxCanSendForgotPassword.Margin = new Padding(0);
            checkBoxCanSendForgotPassword.Name = "checkBoxCanSendForgotPassword";
            checkBoxCanSendForgotPassword.RightToLeft = RightToLeft.No;
            checkBoxCanSendForgotPassword.Size = new System.Drawing.Size(333, 18);
            checkBoxCanSendForgotPassword.TabIndex = 18;
            // The caption means "allow requesting a new password".
            checkBoxCanSendForgotPassword.Text = "Anforderung von neuem Passwort erlauben";
            checkBoxCanSendForgotPassword.UseCompatibleTextRendering = true;
            checkBoxCanSendForgotPassword.UseVisualStyleBackColor = false;
            // 
            // checkBoxCanChangePassword
            // 
            checkBoxCanChangePassword.Cursor = Cursors.Default;
            checkBoxCanChangePassword.ForeColor = SystemColors.ControlText;
            // First of the two password-permission checkboxes, after the web group; TabIndex 17
            // follows the last web checkbox at 16.
            checkBoxCanChangePassword.Location = new System.Drawing.Point(25, 317);
            checkBoxCanChangePassword.Margin = new Padding(0);
            checkBoxCanChangePassword.Name = "checkBoxCanChangePassword";
            checkBoxCanChangePassword.RightToLeft = RightToLeft.No;
            checkBoxCanChangePassword.Size = new System.Drawing.Size(356, 18);
            checkBoxCanChangePassword.TabIndex = 17;
            // The caption means "users may change their password".
            checkBoxCanChangePassword.Text = "Benutzer dürfen ihr Passwort ändern";
            checkBoxCanChangePassword.UseCompatibleTextRendering = true;
            checkBoxCanChangePassword.UseVisualStyleBackColor = false;
            // 
            // ultraNumericEditorPasswordDuration
            // 
            ultraNumericEditorPasswordDuration.Location = new System.Drawing.Point(190, 78);
            // Password validity, in days per the "(Tage)" unit label beside it; four mask digits
            // cover the full 0 to 9999 range.
            ultraNumericEditorPasswordDuration.MaskInput = "nnnn";
            ultraNumericEditorPasswordDuration.MaxValue = 9999;
            ultraNumericEditorPasswordDuration.MinValue = 0;
            ultraNumericEditorPasswordDuration.Name = "ultraNumericEditorPasswordDuration";
            ultraNumericEditorPasswordDuration.PromptChar = ' ';
            ultraNumericEditorPasswordDuration.Size = new System.Drawing.Size(74, 21);
            // The password-rule rows interleave label and editor indexes (length 1 and 2, special
            // characters 3 and 4, validity 5 and 6, unit 7, reuse count 8 and 9). Labels cannot
            // take focus, so tabbing moves through the editors row by row.
            ultraNumericEditorPasswordDuration.TabIndex = 6;
            // 
            // ultraNumericEditorPasswordCount
            // 
            ultraNumericEditorPasswordCount.Location = new System.Drawing.Point(190, 102);
            // Number of recent passwords that may not be reused, as the tooltip on its label
            // states; 0 to 9999.
            ultraNumericEditorPasswordCount.MaskInput = "nnnn";
            ultraNumericEditorPasswordCount.MaxValue = 9999;
            ultraNumericEditorPasswordCount.MinValue = 0;
            ultraNumericEditorPasswordCount.Name = "ultraNumericEditorPasswordCount";
            ultraNumericEditorPasswordCount.PromptChar = ' ';
            ultraNumericEditorPasswordCount.Size = new System.Drawing.Size(74, 21);
            // Placed 24 pixels below the validity editor (78 to 102), the same step that separates
            // the length, special-character and validity rows (29, 53, 78).
            ultraNumericEditorPasswordCount.TabIndex = 9;
            // 
            // ultraNumericEditorPasswordSpecialChars
            // 
            ultraNumericEditorPasswordSpecialChars.Location = new System.Drawing.Point(190, 53);
            // Two mask digits allow up to 99, but MaxValue limits the count of required special
            // characters to 20.
            ultraNumericEditorPasswordSpecialChars.MaskInput = "nn";
            ultraNumericEditorPasswordSpecialChars.MaxValue = 20;
            ultraNumericEditorPasswordSpecialChars.MinValue = 0;
            ultraNumericEditorPasswordSpecialChars.Name = "ultraNumericEditorPasswordSpecialChars";
            ultraNumericEditorPasswordSpecialChars.PromptChar = ' ';
            ultraNumericEditorPasswordSpecialChars.Size = new System.Drawing.Size(74, 21);
            // All four password editors share x = 190 and width 74, so their right edges line up
            // at 264.
            ultraNumericEditorPasswordSpecialChars.TabIndex = 4;
            // 
            // ultraNumericEditorPasswordLength
            // 
            ultraNumericEditorPasswordLength.Location = new System.Drawing.Point(190, 29);
            // Minimum password length, limited to 0 to 20 by MaxValue within the two-digit mask.
            ultraNumericEditorPasswordLength.MaskInput = "nn";
            ultraNumericEditorPasswordLength.MaxValue = 20;
            ultraNumericEditorPasswordLength.MinValue = 0;
            ultraNumericEditorPasswordLength.Name = "ultraNumericEditorPasswordLength";
            ultraNumericEditorPasswordLength.PromptChar = ' ';
            ultraNumericEditorPasswordLength.Size = new System.Drawing.Size(74, 21);
            ultraNumericEditorPasswordLength.TabIndex = 2;
            // 
            // buttonChangePassword
            // 
            buttonChangePassword.Cursor = Cursors.Default;
            buttonChangePassword.ForeColor = SystemColors.ControlText;
            // Placed at x = 189 with width 75, so its right edge (264) lines up with the editors
            // above.
            buttonChangePassword.Location = new System.Drawing.Point(189, 179);
            buttonChangePassword.Name = "buttonChangePassword";
            buttonChangePassword.RightToLeft = RightToLeft.No;
            buttonChangePassword.Size = new System.Drawing.Size(75, 22);
            buttonChangePassword.TabIndex = 12;
            // The ampersand marks the following letter as the mnemonic, so it is underlined and
            // Alt plus that letter presses the button; the ampersand itself is not shown. The
            // caption means "change".
            buttonChangePassword.Text = "&ändern";
            buttonChangePassword.UseCompatibleTextRendering = true;
            buttonChangePassword.UseVisualStyleBackColor = false;
            // 
            // checkBoxAutoLogin
            // 
            checkBoxAutoLogin.CheckAlign = ContentAlignment.MiddleRight;
            checkBoxAutoLogin.Cursor = Cursors.Default;
            checkBoxAutoLogin.Location = new System.Drawing.Point(6, 140);
            checkBoxAutoLogin.Name = "checkBoxAutoLogin";
            checkBoxAutoLogin.RightToLeft = RightToLeft.No;
            checkBoxAutoLogin.Size = new System.Drawing.Size(258, 18);
            checkBoxAutoLogin.TabIndex = 10;
            // The caption means "allow automatic sign-in in the admin".
            checkBoxAutoLogin.Text = "Automatische Anmeldung im Admin erlauben";
            checkBoxAutoLogin.TextAlign = ContentAlignment.MiddleRight;
            checkBoxAutoLogin.UseCompatibleTextRendering = true;
            checkBoxAutoLogin.UseVisualStyleBackColor = false;
            // 
            // labelPasswordRules
            // 
            labelPasswordRules.Cursor = Cursors.Default;
            // Heading font, the same bold underlined 8.25 pt used by the other section titles.
            labelPasswordRules.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)(0));
            labelPasswordRules.ForeColor = SystemColors.ControlText;
            // Top of the login page at y = 7; the first settings row starts 22 pixels below at y =
            // 29.
            labelPasswordRules.Location = new System.Drawing.Point(15, 7);
            labelPasswordRules.Name = "labelPasswordRules";
            labelPasswordRules.RightToLeft = RightToLeft.No;
            labelPasswordRules.Size = new System.Drawing.Size(339, 14);
            labelPasswordRules.TabIndex = 0;
            // The caption means "rules for passwords and sign-in".
            labelPasswordRules.Text = "Richtlinien für Passwörter und Anmeldung";
            labelPasswordRules.UseCompatibleTextRendering = true;
            // 
            // labelChangePassword
            // 
            labelChangePassword.Cursor = Cursors.Default;
            // Sits to the left of the change button (y 183 against 179). Its right edge, 18 + 164
            // = 182, leaves a 7-pixel gap before the button at 189.
            labelChangePassword.Location = new System.Drawing.Point(18, 183);
            labelChangePassword.Name = "labelChangePassword";
            labelChangePassword.RightToLeft = RightToLeft.No;
            labelChangePassword.Size = new System.Drawing.Size(164, 18);
            labelChangePassword.TabIndex = 11;
            // The caption means "administrator password".
            labelChangePassword.Text = "Administrator Passwort:";
            labelChangePassword.TextAlign = ContentAlignment.MiddleRight;
            labelChangePassword.UseCompatibleTextRendering = true;
            // 
            // labelPasswordDurationUnit
            // 
            labelPasswordDurationUnit.Cursor = Cursors.Default;
            labelPasswordDurationUnit.ForeColor = SystemColors.ControlText;
            // Sits just right of the validity editor: the editor ends at 190 + 74 = 264 and this
            // label starts at 270.
            labelPasswordDurationUnit.Location = new System.Drawing.Point(270, 82);
            labelPasswordDurationUnit.Name = "labelPasswordDurationUnit";
            labelPasswordDurationUnit.RightToLeft = RightToLeft.No;
            labelPasswordDurationUnit.Size = new System.Drawing.Size(39, 18);
            labelPasswordDurationUnit.TabIndex = 7;
            labelPasswordDurationUnit.Text = "(Tage)";
            // The row labels use TopRight alignment: their text touches the right edge, 18 + 164 =
            // 182, which leaves an 8-pixel gap to the editors at 190.
            labelPasswordDurationUnit.TextAlign = ContentAlignment.TopRight;
            labelPasswordDurationUnit.UseCompatibleTextRendering = true;
            // 
            // labelPasswordCount
            // 
            labelPasswordCount.Cursor = Cursors.Default;
            // Row label for the reuse count, level with its editor at y = 102.
            labelPasswordCount.Location = new System.Drawing.Point(18, 102);
            labelPasswordCount.Name = "labelPasswordCount";
            labelPasswordCount.RightToLeft = RightToLeft.No;
            labelPasswordCount.Size = new System.Drawing.Size(164, 14);
            labelPasswordCount.TabIndex = 8;
            labelPasswordCount.Text = "Passwortwiederholung nach:";
            labelPasswordCount.TextAlign = ContentAlignment.TopRight;
            // The tooltip sits on the label, not on the editor, so it shows only while the pointer
            // is over the label text.
            ToolTip1.SetToolTip(this.labelPasswordCount, "Die Anzahl der zuletzt verwendeten Passwörter die nicht wieder verwendet werden dürfen.");
            labelPasswordCount.UseCompatibleTextRendering = true;
            // 
            // labelPasswordDuration
            // 
            labelPasswordDuration.Cursor = Cursors.Default;
            // Row label for password validity, level with its editor at y = 78.
            labelPasswordDuration.Location = new System.Drawing.Point(18, 78);
            labelPasswordDuration.Name = "labelPasswordDuration";
            labelPasswordDuration.RightToLeft = RightToLeft.No;
            labelPasswordDuration.Size = new System.Drawing.Size(164, 18);
            labelPasswordDuration.TabIndex = 5;
            labelPasswordDuration.Text = "Passwort Gültigkeit:";
            labelPasswordDuration.TextAlign = ContentAlignment.TopRight;
            // The tooltip explains the value as the number of days a password stays valid after it
            // is newly assigned.
            ToolTip1.SetToolTip(this.labelPasswordDuration, "Die Anzahl der Tage, die ein Passwort nach einer Neuvergabe gültig ist.");
            labelPasswordDuration.UseCompatibleTextRendering = true;
            // 
            // labelPasswordSpecialChars
            // 
            labelPasswordSpecialChars.Cursor = Cursors.Default;
            // Row label for the required special characters, 3 pixels lower than its editor at y =
            // 53.
            labelPasswordSpecialChars.Location = new System.Drawing.Point(18, 56);
            labelPasswordSpecialChars.Name = "labelPasswordSpecialChars";
            labelPasswordSpecialChars.RightToLeft = RightToLeft.No;
            labelPasswordSpecialChars.Size = new System.Drawing.Size(164, 18);
            labelPasswordSpecialChars.TabIndex = 3;
            labelPasswordSpecialChars.Text = "Anzahl der Sonderzeichen:";
            labelPasswordSpecialChars.TextAlign = ContentAlignment.TopRight;
            // The tooltip explains that digits count toward this number as well as symbols.
            ToolTip1.SetToolTip(this.labelPasswordSpecialChars, "Die Anzahl der Sonderzeichen (Zahlen oder Sonderzeichen wie z.B. &,$,! ) welche in einem Passwort enthalten sein müssen.");
            labelPasswordSpecialChars.UseCompatibleTextRendering = true;
            // 
            // labelPasswordLength
            // 
            labelPasswordLength.Cursor = Cursors.Default;
            // First row label of the password rules, 3 pixels lower than its editor at y = 29.
            labelPasswordLength.Location = new System.Drawing.Point(18, 32);
            labelPasswordLength.Name = "labelPasswordLength";
            labelPasswordLength.RightToLeft = RightToLeft.No;
            labelPasswordLength.Size = new System.Drawing.Size(164, 18);
            labelPasswordLength.TabIndex = 1;
            // The caption means "minimum length".
            labelPasswordLength.Text = "Mindestlänge:";
            labelPasswordLength.TextAlign = ContentAlignment.TopRight;
            ToolTip1.SetToolTip(this.labelPasswordLength, "Die Mindestlänge für Passwörter.");
            labelPasswordLength.UseCompatibleTextRendering = true;

            /*
             * ultraTabPageControl5
             */
            // 
            // ultraTabPageControl5
            // 
            ultraTabPageControl5.Controls.Add(ultraNumericEditorDayTimeWarning);
            // The day-time warning editor is added just before this checkbox, so it sits above it
            // in z-order and covers the blank gap in the checkbox text without being hidden.
            ultraTabPageControl5.Controls.Add(checkBoxShowTimeWarning);
            ultraTabPageControl5.Controls.Add(ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays);
            ultraTabPageControl5.Controls.Add(lableEditDaysLastMonth);
            ultraTabPageControl5.Controls.Add(checkBoxEditTimeRecordsOnlyThisMonth);
            ultraTabPageControl5.Controls.Add(label6);
            ultraTabPageControl5.Controls.Add(labelIgnoreLimit);
            ultraTabPageControl5.Controls.Add(ultraNumericEditorIgnoreLimitValue);
            ultraTabPageControl5.Controls.Add(comboBoxIgnoreLimitType);
            ultraTabPageControl5.Controls.Add(label7);
            ultraTabPageControl5.Controls.Add(ultraDateTimeEditorFillTimeLimit);
            ultraTabPageControl5.Controls.Add(checkBoxAllowFillTime);
            ultraTabPageControl5.Controls.Add(labelFinisLimit);
            ultraTabPageControl5.Controls.Add(labelEditLimit);
            ultraTabPageControl5.Controls.Add(label2);
            ultraTabPageControl5.Controls.Add(panel2);
            ultraTabPageControl5.Controls.Add(label1);
            ultraTabPageControl5.Controls.Add(panel1);
            // Parked outside the visible area like the other pages, at (-10000, -10000).
            ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl5.Name = "ultraTabPageControl5";
            ultraTabPageControl5.Size = new System.Drawing.Size(414, 550);
            // 
            // ultraNumericEditorDayTimeWarning
            // 
            ultraNumericEditorDayTimeWarning.Location = new System.Drawing.Point(189, 429);
            // Lies over the time-warning checkbox row: checkbox at y = 431, editor at y = 429,
            // from x = 189 to 236.
            ultraNumericEditorDayTimeWarning.MaskInput = "nnn";
            // The upper bound 1440 equals the minutes in one day (24 × 60), and MinValue 1
            // excludes a zero threshold.
            ultraNumericEditorDayTimeWarning.MaxValue = 1440;
            ultraNumericEditorDayTimeWarning.MinValue = 1;
            ultraNumericEditorDayTimeWarning.Name = "ultraNumericEditorDayTimeWarning";
            ultraNumericEditorDayTimeWarning.PromptChar = ' ';
            ultraNumericEditorDayTimeWarning.Size = new System.Drawing.Size(47, 21);
            ultraNumericEditorDayTimeWarning.TabIndex = 17;
            // 
            // checkBoxShowTimeWarning
            // 
            checkBoxShowTimeWarning.AutoSize = true;
            checkBoxShowTimeWarning.Cursor = Cursors.Default;
            checkBoxShowTimeWarning.ForeColor = SystemColors.ControlText;
            checkBoxShowTimeWarning.Location = new System.Drawing.Point(9, 431);
            checkBoxShowTimeWarning.Name = "checkBoxShowTimeWarning";
            checkBoxShowTimeWarning.RightToLeft = RightToLeft.No;
            checkBoxShowTimeWarning.Size = new System.Drawing.Size(282, 18);
            checkBoxShowTimeWarning.TabIndex = 16;
            // The wide gap between the words leaves room for the minute editor, so the row reads
            // "warning on days with more than [n] minutes".
            checkBoxShowTimeWarning.Text = "Warnung bei Tagen mit mehr als                  Minuten";
            // The tooltip says the warning shows on the web when more than the set number of
            // minutes are booked for one day.
            ToolTip1.SetToolTip(this.checkBoxShowTimeWarning, "Warnung im Web anzeigen, wenn für einen Tag mehr als X Miunten gebucht werden.");
            checkBoxShowTimeWarning.UseCompatibleTextRendering = true;
            checkBoxShowTimeWarning.UseVisualStyleBackColor = false;
            // 
            // ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays
            // 
            ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays.AccessibleRole = AccessibleRole.None;
            // Indented under the current-month checkbox (x 9 to 28, y 269 to 286), which marks it
            // as an extra option of that rule.
            ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays.Location = new System.Drawing.Point(28, 286);
            ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays.MaskInput = "nnnn";
            ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays.MaxValue = 9999;
            ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays.MinValue = 0;
            ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays.Name = "ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays";
            ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays.PromptChar = ' ';
            ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays.Size = new System.Drawing.Size(33, 21);
            ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays.TabIndex = 7;
            // Starting value until other code assigns Value; within the 0 to 9999 range.
            ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays.Value = 11;
            // 
            // lableEditDaysLastMonth
            // 
            lableEditDaysLastMonth.Cursor = Cursors.Default;
            // Starts at x = 66, just after the editor that ends at 28 + 33 = 61, so the row reads
            // "[n] weekdays of the previous month allowed".
            lableEditDaysLastMonth.Location = new System.Drawing.Point(66, 290);
            lableEditDaysLastMonth.Name = "lableEditDaysLastMonth";
            lableEditDaysLastMonth.RightToLeft = RightToLeft.No;
            lableEditDaysLastMonth.Size = new System.Drawing.Size(150, 13);
            lableEditDaysLastMonth.TabIndex = 8;
            // The caption means "allow weekdays of the previous month".
            lableEditDaysLastMonth.Text = "Wochentage des Vormonats erlauben";
            lableEditDaysLastMonth.UseCompatibleTextRendering = true;
            // 
            // checkBoxEditTimeRecordsOnlyThisMonth
            // 
            checkBoxEditTimeRecordsOnlyThisMonth.Cursor = Cursors.Default;
            checkBoxEditTimeRecordsOnlyThisMonth.ForeColor = SystemColors.ControlText;
            // Places the current-month limit under the finished-days panel, which ends at 158 +
            // 100 = 258.
            checkBoxEditTimeRecordsOnlyThisMonth.Location = new System.Drawing.Point(9, 269);
            checkBoxEditTimeRecordsOnlyThisMonth.Name = "checkBoxEditTimeRecordsOnlyThisMonth";
            checkBoxEditTimeRecordsOnlyThisMonth.RightToLeft = RightToLeft.No;
            checkBoxEditTimeRecordsOnlyThisMonth.Size = new System.Drawing.Size(274, 18);
            checkBoxEditTimeRecordsOnlyThisMonth.TabIndex = 6;
            // The caption means "limit editing to the current month".
            checkBoxEditTimeRecordsOnlyThisMonth.Text = "Bearbeitung auf aktuellen Monat eingrenzen.";
            // The tooltip states that every editing function is then limited to the current month.
            ToolTip1.SetToolTip(this.checkBoxEditTimeRecordsOnlyThisMonth, "Alle Bearbeitungsfunktionen grenzen sich auf den aktuellen Monat ein.");
            checkBoxEditTimeRecordsOnlyThisMonth.UseCompatibleTextRendering = true;
            checkBoxEditTimeRecordsOnlyThisMonth.UseVisualStyleBackColor = false;
            // 
            // label6
            // 
            label6.Cursor = Cursors.Default;
            // Heading for the section on days that are not yet closed, using the same bold
            // underlined font as the other headings.
            label6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)(0));
            label6.Location = new System.Drawing.Point(6, 322);
            label6.Name = "label6";
            label6.RightToLeft = RightToLeft.No;
            label6.Size = new System.Drawing.Size(156, 13);
            label6.TabIndex = 9;
            // The caption means "days not closed".
            label6.Text = "Nicht abgeschlossene Tage:";
            label6.UseCompatibleTextRendering = true;
            // 
            // labelIgnoreLimit
            // 
            labelIgnoreLimit.Cursor = Cursors.Default;
            // Starts at x = 168, right after the heading that ends at 6 + 156 = 162, so the
            // bracketed note reads as part of the heading; its text is fixed here.
            labelIgnoreLimit.Location = new System.Drawing.Point(168, 322);
            labelIgnoreLimit.Name = "labelIgnoreLimit";
            labelIgnoreLimit.RightToLeft = RightToLeft.No;
            labelIgnoreLimit.Size = new System.Drawing.Size(159, 13);
            labelIgnoreLimit.TabIndex = 10;
            labelIgnoreLimit.Text = "(aktuell vor dem 01.01.2012)";
            labelIgnoreLimit.UseCompatibleTextRendering = true;
            // 
            // ultraNumericEditorIgnoreLimitValue
            // 
            ultraNumericEditorIgnoreLimitValue.Location = new System.Drawing.Point(22, 345);
            ultraNumericEditorIgnoreLimitValue.MaskInput = "nnn";
            // Up to 999 units, chosen by the combo box beside it as weeks or months.
            ultraNumericEditorIgnoreLimitValue.MaxValue = 999;
            ultraNumericEditorIgnoreLimitValue.MinValue = 0;
            ultraNumericEditorIgnoreLimitValue.Name = "ultraNumericEditorIgnoreLimitValue";
            ultraNumericEditorIgnoreLimitValue.PromptChar = ' ';
            ultraNumericEditorIgnoreLimitValue.Size = new System.Drawing.Size(47, 21);
            ultraNumericEditorIgnoreLimitValue.TabIndex = 11;
            // 
            // comboBoxIgnoreLimitType
            // 
            comboBoxIgnoreLimitType.Cursor = Cursors.Default;
            // DropDownList lets the user only pick one of the listed items, with no free text
            // entry.
            comboBoxIgnoreLimitType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxIgnoreLimitType.ForeColor = SystemColors.WindowText;
            // Index 0 is the week entry and index 1 the month entry, in AddRange order. Reordering
            // this array changes what a given SelectedIndex means.
            comboBoxIgnoreLimitType.Items.AddRange(new object[] { "Woche(n)", "Monat(e)" });
            comboBoxIgnoreLimitType.Location = new System.Drawing.Point(74, 345);
            comboBoxIgnoreLimitType.Name = "comboBoxIgnoreLimitType";
            comboBoxIgnoreLimitType.RightToLeft = RightToLeft.No;
            comboBoxIgnoreLimitType.Size = new System.Drawing.Size(77, 21);
            comboBoxIgnoreLimitType.TabIndex = 12;
            // 
            // label7
            // 
            label7.Cursor = Cursors.Default;
            // Ends the sentence row; 4 pixels lower than the editor and combo (349 against 345) so
            // the text lines up with theirs.
            label7.Location = new System.Drawing.Point(157, 349);
            label7.Name = "label7";
            label7.RightToLeft = RightToLeft.No;
            label7.Size = new System.Drawing.Size(220, 16);
            label7.TabIndex = 13;
            // The caption means "ignore before the booking rule".
            label7.Text = "vor Buchungsregel ignorieren";
            label7.UseCompatibleTextRendering = true;
            // 
            // ultraDateTimeEditorFillTimeLimit
            // 
            ultraDateTimeEditorFillTimeLimit.DateTime = new DateTime(2012, 9, 13, 0, 0, 0, 0);
            // The calendar drop-down button is never shown, since only a time is entered.
            ultraDateTimeEditorFillTimeLimit.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            ultraDateTimeEditorFillTimeLimit.Location = new System.Drawing.Point(268, 391);
            // The {time} mask restricts entry to a time of day, which keeps the editor 41 pixels
            // wide.
            ultraDateTimeEditorFillTimeLimit.MaskInput = "{time}";
            ultraDateTimeEditorFillTimeLimit.Name = "ultraDateTimeEditorFillTimeLimit";
            ultraDateTimeEditorFillTimeLimit.Size = new System.Drawing.Size(41, 21);
            ultraDateTimeEditorFillTimeLimit.TabIndex = 15;
            ultraDateTimeEditorFillTimeLimit.Value = new DateTime(2012, 9, 13, 0, 0, 0, 0);
            // 
            // checkBoxAllowFillTime
            // 
            checkBoxAllowFillTime.Cursor = Cursors.Default;
            checkBoxAllowFillTime.ForeColor = SystemColors.ControlText;
            // The checkbox runs from x = 9 to 372 while the time editor sits at 268 to 309 on
            // nearly the same row (393 against 391), inside the blank gap of the checkbox text.
            checkBoxAllowFillTime.Location = new System.Drawing.Point(9, 393);
            checkBoxAllowFillTime.Name = "checkBoxAllowFillTime";
            checkBoxAllowFillTime.RightToLeft = RightToLeft.No;
            checkBoxAllowFillTime.Size = new System.Drawing.Size(363, 18);
            checkBoxAllowFillTime.TabIndex = 14;
            // The spaces leave room for the time editor, so the row reads "allow spreading the
            // bookings on a change of day until [time]".
            checkBoxAllowFillTime.Text = "Verteilung der Buchungen bei Tageswechsel bis                erlauben";
            ToolTip1.SetToolTip(this.checkBoxAllowFillTime, "Wird beim start des webs ein laufender timer vom Vortag erkannt so wird bis um 005 erlaubt die zeit auf huete zu verteilen");
            checkBoxAllowFillTime.UseCompatibleTextRendering = true;
            checkBoxAllowFillTime.UseVisualStyleBackColor = false;
            // 
            // labelFinisLimit
            // 
            labelFinisLimit.Cursor = Cursors.Default;
            // Starts at x = 199, just after the heading label2 that ends at 6 + 187 = 193, so this
            // bracketed note reads as part of that heading.
            labelFinisLimit.Location = new System.Drawing.Point(199, 142);
            labelFinisLimit.Name = "labelFinisLimit";
            labelFinisLimit.RightToLeft = RightToLeft.No;
            labelFinisLimit.Size = new System.Drawing.Size(150, 13);
            labelFinisLimit.TabIndex = 4;
            labelFinisLimit.Text = "(aktuell vor dem 01.01.2012)";
            labelFinisLimit.UseCompatibleTextRendering = true;
            // 
            // labelEditLimit
            // 
            labelEditLimit.Cursor = Cursors.Default;
            // Bracketed note for the top section; it carries a fixed text set here.
            labelEditLimit.Location = new System.Drawing.Point(111, 8);
            labelEditLimit.Name = "labelEditLimit";
            labelEditLimit.RightToLeft = RightToLeft.No;
            labelEditLimit.Size = new System.Drawing.Size(151, 13);
            labelEditLimit.TabIndex = 1;
            labelEditLimit.Text = "(aktuell vor dem 01.01.2012)";
            labelEditLimit.UseCompatibleTextRendering = true;
            // 
            // label2
            // 
            label2.Cursor = Cursors.Default;
            // Heading for the finished-days section, above panel2, which starts at y = 158.
            label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)(0));
            label2.Location = new System.Drawing.Point(6, 141);
            label2.Name = "label2";
            label2.RightToLeft = RightToLeft.No;
            label2.Size = new System.Drawing.Size(187, 14);
            label2.TabIndex = 3;
            // The caption means "edit closed days".
            label2.Text = "Abgeschlossene Tage bearbeiten:";
            label2.UseCompatibleTextRendering = true;
            // 
            // panel2
            // 
            panel2.Controls.Add(ultraNumericEditorFinishedDays);
            panel2.Controls.Add(radioButtonFinishedDays);
            panel2.Controls.Add(radioButtonFinishedWeeks);
            panel2.Controls.Add(radioButtonFinishedMonths);
            panel2.Controls.Add(radioButtonFinishedNone);
            // Child coordinates inside this panel are relative to it, so the editor's (22, 25)
            // lands at (37, 183) on the page.
            panel2.Location = new System.Drawing.Point(15, 158);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(240, 100);
            // The panel also scopes its radio buttons: Windows Forms treats radio buttons in one
            // parent as one group, so these four are independent of the four in panel1.
            panel2.TabIndex = 5;
            // 
            // ultraNumericEditorFinishedDays
            // 
            ultraNumericEditorFinishedDays.AccessibleRole = AccessibleRole.None;
            // Sits on the row of radioButtonFinishedDays (y 26), starting at x = 22, inside the
            // space left by that button's leading blanks.
            ultraNumericEditorFinishedDays.Location = new System.Drawing.Point(22, 25);
            ultraNumericEditorFinishedDays.MaskInput = "nnnn";
            // Up to 9999 weekdays; the value is the number the finished-days option refers to.
            ultraNumericEditorFinishedDays.MaxValue = 9999;
            ultraNumericEditorFinishedDays.MinValue = 0;
            ultraNumericEditorFinishedDays.Name = "ultraNumericEditorFinishedDays";
            ultraNumericEditorFinishedDays.PromptChar = ' ';
            ultraNumericEditorFinishedDays.Size = new System.Drawing.Size(33, 21);
            ultraNumericEditorFinishedDays.TabIndex = 3;
            // Starting value until other code assigns Value.
            ultraNumericEditorFinishedDays.Value = 11;
            // 
            // radioButtonFinishedDays
            // 
            radioButtonFinishedDays.AccessibleRole = AccessibleRole.None;
            radioButtonFinishedDays.Checked = true;
            radioButtonFinishedDays.Cursor = Cursors.Default;
            radioButtonFinishedDays.ForeColor = SystemColors.ControlText;
            // The four buttons are stacked at y = 3, 26, 50 and 74; the last one ends at 92,
            // inside the panel's 100-pixel height.
            radioButtonFinishedDays.Location = new System.Drawing.Point(2, 26);
            radioButtonFinishedDays.Name = "radioButtonFinishedDays";
            radioButtonFinishedDays.RightToLeft = RightToLeft.No;
            radioButtonFinishedDays.Size = new System.Drawing.Size(161, 18);
            radioButtonFinishedDays.TabIndex = 2;
            // TabStop true lets the radio buttons take focus when tabbing; within one group the
            // arrow keys move between them.
            radioButtonFinishedDays.TabStop = true;
            // Fourteen leading spaces keep the caption clear of the number editor that lies over
            // the start of the button, so the row reads "[n] weekdays".
            radioButtonFinishedDays.Text = "              Wochentage";
            ToolTip1.SetToolTip(this.radioButtonFinishedDays, "Bereits abgeschlossene Tage\r\ndürfen für 3 wochentage rückwirkend bearbeitet werden.\r\nJedoch maximal bis zum 12.02" +
                    ".2013 durch Buchungsregel:");
            radioButtonFinishedDays.UseCompatibleTextRendering = true;
            radioButtonFinishedDays.UseVisualStyleBackColor = false;
            // 
            // radioButtonFinishedWeeks
            // 
            radioButtonFinishedWeeks.AccessibleRole = AccessibleRole.None;
            radioButtonFinishedWeeks.Checked = true;
            radioButtonFinishedWeeks.Cursor = Cursors.Default;
            radioButtonFinishedWeeks.ForeColor = SystemColors.ControlText;
            // Third row of the finished-days group at y = 50.
            radioButtonFinishedWeeks.Location = new System.Drawing.Point(2, 50);
            radioButtonFinishedWeeks.Name = "radioButtonFinishedWeeks";
            radioButtonFinishedWeeks.RightToLeft = RightToLeft.No;
            radioButtonFinishedWeeks.Size = new System.Drawing.Size(161, 18);
            radioButtonFinishedWeeks.TabIndex = 0;
            radioButtonFinishedWeeks.TabStop = true;
            // The caption means "only in the current week".
            radioButtonFinishedWeeks.Text = "Nur in aktueller Woche";
            ToolTip1.SetToolTip(this.radioButtonFinishedWeeks, "Bereits abgeschlossene Tage\r\nnur für die aktuelle Woche bearbeitet werden.\r\nJedoch maximal bis zum 12.02.2013 durc" +
                    "h Buchungsregel:");
            radioButtonFinishedWeeks.UseCompatibleTextRendering = true;
            radioButtonFinishedWeeks.UseVisualStyleBackColor = false;
            // 
            // radioButtonFinishedMonths
            // 
            radioButtonFinishedMonths.AccessibleRole = AccessibleRole.None;
            radioButtonFinishedMonths.Checked = true;
            radioButtonFinishedMonths.Cursor = Cursors.Default;
            radioButtonFinishedMonths.ForeColor = SystemColors.ControlText;
            // Bottom row of the group at y = 74.
            radioButtonFinishedMonths.Location = new System.Drawing.Point(2, 74);
            radioButtonFinishedMonths.Name = "radioButtonFinishedMonths";
            radioButtonFinishedMonths.RightToLeft = RightToLeft.No;
            radioButtonFinishedMonths.Size = new System.Drawing.Size(157, 18);
            radioButtonFinishedMonths.TabIndex = 2;
            radioButtonFinishedMonths.TabStop = true;
            // The caption means "only in the current month".
            radioButtonFinishedMonths.Text = "Nur in aktuellem Monat";
            ToolTip1.SetToolTip(this.radioButtonFinishedMonths, "Bereits abgeschlossene Tage\r\nnur für den aktuellen Monat bearbeitet werden.\r\nJedoch maximal bis zum 12.02.2013 d" +
                    "urch Buchungsregel:");
            radioButtonFinishedMonths.UseCompatibleTextRendering = true;
            radioButtonFinishedMonths.UseVisualStyleBackColor = false;
            // 
            // radioButtonFinishedNone
            // 
            radioButtonFinishedNone.AccessibleRole = AccessibleRole.None;
            radioButtonFinishedNone.Checked = true;
            radioButtonFinishedNone.Cursor = Cursors.Default;
            radioButtonFinishedNone.ForeColor = SystemColors.ControlText;
            // Top row of the group at y = 3, before the days row.
            radioButtonFinishedNone.Location = new System.Drawing.Point(2, 3);
            radioButtonFinishedNone.Name = "radioButtonFinishedNone";
            radioButtonFinishedNone.RightToLeft = RightToLeft.No;
            radioButtonFinishedNone.Size = new System.Drawing.Size(161, 18);
            radioButtonFinishedNone.TabIndex = 1;
            radioButtonFinishedNone.TabStop = true;
            // The caption means "same as the rule above", so closed days follow the booking rule
            // of the top section.
            radioButtonFinishedNone.Text = "Wie obige Regel";
            // The tooltip says closed days may be edited back to the start of the booking rule.
            ToolTip1.SetToolTip(this.radioButtonFinishedNone, "Bereits abgeschlossene Tage\r\ndürfen bis zum Anfang der Buchungsregel \r\nbearbeitet werden:");
            radioButtonFinishedNone.UseCompatibleTextRendering = true;
            radioButtonFinishedNone.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            label1.Cursor = Cursors.Default;
            // Heading at the top of the booking-rule page at y = 7, above panel1, which starts at
            // y = 28.
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)(0));
            label1.Location = new System.Drawing.Point(6, 7);
            label1.Name = "label1";
            label1.RightToLeft = RightToLeft.No;
            label1.Size = new System.Drawing.Size(113, 14);
            label1.TabIndex = 0;
            // The caption means "edit days".
            label1.Text = "Tage bearbeiten:";
            label1.UseCompatibleTextRendering = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(ultraNumericEditorBookingDays);
            panel1.Controls.Add(ultraNumericEditorBookingWeeks);
            panel1.Controls.Add(ultraNumericEditorBookingMonths);
            panel1.Controls.Add(radioButtonBookingDays);
            panel1.Controls.Add(radioButtonBookingMonths);
            panel1.Controls.Add(radioButtonBookingWeeks);
            // Panel coordinates relative to the page; the radio rows at y 5, 34 and 63 inside it
            // fall at 33, 62 and 91 on the page.
            panel1.Location = new System.Drawing.Point(15, 28);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(283, 91);
            panel1.TabIndex = 2;
            // 
            // ultraNumericEditorBookingDays
            // 
            ultraNumericEditorBookingDays.AccessibleRole = AccessibleRole.None;
            // Sits on the row of radioButtonBookingDays (both at y = 63), in the gap of that
            // button's text.
            ultraNumericEditorBookingDays.Location = new System.Drawing.Point(22, 63);
            ultraNumericEditorBookingDays.MaskInput = "nnnn";
            ultraNumericEditorBookingDays.MaxValue = 9999;
            ultraNumericEditorBookingDays.MinValue = 0;
            ultraNumericEditorBookingDays.Name = "ultraNumericEditorBookingDays";
            ultraNumericEditorBookingDays.PromptChar = ' ';
            ultraNumericEditorBookingDays.Size = new System.Drawing.Size(33, 21);
            ultraNumericEditorBookingDays.TabIndex = 5;
            // 
            // ultraNumericEditorBookingWeeks
            // 
            ultraNumericEditorBookingWeeks.AccessibleRole = AccessibleRole.None;
            // Sits on the radioButtonBookingWeeks row (editor y 4, button y 5).
            ultraNumericEditorBookingWeeks.Location = new System.Drawing.Point(22, 4);
            ultraNumericEditorBookingWeeks.MaskInput = "nnnn";
            // Limited to 0 to 7 although the mask allows four digits, since the value counts
            // weekdays at the start of a week.
            ultraNumericEditorBookingWeeks.MaxValue = 7;
            ultraNumericEditorBookingWeeks.MinValue = 0;
            ultraNumericEditorBookingWeeks.Name = "ultraNumericEditorBookingWeeks";
            ultraNumericEditorBookingWeeks.PromptChar = ' ';
            ultraNumericEditorBookingWeeks.Size = new System.Drawing.Size(33, 21);
            ultraNumericEditorBookingWeeks.TabIndex = 1;
            // Starting value until other code assigns Value; 3 matches the count quoted in the
            // tooltips below.
            ultraNumericEditorBookingWeeks.Value = 3;
            // 
            // ultraNumericEditorBookingMonths
            // 
            ultraNumericEditorBookingMonths.AccessibleRole = AccessibleRole.None;
            // Sits on the radioButtonBookingMonths row (editor y 33, button y 34).
            ultraNumericEditorBookingMonths.Location = new System.Drawing.Point(22, 33);
            ultraNumericEditorBookingMonths.MaskInput = "nnnn";
            ultraNumericEditorBookingMonths.MaxValue = 9999;
            ultraNumericEditorBookingMonths.MinValue = 0;
            ultraNumericEditorBookingMonths.Name = "ultraNumericEditorBookingMonths";
            ultraNumericEditorBookingMonths.PromptChar = ' ';
            ultraNumericEditorBookingMonths.Size = new System.Drawing.Size(33, 21);
            ultraNumericEditorBookingMonths.TabIndex = 3;
            // 
            // radioButtonBookingDays
            // 
            radioButtonBookingDays.AccessibleRole = AccessibleRole.None;
            radioButtonBookingDays.Checked = true;
            radioButtonBookingDays.Cursor = Cursors.Default;
            radioButtonBookingDays.ForeColor = SystemColors.ControlText;
            // Bottom row of panel1 at y = 63; the editor above it ends at 63 + 21 = 84, inside the
            // panel's height of 91.
            radioButtonBookingDays.Location = new System.Drawing.Point(3, 63);
            radioButtonBookingDays.Name = "radioButtonBookingDays";
            radioButtonBookingDays.RightToLeft = RightToLeft.No;
            radioButtonBookingDays.Size = new System.Drawing.Size(262, 18);
            radioButtonBookingDays.TabIndex = 4;
            radioButtonBookingDays.TabStop = true;
            // Leading blanks leave room for the editor at x = 22 to 55.
            radioButtonBookingDays.Text = "              Wochentage";
            // The tooltip reads "days may be edited 3 weekdays back"; the number in the text is
            // fixed and does not follow the editor value.
            ToolTip1.SetToolTip(this.radioButtonBookingDays, "Tage dürfen\r\n3 Wochentage rückwirkend\r\nbearbeitet werden");
            radioButtonBookingDays.UseCompatibleTextRendering = true;
            radioButtonBookingDays.UseVisualStyleBackColor = false;
            // 
            // radioButtonBookingMonths
            // 
            radioButtonBookingMonths.AccessibleRole = AccessibleRole.None;
            radioButtonBookingMonths.Checked = true;
            radioButtonBookingMonths.Cursor = Cursors.Default;
            radioButtonBookingMonths.ForeColor = SystemColors.ControlText;
            // Middle row of panel1 at y = 34.
            radioButtonBookingMonths.Location = new System.Drawing.Point(3, 34);
            radioButtonBookingMonths.Name = "radioButtonBookingMonths";
            radioButtonBookingMonths.RightToLeft = RightToLeft.No;
            radioButtonBookingMonths.Size = new System.Drawing.Size(263, 18);
            radioButtonBookingMonths.TabIndex = 2;
            radioButtonBookingMonths.TabStop = true;
            // The caption means "[n] weekdays, also the previous month".
            radioButtonBookingMonths.Text = "              Wochentage auch vorherigen Monat";
            // The tooltip says days of the current month may always be edited, and days of the
            // previous month only during the first weekdays of the current month.
            ToolTip1.SetToolTip(this.radioButtonBookingMonths, "Tage des aktuellen Monats\r\ndüfern immer bearbeitet werden.\r\nTage des vorherigen Monats dürfen " +
                    "\r\nin den ersten 3 Wochentagen\r\ndes atuellen Monats bearbeitet werden");
            radioButtonBookingMonths.UseCompatibleTextRendering = true;
            radioButtonBookingMonths.UseVisualStyleBackColor = false;
            // 
            // radioButtonBookingWeeks
            // 
            radioButtonBookingWeeks.AccessibleRole = AccessibleRole.None;
            radioButtonBookingWeeks.Checked = true;
            radioButtonBookingWeeks.Cursor = Cursors.Default;
            radioButtonBookingWeeks.ForeColor = SystemColors.ControlText;
            // Top row of panel1 at y = 5.
            radioButtonBookingWeeks.Location = new System.Drawing.Point(3, 5);
            radioButtonBookingWeeks.Name = "radioButtonBookingWeeks";
            radioButtonBookingWeeks.RightToLeft = RightToLeft.No;
            radioButtonBookingWeeks.Size = new System.Drawing.Size(263, 18);
            radioButtonBookingWeeks.TabIndex = 0;
            radioButtonBookingWeeks.TabStop = true;
            // The caption means "[n] weekdays, also the previous week"; the trailing space has no
            // effect on the layout.
            radioButtonBookingWeeks.Text = "              Wochentage auch vorherige Woche ";
            // Explains the week rule: days of the current week may always be edited, and days of
            // the previous week only during the first weekdays of the current week.
            ToolTip1.SetToolTip(this.radioButtonBookingWeeks, "Tage der aktuellen Woche\r\ndüfern immer bearbeitet werden.\r\nTage der vorherigen Woche dürfen " +
                    "\r\nin den ersten 3 Wochentagen\r\nder atuellen Woche bearbeitet werden.\r\n");
            radioButtonBookingWeeks.UseCompatibleTextRendering = true;
            radioButtonBookingWeeks.UseVisualStyleBackColor = false;

            /*
             * ultraTabPageControlEMail
             * */
            // 
            // ultraTabPageControlEMail
            // 
            ultraTabPageControlEMail.Controls.Add(textBoxEmployeeChangeRecipient);
            // Each text box is added just before or near its label. The mail page uses no
            // overlapping controls, so the add order affects only z-order, not what is visible.
            ultraTabPageControlEMail.Controls.Add(LabelEmployeeChanges);
            ultraTabPageControlEMail.Controls.Add(textBoxFinishRequestMail);
            ultraTabPageControlEMail.Controls.Add(textBoxAbsenceRequestMail);
            ultraTabPageControlEMail.Controls.Add(labelFinishRequests);
            ultraTabPageControlEMail.Controls.Add(labelAbsenceRequests);
            ultraTabPageControlEMail.Controls.Add(label5);
            ultraTabPageControlEMail.Controls.Add(textBoxEmailAdmin);
            ultraTabPageControlEMail.Controls.Add(checkBoxMailServerEnableSsl);
            ultraTabPageControlEMail.Controls.Add(buttonMailTest);
            ultraTabPageControlEMail.Controls.Add(ultraNumericEditorMailPort);
            ultraTabPageControlEMail.Controls.Add(textBoxEmailArchive);
            ultraTabPageControlEMail.Controls.Add(textBoxEMailNewCustomer);
            ultraTabPageControlEMail.Controls.Add(textBoxEmailNewProjects);
            ultraTabPageControlEMail.Controls.Add(textBoxMailserver);
            ultraTabPageControlEMail.Controls.Add(textBoxMailUser);
            ultraTabPageControlEMail.Controls.Add(textBoxMailPassword);
            ultraTabPageControlEMail.Controls.Add(textBoxMailFrom);
            ultraTabPageControlEMail.Controls.Add(checkBoxMailAsHTML);
            ultraTabPageControlEMail.Controls.Add(textBoxEmailMilestone);
            ultraTabPageControlEMail.Controls.Add(textBoxEmailAlarm);
            ultraTabPageControlEMail.Controls.Add(textBoxEmailTimeExceeded);
            ultraTabPageControlEMail.Controls.Add(textBoxEmailTimeLack);
            ultraTabPageControlEMail.Controls.Add(textBoxEmailEdit);
            ultraTabPageControlEMail.Controls.Add(labelEMailArchive);
            ultraTabPageControlEMail.Controls.Add(labelEMailNewCustomer);
            ultraTabPageControlEMail.Controls.Add(labelEMailNewProject);
            ultraTabPageControlEMail.Controls.Add(labelEmailServer);
            ultraTabPageControlEMail.Controls.Add(labelEmailAddresses);
            ultraTabPageControlEMail.Controls.Add(labelMailserver);
            ultraTabPageControlEMail.Controls.Add(labelMailServerPort);
            ultraTabPageControlEMail.Controls.Add(labelMailUser);
            ultraTabPageControlEMail.Controls.Add(labelMailPassword);
            ultraTabPageControlEMail.Controls.Add(labelMailFrom);
            ultraTabPageControlEMail.Controls.Add(labelEmailMilestone);
            ultraTabPageControlEMail.Controls.Add(labelEmailAlarm);
            ultraTabPageControlEMail.Controls.Add(labelEmailTimeExceeded);
            ultraTabPageControlEMail.Controls.Add(labelEmailTimeLack);
            ultraTabPageControlEMail.Controls.Add(labelEmailEdit);
            // Parked outside the visible area like the other two pages.
            ultraTabPageControlEMail.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControlEMail.Name = "ultraTabPageControlEMail";
            // Same 414 by 550 area; the text boxes end at 169 + 219 = 388, leaving a 26-pixel
            // margin on the right.
            ultraTabPageControlEMail.Size = new System.Drawing.Size(414, 550);
            // 
            // textBoxEmployeeChangeRecipient
            // 
            textBoxEmployeeChangeRecipient.AcceptsReturn = true;
            // Recipient address for changes to employee data, per the label on the same row.
            textBoxEmployeeChangeRecipient.Cursor = Cursors.IBeam;
            textBoxEmployeeChangeRecipient.ForeColor = SystemColors.WindowText;
            // All text boxes on this page start at x = 169, 10 pixels after the labels' right edge
            // at 4 + 155 = 159.
            textBoxEmployeeChangeRecipient.Location = new System.Drawing.Point(169, 105);
            // MaxLength caps only what the user types, at 100 characters; text assigned in code is
            // not cut to this length.
            textBoxEmployeeChangeRecipient.MaxLength = 100;
            textBoxEmployeeChangeRecipient.Name = "textBoxEmployeeChangeRecipient";
            textBoxEmployeeChangeRecipient.RightToLeft = RightToLeft.No;
            textBoxEmployeeChangeRecipient.Size = new System.Drawing.Size(219, 20);
            textBoxEmployeeChangeRecipient.TabIndex = 3;
            // 
            // LabelEmployeeChanges
            // 
            LabelEmployeeChanges.Cursor = Cursors.Default;
            // Row label at y = 108, 3 pixels below its text box at 105, so the text baselines line
            // up.
            LabelEmployeeChanges.Location = new System.Drawing.Point(4, 108);
            LabelEmployeeChanges.Name = "LabelEmployeeChanges";
            LabelEmployeeChanges.RightToLeft = RightToLeft.No;
            LabelEmployeeChanges.Size = new System.Drawing.Size(155, 14);
            LabelEmployeeChanges.TabIndex = 19;
            // The caption means "changes to employee data".
            LabelEmployeeChanges.Text = "Änderungen Mitarbeiterdaten";
            // TopRight alignment pushes the label text against x = 159, next to the text box.
            LabelEmployeeChanges.TextAlign = ContentAlignment.TopRight;
            LabelEmployeeChanges.UseCompatibleTextRendering = true;
            // 
            // textBoxFinishRequestMail
            // 
            textBoxFinishRequestMail.AcceptsReturn = true;
            textBoxFinishRequestMail.Cursor = Cursors.IBeam;
            textBoxFinishRequestMail.ForeColor = SystemColors.WindowText;
            // Recipient for booking releases; 26 pixels below the absence-request box (235 to
            // 261).
            textBoxFinishRequestMail.Location = new System.Drawing.Point(169, 261);
            textBoxFinishRequestMail.MaxLength = 100;
            textBoxFinishRequestMail.Name = "textBoxFinishRequestMail";
            textBoxFinishRequestMail.RightToLeft = RightToLeft.No;
            textBoxFinishRequestMail.Size = new System.Drawing.Size(219, 20);
            textBoxFinishRequestMail.TabIndex = 9;
            // 
            // textBoxAbsenceRequestMail
            // 
            textBoxAbsenceRequestMail.AcceptsReturn = true;
            textBoxAbsenceRequestMail.Cursor = Cursors.IBeam;
            textBoxAbsenceRequestMail.ForeColor = SystemColors.WindowText;
            // Recipient for absence requests, one row above the booking-release box.
            textBoxAbsenceRequestMail.Location = new System.Drawing.Point(169, 235);
            textBoxAbsenceRequestMail.MaxLength = 100;
            textBoxAbsenceRequestMail.Name = "textBoxAbsenceRequestMail";
            textBoxAbsenceRequestMail.RightToLeft = RightToLeft.No;
            textBoxAbsenceRequestMail.Size = new System.Drawing.Size(219, 20);
            textBoxAbsenceRequestMail.TabIndex = 8;
            // 
            // labelFinishRequests
            // 
            labelFinishRequests.Cursor = Cursors.Default;
            labelFinishRequests.Location = new System.Drawing.Point(4, 264);
            labelFinishRequests.Name = "labelFinishRequests";
            labelFinishRequests.RightToLeft = RightToLeft.No;
            labelFinishRequests.Size = new System.Drawing.Size(155, 14);
            labelFinishRequests.TabIndex = 23;
            // The caption means "booking releases"; its label sits 3 pixels below the text box at
            // 261.
            labelFinishRequests.Text = "Buchungsfreigaben";
            labelFinishRequests.TextAlign = ContentAlignment.TopRight;
            labelFinishRequests.UseCompatibleTextRendering = true;
            // 
            // labelAbsenceRequests
            // 
            labelAbsenceRequests.Cursor = Cursors.Default;
            labelAbsenceRequests.Location = new System.Drawing.Point(4, 238);
            labelAbsenceRequests.Name = "labelAbsenceRequests";
            labelAbsenceRequests.RightToLeft = RightToLeft.No;
            labelAbsenceRequests.Size = new System.Drawing.Size(155, 14);
            labelAbsenceRequests.TabIndex = 21;
            // The caption means "absence requests".
            labelAbsenceRequests.Text = "Abwesenheitsanträge";
            labelAbsenceRequests.TextAlign = ContentAlignment.TopRight;
            labelAbsenceRequests.UseCompatibleTextRendering = true;
            // 
            // label5
            // 
            label5.Cursor = Cursors.Default;
            // Row label for the system administrator address, level with textBoxEmailAdmin (316
            // against 313).
            label5.Location = new System.Drawing.Point(4, 316);
            label5.Name = "label5";
            label5.RightToLeft = RightToLeft.No;
            label5.Size = new System.Drawing.Size(155, 14);
            label5.TabIndex = 7;
            // The caption means "administrator (system)".
            label5.Text = "Verwalter (System):";
            label5.TextAlign = ContentAlignment.TopRight;
            label5.UseCompatibleTextRendering = true;
            // Created hidden. A hidden control is not painted and is skipped when tabbing, though
            // its position stays reserved in the layout.
            label5.Visible = false;
            // 
            // textBoxEmailAdmin
            // 
            textBoxEmailAdmin.AcceptsReturn = true;
            textBoxEmailAdmin.Cursor = Cursors.IBeam;
            textBoxEmailAdmin.ForeColor = SystemColors.WindowText;
            // Same column as the other recipient boxes, on the row of the hidden label5.
            textBoxEmailAdmin.Location = new System.Drawing.Point(169, 313);
            textBoxEmailAdmin.MaxLength = 100;
            textBoxEmailAdmin.Name = "textBoxEmailAdmin";
            textBoxEmailAdmin.RightToLeft = RightToLeft.No;
            textBoxEmailAdmin.Size = new System.Drawing.Size(219, 20);
            textBoxEmailAdmin.TabIndex = 11;
            // The tooltip lists the system messages this address receives: new-password requests,
            // sign-in errors and possibly synchronisation errors with external systems.
            ToolTip1.SetToolTip(this.textBoxEmailAdmin, "Sytemmeldungen: Anfrage nach neuem Passwort, \r\nAnmeldefehler,  \r\nggf. Meldungen bei Synchr" +
                    "onisierungsfehlern (Anbindung Fremdsysteme)");
            // Hidden like its label, so neither control shows on the mail page until Visible is
            // set to true.
            textBoxEmailAdmin.Visible = false;
            // 
            // checkBoxMailServerEnableSsl
            // 
            checkBoxMailServerEnableSsl.Cursor = Cursors.Default;
            // ControlText follows the Windows colour scheme, like the other checkboxes on these
            // pages.
            checkBoxMailServerEnableSsl.ForeColor = SystemColors.ControlText;
        }
    }
}
