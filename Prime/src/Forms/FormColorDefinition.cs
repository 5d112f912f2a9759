/*
 * Runs a modal editor for either a color rule or an absence type. Both show four rows (Kalender,
 * Buchungsübersicht, Abwesenheitsbericht, Web), and each row has an Aktiv box, a bold box,
 * background, foreground and border pickers, plus Alle and Standard buttons. Each constructor
 * clones the entity into working copies. CommonInit then fills the controls through
 * UpdateControls, which detaches all handlers, writes the copies into the controls and previews,
 * and attaches the handlers again. User edits reach ValueChangedHandler, which copies every
 * control back into the copies, while the Aktiv, Alle and Standard handlers change the color copy
 * directly. IsValid and HasChanges decide whether OK is enabled, and OnSave copies the working
 * values onto the objects the caller passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using MessageBox = System.Windows.MessageBox;
using MessageBoxButtons = System.Windows.MessageBoxButton;
using MessageBoxIcon = System.Windows.MessageBoxImage;
using DialogResult = System.Windows.MessageBoxResult;
using Drawing = System.Drawing;
using Font = System.Drawing.Font;
using FontStyle = System.Drawing.FontStyle;
using Prime.Entities;
using Prime.Client.Caching;



namespace Prime.Client.Forms
{
    /// <summary>
    /// Builds on BaseDialog, whose IsValid, HasChanges and OnSave members are overridden here.
    /// UpdateDialogButtons is called after each refresh, so the OK button keeps following IsValid
    /// as the user edits.
    /// </summary>
    public class FormColorDefinition : BaseDialog
    {
        /// <summary>
        /// Holds the Bezeichnung text. ValueChangedHandler writes it to TypeDescription of the
        /// color copy in both modes, and in absence mode also to Description of the absence copy.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelShortDesc;
        private System.Windows.Forms.Label labelDescription;
        /// <summary>
        /// Holds the short code. CommonInit limits typing to 3 characters for absence types and 10
        /// for color rules. The designer placeholder text is replaced when UpdateControls first
        /// runs.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxShortDesc;
        /// <summary>
        /// Contains every control of the four color rows. UpdateControls enables it only when the
        /// current employee's CanEditColors is true.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxColors;
        /// <summary>
        /// Aktiv box of the report row. Its ticked state must match whether the report fields hold
        /// a non-marker color or bold, otherwise IsValid blocks OK.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorReportActive;
        /// <summary>
        /// Standard button of the report row. It overwrites all four rows with the report part of
        /// the default entry, without asking first.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton ultraButtonSetDefaultReport;
        /// <summary>
        /// Alle button of the report row. After a Yes it copies the report row's bold and colors
        /// onto every row.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton ultraButtonApplyAllReport;
        /// <summary>
        /// Report background picker. Its color goes to AdminReportBackColor of the color copy. In
        /// absence mode it goes to the absence copy only while ModuleEditColors is on.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerBackColorReport;
        /// <summary>
        /// Preview label of the report row. UpdateControls paints it with the row's colors and uses
        /// white or black where a color equals the transparent marker.
        /// </summary>
        private System.Windows.Forms.Label labelReport;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerBorderColorReport;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerForeColorReport;
        /// <summary>
        /// Sits behind labelReport and is a few pixels larger, so its BackColor shows as a frame in
        /// the row's border color.
        /// </summary>
        private System.Windows.Forms.Label labelReportBorder;
        /// <summary>
        /// Bold box of the report row. It is stored in ReportBold, which also counts toward the row
        /// being active in IsValid.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorBoldReport;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Aktiv box of the web row. It is handled by WebActiveCheckChanged, which clears the Web
        /// fields when unticked.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorWebActive;
        /// <summary>
        /// Aktiv box of the booking overview row, handled by BookingActiveCheckChanged.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorBookingOverviewActive;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Standard button of the web row. It applies the default's Web values to all four rows.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton ultraButtonSetDefaultWeb;
        /// <summary>
        /// Alle button of the web row. After confirmation it spreads the web values to every row.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton ultraButtonApplyAllWeb;
        /// <summary>
        /// Web background picker. It feeds WebBackColor, and the labelWeb preview falls back to
        /// white when this value equals the marker.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerBackColorWeb;
        private System.Windows.Forms.Label labelWeb;
        /// <summary>
        /// Standard button of the booking row. It uses the AdminBooking values of the default
        /// entry.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton ultraButtonSetDefaultBookingOverview;
        /// <summary>
        /// Alle button of the booking row. It spreads the AdminBooking values to all rows after a
        /// Yes.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton ultraButtonApplyAllBookingOverview;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerBorderColorWeb;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerBorderColorBookingOverview;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerForeColorWeb;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerForeColorBookingOverview;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerBackColorBookingOverview;
        /// <summary>
        /// Preview label of the booking row. It takes its font face and size from labelAdmin and
        /// only switches the style to bold.
        /// </summary>
        private System.Windows.Forms.Label labelBookingOverview;
        /// <summary>
        /// Standard button of the calendar row. It applies the default's Admin values to every row.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton ultraButtonSetDefaultAdmin;
        /// <summary>
        /// Alle button of the calendar row. It copies the Admin values to all rows after
        /// confirmation.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton ultraButtonApplyAllAdmin;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerBorderColorAdmin;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerForeColorAdmin;
        /// <summary>
        /// Calendar background picker. For an absence type with ModuleEditColors off, this one
        /// picker supplies the background of all four rows on the absence copy.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ultraColorPickerBackColorAdmin;
        /// <summary>
        /// Aktiv box of the calendar row. The calendar row reads and writes the entities' Admin
        /// fields without a Booking, Report or Web prefix.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorAdminActive;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorBoldWeb;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorBoldBookingOverview;
        /// <summary>
        /// Bold box of the calendar row. In absence mode with ModuleEditColors off it also supplies
        /// bold for the other three rows of the absence copy.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditorBold;
        /// <summary>
        /// Preview label of the calendar row. Its font is the base from which every preview font is
        /// rebuilt in UpdateControls.
        /// </summary>
        private System.Windows.Forms.Label labelAdmin;
        private System.Windows.Forms.Label labelWebBorder;
        private System.Windows.Forms.Label labelBookingOverviewBorder;
        /// <summary>
        /// Border swatch behind labelAdmin. It shows AdminBorderColor as it is, with no fallback
        /// color.
        /// </summary>
        private System.Windows.Forms.Label labelAdminBorder;
        /// <summary>
        /// Holds the five absence checkboxes and is enabled by the EditAbsenceTypes privilege.
        /// Their handlers are wired only in absence mode.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxAbsences;
        /// <summary>
        /// Urlaub box, tied to AbsenceClassId 1. Ticking it selects that class, and UpdateControls
        /// unticks the other two class boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxVacation;
        /// <summary>
        /// Maps straight to NeedsVerification on every change. It is not tied to the class value.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxApprovalRequired;
        /// <summary>
        /// Gleitzeit box, tied to AbsenceClassId 2.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxFlexTime;
        /// <summary>
        /// Maps straight to CanBeDeclared on every change.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxRequest;
        /// <summary>
        /// Fehlzeit box, tied to AbsenceClassId 0, which is also the class a new absence type
        /// starts with.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAbsence;
        /// <summary>
        /// Comment text. CommonInit raises the designer limit of 100 characters to 500.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxComment;

        /// <summary>
        /// original colordefinition
        /// </summary>
        private readonly ColorDefinition originalColorDefinition;

        /// <summary>
        /// internal copy of colordefiniton which the user should work on
        /// </summary>
        private readonly ColorDefinition internalColorDefinition;

        /// <summary>
        /// original absencetype
        /// </summary>
        private readonly AbsenceType originalAbsenceType;

        /// <summary>
        /// internal copy of absencetype which the user should work on
        /// </summary>
        private readonly AbsenceType internalAbsenceType;

        /// <summary>
        /// whether we are editing absence or not
        /// </summary>
        private readonly bool isAbsence;

        /// <summary>
        /// Marker for "no color", compared with every stored and picked color. A row counts as
        /// colored only when one of its colors differs from this value, and the Aktiv handlers
        /// write it to clear a row.
        /// </summary>
        private System.Drawing.Color convertedTransParent;

        /// <summary>
        /// whether the report checkbox is manually checked
        /// </summary>
        private bool manualSetReport;

        /// <summary>
        /// whether the admin checkbox is manually checked
        /// </summary>
        private bool manualSetAdmin;

        /// <summary>
        /// whether the booking checkbox is manually checked
        /// </summary>
        private bool manualSetBooking;

        /// <summary>
        /// whether the web checkbox is manually checked
        /// </summary>
        private bool manualSetWeb;

        /// <summary>
        /// current employee
        /// </summary>
        private Employee employee;

        /// <summary>
        /// default colors
        /// </summary>
        private Dictionary<Guid, ColorDefinition> colorDefinitionDefault;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="colorDefinition">colorDefinition to set</param>
        /// <param name="colorDefinitionDefaults">default colors for color definitions</param>
        public FormColorDefinition(ColorDefinition colorDefinition, Dictionary<Guid, ColorDefinition> colorDefinitionDefaults)
        {
            // Any failure below is reported and closes the dialog, so a caller never gets a
            // half-filled form.
            try
            {
                // Creates the controls first, because everything after this reads or writes them.
                InitializeComponent();

                // The dictionary is kept by reference. Only the Standard handlers read it, through
                // GetDefault.
                this.colorDefinitionDefault = colorDefinitionDefaults;
                // FromArgb rebuilds Transparent as a plain ARGB value without the known-color
                // name. System.Drawing.Color equality compares that name too, so only this form
                // matches colors read back from data or from the pickers in the != and == checks
                // below.
                this.convertedTransParent = Drawing.Color.FromArgb(Drawing.Color.Transparent.ToArgb());

                // The designer turns on the status strip and the Apply button. Both are switched
                // off here, which leaves OK and Cancel.
                this.ShowStatusStrip = false;
                this.ShowButtonApply = false;
                // Example: a rule whose State is New gets the title "Farbregel anlegen", and any
                // other state gets "Farbregel bearbeiten".
                this.Text = "Farbregel " + (colorDefinition.State == Common.EntityState.New ? "anlegen" : "bearbeiten");
                // Kept unchanged until OnSave writes the working values onto it.
                this.originalColorDefinition = colorDefinition;
                // The dialog edits a clone, so Cancel leaves the caller's object untouched. Values
                // reach the original only through OnSave.
                this.internalColorDefinition = new ColorDefinition((DataObjects.ColorDefinitionData)colorDefinition.InternalData.Clone(), 4);
                // AcceptChanges puts the copy into the Unchanged state. HasChanges and IsValid
                // rely on this, so the OK button stays disabled until the user edits something.
                this.internalColorDefinition.AcceptChanges();

                // Loads the logged-in user's employee entry from the cache. UpdateControls reads
                // its privileges and CanEditColors to enable the text boxes, the absence group and
                // the color group.
                this.employee = new Employee(CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id));

                if (colorDefinition.State == Common.EntityState.New)
                {
                    // MarkAsNew must follow AcceptChanges, otherwise the state would stay
                    // Unchanged and a new rule would be treated as an existing one.
                    this.internalColorDefinition.MarkAsNew();
                }


                // Runs last, once the working copy and its state are final, because it fills every
                // control from that copy.
                this.CommonInit();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                // Every handler in this form follows the same rule: report the exception, then
                // close the dialog instead of leaving it half initialised.
                this.Close();
            }
        }


        /// <summary>
        /// constructor for absencetype
        /// </summary>
        /// <param name="absenceType">absence type to set</param>
        /// <param name="colorDefinitionDefaults">Default colors for abscence types</param>
        public FormColorDefinition(AbsenceType absenceType, Dictionary<Guid, ColorDefinition> colorDefinitionDefaults)
        {
            try
            {
                // The controls must exist before CommonInit and the handlers touch them.
                InitializeComponent();

                // Same shared default dictionary as in the color-rule constructor, used only by
                // the Standard buttons.
                this.colorDefinitionDefault = colorDefinitionDefaults;
                // The marker has to be built before the New branch below, which writes it into the
                // caller's absence type.
                this.convertedTransParent = Drawing.Color.FromArgb(Drawing.Color.Transparent.ToArgb());

                // Hides the status strip and Apply button, as in the other constructor.
                this.ShowStatusStrip = false;
                this.ShowButtonApply = false;

                // Same employee lookup as in the color-rule constructor. It drives the privilege
                // checks in UpdateControls.
                this.employee = new Employee(CacheManager.Instance.EmployeeCache.Get(CacheManager.Instance.UserInfo.Id));


                // ColorDefinition entsprechend neuer Felder hier ergänzen um sie im Report anzeigen zu lassen und editieren zu können
                if (absenceType.State == Common.EntityState.New)
                {
                    // These writes go to the caller's object before it is cloned below. Both
                    // working copies therefore start with every row set to the marker, so no row
                    // counts as active until the user picks a color.
                    absenceType.AdminBackColor = this.convertedTransParent;
                    absenceType.AdminForeColor = this.convertedTransParent;
                    absenceType.AdminBorderColor = this.convertedTransParent;

                    absenceType.AdminBookingBackColor = this.convertedTransParent;
                    absenceType.AdminBookingForeColor = this.convertedTransParent;
                    absenceType.AdminBookingBorderColor = this.convertedTransParent;

                    absenceType.WebBackColor = this.convertedTransParent;
                    absenceType.WebForeColor = this.convertedTransParent;
                    absenceType.WebBorderColor = this.convertedTransParent;

                    absenceType.AdminReportBackColor = this.convertedTransParent;
                    absenceType.AdminReportForeColor = this.convertedTransParent;
                    absenceType.AdminReportBorderColor = this.convertedTransParent;
                    // Class 0 (Fehlzeit) is the starting class, so UpdateControls shows the
                    // Fehlzeit box ticked for a new absence type.
                    absenceType.AbsenceClassId = 0;
                }

                // Example: an existing absence type gets the title "Abwesenheit bearbeiten".
                this.Text = "Abwesenheit " + (absenceType.State == Common.EntityState.New ? "anlegen" : "bearbeiten");
                // The caller's absence type receives the absence fields in OnSave and is not
                // written before then, apart from the New defaults above.
                this.originalAbsenceType = absenceType;
                // Two clones are made from the same absence data. internalAbsenceType holds the
                // absence fields, and internalColorDefinition is what the color controls and
                // IsValid read. Both are accepted so that both start as Unchanged.
                this.internalAbsenceType = new AbsenceType((DataObjects.AbsenceTypeData)absenceType.InternalData.Clone());
                // The original color definition wraps the caller's own data rather than a clone,
                // so OnSave's color writes land on the absence type being edited.
                this.originalColorDefinition = new ColorDefinition(absenceType.InternalData, 4);
                // A second, separate clone of the same data. Edits to internalAbsenceType do not
                // show here, and each copy is saved from its own fields in OnSave.
                this.internalColorDefinition = new ColorDefinition((DataObjects.AbsenceTypeData)absenceType.InternalData.Clone(), 4);
                this.internalColorDefinition.AcceptChanges();
                // Accepting the absence copy as well keeps HasChanges false until the user edits
                // something.
                this.internalAbsenceType.AcceptChanges();

                if (absenceType.State == Common.EntityState.New)
                {
                    // This restores the New state that AcceptChanges cleared, the same as in the
                    // color-rule constructor.
                    this.internalColorDefinition.MarkAsNew();
                }
                // isAbsence is set before CommonInit. Field lengths, event wiring and the absence
                // checkboxes all branch on it.
                this.isAbsence = true;

                // Fills the controls and sets the text limits, now that isAbsence is true.
                this.CommonInit();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                this.Close();
            }
        }


        /// <summary>
        /// checks if input is valid
        /// </summary>
        protected override bool IsValid
        {
            // Example: for a color rule with the description "Krank", the report box ticked and
            // AdminReportBackColor red, the report clause is true == true. If the web row is
            // unticked and all its colors are the marker with bold off, that clause is false ==
            // false. With all clauses true, HasChanges decides the result.
            get
            {
                // A valid entry needs a description, and an absence type also needs one of the
                // three class boxes ticked. Each view's Aktiv box must match whether that view has
                // a non-transparent color or bold set. A ticked view with nothing chosen, or an
                // unticked view with leftover values, blocks OK, and so does an unchanged entry.
                return (!string.IsNullOrEmpty(this.internalColorDefinition.TypeDescription)) &&
                ((isAbsence && (this.checkBoxAbsence.Checked || this.checkBoxFlexTime.Checked || this.checkBoxVacation.Checked)) || (!isAbsence)) &&
                (this.ultraCheckEditorReportActive.Checked == (this.internalColorDefinition.AdminReportBackColor != this.convertedTransParent || this.internalColorDefinition.AdminReportForeColor != this.convertedTransParent || this.internalColorDefinition.AdminReportBorderColor != this.convertedTransParent || this.internalColorDefinition.ReportBold)) &&                        //Abwesenheitsbericht auswertbar
                (this.ultraCheckEditorAdminActive.Checked == (this.internalColorDefinition.AdminBackColor != this.convertedTransParent || this.internalColorDefinition.AdminForeColor != this.convertedTransParent || this.internalColorDefinition.AdminBorderColor != this.convertedTransParent || this.internalColorDefinition.AdminSetBold)) &&                              //Kalender auswertbar
                (this.ultraCheckEditorBookingOverviewActive.Checked == (this.internalColorDefinition.AdminBookingBackColor != this.convertedTransParent || this.internalColorDefinition.AdminBookingForeColor != this.convertedTransParent || this.internalColorDefinition.AdminBookingBorderColor != this.convertedTransParent || this.internalColorDefinition.AdminBookingBold)) &&   //Buchungsübersicht auswertbar
                (this.ultraCheckEditorWebActive.Checked == (this.internalColorDefinition.WebBackColor != this.convertedTransParent || this.internalColorDefinition.WebForeColor != this.convertedTransParent || this.internalColorDefinition.WebBorderColor != this.convertedTransParent || this.internalColorDefinition.WebBold)) &&                                           //Web auswertbar
                HasChanges;                                                                                                                                                                                //irgendwas wurde geändert

            }
        }

        /// <summary>
        /// saves the values
        /// </summary>
        /// <returns>true on success</returns>
        protected override bool OnSave()
        {
            // Any exception is reported, the dialog closes, and the method ends with the false at
            // its end.
            try
            {
                // For an absence type the absence fields are copied first, then the shared color
                // block below runs for both kinds of entry.
                if (this.isAbsence)
                {
                    // Values are copied property by property onto the caller's absence type, so
                    // only the fields listed here change on it.
                    this.originalAbsenceType.AdminSetBold = this.internalAbsenceType.AdminSetBold;

                    this.originalAbsenceType.BackColor = this.internalAbsenceType.BackColor;
                    this.originalAbsenceType.AdminForeColor = this.internalAbsenceType.AdminForeColor;
                    this.originalAbsenceType.AdminBorderColor = this.internalAbsenceType.AdminBorderColor;

                    this.originalAbsenceType.AdminBookingBold = this.internalAbsenceType.AdminBookingBold;
                    this.originalAbsenceType.AdminBookingBackColor = this.internalAbsenceType.AdminBookingBackColor;
                    this.originalAbsenceType.AdminBookingForeColor = this.internalAbsenceType.AdminBookingForeColor;
                    this.originalAbsenceType.AdminBookingBorderColor = this.internalAbsenceType.AdminBookingBorderColor;

                    this.originalAbsenceType.WebBold = this.internalAbsenceType.WebBold;
                    this.originalAbsenceType.WebBackColor = this.internalAbsenceType.WebBackColor;
                    this.originalAbsenceType.WebForeColor = this.internalAbsenceType.WebForeColor;
                    this.originalAbsenceType.WebBorderColor = this.internalAbsenceType.WebBorderColor;

                    this.originalAbsenceType.ReportBold = this.internalAbsenceType.ReportBold;
                    this.originalAbsenceType.AdminReportBackColor = this.internalAbsenceType.AdminReportBackColor;
                    this.originalAbsenceType.AdminReportForeColor = this.internalAbsenceType.AdminReportForeColor;
                    this.originalAbsenceType.AdminReportBorderColor = this.internalAbsenceType.AdminReportBorderColor;

                    // Texts and flags come after the colors. The class is copied as the number
                    // ValueChangedHandler last stored.
                    this.originalAbsenceType.Description = this.internalAbsenceType.Description;
                    this.originalAbsenceType.Comment = this.internalAbsenceType.Comment;
                    this.originalAbsenceType.ShortCode = this.internalAbsenceType.ShortCode;
                    this.originalAbsenceType.AbsenceClassId = this.internalAbsenceType.AbsenceClassId;
                    this.originalAbsenceType.CanBeDeclared = this.internalAbsenceType.CanBeDeclared;
                    this.originalAbsenceType.NeedsVerification = this.internalAbsenceType.NeedsVerification;
                    // Accepting the copy resets HasChanges, so a second save does nothing until
                    // the next edit.
                    this.internalAbsenceType.AcceptChanges();
                }

                // Runs after the absence block in both modes. For an absence type this object
                // wraps the caller's data, so where both copies set the same field the color
                // copy's value is written last.
                this.originalColorDefinition.AdminSetBold = this.internalColorDefinition.AdminSetBold;
                this.originalColorDefinition.AdminBackColor = this.internalColorDefinition.AdminBackColor;
                this.originalColorDefinition.AdminForeColor = this.internalColorDefinition.AdminForeColor;
                this.originalColorDefinition.AdminBorderColor = this.internalColorDefinition.AdminBorderColor;

                this.originalColorDefinition.AdminBookingBold = this.internalColorDefinition.AdminBookingBold;
                this.originalColorDefinition.AdminBookingBackColor = this.internalColorDefinition.AdminBookingBackColor;
                this.originalColorDefinition.AdminBookingForeColor = this.internalColorDefinition.AdminBookingForeColor;
                this.originalColorDefinition.AdminBookingBorderColor = this.internalColorDefinition.AdminBookingBorderColor;

                this.originalColorDefinition.WebBold = this.internalColorDefinition.WebBold;
                this.originalColorDefinition.WebBackColor = this.internalColorDefinition.WebBackColor;
                this.originalColorDefinition.WebForeColor = this.internalColorDefinition.WebForeColor;
                this.originalColorDefinition.WebBorderColor = this.internalColorDefinition.WebBorderColor;

                this.originalColorDefinition.ReportBold = this.internalColorDefinition.ReportBold;
                this.originalColorDefinition.AdminReportBackColor = this.internalColorDefinition.AdminReportBackColor;
                this.originalColorDefinition.AdminReportForeColor = this.internalColorDefinition.AdminReportForeColor;
                this.originalColorDefinition.AdminReportBorderColor = this.internalColorDefinition.AdminReportBorderColor;

                this.originalColorDefinition.Type = this.internalColorDefinition.Type;
                this.originalColorDefinition.Comment = this.internalColorDefinition.Comment;
                // TypeDescription carries the Bezeichnung text, which is the field IsValid
                // requires to be non-empty.
                this.originalColorDefinition.TypeDescription = this.internalColorDefinition.TypeDescription;
                this.originalColorDefinition.ShortCode = this.internalColorDefinition.ShortCode;
                // This is done after every field is copied, so the working copy counts as
                // unchanged only once the original holds its values.
                this.internalColorDefinition.AcceptChanges();

                // base.OnSave runs only after the original has been updated. On an exception it is
                // skipped and false is returned.
                return base.OnSave();
            }
            catch (Exception ex)
            {
                // After a failure the caller gets false from the return below, and base.OnSave
                // does not run.
                Globals.HandleException(ex);
                this.Close();
            }

            // Reached only after an exception, because a successful save returns base.OnSave's
            // result above.
            return false;
        }
      
        /// <summary>
        /// checks if anything has changed
        /// </summary>
        protected override bool HasChanges
        {
            // Only the State of the working copies counts. The controls are never compared with
            // the original entity.
            get
            {
                // Change tracking follows the copies that drive this dialog: the absence type and
                // the color definition for absences, the color definition otherwise.
                if (!this.isAbsence)
                {
                    // Example: after opening an existing rule, typing one character in Kommentar
                    // writes Comment on the copy, so State is expected to leave Unchanged and OK
                    // can enable.
                    return this.internalColorDefinition.State != Common.EntityState.Unchanged;
                }
                else
                {
                    // ValueChangedHandler writes both copies, but the Aktiv, Alle and Standard
                    // handlers write only the color copy. Checking both lets either kind of edit
                    // count.
                    return this.internalAbsenceType.State != Common.EntityState.Unchanged || this.internalColorDefinition.State != Common.EntityState.Unchanged;
                }
            }
        }

        /// <summary>
        /// handles loading of form
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            // Defers to the base dialog. The controls were already filled by CommonInit in the
            // constructor.
            base.OnLoad(e);
        }

        /// <summary>
        /// Shared by the text boxes, pickers, bold boxes and absence checkboxes. It passes the
        /// sender on, so the class logic and UpdateControls know which control fired.
        /// </summary>
        private void EventHandler(object sender, EventArgs e)
        {
            try
            {
                // A failure inside is caught here as well as inside ValueChangedHandler, so a
                // control event never ends with an unhandled exception from this form.
                this.ValueChangedHandler(sender);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                this.Close();
            }
        }

        /// <summary>
        /// The Aktiv box for the absence report. Unticking it clears bold and sets all three colors
        /// to the transparent marker, so the view stops counting as active and IsValid's match
        /// holds. Stored absences may still carry old values, which would otherwise keep the view
        /// active.
        /// </summary>
        private void ReportActiveCheckChanged(object sender, EventArgs e)
        {
            try
            {
                // Checked already holds the new value when CheckedChanged fires, so false means
                // the user has just unticked the box.
                if (!this.ultraCheckEditorReportActive.Checked)
                {
                    // Clearing bold as well as the colors matters, because ReportBold alone would
                    // keep the row active in IsValid.
                    this.internalColorDefinition.ReportBold = false;
                    // alte abwesenheiten haben noch die informationen gespeichert... dadurch wird die Farbregel bei nicht manuellem check nicht als aktiv betrachtet
                    this.internalColorDefinition.AdminReportBackColor = this.convertedTransParent;
                    this.internalColorDefinition.AdminReportForeColor = this.convertedTransParent;
                    this.internalColorDefinition.AdminReportBorderColor = this.convertedTransParent;
                    // An unticked view must not stay forced on by an earlier manual tick.
                    this.manualSetReport = false; // falls gerade manuell gedrückt wurde muss der Wert bei nicht aktiv auf false sein
                }
                else
                {
                    // Ticking a view that has no colors yet would be reset by UpdateControls,
                    // because the definition still reports it inactive. The flag keeps the box
                    // ticked until a color or bold makes the view active by itself.
                    this.manualSetReport = true; //bei nicht aktiv hat colorDef.Activ nicht bestand was in ultraCheckEditorReportActive angezeigt wird flasch wäre sonst falsch false zb
                }

                // Refreshes everything from the copy. With manualSetReport just set, the box stays
                // ticked and its pickers, bold box and buttons become enabled.
                this.UpdateControls(sender);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                this.Close();
            }
        }


        /// <summary>
        /// Same rule as the report view, for the booking overview.
        /// </summary>
        private void BookingActiveCheckChanged(object sender, EventArgs e)
        {
            try
            {
                // Same flow as ReportActiveCheckChanged, using the AdminBooking fields and
                // manualSetBooking.
                if (!this.ultraCheckEditorBookingOverviewActive.Checked)
                {
                    // Example: unticking while the booking back color is red and bold is on sets
                    // bold false and all three colors to the marker. As long as AdminBookingActive
                    // is then false, UpdateControls leaves the box unticked and disables the row.
                    this.internalColorDefinition.AdminBookingBold = false;
                    // alte abwesenheiten haben noch die informationen gespeichert... dadurch wird die Farbregel bei nicht manuellem check nicht als aktiv betrachtet
                    this.internalColorDefinition.AdminBookingBackColor = this.convertedTransParent;
                    this.internalColorDefinition.AdminBookingForeColor = this.convertedTransParent;
                    this.internalColorDefinition.AdminBookingBorderColor = this.convertedTransParent;
                    this.manualSetBooking = false; // falls gerade manuell gedrückt wurde muss der Wert bei nicht aktiv auf false sein
                }
                else
                {
                    // Without this flag UpdateControls would at once reset the box to
                    // AdminBookingActive, which is still false for a row with no colors.
                    this.manualSetBooking = true; //bei nicht aktiv hat colorDef.Activ nicht bestand was in ultraCheckEditorReportActive angezeigt wird flasch wäre sonst falsch false zb
                }

                // UpdateControls also calls UpdateDialogButtons, so OK may change state from this
                // click alone.
                this.UpdateControls(sender);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                this.Close();
            }
        }


        /// <summary>
        /// Same rule as the report view, for the calendar (Admin fields).
        /// </summary>
        private void AdminActiveCheckChanged(object sender, EventArgs e)
        {
            try
            {
                // The calendar row uses the plain Admin fields: AdminSetBold and AdminBack, Fore
                // and Border color.
                if (!this.ultraCheckEditorAdminActive.Checked)
                {
                    // AdminSetBold is the calendar's bold flag and counts toward the row being
                    // active, just like the colors.
                    this.internalColorDefinition.AdminSetBold = false;
                    // alte abwesenheiten haben noch die informationen gespeichert... dadurch wird die Farbregel bei nicht manuellem check nicht als aktiv betrachtet
                    this.internalColorDefinition.AdminBackColor = this.convertedTransParent;
                    this.internalColorDefinition.AdminForeColor = this.convertedTransParent;
                    this.internalColorDefinition.AdminBorderColor = this.convertedTransParent;
                    this.manualSetAdmin = false; // falls gerade manuell gedrückt wurde muss der Wert bei nicht aktiv auf false sein
                }
                else
                {
                    // Keeps the calendar box ticked until a color or bold makes AdminActive true
                    // on its own.
                    this.manualSetAdmin = true; //bei nicht aktiv hat colorDef.Activ nicht bestand was in ultraCheckEditorReportActive angezeigt wird flasch wäre sonst falsch false zb
                }

                // Refreshes the controls and OK state after the calendar row changes.
                this.UpdateControls(sender);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                this.Close();
            }
        }

        /// <summary>
        /// Same rule as the report view, for the web view.
        /// </summary>
        private void WebActiveCheckChanged(object sender, EventArgs e)
        {
            try
            {
                // Web row version of the same rule, using the Web fields and manualSetWeb.
                if (!this.ultraCheckEditorWebActive.Checked)
                {
                    // The web row's four values are cleared together, so WebActive can only be
                    // true again after a new pick.
                    this.internalColorDefinition.WebBold = false;
                    // alte abwesenheiten haben noch die informationen gespeichert... dadurch wird die Farbregel bei nicht manuellem check nicht als aktiv betrachtet
                    this.internalColorDefinition.WebBackColor = this.convertedTransParent;
                    this.internalColorDefinition.WebForeColor = this.convertedTransParent;
                    this.internalColorDefinition.WebBorderColor = this.convertedTransParent;
                    this.manualSetWeb = false; // falls gerade manuell gedrückt wurde muss der Wert bei nicht aktiv auf false sein
                }
                else
                {
                    // Without this flag the box would be reset to WebActive on the refresh below
                    // and could not be ticked on an empty row.
                    this.manualSetWeb = true; //bei nicht aktiv hat colorDef.Activ nicht bestand was in ultraCheckEditorReportActive angezeigt wird flasch wäre sonst falsch false zb
                }

                // The refresh runs the same way as for the other rows.
                this.UpdateControls(sender);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                this.Close();
            }
        }

        /// <summary>
        /// Copies every control into the working copies. Events are detached first because writing
        /// the copies and refreshing the controls would fire the same handlers again.
        /// UpdateControls attaches them again at the end.
        /// </summary>
        private void ValueChangedHandler(object sender)
        {
            try
            {
                // Handlers come off before any copy is written. UpdateControls at the end is where
                // they are attached again.
                this.DeRegisterEvents();
                if (this.isAbsence)
                {
                    // The calendar row's values always come from the calendar controls, whatever
                    // ModuleEditColors says.
                    this.internalAbsenceType.AdminSetBold = this.ultraCheckEditorBold.Checked;
                    this.internalAbsenceType.BackColor = this.ultraColorPickerBackColorAdmin.Color;
                    this.internalAbsenceType.AdminForeColor = this.ultraColorPickerForeColorAdmin.Color;
                    this.internalAbsenceType.AdminBorderColor = this.ultraColorPickerBorderColorAdmin.Color;

                    // When ModuleEditColors is off, every view of the absence type takes the
                    // calendar values. When it is on, each view uses its own pickers.
                    this.internalAbsenceType.AdminBookingBold = CacheManager.Instance.PrimeSettings.ModuleEditColors ? this.ultraCheckEditorBoldBookingOverview.Checked : this.ultraCheckEditorBold.Checked;
                    // Example with ModuleEditColors off: picking red in the calendar background
                    // picker sets AdminBookingBackColor, AdminReportBackColor and WebBackColor of
                    // the absence copy to red as well, whatever the other rows' pickers show.
                    this.internalAbsenceType.AdminBookingBackColor = CacheManager.Instance.PrimeSettings.ModuleEditColors ? this.ultraColorPickerBackColorBookingOverview.Color : this.ultraColorPickerBackColorAdmin.Color;
                    this.internalAbsenceType.AdminBookingForeColor = CacheManager.Instance.PrimeSettings.ModuleEditColors ? this.ultraColorPickerForeColorBookingOverview.Color : this.ultraColorPickerForeColorAdmin.Color;
                    this.internalAbsenceType.AdminBookingBorderColor = CacheManager.Instance.PrimeSettings.ModuleEditColors ? this.ultraColorPickerBorderColorBookingOverview.Color : this.ultraColorPickerBorderColorAdmin.Color;

                    this.internalAbsenceType.ReportBold = CacheManager.Instance.PrimeSettings.ModuleEditColors ? this.ultraCheckEditorBoldReport.Checked : this.ultraCheckEditorBold.Checked;
                    this.internalAbsenceType.AdminReportBackColor = CacheManager.Instance.PrimeSettings.ModuleEditColors ? this.ultraColorPickerBackColorReport.Color : this.ultraColorPickerBackColorAdmin.Color;
                    this.internalAbsenceType.AdminReportForeColor = CacheManager.Instance.PrimeSettings.ModuleEditColors ? this.ultraColorPickerForeColorReport.Color : this.ultraColorPickerForeColorAdmin.Color;
                    this.internalAbsenceType.AdminReportBorderColor = CacheManager.Instance.PrimeSettings.ModuleEditColors ? this.ultraColorPickerBorderColorReport.Color : this.ultraColorPickerBorderColorAdmin.Color;


                    this.internalAbsenceType.WebBold = CacheManager.Instance.PrimeSettings.ModuleEditColors ? this.ultraCheckEditorBoldWeb.Checked : this.ultraCheckEditorBold.Checked;
                    this.internalAbsenceType.WebBackColor = CacheManager.Instance.PrimeSettings.ModuleEditColors ? this.ultraColorPickerBackColorWeb.Color : this.ultraColorPickerBackColorAdmin.Color;
                    this.internalAbsenceType.WebForeColor = CacheManager.Instance.PrimeSettings.ModuleEditColors ? this.ultraColorPickerForeColorWeb.Color : this.ultraColorPickerForeColorAdmin.Color;
                    this.internalAbsenceType.WebBorderColor = CacheManager.Instance.PrimeSettings.ModuleEditColors ? this.ultraColorPickerBorderColorWeb.Color : this.ultraColorPickerBorderColorAdmin.Color;


                    // Texts are copied on every event, not only when a text box fired, so the
                    // absence copy always matches the boxes.
                    this.internalAbsenceType.Comment = this.textBoxComment.Text;
                    this.internalAbsenceType.Description = this.textBoxDescription.Text;
                    this.internalAbsenceType.ShortCode = this.textBoxShortDesc.Text;



                    // Only the box that raised the event may set the class. A box that was just
                    // unticked leaves the class as it was. The class values are: Fehlzeit 0,
                    // Urlaub 1, Gleitzeit 2. UpdateControls then ticks exactly the box matching
                    // that class.
                    if (sender == this.checkBoxAbsence && this.checkBoxAbsence.Checked)
                    {
                        this.internalAbsenceType.AbsenceClassId = 0;
                    }
                    // Example: unticking Gleitzeit leaves AbsenceClassId at 2. Because the sender
                    // is skipped in UpdateControls, the box stays unticked, so no class box is
                    // ticked and IsValid stays false until one is ticked again.
                    if (sender == this.checkBoxFlexTime && this.checkBoxFlexTime.Checked)
                    {
                        this.internalAbsenceType.AbsenceClassId = 2;
                    }
                    // The two flag boxes are copied on every event, unlike the class boxes, which
                    // react only to their own ticks.
                    this.internalAbsenceType.CanBeDeclared = this.checkBoxRequest.Checked;
                    this.internalAbsenceType.NeedsVerification = this.checkBoxApprovalRequired.Checked;
                    // Example: ticking Urlaub while Fehlzeit is ticked sets class 1 here.
                    // UpdateControls then unticks Fehlzeit and Gleitzeit and leaves Urlaub, the
                    // sender, as it is.
                    if (sender == this.checkBoxVacation && this.checkBoxVacation.Checked)
                    {
                        this.internalAbsenceType.AbsenceClassId = 1;
                    }
                }

                // The color definition always takes every view's own controls, whatever
                // ModuleEditColors says.
                this.internalColorDefinition.AdminSetBold = this.ultraCheckEditorBold.Checked;
                // The color copy takes each row's own pickers. IsValid and the previews read only
                // this copy.
                this.internalColorDefinition.AdminBackColor = this.ultraColorPickerBackColorAdmin.Color;
                this.internalColorDefinition.AdminForeColor = this.ultraColorPickerForeColorAdmin.Color;
                this.internalColorDefinition.AdminBorderColor = this.ultraColorPickerBorderColorAdmin.Color;

                this.internalColorDefinition.AdminBookingBold = this.ultraCheckEditorBoldBookingOverview.Checked;
                this.internalColorDefinition.AdminBookingBackColor = this.ultraColorPickerBackColorBookingOverview.Color;
                this.internalColorDefinition.AdminBookingForeColor = this.ultraColorPickerForeColorBookingOverview.Color;
                this.internalColorDefinition.AdminBookingBorderColor = this.ultraColorPickerBorderColorBookingOverview.Color;

                this.internalColorDefinition.ReportBold = this.ultraCheckEditorBoldReport.Checked;
                this.internalColorDefinition.AdminReportBackColor = this.ultraColorPickerBackColorReport.Color;
                this.internalColorDefinition.AdminReportForeColor = this.ultraColorPickerForeColorReport.Color;
                this.internalColorDefinition.AdminReportBorderColor = this.ultraColorPickerBorderColorReport.Color;

                this.internalColorDefinition.WebBold = this.ultraCheckEditorBoldWeb.Checked;
                this.internalColorDefinition.WebBackColor = this.ultraColorPickerBackColorWeb.Color;
                this.internalColorDefinition.WebForeColor = this.ultraColorPickerForeColorWeb.Color;
                this.internalColorDefinition.WebBorderColor = this.ultraColorPickerBorderColorWeb.Color;

                this.internalColorDefinition.Comment = this.textBoxComment.Text;
                // Bezeichnung goes into TypeDescription in both modes, which lets IsValid check
                // one field for color rules and absence types alike.
                this.internalColorDefinition.TypeDescription = this.textBoxDescription.Text;
                this.internalColorDefinition.ShortCode = this.textBoxShortDesc.Text;


                // UpdateControls is given the sender so that it does not reset the box the user is
                // clicking while its own event is still running.
                this.UpdateControls(sender);
                // Called after the refresh so OK follows IsValid and HasChanges on the copies as
                // they now stand.
                this.UpdateDialogButtons();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                this.Close();
            }
        }

        /// <summary>
        /// Copies the calendar's bold and colors onto all four views after a Yes. Default button is
        /// Yes.
        /// </summary>
        private void ApplyAllAdmin(object sender, EventArgs e)
        {
            try
            {
                // The answer Yes is preselected. On No, neither the copy nor the controls change.
                if (MessageBox.Show("Möchten Sie wirklich die Farben vom Kalender auf alle anderen übertragen?", "Farben übertragen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                {
                    // The values are read from the working copy, not the pickers, which already
                    // match it after the last change event.
                    this.ApplyColors(this.internalColorDefinition, this.internalColorDefinition.AdminSetBold, this.internalColorDefinition.AdminBackColor, this.internalColorDefinition.AdminForeColor, this.internalColorDefinition.AdminBorderColor);
                    // ApplyColors does not refresh the screen itself. Passing null lets
                    // UpdateControls rewrite every control, including all class boxes, from the
                    // copies.
                    this.UpdateControls(null);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                this.Close();
            }
        }

        /// <summary>
        /// Same as ApplyAllAdmin, with the booking overview row as the source.
        /// </summary>
        private void ApplyAllBookingOverview(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Möchten Sie wirklich die Farben von der Buchungsübersicht auf alle anderen übertragen?", "Farben übertragen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                {
                    // The booking values are written back onto the booking row too, which leaves
                    // that row unchanged, and the other three rows take them.
                    this.ApplyColors(this.internalColorDefinition, this.internalColorDefinition.AdminBookingBold, this.internalColorDefinition.AdminBookingBackColor, this.internalColorDefinition.AdminBookingForeColor, this.internalColorDefinition.AdminBookingBorderColor);
                    this.UpdateControls(null);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                this.Close();
            }
        }

        /// <summary>
        /// Same as ApplyAllAdmin, with the web row as the source.
        /// </summary>
        private void ApplyAllWeb(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Möchten Sie wirklich die Farben vom Web auf alle anderen übertragen?", "Farben übertragen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                {
                    // The Web bold flag and colors become the values of all four rows.
                    this.ApplyColors(this.internalColorDefinition, this.internalColorDefinition.WebBold, this.internalColorDefinition.WebBackColor, this.internalColorDefinition.WebForeColor, this.internalColorDefinition.WebBorderColor);
                    this.UpdateControls(null);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                this.Close();
            }
        }

        /// <summary>
        /// Same as ApplyAllAdmin, with the absence report row as the source.
        /// </summary>
        private void ApplyAllReport(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Möchten Sie wirklich die Farben vom Abwesenheitsbericht auf alle anderen übertragen?", "Farben übertragen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                {
                    // The report values, including ReportBold, become the values of all four rows.
                    this.ApplyColors(this.internalColorDefinition, this.internalColorDefinition.ReportBold, this.internalColorDefinition.AdminReportBackColor, this.internalColorDefinition.AdminReportForeColor, this.internalColorDefinition.AdminReportBorderColor);
                    this.UpdateControls(null);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                this.Close();
            }
        }





        /// <summary>
        /// Resets all four views to the calendar default of this entry. This happens without
        /// confirmation, unlike the Alle buttons.
        /// </summary>
        private void SetDefaultAdmin(object sender, EventArgs e)
        {
            ColorDefinition defaultColor;
            // GetDefault picks the default entry out of the dictionary passed to the constructor.
            defaultColor = this.internalColorDefinition.GetDefault(this.colorDefinitionDefault);
            // Only the calendar part of the default is used, but it is written into all four rows.
            // Example: a default calendar background of white becomes every row's background.
            this.ApplyColors(this.internalColorDefinition, defaultColor.AdminSetBold, defaultColor.AdminBackColor, defaultColor.AdminForeColor, defaultColor.AdminBorderColor);
            this.UpdateControls(null);
        }

        /// <summary>
        /// Resets all four views to the booking overview default.
        /// </summary>
        private void SetDefaultBookingOverview(object sender, EventArgs e)
        {
            ColorDefinition defaultColor;
            // The default entry is looked up again on each click, in the same way as for the
            // calendar.
            defaultColor = this.internalColorDefinition.GetDefault(this.colorDefinitionDefault);
            // The booking part of the default is written into all four rows.
            this.ApplyColors(this.internalColorDefinition, defaultColor.AdminBookingBold, defaultColor.AdminBookingBackColor, defaultColor.AdminBookingForeColor, defaultColor.AdminBookingBorderColor);
            this.UpdateControls(null);
        }

        /// <summary>
        /// Resets all four views to the web default.
        /// </summary>
        private void SetDefaultWeb(object sender, EventArgs e)
        {
            ColorDefinition defaultColor;
            defaultColor = this.internalColorDefinition.GetDefault(this.colorDefinitionDefault);
            // The Web part of the default is written into all four rows.
            this.ApplyColors(this.internalColorDefinition, defaultColor.WebBold, defaultColor.WebBackColor, defaultColor.WebForeColor, defaultColor.WebBorderColor);
            this.UpdateControls(null);
        }

        /// <summary>
        /// Resets all four views to the report default.
        /// </summary>
        private void SetDefaultReport(object sender, EventArgs e)
        {
            ColorDefinition defaultColor;
            defaultColor = this.internalColorDefinition.GetDefault(this.colorDefinitionDefault);
            // The report part of the default is written into all four rows.
            this.ApplyColors(this.internalColorDefinition, defaultColor.ReportBold, defaultColor.AdminReportBackColor, defaultColor.AdminReportForeColor, defaultColor.AdminReportBorderColor);
            this.UpdateControls(null);
        }

        /// <summary>
        /// commor initialisation
        /// </summary>
        private void CommonInit()
        {
            // Each constructor calls this only after its working copies are complete. A failure is
            // reported and closes the dialog.
            try
            {

                // KeyPreview makes the form receive key events before the focused control gets
                // them.
                this.KeyPreview = true;

                // The controls are filled before the length limits are set. The limits apply only
                // to typing, not to text that was already loaded.
                this.UpdateControls(null);

                // 500 replaces the designer limit of 100 for the comment.
                this.textBoxComment.MaxLength = 500;
                // Absence types allow 50 and 3 characters. Color rules allow 100 and 10.
                this.textBoxDescription.MaxLength = this.isAbsence ? 50 : 100;
                this.textBoxShortDesc.MaxLength = this.isAbsence ? 3 : 10;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                this.Close();
            }
        }


        /// <summary>
        /// register events of controls
        /// </summary>
        private void RegisterEvents()
        {
            // The class checkboxes are wired only for absence types. For color rules they never
            // feed the model.
            try
            {
                // isAbsence is readonly, so this test gives the same answer here and in
                // DeRegisterEvents for the whole life of the dialog, which keeps the two methods
                // in step.
                if (this.isAbsence)
                {
                    this.checkBoxAbsence.CheckedChanged += this.EventHandler;
                    this.checkBoxFlexTime.CheckedChanged += this.EventHandler;
                    this.checkBoxRequest.CheckedChanged += this.EventHandler;
                    this.checkBoxApprovalRequired.CheckedChanged += this.EventHandler;
                    this.checkBoxVacation.CheckedChanged += this.EventHandler;
                }
                // The Aktiv boxes get their own handlers instead of EventHandler, because
                // unticking must clear a row's values rather than copy the pickers.
                this.ultraCheckEditorReportActive.CheckedChanged += new EventHandler(this.ReportActiveCheckChanged);
                this.ultraCheckEditorBookingOverviewActive.CheckedChanged += new EventHandler(this.BookingActiveCheckChanged);
                this.ultraCheckEditorWebActive.CheckedChanged += new EventHandler(this.WebActiveCheckChanged);
                this.ultraCheckEditorAdminActive.CheckedChanged += new EventHandler(this.AdminActiveCheckChanged);
                // Each picker and bold box goes through EventHandler, so any single change copies
                // all controls into the copies, not only the changed one.
                this.ultraColorPickerBackColorBookingOverview.ValueChanged += this.EventHandler;
                this.ultraColorPickerForeColorBookingOverview.ValueChanged += this.EventHandler;
                this.ultraColorPickerBorderColorBookingOverview.ValueChanged += this.EventHandler;
                this.ultraCheckEditorBoldBookingOverview.CheckedChanged += this.EventHandler;
                // Button clicks are detached with the rest, so they cannot fire while a refresh is
                // writing the controls.
                this.ultraButtonApplyAllBookingOverview.Click += ApplyAllBookingOverview;
                this.ultraButtonSetDefaultBookingOverview.Click += SetDefaultBookingOverview;
                this.ultraColorPickerBackColorReport.ValueChanged += this.EventHandler;
                this.ultraColorPickerForeColorReport.ValueChanged += this.EventHandler;
                this.ultraColorPickerBorderColorReport.ValueChanged += this.EventHandler;
                this.ultraCheckEditorBoldReport.CheckedChanged += this.EventHandler;
                this.ultraButtonApplyAllReport.Click += ApplyAllReport;
                this.ultraButtonSetDefaultReport.Click += SetDefaultReport;
                this.ultraColorPickerBackColorAdmin.ValueChanged += this.EventHandler;
                this.ultraColorPickerForeColorAdmin.ValueChanged += this.EventHandler;
                this.ultraColorPickerBorderColorAdmin.ValueChanged += this.EventHandler;
                this.ultraCheckEditorBold.CheckedChanged += this.EventHandler;
                this.ultraButtonApplyAllAdmin.Click += ApplyAllAdmin;
                this.ultraButtonSetDefaultAdmin.Click += SetDefaultAdmin;
                this.ultraColorPickerBackColorWeb.ValueChanged += this.EventHandler;
                this.ultraColorPickerForeColorWeb.ValueChanged += this.EventHandler;
                this.ultraColorPickerBorderColorWeb.ValueChanged += this.EventHandler;
                this.ultraCheckEditorBoldWeb.CheckedChanged += this.EventHandler;
                this.ultraButtonApplyAllWeb.Click += ApplyAllWeb;
                this.ultraButtonSetDefaultWeb.Click += SetDefaultWeb;

                // TextChanged fires on each keystroke, so every character typed runs a full copy,
                // a refresh and an OK check.
                this.textBoxComment.TextChanged += this.EventHandler;
                this.textBoxDescription.TextChanged += this.EventHandler;
                this.textBoxShortDesc.TextChanged += this.EventHandler;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                this.Close();
            }
        }


        /// <summary>
        /// deregister events of controls
        /// </summary>
        private void DeRegisterEvents()
        {
            // This must mirror RegisterEvents exactly. A handler missed here would be added twice
            // on the next RegisterEvents and would then fire twice.
            try
            {
                // Removing a delegate that is not attached does nothing. Detaching twice in a row,
                // as ValueChangedHandler and then UpdateControls do, therefore causes no error.
                if (this.isAbsence)
                {
                    this.checkBoxAbsence.CheckedChanged -= this.EventHandler;
                    this.checkBoxFlexTime.CheckedChanged -= this.EventHandler;
                    this.checkBoxRequest.CheckedChanged -= this.EventHandler;
                    this.checkBoxApprovalRequired.CheckedChanged -= this.EventHandler;
                    this.checkBoxVacation.CheckedChanged -= this.EventHandler;
                }
                // A new delegate for the same instance and method compares equal to the one added,
                // so -= finds and removes it.
                this.ultraCheckEditorReportActive.CheckedChanged -= new EventHandler(this.ReportActiveCheckChanged);
                this.ultraCheckEditorBookingOverviewActive.CheckedChanged -= new EventHandler(this.BookingActiveCheckChanged);
                this.ultraCheckEditorWebActive.CheckedChanged -= new EventHandler(this.WebActiveCheckChanged);
                this.ultraCheckEditorAdminActive.CheckedChanged -= new EventHandler(this.AdminActiveCheckChanged);
                this.ultraColorPickerBackColorBookingOverview.ValueChanged -= this.EventHandler;
                this.ultraColorPickerForeColorBookingOverview.ValueChanged -= this.EventHandler;
                this.ultraColorPickerBorderColorBookingOverview.ValueChanged -= this.EventHandler;
                this.ultraCheckEditorBoldBookingOverview.CheckedChanged -= this.EventHandler;
                this.ultraButtonApplyAllBookingOverview.Click -= ApplyAllBookingOverview;
                this.ultraButtonSetDefaultBookingOverview.Click -= SetDefaultBookingOverview;
                this.ultraColorPickerBackColorReport.ValueChanged -= this.EventHandler;
                this.ultraColorPickerForeColorReport.ValueChanged -= this.EventHandler;
                this.ultraColorPickerBorderColorReport.ValueChanged -= this.EventHandler;
                this.ultraCheckEditorBoldReport.CheckedChanged -= this.EventHandler;
                this.ultraButtonApplyAllReport.Click -= ApplyAllReport;
                this.ultraButtonSetDefaultReport.Click -= SetDefaultReport;
                this.ultraColorPickerBackColorAdmin.ValueChanged -= this.EventHandler;
                this.ultraColorPickerForeColorAdmin.ValueChanged -= this.EventHandler;
                this.ultraColorPickerBorderColorAdmin.ValueChanged -= this.EventHandler;
                this.ultraCheckEditorBold.CheckedChanged -= this.EventHandler;
                this.ultraButtonApplyAllAdmin.Click -= ApplyAllAdmin;
                this.ultraButtonSetDefaultAdmin.Click -= SetDefaultAdmin;
                this.ultraColorPickerBackColorWeb.ValueChanged -= this.EventHandler;
                this.ultraColorPickerForeColorWeb.ValueChanged -= this.EventHandler;
                this.ultraColorPickerBorderColorWeb.ValueChanged -= this.EventHandler;
                this.ultraCheckEditorBoldWeb.CheckedChanged -= this.EventHandler;
                this.ultraButtonApplyAllWeb.Click -= ApplyAllWeb;
                this.ultraButtonSetDefaultWeb.Click -= SetDefaultWeb;

                this.textBoxComment.TextChanged -= this.EventHandler;
                this.textBoxDescription.TextChanged -= this.EventHandler;
                this.textBoxShortDesc.TextChanged -= this.EventHandler;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                this.Close();
            }
        }



        /// <summary>
        /// updates controls
        /// </summary>
        /// <param name="sender">sender which triggered this event</param>
        private void UpdateControls(object sender)
        {
            // Writes the working copy into the controls with events detached, so filling a picker
            // does not count as a user edit.
            try
            {
                // Detaching again here covers callers such as the Aktiv, Alle and Standard
                // handlers and CommonInit, which come here without going through
                // ValueChangedHandler.
                this.DeRegisterEvents();

                //admin
                this.ultraColorPickerBackColorAdmin.Color = this.internalColorDefinition.AdminBackColor;
                this.ultraColorPickerForeColorAdmin.Color = this.internalColorDefinition.AdminForeColor;
                this.ultraColorPickerBorderColorAdmin.Color = this.internalColorDefinition.AdminBorderColor;
                this.ultraCheckEditorBold.Checked = this.internalColorDefinition.AdminSetBold;

                //booking
                this.ultraColorPickerBackColorBookingOverview.Color = this.internalColorDefinition.AdminBookingBackColor;
                this.ultraColorPickerForeColorBookingOverview.Color = this.internalColorDefinition.AdminBookingForeColor;
                this.ultraColorPickerBorderColorBookingOverview.Color = this.internalColorDefinition.AdminBookingBorderColor;
                this.ultraCheckEditorBoldBookingOverview.Checked = this.internalColorDefinition.AdminBookingBold;

                //report
                this.ultraColorPickerBackColorReport.Color = this.internalColorDefinition.AdminReportBackColor;
                this.ultraColorPickerForeColorReport.Color = this.internalColorDefinition.AdminReportForeColor;
                this.ultraColorPickerBorderColorReport.Color = this.internalColorDefinition.AdminReportBorderColor;
                this.ultraCheckEditorBoldReport.Checked = this.internalColorDefinition.ReportBold;

                //web
                this.ultraColorPickerBackColorWeb.Color = this.internalColorDefinition.WebBackColor;
                this.ultraColorPickerForeColorWeb.Color = this.internalColorDefinition.WebForeColor;
                this.ultraColorPickerBorderColorWeb.Color = this.internalColorDefinition.WebBorderColor;
                this.ultraCheckEditorBoldWeb.Checked = this.internalColorDefinition.WebBold;

                //backColors als fallback weiß wenn keine farbe vorhanden
                this.labelAdmin.BackColor = this.internalColorDefinition.AdminBackColor == this.convertedTransParent ? Drawing.Color.White : this.internalColorDefinition.AdminBackColor;
                this.labelAdmin.ForeColor = this.internalColorDefinition.AdminForeColor == this.convertedTransParent ? Drawing.Color.Black : this.internalColorDefinition.AdminForeColor;
                // The font is rebuilt from labelAdmin's current font, which keeps its face and
                // size and only switches between bold and regular.
                this.labelAdmin.Font = new Font(this.labelAdmin.Font, this.internalColorDefinition.AdminSetBold ? FontStyle.Bold : FontStyle.Regular);
                // The border swatch takes the stored color as it is, with no white or black
                // fallback like the preview label.
                this.labelAdminBorder.BackColor = this.internalColorDefinition.AdminBorderColor;

                this.labelBookingOverview.BackColor = this.internalColorDefinition.AdminBookingBackColor == this.convertedTransParent ? Drawing.Color.White : this.internalColorDefinition.AdminBookingBackColor;
                this.labelBookingOverview.ForeColor = this.internalColorDefinition.AdminBookingForeColor == this.convertedTransParent ? Drawing.Color.Black : this.internalColorDefinition.AdminBookingForeColor;
                // Every preview font is built from labelAdmin's font, so all previews keep the
                // same face and size.
                this.labelBookingOverview.Font = new Font(this.labelAdmin.Font, this.internalColorDefinition.AdminBookingBold ? FontStyle.Bold : FontStyle.Regular);
                this.labelBookingOverviewBorder.BackColor = this.internalColorDefinition.AdminBookingBorderColor;

                this.labelWeb.BackColor = this.internalColorDefinition.WebBackColor == this.convertedTransParent ? Drawing.Color.White : this.internalColorDefinition.WebBackColor;
                this.labelWeb.ForeColor = this.internalColorDefinition.WebForeColor == this.convertedTransParent ? Drawing.Color.Black : this.internalColorDefinition.WebForeColor;
                // The web preview uses labelAdmin's font as its base, the same as the booking
                // preview.
                this.labelWeb.Font = new Font(this.labelAdmin.Font, this.internalColorDefinition.WebBold ? FontStyle.Bold : FontStyle.Regular);
                this.labelWebBorder.BackColor = this.internalColorDefinition.WebBorderColor;

                this.labelReport.BackColor = this.internalColorDefinition.AdminReportBackColor == this.convertedTransParent ? Drawing.Color.White : this.internalColorDefinition.AdminReportBackColor;
                this.labelReport.ForeColor = this.internalColorDefinition.AdminReportForeColor == this.convertedTransParent ? Drawing.Color.Black : this.internalColorDefinition.AdminReportForeColor;
                // The report preview uses the same rule, based on ReportBold.
                this.labelReport.Font = new Font(this.labelAdmin.Font, this.internalColorDefinition.ReportBold ? FontStyle.Bold : FontStyle.Regular);
                this.labelReportBorder.BackColor = this.internalColorDefinition.AdminReportBorderColor;

                // A view's box is ticked if the user ticked it manually or if the definition
                // itself reports the view active.
                this.ultraCheckEditorReportActive.Checked = this.manualSetReport || this.internalColorDefinition.ReportActive;
                this.ultraCheckEditorAdminActive.Checked = this.manualSetAdmin || this.internalColorDefinition.AdminActive;
                this.ultraCheckEditorBookingOverviewActive.Checked = this.manualSetBooking || this.internalColorDefinition.AdminBookingActive;
                this.ultraCheckEditorWebActive.Checked = this.manualSetWeb || this.internalColorDefinition.WebActive;
                // Once the definition is active by itself, the manual flag is no longer needed. A
                // later clearing of the colors should then untick the box again.
                if (this.internalColorDefinition.ReportActive && this.manualSetReport)
                {
                    this.manualSetReport = false; // da nun befehl von system kommt werden die farben verwendet da colorDefinition aktiv ist und des color tabs ist
                }
                // Example: ticking calendar Aktiv on an empty row sets manualSetAdmin, which keeps
                // the box ticked. Once a back color is picked and AdminActive turns true, the flag
                // is cleared here, and unticking later clears the row as usual.
                if (this.internalColorDefinition.AdminActive && this.manualSetAdmin)
                {
                    this.manualSetAdmin = false;
                }
                if (this.internalColorDefinition.AdminBookingActive && this.manualSetBooking)
                {
                    this.manualSetBooking = false;
                }
                if (this.internalColorDefinition.WebActive && this.manualSetWeb)
                {
                    this.manualSetWeb = false;
                }

                // Privileges decide first. For absence types, the Editable flag of the original
                // below decides the text boxes and class boxes.
                this.textBoxDescription.Enabled = this.employee.Privileges.EditAbsenceTypes;
                this.textBoxShortDesc.Enabled = this.employee.Privileges.EditAbsenceTypes;
                this.groupBoxAbsences.Enabled = this.employee.Privileges.EditAbsenceTypes;

                // A disabled group box disables all its child controls. Without CanEditColors no
                // row can be edited, whatever the Aktiv boxes enable below.
                this.groupBoxColors.Enabled = this.employee.CanEditColors;

                // Pickers, bold and Alle of each view are usable only while that view's Aktiv box
                // is ticked.
                this.ultraColorPickerBackColorBookingOverview.Enabled = this.ultraCheckEditorBookingOverviewActive.Checked;
                // Each row's controls follow that row's Aktiv box as it was just set from the
                // manual flag or the definition.
                this.ultraColorPickerForeColorBookingOverview.Enabled = this.ultraCheckEditorBookingOverviewActive.Checked;
                this.ultraColorPickerBorderColorBookingOverview.Enabled = this.ultraCheckEditorBookingOverviewActive.Checked;
                this.ultraCheckEditorBoldBookingOverview.Enabled = this.ultraCheckEditorBookingOverviewActive.Checked;
                this.ultraButtonApplyAllBookingOverview.Enabled = this.ultraCheckEditorBookingOverviewActive.Checked;
                this.ultraColorPickerBackColorReport.Enabled = this.ultraCheckEditorReportActive.Checked;
                this.ultraColorPickerForeColorReport.Enabled = this.ultraCheckEditorReportActive.Checked;
                this.ultraColorPickerBorderColorReport.Enabled = this.ultraCheckEditorReportActive.Checked;
                this.ultraCheckEditorBoldReport.Enabled = this.ultraCheckEditorReportActive.Checked;
                this.ultraButtonApplyAllReport.Enabled = this.ultraCheckEditorReportActive.Checked;
                this.ultraColorPickerBackColorAdmin.Enabled = this.ultraCheckEditorAdminActive.Checked;
                this.ultraColorPickerForeColorAdmin.Enabled = this.ultraCheckEditorAdminActive.Checked;
                this.ultraColorPickerBorderColorAdmin.Enabled = this.ultraCheckEditorAdminActive.Checked;
                this.ultraCheckEditorBold.Enabled = this.ultraCheckEditorAdminActive.Checked;
                this.ultraButtonApplyAllAdmin.Enabled = this.ultraCheckEditorAdminActive.Checked;
                this.ultraColorPickerBackColorWeb.Enabled = this.ultraCheckEditorWebActive.Checked;
                this.ultraColorPickerForeColorWeb.Enabled = this.ultraCheckEditorWebActive.Checked;
                this.ultraColorPickerBorderColorWeb.Enabled = this.ultraCheckEditorWebActive.Checked;
                this.ultraCheckEditorBoldWeb.Enabled = this.ultraCheckEditorWebActive.Checked;
                this.ultraButtonApplyAllWeb.Enabled = this.ultraCheckEditorWebActive.Checked;

                // The color rule's texts are shown first. For an absence type they are replaced by
                // the absence type's own texts just below.
                this.textBoxDescription.Text = this.internalColorDefinition.TypeDescription;
                this.textBoxShortDesc.Text = this.internalColorDefinition.ShortCode;
                this.textBoxComment.Text = this.internalColorDefinition.Comment;

                if (isAbsence)
                {
                    // Editable on the caller's absence type can lock the class boxes and the texts
                    // even for a user with EditAbsenceTypes. The two flag boxes are not included
                    // and follow the absence group only.
                    this.checkBoxAbsence.Enabled = this.originalAbsenceType.Editable;
                    this.checkBoxFlexTime.Enabled = this.originalAbsenceType.Editable;
                    this.checkBoxVacation.Enabled = this.originalAbsenceType.Editable;
                    this.textBoxDescription.Enabled = this.originalAbsenceType.Editable;
                    this.textBoxShortDesc.Enabled = this.originalAbsenceType.Editable;

                    this.textBoxShortDesc.Text = this.internalAbsenceType.ShortCode;
                    this.textBoxDescription.Text = this.internalAbsenceType.Description;
                    this.textBoxComment.Text = this.internalAbsenceType.Comment;

                    // The box that raised this update is skipped, so its Checked value is not
                    // rewritten while its own CheckedChanged is still running.
                    if (sender != this.checkBoxFlexTime)
                    {
                        // Called with null, as from CommonInit and the button handlers, all three
                        // class boxes are set, so exactly one is ticked for class 0, 1 or 2.
                        this.checkBoxFlexTime.Checked = this.internalAbsenceType.AbsenceClassId == 2;
                    }
                    if (sender != this.checkBoxAbsence)
                    {
                        this.checkBoxAbsence.Checked = this.internalAbsenceType.AbsenceClassId == 0;
                    }
                    // The flag boxes are always rewritten from the absence copy, because
                    // ValueChangedHandler has already copied their current state into it.
                    this.checkBoxRequest.Checked = this.internalAbsenceType.CanBeDeclared;
                    this.checkBoxApprovalRequired.Checked = this.internalAbsenceType.NeedsVerification;
                    if (sender != this.checkBoxVacation)
                    {
                        this.checkBoxVacation.Checked = this.internalAbsenceType.AbsenceClassId == 1;
                    }
                }
                // The Standard buttons follow the same Aktiv boxes as the Alle buttons, so a row
                // that is not active can neither spread nor reset colors.
                this.ultraButtonSetDefaultBookingOverview.Enabled = this.ultraCheckEditorBookingOverviewActive.Checked;
                this.ultraButtonSetDefaultReport.Enabled = this.ultraCheckEditorReportActive.Checked;
                this.ultraButtonSetDefaultAdmin.Enabled = this.ultraCheckEditorAdminActive.Checked;
                this.ultraButtonSetDefaultWeb.Enabled = this.ultraCheckEditorWebActive.Checked;
                this.ultraButtonApplyAllBookingOverview.Enabled = this.ultraCheckEditorBookingOverviewActive.Checked;
                this.ultraButtonApplyAllReport.Enabled = this.ultraCheckEditorReportActive.Checked;
                this.ultraButtonApplyAllAdmin.Enabled = this.ultraCheckEditorAdminActive.Checked;
                this.ultraButtonApplyAllWeb.Enabled = this.ultraCheckEditorWebActive.Checked;
                // Checks OK against IsValid and HasChanges on the updated copies before the
                // handlers are attached again.
                this.UpdateDialogButtons();
                // Events are attached last, after every control holds its final value.
                this.RegisterEvents();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                this.Close();
            }
        }

        /// <summary>
        /// Writes one set of bold and colors into all four views of the given definition. The
        /// parameter name does not limit it to absence types.
        /// </summary>
        private void ApplyColors(ColorDefinition absenceType, bool bold, Drawing.Color back, Drawing.Color fore, Drawing.Color border)
        {
            absenceType.AdminSetBold = bold;
            absenceType.AdminBackColor = back;
            absenceType.AdminForeColor = fore;
            absenceType.AdminBorderColor = border;

            absenceType.WebBold = bold;
            absenceType.WebBackColor = back;
            absenceType.WebForeColor = fore;
            absenceType.WebBorderColor = border;

            absenceType.ReportBold = bold;
            absenceType.AdminReportBackColor = back;
            absenceType.AdminReportForeColor = fore;
            absenceType.AdminReportBorderColor = border;

            absenceType.AdminBookingBold = bold;
            absenceType.AdminBookingBackColor = back;
            absenceType.AdminBookingForeColor = fore;
            absenceType.AdminBookingBorderColor = border;
        }
        #region Windows-Komponenten-Generierter Code

        /// <summary>
        /// Container for components that need disposing. The shown InitializeComponent never
        /// assigns it, so it stays null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Disposes the container, if there is one, when Dispose is called explicitly, then leaves
        /// the base form to dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The disposing test skips managed cleanup when Dispose runs from finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // Always reached, so the base form's cleanup runs whether or not the container exists.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and sets starting values. The constructors and
        /// CommonInit later override several of them: the title, the Apply button and status strip,
        /// the text limits and the short code text.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelShortDesc = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.textBoxShortDesc = new System.Windows.Forms.TextBox();
            this.groupBoxColors = new System.Windows.Forms.GroupBox();
            this.ultraCheckEditorReportActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraButtonSetDefaultReport = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonApplyAllReport = new Infragistics.Win.Misc.UltraButton();
            this.ultraColorPickerBackColorReport = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.labelReport = new System.Windows.Forms.Label();
            this.ultraColorPickerBorderColorReport = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraColorPickerForeColorReport = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.labelReportBorder = new System.Windows.Forms.Label();
            this.ultraCheckEditorBoldReport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.ultraCheckEditorWebActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorBookingOverviewActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ultraButtonSetDefaultWeb = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonApplyAllWeb = new Infragistics.Win.Misc.UltraButton();
            this.ultraColorPickerBackColorWeb = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.labelWeb = new System.Windows.Forms.Label();
            this.ultraButtonSetDefaultBookingOverview = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonApplyAllBookingOverview = new Infragistics.Win.Misc.UltraButton();
            this.ultraColorPickerBorderColorWeb = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraColorPickerBorderColorBookingOverview = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraColorPickerForeColorWeb = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraColorPickerForeColorBookingOverview = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraColorPickerBackColorBookingOverview = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.labelBookingOverview = new System.Windows.Forms.Label();
            this.ultraButtonSetDefaultAdmin = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonApplyAllAdmin = new Infragistics.Win.Misc.UltraButton();
            this.ultraColorPickerBorderColorAdmin = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraColorPickerForeColorAdmin = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraColorPickerBackColorAdmin = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraCheckEditorAdminActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorBoldWeb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorBoldBookingOverview = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraCheckEditorBold = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.labelAdmin = new System.Windows.Forms.Label();
            this.labelWebBorder = new System.Windows.Forms.Label();
            this.labelBookingOverviewBorder = new System.Windows.Forms.Label();
            this.labelAdminBorder = new System.Windows.Forms.Label();
            this.checkBoxVacation = new System.Windows.Forms.CheckBox();
            this.checkBoxApprovalRequired = new System.Windows.Forms.CheckBox();
            this.checkBoxRequest = new System.Windows.Forms.CheckBox();
            this.checkBoxFlexTime = new System.Windows.Forms.CheckBox();
            this.checkBoxAbsence = new System.Windows.Forms.CheckBox();
            this.groupBoxAbsences = new System.Windows.Forms.GroupBox();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.panelMain.SuspendLayout();
            this.groupBoxColors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorReportActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBackColorReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBorderColorReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerForeColorReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBoldReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorWebActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBookingOverviewActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBackColorWeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBorderColorWeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBorderColorBookingOverview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerForeColorWeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerForeColorBookingOverview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBackColorBookingOverview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBorderColorAdmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerForeColorAdmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBackColorAdmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAdminActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBoldWeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBoldBookingOverview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBold)).BeginInit();
            this.groupBoxAbsences.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(524, 4);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(616, 4);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(4);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(708, 4);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.groupBoxAbsences);
            this.panelMain.Controls.Add(this.groupBoxColors);
            this.panelMain.Controls.Add(this.textBoxShortDesc);
            this.panelMain.Controls.Add(this.textBoxComment);
            this.panelMain.Controls.Add(this.textBoxDescription);
            this.panelMain.Controls.Add(this.labelShortDesc);
            this.panelMain.Controls.Add(this.labelDescription);
            this.panelMain.Margin = new System.Windows.Forms.Padding(4);
            this.panelMain.Size = new System.Drawing.Size(798, 292);
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(18, 9);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(70, 17);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Bezeichnung";
            this.labelDescription.UseCompatibleTextRendering = true;
            // 
            // labelShortDesc
            // 
            this.labelShortDesc.AutoSize = true;
            this.labelShortDesc.Location = new System.Drawing.Point(668, 9);
            this.labelShortDesc.Name = "labelShortDesc";
            this.labelShortDesc.Size = new System.Drawing.Size(36, 17);
            this.labelShortDesc.TabIndex = 4;
            this.labelShortDesc.Text = "Kürzel";
            this.labelShortDesc.UseCompatibleTextRendering = true;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(95, 6);
            this.textBoxDescription.MaxLength = 100;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(559, 20);
            this.textBoxDescription.TabIndex = 0;
            // 
            // textBoxShortDesc
            // 
            this.textBoxShortDesc.Location = new System.Drawing.Point(710, 6);
            this.textBoxShortDesc.MaxLength = 10;
            this.textBoxShortDesc.Name = "textBoxShortDesc";
            this.textBoxShortDesc.Size = new System.Drawing.Size(78, 20);
            this.textBoxShortDesc.TabIndex = 1;
            this.textBoxShortDesc.Text = "CCCCCCCCCC";
            // 
            // groupBoxColors
            // 
            this.groupBoxColors.Controls.Add(this.ultraCheckEditorReportActive);
            this.groupBoxColors.Controls.Add(this.ultraButtonSetDefaultReport);
            this.groupBoxColors.Controls.Add(this.ultraButtonApplyAllReport);
            this.groupBoxColors.Controls.Add(this.ultraColorPickerBackColorReport);
            this.groupBoxColors.Controls.Add(this.labelReport);
            this.groupBoxColors.Controls.Add(this.ultraColorPickerBorderColorReport);
            this.groupBoxColors.Controls.Add(this.ultraColorPickerForeColorReport);
            this.groupBoxColors.Controls.Add(this.labelReportBorder);
            this.groupBoxColors.Controls.Add(this.ultraCheckEditorBoldReport);
            this.groupBoxColors.Controls.Add(this.label9);
            this.groupBoxColors.Controls.Add(this.ultraCheckEditorWebActive);
            this.groupBoxColors.Controls.Add(this.ultraCheckEditorBookingOverviewActive);
            this.groupBoxColors.Controls.Add(this.label6);
            this.groupBoxColors.Controls.Add(this.label5);
            this.groupBoxColors.Controls.Add(this.label3);
            this.groupBoxColors.Controls.Add(this.label1);
            this.groupBoxColors.Controls.Add(this.label4);
            this.groupBoxColors.Controls.Add(this.ultraButtonSetDefaultWeb);
            this.groupBoxColors.Controls.Add(this.ultraButtonApplyAllWeb);
            this.groupBoxColors.Controls.Add(this.ultraColorPickerBackColorWeb);
            this.groupBoxColors.Controls.Add(this.labelWeb);
            this.groupBoxColors.Controls.Add(this.ultraButtonSetDefaultBookingOverview);
            this.groupBoxColors.Controls.Add(this.ultraButtonApplyAllBookingOverview);
            this.groupBoxColors.Controls.Add(this.ultraColorPickerBorderColorWeb);
            this.groupBoxColors.Controls.Add(this.ultraColorPickerBorderColorBookingOverview);
            this.groupBoxColors.Controls.Add(this.ultraColorPickerForeColorWeb);
            this.groupBoxColors.Controls.Add(this.ultraColorPickerForeColorBookingOverview);
            this.groupBoxColors.Controls.Add(this.ultraColorPickerBackColorBookingOverview);
            this.groupBoxColors.Controls.Add(this.labelBookingOverview);
            this.groupBoxColors.Controls.Add(this.ultraButtonSetDefaultAdmin);
            this.groupBoxColors.Controls.Add(this.ultraButtonApplyAllAdmin);
            this.groupBoxColors.Controls.Add(this.ultraColorPickerBorderColorAdmin);
            this.groupBoxColors.Controls.Add(this.ultraColorPickerForeColorAdmin);
            this.groupBoxColors.Controls.Add(this.ultraColorPickerBackColorAdmin);
            this.groupBoxColors.Controls.Add(this.ultraCheckEditorAdminActive);
            this.groupBoxColors.Controls.Add(this.ultraCheckEditorBoldWeb);
            this.groupBoxColors.Controls.Add(this.ultraCheckEditorBoldBookingOverview);
            this.groupBoxColors.Controls.Add(this.ultraCheckEditorBold);
            this.groupBoxColors.Controls.Add(this.labelAdmin);
            this.groupBoxColors.Controls.Add(this.labelWebBorder);
            this.groupBoxColors.Controls.Add(this.labelBookingOverviewBorder);
            this.groupBoxColors.Controls.Add(this.labelAdminBorder);
            this.groupBoxColors.Location = new System.Drawing.Point(20, 151);
            this.groupBoxColors.Name = "groupBoxColors";
            this.groupBoxColors.Size = new System.Drawing.Size(773, 161);
            this.groupBoxColors.TabIndex = 1;
            this.groupBoxColors.TabStop = false;
            this.groupBoxColors.Text = "Farben";
            // 
            // ultraCheckEditorReportActive
            // 
            this.ultraCheckEditorReportActive.Location = new System.Drawing.Point(14, 102);
            this.ultraCheckEditorReportActive.Name = "ultraCheckEditorReportActive";
            this.ultraCheckEditorReportActive.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditorReportActive.TabIndex = 15;
            // 
            // ultraButtonSetDefaultReport
            // 
            this.ultraButtonSetDefaultReport.Location = new System.Drawing.Point(693, 103);
            this.ultraButtonSetDefaultReport.Name = "ultraButtonSetDefaultReport";
            this.ultraButtonSetDefaultReport.Size = new System.Drawing.Size(75, 23);
            this.ultraButtonSetDefaultReport.TabIndex = 21;
            this.ultraButtonSetDefaultReport.Text = "Standard";
            // 
            // ultraButtonApplyAllReport
            // 
            this.ultraButtonApplyAllReport.Location = new System.Drawing.Point(640, 103);
            this.ultraButtonApplyAllReport.Name = "ultraButtonApplyAllReport";
            this.ultraButtonApplyAllReport.Size = new System.Drawing.Size(47, 23);
            this.ultraButtonApplyAllReport.TabIndex = 20;
            this.ultraButtonApplyAllReport.Text = "Alle";
            // 
            // ultraColorPickerBackColorReport
            // 
            this.ultraColorPickerBackColorReport.Location = new System.Drawing.Point(190, 103);
            this.ultraColorPickerBackColorReport.Name = "ultraColorPickerBackColorReport";
            this.ultraColorPickerBackColorReport.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPickerBackColorReport.TabIndex = 17;
            this.ultraColorPickerBackColorReport.Text = "Control";
            // 
            // labelReport
            // 
            this.labelReport.Location = new System.Drawing.Point(42, 105);
            this.labelReport.Name = "labelReport";
            this.labelReport.Size = new System.Drawing.Size(115, 15);
            this.labelReport.TabIndex = 84;
            this.labelReport.Text = "Abwesenheitsbericht";
            this.labelReport.UseCompatibleTextRendering = true;
            // 
            // ultraColorPickerBorderColorReport
            // 
            this.ultraColorPickerBorderColorReport.Location = new System.Drawing.Point(490, 103);
            this.ultraColorPickerBorderColorReport.Name = "ultraColorPickerBorderColorReport";
            this.ultraColorPickerBorderColorReport.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPickerBorderColorReport.TabIndex = 19;
            this.ultraColorPickerBorderColorReport.Text = "Control";
            // 
            // ultraColorPickerForeColorReport
            // 
            this.ultraColorPickerForeColorReport.Location = new System.Drawing.Point(340, 103);
            this.ultraColorPickerForeColorReport.Name = "ultraColorPickerForeColorReport";
            this.ultraColorPickerForeColorReport.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPickerForeColorReport.TabIndex = 18;
            this.ultraColorPickerForeColorReport.Text = "Control";
            // 
            // labelReportBorder
            // 
            this.labelReportBorder.BackColor = System.Drawing.Color.Coral;
            this.labelReportBorder.Location = new System.Drawing.Point(39, 103);
            this.labelReportBorder.Name = "labelReportBorder";
            this.labelReportBorder.Size = new System.Drawing.Size(121, 19);
            this.labelReportBorder.TabIndex = 82;
            this.labelReportBorder.UseCompatibleTextRendering = true;
            // 
            // ultraCheckEditorBoldReport
            // 
            this.ultraCheckEditorBoldReport.Location = new System.Drawing.Point(168, 103);
            this.ultraCheckEditorBoldReport.Name = "ultraCheckEditorBoldReport";
            this.ultraCheckEditorBoldReport.Size = new System.Drawing.Size(16, 20);
            this.ultraCheckEditorBoldReport.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(39, 103);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(123, 21);
            this.label9.TabIndex = 85;
            this.label9.UseCompatibleTextRendering = true;
            // 
            // ultraCheckEditorWebActive
            // 
            this.ultraCheckEditorWebActive.Location = new System.Drawing.Point(14, 129);
            this.ultraCheckEditorWebActive.Name = "ultraCheckEditorWebActive";
            this.ultraCheckEditorWebActive.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditorWebActive.TabIndex = 22;
            // 
            // ultraCheckEditorBookingOverviewActive
            // 
            this.ultraCheckEditorBookingOverviewActive.Location = new System.Drawing.Point(14, 75);
            this.ultraCheckEditorBookingOverviewActive.Name = "ultraCheckEditorBookingOverviewActive";
            this.ultraCheckEditorBookingOverviewActive.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditorBookingOverviewActive.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(490, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 17);
            this.label6.TabIndex = 50;
            this.label6.Text = "Rahmen";
            this.label6.UseCompatibleTextRendering = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(340, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 17);
            this.label5.TabIndex = 47;
            this.label5.Text = "Vordergrund";
            this.label5.UseCompatibleTextRendering = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(155, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 17);
            this.label3.TabIndex = 44;
            this.label3.Text = "Bold";
            this.label3.UseCompatibleTextRendering = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 17);
            this.label1.TabIndex = 42;
            this.label1.Text = "Aktiv";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(190, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 17);
            this.label4.TabIndex = 46;
            this.label4.Text = "Hintergrund";
            this.label4.UseCompatibleTextRendering = true;
            // 
            // ultraButtonSetDefaultWeb
            // 
            this.ultraButtonSetDefaultWeb.Location = new System.Drawing.Point(693, 129);
            this.ultraButtonSetDefaultWeb.Name = "ultraButtonSetDefaultWeb";
            this.ultraButtonSetDefaultWeb.Size = new System.Drawing.Size(75, 23);
            this.ultraButtonSetDefaultWeb.TabIndex = 28;
            this.ultraButtonSetDefaultWeb.Text = "Standard";
            // 
            // ultraButtonApplyAllWeb
            // 
            this.ultraButtonApplyAllWeb.Location = new System.Drawing.Point(640, 129);
            this.ultraButtonApplyAllWeb.Name = "ultraButtonApplyAllWeb";
            this.ultraButtonApplyAllWeb.Size = new System.Drawing.Size(47, 23);
            this.ultraButtonApplyAllWeb.TabIndex = 27;
            this.ultraButtonApplyAllWeb.Text = "Alle";
            // 
            // ultraColorPickerBackColorWeb
            // 
            this.ultraColorPickerBackColorWeb.Location = new System.Drawing.Point(190, 129);
            this.ultraColorPickerBackColorWeb.Name = "ultraColorPickerBackColorWeb";
            this.ultraColorPickerBackColorWeb.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPickerBackColorWeb.TabIndex = 24;
            this.ultraColorPickerBackColorWeb.Text = "Control";
            // 
            // labelWeb
            // 
            this.labelWeb.Location = new System.Drawing.Point(41, 131);
            this.labelWeb.Name = "labelWeb";
            this.labelWeb.Size = new System.Drawing.Size(116, 17);
            this.labelWeb.TabIndex = 71;
            this.labelWeb.Text = "Web";
            this.labelWeb.UseCompatibleTextRendering = true;
            // 
            // ultraButtonSetDefaultBookingOverview
            // 
            this.ultraButtonSetDefaultBookingOverview.Location = new System.Drawing.Point(693, 75);
            this.ultraButtonSetDefaultBookingOverview.Name = "ultraButtonSetDefaultBookingOverview";
            this.ultraButtonSetDefaultBookingOverview.Size = new System.Drawing.Size(75, 23);
            this.ultraButtonSetDefaultBookingOverview.TabIndex = 14;
            this.ultraButtonSetDefaultBookingOverview.Text = "Standard";
            // 
            // ultraButtonApplyAllBookingOverview
            // 
            this.ultraButtonApplyAllBookingOverview.Location = new System.Drawing.Point(640, 75);
            this.ultraButtonApplyAllBookingOverview.Name = "ultraButtonApplyAllBookingOverview";
            this.ultraButtonApplyAllBookingOverview.Size = new System.Drawing.Size(47, 23);
            this.ultraButtonApplyAllBookingOverview.TabIndex = 13;
            this.ultraButtonApplyAllBookingOverview.Text = "Alle";
            // 
            // ultraColorPickerBorderColorWeb
            // 
            this.ultraColorPickerBorderColorWeb.Location = new System.Drawing.Point(490, 129);
            this.ultraColorPickerBorderColorWeb.Name = "ultraColorPickerBorderColorWeb";
            this.ultraColorPickerBorderColorWeb.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPickerBorderColorWeb.TabIndex = 26;
            this.ultraColorPickerBorderColorWeb.Text = "Control";
            // 
            // ultraColorPickerBorderColorBookingOverview
            // 
            this.ultraColorPickerBorderColorBookingOverview.Location = new System.Drawing.Point(490, 75);
            this.ultraColorPickerBorderColorBookingOverview.Name = "ultraColorPickerBorderColorBookingOverview";
            this.ultraColorPickerBorderColorBookingOverview.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPickerBorderColorBookingOverview.TabIndex = 12;
            this.ultraColorPickerBorderColorBookingOverview.Text = "Control";
            // 
            // ultraColorPickerForeColorWeb
            // 
            this.ultraColorPickerForeColorWeb.Location = new System.Drawing.Point(340, 129);
            this.ultraColorPickerForeColorWeb.Name = "ultraColorPickerForeColorWeb";
            this.ultraColorPickerForeColorWeb.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPickerForeColorWeb.TabIndex = 25;
            this.ultraColorPickerForeColorWeb.Text = "Control";
            // 
            // ultraColorPickerForeColorBookingOverview
            // 
            this.ultraColorPickerForeColorBookingOverview.Location = new System.Drawing.Point(340, 75);
            this.ultraColorPickerForeColorBookingOverview.Name = "ultraColorPickerForeColorBookingOverview";
            this.ultraColorPickerForeColorBookingOverview.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPickerForeColorBookingOverview.TabIndex = 11;
            this.ultraColorPickerForeColorBookingOverview.Text = "Control";
            // 
            // ultraColorPickerBackColorBookingOverview
            // 
            this.ultraColorPickerBackColorBookingOverview.Location = new System.Drawing.Point(190, 75);
            this.ultraColorPickerBackColorBookingOverview.Name = "ultraColorPickerBackColorBookingOverview";
            this.ultraColorPickerBackColorBookingOverview.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPickerBackColorBookingOverview.TabIndex = 10;
            this.ultraColorPickerBackColorBookingOverview.Text = "Control";
            // 
            // labelBookingOverview
            // 
            this.labelBookingOverview.Location = new System.Drawing.Point(41, 77);
            this.labelBookingOverview.Name = "labelBookingOverview";
            this.labelBookingOverview.Size = new System.Drawing.Size(116, 17);
            this.labelBookingOverview.TabIndex = 63;
            this.labelBookingOverview.Text = "Buchungsübersicht";
            this.labelBookingOverview.UseCompatibleTextRendering = true;
            // 
            // ultraButtonSetDefaultAdmin
            // 
            this.ultraButtonSetDefaultAdmin.Location = new System.Drawing.Point(693, 45);
            this.ultraButtonSetDefaultAdmin.Name = "ultraButtonSetDefaultAdmin";
            this.ultraButtonSetDefaultAdmin.Size = new System.Drawing.Size(75, 23);
            this.ultraButtonSetDefaultAdmin.TabIndex = 7;
            this.ultraButtonSetDefaultAdmin.Text = "Standard";
            // 
            // ultraButtonApplyAllAdmin
            // 
            this.ultraButtonApplyAllAdmin.Location = new System.Drawing.Point(640, 45);
            this.ultraButtonApplyAllAdmin.Name = "ultraButtonApplyAllAdmin";
            this.ultraButtonApplyAllAdmin.Size = new System.Drawing.Size(47, 23);
            this.ultraButtonApplyAllAdmin.TabIndex = 6;
            this.ultraButtonApplyAllAdmin.Text = "Alle";
            // 
            // ultraColorPickerBorderColorAdmin
            // 
            this.ultraColorPickerBorderColorAdmin.Location = new System.Drawing.Point(490, 47);
            this.ultraColorPickerBorderColorAdmin.Name = "ultraColorPickerBorderColorAdmin";
            this.ultraColorPickerBorderColorAdmin.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPickerBorderColorAdmin.TabIndex = 5;
            this.ultraColorPickerBorderColorAdmin.Text = "Control";
            // 
            // ultraColorPickerForeColorAdmin
            // 
            this.ultraColorPickerForeColorAdmin.Location = new System.Drawing.Point(340, 47);
            this.ultraColorPickerForeColorAdmin.Name = "ultraColorPickerForeColorAdmin";
            this.ultraColorPickerForeColorAdmin.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPickerForeColorAdmin.TabIndex = 4;
            this.ultraColorPickerForeColorAdmin.Text = "Control";
            // 
            // ultraColorPickerBackColorAdmin
            // 
            this.ultraColorPickerBackColorAdmin.Location = new System.Drawing.Point(190, 47);
            this.ultraColorPickerBackColorAdmin.Name = "ultraColorPickerBackColorAdmin";
            this.ultraColorPickerBackColorAdmin.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPickerBackColorAdmin.TabIndex = 2;
            this.ultraColorPickerBackColorAdmin.Text = "Control";
            // 
            // ultraCheckEditorAdminActive
            // 
            this.ultraCheckEditorAdminActive.Location = new System.Drawing.Point(14, 49);
            this.ultraCheckEditorAdminActive.Name = "ultraCheckEditorAdminActive";
            this.ultraCheckEditorAdminActive.Size = new System.Drawing.Size(17, 20);
            this.ultraCheckEditorAdminActive.TabIndex = 0;
            // 
            // ultraCheckEditorBoldWeb
            // 
            this.ultraCheckEditorBoldWeb.Location = new System.Drawing.Point(168, 129);
            this.ultraCheckEditorBoldWeb.Name = "ultraCheckEditorBoldWeb";
            this.ultraCheckEditorBoldWeb.Size = new System.Drawing.Size(16, 20);
            this.ultraCheckEditorBoldWeb.TabIndex = 23;
            // 
            // ultraCheckEditorBoldBookingOverview
            // 
            this.ultraCheckEditorBoldBookingOverview.Location = new System.Drawing.Point(168, 75);
            this.ultraCheckEditorBoldBookingOverview.Name = "ultraCheckEditorBoldBookingOverview";
            this.ultraCheckEditorBoldBookingOverview.Size = new System.Drawing.Size(16, 20);
            this.ultraCheckEditorBoldBookingOverview.TabIndex = 9;
            // 
            // ultraCheckEditorBold
            // 
            this.ultraCheckEditorBold.Location = new System.Drawing.Point(168, 47);
            this.ultraCheckEditorBold.Name = "ultraCheckEditorBold";
            this.ultraCheckEditorBold.Size = new System.Drawing.Size(16, 20);
            this.ultraCheckEditorBold.TabIndex = 1;
            // 
            // labelAdmin
            // 
            this.labelAdmin.Location = new System.Drawing.Point(41, 51);
            this.labelAdmin.Name = "labelAdmin";
            this.labelAdmin.Size = new System.Drawing.Size(116, 17);
            this.labelAdmin.TabIndex = 56;
            this.labelAdmin.Text = "Kalender";
            this.labelAdmin.UseCompatibleTextRendering = true;
            // 
            // labelWebBorder
            // 
            this.labelWebBorder.BackColor = System.Drawing.Color.Turquoise;
            this.labelWebBorder.Location = new System.Drawing.Point(39, 129);
            this.labelWebBorder.Name = "labelWebBorder";
            this.labelWebBorder.Size = new System.Drawing.Size(120, 21);
            this.labelWebBorder.TabIndex = 78;
            this.labelWebBorder.UseCompatibleTextRendering = true;
            // 
            // labelBookingOverviewBorder
            // 
            this.labelBookingOverviewBorder.BackColor = System.Drawing.Color.DarkRed;
            this.labelBookingOverviewBorder.Location = new System.Drawing.Point(39, 75);
            this.labelBookingOverviewBorder.Name = "labelBookingOverviewBorder";
            this.labelBookingOverviewBorder.Size = new System.Drawing.Size(120, 21);
            this.labelBookingOverviewBorder.TabIndex = 79;
            this.labelBookingOverviewBorder.UseCompatibleTextRendering = true;
            // 
            // labelAdminBorder
            // 
            this.labelAdminBorder.BackColor = System.Drawing.Color.DarkOrange;
            this.labelAdminBorder.Location = new System.Drawing.Point(39, 49);
            this.labelAdminBorder.Name = "labelAdminBorder";
            this.labelAdminBorder.Size = new System.Drawing.Size(120, 21);
            this.labelAdminBorder.TabIndex = 80;
            this.labelAdminBorder.UseCompatibleTextRendering = true;
            // 
            // checkBoxVacation
            // 
            this.checkBoxVacation.AutoSize = true;
            this.checkBoxVacation.Location = new System.Drawing.Point(16, 26);
            this.checkBoxVacation.Name = "checkBoxVacation";
            this.checkBoxVacation.Size = new System.Drawing.Size(57, 18);
            this.checkBoxVacation.TabIndex = 0;
            this.checkBoxVacation.Text = "Urlaub";
            this.checkBoxVacation.UseCompatibleTextRendering = true;
            this.checkBoxVacation.UseVisualStyleBackColor = true;
            // 
            // checkBoxApprovalRequired
            // 
            this.checkBoxApprovalRequired.AutoSize = true;
            this.checkBoxApprovalRequired.Location = new System.Drawing.Point(119, 50);
            this.checkBoxApprovalRequired.Name = "checkBoxApprovalRequired";
            this.checkBoxApprovalRequired.Size = new System.Drawing.Size(136, 18);
            this.checkBoxApprovalRequired.TabIndex = 4;
            this.checkBoxApprovalRequired.Text = "genehmigungspflichtig";
            this.checkBoxApprovalRequired.UseCompatibleTextRendering = true;
            this.checkBoxApprovalRequired.UseVisualStyleBackColor = true;
            // 
            // checkBoxRequest
            // 
            this.checkBoxRequest.AutoSize = true;
            this.checkBoxRequest.Location = new System.Drawing.Point(100, 26);
            this.checkBoxRequest.Name = "checkBoxRequest";
            this.checkBoxRequest.Size = new System.Drawing.Size(84, 18);
            this.checkBoxRequest.TabIndex = 3;
            this.checkBoxRequest.Text = "beantragbar";
            this.checkBoxRequest.UseCompatibleTextRendering = true;
            this.checkBoxRequest.UseVisualStyleBackColor = true;
            // 
            // checkBoxFlexTime
            // 
            this.checkBoxFlexTime.AutoSize = true;
            this.checkBoxFlexTime.Location = new System.Drawing.Point(16, 50);
            this.checkBoxFlexTime.Name = "checkBoxFlexTime";
            this.checkBoxFlexTime.Size = new System.Drawing.Size(64, 18);
            this.checkBoxFlexTime.TabIndex = 1;
            this.checkBoxFlexTime.Text = "Gleitzeit";
            this.checkBoxFlexTime.UseCompatibleTextRendering = true;
            this.checkBoxFlexTime.UseVisualStyleBackColor = true;
            // 
            // checkBoxAbsence
            // 
            this.checkBoxAbsence.AutoSize = true;
            this.checkBoxAbsence.Location = new System.Drawing.Point(16, 74);
            this.checkBoxAbsence.Name = "checkBoxAbsence";
            this.checkBoxAbsence.Size = new System.Drawing.Size(63, 18);
            this.checkBoxAbsence.TabIndex = 2;
            this.checkBoxAbsence.Text = "Fehlzeit";
            this.checkBoxAbsence.UseCompatibleTextRendering = true;
            this.checkBoxAbsence.UseVisualStyleBackColor = true;
            // 
            // groupBoxAbsences
            // 
            this.groupBoxAbsences.Controls.Add(this.checkBoxVacation);
            this.groupBoxAbsences.Controls.Add(this.checkBoxApprovalRequired);
            this.groupBoxAbsences.Controls.Add(this.checkBoxFlexTime);
            this.groupBoxAbsences.Controls.Add(this.checkBoxRequest);
            this.groupBoxAbsences.Controls.Add(this.checkBoxAbsence);
            this.groupBoxAbsences.Location = new System.Drawing.Point(515, 40);
            this.groupBoxAbsences.Name = "groupBoxAbsences";
            this.groupBoxAbsences.Size = new System.Drawing.Size(271, 104);
            this.groupBoxAbsences.TabIndex = 0;
            this.groupBoxAbsences.TabStop = false;
            this.groupBoxAbsences.Text = "Abwesenheit";
            // 
            // textBoxComment
            // 
            this.textBoxComment.AcceptsReturn = true;
            this.textBoxComment.Location = new System.Drawing.Point(18, 40);
            this.textBoxComment.MaxLength = 100;
            this.textBoxComment.Multiline = true;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(493, 89);
            this.textBoxComment.TabIndex = 0;
            // 
            // FormColorDefinition
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 345);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormColorDefinition";
            this.ShowButtonApply = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOk = true;
            this.ShowDialogButtonPanel = true;
            this.ShowStatusStrip = true;
            this.Text = "Regel bearbeiten";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.groupBoxColors.ResumeLayout(false);
            this.groupBoxColors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorReportActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBackColorReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBorderColorReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerForeColorReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBoldReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorWebActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBookingOverviewActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBackColorWeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBorderColorWeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBorderColorBookingOverview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerForeColorWeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerForeColorBookingOverview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBackColorBookingOverview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBorderColorAdmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerForeColorAdmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPickerBackColorAdmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorAdminActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBoldWeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBoldBookingOverview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorBold)).EndInit();
            this.groupBoxAbsences.ResumeLayout(false);
            this.groupBoxAbsences.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
