/*
 * Sets the properties, positions, tab order and parent containers of the controls on several
 * settings tab pages of FormSettings: project numbering, accounting defaults and employee free
 * fields, company divisions, error reporting and payment lag, accounting states and time rounding,
 * travel costs, payment information and the SharePoint connection page. Every control it touches
 * must already exist as an instance; the code only configures and nests them. Each page receives
 * its children through Controls.Add, and the nested web-settings tab control is linked to six tab
 * objects created as locals at the start. The top-level pages are 414 by 550, and all but
 * ultraTabPageControl14 are placed at (-10000, -10000).
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Prime.Client.Controls;
using Prime.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;

namespace Prime.Client.Forms
{
    /// <summary>
    /// Einstellungen
    /// </summary>
    public partial class FormSettings : BaseDialog
    {
        /// <summary>
        /// Only assigns properties and builds the parent-child tree. Apart from value objects such
        /// as sizes, points and fonts, it creates nothing but six UltraTab objects. If it runs
        /// before the control fields hold instances, the first assignment throws a
        /// NullReferenceException. Children are configured after they are added to their page,
        /// which works because WinForms applies property changes whether or not a control already
        /// has a parent.
        /// </summary>
        private void InitializeFieldsAccountingSharePointPages()
        {
            // The six tabs live only as locals; after AddRange they are reached through the Tabs
            // collection of ultraTabControlWebSettings. The names skip from Page5 to Page7, but
            // only their order in AddRange decides their positions 0 to 5.
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabSharedControlsPage4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabSharedControlsPage5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabSharedControlsPage7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTabSharedControlsPage8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            // TabIndex 8 places this box after checkBoxUseAutomaticProjectNumbers (7) and before
            // ultraNumericEditorProjectStartIndex (10) when they share a container, so keyboard
            // focus runs from enabling automatic numbers, to editability, to the start value.
            this.checkBoxAutomaticProjectPropertiesAreEditable.Name = "checkBoxAutomaticProjectPropertiesAreEditable";
            this.checkBoxAutomaticProjectPropertiesAreEditable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // The fixed width of 381 pixels has to hold the whole caption. With
            // UseCompatibleTextRendering the text is measured with GDI+ Graphics, so changing that
            // flag changes the text width and can clip the caption or leave a gap.
            this.checkBoxAutomaticProjectPropertiesAreEditable.Size = new System.Drawing.Size(381, 18);
            this.checkBoxAutomaticProjectPropertiesAreEditable.TabIndex = 8;
            this.checkBoxAutomaticProjectPropertiesAreEditable.Text = "Automatisch vergebene Projektnummern können bearbeitet werden";
            this.checkBoxAutomaticProjectPropertiesAreEditable.UseCompatibleTextRendering = true;
            this.checkBoxAutomaticProjectPropertiesAreEditable.UseVisualStyleBackColor = false;
            // The editor sits at (110, 177) with width 109, so it ends at x 219.
            this.ultraNumericEditorProjectStartIndex.Location = new System.Drawing.Point(110, 177);
            // Ten "n" placeholders allow up to ten digits, which matches the MaxValue set on the
            // next line.
            this.ultraNumericEditorProjectStartIndex.MaskInput = "nnnnnnnnnn";
            // decimal(int[]) takes the low, middle and high 32-bit parts plus a flags word:
            // 1410065407 + 2 × 4,294,967,296 = 9,999,999,999, the largest ten-digit number and the
            // same limit the mask implies.
            this.ultraNumericEditorProjectStartIndex.MaxValue = new decimal(new int[] { 1410065407, 2, 0, 0 });
            // MinValue 1 together with the starting Value 1 means a start index can never be zero
            // or negative, and the editor opens at the lowest value it allows.
            this.ultraNumericEditorProjectStartIndex.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.ultraNumericEditorProjectStartIndex.Name = "ultraNumericEditorProjectStartIndex";
            // Decimal is required because the maximum of 9,999,999,999 is larger than
            // Int32.MaxValue (2,147,483,647), so an integer numeric type could not cover the upper
            // range.
            this.ultraNumericEditorProjectStartIndex.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            // A space as prompt character shows unfilled digit positions as blanks instead of
            // placeholder glyphs.
            this.ultraNumericEditorProjectStartIndex.PromptChar = ' ';
            this.ultraNumericEditorProjectStartIndex.Size = new System.Drawing.Size(109, 21);
            this.ultraNumericEditorProjectStartIndex.TabIndex = 10;
            this.ultraNumericEditorProjectStartIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.checkBoxUseAutomaticProjectNumbers.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxUseAutomaticProjectNumbers.ForeColor = System.Drawing.SystemColors.ControlText;
            // At (9, 129) with width 400 the box spans x 9 to 409, nearly the full 414-pixel page
            // width used by the pages in this method.
            this.checkBoxUseAutomaticProjectNumbers.Location = new System.Drawing.Point(9, 129);
            this.checkBoxUseAutomaticProjectNumbers.Name = "checkBoxUseAutomaticProjectNumbers";
            this.checkBoxUseAutomaticProjectNumbers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxUseAutomaticProjectNumbers.Size = new System.Drawing.Size(400, 18);
            // TabIndex 7 puts this box directly before
            // checkBoxAutomaticProjectPropertiesAreEditable (8) in keyboard order.
            this.checkBoxUseAutomaticProjectNumbers.TabIndex = 7;
            this.checkBoxUseAutomaticProjectNumbers.Text = "Projektnummern automatisch vergeben";
            this.checkBoxUseAutomaticProjectNumbers.UseCompatibleTextRendering = true;
            this.checkBoxUseAutomaticProjectNumbers.UseVisualStyleBackColor = false;
            //
            //ultraTabPageControl6
            //
            this.ultraTabPageControl6.Controls.Add(this.buttonApplyIsAccountableDefaultProduct);
            // Controls.Add appends, and WinForms draws earlier entries of a Controls collection in
            // front of later ones. Order therefore matters where bounds overlap: each free-field
            // text box is added before its check box, so the text box is drawn over the part of
            // the check box it covers.
            this.ultraTabPageControl6.Controls.Add(this.buttonApplyIsAccountableDefaultIntern);
            this.ultraTabPageControl6.Controls.Add(this.buttonApplyIsAccountableDefaultCustomer);
            this.ultraTabPageControl6.Controls.Add(this.checkBoxIsAccountableDefaultCustomer);
            this.ultraTabPageControl6.Controls.Add(this.checkBoxIsAccountableDefaultProduct);
            this.ultraTabPageControl6.Controls.Add(this.checkBoxIsAccountableDefaultIntern);
            // textBoxEmployeeFreeField5 (x 42 onward) overlaps checkBoxShowEmployeeFreeField5 (x
            // 24 to 47). Because it is added first, the text box covers the right edge of the
            // check box.
            this.ultraTabPageControl6.Controls.Add(this.textBoxEmployeeFreeField5);
            this.ultraTabPageControl6.Controls.Add(this.checkBoxShowEmployeeFreeField5);
            this.ultraTabPageControl6.Controls.Add(this.textBoxEmployeeFreeField4);
            this.ultraTabPageControl6.Controls.Add(this.checkBoxShowEmployeeFreeField4);
            this.ultraTabPageControl6.Controls.Add(this.textBoxEmployeeFreeField3);
            this.ultraTabPageControl6.Controls.Add(this.checkBoxShowEmployeeFreeField3);
            this.ultraTabPageControl6.Controls.Add(this.textBoxEmployeeFreeField2);
            this.ultraTabPageControl6.Controls.Add(this.checkBoxShowEmployeeFreeField2);
            this.ultraTabPageControl6.Controls.Add(this.textBoxEmployeeFreeField1);
            this.ultraTabPageControl6.Controls.Add(this.checkBoxShowEmployeeFreeField1);
            this.ultraTabPageControl6.Controls.Add(this.label13);
            this.ultraTabPageControl6.Controls.Add(this.label12);
            this.ultraTabPageControl6.Controls.Add(this.label11);
            this.ultraTabPageControl6.Controls.Add(this.checkBoxEntryService);
            this.ultraTabPageControl6.Controls.Add(this.buttonEditFields);
            // The same add-order rule applies to the booking row:
            // textBoxAlternatePayScaleDescription is added before checkBoxEntryTariff, which it
            // overlaps from x 42.
            this.ultraTabPageControl6.Controls.Add(this.textBoxAlternatePayScaleDescription);
            this.ultraTabPageControl6.Controls.Add(this.checkBoxEntryTariff);
            // (-10000, -10000) keeps the page out of sight while the dialog is built; the owning
            // UltraTabControl moves the page into view when its tab is selected.
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            // 414 by 550 is the size shared by the top-level pages here. Children are laid out to
            // fit inside it; for example, the Apply buttons at x 339 with width 72 end at x 411.
            this.ultraTabPageControl6.Size = new System.Drawing.Size(414, 550);
            //
            //buttonApplyIsAccountableDefaultProduct
            //
            this.buttonApplyIsAccountableDefaultProduct.AutoSize = true;
            // The three Apply buttons sit at y 52, 77 and 101, each 3 pixels above its check box
            // at y 55, 80 and 104. Each button therefore lines up with the intern, customer or
            // product default it belongs to.
            this.buttonApplyIsAccountableDefaultProduct.Location = new System.Drawing.Point(339, 101);
            this.buttonApplyIsAccountableDefaultProduct.Name = "buttonApplyIsAccountableDefaultProduct";
            // Button's default AutoSizeMode is GrowOnly, so with AutoSize on, 72 by 23 acts as a
            // minimum: a longer caption widens the button, but a shorter one does not shrink it.
            this.buttonApplyIsAccountableDefaultProduct.Size = new System.Drawing.Size(72, 23);
            // TabIndex 20 to 22 put the Apply buttons last on the page, after every free field (10
            // to 19). Their order is customer 20, intern 21, product 22, which differs from their
            // top-to-bottom positions.
            this.buttonApplyIsAccountableDefaultProduct.TabIndex = 22;
            this.buttonApplyIsAccountableDefaultProduct.Text = "Anwenden";
            this.buttonApplyIsAccountableDefaultProduct.UseVisualStyleBackColor = true;
            //
            //buttonApplyIsAccountableDefaultIntern
            //
            this.buttonApplyIsAccountableDefaultIntern.AutoSize = true;
            this.buttonApplyIsAccountableDefaultIntern.Location = new System.Drawing.Point(339, 52);
            this.buttonApplyIsAccountableDefaultIntern.Name = "buttonApplyIsAccountableDefaultIntern";
            this.buttonApplyIsAccountableDefaultIntern.Size = new System.Drawing.Size(72, 23);
            this.buttonApplyIsAccountableDefaultIntern.TabIndex = 21;
            // All three Apply buttons share the caption "Anwenden", so they are told apart only by
            // position and by whatever handler is attached to each one.
            this.buttonApplyIsAccountableDefaultIntern.Text = "Anwenden";
            this.buttonApplyIsAccountableDefaultIntern.UseVisualStyleBackColor = true;
            //
            //buttonApplyIsAccountableDefaultCustomer
            //
            this.buttonApplyIsAccountableDefaultCustomer.AutoSize = true;
            this.buttonApplyIsAccountableDefaultCustomer.Location = new System.Drawing.Point(339, 77);
            this.buttonApplyIsAccountableDefaultCustomer.Name = "buttonApplyIsAccountableDefaultCustomer";
            this.buttonApplyIsAccountableDefaultCustomer.Size = new System.Drawing.Size(72, 23);
            this.buttonApplyIsAccountableDefaultCustomer.TabIndex = 20;
            this.buttonApplyIsAccountableDefaultCustomer.Text = "Anwenden";
            this.buttonApplyIsAccountableDefaultCustomer.UseVisualStyleBackColor = true;
            //
            //checkBoxIsAccountableDefaultCustomer
            //
            this.checkBoxIsAccountableDefaultCustomer.AutoSize = true;
            this.checkBoxIsAccountableDefaultCustomer.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxIsAccountableDefaultCustomer.ForeColor = System.Drawing.SystemColors.ControlText;
            // The default check boxes start at x 42, indented under header label11 at x 15. Top to
            // bottom they are intern (y 55), customer (y 80) and product (y 104).
            this.checkBoxIsAccountableDefaultCustomer.Location = new System.Drawing.Point(42, 80);
            this.checkBoxIsAccountableDefaultCustomer.Name = "checkBoxIsAccountableDefaultCustomer";
            this.checkBoxIsAccountableDefaultCustomer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // AutoSize recomputes the size from the caption, so 263 by 18 is only a starting
            // value; editing the text resizes the box.
            this.checkBoxIsAccountableDefaultCustomer.Size = new System.Drawing.Size(263, 18);
            this.checkBoxIsAccountableDefaultCustomer.TabIndex = 3;
            // The escaped quotes put the word Abrechenbar in quotation marks inside the caption.
            this.checkBoxIsAccountableDefaultCustomer.Text = "Die Vorgabe für neue Kunden ist \"Abrechenbar\"";
            this.checkBoxIsAccountableDefaultCustomer.UseCompatibleTextRendering = true;
            this.checkBoxIsAccountableDefaultCustomer.UseVisualStyleBackColor = false;
            //
            //checkBoxIsAccountableDefaultProduct
            //
            this.checkBoxIsAccountableDefaultProduct.AutoSize = true;
            this.checkBoxIsAccountableDefaultProduct.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxIsAccountableDefaultProduct.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxIsAccountableDefaultProduct.Location = new System.Drawing.Point(42, 104);
            this.checkBoxIsAccountableDefaultProduct.Name = "checkBoxIsAccountableDefaultProduct";
            this.checkBoxIsAccountableDefaultProduct.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxIsAccountableDefaultProduct.Size = new System.Drawing.Size(272, 18);
            this.checkBoxIsAccountableDefaultProduct.TabIndex = 4;
            this.checkBoxIsAccountableDefaultProduct.Text = "Die Vorgabe  für neue Produkte ist \"Abrechenbar\"";
            this.checkBoxIsAccountableDefaultProduct.UseCompatibleTextRendering = true;
            this.checkBoxIsAccountableDefaultProduct.UseVisualStyleBackColor = false;
            //
            //checkBoxIsAccountableDefaultIntern
            //
            this.checkBoxIsAccountableDefaultIntern.AutoSize = true;
            this.checkBoxIsAccountableDefaultIntern.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxIsAccountableDefaultIntern.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxIsAccountableDefaultIntern.Location = new System.Drawing.Point(42, 55);
            this.checkBoxIsAccountableDefaultIntern.Name = "checkBoxIsAccountableDefaultIntern";
            this.checkBoxIsAccountableDefaultIntern.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxIsAccountableDefaultIntern.Size = new System.Drawing.Size(303, 18);
            // Tab order on this page follows the layout: label11 0, checkBoxEntryService 1, the
            // three defaults 2 to 4, label12 5, checkBoxEntryTariff 6,
            // textBoxAlternatePayScaleDescription 7, buttonEditFields 8, label13 9, then the
            // free-field pairs 10 to 19.
            this.checkBoxIsAccountableDefaultIntern.TabIndex = 2;
            this.checkBoxIsAccountableDefaultIntern.Text = "Die Vorgabe für neue interne Projekte ist \"Abrechenbar\"";
            this.checkBoxIsAccountableDefaultIntern.UseCompatibleTextRendering = true;
            this.checkBoxIsAccountableDefaultIntern.UseVisualStyleBackColor = false;
            //
            //textBoxEmployeeFreeField5
            //
            this.textBoxEmployeeFreeField5.Location = new System.Drawing.Point(42, 317);
            // Each free-field text box is 207 by 20 at x 42. The rows are 26 pixels apart, from y
            // 213 for field 1 to y 317 for field 5.
            this.textBoxEmployeeFreeField5.Name = "textBoxEmployeeFreeField5";
            this.textBoxEmployeeFreeField5.Size = new System.Drawing.Size(207, 20);
            this.textBoxEmployeeFreeField5.TabIndex = 19;
            //
            //checkBoxShowEmployeeFreeField5
            //
            this.checkBoxShowEmployeeFreeField5.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxShowEmployeeFreeField5.ForeColor = System.Drawing.SystemColors.ControlText;
            // The check box sits 2 pixels lower than its text box (319 against 317) to line up
            // with the 20-pixel field. Its range x 24 to 47 runs under the text box, which starts
            // at x 42.
            this.checkBoxShowEmployeeFreeField5.Location = new System.Drawing.Point(24, 319);
            // Margin only affects layout panels and snap lines; with an absolute Location in a
            // plain container, a zero margin does not change where the box appears.
            this.checkBoxShowEmployeeFreeField5.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowEmployeeFreeField5.Name = "checkBoxShowEmployeeFreeField5";
            this.checkBoxShowEmployeeFreeField5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // No Text is set, so at 23 pixels wide only the bare box shows, next to its text box.
            this.checkBoxShowEmployeeFreeField5.Size = new System.Drawing.Size(23, 18);
            // Each check box comes just before its text box in tab order: 10 and 11 for field 1,
            // up to 18 and 19 for field 5.
            this.checkBoxShowEmployeeFreeField5.TabIndex = 18;
            this.checkBoxShowEmployeeFreeField5.UseCompatibleTextRendering = true;
            this.checkBoxShowEmployeeFreeField5.UseVisualStyleBackColor = false;
            //
            //textBoxEmployeeFreeField4
            //
            this.textBoxEmployeeFreeField4.Location = new System.Drawing.Point(42, 291);
            this.textBoxEmployeeFreeField4.Name = "textBoxEmployeeFreeField4";
            this.textBoxEmployeeFreeField4.Size = new System.Drawing.Size(207, 20);
            this.textBoxEmployeeFreeField4.TabIndex = 17;
            //
            //checkBoxShowEmployeeFreeField4
            //
            this.checkBoxShowEmployeeFreeField4.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxShowEmployeeFreeField4.ForeColor = System.Drawing.SystemColors.ControlText;
            // Field 4 row: the text box is at y 291 and the check box 2 pixels lower at 293,
            // keeping the 26-pixel step from field 5 at 317.
            this.checkBoxShowEmployeeFreeField4.Location = new System.Drawing.Point(24, 293);
            this.checkBoxShowEmployeeFreeField4.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowEmployeeFreeField4.Name = "checkBoxShowEmployeeFreeField4";
            this.checkBoxShowEmployeeFreeField4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxShowEmployeeFreeField4.Size = new System.Drawing.Size(23, 18);
            this.checkBoxShowEmployeeFreeField4.TabIndex = 16;
            this.checkBoxShowEmployeeFreeField4.UseCompatibleTextRendering = true;
            this.checkBoxShowEmployeeFreeField4.UseVisualStyleBackColor = false;
            //
            //textBoxEmployeeFreeField3
            //
            this.textBoxEmployeeFreeField3.Location = new System.Drawing.Point(42, 265);
            this.textBoxEmployeeFreeField3.Name = "textBoxEmployeeFreeField3";
            this.textBoxEmployeeFreeField3.Size = new System.Drawing.Size(207, 20);
            this.textBoxEmployeeFreeField3.TabIndex = 15;
            //
            //checkBoxShowEmployeeFreeField3
            //
            this.checkBoxShowEmployeeFreeField3.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxShowEmployeeFreeField3.ForeColor = System.Drawing.SystemColors.ControlText;
            // Field 3 row: the check box is at y 267, 2 pixels below its text box at 265.
            this.checkBoxShowEmployeeFreeField3.Location = new System.Drawing.Point(24, 267);
            this.checkBoxShowEmployeeFreeField3.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowEmployeeFreeField3.Name = "checkBoxShowEmployeeFreeField3";
            this.checkBoxShowEmployeeFreeField3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxShowEmployeeFreeField3.Size = new System.Drawing.Size(23, 18);
            this.checkBoxShowEmployeeFreeField3.TabIndex = 14;
            this.checkBoxShowEmployeeFreeField3.UseCompatibleTextRendering = true;
            this.checkBoxShowEmployeeFreeField3.UseVisualStyleBackColor = false;
            //
            //textBoxEmployeeFreeField2
            //
            this.textBoxEmployeeFreeField2.Location = new System.Drawing.Point(42, 239);
            this.textBoxEmployeeFreeField2.Name = "textBoxEmployeeFreeField2";
            this.textBoxEmployeeFreeField2.Size = new System.Drawing.Size(207, 20);
            this.textBoxEmployeeFreeField2.TabIndex = 13;
            //
            //checkBoxShowEmployeeFreeField2
            //
            this.checkBoxShowEmployeeFreeField2.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxShowEmployeeFreeField2.ForeColor = System.Drawing.SystemColors.ControlText;
            // Field 2 row: the check box is at y 241, 2 pixels below its text box at 239.
            this.checkBoxShowEmployeeFreeField2.Location = new System.Drawing.Point(24, 241);
            this.checkBoxShowEmployeeFreeField2.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowEmployeeFreeField2.Name = "checkBoxShowEmployeeFreeField2";
            this.checkBoxShowEmployeeFreeField2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxShowEmployeeFreeField2.Size = new System.Drawing.Size(23, 18);
            this.checkBoxShowEmployeeFreeField2.TabIndex = 12;
            this.checkBoxShowEmployeeFreeField2.UseCompatibleTextRendering = true;
            this.checkBoxShowEmployeeFreeField2.UseVisualStyleBackColor = false;
            //
            //textBoxEmployeeFreeField1
            //
            this.textBoxEmployeeFreeField1.Location = new System.Drawing.Point(42, 213);
            this.textBoxEmployeeFreeField1.Name = "textBoxEmployeeFreeField1";
            this.textBoxEmployeeFreeField1.Size = new System.Drawing.Size(207, 20);
            this.textBoxEmployeeFreeField1.TabIndex = 11;
            //
            //checkBoxShowEmployeeFreeField1
            //
            this.checkBoxShowEmployeeFreeField1.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxShowEmployeeFreeField1.ForeColor = System.Drawing.SystemColors.ControlText;
            // Field 1 row: at y 215 this is the top of the free-field block, 19 pixels below
            // header label13.
            this.checkBoxShowEmployeeFreeField1.Location = new System.Drawing.Point(24, 215);
            this.checkBoxShowEmployeeFreeField1.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxShowEmployeeFreeField1.Name = "checkBoxShowEmployeeFreeField1";
            this.checkBoxShowEmployeeFreeField1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxShowEmployeeFreeField1.Size = new System.Drawing.Size(23, 18);
            this.checkBoxShowEmployeeFreeField1.TabIndex = 10;
            this.checkBoxShowEmployeeFreeField1.UseCompatibleTextRendering = true;
            this.checkBoxShowEmployeeFreeField1.UseVisualStyleBackColor = false;
            //
            //label13
            //
            this.label13.Cursor = System.Windows.Forms.Cursors.IBeam;
            // label11, label12 and label13 share the 8.25-point bold, underlined style that marks
            // the three sections of this page.
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            // label13 at y 196 heads the employee free fields, which begin 17 pixels lower at y
            // 213.
            this.label13.Location = new System.Drawing.Point(15, 196);
            this.label13.Name = "label13";
            this.label13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label13.Size = new System.Drawing.Size(167, 14);
            this.label13.TabIndex = 9;
            this.label13.Text = "Zusatzfelder für Mitarbeiter";
            this.label13.UseCompatibleTextRendering = true;
            //
            //label12
            //
            this.label12.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            // label12 at y 137 heads the booking-list row: checkBoxEntryTariff at y 159, its text
            // box at 158 and buttonEditFields at 156.
            this.label12.Location = new System.Drawing.Point(15, 137);
            this.label12.Name = "label12";
            this.label12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label12.Size = new System.Drawing.Size(244, 14);
            this.label12.TabIndex = 5;
            this.label12.Text = "Zusatzlisten für Buchungen";
            this.label12.UseCompatibleTextRendering = true;
            //
            //label11
            //
            this.label11.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            // label11 at y 14 is the topmost header; the accounting options under it start at y
            // 34.
            this.label11.Location = new System.Drawing.Point(15, 14);
            this.label11.Name = "label11";
            this.label11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label11.Size = new System.Drawing.Size(244, 14);
            this.label11.TabIndex = 0;
            this.label11.Text = "Zusatzfunktionen für Abrechnen";
            this.label11.UseCompatibleTextRendering = true;
            //
            //checkBoxEntryService
            //
            this.checkBoxEntryService.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxEntryService.ForeColor = System.Drawing.SystemColors.ControlText;
            // At x 24 this box is indented less than the three default check boxes at x 42. With
            // width 246 it reaches x 270.
            this.checkBoxEntryService.Location = new System.Drawing.Point(24, 34);
            this.checkBoxEntryService.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxEntryService.Name = "checkBoxEntryService";
            this.checkBoxEntryService.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxEntryService.Size = new System.Drawing.Size(246, 18);
            this.checkBoxEntryService.TabIndex = 1;
            this.checkBoxEntryService.Text = "Abrechenbar Feld anzeigen";
            this.checkBoxEntryService.UseCompatibleTextRendering = true;
            this.checkBoxEntryService.UseVisualStyleBackColor = false;
            //
            //buttonEditFields
            //
            this.buttonEditFields.Location = new System.Drawing.Point(255, 156);
            this.buttonEditFields.Name = "buttonEditFields";
            this.buttonEditFields.Size = new System.Drawing.Size(75, 23);
            // buttonEditFields spans x 255 to 330, to the right of the booking text box, which
            // ends at x 249 (42 + 207).
            this.buttonEditFields.TabIndex = 8;
            this.buttonEditFields.Text = "Feldliste";
            this.buttonEditFields.UseVisualStyleBackColor = true;
            //
            //textBoxAlternatePayScaleDescription
            //
            this.textBoxAlternatePayScaleDescription.Location = new System.Drawing.Point(42, 158);
            this.textBoxAlternatePayScaleDescription.Name = "textBoxAlternatePayScaleDescription";
            // It uses the same x 42 and 207-pixel width as the free-field text boxes, so the
            // booking row lines up with the rows below it.
            this.textBoxAlternatePayScaleDescription.Size = new System.Drawing.Size(207, 20);
            this.textBoxAlternatePayScaleDescription.TabIndex = 7;
            //
            //checkBoxEntryTariff
            //
            this.checkBoxEntryTariff.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxEntryTariff.ForeColor = System.Drawing.SystemColors.ControlText;
            // Like the free-field check boxes, this caption-less box spans x 24 to 47 and lies
            // under the text box from x 42. The text box was added to the page first, so it is
            // drawn in front of the overlap.
            this.checkBoxEntryTariff.Location = new System.Drawing.Point(24, 159);
            this.checkBoxEntryTariff.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxEntryTariff.Name = "checkBoxEntryTariff";
            this.checkBoxEntryTariff.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxEntryTariff.Size = new System.Drawing.Size(23, 18);
            this.checkBoxEntryTariff.TabIndex = 6;
            this.checkBoxEntryTariff.UseCompatibleTextRendering = true;
            this.checkBoxEntryTariff.UseVisualStyleBackColor = false;
            //
            //ultraTabPageControl2
            //
            this.ultraTabPageControl2.Controls.Add(this.checkBoxCompanyDivisions);
            // Page 2 has two children: the company-divisions check box and elementHost1, which
            // embeds a WPF element.
            this.ultraTabPageControl2.Controls.Add(this.elementHost1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(414, 550);
            //
            //checkBoxCompanyDivisions
            //
            this.checkBoxCompanyDivisions.AutoSize = true;
            // At (3, 3) with AutoSize, the check box is about 17 pixels high, leaving room above
            // the host that starts at y 26.
            this.checkBoxCompanyDivisions.Location = new System.Drawing.Point(3, 3);
            this.checkBoxCompanyDivisions.Name = "checkBoxCompanyDivisions";
            this.checkBoxCompanyDivisions.Size = new System.Drawing.Size(192, 17);
            this.checkBoxCompanyDivisions.TabIndex = 0;
            this.checkBoxCompanyDivisions.Text = "Unternehmensbereiche verwenden";
            this.checkBoxCompanyDivisions.UseVisualStyleBackColor = true;
            //
            //elementHost1
            //
            this.elementHost1.Location = new System.Drawing.Point(3, 26);
            this.elementHost1.Name = "elementHost1";
            // 394 by 147 is the area the hosted WPF content is laid out in.
            this.elementHost1.Size = new System.Drawing.Size(394, 147);
            this.elementHost1.TabIndex = 2;
            this.elementHost1.Text = "elementHost1";
            // ElementHost.Child takes a WPF UIElement, which is why System.Windows.Controls is
            // imported. companyDivisionsGrid must already be constructed for the host to have
            // something to show.
            this.elementHost1.Child = this.companyDivisionsGrid;
            //
            //ultraTabPageControl8
            //
            this.ultraTabPageControl8.Controls.Add(this.ultraNumericEditorDayRollover);
            // Page 8 mixes visible and hidden controls. The day-rollover editor and its label, the
            // payment-lag editor, both lag combo boxes, checkBoxExcelPayments and
            // checkBoxOrganisationBookable all start with Visible false. Visible are the
            // web-settings tab control, the error-report panel and header, and
            // checkBoxUseTravelCostsExport.
            this.ultraTabPageControl8.Controls.Add(this.labelDayRollover);
            this.ultraTabPageControl8.Controls.Add(this.ultraTabControlWebSettings);
            this.ultraTabPageControl8.Controls.Add(this.panelErrorReport);
            this.ultraTabPageControl8.Controls.Add(this.labelErrorReport);
            this.ultraTabPageControl8.Controls.Add(this.ultraNumericEditorPaymentLagValue);
            this.ultraTabPageControl8.Controls.Add(this.comboBoxPaymentLagBasis);
            this.ultraTabPageControl8.Controls.Add(this.comboBoxPaymentLagUnit);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxExcelPayments);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxOrganisationBookable);
            this.ultraTabPageControl8.Controls.Add(this.checkBoxUseTravelCostsExport);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            // Like the other pages, page 8 is 414 by 550 and starts off-screen.
            this.ultraTabPageControl8.Size = new System.Drawing.Size(414, 550);
            //
            //ultraNumericEditorDayRollover
            //
            this.ultraNumericEditorDayRollover.Location = new System.Drawing.Point(214, 439);
            // The two-digit mask together with MinValue 0 and MaxValue 23 limits the value to 0
            // through 23; 24 or more falls outside the range.
            this.ultraNumericEditorDayRollover.MaskInput = "nn";
            this.ultraNumericEditorDayRollover.MaxValue = 23;
            this.ultraNumericEditorDayRollover.MinValue = 0;
            this.ultraNumericEditorDayRollover.Name = "ultraNumericEditorDayRollover";
            this.ultraNumericEditorDayRollover.PromptChar = ' ';
            this.ultraNumericEditorDayRollover.Size = new System.Drawing.Size(47, 21);
            // TabIndex 43909 follows the label's 43908. The large numbers only matter relative to
            // the other TabIndex values on this page.
            this.ultraNumericEditorDayRollover.TabIndex = 43909;
            // Starts hidden together with labelDayRollover; the pair appears at y 439 to 443 only
            // once both Visible flags are set to true.
            this.ultraNumericEditorDayRollover.Visible = false;
            //
            //labelDayRollover
            //
            this.labelDayRollover.Cursor = System.Windows.Forms.Cursors.IBeam;
            // The label spans x 110 to 205 and right-aligns its text, so the caption ends close to
            // the editor, which starts at x 214.
            this.labelDayRollover.Location = new System.Drawing.Point(110, 443);
            this.labelDayRollover.Margin = new System.Windows.Forms.Padding(0);
            this.labelDayRollover.Name = "labelDayRollover";
            this.labelDayRollover.Size = new System.Drawing.Size(95, 14);
            this.labelDayRollover.TabIndex = 43908;
            this.labelDayRollover.Text = "Tageswechsel um";
            this.labelDayRollover.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDayRollover.UseCompatibleTextRendering = true;
            this.labelDayRollover.Visible = false;
            //
            //ultraTabControlWebSettings
            //
            this.ultraTabControlWebSettings.Controls.Add(this.ultraTabSharedControlsPage1);
            // The shared controls page is added first, followed by pages 20, 21, 22, 23, 25 and
            // 26, which the UltraTab objects below are linked to.
            this.ultraTabControlWebSettings.Controls.Add(this.ultraTabPageControl20);
            this.ultraTabControlWebSettings.Controls.Add(this.ultraTabPageControl21);
            this.ultraTabControlWebSettings.Controls.Add(this.ultraTabPageControl22);
            this.ultraTabControlWebSettings.Controls.Add(this.ultraTabPageControl23);
            this.ultraTabControlWebSettings.Controls.Add(this.ultraTabPageControl25);
            this.ultraTabControlWebSettings.Controls.Add(this.ultraTabPageControl26);
            // Tab images come from ImageList1 and are drawn at 24 by 24. None of the tabs set up
            // in this method is given an image, though.
            this.ultraTabControlWebSettings.ImageList = this.ImageList1;
            this.ultraTabControlWebSettings.ImageSize = new System.Drawing.Size(24, 24);
            this.ultraTabControlWebSettings.Location = new System.Drawing.Point(245, 321);
            this.ultraTabControlWebSettings.Name = "ultraTabControlWebSettings";
            // SharedControlsPage names the page whose controls the UltraTabControl shows on every
            // one of its tabs.
            this.ultraTabControlWebSettings.SharedControlsPage = this.ultraTabSharedControlsPage1;
            // At 65 by 25 the control takes only a small area at (245, 321) on page 8.
            this.ultraTabControlWebSettings.Size = new System.Drawing.Size(65, 25);
            // Zero space before and after the tabs, together with the zero TabPadding and page
            // margins below, removes all spacing around the tabs and page content.
            this.ultraTabControlWebSettings.SpaceAfterTabs = new Infragistics.Win.DefaultableInteger(0);
            this.ultraTabControlWebSettings.SpaceBeforeTabs = new Infragistics.Win.DefaultableInteger(0);
            this.ultraTabControlWebSettings.TabIndex = 43905;
            // TopLeft puts the tab row along the top edge, starting from the left.
            this.ultraTabControlWebSettings.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.TopLeft;
            this.ultraTabControlWebSettings.TabPadding = new System.Drawing.Size(0, 0);
            this.ultraTabControlWebSettings.TabPageMargins.Bottom = 0;
            this.ultraTabControlWebSettings.TabPageMargins.Left = 0;
            this.ultraTabControlWebSettings.TabPageMargins.Right = 0;
            this.ultraTabControlWebSettings.TabPageMargins.Top = 0;
            // Each UltraTab is linked to its page through TabPage and gets a caption: Allgemein →
            // page 20, Buchungen → 21, Timer → 22, Selektion → 23, Anwesenheit → 25, Bestätigungen
            // und Hinweise → 26.
            ultraTabSharedControlsPage2.TabPage = this.ultraTabPageControl20;
            ultraTabSharedControlsPage2.Text = "Allgemein";
            ultraTabSharedControlsPage3.TabPage = this.ultraTabPageControl21;
            ultraTabSharedControlsPage3.Text = "Buchungen";
            ultraTabSharedControlsPage4.TabPage = this.ultraTabPageControl22;
            ultraTabSharedControlsPage4.Text = "Timer";
            ultraTabSharedControlsPage5.TabPage = this.ultraTabPageControl23;
            ultraTabSharedControlsPage5.Text = "Selektion";
            // Only this tab gets a Key, so it alone can be found by name as Tabs["comeleave"]; the
            // others are reached by index. As the fifth entry in AddRange, it is at index 4.
            ultraTabSharedControlsPage7.Key = "comeleave";
            ultraTabSharedControlsPage7.TabPage = this.ultraTabPageControl25;
            ultraTabSharedControlsPage7.Text = "Anwesenheit";
            ultraTabSharedControlsPage8.TabPage = this.ultraTabPageControl26;
            ultraTabSharedControlsPage8.Text = "Bestätigungen und Hinweise";
            // The AddRange order fixes tab indexes 0 to 5 as Page2, Page3, Page4, Page5, Page7,
            // Page8. Reordering this array reorders the tabs and shifts any index-based lookup.
            this.ultraTabControlWebSettings.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { ultraTabSharedControlsPage2, ultraTabSharedControlsPage3, ultraTabSharedControlsPage4, ultraTabSharedControlsPage5, ultraTabSharedControlsPage7, ultraTabSharedControlsPage8 });
            // Every tab header gets a fixed width of 1 pixel and a height of 18 pixels.
            this.ultraTabControlWebSettings.TabSize = new System.Drawing.Size(1, 18);
            this.ultraTabControlWebSettings.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
            // Both flags are set to DefaultableBoolean.False rather than left at Default, which
            // forces non-flat drawing without operating-system themes instead of inheriting a
            // setting.
            this.ultraTabControlWebSettings.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabControlWebSettings.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            //ultraTabSharedControlsPage1
            //
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // The shared page takes 61 by 1 pixels of the control's 65 by 25.
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(61, 1);
            //
            //panelErrorReport
            //
            this.panelErrorReport.Controls.Add(this.radioButtonErrInfo1);
            // Putting the three radio buttons in one panel makes them a single group: checking one
            // unchecks the other two, independently of radio buttons elsewhere on the page.
            this.panelErrorReport.Controls.Add(this.radioButtonErrInfo2);
            this.panelErrorReport.Controls.Add(this.radioButtonErrInfo3);
            // At (49, 142) the panel sits 19 pixels below its header labelErrorReport at y 123.
            this.panelErrorReport.Location = new System.Drawing.Point(49, 142);
            this.panelErrorReport.Name = "panelErrorReport";
            // 340 by 25 fits all three buttons in one row, at x 3–130, 133–248 and 254–334 in
            // panel coordinates.
            this.panelErrorReport.Size = new System.Drawing.Size(340, 25);
            this.panelErrorReport.TabIndex = 43900;
            //
            //radioButtonErrInfo1
            //
            this.radioButtonErrInfo1.Cursor = System.Windows.Forms.Cursors.Default;
            this.radioButtonErrInfo1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioButtonErrInfo1.Location = new System.Drawing.Point(3, 2);
            this.radioButtonErrInfo1.Name = "radioButtonErrInfo1";
            this.radioButtonErrInfo1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radioButtonErrInfo1.Size = new System.Drawing.Size(127, 18);
            this.radioButtonErrInfo1.TabIndex = 10;
            // Each radio button sets TabStop, and TabIndex 10 to 12 order them left to right
            // inside the panel.
            this.radioButtonErrInfo1.TabStop = true;
            this.radioButtonErrInfo1.Text = "ohne Benutzerdaten";
            this.radioButtonErrInfo1.UseCompatibleTextRendering = true;
            this.radioButtonErrInfo1.UseVisualStyleBackColor = false;
            //
            //radioButtonErrInfo2
            //
            this.radioButtonErrInfo2.Cursor = System.Windows.Forms.Cursors.Default;
            this.radioButtonErrInfo2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioButtonErrInfo2.Location = new System.Drawing.Point(133, 2);
            this.radioButtonErrInfo2.Name = "radioButtonErrInfo2";
            this.radioButtonErrInfo2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radioButtonErrInfo2.Size = new System.Drawing.Size(115, 18);
            this.radioButtonErrInfo2.TabIndex = 11;
            this.radioButtonErrInfo2.TabStop = true;
            this.radioButtonErrInfo2.Text = "mit Benutzerdaten";
            this.radioButtonErrInfo2.UseCompatibleTextRendering = true;
            this.radioButtonErrInfo2.UseVisualStyleBackColor = false;
            //
            //radioButtonErrInfo3
            //
            this.radioButtonErrInfo3.Checked = true;
            // radioButtonErrInfo3 ("wahlweise") is checked from the start, so the group opens with
            // this choice selected and the other two unchecked.
            this.radioButtonErrInfo3.Cursor = System.Windows.Forms.Cursors.Default;
            this.radioButtonErrInfo3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioButtonErrInfo3.Location = new System.Drawing.Point(254, 2);
            this.radioButtonErrInfo3.Name = "radioButtonErrInfo3";
            this.radioButtonErrInfo3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radioButtonErrInfo3.Size = new System.Drawing.Size(80, 18);
            this.radioButtonErrInfo3.TabIndex = 12;
            this.radioButtonErrInfo3.TabStop = true;
            this.radioButtonErrInfo3.Text = "wahlweise";
            this.radioButtonErrInfo3.UseCompatibleTextRendering = true;
            this.radioButtonErrInfo3.UseVisualStyleBackColor = false;
            //
            //labelErrorReport
            //
            this.labelErrorReport.Cursor = System.Windows.Forms.Cursors.Default;
            // This header passes GraphicsUnit.Point and character set 0 explicitly, which gives
            // the same 8.25-point bold, underlined look as the section headers on page 6.
            this.labelErrorReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelErrorReport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelErrorReport.Location = new System.Drawing.Point(25, 123);
            this.labelErrorReport.Name = "labelErrorReport";
            this.labelErrorReport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelErrorReport.Size = new System.Drawing.Size(237, 18);
            this.labelErrorReport.TabIndex = 43901;
            this.labelErrorReport.Text = "Einstellungen für Fehlerberichte";
            this.labelErrorReport.UseCompatibleTextRendering = true;
            //
            //ultraNumericEditorPaymentLagValue
            //
            this.ultraNumericEditorPaymentLagValue.Location = new System.Drawing.Point(110, 203);
            // Five digit placeholders match MaxValue 99999, and MinValue 0 lets the lag be zero.
            this.ultraNumericEditorPaymentLagValue.MaskInput = "nnnnn";
            this.ultraNumericEditorPaymentLagValue.MaxValue = 99999;
            this.ultraNumericEditorPaymentLagValue.MinValue = 0;
            this.ultraNumericEditorPaymentLagValue.Name = "ultraNumericEditorPaymentLagValue";
            this.ultraNumericEditorPaymentLagValue.PromptChar = ' ';
            this.ultraNumericEditorPaymentLagValue.Size = new System.Drawing.Size(47, 21);
            this.ultraNumericEditorPaymentLagValue.TabIndex = 43897;
            // The lag value starts hidden, like both lag combo boxes beside it.
            this.ultraNumericEditorPaymentLagValue.Visible = false;
            //
            //comboBoxPaymentLagBasis
            //
            this.comboBoxPaymentLagBasis.Cursor = System.Windows.Forms.Cursors.Default;
            // DropDownList blocks free typing, so the combo box holds either one of its seven
            // items or no selection.
            this.comboBoxPaymentLagBasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaymentLagBasis.ForeColor = System.Drawing.SystemColors.WindowText;
            // The first item is a single space, which acts as a blank choice at index 0. The real
            // bases follow at indexes 1 to 6; for example, index 2 is "Wochenbeginn". Any code
            // that maps indexes to values depends on this order.
            this.comboBoxPaymentLagBasis.Items.AddRange(new object[] { " ", "Arbeitstagbeginn", "Wochenbeginn", "Monatsbeginn", "Quartalsbeginn", "Halbjahresbeginn", "Jahresbeginn" });
            // The lag row at y 203 reads left to right: value editor x 110–157, unit x 163–250,
            // basis x 281–389. TabIndex 43897, 43898 and 43899 follow the same order.
            this.comboBoxPaymentLagBasis.Location = new System.Drawing.Point(281, 203);
            this.comboBoxPaymentLagBasis.Name = "comboBoxPaymentLagBasis";
            this.comboBoxPaymentLagBasis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxPaymentLagBasis.Size = new System.Drawing.Size(108, 21);
            this.comboBoxPaymentLagBasis.TabIndex = 43899;
            this.comboBoxPaymentLagBasis.Visible = false;
            //
            //comboBoxPaymentLagUnit
            //
            this.comboBoxPaymentLagUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboBoxPaymentLagUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaymentLagUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            // Unit choices are at indexes 0 to 3. Unlike the basis list there is no blank entry,
            // so index 0 is "Arbeitstage".
            this.comboBoxPaymentLagUnit.Items.AddRange(new object[] { "Arbeitstage", "Kalendertage", "Wochen", "Monate" });
            this.comboBoxPaymentLagUnit.Location = new System.Drawing.Point(163, 203);
            this.comboBoxPaymentLagUnit.Name = "comboBoxPaymentLagUnit";
            this.comboBoxPaymentLagUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxPaymentLagUnit.Size = new System.Drawing.Size(87, 21);
            this.comboBoxPaymentLagUnit.TabIndex = 43898;
            this.comboBoxPaymentLagUnit.Visible = false;
            //
            //checkBoxExcelPayments
            //
            this.checkBoxExcelPayments.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxExcelPayments.ForeColor = System.Drawing.SystemColors.ControlText;
            // checkBoxExcelPayments is hidden, so its position (20, 27) and TabIndex 43893 only
            // take effect once Visible is set to true.
            this.checkBoxExcelPayments.Location = new System.Drawing.Point(20, 27);
            this.checkBoxExcelPayments.Name = "checkBoxExcelPayments";
            this.checkBoxExcelPayments.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxExcelPayments.Size = new System.Drawing.Size(159, 18);
            this.checkBoxExcelPayments.TabIndex = 43893;
            this.checkBoxExcelPayments.Text = "Zahlungen";
            this.checkBoxExcelPayments.UseCompatibleTextRendering = true;
            this.checkBoxExcelPayments.UseVisualStyleBackColor = false;
            this.checkBoxExcelPayments.Visible = false;
            //
            //checkBoxOrganisationBookable
            //
            this.checkBoxOrganisationBookable.Checked = true;
            // Checked and CheckState both mean checked; for a two-state check box they express the
            // same value, and setting both keeps them consistent.
            this.checkBoxOrganisationBookable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOrganisationBookable.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxOrganisationBookable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxOrganisationBookable.Location = new System.Drawing.Point(17, 39);
            this.checkBoxOrganisationBookable.Name = "checkBoxOrganisationBookable";
            this.checkBoxOrganisationBookable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // Height 57 lets the long caption wrap over several lines inside the 394-pixel width,
            // which runs from x 17 to 411.
            this.checkBoxOrganisationBookable.Size = new System.Drawing.Size(394, 57);
            this.checkBoxOrganisationBookable.TabIndex = 43892;
            this.checkBoxOrganisationBookable.Text = "Mitarbeitern kann über das Mitarbeiter-Formular gestattet werden auf Filialen, Abteilungen oder auf Kunden und Projekte anderer Abteilungen zu buchen.";
            this.checkBoxOrganisationBookable.UseCompatibleTextRendering = true;
            this.checkBoxOrganisationBookable.UseVisualStyleBackColor = false;
            this.checkBoxOrganisationBookable.Visible = false;
            //
            //checkBoxUseTravelCostsExport
            //
            this.checkBoxUseTravelCostsExport.Cursor = System.Windows.Forms.Cursors.Default;
            // Setting the Font explicitly to 8.25-point regular stops this box from inheriting the
            // font of its parent page.
            this.checkBoxUseTravelCostsExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUseTravelCostsExport.ForeColor = System.Drawing.SystemColors.ControlText;
            // Unlike most of its neighbors, this box stays visible. At (61, 102) it sits above the
            // error-report header at y 123.
            this.checkBoxUseTravelCostsExport.Location = new System.Drawing.Point(61, 102);
            this.checkBoxUseTravelCostsExport.Name = "checkBoxUseTravelCostsExport";
            this.checkBoxUseTravelCostsExport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxUseTravelCostsExport.Size = new System.Drawing.Size(189, 18);
            this.checkBoxUseTravelCostsExport.TabIndex = 43891;
            this.checkBoxUseTravelCostsExport.Text = "Reisekosten export verwenden";
            this.checkBoxUseTravelCostsExport.UseCompatibleTextRendering = true;
            this.checkBoxUseTravelCostsExport.UseVisualStyleBackColor = false;
            //
            //ultraTabPageControl9
            //
            this.ultraTabPageControl9.Controls.Add(this.label15);
            // Page 9 holds booking-accounting options from top to bottom: the finished-days
            // filter, time rounding, the accounting-states grid, the mail-on-booking-change row,
            // and the show/edit pair under labelGloablIsServiceAccounting.
            this.ultraTabPageControl9.Controls.Add(this.comboBoxBookingChangeAccountStateLimit);
            this.ultraTabPageControl9.Controls.Add(this.labelBookingChangeAccountStateEmail);
            this.ultraTabPageControl9.Controls.Add(this.textBoxBookingChangeAccountStateEmail);
            this.ultraTabPageControl9.Controls.Add(this.checkBoxShowOnlyFinishedDaysInAccounting);
            this.ultraTabPageControl9.Controls.Add(this.elementHost3);
            this.ultraTabPageControl9.Controls.Add(this.checkBoxGlobalAccountingEditIsService);
            this.ultraTabPageControl9.Controls.Add(this.checkBoxGlobalAccountingShowIsService);
            this.ultraTabPageControl9.Controls.Add(this.label24);
            this.ultraTabPageControl9.Controls.Add(this.labelGloablIsServiceAccounting);
            this.ultraTabPageControl9.Controls.Add(this.checkBoxUseTimeRoundingFormulas);
            this.ultraTabPageControl9.Controls.Add(this.timeRoundingRulesEditControl1);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            // Like the other pages, page 9 is 414 by 550 and starts off-screen.
            this.ultraTabPageControl9.Size = new System.Drawing.Size(414, 550);
            //
            //label15
            //
            this.label15.AutoSize = true;
            this.label15.Cursor = System.Windows.Forms.Cursors.Default;
            // label15 at (37, 404) labels the text box on the same row, which starts at x 103, y
            // 403.
            this.label15.Location = new System.Drawing.Point(37, 404);
            this.label15.Name = "label15";
            this.label15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label15.Size = new System.Drawing.Size(60, 17);
            this.label15.TabIndex = 7;
            this.label15.Text = "Empfänger";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.UseCompatibleTextRendering = true;
            //
            //comboBoxBookingChangeAccountStateLimit
            //
            this.comboBoxBookingChangeAccountStateLimit.Cursor = System.Windows.Forms.Cursors.Default;
            // With DropDownList and two items, the selected index is 0, 1, or -1 when nothing has
            // been chosen.
            this.comboBoxBookingChangeAccountStateLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBookingChangeAccountStateLimit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxBookingChangeAccountStateLimit.Items.AddRange(new object[] { "Deutsch", "English" });
            // At (298, 375) with width 106 the combo box ends at x 404. That is the same right
            // edge as the text box below (103 + 301) and elementHost3 (38 + 366).
            this.comboBoxBookingChangeAccountStateLimit.Location = new System.Drawing.Point(298, 375);
            this.comboBoxBookingChangeAccountStateLimit.Name = "comboBoxBookingChangeAccountStateLimit";
            this.comboBoxBookingChangeAccountStateLimit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxBookingChangeAccountStateLimit.Size = new System.Drawing.Size(106, 21);
            this.comboBoxBookingChangeAccountStateLimit.TabIndex = 6;
            //
            //labelBookingChangeAccountStateEmail
            //
            this.labelBookingChangeAccountStateEmail.AutoSize = true;
            this.labelBookingChangeAccountStateEmail.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelBookingChangeAccountStateEmail.Location = new System.Drawing.Point(37, 376);
            this.labelBookingChangeAccountStateEmail.Name = "labelBookingChangeAccountStateEmail";
            this.labelBookingChangeAccountStateEmail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelBookingChangeAccountStateEmail.Size = new System.Drawing.Size(269, 17);
            this.labelBookingChangeAccountStateEmail.TabIndex = 5;
            // The caption ends in ">=" and leads into the combo box to its right on the same row.
            this.labelBookingChangeAccountStateEmail.Text = "Mail Bei Buchungsänderungen mit Faktura Status >=";
            this.labelBookingChangeAccountStateEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBookingChangeAccountStateEmail.UseCompatibleTextRendering = true;
            //
            //textBoxBookingChangeAccountStateEmail
            //
            this.textBoxBookingChangeAccountStateEmail.AcceptsReturn = true;
            this.textBoxBookingChangeAccountStateEmail.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBoxBookingChangeAccountStateEmail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxBookingChangeAccountStateEmail.Location = new System.Drawing.Point(103, 403);
            // MaxLength 100 limits what the user types or pastes to 100 characters; Text assigned
            // from code is not cut by it.
            this.textBoxBookingChangeAccountStateEmail.MaxLength = 100;
            this.textBoxBookingChangeAccountStateEmail.Name = "textBoxBookingChangeAccountStateEmail";
            this.textBoxBookingChangeAccountStateEmail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxBookingChangeAccountStateEmail.Size = new System.Drawing.Size(301, 20);
            this.textBoxBookingChangeAccountStateEmail.TabIndex = 8;
            // The tooltip text is two literals joined into one string, and each \r\n starts a new
            // line in the tooltip.
            ToolTip1.SetToolTip(this.textBoxBookingChangeAccountStateEmail, "Sytemmeldungen: Anfrage nach neuem Passwort, \r\nAnmeldefehler,  \r\nggf. Meldungen" +
        " bei Synchronisierungsfehlern (Anbindung Fremdsysteme)");
            //
            //checkBoxShowOnlyFinishedDaysInAccounting
            //
            this.checkBoxShowOnlyFinishedDaysInAccounting.AutoSize = true;
            // At (16, 15) with TabIndex 0 this is the first option on the page; the rounding check
            // box (1) and the rules editor (2) follow below it.
            this.checkBoxShowOnlyFinishedDaysInAccounting.Location = new System.Drawing.Point(16, 15);
            this.checkBoxShowOnlyFinishedDaysInAccounting.Name = "checkBoxShowOnlyFinishedDaysInAccounting";
            this.checkBoxShowOnlyFinishedDaysInAccounting.Size = new System.Drawing.Size(258, 17);
            this.checkBoxShowOnlyFinishedDaysInAccounting.TabIndex = 0;
            this.checkBoxShowOnlyFinishedDaysInAccounting.Text = "Nur Buchungen abgeschlossener Tage anzeigen";
            this.checkBoxShowOnlyFinishedDaysInAccounting.UseVisualStyleBackColor = true;
            //
            //elementHost3
            //
            this.elementHost3.Location = new System.Drawing.Point(38, 234);
            this.elementHost3.Name = "elementHost3";
            // 366 by 139 at (38, 234) places the grid 17 pixels below label24 (y 217). It ends at
            // y 373, just above the mail row at 375.
            this.elementHost3.Size = new System.Drawing.Size(366, 139);
            this.elementHost3.TabIndex = 4;
            this.elementHost3.Text = "elementHost3";
            // Child links availableAccountingStatesGrid, a WPF element, into this host; the grid
            // must be constructed before this line.
            this.elementHost3.Child = this.availableAccountingStatesGrid;
            //
            //checkBoxGlobalAccountingEditIsService
            //
            this.checkBoxGlobalAccountingEditIsService.AutoSize = true;
            // Both the show and edit boxes start checked; "Bearbeiten" sits to the right of
            // "Anzeigen" on row y 450.
            this.checkBoxGlobalAccountingEditIsService.Checked = true;
            this.checkBoxGlobalAccountingEditIsService.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGlobalAccountingEditIsService.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxGlobalAccountingEditIsService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxGlobalAccountingEditIsService.ForeColor = System.Drawing.SystemColors.ControlText;
            // x 112 leaves 4 pixels after checkBoxGlobalAccountingShowIsService, which spans 38 to
            // 108, and TabIndex 11 follows its 10.
            this.checkBoxGlobalAccountingEditIsService.Location = new System.Drawing.Point(112, 450);
            this.checkBoxGlobalAccountingEditIsService.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxGlobalAccountingEditIsService.Name = "checkBoxGlobalAccountingEditIsService";
            this.checkBoxGlobalAccountingEditIsService.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxGlobalAccountingEditIsService.Size = new System.Drawing.Size(78, 18);
            this.checkBoxGlobalAccountingEditIsService.TabIndex = 11;
            this.checkBoxGlobalAccountingEditIsService.Text = "Bearbeiten";
            this.checkBoxGlobalAccountingEditIsService.UseCompatibleTextRendering = true;
            this.checkBoxGlobalAccountingEditIsService.UseVisualStyleBackColor = false;
            //
            //checkBoxGlobalAccountingShowIsService
            //
            this.checkBoxGlobalAccountingShowIsService.AutoSize = true;
            this.checkBoxGlobalAccountingShowIsService.Checked = true;
            this.checkBoxGlobalAccountingShowIsService.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGlobalAccountingShowIsService.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxGlobalAccountingShowIsService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxGlobalAccountingShowIsService.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxGlobalAccountingShowIsService.Location = new System.Drawing.Point(38, 450);
            this.checkBoxGlobalAccountingShowIsService.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxGlobalAccountingShowIsService.Name = "checkBoxGlobalAccountingShowIsService";
            this.checkBoxGlobalAccountingShowIsService.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxGlobalAccountingShowIsService.Size = new System.Drawing.Size(70, 18);
            this.checkBoxGlobalAccountingShowIsService.TabIndex = 10;
            this.checkBoxGlobalAccountingShowIsService.Text = "Anzeigen";
            this.checkBoxGlobalAccountingShowIsService.UseCompatibleTextRendering = true;
            this.checkBoxGlobalAccountingShowIsService.UseVisualStyleBackColor = false;
            //
            //label24
            //
            this.label24.AutoSize = true;
            this.label24.Cursor = System.Windows.Forms.Cursors.IBeam;
            // Bold without underline marks the subheadings on this page, unlike the bold,
            // underlined section headers on pages 6, 8 and 14.
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(16, 217);
            this.label24.Name = "label24";
            this.label24.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label24.Size = new System.Drawing.Size(77, 17);
            this.label24.TabIndex = 3;
            this.label24.Text = "Faktura Status";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label24.UseCompatibleTextRendering = true;
            //
            //labelGloablIsServiceAccounting
            //
            this.labelGloablIsServiceAccounting.AutoSize = true;
            this.labelGloablIsServiceAccounting.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.labelGloablIsServiceAccounting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // labelGloablIsServiceAccounting at y 431 heads the show/edit pair 19 pixels lower.
            this.labelGloablIsServiceAccounting.Location = new System.Drawing.Point(16, 431);
            this.labelGloablIsServiceAccounting.Name = "labelGloablIsServiceAccounting";
            this.labelGloablIsServiceAccounting.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelGloablIsServiceAccounting.Size = new System.Drawing.Size(341, 17);
            this.labelGloablIsServiceAccounting.TabIndex = 9;
            this.labelGloablIsServiceAccounting.Text = "Abrechenbar (MAbr - Angabe durch Mitarbeiter / Projektvorgabe)";
            this.labelGloablIsServiceAccounting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelGloablIsServiceAccounting.UseCompatibleTextRendering = true;
            //
            //checkBoxUseTimeRoundingFormulas
            //
            this.checkBoxUseTimeRoundingFormulas.AutoSize = true;
            // The second option on the page, directly above the rounding-rules editor at y 61.
            this.checkBoxUseTimeRoundingFormulas.Location = new System.Drawing.Point(16, 38);
            this.checkBoxUseTimeRoundingFormulas.Name = "checkBoxUseTimeRoundingFormulas";
            this.checkBoxUseTimeRoundingFormulas.Size = new System.Drawing.Size(153, 17);
            this.checkBoxUseTimeRoundingFormulas.TabIndex = 1;
            this.checkBoxUseTimeRoundingFormulas.Text = "Rundungsformeln anbieten";
            this.checkBoxUseTimeRoundingFormulas.UseVisualStyleBackColor = true;
            //
            //timeRoundingRulesEditControl1
            //
            this.timeRoundingRulesEditControl1.Location = new System.Drawing.Point(37, 61);
            this.timeRoundingRulesEditControl1.Name = "timeRoundingRulesEditControl1";
            // 367 by 153 starting at (37, 61) ends at y 214, just above label24 at 217.
            this.timeRoundingRulesEditControl1.Size = new System.Drawing.Size(367, 153);
            this.timeRoundingRulesEditControl1.TabIndex = 2;
            //
            //ultraTabPageControl10
            //
            this.ultraTabPageControl10.Controls.Add(this.checkBoxUseGasDayStats);
            // Page 10 has a single child, checkBoxUseGasDayStats.
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(414, 550);
            //
            //checkBoxUseGasDayStats
            //
            this.checkBoxUseGasDayStats.Checked = true;
            // Starts checked; the Checked and CheckState values agree.
            this.checkBoxUseGasDayStats.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseGasDayStats.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxUseGasDayStats.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUseGasDayStats.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxUseGasDayStats.Location = new System.Drawing.Point(12, 7);
            this.checkBoxUseGasDayStats.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxUseGasDayStats.Name = "checkBoxUseGasDayStats";
            this.checkBoxUseGasDayStats.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxUseGasDayStats.Size = new System.Drawing.Size(131, 18);
            this.checkBoxUseGasDayStats.TabIndex = 13;
            this.checkBoxUseGasDayStats.Text = "Fahrtkosten erfassen";
            this.checkBoxUseGasDayStats.UseCompatibleTextRendering = true;
            this.checkBoxUseGasDayStats.UseVisualStyleBackColor = false;
            //
            //ultraTabPageControl14
            //
            this.ultraTabPageControl14.Controls.Add(this.labelDefaultLag);
            // Page 14 has the payment-information check boxes in its upper part and, below them,
            // the default-lag header with its hosted WPF control.
            this.ultraTabPageControl14.Controls.Add(this.checkBoxBudgetinformation);
            this.ultraTabPageControl14.Controls.Add(this.labelBudgetInformation);
            this.ultraTabPageControl14.Controls.Add(this.checkBoxBudgetProject);
            this.ultraTabPageControl14.Controls.Add(this.checkBoxBudgetTasks);
            this.ultraTabPageControl14.Controls.Add(this.delayPropertiesControlHost);
            // Positioned at (124, 2), unlike the (-10000, -10000) used for the other pages in this
            // method.
            this.ultraTabPageControl14.Location = new System.Drawing.Point(124, 2);
            this.ultraTabPageControl14.Name = "ultraTabPageControl14";
            this.ultraTabPageControl14.Size = new System.Drawing.Size(414, 550);
            //
            //labelDefaultLag
            //
            this.labelDefaultLag.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.labelDefaultLag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // labelDefaultLag at y 131 heads delayPropertiesControlHost, which starts at y 152.
            this.labelDefaultLag.Location = new System.Drawing.Point(15, 131);
            this.labelDefaultLag.Name = "labelDefaultLag";
            this.labelDefaultLag.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelDefaultLag.Size = new System.Drawing.Size(347, 14);
            this.labelDefaultLag.TabIndex = 43919;
            this.labelDefaultLag.Text = "Standard Verzögerung für Liquiditätsfluss";
            this.labelDefaultLag.UseCompatibleTextRendering = true;
            //
            //checkBoxBudgetinformation
            //
            this.checkBoxBudgetinformation.Checked = true;
            this.checkBoxBudgetinformation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBudgetinformation.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxBudgetinformation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxBudgetinformation.Location = new System.Drawing.Point(30, 90);
            this.checkBoxBudgetinformation.Name = "checkBoxBudgetinformation";
            this.checkBoxBudgetinformation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // Height 38 gives the long caption room for two lines within 339 pixels.
            this.checkBoxBudgetinformation.Size = new System.Drawing.Size(339, 38);
            this.checkBoxBudgetinformation.TabIndex = 43916;
            // The caption is two literals joined into one string; the split falls inside
            // "verwenden." and does not show in the text.
            this.checkBoxBudgetinformation.Text = "Zahlungsinformationen (Kostenträger, Kostenstelle, Sachkonto, Kostenart) verwende" +
    "n.";
            this.checkBoxBudgetinformation.UseCompatibleTextRendering = true;
            this.checkBoxBudgetinformation.UseVisualStyleBackColor = false;
            //
            //labelBudgetInformation
            //
            this.labelBudgetInformation.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelBudgetInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBudgetInformation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelBudgetInformation.Location = new System.Drawing.Point(15, 14);
            // labelBudgetInformation at (15, 14) heads the three check boxes at y 33, 60 and 90.
            this.labelBudgetInformation.Name = "labelBudgetInformation";
            this.labelBudgetInformation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelBudgetInformation.Size = new System.Drawing.Size(135, 18);
            this.labelBudgetInformation.TabIndex = 43917;
            this.labelBudgetInformation.Text = "Zahlungsinformationen";
            this.labelBudgetInformation.UseCompatibleTextRendering = true;
            //
            //checkBoxBudgetProject
            //
            this.checkBoxBudgetProject.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            // AccessibleRole.None makes this box report no role to accessibility clients, instead
            // of the role a check box reports by default.
            this.checkBoxBudgetProject.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxBudgetProject.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxBudgetProject.Location = new System.Drawing.Point(31, 33);
            this.checkBoxBudgetProject.Name = "checkBoxBudgetProject";
            this.checkBoxBudgetProject.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxBudgetProject.Size = new System.Drawing.Size(137, 18);
            // Tab order on this page runs project 43914, tasks 43915, budget information 43916,
            // header 43917, lag host 43918, lag header 43919. Only the relative order of these
            // numbers matters.
            this.checkBoxBudgetProject.TabIndex = 43914;
            this.checkBoxBudgetProject.Text = "Zahlungen auf Projekten";
            this.checkBoxBudgetProject.UseCompatibleTextRendering = true;
            this.checkBoxBudgetProject.UseVisualStyleBackColor = false;
            //
            //checkBoxBudgetTasks
            //
            this.checkBoxBudgetTasks.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.checkBoxBudgetTasks.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxBudgetTasks.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxBudgetTasks.Location = new System.Drawing.Point(30, 60);
            this.checkBoxBudgetTasks.Name = "checkBoxBudgetTasks";
            this.checkBoxBudgetTasks.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxBudgetTasks.Size = new System.Drawing.Size(154, 18);
            this.checkBoxBudgetTasks.TabIndex = 43915;
            this.checkBoxBudgetTasks.Text = "Zahlungen auf Vorgängen";
            this.checkBoxBudgetTasks.UseCompatibleTextRendering = true;
            this.checkBoxBudgetTasks.UseVisualStyleBackColor = false;
            //
            //delayPropertiesControlHost
            //
            this.delayPropertiesControlHost.Location = new System.Drawing.Point(31, 152);
            this.delayPropertiesControlHost.Name = "delayPropertiesControlHost";
            // 267 by 56 is the area the hosted delay-properties control is laid out in.
            this.delayPropertiesControlHost.Size = new System.Drawing.Size(267, 56);
            this.delayPropertiesControlHost.TabIndex = 43918;
            this.delayPropertiesControlHost.Text = "elementHost1";
            // Child links delayPropertiesControl1 into this host; it must be constructed before
            // this line to appear.
            this.delayPropertiesControlHost.Child = this.delayPropertiesControl1;
            //
            //ultraTabPageControl13
            //
            this.ultraTabPageControl13.Controls.Add(this.labelSharePointStatus);
            // Page 13 gathers the SharePoint settings: URL, service-account login and password
            // fields, a status readout and a test button.
            this.ultraTabPageControl13.Controls.Add(this.label17);
            this.ultraTabPageControl13.Controls.Add(this.textBoxSharePointPassword);
            this.ultraTabPageControl13.Controls.Add(this.labelSharePointKennwort);
            this.ultraTabPageControl13.Controls.Add(this.textBoxSharePointLogin);
            this.ultraTabPageControl13.Controls.Add(this.labelSharePointLogin);
            this.ultraTabPageControl13.Controls.Add(this.labelSharePointDienstkonto);
            this.ultraTabPageControl13.Controls.Add(this.textBoxSharePointUrl);
            this.ultraTabPageControl13.Controls.Add(this.labelSharePointURL);
            this.ultraTabPageControl13.Controls.Add(this.labelSharePointEinstellungen);
            this.ultraTabPageControl13.Controls.Add(this.buttonSharePointTest);
            this.ultraTabPageControl13.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl13.Name = "ultraTabPageControl13";
            this.ultraTabPageControl13.Size = new System.Drawing.Size(414, 550);
            //
            //labelSharePointStatus
            //
            this.labelSharePointStatus.Cursor = System.Windows.Forms.Cursors.Default;
            // Red text with the caption "Disconnected" is the initial state of the status readout.
            this.labelSharePointStatus.ForeColor = System.Drawing.Color.Red;
            this.labelSharePointStatus.Location = new System.Drawing.Point(61, 40);
            this.labelSharePointStatus.Name = "labelSharePointStatus";
            this.labelSharePointStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelSharePointStatus.Size = new System.Drawing.Size(213, 16);
            this.labelSharePointStatus.TabIndex = 28;
            this.labelSharePointStatus.Text = "Disconnected";
            this.labelSharePointStatus.UseCompatibleTextRendering = true;
            //
            //label17
            //
            this.label17.Cursor = System.Windows.Forms.Cursors.Default;
            // label17 spans x 12 to 55 on row y 40, and the status label follows at x 61.
            this.label17.Location = new System.Drawing.Point(12, 40);
            this.label17.Name = "label17";
            this.label17.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label17.Size = new System.Drawing.Size(43, 16);
            this.label17.TabIndex = 27;
            this.label17.Text = "Status:";
            this.label17.UseCompatibleTextRendering = true;
            // From here on the status label auto-sizes, so its width follows its text instead of
            // the fixed 213 pixels set above.
            this.labelSharePointStatus.AutoSize = true;
            this.labelSharePointStatus.Cursor = System.Windows.Forms.Cursors.Default;
            // Cursor and color are assigned the same values again as above, so the label keeps the
            // default cursor and red text.
            this.labelSharePointStatus.ForeColor = System.Drawing.Color.Red;
        }
    }
}
