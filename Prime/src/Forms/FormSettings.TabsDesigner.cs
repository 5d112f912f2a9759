namespace Prime.Client.Forms
{
	using Infragistics.Win;
	using Infragistics.Win.UltraWinTabControl;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class FormSettings
	{
		/// <summary>
		/// Builds the settings tab control: page containers, shared controls page, tab captions,
		/// and the left-hand vertical tab strip. It also sets the remaining page controls and form
		/// properties, then closes layout suspension and initialization for every page and editor.
		/// </summary>
		private void InitializeTabs()
		{
			// Pages must be in the control's Controls collection before tabs can bind to them
			// through TabPage. Adding the same page to two tabs is not supported.
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabSharedControlResources);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControlDefaults);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControlEMail);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControlWeb);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControlLogin);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControlProject);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControlAssignments);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControl3);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControl5);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControl6);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControl8);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControl7);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControl9);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControl10);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControl13);
			this.ultraTabControlSettngs.Controls.Add(this.ultraTabPageControl14);
			// Dock Fill replaces the Location and Size set below during layout. The 540x554 design
			// size is 53 pixels shorter than the 607-pixel client height set on the form, which
			// leaves that space outside the tab control.
			this.ultraTabControlSettngs.Dock = DockStyle.Fill;
			this.ultraTabControlSettngs.ImageList = ImageList1;
			// Tab images are drawn at 24x24 within tabs 28 pixels wide, which leaves 4 pixels
			// across the tab for the border and padding.
			this.ultraTabControlSettngs.ImageSize = new Size(24, 24);
			this.ultraTabControlSettngs.Location = new Point(0, 0);
			// MinTabWidth matches the FixedWidth of 28 on the first thirteen tabs. The tabs
			// without FixedWidth fall back to this minimum.
			this.ultraTabControlSettngs.MinTabWidth = 28;
			this.ultraTabControlSettngs.Name = "ultraTabControlSettngs";
			// Controls placed on this page are shared by the tab pages instead of belonging to one
			// tab. It must be the page added to Controls above and must not be bound to any
			// UltraTab.
			this.ultraTabControlSettngs.SharedControlsPage = ultraTabSharedControlResources;
			this.ultraTabControlSettngs.Size = new Size(540, 554);
			// With zero spacing around the strip and zero page margins, the tab pages fill the
			// control edge to edge. The 414x550 page size below assumes no extra gaps.
			this.ultraTabControlSettngs.SpaceAfterTabs = new DefaultableInteger(0);
			this.ultraTabControlSettngs.SpaceBeforeTabs = new DefaultableInteger(0);
			this.ultraTabControlSettngs.TabIndex = 0;
			this.ultraTabControlSettngs.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
			this.ultraTabControlSettngs.TabPadding = new Size(5, 0);
			this.ultraTabControlSettngs.TabPageMargins.Bottom = 0;
			this.ultraTabControlSettngs.TabPageMargins.Left = 0;
			this.ultraTabControlSettngs.TabPageMargins.Right = 0;
			this.ultraTabControlSettngs.TabPageMargins.Top = 0;
			// The shared page sits far outside the visible area so that it never draws on its own.
			// Its controls appear only through the tab pages that share them.
			this.ultraTabSharedControlResources.Location = new Point(-10000, -10000);
			this.ultraTabSharedControlResources.Name = "ultraTabSharedControlResources";
			this.ultraTabSharedControlResources.Size = new Size(414, 550);
			// Each tab gets its own Appearance instance. Appearance is a reference object, so
			// sharing one instance between tabs would make a change to one tab's look apply to all
			// of them.
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			appearance1.TextHAlignAsString = "Left";
			appearance1.TextVAlignAsString = "Middle";
			UltraTab ultraTab1 = new UltraTab();
			ultraTab1.Appearance = appearance1;
			ultraTab1.FixedWidth = 28;
			ultraTab1.Key = "Defaults";
			ultraTab1.TabPage = this.ultraTabPageControlDefaults;
			ultraTab1.Text = "System";
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			appearance2.TextHAlignAsString = "Left";
			appearance2.TextVAlignAsString = "Middle";
			UltraTab ultraTab2 = new UltraTab();
			ultraTab2.Appearance = appearance2;
			ultraTab2.FixedWidth = 28;
			ultraTab2.Key = "Login";
			ultraTab2.TabPage = this.ultraTabPageControlLogin;
			ultraTab2.Text = "Anmeldungsregeln";
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			appearance3.TextHAlignAsString = "Left";
			appearance3.TextVAlignAsString = "Middle";
			UltraTab ultraTab3 = new UltraTab();
			ultraTab3.Appearance = appearance3;
			ultraTab3.FixedWidth = 28;
			ultraTab3.Key = "bookings";
			ultraTab3.TabPage = this.ultraTabPageControl5;
			ultraTab3.Text = "Buchungsregeln";
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			appearance4.TextHAlignAsString = "Left";
			appearance4.TextVAlignAsString = "Middle";
			UltraTab ultraTab4 = new UltraTab();
			ultraTab4.Appearance = appearance4;
			ultraTab4.FixedWidth = 28;
			ultraTab4.Key = "EMail";
			ultraTab4.TabPage = this.ultraTabPageControlEMail;
			ultraTab4.Text = "Mailing";
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			appearance5.TextHAlignAsString = "Left";
			appearance5.TextVAlignAsString = "Middle";
			UltraTab ultraTab5 = new UltraTab();
			ultraTab5.Appearance = appearance5;
			ultraTab5.FixedWidth = 28;
			// This tab has no Key, so it can only be reached by reference or index, not through
			// Tabs[key]. ultraTab11 is the same.
			ultraTab5.TabPage = this.ultraTabPageControl7;
			ultraTab5.Text = "Benachrichtigungen";
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			appearance6.TextHAlignAsString = "Left";
			appearance6.TextVAlignAsString = "Middle";
			UltraTab ultraTab6 = new UltraTab();
			ultraTab6.Appearance = appearance6;
			ultraTab6.FixedWidth = 28;
			// The key and the caption differ here. Lookups go by "Web", while the user sees
			// "Mitarbeiterstandards". Changing the Text does not affect lookups by key.
			ultraTab6.Key = "Web";
			ultraTab6.TabPage = this.ultraTabPageControlWeb;
			ultraTab6.Text = "Mitarbeiterstandards";
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			appearance7.TextHAlignAsString = "Left";
			appearance7.TextVAlignAsString = "Middle";
			UltraTab ultraTab7 = new UltraTab();
			ultraTab7.Appearance = appearance7;
			ultraTab7.FixedWidth = 28;
			ultraTab7.Key = "Assignments";
			ultraTab7.TabPage = this.ultraTabPageControlAssignments;
			ultraTab7.Text = "Zuweisungen";
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			appearance8.TextHAlignAsString = "Left";
			appearance8.TextVAlignAsString = "Middle";
			UltraTab ultraTab8 = new UltraTab();
			ultraTab8.Appearance = appearance8;
			ultraTab8.FixedWidth = 28;
			ultraTab8.Key = "Project";
			ultraTab8.TabPage = this.ultraTabPageControlProject;
			ultraTab8.Text = "Projektplanung";
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			appearance9.TextHAlignAsString = "Left";
			appearance9.TextVAlignAsString = "Middle";
			UltraTab ultraTab9 = new UltraTab();
			ultraTab9.Appearance = appearance9;
			ultraTab9.FixedWidth = 28;
			ultraTab9.Key = "FGR";
			ultraTab9.TabPage = this.ultraTabPageControl1;
			ultraTab9.Text = "FGR";
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			appearance10.TextHAlignAsString = "Left";
			appearance10.TextVAlignAsString = "Middle";
			UltraTab ultraTab10 = new UltraTab();
			ultraTab10.Appearance = appearance10;
			ultraTab10.FixedWidth = 28;
			ultraTab10.Key = "ProjectNumbers";
			ultraTab10.TabPage = this.ultraTabPageControl3;
			ultraTab10.Text = "Nummerung";
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			appearance11.TextHAlignAsString = "Left";
			appearance11.TextVAlignAsString = "Middle";
			UltraTab ultraTab11 = new UltraTab();
			ultraTab11.Appearance = appearance11;
			ultraTab11.FixedWidth = 28;
			ultraTab11.TabPage = this.ultraTabPageControl6;
			ultraTab11.Text = "Zusatzfelder";
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			appearance12.TextHAlignAsString = "Left";
			appearance12.TextVAlignAsString = "Middle";
			UltraTab ultraTab12 = new UltraTab();
			ultraTab12.Appearance = appearance12;
			ultraTab12.FixedWidth = 28;
			ultraTab12.Key = "Resources";
			ultraTab12.TabPage = this.ultraTabPageControl2;
			ultraTab12.Text = "Ressourcen";
			// A hidden tab stays in the Tabs collection and keeps its page and index. Setting
			// Visible to true at run time is enough to show it again. The same applies to the
			// other tabs marked not visible below.
			ultraTab12.Visible = false;
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			appearance13.TextHAlignAsString = "Left";
			appearance13.TextVAlignAsString = "Middle";
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			appearance14.TextHAlignAsString = "Left";
			appearance14.TextVAlignAsString = "Middle";
			UltraTab ultraTab13 = new UltraTab();
			ultraTab13.Appearance = appearance14;
			ultraTab13.FixedWidth = 28;
			ultraTab13.Key = "invisibles";
			ultraTab13.TabPage = this.ultraTabPageControl8;
			ultraTab13.Text = "Invisbles";
			ultraTab13.Visible = false;
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			appearance15.TextHAlignAsString = "Left";
			appearance15.TextVAlignAsString = "Middle";
			UltraTab ultraTab14 = new UltraTab();
			ultraTab14.Appearance = appearance15;
			ultraTab14.Key = "Accounting";
			ultraTab14.TabPage = this.ultraTabPageControl9;
			ultraTab14.Text = "Abrechnung";
			ultraTab14.Visible = false;
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			appearance16.TextHAlignAsString = "Left";
			appearance16.TextVAlignAsString = "Middle";
			UltraTab ultraTab15 = new UltraTab();
			ultraTab15.Appearance = appearance16;
			ultraTab15.Key = "garritix";
			ultraTab15.TabPage = this.ultraTabPageControl10;
			ultraTab15.Text = "Garritix";
			ultraTab15.Visible = false;
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			appearance17.TextHAlignAsString = "Left";
			appearance17.TextVAlignAsString = "Middle";
			UltraTab ultraTab16 = new UltraTab();
			ultraTab16.Appearance = appearance17;
			ultraTab16.Key = "budget";
			ultraTab16.TabPage = this.ultraTabPageControl14;
			ultraTab16.Text = "Zahlungen";
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			appearance18.TextHAlignAsString = "Left";
			appearance18.TextVAlignAsString = "Middle";
			UltraTab ultraTab17 = new UltraTab();
			ultraTab17.Appearance = appearance18;
			ultraTab17.Key = "SharePoint";
			ultraTab17.TabPage = this.ultraTabPageControl13;
			ultraTab17.Text = "SharePoint";
			ultraTab17.Visible = false;
			// The order of this array, not the Controls.Add order above, sets the order in which
			// tabs are shown and their index in Tabs. For example, ultraTabPageControl5 is added
			// to Controls after ultraTabPageControl3, yet its tab is third here. Hidden tabs still
			// take an index, so inserting or moving an entry shifts the index of every later tab.
			this.ultraTabControlSettngs.Tabs.AddRange(new UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11,
            ultraTab12,
            ultraTab13,
            ultraTab14,
            ultraTab15,
            ultraTab16,
            ultraTab17});
			// With left-side tabs and vertical text, 120 is the extent of each tab along the
			// strip. A width of 1 is below MinTabWidth, so the 28-pixel minimum and each tab's
			// FixedWidth govern the breadth instead.
			this.ultraTabControlSettngs.TabSize = new System.Drawing.Size(1, 120);
			// Turning the captions sideways lets long texts such as "Benachrichtigungen" fit
			// inside 28-pixel-wide tabs on the left edge.
			this.ultraTabControlSettngs.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.VerticalLeftFacing;
			this.ultraTabControlSettngs.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			// With OS themes and flat mode off, the control draws its own tab style. This makes
			// the per-tab Appearance alignment above take effect instead of being overridden by
			// the system visual style.
			this.ultraTabControlSettngs.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// labelFortschrittsangabe
			// 
			this.labelFortschrittsangabe.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelFortschrittsangabe.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelFortschrittsangabe.Location = new System.Drawing.Point(26, 112);
			this.labelFortschrittsangabe.Name = "labelFortschrittsangabe";
			this.labelFortschrittsangabe.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelFortschrittsangabe.Size = new System.Drawing.Size(275, 14);
			this.labelFortschrittsangabe.TabIndex = 83;
			this.labelFortschrittsangabe.Text = "Angabe des Fortschritts";
			// 
			// labelFortschritterfassung
			// 
			this.labelFortschritterfassung.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelFortschritterfassung.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelFortschritterfassung.Location = new System.Drawing.Point(26, 190);
			this.labelFortschritterfassung.Name = "labelFortschritterfassung";
			this.labelFortschritterfassung.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelFortschritterfassung.Size = new System.Drawing.Size(275, 14);
			this.labelFortschritterfassung.TabIndex = 95;
			this.labelFortschritterfassung.Text = "Art der Fortschrittserfassung";
			// 
			// chkTimeDuration
			// 
			this.chkTimeDuration.Checked = true;
			this.chkTimeDuration.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTimeDuration.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkTimeDuration.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkTimeDuration.Location = new System.Drawing.Point(230, 36);
			this.chkTimeDuration.Name = "chkTimeDuration";
			this.chkTimeDuration.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkTimeDuration.Size = new System.Drawing.Size(139, 10);
			this.chkTimeDuration.TabIndex = 80;
			this.chkTimeDuration.Text = "Zeitdauer";
			this.chkTimeDuration.UseVisualStyleBackColor = false;
			// This box is hidden but starts checked, so code reading it gets true even though the
			// user can never change it. chkTimeFromTo below follows the same pattern.
			this.chkTimeDuration.Visible = false;
			// 
			// chkProzentAnzeigen
			// 
			this.chkProzentAnzeigen.Checked = true;
			this.chkProzentAnzeigen.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkProzentAnzeigen.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkProzentAnzeigen.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkProzentAnzeigen.Location = new System.Drawing.Point(46, 90);
			this.chkProzentAnzeigen.Name = "chkProzentAnzeigen";
			this.chkProzentAnzeigen.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkProzentAnzeigen.Size = new System.Drawing.Size(165, 18);
			this.chkProzentAnzeigen.TabIndex = 79;
			this.chkProzentAnzeigen.Text = "Fortschrittsangabe";
			this.chkProzentAnzeigen.UseVisualStyleBackColor = false;
			// 
			// chkServiceAnzeigen
			// 
			this.chkServiceAnzeigen.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkServiceAnzeigen.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkServiceAnzeigen.Location = new System.Drawing.Point(46, 54);
			this.chkServiceAnzeigen.Name = "chkServiceAnzeigen";
			this.chkServiceAnzeigen.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkServiceAnzeigen.Size = new System.Drawing.Size(57, 18);
			this.chkServiceAnzeigen.TabIndex = 77;
			this.chkServiceAnzeigen.Text = "Service";
			this.chkServiceAnzeigen.UseVisualStyleBackColor = false;
			// 
			// chkTarifeAnzeigen
			// 
			this.chkTarifeAnzeigen.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkTarifeAnzeigen.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkTarifeAnzeigen.Location = new System.Drawing.Point(46, 36);
			this.chkTarifeAnzeigen.Name = "chkTarifeAnzeigen";
			this.chkTarifeAnzeigen.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkTarifeAnzeigen.Size = new System.Drawing.Size(57, 18);
			this.chkTarifeAnzeigen.TabIndex = 76;
			this.chkTarifeAnzeigen.Text = "Tarife";
			this.chkTarifeAnzeigen.UseVisualStyleBackColor = false;
			// 
			// chkMustHaveDescription
			// 
			this.chkMustHaveDescription.Checked = true;
			this.chkMustHaveDescription.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMustHaveDescription.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkMustHaveDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkMustHaveDescription.Location = new System.Drawing.Point(46, 72);
			this.chkMustHaveDescription.Name = "chkMustHaveDescription";
			this.chkMustHaveDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkMustHaveDescription.Size = new System.Drawing.Size(149, 18);
			this.chkMustHaveDescription.TabIndex = 78;
			this.chkMustHaveDescription.Text = "Bezeichnung ist Pflichtfeld";
			this.chkMustHaveDescription.UseVisualStyleBackColor = false;
			// 
			// labelProzent
			// 
			this.labelProzent.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelProzent.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelProzent.Location = new System.Drawing.Point(159, 3);
			this.labelProzent.Name = "labelProzent";
			this.labelProzent.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelProzent.Size = new System.Drawing.Size(10, 10);
			this.labelProzent.TabIndex = 88;
			this.labelProzent.Text = "%";
			this.labelProzent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// Both percent labels start hidden and only appear when code makes them visible.
			this.labelProzent.Visible = false;
			// 
			// labelProz
			// 
			this.labelProz.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelProz.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelProz.Location = new System.Drawing.Point(98, 3);
			this.labelProz.Name = "labelProz";
			this.labelProz.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelProz.Size = new System.Drawing.Size(27, 14);
			this.labelProz.TabIndex = 86;
			this.labelProz.Text = "... ab:";
			this.labelProz.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.labelProz.Visible = false;
			// 
			// chkAufgaben
			// 
			this.chkAufgaben.Checked = true;
			this.chkAufgaben.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAufgaben.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkAufgaben.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkAufgaben.Location = new System.Drawing.Point(230, 90);
			this.chkAufgaben.Name = "chkAufgaben";
			this.chkAufgaben.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkAufgaben.Size = new System.Drawing.Size(151, 18);
			this.chkAufgaben.TabIndex = 82;
			this.chkAufgaben.Text = "Mit Aufgabenverwaltung";
			this.chkAufgaben.UseVisualStyleBackColor = false;
			// 
			// chkTimeFromTo
			// 
			this.chkTimeFromTo.Checked = true;
			this.chkTimeFromTo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTimeFromTo.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkTimeFromTo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkTimeFromTo.Location = new System.Drawing.Point(230, 54);
			this.chkTimeFromTo.Name = "chkTimeFromTo";
			this.chkTimeFromTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkTimeFromTo.Size = new System.Drawing.Size(143, 18);
			this.chkTimeFromTo.TabIndex = 81;
			this.chkTimeFromTo.Text = "Zeitraum Von / Bis";
			this.chkTimeFromTo.UseVisualStyleBackColor = false;
			this.chkTimeFromTo.Visible = false;
			// 
			// textBoxWartung
			// 
			this.textBoxWartung.AcceptsReturn = true;
			this.textBoxWartung.Cursor = System.Windows.Forms.Cursors.IBeam;
			// The box starts disabled and cannot be edited until code enables it.
			this.textBoxWartung.Enabled = false;
			this.textBoxWartung.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxWartung.Location = new System.Drawing.Point(48, 312);
			// MaxLength limits only what the user types or pastes. Text assigned from code is not
			// cut to 5000 characters.
			this.textBoxWartung.MaxLength = 5000;
			this.textBoxWartung.Multiline = true;
			this.textBoxWartung.Name = "textBoxWartung";
			this.textBoxWartung.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.textBoxWartung.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxWartung.Size = new System.Drawing.Size(331, 74);
			this.textBoxWartung.TabIndex = 102;
			this.textBoxWartung.Text = "Text\r\n";
			// A multiline TextBox shows its horizontal scroll bar only when WordWrap is off.
			// Turning wrapping on would make ScrollBars.Both behave like vertical-only.
			this.textBoxWartung.WordWrap = false;
			// 
			// chkWartung
			// 
			this.chkWartung.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkWartung.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkWartung.Location = new System.Drawing.Point(48, 288);
			this.chkWartung.Name = "chkWartung";
			this.chkWartung.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkWartung.Size = new System.Drawing.Size(171, 18);
			this.chkWartung.TabIndex = 101;
			this.chkWartung.Text = "Webseite abschalten";
			this.chkWartung.UseVisualStyleBackColor = false;

			// 
			// labelSharePointStatus
			// 
			this.labelSharePointStatus.Location = new System.Drawing.Point(61, 40);
			this.labelSharePointStatus.Name = "labelSharePointStatus";
			this.labelSharePointStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelSharePointStatus.Size = new System.Drawing.Size(73, 17);
			this.labelSharePointStatus.TabIndex = 28;
			// The status label starts as "Disconnected" until code changes its text.
			this.labelSharePointStatus.Text = "Disconnected";
			// Compatible rendering measures text with GDI+. The fixed label sizes on this page
			// were set for that measurement and may clip text if it is switched off.
			this.labelSharePointStatus.UseCompatibleTextRendering = true;
			// 
			// label17
			// 
			this.label17.Cursor = System.Windows.Forms.Cursors.Default;
			this.label17.Location = new System.Drawing.Point(12, 40);
			this.label17.Name = "label17";
			this.label17.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label17.Size = new System.Drawing.Size(43, 16);
			this.label17.TabIndex = 27;
			this.label17.Text = "Status:";
			this.label17.UseCompatibleTextRendering = true;
			// 
			// textBoxSharePointPassword
			// 
			this.textBoxSharePointPassword.Location = new System.Drawing.Point(97, 168);
			this.textBoxSharePointPassword.Name = "textBoxSharePointPassword";
			// The mask affects only the display. Text still returns the password as entered.
			this.textBoxSharePointPassword.PasswordChar = '*';
			this.textBoxSharePointPassword.Size = new System.Drawing.Size(307, 20);
			this.textBoxSharePointPassword.TabIndex = 25;
			// 
			// labelSharePointKennwort
			// 
			this.labelSharePointKennwort.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelSharePointKennwort.Location = new System.Drawing.Point(12, 171);
			this.labelSharePointKennwort.Name = "labelSharePointKennwort";
			this.labelSharePointKennwort.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelSharePointKennwort.Size = new System.Drawing.Size(79, 18);
			this.labelSharePointKennwort.TabIndex = 24;
			this.labelSharePointKennwort.Text = "Kennwort:";
			this.labelSharePointKennwort.UseCompatibleTextRendering = true;
			// 
			// textBoxSharePointLogin
			// 
			this.textBoxSharePointLogin.Location = new System.Drawing.Point(97, 142);
			this.textBoxSharePointLogin.Name = "textBoxSharePointLogin";
			this.textBoxSharePointLogin.Size = new System.Drawing.Size(307, 20);
			this.textBoxSharePointLogin.TabIndex = 23;
			// 
			// labelSharePointLogin
			// 
			this.labelSharePointLogin.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelSharePointLogin.Location = new System.Drawing.Point(12, 145);
			this.labelSharePointLogin.Name = "labelSharePointLogin";
			this.labelSharePointLogin.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelSharePointLogin.Size = new System.Drawing.Size(79, 20);
			this.labelSharePointLogin.TabIndex = 22;
			this.labelSharePointLogin.Text = "Loginname:";
			this.labelSharePointLogin.UseCompatibleTextRendering = true;
			// 
			// labelSharePointDienstkonto
			// 
			this.labelSharePointDienstkonto.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelSharePointDienstkonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSharePointDienstkonto.Location = new System.Drawing.Point(12, 120);
			this.labelSharePointDienstkonto.Name = "labelSharePointDienstkonto";
			this.labelSharePointDienstkonto.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelSharePointDienstkonto.Size = new System.Drawing.Size(305, 19);
			this.labelSharePointDienstkonto.TabIndex = 21;
			this.labelSharePointDienstkonto.Text = "SharePoint Dienstkonto (Worker-Account)";
			this.labelSharePointDienstkonto.UseCompatibleTextRendering = true;
			// 
			// textBoxSharePointUrl
			// 
			this.textBoxSharePointUrl.Location = new System.Drawing.Point(12, 80);
			this.textBoxSharePointUrl.Name = "textBoxSharePointUrl";
			this.textBoxSharePointUrl.Size = new System.Drawing.Size(392, 20);
			// The URL box has TabIndex 2, while the other SharePoint inputs run 23, 25 and 26.
			// Keyboard focus therefore moves from the URL to login, password, and then the test
			// button.
			this.textBoxSharePointUrl.TabIndex = 2;
			// 
			// labelSharePointURL
			// 
			this.labelSharePointURL.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelSharePointURL.Location = new System.Drawing.Point(12, 66);
			this.labelSharePointURL.Name = "labelSharePointURL";
			this.labelSharePointURL.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelSharePointURL.Size = new System.Drawing.Size(210, 16);
			this.labelSharePointURL.TabIndex = 1;
			this.labelSharePointURL.Text = "SharePoint URL (Home)";
			this.labelSharePointURL.UseCompatibleTextRendering = true;
			// 
			// labelSharePointEinstellungen
			// 
			this.labelSharePointEinstellungen.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelSharePointEinstellungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSharePointEinstellungen.Location = new System.Drawing.Point(3, 7);
			this.labelSharePointEinstellungen.Name = "labelSharePointEinstellungen";
			this.labelSharePointEinstellungen.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.labelSharePointEinstellungen.Size = new System.Drawing.Size(235, 16);
			this.labelSharePointEinstellungen.TabIndex = 0;
			this.labelSharePointEinstellungen.Text = "SharePoint Einstellungen";
			this.labelSharePointEinstellungen.UseCompatibleTextRendering = true;
			// 
			// buttonSharePointTest
			// 
			this.buttonSharePointTest.Location = new System.Drawing.Point(289, 212);
			this.buttonSharePointTest.Name = "buttonSharePointTest";
			this.buttonSharePointTest.Size = new System.Drawing.Size(115, 23);
			this.buttonSharePointTest.TabIndex = 26;
			this.buttonSharePointTest.Text = "Connect + Test";
			this.buttonSharePointTest.UseVisualStyleBackColor = true;
			// The SharePoint test button is the only control in this block with an event handler.
			// Removing this line leaves the button inert.
			this.buttonSharePointTest.Click += new System.EventHandler(this.ButtonSharePointTestClick);

			// 
			// FormSettings
			// 
			this.AcceptButton = this.buttonOK;
			// With Font scaling, every pixel value in this method was laid out for a 6x13 font
			// cell and is rescaled at run time. For example, a font measuring 7x15 widens
			// locations and sizes by 7/6 and makes them taller by 15/13.
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			// The 540-pixel client width matches the tab control's design width, so Fill docking
			// needs no horizontal adjustment at design size.
			this.ClientSize = new System.Drawing.Size(540, 607);
			this.Name = "FormSettings";
			this.ShowButtonApply = true;
			this.ShowButtonCancel = true;
			this.ShowButtonOk = true;
			this.ShowDialogButtonPanel = true;
			this.ShowStatusStrip = true;
			this.Text = "Globale Prime Einstellungen";
			// Each container's ResumeLayout(false) is followed by PerformLayout only where its
			// children need one pass now. Every ResumeLayout must pair with a SuspendLayout on the
			// same control, or layout stays suspended.
			this.panelMain.ResumeLayout(false);
			this.ultraTabPageControl11.ResumeLayout(false);
			this.ultraTabPageControl11.PerformLayout();
			this.ultraTabPageControl12.ResumeLayout(false);
			this.ultraTabPageControl12.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorComeLeaveDefaultBreak)).EndInit();
			this.ultraTabPageControl21.ResumeLayout(false);
			this.ultraTabPageControl23.ResumeLayout(false);
			this.ultraTabPageControl25.ResumeLayout(false);
			this.ultraTabPageControl25.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorLeaveDefaultMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorComeDefaultMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorLeaveDefault)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorComeDefault)).EndInit();
			this.ultraTabPageControl26.ResumeLayout(false);
			this.ultraTabPageControlDefaults.ResumeLayout(false);
			this.ultraTabPageControlDefaults.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorDaysPerWeek)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorHoursPerDay)).EndInit();
			this.ultraTabPageControlLogin.ResumeLayout(false);
			this.ultraTabPageControlLogin.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorWebAutoLogoff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPasswordDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPasswordCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPasswordSpecialChars)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPasswordLength)).EndInit();
			this.ultraTabPageControl5.ResumeLayout(false);
			this.ultraTabPageControl5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorDayTimeWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorIgnoreLimitValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorFillTimeLimit)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorFinishedDays)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorBookingDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorBookingWeeks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorBookingMonths)).EndInit();
			this.ultraTabPageControlEMail.ResumeLayout(false);
			this.ultraTabPageControlEMail.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorMailPort)).EndInit();
			this.ultraTabPageControl7.ResumeLayout(false);
			this.ultraTabPageControl7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorAutoMailTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorEditAlarmLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorFinishAlarmLimit)).EndInit();
			this.ultraTabPageControlWeb.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.ultraTabPageControlAssignments.ResumeLayout(false);
			this.panelAssigmentsCostsPrizeResponsible.ResumeLayout(false);
			this.panelAssigmentsRemoveEmployeeResponsible.ResumeLayout(false);
			this.ultraTabPageControlProject.ResumeLayout(false);
			this.ultraTabPageControlProject.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorTaskWarnThreshHoldDefault)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorProjectWarnThreshHoldDefault)).EndInit();
			this.panelProjektBookableDefault.ResumeLayout(false);
			this.panelProjektBookableAlways.ResumeLayout(false);
			this.panelTasksAutoCalcDefault.ResumeLayout(false);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorAlarmProjectDifferce)).EndInit();
			this.panelWebProgress.ResumeLayout(false);
			this.panelWebProgressNecessity.ResumeLayout(false);
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorEmployeeFillerSpaces)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorEmployeeStartIndex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCustomerFillerSpaces)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorCustomerStartIndex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorProjectFillerSpaces)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorProjectStartIndex)).EndInit();
			this.ultraTabPageControl6.ResumeLayout(false);
			this.ultraTabPageControl6.PerformLayout();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl2.PerformLayout();
			this.ultraTabPageControl8.ResumeLayout(false);
			this.ultraTabPageControl8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorDayRollover)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControlWebSettings)).EndInit();
			this.ultraTabControlWebSettings.ResumeLayout(false);
			this.panelErrorReport.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPaymentLagValue)).EndInit();
			this.ultraTabPageControl9.ResumeLayout(false);
			this.ultraTabPageControl9.PerformLayout();
			this.ultraTabPageControl10.ResumeLayout(false);
			this.ultraTabPageControl14.ResumeLayout(false);
			this.ultraTabPageControl13.ResumeLayout(false);
			this.ultraTabPageControl13.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControlSettngs)).EndInit();
			this.ultraTabControlSettngs.ResumeLayout(false);
			// Layout for the whole form resumes last, after every child container. This way the
			// final pass runs once with all scaling and docking in place.
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
