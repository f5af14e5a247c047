/*
 * Registers a typed GraphQL client with Microsoft dependency injection by filling a second,
 * private service collection with the client's stores, HTTP connection, entity mappers, scalar
 * serializers and one set of request, result and executor services per operation. That inner
 * collection is only configured and built when the outer container first resolves the private
 * ClientServiceProvider, so its contents are fixed at that moment. The outer container then
 * exposes the store accessor, every query object and the client facade by forwarding each request
 * to the inner provider, so both containers hand out the same singleton instances. The HTTP client
 * factory and any extra serializers are read from the outer container, so IHttpClientFactory must
 * be registered there before any operation executor is resolved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using AtlasQLNS;
using AtlasQLNS.State;
using Microsoft.Extensions.DependencyInjection.Extensions;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport.Http;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Holds the extension method that wires the AtlasQL client into an application's
/// IServiceCollection, the method that fills the client's own collection, and the wrapper type that
/// links the two containers' lifetimes.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
public static class AtlasQLServiceCollectionExtensions
{
    /// <summary>
    /// Adds outer registrations and returns a builder tied to both collections. It resolves and
    /// configures nothing itself: the work happens once the outer provider is built and one of the
    /// forwarded services is first requested. The strategy argument is captured by the closures and
    /// handed to every operation executor, so one value, CacheAndNetwork unless the caller passes
    /// another, applies to all operations.
    /// </summary>
    public static IClientBuilder<global::AtlasQLNS.State.AtlasQLStoreAccessor> AddAtlasQL(
        this IServiceCollection services,
        global::StrawberryShake.ExecutionStrategy strategy = global::StrawberryShake.ExecutionStrategy.CacheAndNetwork)
    {
        // The client's private collection. It is never merged into services, so the application
        // sees its contents only through the forwards below and through the returned builder,
        // which receives this same instance.
        var clientServices = new ServiceCollection();

        // This factory runs once per built outer provider, on the first request for
        // ClientServiceProvider, which every forward below triggers. Registrations added to
        // clientServices before that moment take part in the build; ones added afterwards are
        // never seen.
        services.AddSingleton(sp =>
        {
            // Must run before BuildServiceProvider on the next line, because a provider only knows
            // the registrations present when it is built. sp is the outer provider and becomes the
            // parent the client reads IHttpClientFactory and extra serializers from.
            ConfigureClient(sp, clientServices, strategy);

            // Storing the inner provider under a private wrapper type gives it a service key no
            // other code can register. Because the outer provider created the wrapper through a
            // factory and it is IDisposable, disposing the outer root disposes the wrapper and
            // with it the inner provider.
            return new ClientServiceProvider(clientServices.BuildServiceProvider());
        });

        // The store accessor is assembled here from inner-container services, so the application
        // can inject it directly from its own container.
        services.AddSingleton(sp =>
        {
            // Resolving the wrapper first forces the inner collection to be configured and built,
            // so asking for the store accessor alone is enough to bring the whole client up.
            var clientServiceProvider = sp.GetRequiredService<ClientServiceProvider>();
            // Each enumerable holds one entry per operation block in ConfigureClient, sixteen
            // each, because every block adds a non-generic forward for its request factory and for
            // its result data factory. The entity store passed here is the same singleton the
            // operation store was built over.
            return
                new global::AtlasQLNS.State.AtlasQLStoreAccessor(
                    clientServiceProvider.GetRequiredService<global::StrawberryShake.IOperationStore>(),
                    clientServiceProvider.GetRequiredService<global::StrawberryShake.IEntityStore>(),
                    clientServiceProvider
                        .GetRequiredService<global::StrawberryShake.IEntityIdSerializer>(),
                    clientServiceProvider.GetRequiredService<
                        global::System.Collections.Generic.IEnumerable<
                            global::StrawberryShake.IOperationRequestFactory>>(),
                    clientServiceProvider.GetRequiredService<
                        global::System.Collections.Generic.IEnumerable<
                            global::StrawberryShake.IOperationResultDataFactory>>());
        });

        // Each of these forwards resolves the query from the inner provider, so the application
        // and the client share one singleton per query, and resolving any of them also triggers
        // the lazy setup above.
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetSystemRolesQuery>());
        // Only the queries and the client facade are forwarded; executors, builders, result
        // factories and mappers stay reachable only from inside the client's own container.
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetSSPStandardsAndGuidanceQuery>());
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetPortsQuery>());
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetInterConnectsQuery>());
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetControlImplementationsQuery>());
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetAssetsQuery>());
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetComponentsQuery>());
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetStakeHoldersQuery>());
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetSecurityPlanInfoQuery>());
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetControlsQuery>());
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetRisksByStatusQuery>());
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetRisksWithMitigationQuery>());
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetLawsAndRegulationsQuery>());
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetStandardsAndGuidanceQuery>());
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetMasterAssessmentByIdQuery>());
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.GetConditionsQuery>());
        // The concrete client and its interface are forwarded separately, but inside the client's
        // container the interface maps to the concrete singleton, so both forwards return the same
        // object.
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.AtlasQL>());
        // Any type forwarded here must also be registered in ConfigureClient; otherwise
        // GetRequiredService on the inner provider throws InvalidOperationException when the
        // application resolves it, not at startup.
        services.AddSingleton(sp => sp.GetRequiredService<ClientServiceProvider>()
            .GetRequiredService<global::AtlasQLNS.IAtlasQL>());
        // The builder receives both collections. Anything added to clientServices before the first
        // resolution takes part in the build, and for the entity and operation stores it wins over
        // the defaults because those use TryAddSingleton. The name is the same string later passed
        // to IHttpClientFactory.CreateClient, so named HttpClient settings must use "AtlasQL".
        return new ClientBuilder<global::AtlasQLNS.State.AtlasQLStoreAccessor>("AtlasQL", services, clientServices);
    }

    /// <summary>
    /// Fills the inner collection. parentServices is the outer provider and is used only inside the
    /// factories for the HTTP connection and the serializer resolver, so it is read when those
    /// services are first resolved, not while this method runs.
    /// </summary>
    private static IServiceCollection ConfigureClient(
        IServiceProvider parentServices,
        ServiceCollection services,
        global::StrawberryShake.ExecutionStrategy strategy = global::StrawberryShake.ExecutionStrategy.CacheAndNetwork)
    {
        // TryAdd keeps an IEntityStore already present in the collection; without one, the library
        // EntityStore becomes the single shared cache of normalized entities for the whole client.
        services.TryAddSingleton<global::StrawberryShake.IEntityStore, global::StrawberryShake.EntityStore>();
        // The operation store is built over the same IEntityStore singleton, so per-operation
        // results and the entities the store accessor reads live in one place. It also uses
        // TryAdd, so an earlier registration wins.
        services.TryAddSingleton<global::StrawberryShake.IOperationStore>(sp => new global::StrawberryShake.OperationStore(sp.GetRequiredService<global::StrawberryShake.IEntityStore>()));
        // Plain AddSingleton, so for single-service lookups this connection shadows any
        // IHttpConnection registered earlier in the collection.
        services.AddSingleton<global::StrawberryShake.Transport.Http.IHttpConnection>(sp =>
        {
            // Resolved from the outer provider. If the application never registered HTTP client
            // support, this throws InvalidOperationException when the first executor is built,
            // because each executor factory asks for the connection immediately.
            var clientFactory = parentServices.GetRequiredService<IHttpClientFactory>();
            // HttpConnection gets a delegate, not a client, so each HttpClient is taken from the
            // factory with the named "AtlasQL" configuration whenever the connection invokes it.
            return new HttpConnection(() => clientFactory.CreateClient("AtlasQL"));
        });
        
        // Each mapper is keyed by the closed pair IEntityMapper<entity, result model>, not by the
        // entity type alone, so one entity type can feed the models of several operations without
        // registrations replacing each other.
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.SystemRolesEntity, global::AtlasQLNS.GetSystemRoles_GetSystemRoles_Items_SystemRoles>, global::AtlasQLNS.State.GetSystemRoles_GetSystemRoles_Items_SystemRolesFromSystemRolesEntityMapper>();
        // ReferencesEntity is mapped here and again for the laws-and-regulations and
        // standards-and-guidance results. The three service types differ only in their second type
        // argument, so all three stay resolvable.
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ReferencesEntity, global::AtlasQLNS.GetSSPStandardsAndGuidance_GetSSPStandardsAndGuidance_Items_References>, global::AtlasQLNS.State.GetSSPStandardsAndGuidance_GetSSPStandardsAndGuidance_Items_ReferencesFromReferencesEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.portsProtocolsEntity, global::AtlasQLNS.GetPorts_GetPorts_Items_portsProtocols>, global::AtlasQLNS.State.GetPorts_GetPorts_Items_portsProtocolsFromportsProtocolsEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.InterconnectionsEntity, global::AtlasQLNS.GetInterConnects_GetInterConnects_Items_Interconnections>, global::AtlasQLNS.State.GetInterConnects_GetInterConnects_Items_InterconnectionsFromInterconnectionsEntityMapper>();
        // controlImplementationEntity also has a mapper for the GetControls result further down.
        // Each operation reads the same stored entity through its own model type.
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.controlImplementationEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_controlImplementation>, global::AtlasQLNS.State.GetControlImplementations_GetControlImplementations_Items_controlImplementationFromcontrolImplementationEntityMapper>();
        // The control implementations result needs four mappers in all: the implementation, its
        // security control, and the control's objectives and parameters, each for its own nested
        // model type.
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.security_controlsEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_security_controls>, global::AtlasQLNS.State.GetControlImplementations_GetControlImplementations_Items_Control_security_controlsFromsecurity_controlsEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ControlObjectiveEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjective>, global::AtlasQLNS.State.GetControlImplementations_GetControlImplementations_Items_Control_ControlObjectives_ControlObjectiveFromControlObjectiveEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ControlParameterEntity, global::AtlasQLNS.GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameter>, global::AtlasQLNS.State.GetControlImplementations_GetControlImplementations_Items_Control_Parameters_ControlParameterFromControlParameterEntityMapper>();
        // The assets result needs two mappers, one for the mapping entity and one for the asset
        // entity nested in it.
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.AssetMappingsEntity, global::AtlasQLNS.GetAssets_GetAssets_Items_AssetMappings>, global::AtlasQLNS.State.GetAssets_GetAssets_Items_AssetMappingsFromAssetMappingsEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.assetsEntity, global::AtlasQLNS.GetAssets_GetAssets_Items_Asset_assets>, global::AtlasQLNS.State.GetAssets_GetAssets_Items_Asset_assetsFromassetsEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ComponentsEntity, global::AtlasQLNS.GetComponents_GetComponents_Items_Components>, global::AtlasQLNS.State.GetComponents_GetComponents_Items_ComponentsFromComponentsEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.StakeholdersEntity, global::AtlasQLNS.GetStakeHolders_GetStakeHolders_Items_Stakeholders>, global::AtlasQLNS.State.GetStakeHolders_GetStakeHolders_Items_StakeholdersFromStakeholdersEntityMapper>();
        // facilitiesEntity appears here under the security plan result and again under the
        // controls result's assessments, each time paired with a different model type.
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.security_plansEntity, global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plans>, global::AtlasQLNS.State.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plansFromsecurity_plansEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.facilitiesEntity, global::AtlasQLNS.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_facilities>, global::AtlasQLNS.State.GetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility_facilitiesFromfacilitiesEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.controlImplementationEntity, global::AtlasQLNS.GetControls_GetControls_Items_controlImplementation>, global::AtlasQLNS.State.GetControls_GetControls_Items_controlImplementationFromcontrolImplementationEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.assessmentsEntity, global::AtlasQLNS.GetControls_GetControls_Items_Assessments_assessments>, global::AtlasQLNS.State.GetControls_GetControls_Items_Assessments_assessmentsFromassessmentsEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.facilitiesEntity, global::AtlasQLNS.GetControls_GetControls_Items_Assessments_Facility_facilities>, global::AtlasQLNS.State.GetControls_GetControls_Items_Assessments_Facility_facilitiesFromfacilitiesEntityMapper>();
        // risksEntity feeds two operations, by status and with mitigation, each with its own model
        // and mapper.
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.risksEntity, global::AtlasQLNS.GetRisksByStatus_Risks_Items_risks>, global::AtlasQLNS.State.GetRisksByStatus_Risks_Items_risksFromrisksEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.risksEntity, global::AtlasQLNS.GetRisksWithMitigation_Risks_Items_risks>, global::AtlasQLNS.State.GetRisksWithMitigation_Risks_Items_risksFromrisksEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ReferencesEntity, global::AtlasQLNS.GetLawsAndRegulations_References_Items_References>, global::AtlasQLNS.State.GetLawsAndRegulations_References_Items_ReferencesFromReferencesEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ReferencesEntity, global::AtlasQLNS.GetStandardsAndGuidance_References_Items_References>, global::AtlasQLNS.State.GetStandardsAndGuidance_References_Items_ReferencesFromReferencesEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.MasterAssessmentsEntity, global::AtlasQLNS.GetMasterAssessmentById_GetMasterAssessmentById_Items_MasterAssessments>, global::AtlasQLNS.State.GetMasterAssessmentById_GetMasterAssessmentById_Items_MasterAssessmentsFromMasterAssessmentsEntityMapper>();
        services.AddSingleton<global::StrawberryShake.IEntityMapper<global::AtlasQLNS.State.ConditionsEntity, global::AtlasQLNS.GetConditions_GetConditions_Items_Conditions>, global::AtlasQLNS.State.GetConditions_GetConditions_Items_ConditionsFromConditionsEntityMapper>();

        // All scalar serializers share the one ISerializer service type, so they are only usable
        // as a sequence. Sixteen are listed, and the resolver below receives every one of them.
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.StringSerializer>();
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.BooleanSerializer>();
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.ByteSerializer>();
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.ShortSerializer>();
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.IntSerializer>();
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.LongSerializer>();
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.FloatSerializer>();
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.DecimalSerializer>();
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.UrlSerializer>();
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.UUIDSerializer>();
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.IdSerializer>();
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.DateTimeSerializer>();
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.DateSerializer>();
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.ByteArraySerializer>();
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.TimeSpanSerializer>();
        // The last of the sixteen scalar serializers; another one is added with one more line of
        // the same form before the resolver registration.
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializer, global::StrawberryShake.Serialization.JsonSerializer>();
        // The resolver receives the outer container's serializers first and the inner ones after
        // them. With the default Microsoft provider an unregistered IEnumerable resolves to an
        // empty sequence, so the application need not register any serializers of its own. How two
        // serializers for the same type name are ranked is left to SerializerResolver.
        services.AddSingleton<global::StrawberryShake.Serialization.ISerializerResolver>(sp => new global::StrawberryShake.Serialization.SerializerResolver(parentServices.GetRequiredService<IEnumerable<global::StrawberryShake.Serialization.ISerializer>>().Concat(sp.GetRequiredService<IEnumerable<global::StrawberryShake.Serialization.ISerializer>>())));

        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetSystemRolesResult>, global::AtlasQLNS.State.GetSystemRolesResultFactory>();
        // Forwards the non-generic IOperationResultDataFactory to the typed singleton registered
        // just above, so the store accessor's sequence and typed lookups share one factory
        // instance per operation.
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetSystemRolesResult>>());
        // The query object doubles as the request factory: IGetSystemRolesQuery must convert to
        // IOperationRequestFactory for this lambda to compile, and the forward chain ends at the
        // GetSystemRolesQuery singleton.
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetSystemRolesQuery>());
        // The builder turns a JsonDocument response into IGetSystemRolesResult; its result type
        // must match the executor's second type argument, or the builder lookup in the next
        // registration fails at run time.
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetSystemRolesResult>, global::AtlasQLNS.State.GetSystemRolesBuilder>();
        // The connection and operation store are resolved when the executor is built, but the
        // builder and patcher are passed as delegates and resolved only when the executor calls
        // them. The strategy is the value given to AddAtlasQL.
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetSystemRolesResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetSystemRolesResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetSystemRolesResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        // JsonResultPatcher is added again in every block, sixteen times in all. A single-service
        // lookup returns the last registration, and since all are the same type every executor
        // gets an equivalent patcher. Its position after the executor does not matter, because
        // nothing is resolved until the collection is built.
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        // Registered by concrete type, so the interface forward, the request-factory forward and
        // the outer container's forward all reach this one instance.
        services.AddSingleton<global::AtlasQLNS.GetSystemRolesQuery>();
        // The interface is forwarded rather than given its own implementation type; a separate
        // registration would create a second instance, distinct from the one the outer container
        // hands out.
        services.AddSingleton<global::AtlasQLNS.IGetSystemRolesQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetSystemRolesQuery>());
        
        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetSSPStandardsAndGuidanceResult>, global::AtlasQLNS.State.GetSSPStandardsAndGuidanceResultFactory>();
        // Adds the second entry to the non-generic result data factory sequence. With the default
        // provider, that sequence keeps the order of these blocks.
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetSSPStandardsAndGuidanceResult>>());
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetSSPStandardsAndGuidanceQuery>());
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetSSPStandardsAndGuidanceResult>, global::AtlasQLNS.State.GetSSPStandardsAndGuidanceBuilder>();
        // Every executor shares the one IHttpConnection and the one IOperationStore singleton, so
        // all operations send through the same connection object and read and write the same
        // cache.
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetSSPStandardsAndGuidanceResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetSSPStandardsAndGuidanceResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetSSPStandardsAndGuidanceResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        services.AddSingleton<global::AtlasQLNS.GetSSPStandardsAndGuidanceQuery>();
        // With this forward in place, resolving IGetSSPStandardsAndGuidanceQuery,
        // GetSSPStandardsAndGuidanceQuery or the matching IOperationRequestFactory entry yields
        // one object.
        services.AddSingleton<global::AtlasQLNS.IGetSSPStandardsAndGuidanceQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetSSPStandardsAndGuidanceQuery>());
        
        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetPortsResult>, global::AtlasQLNS.State.GetPortsResultFactory>();
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetPortsResult>>());
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetPortsQuery>());
        // AddSingleton<TService, TImplementation> requires the implementation to derive from the
        // service type, so a builder whose result type does not match IGetPortsResult is rejected
        // at compile time.
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetPortsResult>, global::AtlasQLNS.State.GetPortsBuilder>();
        // The builder and patcher delegates resolve from sp, the inner provider; since both are
        // singletons, every call returns the same builder and the same patcher instance.
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetPortsResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetPortsResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetPortsResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        // Registration order only matters among registrations of the same service type, so the
        // patcher added after the executor that uses it is still found.
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        services.AddSingleton<global::AtlasQLNS.GetPortsQuery>();
        services.AddSingleton<global::AtlasQLNS.IGetPortsQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetPortsQuery>());
        
        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetInterConnectsResult>, global::AtlasQLNS.State.GetInterConnectsResultFactory>();
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetInterConnectsResult>>());
        // The request factory entries are only created when something asks for the whole
        // IEnumerable<IOperationRequestFactory>, as the store accessor does; that also creates
        // this query and its own dependencies.
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetInterConnectsQuery>());
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetInterConnectsResult>, global::AtlasQLNS.State.GetInterConnectsBuilder>();
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetInterConnectsResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetInterConnectsResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetInterConnectsResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        // A new operation needs a block like this one and, if the application should resolve its
        // query from its own container, a matching forward in AddAtlasQL; this query has both.
        services.AddSingleton<global::AtlasQLNS.GetInterConnectsQuery>();
        services.AddSingleton<global::AtlasQLNS.IGetInterConnectsQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetInterConnectsQuery>());
        
        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetControlImplementationsResult>, global::AtlasQLNS.State.GetControlImplementationsResultFactory>();
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetControlImplementationsResult>>());
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetControlImplementationsQuery>());
        // The result models for this operation are the ones paired with four entity types in the
        // mapper registrations above: implementations, security controls, objectives and
        // parameters.
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetControlImplementationsResult>, global::AtlasQLNS.State.GetControlImplementationsBuilder>();
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetControlImplementationsResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetControlImplementationsResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetControlImplementationsResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        // Singleton lifetime means this query and whatever it holds live as long as the inner
        // provider, which ends when the outer container disposes ClientServiceProvider.
        services.AddSingleton<global::AtlasQLNS.GetControlImplementationsQuery>();
        services.AddSingleton<global::AtlasQLNS.IGetControlImplementationsQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetControlImplementationsQuery>());
        
        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetAssetsResult>, global::AtlasQLNS.State.GetAssetsResultFactory>();
        // This forward is what puts the assets factory into the sequence passed to
        // AtlasQLStoreAccessor; the typed factory alone would stay usable, but the accessor would
        // not see it.
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetAssetsResult>>());
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetAssetsQuery>());
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetAssetsResult>, global::AtlasQLNS.State.GetAssetsBuilder>();
        // Every executor receives the same captured strategy, so giving one operation a different
        // strategy means changing only that operation's executor registration.
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetAssetsResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetAssetsResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetAssetsResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        services.AddSingleton<global::AtlasQLNS.GetAssetsQuery>();
        services.AddSingleton<global::AtlasQLNS.IGetAssetsQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetAssetsQuery>());
        
        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetComponentsResult>, global::AtlasQLNS.State.GetComponentsResultFactory>();
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetComponentsResult>>());
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetComponentsQuery>());
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetComponentsResult>, global::AtlasQLNS.State.GetComponentsBuilder>();
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetComponentsResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetComponentsResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetComponentsResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        // Resolving IEnumerable<IResultPatcher<JsonDocument>> would yield one patcher per block,
        // while each executor uses a single-service lookup and gets only the last one.
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        services.AddSingleton<global::AtlasQLNS.GetComponentsQuery>();
        services.AddSingleton<global::AtlasQLNS.IGetComponentsQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetComponentsQuery>());
        
        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetStakeHoldersResult>, global::AtlasQLNS.State.GetStakeHoldersResultFactory>();
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetStakeHoldersResult>>());
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetStakeHoldersQuery>());
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetStakeHoldersResult>, global::AtlasQLNS.State.GetStakeHoldersBuilder>();
        // Building this executor resolves IHttpConnection immediately, and creating that
        // connection is when the outer IHttpClientFactory is first requested.
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetStakeHoldersResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetStakeHoldersResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetStakeHoldersResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        services.AddSingleton<global::AtlasQLNS.GetStakeHoldersQuery>();
        services.AddSingleton<global::AtlasQLNS.IGetStakeHoldersQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetStakeHoldersQuery>());
        
        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetSecurityPlanInfoResult>, global::AtlasQLNS.State.GetSecurityPlanInfoResultFactory>();
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetSecurityPlanInfoResult>>());
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetSecurityPlanInfoQuery>());
        // This operation's models draw on two entity types, security plans and the facilities
        // nested in them, matching the two mapper registrations above.
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetSecurityPlanInfoResult>, global::AtlasQLNS.State.GetSecurityPlanInfoBuilder>();
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetSecurityPlanInfoResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetSecurityPlanInfoResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetSecurityPlanInfoResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        services.AddSingleton<global::AtlasQLNS.GetSecurityPlanInfoQuery>();
        services.AddSingleton<global::AtlasQLNS.IGetSecurityPlanInfoQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetSecurityPlanInfoQuery>());
        
        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetControlsResult>, global::AtlasQLNS.State.GetControlsResultFactory>();
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetControlsResult>>());
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetControlsQuery>());
        // GetControls shares controlImplementationEntity and facilitiesEntity with earlier
        // operations; its mappers read those entity types from the same shared IEntityStore as
        // theirs.
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetControlsResult>, global::AtlasQLNS.State.GetControlsBuilder>();
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetControlsResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetControlsResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetControlsResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        services.AddSingleton<global::AtlasQLNS.GetControlsQuery>();
        services.AddSingleton<global::AtlasQLNS.IGetControlsQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetControlsQuery>());
        
        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetRisksByStatusResult>, global::AtlasQLNS.State.GetRisksByStatusResultFactory>();
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetRisksByStatusResult>>());
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetRisksByStatusQuery>());
        // Paired with the with-mitigation operation below; both read risksEntity, each through its
        // own builder, model and mapper.
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetRisksByStatusResult>, global::AtlasQLNS.State.GetRisksByStatusBuilder>();
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetRisksByStatusResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetRisksByStatusResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetRisksByStatusResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        services.AddSingleton<global::AtlasQLNS.GetRisksByStatusQuery>();
        services.AddSingleton<global::AtlasQLNS.IGetRisksByStatusQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetRisksByStatusQuery>());
        
        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetRisksWithMitigationResult>, global::AtlasQLNS.State.GetRisksWithMitigationResultFactory>();
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetRisksWithMitigationResult>>());
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetRisksWithMitigationQuery>());
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetRisksWithMitigationResult>, global::AtlasQLNS.State.GetRisksWithMitigationBuilder>();
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetRisksWithMitigationResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetRisksWithMitigationResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetRisksWithMitigationResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        services.AddSingleton<global::AtlasQLNS.GetRisksWithMitigationQuery>();
        services.AddSingleton<global::AtlasQLNS.IGetRisksWithMitigationQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetRisksWithMitigationQuery>());
        
        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetLawsAndRegulationsResult>, global::AtlasQLNS.State.GetLawsAndRegulationsResultFactory>();
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetLawsAndRegulationsResult>>());
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetLawsAndRegulationsQuery>());
        // Laws and regulations and standards and guidance both use ReferencesEntity, with separate
        // result factories, builders and model types.
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetLawsAndRegulationsResult>, global::AtlasQLNS.State.GetLawsAndRegulationsBuilder>();
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetLawsAndRegulationsResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetLawsAndRegulationsResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetLawsAndRegulationsResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        services.AddSingleton<global::AtlasQLNS.GetLawsAndRegulationsQuery>();
        services.AddSingleton<global::AtlasQLNS.IGetLawsAndRegulationsQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetLawsAndRegulationsQuery>());
        
        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetStandardsAndGuidanceResult>, global::AtlasQLNS.State.GetStandardsAndGuidanceResultFactory>();
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetStandardsAndGuidanceResult>>());
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetStandardsAndGuidanceQuery>());
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetStandardsAndGuidanceResult>, global::AtlasQLNS.State.GetStandardsAndGuidanceBuilder>();
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetStandardsAndGuidanceResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetStandardsAndGuidanceResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetStandardsAndGuidanceResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        services.AddSingleton<global::AtlasQLNS.GetStandardsAndGuidanceQuery>();
        services.AddSingleton<global::AtlasQLNS.IGetStandardsAndGuidanceQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetStandardsAndGuidanceQuery>());
        
        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetMasterAssessmentByIdResult>, global::AtlasQLNS.State.GetMasterAssessmentByIdResultFactory>();
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetMasterAssessmentByIdResult>>());
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetMasterAssessmentByIdQuery>());
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetMasterAssessmentByIdResult>, global::AtlasQLNS.State.GetMasterAssessmentByIdBuilder>();
        // Wired exactly like the other operations: same shared connection and store, the same
        // delegate-based builder and patcher lookups, and the same strategy.
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetMasterAssessmentByIdResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetMasterAssessmentByIdResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetMasterAssessmentByIdResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        services.AddSingleton<global::AtlasQLNS.GetMasterAssessmentByIdQuery>();
        services.AddSingleton<global::AtlasQLNS.IGetMasterAssessmentByIdQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetMasterAssessmentByIdQuery>());
        
        // register services
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetConditionsResult>, global::AtlasQLNS.State.GetConditionsResultFactory>();
        services.AddSingleton<global::StrawberryShake.IOperationResultDataFactory>(sp => sp.GetRequiredService<global::StrawberryShake.IOperationResultDataFactory<global::AtlasQLNS.IGetConditionsResult>>());
        services.AddSingleton<global::StrawberryShake.IOperationRequestFactory>(sp => sp.GetRequiredService<global::AtlasQLNS.IGetConditionsQuery>());
        services.AddSingleton<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetConditionsResult>, global::AtlasQLNS.State.GetConditionsBuilder>();
        services.AddSingleton<global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetConditionsResult>>(sp => new global::StrawberryShake.OperationExecutor<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetConditionsResult>(sp.GetRequiredService<global::StrawberryShake.Transport.Http.IHttpConnection>(), () => sp.GetRequiredService<global::StrawberryShake.IOperationResultBuilder<global::System.Text.Json.JsonDocument, global::AtlasQLNS.IGetConditionsResult>>(), () => sp.GetRequiredService<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>>(), sp.GetRequiredService<global::StrawberryShake.IOperationStore>(), strategy: strategy));
        
        // The last of the sixteen patcher registrations, so this is the one a single
        // IResultPatcher<JsonDocument> lookup returns.
        services.AddSingleton<global::StrawberryShake.IResultPatcher<global::System.Text.Json.JsonDocument>, global::StrawberryShake.Json.JsonResultPatcher>();
        services.AddSingleton<global::AtlasQLNS.GetConditionsQuery>();
        services.AddSingleton<global::AtlasQLNS.IGetConditionsQuery>(sp => sp.GetRequiredService<global::AtlasQLNS.GetConditionsQuery>());
        // The entity id serializer is registered once for the whole client and is passed to the
        // store accessor. Plain AddSingleton means it shadows any earlier registration for
        // single-service lookups.
        services.AddSingleton<global::StrawberryShake.IEntityIdSerializer, global::AtlasQLNS.State.AtlasQLEntityIdFactory>();
        // The concrete facade the application injects. Its position after the query singletons
        // does not affect construction, which follows constructor dependencies at resolution time.
        services.AddSingleton<global::AtlasQLNS.AtlasQL>();
        
        // Interface forward, so IAtlasQL and AtlasQL resolve to the same instance both inside the
        // client and through the outer forwards.
        services.AddSingleton<global::AtlasQLNS.IAtlasQL>(sp => sp.GetRequiredService<global::AtlasQLNS.AtlasQL>());
        
        return services;
    }

    /// <summary>
    /// Wraps the built inner provider so the outer container stores it under a private type,
    /// separate from the application's own IServiceProvider, and ties its disposal to the outer
    /// container's root.
    /// </summary>
    private sealed class ClientServiceProvider : IServiceProvider, IDisposable
    {
        /// <summary>
        /// The inner provider. Once it is wrapped, this object is the only place it is reachable
        /// from.
        /// </summary>
        private readonly IServiceProvider _provider;

        public ClientServiceProvider(IServiceProvider provider)
        {
            _provider = provider;
        }

        /// <summary>
        /// Passes the lookup through unchanged. The null-forgiving operator only silences the
        /// nullable warning, so an unregistered type still yields null, and GetRequiredService
        /// calls on this wrapper turn that null into InvalidOperationException.
        /// </summary>
        public object GetService(Type serviceType)
        {
            return _provider.GetService(serviceType)!;
        }

        /// <summary>
        /// Called by the outer container when its root provider is disposed, because the container
        /// created this singleton through a factory and tracks it as disposable.
        /// </summary>
        public void Dispose()
        {
            // The provider from BuildServiceProvider is disposable, so this branch disposes the
            // client's singletons that implement IDisposable; a provider that is not disposable is
            // left as is.
            if (_provider is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }
    }
}
