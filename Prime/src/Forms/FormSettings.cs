/*
 * Declares the program settings dialog as a BaseDialog, with one field per control spread over an
 * outer tab control and two nested tab controls, plus fields for the settings controller, an
 * updating flag, the current employee and the document-server connection state. The constructor
 * first builds every control through InitializeComponent and only then hides the Apply button and
 * turns on the save prompt, so both switches act on a dialog whose controls already exist. Nothing
 * in the constructor loads values into the controls or assigns the controller, employee or flags,
 * so they keep their language defaults of null and false after construction. Radio button groups,
 * tab page ownership and hosted content depend on the parent containers set in the layout code,
 * not on the order in which the fields are declared.
 */
using System.Windows.Forms;
using Prime.Client;
using Prime.Security;
using Prime.DataObjects;
using Prime.Controller;
using Prime.Client.Controls.Grids;
using Infragistics.Win.UltraWinGrid;
using Prime.Client.Controls;

namespace Prime.Client.Forms
{
    /// <summary>
    ///     Formular fü die Programmeinstellungen
    /// </summary>
    public partial class FormSettings : BaseDialog
    {
        /// <summary>
        /// Controller for the program settings this dialog shows and edits.
        /// </summary>
        private Prime.Controller.PrimeSettingsController controller;
        /// <summary>
        /// A bool field starts as false, and the constructor does not set it, so it is false on
        /// every newly built dialog.
        /// </summary>
        private bool isUpdating;
        /// <summary>
        /// Starts as null, and the constructor assigns no employee, so any code that reads this
        /// field has to handle the null case.
        /// </summary>
        private Prime.DataObjects.EmployeeData currentEmployee;
        /// <summary>
        /// Connection state for the document-server tab, kept per dialog instance.
        /// </summary>
        private bool sharePointIsConnected;
        /// <summary>
        /// Designer-owned container for non-visual components such as the tooltip and image list,
        /// so they are disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A ToolTip stores each control's hover text inside the ToolTip component itself, set per
        /// control through SetToolTip, so the texts do not appear as properties of the individual
        /// controls.
        /// </summary>
        private System.Windows.Forms.ToolTip ToolTip1;
        /// <summary>
        /// Controls that use this list refer to its images by index or key, so reordering or
        /// removing images shifts what an index-based control shows.
        /// </summary>
        private System.Windows.Forms.ImageList ImageList1;
        /// <summary>
        /// Top-level tab control; each settings area below has its own page in it.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControlSettngs;
        /// <summary>
        /// Controls on a shared controls page appear on every tab of the tab control that owns it.
        /// Three such page fields are declared, matching the three UltraTabControl fields, so a
        /// control moved onto one of them shows on all tabs of that one control.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlResources;
        /// <summary>
        /// Each UltraTabPageControl is the client area of a single tab. Which tab control and which
        /// tab a page belongs to is set when the tabs are created, so the numbered page names
        /// further down say nothing about their position on screen.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlEMail;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlWeb;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlLogin;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlProject;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlAssignments;
        /// <summary>
        /// A TextBox accepts any text, so these address fields have no format of their own; an
        /// empty box and a malformed address both reach whatever code reads the Text property.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxEmailArchive;
        private System.Windows.Forms.TextBox textBoxEMailNewCustomer;
        private System.Windows.Forms.TextBox textBoxEmailNewProjects;
        /// <summary>
        /// Server, user, password and sender fields go together with the port editor, the SSL
        /// checkbox and the mail test button further down to describe one outgoing mail connection.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxMailserver;
        private System.Windows.Forms.TextBox textBoxMailUser;
        private System.Windows.Forms.TextBox textBoxMailPassword;
        private System.Windows.Forms.TextBox textBoxMailFrom;
        private System.Windows.Forms.CheckBox checkBoxMailAsHTML;
        private System.Windows.Forms.TextBox textBoxEmailMilestone;
        private System.Windows.Forms.TextBox textBoxEmailAlarm;
        private System.Windows.Forms.TextBox textBoxEmailTimeExceeded;
        private System.Windows.Forms.TextBox textBoxEmailTimeLack;
        private System.Windows.Forms.TextBox textBoxEmailEdit;
        private System.Windows.Forms.Label labelEMailArchive;
        private System.Windows.Forms.Label labelEMailNewCustomer;
        private System.Windows.Forms.Label labelEMailNewProject;
        private System.Windows.Forms.Label labelEmailServer;
        private System.Windows.Forms.Label labelEmailAddresses;
        private System.Windows.Forms.Label labelMailserver;
        private System.Windows.Forms.Label labelMailServerPort;
        private System.Windows.Forms.Label labelMailUser;
        private System.Windows.Forms.Label labelMailPassword;
        private System.Windows.Forms.Label labelMailFrom;
        private System.Windows.Forms.Label labelEmailMilestone;
        private System.Windows.Forms.Label labelEmailAlarm;
        private System.Windows.Forms.Label labelEmailTimeExceeded;
        private System.Windows.Forms.Label labelEmailTimeLack;
        private System.Windows.Forms.Label labelEmailEdit;
        private System.Windows.Forms.Label labelFortschrittsangabe;
        private System.Windows.Forms.Label labelFortschritterfassung;
        /// <summary>
        /// Unlike the radio buttons further down, each CheckBox keeps its own checked state, so any
        /// combination of these options, including none or all of them, can be set at once.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTimeDuration;
        private System.Windows.Forms.CheckBox chkProzentAnzeigen;
        private System.Windows.Forms.CheckBox chkServiceAnzeigen;
        private System.Windows.Forms.CheckBox chkTarifeAnzeigen;
        private System.Windows.Forms.CheckBox chkMustHaveDescription;
        private System.Windows.Forms.Label labelProzent;
        private System.Windows.Forms.Label labelProz;
        private System.Windows.Forms.CheckBox chkAufgaben;
        private System.Windows.Forms.CheckBox chkTimeFromTo;
        private System.Windows.Forms.TextBox textBoxWartung;
        private System.Windows.Forms.CheckBox chkWartung;
        /// <summary>
        /// A button acts only through its Click handler; the password rule editors further down and
        /// checkBoxAutoLogin are separate controls with their own values.
        /// </summary>
        private System.Windows.Forms.Button buttonChangePassword;
        private System.Windows.Forms.CheckBox checkBoxAutoLogin;
        private System.Windows.Forms.Label labelPasswordRules;
        private System.Windows.Forms.Label labelChangePassword;
        private System.Windows.Forms.Label labelPasswordDurationUnit;
        /// <summary>
        /// Each password rule has a caption label, and the duration rule has an extra unit label
        /// beside its editor.
        /// </summary>
        private System.Windows.Forms.Label labelPasswordCount;
        private System.Windows.Forms.Label labelPasswordDuration;
        private System.Windows.Forms.Label labelPasswordSpecialChars;
        private System.Windows.Forms.Label labelPasswordLength;
        private System.Windows.Forms.CheckBox checkBoxTasksAutoCalc;
        private System.Windows.Forms.CheckBox checkBoxTasksUseCostsPrize;
        private System.Windows.Forms.Label labelProjektBookableDefault;
        private System.Windows.Forms.Label labelBookingOnProjects;
        /// <summary>
        /// The remove-employee checkbox and the radio pair in
        /// panelAssigmentsRemoveEmployeeResponsible sit together; the pair offers two mutually
        /// exclusive choices once both buttons share that panel.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAssigmentsRemoveEmployee;
        private System.Windows.Forms.Label labelRemoveEmployeeAssignments;
        private System.Windows.Forms.Label labelEmployeeAssignmentsProject;
        /// <summary>
        /// Prize, responsible and costs are three independent checkboxes, while the radio pair in
        /// panelAssigmentsCostsPrizeResponsible allows only one of its two choices at a time.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAssigmentsPrize;
        private System.Windows.Forms.CheckBox checkBoxAssigmentsResponsible;
        private System.Windows.Forms.CheckBox checkBoxAssigmentsCosts;
        /// <summary>
        /// The password rule editors are numeric controls, so the values they hold are always
        /// numbers.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPasswordDuration;
        /// <summary>
        /// Count, special characters and length complete the four password rule editors, each with
        /// its own caption label declared above.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPasswordCount;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPasswordSpecialChars;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPasswordLength;
        /// <summary>
        /// The mail server port is also a numeric editor.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorMailPort;
        /// <summary>
        /// Each pair of radio buttons sits in its own panel because Windows Forms groups radio
        /// buttons by parent container. Moving a button out of its panel would let it be checked
        /// alongside buttons from another group.
        /// </summary>
        private System.Windows.Forms.Panel panelProjektBookableAlways;
        /// <summary>
        /// Two buttons in one group give a two-way choice. Windows Forms clears the other button
        /// automatically only when both share the same parent control.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonProjektBookableAlways1;
        private System.Windows.Forms.RadioButton radioButtonProjektBookableAlways2;
        /// <summary>
        /// The buttons numbered 2 and 1 are declared out of order; declaration order has no effect
        /// on grouping or on tab order, which follows each control's TabIndex.
        /// </summary>
        private System.Windows.Forms.Panel panelTasksAutoCalcDefault;
        private System.Windows.Forms.RadioButton radioButtonTasksAutoCalcDefault2;
        private System.Windows.Forms.RadioButton radioButtonTasksAutoCalcDefault1;
        /// <summary>
        /// The bookable checkbox and the two radio pairs for the always and default choices form
        /// one area, but each is a separate control with its own value.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxProjektBookable;
        private System.Windows.Forms.Panel panelProjektBookableDefault;
        private System.Windows.Forms.RadioButton radioButtonProjektBookableDefault1;
        private System.Windows.Forms.RadioButton radioButtonProjektBookableDefault2;
        private System.Windows.Forms.Panel panelAssigmentsCostsPrizeResponsible;
        private System.Windows.Forms.RadioButton radioButtonAssigmentsCostsPrizeResponsible1;
        private System.Windows.Forms.RadioButton radioButtonAssigmentsCostsPrizeResponsible2;
        private System.Windows.Forms.Panel panelAssigmentsRemoveEmployeeResponsible;
        private System.Windows.Forms.RadioButton radioButtonAssigmentsRemoveEmployeeResponsible1;
        private System.Windows.Forms.RadioButton radioButtonAssigmentsRemoveEmployeeResponsible2;
        private System.Windows.Forms.Button buttonMailTest;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// With three buttons this group has three states, at most one checked at a time. Windows
        /// Forms does not force any button to be checked, so the group can show no selection until
        /// one is set.
        /// </summary>
        private System.Windows.Forms.Panel panelWebProgress;
        private System.Windows.Forms.RadioButton radioButtonWebProgress1;
        private System.Windows.Forms.RadioButton radioButtonWebProgress3;
        private System.Windows.Forms.RadioButton radioButtonWebProgress2;
        private System.Windows.Forms.Label labelWebProgress;
        private System.Windows.Forms.Label labelWebProgressNeccessity;
        /// <summary>
        /// Its first button, radioButtonWebProgressNecessity1, is declared much further down; it
        /// joins this group only if its parent is this panel, whatever its position among the
        /// fields.
        /// </summary>
        private System.Windows.Forms.Panel panelWebProgressNecessity;
        private System.Windows.Forms.RadioButton radioButtonWebProgressNecessity3;
        private System.Windows.Forms.RadioButton radioButtonWebProgressNecessity2;
        /// <summary>
        /// The project alarm difference editor has its own unit label, and
        /// checkBoxEmailTimeExceeded is a separate switch beside it.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorAlarmProjectDifferce;
        private System.Windows.Forms.CheckBox checkBoxEmailTimeExceeded;
        private System.Windows.Forms.Label labelProjectAlarm;
        private System.Windows.Forms.Label labelAlarmProjectDifferceUnit;
        private System.Windows.Forms.Label labelAlarmProjectDifferce;
        private System.Windows.Forms.Label labelDefaultProjectSettings;
        private System.Windows.Forms.CheckBox checkBoxShowDialogInitially;
        private System.Windows.Forms.Label labelDefaultConstraint;
        /// <summary>
        /// Project-specific drop-down for the default constraint type.
        /// </summary>
        private Prime.Client.Controls.ComboBox.DropDownConstraintType dropDownConstraintType1;
        /// <summary>
        /// For tasks and projects alike, an overbooking warning checkbox comes with a threshold
        /// editor and two labels, so the two sets have the same shape and should be changed
        /// together.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxWarnTaskOverBookedDefault;
        private System.Windows.Forms.CheckBox checkBoxDisableOverBookedDefault;
        private System.Windows.Forms.CheckBox checkBoxEmailInActiveDefault;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorProjectWarnThreshHoldDefault;
        private System.Windows.Forms.CheckBox checkBoxWarnProjectOverBookedDefault;
        private System.Windows.Forms.Label labelProjectWarThreshHold2;
        private System.Windows.Forms.Label labelProjectWarThreshHold1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorTaskWarnThreshHoldDefault;
        private System.Windows.Forms.Label labelTaskWarThreshHold2;
        private System.Windows.Forms.Label labelTaskWarThreshHold1;
        /// <summary>
        /// The SSL checkbox belongs to the mail connection along with the server, port, user and
        /// password fields.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxMailServerEnableSsl;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        /// <summary>
        /// ElementHost hosts WPF content inside this Windows Forms dialog. It is part of the
        /// Windows Forms Integration layer, so that assembly has to stay referenced.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        /// <summary>
        /// Grid control for company divisions.
        /// </summary>
        private Prime.Client.Controls.Grids.GridControlBase companyDivisionsGrid;
        /// <summary>
        /// The company divisions checkbox and companyDivisionsGrid are separate controls, so the
        /// checkbox state does not change the grid by itself.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxCompanyDivisions;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        /// <summary>
        /// Project numbering uses a start index, filler spaces, an automatic-numbers checkbox, an
        /// editable checkbox and an apply button. Employees and customers have matching sets
        /// further down, and only projects add the hyphen and order checkboxes.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorProjectStartIndex;
        private System.Windows.Forms.CheckBox checkBoxUseAutomaticProjectNumbers;
        private System.Windows.Forms.CheckBox checkBoxAutomaticProjectPropertiesAreEditable;
        private System.Windows.Forms.Label labelUseAutomaticProjectNumbers;
        private System.Windows.Forms.Button buttonApplyProjectNumbers;
        /// <summary>
        /// Employee numbering: filler spaces, start index, automatic-numbers and editable
        /// checkboxes, and an apply button, matching the project set.
        /// </summary>
        private System.Windows.Forms.Label labelEmployeeFillerSpaces;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorEmployeeFillerSpaces;
        private System.Windows.Forms.Label labelUseAutomaticEmployeeNumbers;
        private System.Windows.Forms.Button buttonApplyEmployeeNumbers;
        private System.Windows.Forms.CheckBox checkBoxAutomaticEmployeePropertiesAreEditable;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorEmployeeStartIndex;
        private System.Windows.Forms.CheckBox checkBoxUseAutomaticEmployeeNumbers;
        /// <summary>
        /// Customer numbering has the same five-part set as employees.
        /// </summary>
        private System.Windows.Forms.Label labelCustomerFillerSpaces;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorCustomerFillerSpaces;
        private System.Windows.Forms.Label labelUseAutomaticCustomerNumbers;
        private System.Windows.Forms.Button buttonApplyCustomerNumbers;
        private System.Windows.Forms.CheckBox checkBoxAutomaticCustomerPropertiesAreEditable;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorCustomerStartIndex;
        private System.Windows.Forms.CheckBox checkBoxUseAutomaticCustomerNumbers;
        private System.Windows.Forms.Label labelProjectFillerSpaces;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorProjectFillerSpaces;
        /// <summary>
        /// These two checkboxes and labelProjectFormat have no counterpart in the employee or
        /// customer sets.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxHyphenCustomerProjectNumbers;
        private System.Windows.Forms.CheckBox checkBoxProjectNumberBeforeCustomerNumber;
        private System.Windows.Forms.Label labelProjectFormat;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// panel1 and panel2 are the only unnamed panels; which radio buttons each one groups is
        /// set by the layout code.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The booking limit is set in days, weeks or months, and each choice has its own numeric
        /// editor below. Keep the radio buttons and editors in matching sets when adding a unit.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonBookingWeeks;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// The finish limit offers a "none" option alongside days, weeks and months, but only a
        /// days editor is declared.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonFinishedDays;
        /// <summary>
        /// The finish limit has four radio buttons, including radioButtonFinishedDays declared
        /// above, and at most one of them is checked when they share a parent.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonFinishedWeeks;
        private System.Windows.Forms.RadioButton radioButtonFinishedMonths;
        private System.Windows.Forms.RadioButton radioButtonFinishedNone;
        /// <summary>
        /// The booking limit has three radio buttons for days, weeks and months, together with
        /// radioButtonBookingWeeks declared above.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonBookingDays;
        private System.Windows.Forms.RadioButton radioButtonBookingMonths;
        /// <summary>
        /// Three booking editors, one per unit, followed by the single finish editor for days.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorBookingDays;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorBookingWeeks;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorBookingMonths;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorFinishedDays;
        /// <summary>
        /// This is the third necessity button; see panelWebProgressNecessity for how it joins its
        /// group.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonWebProgressNecessity1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private System.Windows.Forms.Button buttonEditFields;
        /// <summary>
        /// The alternate pay scale description is free text beside checkBoxEntryTariff.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxAlternatePayScaleDescription;
        private System.Windows.Forms.CheckBox checkBoxEntryTariff;
        private System.Windows.Forms.Label labelFinisLimit;
        private System.Windows.Forms.Label labelEditLimit;
        /// <summary>
        /// Four independent web login options, plus checkBoxWebCanRememberPassword and the auto
        /// logoff editor declared further down.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxCanChangePassword;
        private System.Windows.Forms.CheckBox checkBoxCanSendForgotPassword;
        private System.Windows.Forms.CheckBox checkBoxWebAutoLogin;
        private System.Windows.Forms.CheckBox checkBoxStoreCredentials;
        private System.Windows.Forms.Label labelWebsite;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlDefaults;
        /// <summary>
        /// Excel report options are independent checkboxes, and checkBoxExcelPayments further down
        /// belongs to the same set.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxExcelActivities;
        private System.Windows.Forms.CheckBox checkBoxExcelMonth;
        private System.Windows.Forms.CheckBox checkBoxExcelYear;
        private System.Windows.Forms.CheckBox checkBoxWithCategories;
        private System.Windows.Forms.CheckBox checkBoxWithProducts;
        private System.Windows.Forms.CheckBox checkBoxHoursDuty;
        private System.Windows.Forms.CheckBox checkBoxWithIntern;
        private System.Windows.Forms.Label labelExceReports;
        private System.Windows.Forms.Label labelCreateAndEditEmployees;
        private System.Windows.Forms.Label labelOrganisationStructure;
        /// <summary>
        /// textBoxMaintenance and checkBoxIsMaintenance are separate controls from textBoxWartung
        /// and chkWartung above, each with its own value.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxIsMaintenance;
        private System.Windows.Forms.TextBox textBoxMaintenance;
        private System.Windows.Forms.CheckBox checkBoxEntryProcess;
        private System.Windows.Forms.CheckBox checkBoxEntryPercent;
        private System.Windows.Forms.CheckBox checkBoxGlobalUseComeLeave;
        private System.Windows.Forms.CheckBox checkBoxUseTaskmanagement;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Travel costs and the travel costs export, declared further down, are two independent
        /// checkboxes.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxUseTravelCosts;
        /// <summary>
        /// Days per week and hours per day each have their own editor and unit label; nothing in
        /// this class combines the two values.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorDaysPerWeek;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorHoursPerDay;
        private System.Windows.Forms.Label labelHoursPerDayUnit;
        private System.Windows.Forms.Label labelWorkingTime;
        private System.Windows.Forms.Label labelHoursPerDay;
        private System.Windows.Forms.Label labelDaysPerWeek;
        private System.Windows.Forms.Label labelDaysPerWeekUnit;
        /// <summary>
        /// The error report group has three radio buttons, at most one checked once they share this
        /// panel.
        /// </summary>
        private System.Windows.Forms.Panel panelErrorReport;
        private System.Windows.Forms.RadioButton radioButtonErrInfo1;
        private System.Windows.Forms.RadioButton radioButtonErrInfo2;
        private System.Windows.Forms.RadioButton radioButtonErrInfo3;
        private System.Windows.Forms.Label labelErrorReport;
        /// <summary>
        /// The default lag is made of a numeric value, a basis and a unit. A ComboBox reports
        /// SelectedIndex -1 and a null SelectedItem while nothing is chosen, so code reading the
        /// basis or unit has to allow for that.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPaymentLagValue;
        private System.Windows.Forms.ComboBox comboBoxPaymentLagBasis;
        private System.Windows.Forms.ComboBox comboBoxPaymentLagUnit;
        private System.Windows.Forms.Label labelDefaultLag;
        private System.Windows.Forms.CheckBox checkBoxExcelPayments;
        private System.Windows.Forms.CheckBox checkBoxOrganisationBookable;
        private System.Windows.Forms.CheckBox checkBoxUseTravelCostsExport;
        private System.Windows.Forms.CheckBox checkBoxEntryService;
        /// <summary>
        /// Nested tab control that splits the web portal settings into sub-pages inside the outer
        /// tab control.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControlWebSettings;
        /// <summary>
        /// The shared page of ultraTabControlWebSettings or of another tab control is fixed by the
        /// layout code, not by declaration order.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// Pages numbered 20 onward are declared next to the web settings tab control, but which
        /// control owns them is set when the tabs are built.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl20;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl21;
        /// <summary>
        /// Three independent timer and booking options for the web portal.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxWebCreateBookingForToday;
        private System.Windows.Forms.CheckBox checkBoxWebSplitOldRunningTimer;
        private System.Windows.Forms.CheckBox checkBoxWebBookingKeepTimerRunningAnswer;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl22;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl23;
        private System.Windows.Forms.CheckBox checkBoxWebForceFromTo;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl25;
        /// <summary>
        /// Come and leave each have a default editor and a maximum editor, four editors in all,
        /// plus the force and auto-settings checkboxes.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxForceComeLeave;
        private System.Windows.Forms.Label labelLeaveMax;
        private System.Windows.Forms.Label labelComeMax;
        private System.Windows.Forms.Label labelLeaveDefault;
        private System.Windows.Forms.Label labelComeDefault;
        private System.Windows.Forms.CheckBox checkBoxUseComeLeaveAutoSettings;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorLeaveDefaultMax;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorComeDefaultMax;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorLeaveDefault;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorComeDefault;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl26;
        /// <summary>
        /// Four can-hide options for web warnings and questions; each is its own checkbox with its
        /// own value.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxWebCanHideHadRunningTimerWarning;
        private System.Windows.Forms.CheckBox checkBoxWebCanHideSplitOldRunningTimerQuestion;
        private System.Windows.Forms.CheckBox checkBoxWebCanHideOverBookedWarning;
        private System.Windows.Forms.CheckBox checkBoxWebCanHideFullPercentWarning;
        /// <summary>
        /// The tooltip options consist of a general switch and separate help, value and error
        /// switches, all independent checkboxes.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxWebMergeLanguageAnswer;
        private System.Windows.Forms.CheckBox checkBoxWebShowErrorToolTips;
        private System.Windows.Forms.CheckBox checkBoxShowTaskInfoIfPossible;
        private System.Windows.Forms.CheckBox checkBoxWebShowHelpToolTips;
        private System.Windows.Forms.CheckBox checkBoxWebShowValueToolTips;
        private System.Windows.Forms.CheckBox checkBoxWebShowToolTips;
        /// <summary>
        /// Budget options for projects and tasks are two checkboxes; checkBoxBudgetinformation
        /// further down is a third, separate one.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxBudgetProject;
        private System.Windows.Forms.CheckBox checkBoxBudgetTasks;
        private System.Windows.Forms.CheckBox checkBoxWebFinishDayWithoutBooking;
        private System.Windows.Forms.CheckBox checkBoxUseAutoNumbers;
        private System.Windows.Forms.CheckBox checkBoxUseResources;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox checkBoxBudgetinformation;
        private System.Windows.Forms.Label labelBudgetInformation;
        /// <summary>
        /// The day rollover value has its own editor and caption label.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorDayRollover;
        private System.Windows.Forms.Label labelDayRollover;
        /// <summary>
        /// The admin address is free text like the other mail address boxes.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxEmailAdmin;
        /// <summary>
        /// Date/time editor, so the fill-time limit is chosen as a time value and is not typed as
        /// free text.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorFillTimeLimit;
        /// <summary>
        /// checkBoxAllowFillTime goes with the fill-time limit editor declared just above it.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAllowFillTime;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        /// <summary>
        /// One checkbox per weekday, used for automatic mails together with the send time editor
        /// below.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAutoMailsSunday;
        /// <summary>
        /// Each weekday is an independent CheckBox, so any subset, including none, can be chosen
        /// together with the send time.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAutoMailsSaturday;
        private System.Windows.Forms.CheckBox checkBoxAutoMailsFriday;
        private System.Windows.Forms.CheckBox checkBoxAutoMailsThursday;
        private System.Windows.Forms.CheckBox checkBoxAutoMailsWednesday;
        private System.Windows.Forms.CheckBox checkBoxAutoMailsTuesday;
        private System.Windows.Forms.CheckBox checkBoxAutoMailsMonday;
        private System.Windows.Forms.Label labelAutoMailTime;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorAutoMailTime;
        /// <summary>
        /// The daily mail switch is separate from the weekday boxes, so both have to be read to
        /// know when mails are meant to go out.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxSendDailyMails;
        private System.Windows.Forms.Label labelLagSeperator;
        /// <summary>
        /// Edit and finish warnings each have a send checkbox, a numeric limit editor and labels,
        /// so the two sets should be changed together.
        /// </summary>
        private System.Windows.Forms.Label labelSendEditLimit;
        private System.Windows.Forms.Label labelSendFinishLimit;
        private System.Windows.Forms.CheckBox checkBoxSendFinishWarning;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorEditAlarmLimit;
        private System.Windows.Forms.CheckBox checkBoxSendEditWarning;
        private System.Windows.Forms.Button ButtonMailPreview;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorFinishAlarmLimit;
        private System.Windows.Forms.CheckBox checkBoxAlarmEmployee;
        private System.Windows.Forms.Button buttonMail;
        private System.Windows.Forms.Label labelEditWarning;
        private System.Windows.Forms.Label labelFinishLimit;
        /// <summary>
        /// An apply button acts only through its Click handler, separately from the OK button of
        /// the dialog.
        /// </summary>
        private System.Windows.Forms.Button buttonApplyEmployeeDefaults;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// The ignore limit uses a numeric value plus a type combo box, which has no selection
        /// while SelectedIndex is -1.
        /// </summary>
        private System.Windows.Forms.Label labelIgnoreLimit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorIgnoreLimitValue;
        private System.Windows.Forms.ComboBox comboBoxIgnoreLimitType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lableEditDaysLastMonth;
        /// <summary>
        /// The only-this-month checkbox goes with the include-days editor below it.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxEditTimeRecordsOnlyThisMonth;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorEditTimeRecordsOnlyThisMonthIncludeDays;
        /// <summary>
        /// Finish and absence request mails are plain text boxes with their own labels.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxFinishRequestMail;
        private System.Windows.Forms.TextBox textBoxAbsenceRequestMail;
        private System.Windows.Forms.Label labelFinishRequests;
        private System.Windows.Forms.Label labelAbsenceRequests;
        /// <summary>
        /// Two independent checkboxes for automatic project assignments and absence requests in the
        /// past.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAutoSetProjectAssignments;
        private System.Windows.Forms.CheckBox checkBoxAllowAbsenceRequestsForPast;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        /// <summary>
        /// Dedicated editor control for the time rounding rules.
        /// </summary>
        private Prime.Client.Controls.SettingControls.TimeRoundingRulesEditControl timeRoundingRulesEditControl1;
        /// <summary>
        /// The rounding formulas checkbox is separate from timeRoundingRulesEditControl1, so
        /// switching it does not change the rules in the editor by itself.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxUseTimeRoundingFormulas;
        /// <summary>
        /// Five employee free fields, each with a text box for its label and a checkbox that
        /// controls whether it is shown. Keep the numbered pairs in step.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxEmployeeFreeField5;
        /// <summary>
        /// The pairs are declared from 5 down to 1; the order on screen depends on the layout and
        /// TabIndex, not on this order.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxShowEmployeeFreeField5;
        private System.Windows.Forms.TextBox textBoxEmployeeFreeField4;
        private System.Windows.Forms.CheckBox checkBoxShowEmployeeFreeField4;
        private System.Windows.Forms.TextBox textBoxEmployeeFreeField3;
        private System.Windows.Forms.CheckBox checkBoxShowEmployeeFreeField3;
        private System.Windows.Forms.TextBox textBoxEmployeeFreeField2;
        private System.Windows.Forms.CheckBox checkBoxShowEmployeeFreeField2;
        private System.Windows.Forms.TextBox textBoxEmployeeFreeField1;
        private System.Windows.Forms.CheckBox checkBoxShowEmployeeFreeField1;
        private System.Windows.Forms.Label label13;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        /// <summary>
        /// Gas day stats, Active Directory sync and accounting are independent switches.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxUseGasDayStats;
        private System.Windows.Forms.CheckBox checkBoxUseActiveDirectorySync;
        private System.Windows.Forms.CheckBox checkBoxUseAccounting;
        /// <summary>
        /// The edit and show switches for the global service flag in accounting are two separate
        /// checkboxes.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxGlobalAccountingEditIsService;
        private System.Windows.Forms.CheckBox checkBoxGlobalAccountingShowIsService;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label labelGloablIsServiceAccounting;
        /// <summary>
        /// A second WPF host, holding the grid of available accounting states.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost3;
        /// <summary>
        /// The accounting states grid is typed as GridControlBase like companyDivisionsGrid.
        /// </summary>
        private Prime.Client.Controls.Grids.GridControlBase availableAccountingStatesGrid;
        /// <summary>
        /// Customer, product and intern each have a default accountable checkbox and a matching
        /// apply button, three pairs in all.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxIsAccountableDefaultCustomer;
        private System.Windows.Forms.CheckBox checkBoxIsAccountableDefaultProduct;
        private System.Windows.Forms.CheckBox checkBoxIsAccountableDefaultIntern;
        private System.Windows.Forms.Button buttonApplyIsAccountableDefaultProduct;
        private System.Windows.Forms.Button buttonApplyIsAccountableDefaultIntern;
        private System.Windows.Forms.Button buttonApplyIsAccountableDefaultCustomer;
        /// <summary>
        /// Impersonation is a standalone checkbox with no editor attached.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxUseImpersonation;
        /// <summary>
        /// A second nested tab control inside the outer tab control.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        /// <summary>
        /// The third shared page field, matching the third tab control.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Print and custom print are separate checkboxes, so either one can be set without the
        /// other.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxCanPrint;
        private System.Windows.Forms.CheckBox checkBoxCanCustomPrint;
        private System.Windows.Forms.CheckBox checkBoxWebForceDescription;
        private System.Windows.Forms.CheckBox checkBoxWebCanFinishDaysWithoutBookings;
        private System.Windows.Forms.CheckBox checkBoxWebCreateRestAbsence;
        private System.Windows.Forms.Label labelLanguage;
        /// <summary>
        /// The language combo box has no selection while SelectedIndex is -1.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        /// <summary>
        /// Customer, project and task information display are three independent checkboxes.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxShowCustomerInformations;
        private System.Windows.Forms.CheckBox checkBoxShowProjectInformations;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxShowProjectTaskTaskInformations;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Time to complete and the come/leave default break each come with their own control.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxWebShowTimeToComplete;
        private System.Windows.Forms.Label labelComeLeaveDefaultBreak;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorComeLeaveDefaultBreak;
        private System.Windows.Forms.CheckBox checkBoxWebUseComeLeave;
        /// <summary>
        /// From/to options: can-use, jump-over and use checkboxes, plus the break checkbox, each
        /// independent.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxCanUseFromTo;
        private System.Windows.Forms.CheckBox checkBoxWebJumpOverFromTo;
        private System.Windows.Forms.CheckBox checkBoxWebUseBreak;
        private System.Windows.Forms.CheckBox checkBoxWebUseFromTo;
        /// <summary>
        /// Timer options: can-use, use and three start-timer variants for new bookings, split
        /// bookings and bookings with assignment.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxCanUseTimer;
        private System.Windows.Forms.CheckBox checkBoxWebStartTimerForNewSplitBooking;
        private System.Windows.Forms.CheckBox checkBoxWebStartTimerForNewBooking;
        private System.Windows.Forms.CheckBox checkBoxWebStartTimerForNewBookingWithAssignment;
        private System.Windows.Forms.CheckBox checkBoxWebUseTimer;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Hover on mouse over and hover on active are independent, so both can be on at once.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxShowHoverOnMouseOver;
        private System.Windows.Forms.CheckBox checkBoxShowHoverOnActive;
        private System.Windows.Forms.CheckBox checkBoxShowOnlyFinishedDaysInAccounting;
        /// <summary>
        /// The day time warning editor goes with checkBoxShowTimeWarning below it.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorDayTimeWarning;
        private System.Windows.Forms.CheckBox checkBoxShowTimeWarning;
        /// <summary>
        /// The employee change recipient is free text.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxEmployeeChangeRecipient;
        private System.Windows.Forms.Label LabelEmployeeChanges;
        /// <summary>
        /// The booking account state limit combo box goes with its e-mail text box and label.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxBookingChangeAccountStateLimit;
        private System.Windows.Forms.Label labelBookingChangeAccountStateEmail;
        private System.Windows.Forms.TextBox textBoxBookingChangeAccountStateEmail;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Teams is a standalone checkbox.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxUseTeams;
        private System.Windows.Forms.CheckBox checkBoxWebCanRememberPassword;
        /// <summary>
        /// The web auto logoff editor and checkBoxWebCanRememberPassword are separate login
        /// settings.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorWebAutoLogoff;
        private System.Windows.Forms.Label label16;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl13;
        /// <summary>
        /// Host and control for the delay properties. Both are needed: the host puts the control
        /// into the Windows Forms layout.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost delayPropertiesControlHost;
        /// <summary>
        /// Typed as DelayPropertiesControl; how it is shown is set when the host is filled in the
        /// layout.
        /// </summary>
        private Prime.Client.Controls.DelayPropertiesControl delayPropertiesControl1;
        /// <summary>
        /// This is the page for the document-server controls declared below.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl14;
        /// <summary>
        /// Document-server service account password, held in a plain TextBox.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxSharePointPassword;
        private System.Windows.Forms.Label labelSharePointKennwort;
        /// <summary>
        /// Login and password together form the document-server service account, used alongside the
        /// URL.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxSharePointLogin;
        private System.Windows.Forms.Label labelSharePointLogin;
        private System.Windows.Forms.Label labelSharePointDienstkonto;
        private System.Windows.Forms.TextBox textBoxSharePointUrl;
        private System.Windows.Forms.Label labelSharePointURL;
        private System.Windows.Forms.Label labelSharePointEinstellungen;
        /// <summary>
        /// Button for testing the document-server connection; its state is held in
        /// sharePointIsConnected.
        /// </summary>
        private System.Windows.Forms.Button buttonSharePointTest;
        /// <summary>
        /// The use switch, the URL, the account fields, the test button and the status label make
        /// up the document-server page; sharePointIsConnected starts as false on every new dialog.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxUseSharePoint;
        private System.Windows.Forms.Label labelSharePointStatus;
        /// <summary>
        /// label17 is a plain caption label with no behaviour of its own.
        /// </summary>
        private System.Windows.Forms.Label label17;

        /// <summary>
        /// Construction
        /// </summary>
        public FormSettings()
        {
            // InitializeComponent has to run before the two properties below are set, because it
            // creates every control that the dialog's base behaviour works with.
            InitializeComponent();
            // Only OK and Cancel are offered here, so edits are kept or dropped as one unit rather
            // than part-applied from one tab while other tabs still hold unsaved values.
            ShowButtonApply = false;
            // Closing with unsaved changes prompts the administrator first, so edits spread across
            // many tabs are not lost by closing the window.
            AskForSaveOnClose = true;
        }
    }
}
