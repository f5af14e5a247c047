/*
 * Registers the application's services with the dependency-injection container in one extension
 * method that startup code calls on its IServiceCollection, returning that same collection so more
 * calls can be chained. Most services are transient (a new instance for each resolution), some are
 * scoped (one instance per scope), and a few are singletons that last for the whole application. A
 * bounded channel of BackgroundRequest is a singleton, and its writer and reader are exposed as
 * separate services, so anything holding either one shares that single queue with the hosted
 * BackgroundProcessor. The GraphQL client's HttpClient is set up in a callback that opens its own
 * scope to get a bearer token and the request context's scheme and port, then points the client at
 * a /graphql endpoint on localhost.
 */
using Atlas.Application.Interfaces;
using Atlas.Application.Modules.TemplatedExports.Services;
using Atlas.Application.Modules.TemplatedExports.ServicesContracts;
using Atlas.Application.Services;
using Atlas.Exports.Contracts;
using Atlas.Exports.Factories;
using Atlas.Exports.Services;
using Atlas.TemplatedExports;
using atlas.Services;
using Atlas.ServiceContracts;
using Atlas.Logging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.FeatureManagement;
using Microsoft.IO;
using System.Threading.Channels;

namespace Atlas.Launcher;

/// <summary>
/// Holds only the registration extension method, so it adds no state of its own; everything lives
/// in the IServiceCollection passed in.
/// </summary>
public static class ServicesInjection
{
  /// <summary>
  /// Adds each registration to the collection in the order written and returns the same instance;
  /// with Microsoft's container, a single-service resolution uses the last registration for a
  /// service type.
  /// </summary>
  public static IServiceCollection AddServices(
    this IServiceCollection serviceCollection)
  {
    // Open-generic registration: ISyslogLogger<T> resolves to SyslogLogger<T> for any T, so
    // ISyslogLogger<Foo> gets a SyslogLogger<Foo> shared within one scope, and each closed type
    // has its own instance.
    serviceCollection.AddScoped(typeof(ISyslogLogger<>), typeof(SyslogLogger<>));

    // Register RegmlService with HttpClientFactory
    serviceCollection.AddHttpClient<IRegmlService, RegmlService>();

    // Registered as the concrete class with no interface, so consumers must depend on
    // WorkflowEngine itself, and each resolution builds a new engine.
    serviceCollection.AddTransient<WorkflowEngine>();

    serviceCollection.AddTransient<INewsFeedService, NewsFeedService>();
    serviceCollection.AddScoped<IWorkflowService, atlas.Services.WorkflowService>();
    serviceCollection.AddScoped<ICustomFieldsService, atlas.Services.CustomFieldsService>();
    // The twins (same names in Atlas.Application.* and atlas.Services/Atlas.ServiceContracts) are
    // each registered with their own class by full name.
    serviceCollection.AddScoped<Atlas.ServiceContracts.IAssessmentService, atlas.Services.AssessmentService>();
    // Both assessment registrations are scoped, so within one scope each interface gives back its
    // own single instance; the two are separate classes and never share state through the
    // container.
    serviceCollection.AddScoped<Atlas.Application.Interfaces.IAssessmentService, Atlas.Application.Services.AssessmentService>();
    serviceCollection.AddTransient<IUserService, UserService>();
    serviceCollection.AddScoped<ILdapService, LdapService>();
    serviceCollection.AddScoped<ILineageService, LineageService>();
    serviceCollection.AddTransient<IConfigService, ConfigService>();
    serviceCollection.AddTransient<IEmailService, EmailService>();
    serviceCollection.AddTransient<IValidatorService, ValidatorService>();
    serviceCollection.AddTransient<ITimeTravelService, TimeTravelService>();
    serviceCollection.AddTransient<IDocumentEngineService, DocumentEngineService>();
    serviceCollection.AddTransient<IFileStorageService, FileStorageService>();

    // The Application service hands on to the atlas.Services one the members only that one has.
    serviceCollection.AddTransient<ISecurityPlanService, Atlas.Application.Services.SecurityPlanService>();
    // Registered by class rather than interface and scoped, so every transient Application
    // SecurityPlanService built in the same scope is handed the same atlas.Services instance.
    serviceCollection.AddScoped<atlas.Services.SecurityPlanService>();
    serviceCollection.AddTransient<IPortsProtocolsService, PortsProtocolsService>();
    serviceCollection.AddTransient<IRbacService, RbacService>();
    // Transient, so each consumer gets a fresh AES strategy object; any state it holds is never
    // shared between consumers.
    serviceCollection.AddTransient<ICryptoStrategy, AesCryptoStrategy>();
    serviceCollection.AddTransient<ISspDocBuilder, SspDocBuilder>();
    serviceCollection.AddTransient<Atlas.ServiceContracts.IControlImplementationService, atlas.Services.ControlImplementationService>();
    serviceCollection.AddTransient<IDocumentProcessor, DocumentProcessor>();
    serviceCollection.AddTransient<IAuthorizationService, AuthorizationService>();
    serviceCollection.AddTransient<IEmassExportService, EmassExportService>();
    serviceCollection.AddTransient<IFedrampExportService, FedrampExportService>();
    serviceCollection.AddTransient<IQuestionnaireExportService, QuestionnaireExportService>();
    serviceCollection.AddTransient<IPolicyParameterService, PolicyParameterService>();
    serviceCollection.AddTransient<IMultiFactorAuthenticationService, MultiFactorAuthenticationService>();
    serviceCollection.AddTransient<INavigationService, NavigationService>();
    serviceCollection.AddTransient<IExportService, ExportService>();
    serviceCollection.AddTransient<IGraphQlQueryService, GraphQlQueryService>();
    serviceCollection.AddTransient<IMasterAssessmentService, MasterAssessmentService>();
    serviceCollection.AddTransient<ICatalogService, CatalogService>();
    serviceCollection.AddTransient<ICatalogUpdateService, CatalogUpdateService>();
    serviceCollection.AddTransient<ICciService, CciService>();

    serviceCollection.AddTransient<IDataFetcherService, DataFetcherService>();
    serviceCollection.AddTransient<IExportOrchestrationService, ExportOrchestrationService>();
    serviceCollection.AddTransient<IMappingService, MappingService>();
    serviceCollection.AddTransient<IOscalValidatorService, OscalValidatorService>();
    serviceCollection.AddTransient<IProcessLogService, ProcessLogService>();
    serviceCollection.AddTransient<IExportStrategyFactory, ExportStrategyFactory>();
    serviceCollection.AddTransient<ISaverService, SaverService>();
    // Concrete-class registration; callers ask for OscalMapperFactory directly and get a new
    // factory each time.
    serviceCollection.AddTransient<OscalMapperFactory>();

    serviceCollection.AddTransient<IHistoryService, HistoryService>();
    serviceCollection.AddScoped<QuestionnaireService>();
    // Asking for the QuestionnaireExportService class directly gives one instance per scope, while
    // asking through IQuestionnaireExportService gives a new instance on each resolution; the two
    // paths never return the same object.
    serviceCollection.AddScoped<QuestionnaireExportService>();

    serviceCollection.AddTransient<IEventPublishingService, EventPublishingService>();
    serviceCollection.AddTransient<IEventSubscriberService, EventSubscriberService>();
    serviceCollection.AddTransient<IEventTopicService, EventTopicService>();
    serviceCollection.AddTransient<IWebhookService, WebhookService>();

    serviceCollection.AddTransient<IComponentService, Atlas.Application.Services.ComponentService>();
    serviceCollection.AddTransient<IEvidenceService, EvidenceService>();
    serviceCollection.AddTransient<ITenantService, TenantService>();
    serviceCollection.AddTransient<IAirflowService, AirflowService>();
    serviceCollection.AddTransient<IDataCenterService, DataCenterService>();
    serviceCollection.AddTransient<IControlObjectiveService, ControlObjectiveService>();
    serviceCollection.AddTransient<IWorkflowActionService, WorkflowActionService>();
    serviceCollection.AddTransient<IAssetService, AssetService>();
    serviceCollection.AddTransient<IIssueService, IssueService>();
    serviceCollection.AddTransient<ILoggingService, LoggingService>();
    serviceCollection.AddTransient<IEmailService, EmailService>();
    serviceCollection.AddTransient<IScanHistoryService, ScanHistoryService>();
    serviceCollection.AddTransient<IVulnerabilityService, VulnerabilityService>();
    serviceCollection.AddTransient<IVulnerabilityMappingService, VulnerabilityMappingService>();
    serviceCollection.AddTransient<IUserAccountManager, UserAccountManager>();
    serviceCollection.AddTransient<IAuthService, AuthService>();
    serviceCollection.AddTransient<ISecurityControlService, SecurityControlService>();
    serviceCollection.AddTransient<IControlParameterService, ControlParameterService>();
    serviceCollection.AddTransient<IControlTestPlanService, ControlTestPlanService>();
    serviceCollection.AddTransient<ICategorizationService, CategorizationService>();
    serviceCollection.AddTransient<ICategorizationQuestionService, CategorizationQuestionService>();
    serviceCollection.AddTransient<IWayfinderService, WayfinderService>();
    serviceCollection.AddTransient<IWayfinderSmartActivityService, WayfinderSmartActivityService>();
    serviceCollection.AddTransient<IWayfinderTemplateService, WayfinderTemplateService>();
    serviceCollection.AddTransient<IDeviationService, DeviationService>();
    serviceCollection.AddTransient<IPropertyService, PropertyService>();
    // One RecyclableMemoryStreamManager for the whole application, so the memory blocks it pools
    // are shared by every stream any service asks it for.
    serviceCollection.AddSingleton<RecyclableMemoryStreamManager>();
    // Singleton, so StaticDataService is built once and its constructor dependencies are captured
    // for the application's lifetime.
    serviceCollection.AddSingleton<IStaticDataService, StaticDataService>();
    serviceCollection.AddTransient<IProgramService, ProgramService>();
    serviceCollection.AddTransient<ICapabilityService, CapabilityService>();
    serviceCollection.AddTransient<IFileTagService, FileTagService>();
    serviceCollection.AddTransient<IClassificationTypeService, ClassificationTypeService>();
    serviceCollection.AddTransient<IImplementationOptionService, ImplementationOptionService>();
    serviceCollection.AddTransient<IDashboardsService, DashboardsService>();
    serviceCollection.AddTransient<IConMonDeliverableService, ConMonDeliverableService>();
    serviceCollection.AddTransient<IAuthService, AuthService>();
    serviceCollection.AddTransient<ITagService, TagService>();
    serviceCollection.AddTransient<ITagMappingService, TagMappingService>();
    serviceCollection.AddTransient<IRisksService, RisksService>();
    serviceCollection.AddTransient<IClassifiedRecordsService, ClassifiedRecordsService>();
    serviceCollection.AddTransient<IResponseService, ResponseService>();
    serviceCollection.AddTransient<IComplianceSettingsService, ComplianceSettingsService>();
    serviceCollection.AddTransient<IComplianceRollupService, ComplianceRollupService>();
    serviceCollection.AddTransient<IRiskMatrixService, RiskMatrixService>();
    serviceCollection.AddTransient<IRiskModelService, RiskModelService>();
    serviceCollection.AddTransient<IBusinessImpactAssessmentService, BusinessImpactAssessmentService>();
    serviceCollection.AddTransient<IControlTestsService, ControlTestsService>();
    serviceCollection.AddTransient<Atlas.Application.Interfaces.IControlImplementationService, Atlas.Application.Services.ControlImplementationService>();
    serviceCollection.AddTransient<IExportConfigService, ExportConfigService>();
    serviceCollection.AddTransient<IControlExternalMappingService, ControlExternalMappingService>();
    serviceCollection.AddTransient<IReportBuilderService, ReportBuilderService>();
    serviceCollection.AddTransient<IParametersService, ParametersService>();
    serviceCollection.AddTransient<IImplementationObjectiveService, ImplementationObjectiveService>();
    serviceCollection.AddTransient<Atlas.Application.Interfaces.IModuleService, ModuleService>();
    serviceCollection.AddTransient<IFormFieldValueService, FormFieldValueService>();
    serviceCollection.AddTransient<IReportSubscriptionService, ReportSubscriptionService>();
    serviceCollection.AddTransient<IDatabaseMaintenanceService, DatabaseMaintenanceService>();
    serviceCollection.AddTransient<ISecurityProfileService, SecurityProfileService>();
    serviceCollection.AddTransient<IPushNotificationService, PushNotificationService>();
    serviceCollection.AddTransient<IReportSubscriptionService, ReportSubscriptionService>();
    serviceCollection.AddTransient<IExportBuilderService, ExportBuilderService>();
    serviceCollection.AddTransient<IExportDataService, ExportDataService>();
    serviceCollection.AddTransient<IExportBuilderCustomDataObjectService, ExportBuilderCustomDataObjectService>();
    serviceCollection.AddTransient<IAiAuditHistoryService, AiAuditHistoryService>();

    // Channel for queueing background requests
    serviceCollection.AddSingleton(Channel.CreateBounded<BackgroundRequest>(
        new BoundedChannelOptions(100)
        {
            FullMode = BoundedChannelFullMode.Wait,
            SingleReader = true,
        }));

    // Register background processor
    serviceCollection.AddSingleton(svc => svc.GetRequiredService<Channel<BackgroundRequest>>().Writer);
    // Both the writer and this reader are resolved from the one singleton channel, so items
    // written through any writer reach this reader. With capacity 100 and FullMode Wait, a
    // WriteAsync made while 100 items are pending waits until an item is read. SingleReader = true
    // lets the channel assume only one consumer reads at a time.
    serviceCollection.AddSingleton(svc => svc.GetRequiredService<Channel<BackgroundRequest>>().Reader);
    // Makes these values available through the options system
    // (IOptions<BackgroundProcessorOptions>) to whatever asks for them, such as the background
    // processor.
    serviceCollection.Configure<BackgroundProcessorOptions>(options =>
    {
      options.MaxMemoryMB = 1024;  // 1GB
      // The timeout is given in minutes, so 45 here means 45 minutes.
      options.ProcessTimeoutMinutes = 45;  // 45 minutes for export tasks
    });
    // The host starts this hosted service when the application starts and keeps it for the
    // application's lifetime, as a single instance.
    serviceCollection.AddHostedService<BackgroundProcessor>();
    // Singleton, so one context provider is shared across all scopes and threads.
    serviceCollection.AddSingleton<ThreadLevelRequestContextProvider>();
    serviceCollection.AddScoped<IBackgroundProcessService, BackgroundProcessService>();
    // Scoped, so each scope gets its own accessor; the GraphQL client setup below resolves it from
    // the scope it creates.
    serviceCollection.AddScoped<RequestContextAccessor>();


    // Register Assessment->Master Assessment services
    serviceCollection.AddTransient<IAssessmentPlanService, AssessmentPlanService>();
    serviceCollection.AddTransient<ICaseService, CaseService>();
    serviceCollection.AddTransient<ICatalogService, CatalogService>();
    serviceCollection.AddTransient<ICapabilityService, CapabilityService>();
    serviceCollection.AddTransient<ICategorizationService, CategorizationService>();
    serviceCollection.AddTransient<ICausalAnalysisService, CausalAnalysisService>();
    serviceCollection.AddTransient<IChangeService, ChangeService>();
    serviceCollection.AddTransient<IDataCallService, DataCallService>();
    serviceCollection.AddTransient<IExceptionService, ExceptionService>();
    serviceCollection.AddTransient<IIncidentService, IncidentService>();
    serviceCollection.AddTransient<IInterconnectionService, InterconnectionService>();
    serviceCollection.AddTransient<IPolicyService, PolicyService>();
    serviceCollection.AddTransient<IProfileService, ProfileService>();
    serviceCollection.AddTransient<IProjectService, ProjectService>();
    serviceCollection.AddTransient<IRequirementService, RequirementService>();
    serviceCollection.AddTransient<ISupplyChainService, SupplyChainService>();
    serviceCollection.AddTransient<ITaskService, TaskService>();
    serviceCollection.AddTransient<IThreatService, ThreatService>();
    serviceCollection.AddTransient<IThreatModelService, ThreatModelService>();
    serviceCollection.AddTransient<IAccountsService, AccountsService>();

    serviceCollection.AddTransient<IMilestoneService, MilestoneService>();
    serviceCollection.AddTransient<IRequestsService, RequestsService>();
    // Registered here with the other services; its implementation decides what it does and when it
    // is called.
    serviceCollection.AddTransient<IPostStartupProcessesService, PostStartupProcessesService>();

    // The callback passed to ConfigureHttpClient receives the service provider and the HttpClient
    // being set up, and it runs when such a client is created, so the token and base address are
    // read at that moment rather than once at registration.
    serviceCollection.AddAtlasQL()
    .ConfigureHttpClient((sp, client) =>
    {
      // Opens a scope so that scoped services such as RequestContextAccessor can be resolved here.
      // The using declaration disposes the scope, and any disposable services resolved from it,
      // when the callback returns.
      using var scope = sp.CreateScope();
      var authClient = scope.ServiceProvider.GetRequiredService<Atlas.ServiceContracts.IAuthorizationService>();
      // The token is fetched here, while the client is being set up, so the client keeps this
      // value for as long as it is in use.
      var token = authClient.GetAccessToken();

      var contextAccessor = scope.ServiceProvider.GetRequiredService<RequestContextAccessor>();
      var baseAddress = (contextAccessor.RequestContext.RequestHostPort != null)
            ? $"{contextAccessor.RequestContext.RequestScheme}://localhost:{contextAccessor.RequestContext.RequestHostPort}/graphql"
            : contextAccessor.RequestContext.RequestScheme + "://localhost/graphql";
      // Written to standard output on every client setup, not through the syslog logger registered
      // above.
      Console.WriteLine($"baseAddress for GraphQL in ServicesInjection: {baseAddress}");
      client.BaseAddress = new Uri(baseAddress);
      // Added to DefaultRequestHeaders, so every request sent by this client carries "Bearer "
      // followed by the token fetched above.
      client.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);
    });



    // Returning the same collection lets startup code chain further registrations after
    // AddServices.
    return serviceCollection;
  }
}
