/*
 * Exposes each remote service the client uses as a static, read-only property backed by one shared
 * WcfProxyCache. That cache is built lazily by the WcfProxyCache getter on first use, from the
 * timeout and size limits in ApplicationSettings.Default and the URL, user name and password hash
 * in ConnectionSettings.Instance. Every service getter goes through that getter and asks the cache
 * for a proxy by a string key plus a proxy class and contract interface. PrimeInfo separately
 * builds an Info object whose address is derived from the same web service URL. Reset drops both
 * the cache and the Info object, so the next access rebuilds them from whatever the settings hold
 * at that moment.
 */
using Prime.Client.Properties;
using Prime.Client.ServiceProxy.WCF;
using Prime.Client.ServiceProxy.WCF.Base;
using Prime.Client.ServiceProxy.WCF.Implementation;
using Prime.Common;
using Prime.ServiceContracts;
using Prime.ServiceContracts.Implementation;

namespace Prime.Client.WebService
{
    /// <summary>
    /// Singleton class containing references to web services.
    /// </summary>
    public class WebServiceCache
    {
        /// <summary>
        /// Gets a reference to the Info service structure.
        /// </summary>
        private static Info infoService;

        /// <summary>
        /// Shared proxy cache behind every service getter. It is null until the WcfProxyCache
        /// getter or PrimeInfo first builds it, and Reset sets it back to null. Reset only drops
        /// the reference, so an instance handed out earlier stays reachable through whoever kept
        /// it.
        /// </summary>
        private static WcfProxyCache wcfProxyCache;

        /// <summary>
        /// Hides the public constructor to make it a private singleton.
        /// </summary>
        protected WebServiceCache()
        {
        }

        /// <summary>
        /// Clears both lazily built objects, so the next service access or PrimeInfo read
        /// constructs them again with the values ConnectionSettings.Instance and
        /// ApplicationSettings.Default hold then. For example, after the URL or user name setting
        /// changes, calling Reset is what makes later proxies use the new values. A proxy obtained
        /// before the call still came from the old cache, because this class keeps no list of
        /// handed-out proxies.
        /// </summary>
        public static void Reset()
        {
            // The order of these two assignments does not matter. Neither field is read here, and
            // nothing is rebuilt until one of the getters runs.
            infoService = null;
            wcfProxyCache = null;
        }

        /// <summary>
        /// Every service property in the class has this shape. The getter reads the WcfProxyCache
        /// property, which builds the shared cache if needed. It then calls GetProxy with the proxy
        /// class as the first type argument, the contract interface as the second type argument and
        /// return type, and a string key. The key is the interface name without its leading I.
        /// Because it is a literal, renaming the property leaves the key unchanged.
        /// </summary>
        public static IEuroFibuPositionService EuroFibuPositionService
        {
            get
            {
                // This class stores nothing from the call. Whether repeated reads return the same
                // proxy object is decided inside GetProxy, not here. Callers that need one proxy
                // for several calls can hold the returned reference themselves.
                return WcfProxyCache.GetProxy<EuroFibuPositionServiceProxy, IEuroFibuPositionService>("EuroFibuPositionService");
            }
        }

        /// <summary>
        /// These getters are static, so any caller can reach the service without a WebServiceCache
        /// instance. The first such read in the process also pays for creating the shared cache.
        /// </summary>
        public static IAbsenceWorkflowService AbsenceWorkflowService
        {
            get
            {
                // If building the cache throws, for instance because a setting cannot be read, the
                // exception surfaces from this getter. The field is only assigned after
                // construction succeeds, so it stays null and the next read tries again.
                return WcfProxyCache.GetProxy<AbsenceWorkflowServiceProxy, IAbsenceWorkflowService>("AbsenceWorkflowService");
            }
        }

        /// <summary>
        /// The two ActiveDirectory keys here differ only in their last word before Service. When a
        /// getter like this is copied, the proxy class, interface and key must all be changed
        /// together so the three stay in step.
        /// </summary>
        public static IActiveDirectoryItemService ActiveDirectoryItemService
        {
            get
            {
                return WcfProxyCache.GetProxy<ActiveDirectoryItemServiceProxy, IActiveDirectoryItemService>("ActiveDirectoryItemService");
            }
        }

        /// <summary>
        /// The key, the proxy class and the interface share the ActiveDirectoryMapping stem.
        /// ActiveDirectorySyncService further down uses a separate key and separate types.
        /// </summary>
        public static IActiveDirectoryMappingService ActiveDirectoryMappingService
        {
            get
            {
                return WcfProxyCache.GetProxy<ActiveDirectoryMappingServiceProxy, IActiveDirectoryMappingService>("ActiveDirectoryMappingService");
            }
        }

        /// <summary>
        /// The BlueAntSynchronization keys are distinct from the shorter BlueAntSyncService key
        /// near the end of the class. Both forms are separate strings with separate proxy and
        /// interface types, so neither getter can stand in for the other.
        /// </summary>
        public static IBlueAntSynchronizationService BlueAntSynchronizationService
        {
            get
            {
                return WcfProxyCache.GetProxy<BlueAntSynchronizationServiceProxy, IBlueAntSynchronizationService>("BlueAntSynchronizationService");
            }
        }

        /// <summary>
        /// Same pattern with the BlueAntSynchronizationPosition stem. The position variant has its
        /// own proxy type rather than sharing the one above.
        /// </summary>
        public static IBlueAntSynchronizationPositionService BlueAntSynchronizationPositionService
        {
            get
            {
                return WcfProxyCache.GetProxy<BlueAntSynchronizationPositionServiceProxy, IBlueAntSynchronizationPositionService>("BlueAntSynchronizationPositionService");
            }
        }

        /// <summary>
        /// The time entry getter completes the three BlueAnt getters in this block. RedMine further
        /// down has a matching trio of Synchronization, SynchronizationPosition and TimeEntry keys.
        /// </summary>
        public static IBlueAntTimeEntryService BlueAntTimeEntryService
        {
            get
            {
                return WcfProxyCache.GetProxy<BlueAntTimeEntryServiceProxy, IBlueAntTimeEntryService>("BlueAntTimeEntryService");
            }
        }

        /// <summary>
        /// BudgetClassService, BudgetPaymentService and BudgetPositionService each have their own
        /// key. BudgetService, declared after the WcfProxyCache property, is a fourth, separate
        /// entry.
        /// </summary>
        public static IBudgetClassService BudgetClassService
        {
            get
            {
                return WcfProxyCache.GetProxy<BudgetClassServiceProxy, IBudgetClassService>("BudgetClassService");
            }
        }

        public static IBudgetPaymentService BudgetPaymentService
        {
            get
            {
                return WcfProxyCache.GetProxy<BudgetPaymentServiceProxy, IBudgetPaymentService>("BudgetPaymentService");
            }
        }

        public static IBudgetPositionService BudgetPositionService
        {
            get
            {
                return WcfProxyCache.GetProxy<BudgetPositionServiceProxy, IBudgetPositionService>("BudgetPositionService");
            }
        }

