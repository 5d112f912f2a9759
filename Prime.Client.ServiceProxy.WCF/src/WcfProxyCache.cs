/*
 * Central source of configured WCF client proxies for one server. It stores the server URL, user
 * name, password and the size, reader-quota and timeout limits, builds one binding from them on
 * first use, and hands out proxies that are created on demand and cached. Proxies are looked up
 * either by a service name, which must be in the name table filled by the constructor, or by proxy
 * type, whose ServiceName supplies the name. Either way a new proxy gets the endpoint url +
 * "/Service/" + name + ".svc", the shared binding, and then the user name and password.
 */
namespace Prime.Client.ServiceProxy.WCF
{
    using Prime.ClientInterfaces;
    using Prime.Common;
    using Prime.Security;
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;

    public class WcfProxyCache
    {
        /// <summary>
        /// Cache for GetProxy&lt;T&gt;, keyed by proxy type. An entry is stored only after the
        /// proxy has been initialized and given credentials.
        /// </summary>
        private readonly IDictionary<Type, IClientProxyNamedBase> serviceCache = new Dictionary<Type, IClientProxyNamedBase>();
        private readonly string password;
        private readonly string url;
        private readonly string userName;
        /// <summary>
        /// Used only to choose the binding kind by its scheme, https or not.
        /// </summary>
        private readonly Uri uriBase;
        /// <summary>
        /// Name table for GetProxy&lt;T, T2&gt;. Its keys are the only accepted service names, and
        /// each value stays null until that name is first requested.
        /// </summary>
        private readonly IDictionary<string, IClientProxyBase> services;
        /// <summary>
        /// Built lazily by DefaultBinding and then shared by every proxy this cache creates.
        /// </summary>
        private Binding defaultBinding;

        /// <summary>
        /// These limits and the timeout are set only by the constructor and are copied into
        /// whichever binding the cache builds.
        /// </summary>
        private TimeSpan DefaultTimeout { get; set; }

        private long MaxBufferPoolSize { get; set; }

        private int MaxBufferSize { get; set; }

        private long MaxReceivedMessageSize { get; set; }

        private int MaxDepth { get; set; }

        private int MaxNameTableCharCount { get; set; }

        private int MaxBytesPerRead { get; set; }

        private int MaxStringContentLength { get; set; }

        private int MaxArrayLength { get; set; }

