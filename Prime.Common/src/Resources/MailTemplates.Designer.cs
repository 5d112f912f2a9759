namespace Prime.Resources {
    /// <summary>
    ///   Ein stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um eine Neukompilierung zu verursachen, überarbeiten Sie die Datei ".ResX" und führen Sie ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MailTemplates {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MailTemplates() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Prime.Resources.MailTemplates", typeof(MailTemplates).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AutoFinishMailBody {
            get {
                return ResourceManager.GetString("AutoFinishMailBody", resourceCulture);
            }
        }
        
        public static string AutoFinishMailBodyHtml {
            get {
                return ResourceManager.GetString("AutoFinishMailBodyHtml", resourceCulture);
            }
        }
        
        public static string AutoFinishMailHeader {
            get {
                return ResourceManager.GetString("AutoFinishMailHeader", resourceCulture);
            }
        }
        
        public static string BlueAntSynchronaizationBody {
            get {
                return ResourceManager.GetString("BlueAntSynchronaizationBody", resourceCulture);
            }
        }
        
        public static string BlueAntSynchronaizationBodyHtml {
            get {
                return ResourceManager.GetString("BlueAntSynchronaizationBodyHtml", resourceCulture);
            }
        }
        
        public static string BlueAntSynchronaizationHeader {
            get {
                return ResourceManager.GetString("BlueAntSynchronaizationHeader", resourceCulture);
            }
        }
        
        public static string EmployeeChangeMailBody {
            get {
                return ResourceManager.GetString("EmployeeChangeMailBody", resourceCulture);
            }
        }
        
        public static string EmployeeChangeMailBodyHtml {
            get {
                return ResourceManager.GetString("EmployeeChangeMailBodyHtml", resourceCulture);
            }
        }
        
        public static string EmployeeChangeMailTitle {
            get {
                return ResourceManager.GetString("EmployeeChangeMailTitle", resourceCulture);
            }
        }
        
        public static string EmployeeForgotTimeRecordsBody {
            get {
                return ResourceManager.GetString("EmployeeForgotTimeRecordsBody", resourceCulture);
            }
        }
        
        public static string EmployeeForgotTimeRecordsBodyHtml {
            get {
                return ResourceManager.GetString("EmployeeForgotTimeRecordsBodyHtml", resourceCulture);
            }
        }
        
        public static string EmployeeForgotTimeRecordsHeader {
            get {
                return ResourceManager.GetString("EmployeeForgotTimeRecordsHeader", resourceCulture);
            }
        }
        
        public static string EmployeeNeedsNewPasswordBody {
            get {
                return ResourceManager.GetString("EmployeeNeedsNewPasswordBody", resourceCulture);
            }
        }
        
        public static string EmployeeNeedsNewPasswordBodyHtml {
            get {
                return ResourceManager.GetString("EmployeeNeedsNewPasswordBodyHtml", resourceCulture);
            }
        }
        
        public static string EmployeeNeedsNewPasswordHeader {
            get {
                return ResourceManager.GetString("EmployeeNeedsNewPasswordHeader", resourceCulture);
            }
        }
        
        public static string FinishDayRequestAnswerBody {
            get {
                return ResourceManager.GetString("FinishDayRequestAnswerBody", resourceCulture);
            }
        }
        
        public static string FinishDayRequestAnswerBodyHtml {
            get {
                return ResourceManager.GetString("FinishDayRequestAnswerBodyHtml", resourceCulture);
            }
        }
        
        public static string FinishDayRequestAnswerHeader {
            get {
                return ResourceManager.GetString("FinishDayRequestAnswerHeader", resourceCulture);
            }
        }
        
        public static string FinishDayRequestBody {
            get {
                return ResourceManager.GetString("FinishDayRequestBody", resourceCulture);
            }
        }
        
        public static string FinishDayRequestBodyHtml {
            get {
                return ResourceManager.GetString("FinishDayRequestBodyHtml", resourceCulture);
            }
        }
        
        public static string FinishDayRequestDeletedBody {
            get {
                return ResourceManager.GetString("FinishDayRequestDeletedBody", resourceCulture);
            }
        }
        
        public static string FinishDayRequestDeletedBodyHtml {
            get {
                return ResourceManager.GetString("FinishDayRequestDeletedBodyHtml", resourceCulture);
            }
        }
        
        public static string FinishDayRequestDeletedHeader {
            get {
                return ResourceManager.GetString("FinishDayRequestDeletedHeader", resourceCulture);
            }
        }
        
        public static string FinishDayRequestHeader {
            get {
                return ResourceManager.GetString("FinishDayRequestHeader", resourceCulture);
            }
        }
        
        public static string FinishDayRequestReminderBody {
            get {
                return ResourceManager.GetString("FinishDayRequestReminderBody", resourceCulture);
            }
        }
        
        public static string FinishDayRequestReminderBodyHtml {
            get {
                return ResourceManager.GetString("FinishDayRequestReminderBodyHtml", resourceCulture);
            }
        }
        
        public static string FinishDayRequestReminderHeader {
            get {
                return ResourceManager.GetString("FinishDayRequestReminderHeader", resourceCulture);
            }
        }
        
        public static string HolidayRequestAnswerBody {
            get {
                return ResourceManager.GetString("HolidayRequestAnswerBody", resourceCulture);
            }
        }
        
        public static string HolidayRequestAnswerBodyHtml {
            get {
                return ResourceManager.GetString("HolidayRequestAnswerBodyHtml", resourceCulture);
            }
        }
        
        public static string HolidayRequestAnswerHeader {
            get {
                return ResourceManager.GetString("HolidayRequestAnswerHeader", resourceCulture);
            }
        }
        
        public static string HolidayRequestBody {
            get {
                return ResourceManager.GetString("HolidayRequestBody", resourceCulture);
            }
        }
        
        public static string HolidayRequestBodyHtml {
            get {
                return ResourceManager.GetString("HolidayRequestBodyHtml", resourceCulture);
            }
        }
        
        public static string HolidayRequestDeletedBody {
            get {
                return ResourceManager.GetString("HolidayRequestDeletedBody", resourceCulture);
            }
        }
        
        public static string HolidayRequestDeletedBodyHtml {
            get {
                return ResourceManager.GetString("HolidayRequestDeletedBodyHtml", resourceCulture);
            }
        }
        
        public static string HolidayRequestDeletedHeader {
            get {
                return ResourceManager.GetString("HolidayRequestDeletedHeader", resourceCulture);
            }
        }
        
        public static string HolidayRequestHeader {
            get {
                return ResourceManager.GetString("HolidayRequestHeader", resourceCulture);
            }
        }
        
        public static string HolidayRequestReminderBody {
            get {
                return ResourceManager.GetString("HolidayRequestReminderBody", resourceCulture);
            }
        }
        
        public static string HolidayRequestReminderBodyHtml {
            get {
                return ResourceManager.GetString("HolidayRequestReminderBodyHtml", resourceCulture);
            }
        }
        
        public static string HolidayRequestReminderHeader {
            get {
                return ResourceManager.GetString("HolidayRequestReminderHeader", resourceCulture);
            }
        }
        
        public static string InvalidPasswordBody {
            get {
                return ResourceManager.GetString("InvalidPasswordBody", resourceCulture);
            }
        }
        
        public static string InvalidPasswordBodyHtml {
            get {
                return ResourceManager.GetString("InvalidPasswordBodyHtml", resourceCulture);
            }
        }
        
        public static string InvalidPasswordHeader {
            get {
                return ResourceManager.GetString("InvalidPasswordHeader", resourceCulture);
            }
        }
        
        public static string MileStoneMissedMailBody {
            get {
                return ResourceManager.GetString("MileStoneMissedMailBody", resourceCulture);
            }
        }
        
        public static string MileStoneMissedMailBodyHtml {
            get {
                return ResourceManager.GetString("MileStoneMissedMailBodyHtml", resourceCulture);
            }
        }
        
        public static string MileStoneMissedMailHeader {
            get {
                return ResourceManager.GetString("MileStoneMissedMailHeader", resourceCulture);
            }
        }
        
        public static string MissingEmployeeTimeRecordsMailBody {
            get {
                return ResourceManager.GetString("MissingEmployeeTimeRecordsMailBody", resourceCulture);
            }
        }
        
        public static string MissingEmployeeTimeRecordsMailBodyHtml {
            get {
                return ResourceManager.GetString("MissingEmployeeTimeRecordsMailBodyHtml", resourceCulture);
            }
        }
        
        public static string MissingEmployeeTimeRecordsMailHeader {
            get {
                return ResourceManager.GetString("MissingEmployeeTimeRecordsMailHeader", resourceCulture);
            }
        }
        
        public static string MissingTimeRecordDescription {
            get {
                return ResourceManager.GetString("MissingTimeRecordDescription", resourceCulture);
            }
        }
        
        public static string MissingTimeRecordDescriptionHtml {
            get {
                return ResourceManager.GetString("MissingTimeRecordDescriptionHtml", resourceCulture);
            }
        }
        
        public static string NavisionHtmlTemplate {
            get {
                return ResourceManager.GetString("NavisionHtmlTemplate", resourceCulture);
            }
        }
        
        public static string NavisionMailTemplate {
            get {
                return ResourceManager.GetString("NavisionMailTemplate", resourceCulture);
            }
        }
        
        public static string NewCustomerBody {
            get {
                return ResourceManager.GetString("NewCustomerBody", resourceCulture);
            }
        }
        
        public static string NewCustomerBodyHtml {
            get {
                return ResourceManager.GetString("NewCustomerBodyHtml", resourceCulture);
            }
        }
        
        public static string NewCustomerHeader {
            get {
                return ResourceManager.GetString("NewCustomerHeader", resourceCulture);
            }
        }
        
        public static string NewPassWordHeader {
            get {
                return ResourceManager.GetString("NewPassWordHeader", resourceCulture);
            }
        }
        
        public static string NewPassWordMailBody {
            get {
                return ResourceManager.GetString("NewPassWordMailBody", resourceCulture);
            }
        }
        
        public static string NewPassWordMailBodyHtml {
            get {
                return ResourceManager.GetString("NewPassWordMailBodyHtml", resourceCulture);
            }
        }
        
        public static string NewProjectBody {
            get {
                return ResourceManager.GetString("NewProjectBody", resourceCulture);
            }
        }
        
        public static string NewProjectBodyHtml {
            get {
                return ResourceManager.GetString("NewProjectBodyHtml", resourceCulture);
            }
        }
        
        public static string NewProjectHeader {
            get {
                return ResourceManager.GetString("NewProjectHeader", resourceCulture);
            }
        }
        
        public static string NewTodoMailBody {
            get {
                return ResourceManager.GetString("NewTodoMailBody", resourceCulture);
            }
        }
        
        public static string NewTodoMailBodyHtml {
            get {
                return ResourceManager.GetString("NewTodoMailBodyHtml", resourceCulture);
            }
        }
        
        public static string NewTodoMailHeader {
            get {
                return ResourceManager.GetString("NewTodoMailHeader", resourceCulture);
            }
        }
        
        public static string OfferValidationAnswerBody {
            get {
                return ResourceManager.GetString("OfferValidationAnswerBody", resourceCulture);
            }
        }
        
        public static string PasswordChangedMailBody {
            get {
                return ResourceManager.GetString("PasswordChangedMailBody", resourceCulture);
            }
        }
        
        public static string PasswordChangedMailBodyHtml {
            get {
                return ResourceManager.GetString("PasswordChangedMailBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectEffortExceedingBody {
            get {
                return ResourceManager.GetString("ProjectEffortExceedingBody", resourceCulture);
            }
        }
        
        public static string ProjectEffortExceedingBodyHtml {
            get {
                return ResourceManager.GetString("ProjectEffortExceedingBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectEffortExceedingHeader {
            get {
                return ResourceManager.GetString("ProjectEffortExceedingHeader", resourceCulture);
            }
        }
        
        public static string ProjectEffortThreshholdExceedingBody {
            get {
                return ResourceManager.GetString("ProjectEffortThreshholdExceedingBody", resourceCulture);
            }
        }
        
        public static string ProjectEffortThreshholdExceedingBodyHtml {
            get {
                return ResourceManager.GetString("ProjectEffortThreshholdExceedingBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectEffortThreshholdExceedingHeader {
            get {
                return ResourceManager.GetString("ProjectEffortThreshholdExceedingHeader", resourceCulture);
            }
        }
        
        public static string ProjectFgrExceedingBody {
            get {
                return ResourceManager.GetString("ProjectFgrExceedingBody", resourceCulture);
            }
        }
        
        public static string ProjectFgrExceedingBodyHtml {
            get {
                return ResourceManager.GetString("ProjectFgrExceedingBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectFgrExceedingHeader {
            get {
                return ResourceManager.GetString("ProjectFgrExceedingHeader", resourceCulture);
            }
        }
        
        public static string ProjectFgrMaxedBody {
            get {
                return ResourceManager.GetString("ProjectFgrMaxedBody", resourceCulture);
            }
        }
        
        public static string ProjectFgrMaxedBodyHtml {
            get {
                return ResourceManager.GetString("ProjectFgrMaxedBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectFgrMaxedHeader {
            get {
                return ResourceManager.GetString("ProjectFgrMaxedHeader", resourceCulture);
            }
        }
        
        public static string ProjectTaskEffortExceedingBody {
            get {
                return ResourceManager.GetString("ProjectTaskEffortExceedingBody", resourceCulture);
            }
        }
        
        public static string ProjectTaskEffortExceedingBodyHtml {
            get {
                return ResourceManager.GetString("ProjectTaskEffortExceedingBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectTaskEffortExceedingHeader {
            get {
                return ResourceManager.GetString("ProjectTaskEffortExceedingHeader", resourceCulture);
            }
        }
        
        public static string ProjectTaskEffortExceeingDisabledBody {
            get {
                return ResourceManager.GetString("ProjectTaskEffortExceeingDisabledBody", resourceCulture);
            }
        }
        
        public static string ProjectTaskEffortExceeingDisabledBodyHtml {
            get {
                return ResourceManager.GetString("ProjectTaskEffortExceeingDisabledBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectTaskEffortExceeingDisabledHeader {
            get {
                return ResourceManager.GetString("ProjectTaskEffortExceeingDisabledHeader", resourceCulture);
            }
        }
        
        public static string ProjectTaskEffortThreshHoldExceedingBodyHtml {
            get {
                return ResourceManager.GetString("ProjectTaskEffortThreshHoldExceedingBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectTaskEffortThreshHoldExceedingHeader {
            get {
                return ResourceManager.GetString("ProjectTaskEffortThreshHoldExceedingHeader", resourceCulture);
            }
        }
        
        public static string ProjectTaskEffortThreshHoldExceeingBody {
            get {
                return ResourceManager.GetString("ProjectTaskEffortThreshHoldExceeingBody", resourceCulture);
            }
        }
        
        public static string ProjectTaskExternalChangedBody {
            get {
                return ResourceManager.GetString("ProjectTaskExternalChangedBody", resourceCulture);
            }
        }
        
        public static string ProjectTaskExternalChangedBodyHtml {
            get {
                return ResourceManager.GetString("ProjectTaskExternalChangedBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectTaskExternalChangedHeader {
            get {
                return ResourceManager.GetString("ProjectTaskExternalChangedHeader", resourceCulture);
            }
        }
        
        public static string ProjectTaskExternalChangedWithBillBody {
            get {
                return ResourceManager.GetString("ProjectTaskExternalChangedWithBillBody", resourceCulture);
            }
        }
        
        public static string ProjectTaskExternalChangedWithBillBodyHtml {
            get {
                return ResourceManager.GetString("ProjectTaskExternalChangedWithBillBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectTaskExternalFinishedBody {
            get {
                return ResourceManager.GetString("ProjectTaskExternalFinishedBody", resourceCulture);
            }
        }
        
        public static string ProjectTaskExternalFinishedBodyHtml {
            get {
                return ResourceManager.GetString("ProjectTaskExternalFinishedBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectTaskExternalFinishedHeader {
            get {
                return ResourceManager.GetString("ProjectTaskExternalFinishedHeader", resourceCulture);
            }
        }
        
        public static string ProjectTaskExternalFinishedWithBillBody {
            get {
                return ResourceManager.GetString("ProjectTaskExternalFinishedWithBillBody", resourceCulture);
            }
        }
        
        public static string ProjectTaskExternalFinishedWithBillBodyHtml {
            get {
                return ResourceManager.GetString("ProjectTaskExternalFinishedWithBillBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectTaskFgrExceedingBody {
            get {
                return ResourceManager.GetString("ProjectTaskFgrExceedingBody", resourceCulture);
            }
        }
        
        public static string ProjectTaskFgrExceedingBodyHtml {
            get {
                return ResourceManager.GetString("ProjectTaskFgrExceedingBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectTaskFgrExceedingHeader {
            get {
                return ResourceManager.GetString("ProjectTaskFgrExceedingHeader", resourceCulture);
            }
        }
        
        public static string ProjectTaskFgrMaxedBody {
            get {
                return ResourceManager.GetString("ProjectTaskFgrMaxedBody", resourceCulture);
            }
        }
        
        public static string ProjectTaskFgrMaxedBodyHtml {
            get {
                return ResourceManager.GetString("ProjectTaskFgrMaxedBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectTaskFgrMaxedHeader {
            get {
                return ResourceManager.GetString("ProjectTaskFgrMaxedHeader", resourceCulture);
            }
        }
        
        public static string ProjectTaskMileStoneChangedBody {
            get {
                return ResourceManager.GetString("ProjectTaskMileStoneChangedBody", resourceCulture);
            }
        }
        
        public static string ProjectTaskMileStoneChangedBodyHtml {
            get {
                return ResourceManager.GetString("ProjectTaskMileStoneChangedBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectTaskMileStoneChangedHeader {
            get {
                return ResourceManager.GetString("ProjectTaskMileStoneChangedHeader", resourceCulture);
            }
        }
        
        public static string ProjectTaskMileStoneChangedWithBillBody {
            get {
                return ResourceManager.GetString("ProjectTaskMileStoneChangedWithBillBody", resourceCulture);
            }
        }
        
        public static string ProjectTaskMileStoneChangedWithBillBodyHtml {
            get {
                return ResourceManager.GetString("ProjectTaskMileStoneChangedWithBillBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectTaskMileStoneFinishedBody {
            get {
                return ResourceManager.GetString("ProjectTaskMileStoneFinishedBody", resourceCulture);
            }
        }
        
        public static string ProjectTaskMileStoneFinishedBodyHtml {
            get {
                return ResourceManager.GetString("ProjectTaskMileStoneFinishedBodyHtml", resourceCulture);
            }
        }
        
        public static string ProjectTaskMileStoneFinishedHeader {
            get {
                return ResourceManager.GetString("ProjectTaskMileStoneFinishedHeader", resourceCulture);
            }
        }
        
        public static string ProjectTaskMileStoneFinishedWithBillBody {
            get {
                return ResourceManager.GetString("ProjectTaskMileStoneFinishedWithBillBody", resourceCulture);
            }
        }
        
        public static string ProjectTaskMileStoneFinishedWithBillBodyHtml {
            get {
                return ResourceManager.GetString("ProjectTaskMileStoneFinishedWithBillBodyHtml", resourceCulture);
            }
        }
        
        public static string RedMineSynchronaizationBody {
            get {
                return ResourceManager.GetString("RedMineSynchronaizationBody", resourceCulture);
            }
        }
        
        public static string RedMineSynchronaizationBodyHtml {
            get {
                return ResourceManager.GetString("RedMineSynchronaizationBodyHtml", resourceCulture);
            }
        }
        
        public static string RedMineSynchronaizationHeader {
            get {
                return ResourceManager.GetString("RedMineSynchronaizationHeader", resourceCulture);
            }
        }
        
        public static string TemplateArchiveMailBody {
            get {
                return ResourceManager.GetString("TemplateArchiveMailBody", resourceCulture);
            }
        }
        
        public static string TemplateArchiveMailBodyHtml {
            get {
                return ResourceManager.GetString("TemplateArchiveMailBodyHtml", resourceCulture);
            }
        }
        
        public static string TimeRecordAccountingChangedMailHeader {
            get {
                return ResourceManager.GetString("TimeRecordAccountingChangedMailHeader", resourceCulture);
            }
        }
        
        public static string TimeRecordAccountingCreatedMailHeader {
            get {
                return ResourceManager.GetString("TimeRecordAccountingCreatedMailHeader", resourceCulture);
            }
        }
        
        public static string TimeRecordAccountingDeletedMailHeader {
            get {
                return ResourceManager.GetString("TimeRecordAccountingDeletedMailHeader", resourceCulture);
            }
        }
        
        public static string TimeRecordChangedMailBody {
            get {
                return ResourceManager.GetString("TimeRecordChangedMailBody", resourceCulture);
            }
        }
        
        public static string TimeRecordChangedMailBodyHtml {
            get {
                return ResourceManager.GetString("TimeRecordChangedMailBodyHtml", resourceCulture);
            }
        }
        
        public static string TimeRecordChangedMailHeader {
            get {
                return ResourceManager.GetString("TimeRecordChangedMailHeader", resourceCulture);
            }
        }
        
        public static string TimeRecordCreatedMailBody {
            get {
                return ResourceManager.GetString("TimeRecordCreatedMailBody", resourceCulture);
            }
        }
        
        public static string TimeRecordCreatedMailBodyHtml {
            get {
                return ResourceManager.GetString("TimeRecordCreatedMailBodyHtml", resourceCulture);
            }
        }
        
        public static string TimeRecordCreatedMailHeader {
            get {
                return ResourceManager.GetString("TimeRecordCreatedMailHeader", resourceCulture);
            }
        }
        
        public static string TimeRecordDeletedMailBody {
            get {
                return ResourceManager.GetString("TimeRecordDeletedMailBody", resourceCulture);
            }
        }
        
        public static string TimeRecordDeletedMailBodyHtml {
            get {
                return ResourceManager.GetString("TimeRecordDeletedMailBodyHtml", resourceCulture);
            }
        }
        
        public static string TimeRecordDeletedMailHeader {
            get {
                return ResourceManager.GetString("TimeRecordDeletedMailHeader", resourceCulture);
            }
        }
        
        public static string TimeRecordDescription {
            get {
                return ResourceManager.GetString("TimeRecordDescription", resourceCulture);
            }
        }
        
        public static string TimeRecordDescription2 {
            get {
                return ResourceManager.GetString("TimeRecordDescription2", resourceCulture);
            }
        }
        
        public static string TimeRecordDescription2Html {
            get {
                return ResourceManager.GetString("TimeRecordDescription2Html", resourceCulture);
            }
        }
        
        public static string TimeRecordDescriptionHtml {
            get {
                return ResourceManager.GetString("TimeRecordDescriptionHtml", resourceCulture);
            }
        }
        
        public static string TravelAcceptedBody {
            get {
                return ResourceManager.GetString("TravelAcceptedBody", resourceCulture);
            }
        }
        
        public static string TravelAcceptedBodyHtml {
            get {
                return ResourceManager.GetString("TravelAcceptedBodyHtml", resourceCulture);
            }
        }
        
        public static string TravelAcceptedHeader {
            get {
                return ResourceManager.GetString("TravelAcceptedHeader", resourceCulture);
            }
        }
        
        public static string TravelAcceptedToRegulatorBody {
            get {
                return ResourceManager.GetString("TravelAcceptedToRegulatorBody", resourceCulture);
            }
        }
        
        public static string TravelAcceptedToRegulatorBodyHtml {
            get {
                return ResourceManager.GetString("TravelAcceptedToRegulatorBodyHtml", resourceCulture);
            }
        }
        
        public static string TravelAcceptedToRegulatorHeader {
            get {
                return ResourceManager.GetString("TravelAcceptedToRegulatorHeader", resourceCulture);
            }
        }
        
        public static string TravelBalancedBody {
            get {
                return ResourceManager.GetString("TravelBalancedBody", resourceCulture);
            }
        }
        
        public static string TravelBalancedBodyHtml {
            get {
                return ResourceManager.GetString("TravelBalancedBodyHtml", resourceCulture);
            }
        }
        
        public static string TravelBalancedHeader {
            get {
                return ResourceManager.GetString("TravelBalancedHeader", resourceCulture);
            }
        }
        
        public static string TravelDeniedBody {
            get {
                return ResourceManager.GetString("TravelDeniedBody", resourceCulture);
            }
        }
        
        public static string TravelDeniedBodyHtml {
            get {
                return ResourceManager.GetString("TravelDeniedBodyHtml", resourceCulture);
            }
        }
        
        public static string TravelDeniedHeader {
            get {
                return ResourceManager.GetString("TravelDeniedHeader", resourceCulture);
            }
        }
        
        public static string TravelPublishedBody {
            get {
                return ResourceManager.GetString("TravelPublishedBody", resourceCulture);
            }
        }
        
        public static string TravelPublishedBodyHtml {
            get {
                return ResourceManager.GetString("TravelPublishedBodyHtml", resourceCulture);
            }
        }
        
        public static string TravelPublishedHeader {
            get {
                return ResourceManager.GetString("TravelPublishedHeader", resourceCulture);
            }
        }
    }
}