        /// <summary>
        /// ColorDefinitionService and ColorDefinitionDefaultService are two keys. The second only
        /// extends the first by one word, so a search for the shorter name also matches the longer
        /// one.
        /// </summary>
        public static IColorDefinitionService ColorDefinitionService
        {
            get
            {
                return WcfProxyCache.GetProxy<ColorDefinitionServiceProxy, IColorDefinitionService>("ColorDefinitionService");
            }
        }

        public static IColorDefinitionDefaultService ColorDefinitionDefaultService
        {
            get
            {
                return WcfProxyCache.GetProxy<ColorDefinitionDefaultServiceProxy, IColorDefinitionDefaultService>("ColorDefinitionDefaultService");
            }
        }

        /// <summary>
        /// The four Cost getters from here on (Account, Centre, Type, Unit) each pass their own
        /// literal. The spelling Centre is part of the interface name and must stay as written in
        /// the key.
        /// </summary>
        public static ICostAccountService CostAccountService
        {
            get
            {
                return WcfProxyCache.GetProxy<CostAccountServiceProxy, ICostAccountService>("CostAccountService");
            }
        }

        public static ICostCentreService CostCentreService
        {
            get
            {
                return WcfProxyCache.GetProxy<CostCentreServiceProxy, ICostCentreService>("CostCentreService");
            }
        }

        public static ICostTypeService CostTypeService
        {
            get
            {
                return WcfProxyCache.GetProxy<CostTypeServiceProxy, ICostTypeService>("CostTypeService");
            }
        }

        /// <summary>
        /// Last of the Cost group. No getter in the class validates its key against the interface
        /// name, so a typo in the literal compiles without complaint.
        /// </summary>
        public static ICostUnitService CostUnitService
        {
            get
            {
                return WcfProxyCache.GetProxy<CostUnitServiceProxy, ICostUnitService>("CostUnitService");
            }
        }

        /// <summary>
        /// The Employee-prefixed getters from here down each target a different contract.
        /// EmployeeService itself is declared much later, after the cache property.
        /// </summary>
        public static IEmployeeBookingFavoriteService EmployeeBookingFavoriteService
        {
            get
            {
                return WcfProxyCache.GetProxy<EmployeeBookingFavoriteServiceProxy, IEmployeeBookingFavoriteService>("EmployeeBookingFavoriteService");
            }
        }

        public static IEmployeeContractSettingsService EmployeeContractSettingsService
        {
            get
            {
                return WcfProxyCache.GetProxy<EmployeeContractSettingsServiceProxy, IEmployeeContractSettingsService>("EmployeeContractSettingsService");
            }
        }

        /// <summary>
        /// Holiday settings have their own key. EmployeeRestHolidaysService and HolidayService
        /// further down are separate entries with different types.
        /// </summary>
        public static IEmployeeHolidaySettingsService EmployeeHolidaySettingsService
        {
            get
            {
                return WcfProxyCache.GetProxy<EmployeeHolidaySettingsServiceProxy, IEmployeeHolidaySettingsService>("EmployeeHolidaySettingsService");
            }
        }

        public static IEmployeeInteractionService EmployeeInteractionService
        {
            get
            {
                return WcfProxyCache.GetProxy<EmployeeInteractionServiceProxy, IEmployeeInteractionService>("EmployeeInteractionService");
            }
        }