        /// <summary>
        /// Takes the transport limits, the server url, and the credentials given to each proxy. For
        /// the buffered BasicHttpBinding used with https, WCF requires maxBufferSize to equal
        /// maxReceivedMessageSize, so callers should pass matching values.
        /// </summary>
        public WcfProxyCache(
            TimeSpan defaultTimeout,
            long maxBufferPoolSize,
            int maxBufferSize,
            long maxReceivedMessageSize,
            int maxDepth,
            int maxNameTableCharCount,
            int maxBytesPerRead,
            int maxStringContentLength,
            int maxArrayLength,
            string url,
            string userName,
            string password)
        {
            DefaultTimeout = defaultTimeout;
            MaxBufferPoolSize = maxBufferPoolSize;
            MaxBufferSize = maxBufferSize;
            MaxReceivedMessageSize = maxReceivedMessageSize;
            MaxDepth = maxDepth;
            MaxNameTableCharCount = maxNameTableCharCount;
            MaxBytesPerRead = maxBytesPerRead;
            MaxStringContentLength = maxStringContentLength;
            MaxArrayLength = maxArrayLength;
            if (!url.StartsWith(Uri.UriSchemeHttp, StringComparison.InvariantCultureIgnoreCase) && !url.StartsWith(Uri.UriSchemeHttps, StringComparison.InvariantCultureIgnoreCase))
            {
                url = Uri.UriSchemeHttp + "://" + url;
            }

            this.url = url;
            // When the url cannot be parsed, a fixed fallback base is used. This affects only the
            // binding choice; service addresses are still built from the url string.
            if (Uri.TryCreate(this.url, UriKind.RelativeOrAbsolute, out var baseUri))
            {
                this.uriBase = baseUri;
            }
            else
            {
                this.uriBase = new Uri("http://demo30.example");
            }

            this.userName = userName;
            this.password = password;
            if (this.services == null)
            {
                // Any exception during registration is only logged through GlobalsBase.Debug, so
                // the name table may be left partly filled.
                try
                {
                    this.services = new Dictionary<string, IClientProxyBase>();
                    // Each name registered here becomes an allowed key for GetProxy<T, T2> and the
                    // file name of its endpoint, e.g. "AbsenceTypeService" maps to url +
                    // "/Service/AbsenceTypeService.svc".
                    this.AddService("AbsenceTypeService");
                    this.AddService("DayRuleService");
                    this.AddService("ReportColumnTemplateService");
                    this.AddService("ReportColumnTemplateViewService");
                    this.AddService("AwardAmountTypeService");
                    this.AddService("AwardMonthService");
                    this.AddService("AwardWeekService");
                    this.AddService("DepartmentService");
                    this.AddService("EmployeeService");
                    this.AddService("ForeignAbsencesService");
                    this.AddService("PaymentTypeService");
                    this.AddService("PointService");
                    this.AddService("AccountService");
                    this.AddService("ActivityTypeService");
                    this.AddService("BookingDetailsService");
                    this.AddService("ContributionMarginAccountService");
                    this.AddService("ContributionMarginBookingService");
                    this.AddService("ContributionMarginBookingSumService");
                    this.AddService("ContributionMarginSchemaVersionService");
                    this.AddService("ContributionMarginTreeService");
                    this.AddService("ContributionMarginVersionService");
                    this.AddService("MailService");
                    this.AddService("SharePointService");
                    this.AddService("ContributionMarginTemplateService");
                    this.AddService("ContributionMarginTemplateTreeDetailsService");
                    this.AddService("CustomerService");
                    this.AddService("EuroFibuService");
                    this.AddService("ExternalCostGroupService");
                    this.AddService("ExternalCostsService");
                    this.AddService("GenericPropertyCategoryService");
                    this.AddService("GenericPropertyListService");
                    this.AddService("GenericPropertyListValueService");
                    this.AddService("GenericPropertyService");
                    this.AddService("GenericPropertyValueService");
                    this.AddService("InvoicePositionService");
                    this.AddService("InvoiceService");
                    this.AddService("ListService");
                    this.AddService("GenericTimerecordService");
                    this.AddService("MandatorService");
                    this.AddService("NavisionService");
                    this.AddService("OfferService");
                    this.AddService("OfferVersionExternalCostsService");
                    this.AddService("OfferVersionService");
                    this.AddService("OfferWorkPackageAssignmentService");
                    this.AddService("OfferWorkPackageDiscountService");
                    this.AddService("OfferWorkPackageExternalCostsService");
                    this.AddService("OfferWorkPackageService");
                    this.AddService("PocReportService");
                    this.AddService("PriceListService");
                    this.AddService("PriceListItemAssignmentService");
                    this.AddService("PrimeSettingsService");
                    this.AddService("ProjectForecastListService");
                    this.AddService("ProjectForecastService");
                    this.AddService("ProjectForecastStatusService");
                    this.AddService("ProjectForecastTypeService");
                    this.AddService("ProjectService");
                    this.AddService("ProjectTaskService");
                    this.AddService("ProjectTaskTemplateService");
                    this.AddService("TimeRecordEditService");
                    this.AddService("TimeRecordListService");
                    this.AddService("UserService");
                    this.AddService("ProjectTemplateService");
                    this.AddService("ArchiveSettingsService");
                    this.AddService("ProjectPhaseService");
                    this.AddService("TemplateService");
                    this.AddService("PayScaleService");
                    this.AddService("CategoryService");
                    this.AddService("BranchService");
                    this.AddService("WorkFreeDayService");
                    this.AddService("ReportService");
                    this.AddService("FederalStateBaseService");
                    this.AddService("HolidayService");
                    this.AddService("AbsenceService");
                    this.AddService("WorkTimesService");
                    this.AddService("ProjectEmployeeActivityTypeService");
                    this.AddService("PriceListListService");
                    this.AddService("BookingService");
                    this.AddService("ResourceService");
                    this.AddService("DalleNorBookingService");
                    this.AddService("TravelCostsService");
                    this.AddService("TravelCostsSettingsService");
                    this.AddService("CompanyDivisionService");
                    this.AddService("BudgetService");
                    this.AddService("ProjectRefEmployeeService");
                    this.AddService("PrimaveraSyncService");
                    this.AddService("PrimeUpdateService");
                    this.AddService("EmployeeActivityTypeAssignmentService");
                    this.AddService("FinishedDayService");
                    this.AddService("ValidDayService");
                    this.AddService("NoWarningDayService");
                    this.AddService("EmployeeRestHolidaysService");
                    this.AddService("RedMineSyncService");
                    this.AddService("TimeEntryAccountingService");
                    this.AddService("TimeRoundingRuleService");
                    this.AddService("ActiveDirectorySyncService");
                    this.AddService("GasDayStatsService");
                    this.AddService("BlueAntSyncService");

                    // This group repeats several names from the first one, such as
                    // AbsenceTypeService, AccountService and BranchService. AddService skips keys
                    // that are already present, so each name ends up in the table once.
                    this.AddService("AbsenceTypeService");
                    this.AddService("AbsenceWorkflowService");
                    this.AddService("AccountService");
                    this.AddService("ActiveDirectoryItemService");
                    this.AddService("ActiveDirectoryMappingService");
                    this.AddService("BlueAntSynchronizationService");
                    this.AddService("BlueAntSynchronizationPositionService");
                    this.AddService("BlueAntTimeEntryService");
                    this.AddService("FederalStateService");
                    this.AddService("BranchService");
                    this.AddService("BudgetClassService");
                    this.AddService("BudgetPaymentService");
                    this.AddService("BudgetPositionService");
                    this.AddService("ColorDefinitionService");
                    this.AddService("ColorDefinitionDefaultService");
                    this.AddService("CompanyDivisionService");
                    this.AddService("ContributionMarginAccountService");
                    this.AddService("ContributionMarginAccountTypeService");
                    this.AddService("ContributionMarginBookingService");
                    this.AddService("ContributionMarginNoteService");
                    this.AddService("ContributionMarginSchemeVersionService");
                    this.AddService("ContributionMarginTemplatesService");
                    this.AddService("ContributionMarginVersionService");
                    this.AddService("ContributionMarginVersionBookingService");
                    this.AddService("ContributionMarginVersionNoteService");
                    this.AddService("CostAccountService");
                    this.AddService("CostCentreService");
                    this.AddService("CostTypeService");
                    this.AddService("CostUnitService");
                    this.AddService("CustomerService");
                    this.AddService("DepartmentService");
                    this.AddService("EmployeeService");
                    this.AddService("EmployeeBookingFavoriteService");
                    this.AddService("EmployeeContractSettingsService");
                    this.AddService("EmployeeHolidaySettingsService");
                    this.AddService("EmployeeInteractionService");
                    this.AddService("EmployeePrivilegeTemplateService");
                    this.AddService("EmployeeWorkTimeSettingsService");
                    this.AddService("EuroFibuPositionService");
                    this.AddService("ExcelAbsenceReportTemplateService");
                    this.AddService("ExcelEmployeeReportTemplateService");
                    this.AddService("ExcelOrganisationReportTemplateService");
                    this.AddService("ExcelPlanningReportTemplateService");
                    this.AddService("ExcelProjectReportTemplateService");
                    this.AddService("ExcelRessourcesReportTemplateService");
                    this.AddService("ExcelTimeRecordReportTemplateService");
                    this.AddService("ExcelTimeRecordSummaryEmployeeReportTemplateService");
                    this.AddService("ExcelTimeRecordSummaryMonthReportTemplateService");
                    this.AddService("ExcelTimeRecordSummaryYearReportTemplateService");
                    this.AddService("ExternalCostGroupsService");
                    this.AddService("ExternalCostsService");
                    this.AddService("FinishDayRequestWorkflowService");
                    this.AddService("GasDayStatsService");
                    this.AddService("GenericPropertyService");
                    this.AddService("GenericPropertyCategoryService");
                    this.AddService("GenericPropertyListService");
                    this.AddService("GridColumnDetailsTemplateService");
                    this.AddService("GridTemplateService");
                    this.AddService("InvoiceService");
                    this.AddService("InvoicePositionService");
                    this.AddService("CategoryService");
                    this.AddService("MandatorService");
                    this.AddService("NavisionPositionService");
                    this.AddService("NavisionSyncService");
                    this.AddService("OfferService");
                    this.AddService("OfferNumbersService");
                    this.AddService("OfferStatusService");
                    this.AddService("OfferStatusCategoryService");
                    this.AddService("OfferValidationRequestsService");
                    this.AddService("OfferVersionService");
                    this.AddService("OfferWorkPackageAssignmentService");
                    this.AddService("OfferWorkPackageService");
                    this.AddService("OfferWorkPackageDiscountService");
                    this.AddService("OfferWorkPackageExternalCostsService");
                    this.AddService("PayScaleService");
                    this.AddService("PriceListService");
                    this.AddService("PriceListItemService");
                    this.AddService("PrimaveraActivityService");
                    this.AddService("PrimaveraActivityMappingService");
                    this.AddService("PrimaveraActivityPeriodActualService");
                    this.AddService("PrimaveraChangeSetService");
                    this.AddService("PrimaveraFinancialPeriodService");
                    this.AddService("PrimaveraProjectService");
                    this.AddService("PrimaveraProjectMappingService");
                    this.AddService("PrimaveraResourceAssignmentService");
                    this.AddService("PrimaveraResourceAssignmentMappingService");
                    this.AddService("PrimaveraResourceAssignmentPeriodActualService");
                    this.AddService("PrimaveraChangeSetDetailService");
                    this.AddService("PrimaveraWorkBreakDownStructureMappingService");
                    this.AddService("PrimaveraWorkBreakdownStructureService");
                    this.AddService("PrimeSettingsService");
                    this.AddService("ProjectService");
                    this.AddService("ProjectForcastTypeService");
                    this.AddService("ProjectForecastService");
                    this.AddService("ProjectForecastStatusService");
                    this.AddService("ProjectTaskService");
                    this.AddService("ProjectTaskColumnTemplateService");
                    this.AddService("ProjectTaskColumnTemplateDetailsService");
                    this.AddService("ProjektPhaseService");
                    this.AddService("ProjektZeitpunkteService");
                    this.AddService("ProtokollService");
                    this.AddService("RedMineSynchronizationService");
                    this.AddService("RedMineSynchronizationPositionService");
                    this.AddService("RedMineTimeEntryService");
                    this.AddService("ReportColumnTemplateService");
                    this.AddService("ReportColumnTemplateViewService");
                    this.AddService("TaskTemplatesService");
                    this.AddService("TaskTemplatesTasksService");
                    this.AddService("TeamTemplateService");
                    this.AddService("TemplateService");
                    this.AddService("TempZeiteintragService");
                    this.AddService("TimeRecordAccountingTemplateService");
                    this.AddService("TimeRoundingRuleService");
                    this.AddService("TodoService");
                    this.AddService("TravelService");
                    this.AddService("TravelCategoryService");
                    this.AddService("TravelConstrainService");
                    this.AddService("TravelCostService");
                    this.AddService("TravelCountryService");
                    this.AddService("TravelVehicleService");
                    this.AddService("VacationService");
                    this.AddService("WebGridReportAbsencesTemplateService");
                    this.AddService("WebGridReportMonthTemplateService");
                    this.AddService("WebGridReportTreeTemplateService");
                    this.AddService("WebGridReportWeekTemplateService");
                    this.AddService("WebGridReportYearTemplateService");
                    this.AddService("WebGridTemplateService");
                    this.AddService("WebGridTodoTemplateService");
                    this.AddService("WebGridTravelTemplateService");
                    this.AddService("WebSettingsService");
                    this.AddService("WorkTimesService");
                    this.AddService("ZeitEintragArchivService");
                    this.AddService("ZeitEintragService");
                    this.AddService("ZeitEintragProtokollService");
                    this.AddService("ZuordnungenService");

                    // A further group of names; repeats such as EmployeeRestHolidaysService and
                    // HolidayService are again ignored by AddService.
                    this.AddService("ContributionMarginAccountRefAccountService");
                    this.AddService("ContributionMarginAccountRefContributionMarginAccountService");
                    this.AddService("CustomerPriceListService");
                    this.AddService("EmployeePrivilegeAssignmentService");
                    this.AddService("EmployeeRestHolidaysService");
                    this.AddService("FinishedBookingDaysArchiveService");
                    this.AddService("FinishedBookingDaysService");
                    this.AddService("GenericPropertyListValueService");
                    this.AddService("HolidayService");
                    this.AddService("NoWarningBookingDaysArchiveService");
                    this.AddService("NoWarningBookingDaysService");
                    this.AddService("OfferVersionStatusService");
                    this.AddService("PivotTableSettingsTemplateService");
                    this.AddService("PriceListItemAssignmentService");
                    this.AddService("ProjectEmployeeActivityTypeService");
                    this.AddService("TaskActivityTypeRefEmployeeService");
                    this.AddService("TaskRefEmployeeService");
                    this.AddService("TaskTemplatesEmployeesService");
                    this.AddService("TaskTemplatesActivityTypeRefEmployeeService");
                    this.AddService("TeamAssignmentService");
                    this.AddService("ValidBookingDaysService");
                    this.AddService("WebGridColumnTemplateService");
                    this.AddService("WorkFreeDayService");
                    this.AddService("ProjectTaskLinkService");
                    this.AddService("TaskRefActivityTypeService");
                    this.AddService("TaskTemplatesActivityTypeService");
                    this.AddService("TravelRegulatorsService");
                    this.AddService("UnfinishedBookingDaysService");
                    this.AddService("TravelConfirmersService");
                    this.AddService("ProjectStatusDatesService");
                    this.AddService("ProjectRefEmployeeService");
                    this.AddService("ContributionMarginTemplatesTreedetailsService");

                    this.AddService("EmployeeWorkTimesService");
                    this.AddService("UserReferenceService");
                }
                catch (Exception ex)
                {
                    GlobalsBase.Debug(ex.ToString());
                }
            }

            // The callback is registered on the process-wide ServicePointManager, so it applies to
            // HTTPS connections of the whole process, and each new cache instance subscribes it
            // again.
            ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
        }

