namespace Prime.Client.Properties {
    
    
    /// <summary>
    /// The user's own settings (user.config): window layout, last selections and sizes, the
    /// defaults of report dialogs and the saved connections. Dictionaries are written binary,
    /// because the XML serializer of the settings can't write them; settings without default
    /// start as null.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    internal sealed partial class UserSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static UserSettings defaultInstance = ((UserSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new UserSettings())));
        
        public static UserSettings Default {
            get {
                return defaultInstance;
            }
        }

        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BlueAntShowNewProject {
            get {
                return ((bool)(this["BlueAntShowNewProject"]));
            }
            set {
                this["BlueAntShowNewProject"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BlueAntShowNewUser {
            get {
                return ((bool)(this["BlueAntShowNewUser"]));
            }
            set {
                this["BlueAntShowNewUser"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        public global::System.Drawing.Color ColorInactive {
            get {
                return ((global::System.Drawing.Color)(this["ColorInactive"]));
            }
            set {
                this["ColorInactive"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color ColorInvalid {
            get {
                return ((global::System.Drawing.Color)(this["ColorInvalid"]));
            }
            set {
                this["ColorInvalid"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MistyRose")]
        public global::System.Drawing.Color ColorInvalidBackground {
            get {
                return ((global::System.Drawing.Color)(this["ColorInvalidBackground"]));
            }
            set {
                this["ColorInvalidBackground"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public decimal ExcelAbsenceSplitRelation {
            get {
                return ((decimal)(this["ExcelAbsenceSplitRelation"]));
            }
            set {
                this["ExcelAbsenceSplitRelation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public decimal ExcelEmployeeSplitRelation {
            get {
                return ((decimal)(this["ExcelEmployeeSplitRelation"]));
            }
            set {
                this["ExcelEmployeeSplitRelation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public decimal ExcelTimeRecordSplitRelation {
            get {
                return ((decimal)(this["ExcelTimeRecordSplitRelation"]));
            }
            set {
                this["ExcelTimeRecordSplitRelation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("month")]
        public string ExcelTimeRecordSummaryLastTab {
            get {
                return ((string)(this["ExcelTimeRecordSummaryLastTab"]));
            }
            set {
                this["ExcelTimeRecordSummaryLastTab"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public decimal ExcelTimeRecordSummarySplitRelation {
            get {
                return ((decimal)(this["ExcelTimeRecordSummarySplitRelation"]));
            }
            set {
                this["ExcelTimeRecordSummarySplitRelation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ExistingProjectEffortUnitDefault {
            get {
                return ((int)(this["ExistingProjectEffortUnitDefault"]));
            }
            set {
                this["ExistingProjectEffortUnitDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExpandedExcelAbsenceGroups {
            get {
                return ((string)(this["ExpandedExcelAbsenceGroups"]));
            }
            set {
                this["ExpandedExcelAbsenceGroups"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExpandedExcelEmployeeGroups {
            get {
                return ((string)(this["ExpandedExcelEmployeeGroups"]));
            }
            set {
                this["ExpandedExcelEmployeeGroups"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExpandedExcelOrganisationGroups {
            get {
                return ((string)(this["ExpandedExcelOrganisationGroups"]));
            }
            set {
                this["ExpandedExcelOrganisationGroups"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExpandedExcelPlanningGroupsFields {
            get {
                return ((string)(this["ExpandedExcelPlanningGroupsFields"]));
            }
            set {
                this["ExpandedExcelPlanningGroupsFields"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExpandedExcelProjectGroups {
            get {
                return ((string)(this["ExpandedExcelProjectGroups"]));
            }
            set {
                this["ExpandedExcelProjectGroups"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExpandedExcelRessourcesGroups {
            get {
                return ((string)(this["ExpandedExcelRessourcesGroups"]));
            }
            set {
                this["ExpandedExcelRessourcesGroups"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExpandedExcelTimeRecordGroups {
            get {
                return ((string)(this["ExpandedExcelTimeRecordGroups"]));
            }
            set {
                this["ExpandedExcelTimeRecordGroups"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExpandedExcelTimeRecordSummaryEmployeeGroups {
            get {
                return ((string)(this["ExpandedExcelTimeRecordSummaryEmployeeGroups"]));
            }
            set {
                this["ExpandedExcelTimeRecordSummaryEmployeeGroups"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExpandedExcelTimeRecordSummaryMonthGroups {
            get {
                return ((string)(this["ExpandedExcelTimeRecordSummaryMonthGroups"]));
            }
            set {
                this["ExpandedExcelTimeRecordSummaryMonthGroups"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExpandedExcelTimeRecordSummaryYearGroups {
            get {
                return ((string)(this["ExpandedExcelTimeRecordSummaryYearGroups"]));
            }
            set {
                this["ExpandedExcelTimeRecordSummaryYearGroups"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FormProjectTasks2EmployeeActivityTabIndex {
            get {
                return ((int)(this["FormProjectTasks2EmployeeActivityTabIndex"]));
            }
            set {
                this["FormProjectTasks2EmployeeActivityTabIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastContent {
            get {
                return ((string)(this["LastContent"]));
            }
            set {
                this["LastContent"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Binary)]
        public global::System.Collections.Generic.Dictionary<string, bool> LastEmployeeSearchCheck {
            get {
                return ((global::System.Collections.Generic.Dictionary<string, bool>)(this["LastEmployeeSearchCheck"]));
            }
            set {
                this["LastEmployeeSearchCheck"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Binary)]
        public global::System.Collections.Generic.Dictionary<string, global::System.Nullable<global::System.Guid>> LastEmployeeTreeTemplate {
            get {
                return ((global::System.Collections.Generic.Dictionary<string, global::System.Nullable<global::System.Guid>>)(this["LastEmployeeTreeTemplate"]));
            }
            set {
                this["LastEmployeeTreeTemplate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastExcelAbsenceReportDateTypeSelection {
            get {
                return ((int)(this["LastExcelAbsenceReportDateTypeSelection"]));
            }
            set {
                this["LastExcelAbsenceReportDateTypeSelection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid LastExcelAbsenceReportTemplate {
            get {
                return ((global::System.Guid)(this["LastExcelAbsenceReportTemplate"]));
            }
            set {
                this["LastExcelAbsenceReportTemplate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastExcelEmployeeReportDateTypeSelection {
            get {
                return ((int)(this["LastExcelEmployeeReportDateTypeSelection"]));
            }
            set {
                this["LastExcelEmployeeReportDateTypeSelection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid LastExcelEmployeeReportTemplate {
            get {
                return ((global::System.Guid)(this["LastExcelEmployeeReportTemplate"]));
            }
            set {
                this["LastExcelEmployeeReportTemplate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid LastExcelOrganisationReportTemplate {
            get {
                return ((global::System.Guid)(this["LastExcelOrganisationReportTemplate"]));
            }
            set {
                this["LastExcelOrganisationReportTemplate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid LastExcelPlanningReportTemplate {
            get {
                return ((global::System.Guid)(this["LastExcelPlanningReportTemplate"]));
            }
            set {
                this["LastExcelPlanningReportTemplate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastExcelProjectReportDateTypeSelection {
            get {
                return ((int)(this["LastExcelProjectReportDateTypeSelection"]));
            }
            set {
                this["LastExcelProjectReportDateTypeSelection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid LastExcelProjectReportTemplate {
            get {
                return ((global::System.Guid)(this["LastExcelProjectReportTemplate"]));
            }
            set {
                this["LastExcelProjectReportTemplate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastExcelRessourcesReportDateTypeSelection {
            get {
                return ((int)(this["LastExcelRessourcesReportDateTypeSelection"]));
            }
            set {
                this["LastExcelRessourcesReportDateTypeSelection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid LastExcelRessourcesReportTemplate {
            get {
                return ((global::System.Guid)(this["LastExcelRessourcesReportTemplate"]));
            }
            set {
                this["LastExcelRessourcesReportTemplate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastExcelTimeRecordReportDateTypeSelection {
            get {
                return ((int)(this["LastExcelTimeRecordReportDateTypeSelection"]));
            }
            set {
                this["LastExcelTimeRecordReportDateTypeSelection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid LastExcelTimeRecordReportTemplate {
            get {
                return ((global::System.Guid)(this["LastExcelTimeRecordReportTemplate"]));
            }
            set {
                this["LastExcelTimeRecordReportTemplate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastExcelTimeRecordSummaryEmployeeDateState {
            get {
                return ((int)(this["LastExcelTimeRecordSummaryEmployeeDateState"]));
            }
            set {
                this["LastExcelTimeRecordSummaryEmployeeDateState"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid LastExcelTimeRecordSummaryEmployeeReportTemplate {
            get {
                return ((global::System.Guid)(this["LastExcelTimeRecordSummaryEmployeeReportTemplate"]));
            }
            set {
                this["LastExcelTimeRecordSummaryEmployeeReportTemplate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid LastExcelTimeRecordSummaryMonthReportTemplate {
            get {
                return ((global::System.Guid)(this["LastExcelTimeRecordSummaryMonthReportTemplate"]));
            }
            set {
                this["LastExcelTimeRecordSummaryMonthReportTemplate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid LastExcelTimeRecordSummaryYearReportTemplate {
            get {
                return ((global::System.Guid)(this["LastExcelTimeRecordSummaryYearReportTemplate"]));
            }
            set {
                this["LastExcelTimeRecordSummaryYearReportTemplate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Generic.List<int> LastHolidaysCreated {
            get {
                return ((global::System.Collections.Generic.List<int>)(this["LastHolidaysCreated"]));
            }
            set {
                this["LastHolidaysCreated"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BranchList_0")]
        public string LastNodeEmployee {
            get {
                return ((string)(this["LastNodeEmployee"]));
            }
            set {
                this["LastNodeEmployee"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CustomerRootList")]
        public string LastNodeProject {
            get {
                return ((string)(this["LastNodeProject"]));
            }
            set {
                this["LastNodeProject"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastPane {
            get {
                return ((string)(this["LastPane"]));
            }
            set {
                this["LastPane"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Binary)]
        public global::System.Collections.Generic.Dictionary<string, bool> LastProjectSearchCheck {
            get {
                return ((global::System.Collections.Generic.Dictionary<string, bool>)(this["LastProjectSearchCheck"]));
            }
            set {
                this["LastProjectSearchCheck"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public global::System.Guid LastResourceEditTemplate {
            get {
                return ((global::System.Guid)(this["LastResourceEditTemplate"]));
            }
            set {
                this["LastResourceEditTemplate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public double LastResourceEmployeePopUpHeight {
            get {
                return ((double)(this["LastResourceEmployeePopUpHeight"]));
            }
            set {
                this["LastResourceEmployeePopUpHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public double LastResourceEmployeePopUpWidth {
            get {
                return ((double)(this["LastResourceEmployeePopUpWidth"]));
            }
            set {
                this["LastResourceEmployeePopUpWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastResourceEmployeeSelectionState {
            get {
                return ((int)(this["LastResourceEmployeeSelectionState"]));
            }
            set {
                this["LastResourceEmployeeSelectionState"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Generic.List<int> LastResourceFilterStates {
            get {
                return ((global::System.Collections.Generic.List<int>)(this["LastResourceFilterStates"]));
            }
            set {
                this["LastResourceFilterStates"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LastResourceFilteredByState {
            get {
                return ((bool)(this["LastResourceFilteredByState"]));
            }
            set {
                this["LastResourceFilteredByState"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LastResourcePinStateColors {
            get {
                return ((bool)(this["LastResourcePinStateColors"]));
            }
            set {
                this["LastResourcePinStateColors"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LastResourcePinStateOptions {
            get {
                return ((bool)(this["LastResourcePinStateOptions"]));
            }
            set {
                this["LastResourcePinStateOptions"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LastResourcePinStateSettings {
            get {
                return ((bool)(this["LastResourcePinStateSettings"]));
            }
            set {
                this["LastResourcePinStateSettings"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public double LastResourceProjectPopUpHeight {
            get {
                return ((double)(this["LastResourceProjectPopUpHeight"]));
            }
            set {
                this["LastResourceProjectPopUpHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public double LastResourceProjectPopUpWidth {
            get {
                return ((double)(this["LastResourceProjectPopUpWidth"]));
            }
            set {
                this["LastResourceProjectPopUpWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LastResourceShowHours {
            get {
                return ((bool)(this["LastResourceShowHours"]));
            }
            set {
                this["LastResourceShowHours"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public double LastResourceStatePopUpHeight {
            get {
                return ((double)(this["LastResourceStatePopUpHeight"]));
            }
            set {
                this["LastResourceStatePopUpHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public double LastResourceStatePopUpWidth {
            get {
                return ((double)(this["LastResourceStatePopUpWidth"]));
            }
            set {
                this["LastResourceStatePopUpWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public double LastResourceTimeBookingsPopUpHeight {
            get {
                return ((double)(this["LastResourceTimeBookingsPopUpHeight"]));
            }
            set {
                this["LastResourceTimeBookingsPopUpHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public double LastResourceTimeBookingsPopUpWidth {
            get {
                return ((double)(this["LastResourceTimeBookingsPopUpWidth"]));
            }
            set {
                this["LastResourceTimeBookingsPopUpWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastResourceTimeRange {
            get {
                return ((int)(this["LastResourceTimeRange"]));
            }
            set {
                this["LastResourceTimeRange"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastTravelCostExportFileName {
            get {
                return ((string)(this["LastTravelCostExportFileName"]));
            }
            set {
                this["LastTravelCostExportFileName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Projects")]
        public string LastTree {
            get {
                return ((string)(this["LastTree"]));
            }
            set {
                this["LastTree"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LegendShowOnlyActive {
            get {
                return ((bool)(this["LegendShowOnlyActive"]));
            }
            set {
                this["LegendShowOnlyActive"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LegendShowOnlyRelevant {
            get {
                return ((bool)(this["LegendShowOnlyRelevant"]));
            }
            set {
                this["LegendShowOnlyRelevant"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MainLayout {
            get {
                return ((string)(this["MainLayout"]));
            }
            set {
                this["MainLayout"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MainMenuMiniMized {
            get {
                return ((bool)(this["MainMenuMiniMized"]));
            }
            set {
                this["MainMenuMiniMized"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int NewProjectEffortUnitDefault {
            get {
                return ((int)(this["NewProjectEffortUnitDefault"]));
            }
            set {
                this["NewProjectEffortUnitDefault"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ProjectTaskAutoApplyBrowserInformation {
            get {
                return ((bool)(this["ProjectTaskAutoApplyBrowserInformation"]));
            }
            set {
                this["ProjectTaskAutoApplyBrowserInformation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ProjectTaskGridView {
            get {
                return ((bool)(this["ProjectTaskGridView"]));
            }
            set {
                this["ProjectTaskGridView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProjectTaskSplitterPositions {
            get {
                return ((string)(this["ProjectTaskSplitterPositions"]));
            }
            set {
                this["ProjectTaskSplitterPositions"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ProjectTaskTimeView {
            get {
                return ((bool)(this["ProjectTaskTimeView"]));
            }
            set {
                this["ProjectTaskTimeView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProjectTaskViewState {
            get {
                return ((string)(this["ProjectTaskViewState"]));
            }
            set {
                this["ProjectTaskViewState"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ResourceCommonSettingBookingMode {
            get {
                return ((int)(this["ResourceCommonSettingBookingMode"]));
            }
            set {
                this["ResourceCommonSettingBookingMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ResourceCommonSettingShowOverBookingsRed {
            get {
                return ((bool)(this["ResourceCommonSettingShowOverBookingsRed"]));
            }
            set {
                this["ResourceCommonSettingShowOverBookingsRed"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ResourceCommonSettingShowSaturdays {
            get {
                return ((bool)(this["ResourceCommonSettingShowSaturdays"]));
            }
            set {
                this["ResourceCommonSettingShowSaturdays"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ResourceCommonSettingShowSundays {
            get {
                return ((bool)(this["ResourceCommonSettingShowSundays"]));
            }
            set {
                this["ResourceCommonSettingShowSundays"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ResourceCommonSettingShowUnderBookingsGreen {
            get {
                return ((bool)(this["ResourceCommonSettingShowUnderBookingsGreen"]));
            }
            set {
                this["ResourceCommonSettingShowUnderBookingsGreen"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection SavedConnections {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["SavedConnections"]));
            }
            set {
                this["SavedConnections"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseThemedTabControls {
            get {
                return ((bool)(this["UseThemedTabControls"]));
            }
            set {
                this["UseThemedTabControls"] = value;
            }
        }
    }
}