        /// <summary>
        /// EmployeePrivilegeTemplateService is distinct from EmployeePrivilegeAssignmentService,
        /// declared later. The two keys share the EmployeePrivilege stem.
        /// </summary>
        public static IEmployeePrivilegeTemplateService EmployeePrivilegeTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<EmployeePrivilegeTemplateServiceProxy, IEmployeePrivilegeTemplateService>("EmployeePrivilegeTemplateService");
            }
        }

        /// <summary>
        /// EmployeeWorkTimeSettingsService, EmployeeWorkTimesService and WorkTimesService are three
        /// separate keys. They differ only by a word or a single letter, so they are easy to
        /// confuse when editing.
        /// </summary>
        public static IEmployeeWorkTimeSettingsService EmployeeWorkTimeSettingsService
        {
            get
            {
                return WcfProxyCache.GetProxy<EmployeeWorkTimeSettingsServiceProxy, IEmployeeWorkTimeSettingsService>("EmployeeWorkTimeSettingsService");
            }
        }

        /// <summary>
        /// The Excel report template getters from here on share the Excel prefix and the
        /// ReportTemplateService suffix. Only the middle word tells their keys apart.
        /// </summary>
        public static IExcelAbsenceReportTemplateService ExcelAbsenceReportTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<ExcelAbsenceReportTemplateServiceProxy, IExcelAbsenceReportTemplateService>("ExcelAbsenceReportTemplateService");
            }
        }

        public static IExcelEmployeeReportTemplateService ExcelEmployeeReportTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<ExcelEmployeeReportTemplateServiceProxy, IExcelEmployeeReportTemplateService>("ExcelEmployeeReportTemplateService");
            }
        }

        public static IExcelOrganisationReportTemplateService ExcelOrganisationReportTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<ExcelOrganisationReportTemplateServiceProxy, IExcelOrganisationReportTemplateService>("ExcelOrganisationReportTemplateService");
            }
        }

        public static IExcelPlanningReportTemplateService ExcelPlanningReportTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<ExcelPlanningReportTemplateServiceProxy, IExcelPlanningReportTemplateService>("ExcelPlanningReportTemplateService");
            }
        }

        public static IExcelProjectReportTemplateService ExcelProjectReportTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<ExcelProjectReportTemplateServiceProxy, IExcelProjectReportTemplateService>("ExcelProjectReportTemplateService");
            }
        }

        /// <summary>
        /// The key keeps the Ressources spelling used by the interface and proxy names. The three
        /// must match exactly as written.
        /// </summary>
        public static IExcelRessourcesReportTemplateService ExcelRessourcesReportTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<ExcelRessourcesReportTemplateServiceProxy, IExcelRessourcesReportTemplateService>("ExcelRessourcesReportTemplateService");
            }
        }

        public static IExcelTimeRecordReportTemplateService ExcelTimeRecordReportTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<ExcelTimeRecordReportTemplateServiceProxy, IExcelTimeRecordReportTemplateService>("ExcelTimeRecordReportTemplateService");
            }
        }

        /// <summary>
        /// Three TimeRecordSummary variants follow (Employee, Month and Year), each with its own
        /// proxy class and key. They are in addition to the plain
        /// ExcelTimeRecordReportTemplateService above.
        /// </summary>
        public static IExcelTimeRecordSummaryEmployeeReportTemplateService ExcelTimeRecordSummaryEmployeeReportTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<ExcelTimeRecordSummaryEmployeeReportTemplateServiceProxy, IExcelTimeRecordSummaryEmployeeReportTemplateService>("ExcelTimeRecordSummaryEmployeeReportTemplateService");
            }
        }
        public static IExcelTimeRecordSummaryMonthReportTemplateService ExcelTimeRecordSummaryMonthReportTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<ExcelTimeRecordSummaryMonthReportTemplateServiceProxy, IExcelTimeRecordSummaryMonthReportTemplateService>("ExcelTimeRecordSummaryMonthReportTemplateService");
            }
        }
        /// <summary>
        /// Last Excel template getter. Its key is the longest of the Summary variants and differs
        /// from the others only in the word Year.
        /// </summary>
        public static IExcelTimeRecordSummaryYearReportTemplateService ExcelTimeRecordSummaryYearReportTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<ExcelTimeRecordSummaryYearReportTemplateServiceProxy, IExcelTimeRecordSummaryYearReportTemplateService>("ExcelTimeRecordSummaryYearReportTemplateService");
            }
        }

        /// <summary>
        /// A single-entity service with the same lazy cache access as every other getter. Reading
        /// it before any other property also builds the cache.
        /// </summary>
        public static IFederalStateService FederalStateService
        {
            get
            {
                return WcfProxyCache.GetProxy<FederalStateServiceProxy, IFederalStateService>("FederalStateService");
            }
        }

        /// <summary>
        /// This workflow key is separate from AbsenceWorkflowService at the top of the class. The
        /// two share only the WorkflowService suffix.
        /// </summary>
        public static IFinishDayRequestWorkflowService FinishDayRequestWorkflowService
        {
            get
            {
                return WcfProxyCache.GetProxy<FinishDayRequestWorkflowServiceProxy, IFinishDayRequestWorkflowService>("FinishDayRequestWorkflowService");
            }
        }

        /// <summary>
        /// GridColumnDetailsTemplateService and GridTemplateService are unrelated to the
        /// WebGrid-prefixed keys further down. Each string is matched as a whole, not by a shared
        /// prefix.
        /// </summary>
        public static IGridColumnDetailsTemplateService GridColumnDetailsTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<GridColumnDetailsTemplateServiceProxy, IGridColumnDetailsTemplateService>("GridColumnDetailsTemplateService");
            }
        }

        public static IGridTemplateService GridTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<GridTemplateServiceProxy, IGridTemplateService>("GridTemplateService");
            }
        }

        /// <summary>
        /// Three Navision keys exist: NavisionPositionService, NavisionSyncService and, after the
        /// cache property, NavisionService. Each has its own proxy class.
        /// </summary>
        public static INavisionPositionService NavisionPositionService
        {
            get
            {
                return WcfProxyCache.GetProxy<NavisionPositionServiceProxy, INavisionPositionService>("NavisionPositionService");
            }
        }

        public static INavisionSyncService NavisionSyncService
        {
            get
            {
                return WcfProxyCache.GetProxy<NavisionSyncServiceProxy, INavisionSyncService>("NavisionSyncService");
            }
        }

        /// <summary>
        /// PriceListItemService, PriceListItemAssignmentService and PriceListService are three
        /// separate entries. The shortest is declared after the cache property.
        /// </summary>
        public static IPriceListItemService PriceListItemService
        {
            get
            {
                return WcfProxyCache.GetProxy<PriceListItemServiceProxy, IPriceListItemService>("PriceListItemService");
            }
        }

        /// <summary>
        /// The Primavera getters from here to the work breakdown mapping all share the Primavera
        /// prefix. The Primavera sync proxy itself is exposed much later under a property named
        /// SyncSyncService.
        /// </summary>
        public static IPrimaveraActivityService PrimaveraActivityService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimaveraActivityServiceProxy, IPrimaveraActivityService>("PrimaveraActivityService");
            }
        }

        public static IPrimaveraActivityMappingService PrimaveraActivityMappingService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimaveraActivityMappingServiceProxy, IPrimaveraActivityMappingService>("PrimaveraActivityMappingService");
            }
        }

        public static IPrimaveraActivityPeriodActualService PrimaveraActivityPeriodActualService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimaveraActivityPeriodActualServiceProxy, IPrimaveraActivityPeriodActualService>("PrimaveraActivityPeriodActualService");
            }
        }

        /// <summary>
        /// PrimaveraChangeSetService and PrimaveraChangeSetDetailService are separate keys. The
        /// detail getter sits a few entries further down rather than next to this one.
        /// </summary>
        public static IPrimaveraChangeSetService PrimaveraChangeSetService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimaveraChangeSetServiceProxy, IPrimaveraChangeSetService>("PrimaveraChangeSetService");
            }
        }

        public static IPrimaveraFinancialPeriodService PrimaveraFinancialPeriodService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimaveraFinancialPeriodServiceProxy, IPrimaveraFinancialPeriodService>("PrimaveraFinancialPeriodService");
            }
        }

        public static IPrimaveraProjectService PrimaveraProjectService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimaveraProjectServiceProxy, IPrimaveraProjectService>("PrimaveraProjectService");
            }
        }

        public static IPrimaveraProjectMappingService PrimaveraProjectMappingService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimaveraProjectMappingServiceProxy, IPrimaveraProjectMappingService>("PrimaveraProjectMappingService");
            }
        }

        /// <summary>
        /// Resource assignment has three related keys here: the assignment itself, its mapping and
        /// its period actuals. Each is passed as its own literal.
        /// </summary>
        public static IPrimaveraResourceAssignmentService PrimaveraResourceAssignmentService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimaveraResourceAssignmentServiceProxy, IPrimaveraResourceAssignmentService>("PrimaveraResourceAssignmentService");
            }
        }
        public static IPrimaveraResourceAssignmentMappingService PrimaveraResourceAssignmentMappingService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimaveraResourceAssignmentMappingServiceProxy, IPrimaveraResourceAssignmentMappingService>("PrimaveraResourceAssignmentMappingService");
            }
        }

        public static IPrimaveraResourceAssignmentPeriodActualService PrimaveraResourceAssignmentPeriodActualService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimaveraResourceAssignmentPeriodActualServiceProxy, IPrimaveraResourceAssignmentPeriodActualService>("PrimaveraResourceAssignmentPeriodActualService");
            }
        }

        public static IPrimaveraChangeSetDetailService PrimaveraChangeSetDetailService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimaveraChangeSetDetailServiceProxy, IPrimaveraChangeSetDetailService>("PrimaveraChangeSetDetailService");
            }
        }

        /// <summary>
        /// This key keeps the BreakDown capitalisation of its interface and proxy. The next getter
        /// uses Breakdown with a lower-case d, so the two strings differ in case as well as in the
        /// Mapping word.
        /// </summary>
        public static IPrimaveraWorkBreakDownStructureMappingService PrimaveraWorkBreakDownStructureMappingService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimaveraWorkBreakDownStructureMappingServiceProxy, IPrimaveraWorkBreakDownStructureMappingService>("PrimaveraWorkBreakDownStructureMappingService");
            }
        }

        /// <summary>
        /// The key follows this getter's own Breakdown spelling. It must not be normalised to match
        /// the mapping getter above, because the interface and proxy names differ in the same way.
        /// </summary>
        public static IPrimaveraWorkBreakdownStructureService PrimaveraWorkBreakdownStructureService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimaveraWorkBreakdownStructureServiceProxy, IPrimaveraWorkBreakdownStructureService>("PrimaveraWorkBreakdownStructureService");
            }
        }

        /// <summary>
        /// ProjectTaskColumnTemplateService and ProjectTaskColumnTemplateDetailsService are two
        /// keys. The second only appends Details.
        /// </summary>
        public static IProjectTaskColumnTemplateService ProjectTaskColumnTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<ProjectTaskColumnTemplateServiceProxy, IProjectTaskColumnTemplateService>("ProjectTaskColumnTemplateService");
            }
        }

        public static IProjectTaskColumnTemplateDetailsService ProjectTaskColumnTemplateDetailsService
        {
            get
            {
                return WcfProxyCache.GetProxy<ProjectTaskColumnTemplateDetailsServiceProxy, IProjectTaskColumnTemplateDetailsService>("ProjectTaskColumnTemplateDetailsService");
            }
        }

        /// <summary>
        /// Keys containing German words, such as this one, are passed exactly as they appear in the
        /// interface name. The getter does not translate or alter the literal.
        /// </summary>
        public static IProjektPhaseService ProjektPhaseService
        {
            get
            {
                return WcfProxyCache.GetProxy<ProjektPhaseServiceProxy, IProjektPhaseService>("ProjektPhaseService");
            }
        }

        public static IProjektZeitpunkteService ProjektZeitpunkteService
        {
            get
            {
                return WcfProxyCache.GetProxy<ProjektZeitpunkteServiceProxy, IProjektZeitpunkteService>("ProjektZeitpunkteService");
            }
        }

        /// <summary>
        /// ProtokollService is separate from ZeitEintragProtokollService further down. The two
        /// share only the Protokoll stem.
        /// </summary>
        public static IProtokollService ProtokollService
        {
            get
            {
                return WcfProxyCache.GetProxy<ProtokollServiceProxy, IProtokollService>("ProtokollService");
            }
        }

        /// <summary>
        /// The RedMine trio mirrors the BlueAnt trio above. RedMineSyncService, near the end of the
        /// class, is a different key again.
        /// </summary>
        public static IRedMineSynchronizationService RedMineSynchronizationService
        {
            get
            {
                return WcfProxyCache.GetProxy<RedMineSynchronizationServiceProxy, IRedMineSynchronizationService>("RedMineSynchronizationService");
            }
        }

        public static IRedMineSynchronizationPositionService RedMineSynchronizationPositionService
        {
            get
            {
                return WcfProxyCache.GetProxy<RedMineSynchronizationPositionServiceProxy, IRedMineSynchronizationPositionService>("RedMineSynchronizationPositionService");
            }
        }

        public static IRedMineTimeEntryService RedMineTimeEntryService
        {
            get
            {
                return WcfProxyCache.GetProxy<RedMineTimeEntryServiceProxy, IRedMineTimeEntryService>("RedMineTimeEntryService");
            }
        }

        /// <summary>
        /// ReportColumnTemplateService and ReportColumnTemplateViewService are two separate
        /// entries. ReportService, declared later, is a third.
        /// </summary>
        public static IReportColumnTemplateService ReportColumnTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<ReportColumnTemplateServiceProxy, IReportColumnTemplateService>("ReportColumnTemplateService");
            }
        }

        public static IReportColumnTemplateViewService ReportColumnTemplateViewService
        {
            get
            {
                return WcfProxyCache.GetProxy<ReportColumnTemplateViewServiceProxy, IReportColumnTemplateViewService>("ReportColumnTemplateViewService");
            }
        }

        /// <summary>
        /// Four TaskTemplates keys exist in the class: this one, the Tasks and Employees variants,
        /// and two ActivityType variants declared later.
        /// </summary>
        public static ITaskTemplatesService TaskTemplatesService
        {
            get
            {
                return WcfProxyCache.GetProxy<TaskTemplatesServiceProxy, ITaskTemplatesService>("TaskTemplatesService");
            }
        }

        public static ITaskTemplatesTasksService TaskTemplatesTasksService
        {
            get
            {
                return WcfProxyCache.GetProxy<TaskTemplatesTasksServiceProxy, ITaskTemplatesTasksService>("TaskTemplatesTasksService");
            }
        }

        public static ITeamTemplateService TeamTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<TeamTemplateServiceProxy, ITeamTemplateService>("TeamTemplateService");
            }
        }

        /// <summary>
        /// This key spells Zeiteintrag with a lower-case e, while ZeitEintragService uses an
        /// upper-case E. The literals differ in case and must each follow their own interface name.
        /// </summary>
        public static ITempZeiteintragService TempZeiteintragService
        {
            get
            {
                return WcfProxyCache.GetProxy<TempZeiteintragServiceProxy, ITempZeiteintragService>("TempZeiteintragService");
            }
        }

        public static ITimeRecordAccountingTemplateService TimeRecordAccountingTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<TimeRecordAccountingTemplateServiceProxy, ITimeRecordAccountingTemplateService>("TimeRecordAccountingTemplateService");
            }
        }

        public static ITodoService TodoService
        {
            get
            {
                return WcfProxyCache.GetProxy<TodoServiceProxy, ITodoService>("TodoService");
            }
        }

        /// <summary>
        /// The Travel-prefixed getters from here on each have their own key.
        /// TravelRegulatorsService, TravelConfirmersService and TravelCostsService are declared
        /// further down.
        /// </summary>
        public static ITravelService TravelService
        {
            get
            {
                return WcfProxyCache.GetProxy<TravelServiceProxy, ITravelService>("TravelService");
            }
        }

        public static ITravelCategoryService TravelCategoryService
        {
            get
            {
                return WcfProxyCache.GetProxy<TravelCategoryServiceProxy, ITravelCategoryService>("TravelCategoryService");
            }
        }

        public static ITravelConstrainService TravelConstrainService
        {
            get
            {
                return WcfProxyCache.GetProxy<TravelConstrainServiceProxy, ITravelConstrainService>("TravelConstrainService");
            }
        }

        /// <summary>
        /// TravelCostService here and TravelCostsService after the cache property differ by a
        /// single s. They are separate keys with separate proxy classes.
        /// </summary>
        public static ITravelCostService TravelCostService
        {
            get
            {
                return WcfProxyCache.GetProxy<TravelCostServiceProxy, ITravelCostService>("TravelCostService");
            }
        }

        public static ITravelCountryService TravelCountryService
        {
            get
            {
                return WcfProxyCache.GetProxy<TravelCountryServiceProxy, ITravelCountryService>("TravelCountryService");
            }
        }

        public static ITravelVehicleService TravelVehicleService
        {
            get
            {
                return WcfProxyCache.GetProxy<TravelVehicleServiceProxy, ITravelVehicleService>("TravelVehicleService");
            }
        }

        /// <summary>
        /// The WebGrid getters from here on share the WebGrid prefix. WebGridColumnTemplateService
        /// is declared further down, away from this block.
        /// </summary>
        public static IWebGridReportAbsencesTemplateService WebGridReportAbsencesTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<WebGridReportAbsencesTemplateServiceProxy, IWebGridReportAbsencesTemplateService>("WebGridReportAbsencesTemplateService");
            }
        }

        public static IWebGridReportMonthTemplateService WebGridReportMonthTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<WebGridReportMonthTemplateServiceProxy, IWebGridReportMonthTemplateService>("WebGridReportMonthTemplateService");
            }
        }

        public static IWebGridReportTreeTemplateService WebGridReportTreeTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<WebGridReportTreeTemplateServiceProxy, IWebGridReportTreeTemplateService>("WebGridReportTreeTemplateService");
            }
        }

        public static IWebGridReportWeekTemplateService WebGridReportWeekTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<WebGridReportWeekTemplateServiceProxy, IWebGridReportWeekTemplateService>("WebGridReportWeekTemplateService");
            }
        }

        public static IWebGridReportYearTemplateService WebGridReportYearTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<WebGridReportYearTemplateServiceProxy, IWebGridReportYearTemplateService>("WebGridReportYearTemplateService");
            }
        }

        /// <summary>
        /// WebGridTemplateService is a separate entry from GridTemplateService above. Its key has
        /// the extra WebGrid prefix.
        /// </summary>
        public static IWebGridTemplateService WebGridTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<WebGridTemplateServiceProxy, IWebGridTemplateService>("WebGridTemplateService");
            }
        }

        public static IWebGridTodoTemplateService WebGridTodoTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<WebGridTodoTemplateServiceProxy, IWebGridTodoTemplateService>("WebGridTodoTemplateService");
            }
        }

        public static IWebGridTravelTemplateService WebGridTravelTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<WebGridTravelTemplateServiceProxy, IWebGridTravelTemplateService>("WebGridTravelTemplateService");
            }
        }

        /// <summary>
        /// A single settings service with its own key. PrimeSettingsService and
        /// ArchiveSettingsService further down are separate entries.
        /// </summary>
        public static IWebSettingsService WebSettingsService
        {
            get
            {
                return WcfProxyCache.GetProxy<WebSettingsServiceProxy, IWebSettingsService>("WebSettingsService");
            }
        }

        /// <summary>
        /// WorkTimesService has no Employee prefix. It is distinct from EmployeeWorkTimesService,
        /// declared later.
        /// </summary>
        public static IWorkTimesService WorkTimesService
        {
            get
            {
                return WcfProxyCache.GetProxy<WorkTimesServiceProxy, IWorkTimesService>("WorkTimesService");
            }
        }

        /// <summary>
        /// ZeitEintragArchivService, ZeitEintragService and ZeitEintragProtokollService are three
        /// keys on the same ZeitEintrag stem.
        /// </summary>
        public static IZeitEintragArchivService ZeitEintragArchivService
        {
            get
            {
                return WcfProxyCache.GetProxy<ZeitEintragArchivServiceProxy, IZeitEintragArchivService>("ZeitEintragArchivService");
            }
        }

        public static IZeitEintragService ZeitEintragService
        {
            get
            {
                return WcfProxyCache.GetProxy<ZeitEintragServiceProxy, IZeitEintragService>("ZeitEintragService");
            }
        }

        public static IZeitEintragProtokollService ZeitEintragProtokollService
        {
            get
            {
                return WcfProxyCache.GetProxy<ZeitEintragProtokollServiceProxy, IZeitEintragProtokollService>("ZeitEintragProtokollService");
            }
        }

        public static IZuordnungenService ZuordnungenService
        {
            get
            {
                return WcfProxyCache.GetProxy<ZuordnungenServiceProxy, IZuordnungenService>("ZuordnungenService");
            }
        }

        /// <summary>
        /// UserReferenceService is separate from UserService, declared after the cache property.
        /// </summary>
        public static IUserReferenceService UserReferenceService
        {
            get
            {
                return WcfProxyCache.GetProxy<UserReferenceServiceProxy, IUserReferenceService>("UserReferenceService");
            }
        }

        /// <summary>
        /// The getters from here down to the cache property continue the same pattern. Their order
        /// in the file has no effect, because each key is resolved only when its getter runs.
        /// </summary>
        public static IEmployeeActivityTypeAssignmentService EmployeeActivityTypeAssignmentService
        {
            get
            {
                return WcfProxyCache.GetProxy<EmployeeActivityTypeAssignmentServiceProxy, IEmployeeActivityTypeAssignmentService>("EmployeeActivityTypeAssignmentService");
            }
        }

        public static IEmployeePrivilegeAssignmentService EmployeePrivilegeAssignmentService
        {
            get
            {
                return WcfProxyCache.GetProxy<EmployeePrivilegeAssignmentServiceProxy, IEmployeePrivilegeAssignmentService>("EmployeePrivilegeAssignmentService");
            }
        }

        /// <summary>
        /// FinishedBookingDaysArchiveService and FinishedBookingDaysService are two keys.
        /// FinishedDayService, near the end of the class, is a third unrelated one.
        /// </summary>
        public static IFinishedBookingDaysArchiveService FinishedBookingDaysArchiveService
        {
            get
            {
                return WcfProxyCache.GetProxy<FinishedBookingDaysArchiveServiceProxy, IFinishedBookingDaysArchiveService>("FinishedBookingDaysArchiveService");
            }
        }

        public static IFinishedBookingDaysService FinishedBookingDaysService
        {
            get
            {
                return WcfProxyCache.GetProxy<FinishedBookingDaysServiceProxy, IFinishedBookingDaysService>("FinishedBookingDaysService");
            }
        }

        /// <summary>
        /// The NoWarningBookingDays pair mirrors the FinishedBookingDays pair above: an archive key
        /// and a plain key.
        /// </summary>
        public static INoWarningBookingDaysArchiveService NoWarningBookingDaysArchiveService
        {
            get
            {
                return WcfProxyCache.GetProxy<NoWarningBookingDaysArchiveServiceProxy, INoWarningBookingDaysArchiveService>("NoWarningBookingDaysArchiveService");
            }
        }

        public static INoWarningBookingDaysService NoWarningBookingDaysService
        {
            get
            {
                return WcfProxyCache.GetProxy<NoWarningBookingDaysServiceProxy, INoWarningBookingDaysService>("NoWarningBookingDaysService");
            }
        }

        public static IPivotTableSettingsTemplateService PivotTableSettingsTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<PivotTableSettingsTemplateServiceProxy, IPivotTableSettingsTemplateService>("PivotTableSettingsTemplateService");
            }
        }

        public static IProjectEmployeeActivityTypeService ProjectEmployeeActivityTypeService
        {
            get
            {
                return WcfProxyCache.GetProxy<ProjectEmployeeActivityTypeServiceProxy, IProjectEmployeeActivityTypeService>("ProjectEmployeeActivityTypeService");
            }
        }

        /// <summary>
        /// TaskActivityTypeRefEmployeeService, TaskRefEmployeeService and
        /// TaskRefActivityTypeService are three distinct keys. They are built from the same words
        /// in different orders.
        /// </summary>
        public static ITaskActivityTypeRefEmployeeService TaskActivityTypeRefEmployeeService
        {
            get
            {
                return WcfProxyCache.GetProxy<TaskActivityTypeRefEmployeeServiceProxy, ITaskActivityTypeRefEmployeeService>("TaskActivityTypeRefEmployeeService");
            }
        }

        public static ITaskRefEmployeeService TaskRefEmployeeService
        {
            get
            {
                return WcfProxyCache.GetProxy<TaskRefEmployeeServiceProxy, ITaskRefEmployeeService>("TaskRefEmployeeService");
            }
        }

        public static ITaskTemplatesEmployeesService TaskTemplatesEmployeesService
        {
            get
            {
                return WcfProxyCache.GetProxy<TaskTemplatesEmployeesServiceProxy, ITaskTemplatesEmployeesService>("TaskTemplatesEmployeesService");
            }
        }

        public static ITaskTemplatesActivityTypeRefEmployeeService TaskTemplatesActivityTypeRefEmployeeService
        {
            get
            {
                return WcfProxyCache.GetProxy<TaskTemplatesActivityTypeRefEmployeeServiceProxy, ITaskTemplatesActivityTypeRefEmployeeService>("TaskTemplatesActivityTypeRefEmployeeService");
            }
        }

        public static ITeamAssignmentService TeamAssignmentService
        {
            get
            {
                return WcfProxyCache.GetProxy<TeamAssignmentServiceProxy, ITeamAssignmentService>("TeamAssignmentService");
            }
        }

        /// <summary>
        /// ValidBookingDaysService is distinct from ValidDayService, declared near the end.
        /// UnfinishedBookingDaysService follows a few entries below.
        /// </summary>
        public static IValidBookingDaysService ValidBookingDaysService
        {
            get
            {
                return WcfProxyCache.GetProxy<ValidBookingDaysServiceProxy, IValidBookingDaysService>("ValidBookingDaysService");
            }
        }

        public static IWebGridColumnTemplateService WebGridColumnTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<WebGridColumnTemplateServiceProxy, IWebGridColumnTemplateService>("WebGridColumnTemplateService");
            }
        }

        /// <summary>
        /// ProjectTaskLinkService is one of several ProjectTask-prefixed keys. ProjectTaskService
        /// and ProjectTaskTemplateService are declared later.
        /// </summary>
        public static IProjectTaskLinkService ProjectTaskLinkService
        {
            get
            {
                return WcfProxyCache.GetProxy<ProjectTaskLinkServiceProxy, IProjectTaskLinkService>("ProjectTaskLinkService");
            }
        }

        public static ITaskRefActivityTypeService TaskRefActivityTypeService
        {
            get
            {
                return WcfProxyCache.GetProxy<TaskRefActivityTypeServiceProxy, ITaskRefActivityTypeService>("TaskRefActivityTypeService");
            }
        }

        public static ITaskTemplatesActivityTypeService TaskTemplatesActivityTypeService
        {
            get
            {
                return WcfProxyCache.GetProxy<TaskTemplatesActivityTypeServiceProxy, ITaskTemplatesActivityTypeService>("TaskTemplatesActivityTypeService");
            }
        }

        public static ITravelRegulatorsService TravelRegulatorsService
        {
            get
            {
                return WcfProxyCache.GetProxy<TravelRegulatorsServiceProxy, ITravelRegulatorsService>("TravelRegulatorsService");
            }
        }

        /// <summary>
        /// The UnfinishedBookingDays key completes the set of BookingDays getters: Finished,
        /// NoWarning, Valid and Unfinished.
        /// </summary>
        public static IUnfinishedBookingDaysService UnfinishedBookingDaysService
        {
            get
            {
                return WcfProxyCache.GetProxy<UnfinishedBookingDaysServiceProxy, IUnfinishedBookingDaysService>("UnfinishedBookingDaysService");
            }
        }
        public static ITravelConfirmersService TravelConfirmersService
        {
            get
            {
                return WcfProxyCache.GetProxy<TravelConfirmersServiceProxy, ITravelConfirmersService>("TravelConfirmersService");
            }
        }

        /// <summary>
        /// ProjectStatusDatesService and ProjectRefEmployeeService are two further Project-prefixed
        /// keys, each with its own proxy class.
        /// </summary>
        public static IProjectStatusDatesService ProjectStatusDatesService
        {
            get
            {
                return WcfProxyCache.GetProxy<ProjectStatusDatesServiceProxy, IProjectStatusDatesService>("ProjectStatusDatesService");
            }
        }

        public static IProjectRefEmployeeService ProjectRefEmployeeService
        {
            get
            {
                return WcfProxyCache.GetProxy<ProjectRefEmployeeServiceProxy, IProjectRefEmployeeService>("ProjectRefEmployeeService");
            }
        }

        /// <summary>
        /// EmployeeWorkTimesService differs from EmployeeWorkTimeSettingsService by its final word.
        /// The two map to different proxy types.
        /// </summary>
        public static IEmployeeWorkTimesService EmployeeWorkTimesService
        {
            get
            {
                return WcfProxyCache.GetProxy<EmployeeWorkTimesServiceProxy, IEmployeeWorkTimesService>("EmployeeWorkTimesService");
            }
        }

        /// <summary>
        /// Lazily creates and returns the shared proxy cache that every service getter uses.
        /// Callers may also read it directly to call GetProxy with their own key and types. The
        /// instance lives until Reset clears the field, and a later read then builds a fresh one.
        /// </summary>
        public static WcfProxyCache WcfProxyCache
        {
            get
            {
                // The null check is the only guard. The cache is built only while the field is
                // null, which is the case before the first read and after Reset.
                if (wcfProxyCache == null)
                {
                    // All nine numeric limits are read from ApplicationSettings.Default and the
                    // URL and credentials from ConnectionSettings.Instance at this moment. Later
                    // changes to those settings do not reach an existing cache until Reset clears
                    // it. The arguments are positional, so their order must match the
                    // WcfProxyCache constructor.
                    wcfProxyCache = new WcfProxyCache(
                        ApplicationSettings.Default.DefaultTimeout,
                        ApplicationSettings.Default.MaxBufferPoolSize,
                        ApplicationSettings.Default.MaxBufferSize,
                        ApplicationSettings.Default.MaxReceivedMessageSize,
                        ApplicationSettings.Default.MaxDepth,
                        ApplicationSettings.Default.MaxNameTableCharCount,
                        ApplicationSettings.Default.MaxBytesPerRead,
                        ApplicationSettings.Default.MaxStringContentLength,
                        ApplicationSettings.Default.MaxArrayLength,
                        ConnectionSettings.Instance.WebServiceUrl,
                        ConnectionSettings.Instance.Username,
                        ConnectionSettings.Instance.PasswordHash);
                }
                // Returns the existing instance on every later read, so all service getters share
                // one cache.
                return wcfProxyCache;
            }
        }

        /// <summary>
        /// The service properties resume after the cache property. Their position relative to it
        /// has no effect, because each getter calls the property at run time.
        /// </summary>
        public static IResourceService ResourceService
        {
            get
            {
                return WcfProxyCache.GetProxy<ResourceServiceProxy, IResourceService>("ResourceService");
            }
        }

        public static IBudgetService BudgetService
        {
            get
            {
                return WcfProxyCache.GetProxy<BudgetServiceProxy, IBudgetService>("BudgetService");
            }
        }

        /// <summary>
        /// TravelCostsService, with the extra s, is separate from TravelCostService above. Both
        /// keys and both proxy classes exist side by side.
        /// </summary>
        public static ITravelCostsService TravelCostsService
        {
            get
            {
                return WcfProxyCache.GetProxy<TravelCostsServiceProxy, ITravelCostsService>("TravelCostsService");
            }
        }

        public static IUserService UserService
        {
            get
            {
                return WcfProxyCache.GetProxy<UserServiceProxy, IUserService>("UserService");
            }
        }

        public static ITimeRecordListService TimeRecordListService
        {
            get
            {
                return WcfProxyCache.GetProxy<TimeRecordListServiceProxy, ITimeRecordListService>("TimeRecordListService");
            }
        }

        /// <summary>
        /// AbsenceService, AbsenceTypeService and AbsenceWorkflowService are three separate keys
        /// spread across the class.
        /// </summary>
        public static IAbsenceService AbsenceService
        {
            get
            {
                return WcfProxyCache.GetProxy<AbsenceServiceProxy, IAbsenceService>("AbsenceService");
            }
        }

        public static IActivityTypeService ActivityTypeService
        {
            get
            {
                return WcfProxyCache.GetProxy<ActivityTypeServiceProxy, IActivityTypeService>("ActivityTypeService");
            }
        }

        /// <summary>
        /// MailService and SharePointService, below, follow the same lazy cache access. Nothing in
        /// these getters depends on the remote service being reachable; any connection failure
        /// would come from calls made on the returned proxy.
        /// </summary>
        public static IMailService MailService
        {
            get
            {
                return WcfProxyCache.GetProxy<MailServiceProxy, IMailService>("MailService");
            }
        }

        public static ISharePointService SharePointService
        {
            get
            {
                return WcfProxyCache.GetProxy<SharePointServiceProxy, ISharePointService>("SharePointService");
            }
        }

        public static ICustomerService CustomerService
        {
            get
            {
                return WcfProxyCache.GetProxy<CustomerServiceProxy, ICustomerService>("CustomerService");
            }
        }

        /// <summary>
        /// Five GenericProperty keys follow: Category, the plain property, Value, List and
        /// ListValue. Each passes its own proxy class.
        /// </summary>
        public static IGenericPropertyCategoryService GenericPropertyCategoryService
        {
            get
            {
                return WcfProxyCache.GetProxy<GenericPropertyCategoryServiceProxy, IGenericPropertyCategoryService>("GenericPropertyCategoryService");
            }
        }

        public static IGenericPropertyService GenericPropertyService
        {
            get
            {
                return WcfProxyCache.GetProxy<GenericPropertyServiceProxy, IGenericPropertyService>("GenericPropertyService");
            }
        }

        public static IGenericPropertyValueService GenericPropertyValueService
        {
            get
            {
                return WcfProxyCache.GetProxy<GenericPropertyValueServiceProxy, IGenericPropertyValueService>("GenericPropertyValueService");
            }
        }

        /// <summary>
        /// GenericPropertyListService and GenericPropertyListValueService differ only by the word
        /// Value, matching their interface names.
        /// </summary>
        public static IGenericPropertyListService GenericPropertyListService
        {
            get
            {
                return WcfProxyCache.GetProxy<GenericPropertyListServiceProxy, IGenericPropertyListService>("GenericPropertyListService");
            }
        }

        public static IGenericPropertyListValueService GenericPropertyListValueService
        {
            get
            {
                return WcfProxyCache.GetProxy<GenericPropertyListValueServiceProxy, IGenericPropertyListValueService>("GenericPropertyListValueService");
            }
        }

        /// <summary>
        /// ProjectService is the shortest of the many Project-prefixed keys. A search for it also
        /// matches ProjectTaskService, ProjectTemplateService and others.
        /// </summary>
        public static IProjectService ProjectService
        {
            get
            {
                return WcfProxyCache.GetProxy<ProjectServiceProxy, IProjectService>("ProjectService");
            }
        }

        public static IPriceListItemAssignmentService PriceListItemAssignmentService
        {
            get
            {
                return WcfProxyCache.GetProxy<PriceListItemAssignmentServiceProxy, IPriceListItemAssignmentService>("PriceListItemAssignmentService");
            }
        }

        public static IPriceListService PriceListService
        {
            get
            {
                return WcfProxyCache.GetProxy<PriceListServiceProxy, IPriceListService>("PriceListService");
            }
        }

        /// <summary>
        /// NavisionService is the third Navision key, alongside NavisionPositionService and
        /// NavisionSyncService above.
        /// </summary>
        public static INavisionService NavisionService
        {
            get
            {
                return WcfProxyCache.GetProxy<NavisionServiceProxy, INavisionService>("NavisionService");
            }
        }

        /// <summary>
        /// EuroFibuService is separate from EuroFibuPositionService at the top of the class.
        /// </summary>
        public static IEuroFibuService EuroFibuService
        {
            get
            {
                return WcfProxyCache.GetProxy<EuroFibuServiceProxy, IEuroFibuService>("EuroFibuService");
            }
        }

        public static IMandatorService MandatorService
        {
            get
            {
                return WcfProxyCache.GetProxy<MandatorServiceProxy, IMandatorService>("MandatorService");
            }
        }

        public static IProjectTaskService ProjectTaskService
        {
            get
            {
                return WcfProxyCache.GetProxy<ProjectTaskServiceProxy, IProjectTaskService>("ProjectTaskService");
            }
        }

        /// <summary>
        /// PrimeSettingsService and PrimeUpdateService, near the end, are separate keys that share
        /// only the Prime prefix.
        /// </summary>
        public static IPrimeSettingsService PrimeSettingsService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimeSettingsServiceProxy, IPrimeSettingsService>("PrimeSettingsService");
            }
        }

        public static ITimeRecordEditService TimeRecordEditService
        {
            get
            {
                return WcfProxyCache.GetProxy<TimeRecordEditServiceProxy, ITimeRecordEditService>("TimeRecordEditService");
            }
        }

        public static IProjectTaskTemplateService ProjectTaskTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<ProjectTaskTemplateServiceProxy, IProjectTaskTemplateService>("ProjectTaskTemplateService");
            }
        }

        /// <summary>
        /// EmployeeService is the base Employee key. The many Employee-prefixed getters above are
        /// each separate entries.
        /// </summary>
        public static IEmployeeService EmployeeService
        {
            get
            {
                return WcfProxyCache.GetProxy<EmployeeServiceProxy, IEmployeeService>("EmployeeService");
            }
        }

        /// <summary>
        /// A single-purpose key. Its name is passed unchanged, as for every other getter.
        /// </summary>
        public static IGasDayStatsService GasDayStatsService
        {
            get
            {
                return WcfProxyCache.GetProxy<GasDayStatsServiceProxy, IGasDayStatsService>("GasDayStatsService");
            }
        }

        public static IEmployeeRestHolidaysService EmployeeRestHolidaysService
        {
            get
            {
                return WcfProxyCache.GetProxy<EmployeeRestHolidaysServiceProxy, IEmployeeRestHolidaysService>("EmployeeRestHolidaysService");
            }
        }

        /// <summary>
        /// ListService and ReportService, below, are short keys that also occur inside longer ones.
        /// Each string is matched as a whole.
        /// </summary>
        public static IListService ListService
        {
            get
            {
                return WcfProxyCache.GetProxy<ListServiceProxy, IListService>("ListService");
            }
        }

        public static IReportService ReportService
        {
            get
            {
                return WcfProxyCache.GetProxy<ReportServiceProxy, IReportService>("ReportService");
            }
        }

        public static IProjectTemplateService ProjectTemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<ProjectTemplateServiceProxy, IProjectTemplateService>("ProjectTemplateService");
            }
        }

        public static IArchiveSettingsService ArchiveSettingsService
        {
            get
            {
                return WcfProxyCache.GetProxy<ArchiveSettingsServiceProxy, IArchiveSettingsService>("ArchiveSettingsService");
            }
        }

        /// <summary>
        /// TemplateService is the shortest Template key in the class and is separate from every
        /// prefixed template getter.
        /// </summary>
        public static ITemplateService TemplateService
        {
            get
            {
                return WcfProxyCache.GetProxy<TemplateServiceProxy, ITemplateService>("TemplateService");
            }
        }
        public static IPayScaleService PayScaleService
        {
            get
            {
                return WcfProxyCache.GetProxy<PayScaleServiceProxy, IPayScaleService>("PayScaleService");
            }
        }

        public static ICategoryService CategoryService
        {
            get
            {
                return WcfProxyCache.GetProxy<CategoryServiceProxy, ICategoryService>("CategoryService");
            }
        }

        /// <summary>
        /// ActiveDirectorySyncService is the third ActiveDirectory key, alongside the Item and
        /// Mapping getters at the top.
        /// </summary>
        public static IActiveDirectorySyncService ActiveDirectorySyncService
        {
            get
            {
                return WcfProxyCache.GetProxy<ActiveDirectorySyncServiceProxy, IActiveDirectorySyncService>("ActiveDirectorySyncService");
            }
        }

        public static IBranchService BranchService
        {
            get
            {
                return WcfProxyCache.GetProxy<BranchServiceProxy, IBranchService>("BranchService");
            }
        }

        public static ICompanyDivisionService CompanyDivisionService
        {
            get
            {
                return WcfProxyCache.GetProxy<CompanyDivisionServiceProxy, ICompanyDivisionService>("CompanyDivisionService");
            }
        }

        public static IHolidayService HolidayService
        {
            get
            {
                return WcfProxyCache.GetProxy<HolidayServiceProxy, IHolidayService>("HolidayService");
            }
        }

        public static IAbsenceTypeService AbsenceTypeService
        {
            get
            {
                return WcfProxyCache.GetProxy<AbsenceTypeServiceProxy, IAbsenceTypeService>("AbsenceTypeService");
            }
        }

        public static IDayRuleService DayRuleService
        {
            get
            {
                return WcfProxyCache.GetProxy<DayRuleServiceProxy, IDayRuleService>("DayRuleService");
            }
        }

        public static IDepartmentService DepartmentService
        {
            get
            {
                return WcfProxyCache.GetProxy<DepartmentServiceProxy, IDepartmentService>("DepartmentService");
            }
        }

        /// <summary>
        /// FinishedDayService and ValidDayService, below, are distinct from the FinishedBookingDays
        /// and ValidBookingDays keys above.
        /// </summary>
        public static IFinishedDayService FinishedDayService
        {
            get
            {
                return WcfProxyCache.GetProxy<FinishedDayServiceProxy, IFinishedDayService>("FinishedDayService");
            }
        }

        public static IValidDayService ValidDayService
        {
            get
            {
                return WcfProxyCache.GetProxy<ValidDayServiceProxy, IValidDayService>("ValidDayService");
            }
        }

        public static IWorkFreeDayService WorkFreeDayService
        {
            get
            {
                return WcfProxyCache.GetProxy<WorkFreeDayServiceProxy, IWorkFreeDayService>("WorkFreeDayService");
            }
        }

        /// <summary>
        /// The property is named SyncSyncService, but its key, proxy class and interface all use
        /// PrimaveraSyncService. Code that searches for the key text will find this getter only by
        /// that literal, not by the property name.
        /// </summary>
        public static IPrimaveraSyncService SyncSyncService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimaveraSyncServiceProxy, IPrimaveraSyncService>("PrimaveraSyncService");
            }
        }

        public static IPrimeUpdateService PrimeUpdateService
        {
            get
            {
                return WcfProxyCache.GetProxy<PrimeUpdateServiceProxy, IPrimeUpdateService>("PrimeUpdateService");
            }
        }

        /// <summary>
        /// RedMineSyncService and BlueAntSyncService, below, are the short Sync forms. They are
        /// separate from the longer Synchronization keys above.
        /// </summary>
        public static IRedMineSyncService RedMineSyncService
        {
            get
            {
                return WcfProxyCache.GetProxy<RedMineSyncServiceProxy, IRedMineSyncService>("RedMineSyncService");
            }
        }

        public static IBlueAntSyncService BlueAntSyncService
        {
            get
            {
                return WcfProxyCache.GetProxy<BlueAntSyncServiceProxy, IBlueAntSyncService>("BlueAntSyncService");
            }
        }

        public static ITimeEntryAccountingService TimeEntryAccountingService
        {
            get
            {
                return WcfProxyCache.GetProxy<TimeEntryAccountingServiceProxy, ITimeEntryAccountingService>("TimeEntryAccountingService");
            }
        }

        /// <summary>
        /// Last service getter in the class. New getters can be added anywhere as long as the proxy
        /// class, interface and key stay in step.
        /// </summary>
        public static ITimeRoundingRuleService TimeRoundingRuleService
        {
            get
            {
                return WcfProxyCache.GetProxy<TimeRoundingRuleServiceProxy, ITimeRoundingRuleService>("TimeRoundingRuleService");
            }
        }

        /// <summary>
        /// Gets the primeInfo.
        /// </summary>
        /// <returns>A reference to the Info service structure.</returns>
        public static Info PrimeInfo
        {
            // Returns the Info object, creating it on first read or after Reset. Unlike the
            // service getters, it does not go through GetProxy; it sets the address on the Info
            // object directly.
            get
            {
                // This block repeats the construction from the WcfProxyCache getter instead of
                // calling it. Reading PrimeInfo therefore also leaves the shared cache built, with
                // the same settings and argument order. A change to one copy has to be mirrored in
                // the other.
                if (wcfProxyCache == null)
                {
                    wcfProxyCache = new WcfProxyCache(
                        ApplicationSettings.Default.DefaultTimeout,
                        ApplicationSettings.Default.MaxBufferPoolSize,
                        ApplicationSettings.Default.MaxBufferSize,
                        ApplicationSettings.Default.MaxReceivedMessageSize,
                        ApplicationSettings.Default.MaxDepth,
                        ApplicationSettings.Default.MaxNameTableCharCount,
                        ApplicationSettings.Default.MaxBytesPerRead,
                        ApplicationSettings.Default.MaxStringContentLength,
                        ApplicationSettings.Default.MaxArrayLength,
                        ConnectionSettings.Instance.WebServiceUrl,
                        ConnectionSettings.Instance.Username,
                        ConnectionSettings.Instance.PasswordHash);
                }
                // The Info object is created once and reused until Reset sets the field back to
                // null. Its address is fixed at creation, so later changes to the URL setting need
                // a Reset to take effect.
                if (infoService == null)
                {
                    infoService = new Info();
                    // The path is added by plain string concatenation, so a URL setting of base
                    // becomes base/Service/Info.asmx. A trailing slash already present on base is
                    // not trimmed here.
                    string url = ConnectionSettings.Instance.WebServiceUrl + "/Service/Info.asmx";
                    // UriBuilder parses the combined string. When no scheme is present, it
                    // defaults to http.
                    var ub = new System.UriBuilder(url);
                    // The Uri's string form is stored rather than the raw concatenated text, so
                    // the address passes through Uri parsing first.
                    infoService.Url = ub.Uri.ToString();
                }
                // Later reads return this same object without rebuilding it or re-reading the URL
                // setting.
                return infoService;
            }
        }
    }
}