        /// <summary>
        /// Duplicate keys are skipped instead of throwing, which is what allows the repeated names
        /// in the constructor.
        /// </summary>
        private void AddService(string key)
        {
            if (!this.services.ContainsKey(key))
            {
                this.services.Add(key, (IClientProxyBase)null);
            }
        }

        /// <summary>
        /// Accepts a server certificate only when the platform reported no SSL policy errors. A
        /// name mismatch, an unverifiable chain or a missing certificate leads to rejection.
        /// </summary>
        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Created on first access and reused afterwards. The getter takes no lock, so two threads
        /// reading it at the same time could each build a binding.
        /// </summary>
        public Binding DefaultBinding
        {
            get
            {
                if (this.defaultBinding == null)
                {
                    this.defaultBinding = this.CreateCustomSecurityBinding();
                }

                return this.defaultBinding;
            }
        }

        /// <summary>
        /// Throws when serviceName is not in the name table. A proxy is created when the entry is
        /// null or reports Faulted; otherwise the existing proxy is returned even if it is of a
        /// different T. The final cast throws InvalidCastException when the stored proxy does not
        /// implement T2.
        /// </summary>
        public T2 GetProxy<T, T2>(string serviceName)
            where T : class, IClientProxyBase, new()
        {
            if (!this.services.ContainsKey(serviceName))
            {
                throw new Exception(string.Format("ServiceProxy: '{0}' is not implemented", serviceName));
            }

            if (this.services[serviceName] == null
                || this.services[serviceName].State == CommunicationState.Faulted)
            {
                var serviceAddress = this.GetServiceEnpointAddress(serviceName + ".svc");
                this.services[serviceName] = new T();

                this.services[serviceName].Initialize(this.DefaultBinding, serviceAddress);

                this.services[serviceName].Initialize(this.DefaultBinding, serviceAddress);

                // Must run after Initialize, because Initialize replaces ClientCredentials with an
                // empty object and would discard credentials set earlier.
                this.SetClientProperties(this.services[serviceName]);
            }

            return (T2)this.services[serviceName];
        }

        /// <summary>
        /// Keyed by type, so each proxy type gets one shared instance. The service name is read
        /// from the freshly created instance, and an empty name throws before anything is cached.
        /// </summary>
        public T GetProxy<T>()
            where T : class, IClientProxyNamedBase, new()
        {
            this.serviceCache.TryGetValue(typeof(T), out var proxy);

            if (proxy == null
                || proxy.State == CommunicationState.Faulted)
            {
                proxy = new T();
                if (string.IsNullOrEmpty(proxy.ServiceName))
                    throw new InvalidOperationException("Service name not provided.");
                var serviceAddress = this.GetServiceEnpointAddress(proxy.ServiceName + ".svc");
                // Initialize comes before SetClientProperties for the same reason as in the
                // name-based overload: it resets the credentials object.
                proxy.Initialize(this.DefaultBinding, serviceAddress);

                this.SetClientProperties(proxy);
                this.serviceCache[typeof(T)] = proxy;
            }

            return (T)proxy;
        }

        public void SetClientProperties(IClientProxyBase client)
        {
            client.ClientCredentials.UserName.UserName = userName + "@" + url;
            client.ClientCredentials.UserName.Password = password;
        }

        /// <summary>
        /// Same assignment for callers whose static type is ClientProxyBase&lt;T&gt;; overload
        /// resolution picks this generic version for them.
        /// </summary>
        public void SetClientProperties<T>(ClientProxyBase<T> client)
            where T : class
        {
            client.ClientCredentials.UserName.UserName = userName + "@" + url;
            client.ClientCredentials.UserName.Password = password;
        }

        private string GetServiceUrl(string serviceName)
        {
            // The url is joined as given, so any trailing slash in it stays in front of
            // "/Service/".
            return this.url + "/Service/" + serviceName;
        }

        /// <summary>
        /// Returns null instead of throwing when the combined string is not a valid URI, and
        /// callers pass that null on to Initialize.
        /// </summary>
        public EndpointAddress GetServiceEnpointAddress(string serviceName)
        {
            var serviceUrl = this.GetServiceUrl(serviceName);
            EndpointAddress serviceAddress = null;
            if (Uri.TryCreate(serviceUrl, UriKind.RelativeOrAbsolute, out var uriAddress))
            {
                serviceAddress = new EndpointAddress(uriAddress);
            }

            return serviceAddress;
        }

        /// <summary>
        /// For an https base the binding runs over TLS and also carries the user name and password
        /// in the message. For http it keeps BasicHttpBinding's default of no security. All limits
        /// and timeouts are then applied by ConfigureBinding.
        /// </summary>
        public Binding CreateUnSecureBinding()
        {
            var sslBinding = new BasicHttpBinding();
            if (this.uriBase.Scheme == Uri.UriSchemeHttps)
            {
                sslBinding.Security.Mode = BasicHttpSecurityMode.TransportWithMessageCredential;
                sslBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
            }

            this.ConfigureBinding(ref sslBinding);

            return sslBinding;
        }

        /// <summary>
        /// An https base returns the BasicHttpBinding from CreateUnSecureBinding. Otherwise a
        /// ClearUsernameBinding gets the reader quotas, MaxReceivedMessageSize and the four
        /// timeouts, but not MaxBufferPoolSize or MaxBufferSize.
        /// </summary>
        public Binding CreateCustomSecurityBinding()
        {
            if (this.uriBase.Scheme == Uri.UriSchemeHttps)
            {
                return this.CreateUnSecureBinding();
            }

            var myContext = new ClearUsernameBinding
                                {
                                    MaxReceivedMessageSize = this.MaxReceivedMessageSize,
                                    ReaderQuotas =
                                        {
                                            MaxDepth = this.MaxDepth,
                                            MaxNameTableCharCount =
                                                this.MaxNameTableCharCount,
                                            MaxBytesPerRead = this.MaxBytesPerRead,
                                            MaxStringContentLength =
                                                this.MaxStringContentLength,
                                            MaxArrayLength = this.MaxArrayLength
                                        },
                                    OpenTimeout =
                                        this.DefaultTimeout,
                                    CloseTimeout = this.DefaultTimeout,
                                    SendTimeout = this.DefaultTimeout,
                                    ReceiveTimeout = this.DefaultTimeout
                                };

            return myContext;
        }


        /// <summary>
        /// Copies all stored limits onto the binding and uses DefaultTimeout for the open, close,
        /// send and receive timeouts.
        /// </summary>
        private void ConfigureBinding(ref BasicHttpBinding sslBinding)
        {
            sslBinding.MaxBufferPoolSize = this.MaxBufferPoolSize;
            sslBinding.MaxBufferSize = this.MaxBufferSize;
            sslBinding.MaxReceivedMessageSize = this.MaxReceivedMessageSize;
            sslBinding.ReaderQuotas.MaxDepth = this.MaxDepth;
            sslBinding.ReaderQuotas.MaxNameTableCharCount = this.MaxNameTableCharCount;
            sslBinding.ReaderQuotas.MaxBytesPerRead = this.MaxBytesPerRead;
            sslBinding.ReaderQuotas.MaxStringContentLength = this.MaxStringContentLength;
            sslBinding.ReaderQuotas.MaxArrayLength = this.MaxArrayLength;
            sslBinding.OpenTimeout = this.DefaultTimeout;
            sslBinding.CloseTimeout = this.DefaultTimeout;
            sslBinding.SendTimeout = this.DefaultTimeout;
            sslBinding.ReceiveTimeout = this.DefaultTimeout;
        }

        /// <summary>
        /// Endpoint identity that stores an organization name in OrganizationClaim, which stays
        /// settable after construction.
        /// </summary>
        public class OrgEndpointIdentity : EndpointIdentity
        {
            public OrgEndpointIdentity(string orgName)
            {
                this.OrganizationClaim = orgName;
            }

            public string OrganizationClaim { get; set; }
        }
    }
}
