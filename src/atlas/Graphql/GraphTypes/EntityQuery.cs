/*
 * Publishes read-only GraphQL root fields on the Querier type, one per entity type. Each field
 * returns the repository's IQueryable, so HotChocolate can fold the client's where, order, skip,
 * take and selection into one query. The class holds no state: each resolver gets
 * IAtlasDataRepository from the request's services as a parameter and makes a single Read<T> call.
 * Fields differ only in entity type, name and Authorize attribute. Most need just a signed-in
 * caller, and every role list here includes Administrator and ReadOnly. Entity types come from
 * Atlas.Models and atlas.Models, which C# treats as separate namespaces because their names differ
 * in case.
 */
using Atlas.Models;
using Atlas.RepositoryContracts;
using atlas.Models;
using HotChocolate;
using HotChocolate.Authorization;
using HotChocolate.Types;
using System.Linq;
using HotChocolate.Execution;

namespace atlas.Graphql.GraphTypes;

/// <summary>
/// Adds every field below to the GraphQL type named "Querier" rather than creating a new root type,
/// so a type with exactly that name must be registered in the schema. If the name does not match,
/// schema building fails. HotChocolate drops the "Get" prefix and camel-cases the rest to form each
/// field name, so renaming a method also renames its public field and breaks existing client
/// queries.
/// </summary>
[ExtendObjectType("Querier")]
public sealed class EntityQuery
{
    /// <summary>
    /// Every field in this class uses the same middleware stack in the same order: paging,
    /// projection, filtering, sorting. HotChocolate runs these from the bottom up, so a request is
    /// sorted, then filtered, then projected, and only then cut into a page. Reordering the
    /// attributes can page before filtering, which returns wrong pages and a wrong totalCount. A
    /// bare [Authorize] only requires an authenticated user; role lists elsewhere admit a caller
    /// who holds any one of the listed roles.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Deviations> GetDeviations([Service] IAtlasDataRepository context)
    {
        // The query stays an unexecuted IQueryable so that the filter, sort, projection, skip and
        // take from the request are folded into one query against the store. Materializing it
        // here, for example with ToList, would load every row before paging and filtering.
        return context.Read<Deviations>();
    }

    /// <summary>
    /// Exposed as stockPrices. The paging middleware adds skip and take arguments and wraps results
    /// in a collection segment with items, pageInfo and the optional totalCount. Clients therefore
    /// never receive a bare list from this field or any sibling field.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<StockPrice> GetStockPrices([Service] IAtlasDataRepository context)
    {
        // IncludeTotalCount lets clients ask for totalCount. That runs a second count over the
        // filtered set, but only when the field is selected.
        return context.Read<StockPrice>();
    }

    /// <summary>
    /// Exposed as facilities. Only a signed-in identity is required and the field makes no per-role
    /// distinction. Any limit on which facilities a caller sees has to come from what
    /// Read&lt;facilities&gt; returns.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<facilities> GetFacilities([Service] IAtlasDataRepository context)
    {
        // HotChocolate's Authorize runs before the resolver by default, so this Read call is
        // reached only for callers who passed the check. A refused caller gets an error and a null
        // field without the repository being touched.
        return context.Read<facilities>();
    }

    /// <summary>
    /// The field is complianceHistories while the item type is complianceHistory. The generated
    /// filter and sort input types are named after the entity type, so renaming the model class
    /// also renames those inputs in the schema.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<complianceHistory> GetComplianceHistories([Service] IAtlasDataRepository context)
    {
        // Nothing runs against the store here. The query executes later inside the paging and
        // projection middleware, so store errors for this field surface from that middleware and
        // not from this method.
        return context.Read<complianceHistory>();
    }

    /// <summary>
    /// Exposed as events. The where argument from UseFiltering and the order argument from
    /// UseSorting are generated from the public properties of events. Adding or removing a property
    /// therefore changes what clients may filter and sort on.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<events> GetEvents([Service] IAtlasDataRepository context)
    {
        return context.Read<events>();
    }

    /// <summary>
    /// Only callers holding at least one of these four roles can resolve this field. An
    /// authenticated user without any of them gets an authorization error for the field instead of
    /// an empty page.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "SecurityPlanUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Privacy> GetPrivacy([Service] IAtlasDataRepository context)
    {
        // The field keeps the singular name privacy because the method name is singular. It still
        // returns a paged collection segment of Privacy items, not a single object.
        return context.Read<Privacy>();
    }

    /// <summary>
    /// Uses the same role list as the privacy and profile-mapping fields, so these three fields
    /// admit exactly the same callers.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "SecurityPlanUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<profiles> GetProfiles([Service] IAtlasDataRepository context)
    {
        // Role lists are written out as literals on each attribute, with no shared constant. The
        // privacy, profile and profile-mapping lists stay equal only as long as each is edited the
        // same way.
        return context.Read<profiles>();
    }

    /// <summary>
    /// Manager is not in this list. A caller whose only listed role is Manager can read control
    /// implementations and profile links, but not profile mappings.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "SecurityPlanUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<profileMapping> GetProfileMappings([Service] IAtlasDataRepository context)
    {
        // Exposed as profileMappings. The plural method name gives the field name, while the item
        // type remains profileMapping.
        return context.Read<profileMapping>();
    }

    /// <summary>
    /// This list also includes "Manager", unlike the profile fields above it.
    /// </summary>
    [Authorize(Roles = ["Administrator",  "GeneralUser", "Manager", "SecurityPlanUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<controlImplementation> GetControlImplementations([Service] IAtlasDataRepository context)
    {
        // The same five roles appear again on the parameters, profile links and implementation
        // objectives fields, each as its own literal list.
        return context.Read<controlImplementation>();
    }

    /// <summary>
    /// Exposed as histories, sign-in only. Items are of the lower-case type history and are paged
    /// the same way as every other field in the class.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<history> GetHistories([Service] IAtlasDataRepository context)
    {
        // Read's result is returned unchanged and this resolver adds no default filter or order.
        // Any such scoping must already be part of the query that Read<history> builds.
        return context.Read<history>();
    }

    /// <summary>
    /// Exposed as tasks. If the query from Read has no order and the client sends no order
    /// argument, skip and take run over an unordered set. Offset pages may then overlap or miss
    /// rows between requests.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<tasks> GetTasks([Service] IAtlasDataRepository context)
    {
        return context.Read<tasks>();
    }

    /// <summary>
    /// Exposed as comments. UseProjection turns the client's selection set into a Select over
    /// comments, so only the requested members are read. This holds only if the provider behind
    /// Read can translate that Select.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<comments> GetComments([Service] IAtlasDataRepository context)
    {
        // The repository arrives through [Service] for each call and is never stored by this
        // class. Its lifetime is decided by the service registration, not here.
        return context.Read<comments>();
    }

    /// <summary>
    /// Exposed as links. totalCount is computed over the filtered set before skip and take, so it
    /// reports the number of matching rows, not the size of the returned page.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<links> GetLinks([Service] IAtlasDataRepository context)
    {
        return context.Read<links>();
    }

    /// <summary>
    /// The method name GetMetadatas yields the field metadatas, with the trailing s, even though
    /// the item type is metadata. Clients must use that spelling.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<metadata> GetMetadatas([Service] IAtlasDataRepository context)
    {
        return context.Read<metadata>();
    }

    /// <summary>
    /// Exposed as posts, sign-in only, over items of type Posts.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Posts> GetPosts([Service] IAtlasDataRepository context)
    {
        return context.Read<Posts>();
    }

    /// <summary>
    /// Exposed as threads, sign-in only, over items of type Threads.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Threads> GetThreads([Service] IAtlasDataRepository context)
    {
        return context.Read<Threads>();
    }

    /// <summary>
    /// Exposed as emails. Any signed-in caller can query it; no role list narrows this field.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Email> GetEmails([Service] IAtlasDataRepository context)
    {
        return context.Read<Email>();
    }

    /// <summary>
    /// This field and the next three workflow fields are separate root fields, each with its own
    /// skip, take and totalCount. Paging one does not limit what the others return.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<workflowTemplate> GetWorkflowTemplates([Service] IAtlasDataRepository context)
    {
        return context.Read<workflowTemplate>();
    }

    /// <summary>
    /// Exposed as workflowTemplateSteps.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<workflowTemplateSteps> GetWorkflowTemplateSteps([Service] IAtlasDataRepository context)
    {
        return context.Read<workflowTemplateSteps>();
    }

    /// <summary>
    /// Exposed as workflowInstances.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<workflowInstance> GetWorkflowInstances([Service] IAtlasDataRepository context)
    {
        return context.Read<workflowInstance>();
    }

    /// <summary>
    /// Exposed as workflowInstanceSteps.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<workflowInstanceSteps> GetWorkflowInstanceSteps([Service] IAtlasDataRepository context)
    {
        return context.Read<workflowInstanceSteps>();
    }

    /// <summary>
    /// Exposed as pushNotifications, over the lower-case pushNotification type.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<pushNotification> GetPushNotifications([Service] IAtlasDataRepository context)
    {
        return context.Read<pushNotification>();
    }

    /// <summary>
    /// Exposed as files, sign-in only. The file tags field further down is likewise sign-in only.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<files> GetFiles([Service] IAtlasDataRepository context)
    {
        return context.Read<files>();
    }

    /// <summary>
    /// This field is limited to "GlobalAdmin", "Administrator" and "ReadOnly". The user-group field
    /// below only requires sign-in.
    /// </summary>
    [Authorize(Roles = ["GlobalAdmin", "Administrator", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<groups> GetGroups([Service] IAtlasDataRepository context)
    {
        // GlobalAdmin appears on no other attribute in this class. A caller holding only
        // GlobalAdmin is refused by every role-listed field but still passes every field that
        // carries a bare Authorize.
        return context.Read<groups>();
    }

    /// <summary>
    /// Exposed as userGroups, with items of the lower-case type userGroups.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<userGroups> GetUserGroups([Service] IAtlasDataRepository context)
    {
        return context.Read<userGroups>();
    }

    /// <summary>
    /// Only "Administrator" and "ReadOnly" can read field definitions. The custom field data and
    /// select-item fields below only require sign-in.
    /// </summary>
    [Authorize(Roles = ["Administrator", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<customFields> GetCustomFields([Service] IAtlasDataRepository context)
    {
        return context.Read<customFields>();
    }

    /// <summary>
    /// Exposed as customFieldsData. Only the leading Get is dropped, so the Data suffix stays part
    /// of the field name.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<customFieldsData> GetCustomFieldsData([Service] IAtlasDataRepository context)
    {
        return context.Read<customFieldsData>();
    }

    /// <summary>
    /// The field is customFieldsSelectData while its items are customFieldsSelectItems. Clients
    /// query by the field name and meet the type name only in __typename and the generated filter
    /// and sort inputs.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<customFieldsSelectItems> GetCustomFieldsSelectData([Service] IAtlasDataRepository context)
    {
        return context.Read<customFieldsSelectItems>();
    }

    /// <summary>
    /// Query is an entity type returned in pages here. The root type these fields extend is
    /// Querier, so the two names do not clash in the schema.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Query> GetQueries([Service] IAtlasDataRepository context)
    {
        return context.Read<Query>();
    }

    /// <summary>
    /// Exposed as queryParameters, over QueryParameter items.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<QueryParameter> GetQueryParameters([Service] IAtlasDataRepository context)
    {
        return context.Read<QueryParameter>();
    }

    /// <summary>
    /// "IssueUser" appears only in this role list.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "IssueUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<CauseCodes> GetCauseCodes([Service] IAtlasDataRepository context)
    {
        // A caller whose only role is IssueUser can reach this field and the sign-in-only fields,
        // but no other role-listed field.
        return context.Read<CauseCodes>();
    }

    /// <summary>
    /// Exposed as stakeholders, sign-in only.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Stakeholders> GetStakeholders([Service] IAtlasDataRepository context)
    {
        return context.Read<Stakeholders>();
    }

    /// <summary>
    /// Exposed as penalties, sign-in only.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Penalties> GetPenalties([Service] IAtlasDataRepository context)
    {
        return context.Read<Penalties>();
    }

    /// <summary>
    /// Exposed as timeTravels, made plural by the method name, over TimeTravel items.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<TimeTravel> GetTimeTravels([Service] IAtlasDataRepository context)
    {
        return context.Read<TimeTravel>();
    }

    /// <summary>
    /// Exposed as organizations, sign-in only.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Organization> GetOrganizations([Service] IAtlasDataRepository context)
    {
        return context.Read<Organization>();
    }

    /// <summary>
    /// Exposed as controlMappings and open to any signed-in caller, although control
    /// implementations need one of five roles.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ControlMapping> GetControlMappings([Service] IAtlasDataRepository context)
    {
        return context.Read<ControlMapping>();
    }

    /// <summary>
    /// Admits callers in any of the five listed roles and no others. Widening or narrowing a list
    /// here changes who can read the field; it does not affect any other field.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "SecurityPlanUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Parameters> GetParameters([Service] IAtlasDataRepository context)
    {
        // Exposed as parameters. The policy parameters field further down is over a different type
        // and needs only sign-in.
        return context.Read<Parameters>();
    }

    /// <summary>
    /// "AssessmentUser" appears only in this role list. The questionnaire instance, history and
    /// question fields below only require sign-in.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "AssessmentUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Questionnaires> GetQuestionnaires([Service] IAtlasDataRepository context)
    {
        return context.Read<Questionnaires>();
    }

    /// <summary>
    /// Exposed as questionnaireInstances.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<QuestionnaireInstances> GetQuestionnaireInstances([Service] IAtlasDataRepository context)
    {
        return context.Read<QuestionnaireInstances>();
    }

    /// <summary>
    /// The singular method name makes the field questionnaireHistory, yet it returns a page of
    /// QuestionnaireHistoryEntry items.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<QuestionnaireHistoryEntry> GetQuestionnaireHistory([Service] IAtlasDataRepository context)
    {
        return context.Read<QuestionnaireHistoryEntry>();
    }

    /// <summary>
    /// Exposed as questions.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Question> GetQuestions([Service] IAtlasDataRepository context)
    {
        return context.Read<Question>();
    }

    /// <summary>
    /// Exposed as relationships.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Relationships> GetRelationships([Service] IAtlasDataRepository context)
    {
        return context.Read<Relationships>();
    }

    /// <summary>
    /// Exposed as references.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<References> GetReferences([Service] IAtlasDataRepository context)
    {
        return context.Read<References>();
    }

    /// <summary>
    /// Exposed as controlTest in the singular, although like every field here it returns a paged
    /// collection rather than one record.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ControlTest> GetControlTest([Service] IAtlasDataRepository context)
    {
        return context.Read<ControlTest>();
    }

    /// <summary>
    /// Exposed as controlTestResult, also singular while returning a page of results.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ControlTestResult> GetControlTestResult([Service] IAtlasDataRepository context)
    {
        return context.Read<ControlTestResult>();
    }

    /// <summary>
    /// Exposed as masterAssessments.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<MasterAssessments> GetMasterAssessments([Service] IAtlasDataRepository context)
    {
        return context.Read<MasterAssessments>();
    }

    /// <summary>
    /// Exposed as mitigations.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Mitigations> GetMitigations([Service] IAtlasDataRepository context)
    {
        return context.Read<Mitigations>();
    }

    /// <summary>
    /// Exposed as assetMappings and sign-in only, while the ports and protocols field needs one of
    /// six roles.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<AssetMappings> GetAssetMappings([Service] IAtlasDataRepository context)
    {
        return context.Read<AssetMappings>();
    }

    /// <summary>
    /// Exposed as configs, over Config items, and available to any signed-in caller.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Config> GetConfigs([Service] IAtlasDataRepository context)
    {
        return context.Read<Config>();
    }

    /// <summary>
    /// Unlike the profiles and profile-mapping fields, this list admits Manager. It matches the
    /// control implementation and parameters lists.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "SecurityPlanUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ProfileLinks> GetProfileLinks([Service] IAtlasDataRepository context)
    {
        return context.Read<ProfileLinks>();
    }

    /// <summary>
    /// These two classification fields share one role list, so they should be kept in step when
    /// roles change.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Maintainer", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ClassificationTypes> GetClassificationTypes([Service] IAtlasDataRepository context)
    {
        // Exposed as classificationTypes.
        return context.Read<ClassificationTypes>();
    }

    /// <summary>
    /// Maintainer is admitted here but not by the privacy and profile fields. These role lists are
    /// therefore not interchangeable when attributes are copied between fields.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Maintainer", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ClassifiedRecords> GetClassifiedRecords([Service] IAtlasDataRepository context)
    {
        return context.Read<ClassifiedRecords>();
    }

    /// <summary>
    /// The two oscal namespace fields are limited to "Administrator" and "ReadOnly".
    /// </summary>
    [Authorize(Roles = ["Administrator", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<oscalNamespaces> GetOscalNamespaces([Service] IAtlasDataRepository context)
    {
        // Exposed as oscalNamespaces. GeneralUser is not admitted here, unlike most role lists in
        // the class.
        return context.Read<oscalNamespaces>();
    }

    [Authorize(Roles = ["Administrator", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<oscalNamespaceMapping> GetOscalNamespaceMapping([Service] IAtlasDataRepository context)
    {
        // Exposed as oscalNamespaceMapping, in the singular to match the method name.
        return context.Read<oscalNamespaceMapping>();
    }

    /// <summary>
    /// "AssetUser" is the one role added here beyond the control-implementation list.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "SecurityPlanUser", "AssetUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<portsProtocols> GetPortProtocols([Service] IAtlasDataRepository context)
    {
        // The field name is portProtocols, taken from the method, not portsProtocols from the
        // type.
        return context.Read<portsProtocols>();
    }

    /// <summary>
    /// Exposed as dashboardWidgets and open to any signed-in caller.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<dashboardWidgets> GetDashboardWidgets([Service] IAtlasDataRepository context)
    {
        return context.Read<dashboardWidgets>();
    }

    /// <summary>
    /// Scan histories, vulnerabilities, software bills of materials and security checklists share
    /// this seven-role list.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "Maintainer", "SecurityPlanUser", "AssetUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ScanHistory> GetScanHistories([Service] IAtlasDataRepository context)
    {
        return context.Read<ScanHistory>();
    }

    /// <summary>
    /// This is the second of the four fields with the seven-role list. Each copy is a separate
    /// literal, so all four must be edited together to keep them equal.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "Maintainer", "SecurityPlanUser", "AssetUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Vulnerability> GetVulnerabilities([Service] IAtlasDataRepository context)
    {
        return context.Read<Vulnerability>();
    }

    /// <summary>
    /// The implementation option, control test plan, control objective, control parameter and CCI
    /// fields share this six-role list.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "SecurityPlanUser", "Maintainer", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ImplementationOption> GetImplementationOption([Service] IAtlasDataRepository context)
    {
        // Exposed as implementationOption, in the singular.
        return context.Read<ImplementationOption>();
    }

    /// <summary>
    /// Exposed as controlTestPlans.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "SecurityPlanUser", "Maintainer", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ControlTestPlan> GetControlTestPlans([Service] IAtlasDataRepository context)
    {
        return context.Read<ControlTestPlan>();
    }

    /// <summary>
    /// Exposed as controlObjectives.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "SecurityPlanUser", "Maintainer", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ControlObjective> GetControlObjectives([Service] IAtlasDataRepository context)
    {
        return context.Read<ControlObjective>();
    }

    /// <summary>
    /// Exposed as controlParameters.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "SecurityPlanUser", "Maintainer", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ControlParameter> GetControlParameters([Service] IAtlasDataRepository context)
    {
        return context.Read<ControlParameter>();
    }

    /// <summary>
    /// This list lacks Maintainer, unlike the control objective and control parameter lists around
    /// it. A caller whose only listed role is Maintainer can read those fields but not
    /// implementation objectives.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "SecurityPlanUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ImplementationObjectives> GetImplementationObjectives([Service] IAtlasDataRepository context)
    {
        return context.Read<ImplementationObjectives>();
    }

    /// <summary>
    /// "RiskUser" appears only on the risk trend and risk treatment fields. The other risk mapping
    /// and financial fields only require sign-in.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "RiskUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<RiskTrends> GetRiskTrends([Service] IAtlasDataRepository context)
    {
        return context.Read<RiskTrends>();
    }

    /// <summary>
    /// SecurityPlanUser is absent here and from risk trends. Security plan users without another
    /// listed role cannot read either risk field.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "RiskUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<RiskTreatments> GetRiskTreatments([Service] IAtlasDataRepository context)
    {
        return context.Read<RiskTreatments>();        
    }

    /// <summary>
    /// GetCcis yields the field ccis. Its six roles match the implementation option list.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "SecurityPlanUser", "Maintainer", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<CCI> GetCcis([Service] IAtlasDataRepository context)
    {
        return context.Read<CCI>();
    }

    /// <summary>
    /// Exposed as componentMappings.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ComponentMappings> GetComponentMappings([Service] IAtlasDataRepository context)
    {
        return context.Read<ComponentMappings>();
    }

    /// <summary>
    /// Exposed as riskIssueMappings.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<RiskIssueMappings> GetRiskIssueMappings([Service] IAtlasDataRepository context)
    {
        return context.Read<RiskIssueMappings>();
    }

    /// <summary>
    /// Exposed as riskThreatMappings.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<RiskThreatMappings> GetRiskThreatMappings([Service] IAtlasDataRepository context)
    {
        return context.Read<RiskThreatMappings>();
    }

    /// <summary>
    /// Exposed as riskIncidentMappings.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<RiskIncidentMappings> GetRiskIncidentMappings([Service] IAtlasDataRepository context)
    {
        return context.Read<RiskIncidentMappings>();
    }

    /// <summary>
    /// The categorization and categorization question fields share this three-role list.
    /// </summary>
    [Authorize(Roles = ["Administrator", "Maintainer", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Categorization> GetCategorizations([Service] IAtlasDataRepository context)
    {
        // Exposed as categorizations. GeneralUser and Manager are not admitted here.
        return context.Read<Categorization>();
    }

    /// <summary>
    /// The field is categorizationsQuestions, with an s after categorization, because it comes from
    /// the method name and not from the type CategorizationQuestions.
    /// </summary>
    [Authorize(Roles = ["Administrator", "Maintainer", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<CategorizationQuestions> GetCategorizationsQuestions([Service] IAtlasDataRepository context)
    {
        return context.Read<CategorizationQuestions>();
    }

    /// <summary>
    /// The role strings are matched exactly as written, so a caller needs a role with exactly one
    /// of these names. This list and the one on the categorization info field are the same.
    /// </summary>
    [Authorize(Roles = ["Administrator", "Maintainer", "SecurityPlanUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<CategorizationInstance> GetCategorizationInstances([Service] IAtlasDataRepository context)
    {
        return context.Read<CategorizationInstance>();
    }

    /// <summary>
    /// These are the same four roles as on categorization instances. SecurityPlanUser is the role
    /// these two lists add over the categorization and question fields.
    /// </summary>
    [Authorize(Roles = ["Administrator", "Maintainer", "SecurityPlanUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<CategorizationInfo> GetCategorizationInfos([Service] IAtlasDataRepository context)
    {
        return context.Read<CategorizationInfo>();
    }

    /// <summary>
    /// "PolicyUser" appears only in this role list.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "SecurityPlanUser", "PolicyUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Inheritance> GetInheritances([Service] IAtlasDataRepository context)
    {
        // A caller with only PolicyUser can reach this field and the sign-in-only fields, but no
        // other role-listed field.
        return context.Read<Inheritance>();
    }

    /// <summary>
    /// "ChangeUser" appears only in this role list.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "ChangeUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Changes> GetChanges([Service] IAtlasDataRepository context)
    {
        // Exposed as changes. Holding one of the five roles is enough; holding several grants
        // nothing more.
        return context.Read<Changes>();
    }

    /// <summary>
    /// Exposed as softwareBillOfMaterials. This is the third field carrying the seven-role list.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "Maintainer", "SecurityPlanUser", "AssetUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<SoftwareBillOfMaterials> GetSoftwareBillOfMaterials([Service] IAtlasDataRepository context)
    {
        return context.Read<SoftwareBillOfMaterials>();
    }

    /// <summary>
    /// Exposed as securityChecklists. This is the fourth copy of the seven-role list.
    /// </summary>
    [Authorize(Roles = ["Administrator", "GeneralUser", "Manager", "Maintainer", "SecurityPlanUser", "AssetUser", "ReadOnly"])]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<SecurityChecklist> GetSecurityChecklists([Service] IAtlasDataRepository context)
    {
        return context.Read<SecurityChecklist>();
    }

    /// <summary>
    /// Exposed as properties, sign-in only.
    /// </summary>
    [Authorize]   
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Properties> GetProperties([Service] IAtlasDataRepository context)
    {
        return context.Read<Properties>();
    }

    /// <summary>
    /// The method name yields the field name "data". Any client query selecting this field relies
    /// on that name.
    /// </summary>
    [Authorize]   
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Data> GetData([Service] IAtlasDataRepository context)
    {
        return context.Read<Data>();
    }

    /// <summary>
    /// Exposed as tenantColorThemes and open to any signed-in caller.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<TenantColorTheme> GetTenantColorThemes([Service] IAtlasDataRepository context)
    {
        return context.Read<TenantColorTheme>();
    }

    /// <summary>
    /// Answers need only sign-in. Categorizations, their questions, instances and infos each
    /// require a role list.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<CategorizationAnswers> GetCategorizationAnswers([Service] IAtlasDataRepository context)
    {
        return context.Read<CategorizationAnswers>();
    }

    /// <summary>
    /// Exposed as conditions.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Conditions> GetConditions([Service] IAtlasDataRepository context)
    {
        return context.Read<Conditions>();
    }

    /// <summary>
    /// Exposed as eventSubscribers.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<EventSubscribers> GetEventSubscribers([Service] IAtlasDataRepository context)
    {
        return context.Read<EventSubscribers>();
    }

    /// <summary>
    /// Exposed as evidenceMapping, in the singular to match the method name.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<EvidenceMapping> GetEvidenceMapping([Service] IAtlasDataRepository context)
    {
        return context.Read<EvidenceMapping>();
    }

    /// <summary>
    /// Exposed as inheritedControls, sign-in only, while the inheritances field needs one of six
    /// roles.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<InheritedControls> GetInheritedControls([Service] IAtlasDataRepository context)
    {
        return context.Read<InheritedControls>();
    }

    /// <summary>
    /// Exposed as leveragedAuthorizations.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<LeveragedAuthorizations> GetLeveragedAuthorizations([Service] IAtlasDataRepository context)
    {
        return context.Read<LeveragedAuthorizations>();
    }

    /// <summary>
    /// Exposed as linesOfInquiry.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<LinesOfInquiry> GetLinesOfInquiry([Service] IAtlasDataRepository context)
    {
        return context.Read<LinesOfInquiry>();
    }

    /// <summary>
    /// Exposed as policyParameters. It is sign-in only, whereas the parameters field requires one
    /// of five roles.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<PolicyParameters> GetPolicyParameters([Service] IAtlasDataRepository context)
    {
        return context.Read<PolicyParameters>();
    }

    /// <summary>
    /// Exposed as softwareInventory. It is sign-in only, whereas software bills of materials
    /// require one of seven roles.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<SoftwareInventory> GetSoftwareInventory([Service] IAtlasDataRepository context)
    {
        return context.Read<SoftwareInventory>();
    }

    /// <summary>
    /// Exposed as systemRoles.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<SystemRoles> GetSystemRoles([Service] IAtlasDataRepository context)
    {
        return context.Read<SystemRoles>();
    }

    /// <summary>
    /// Exposed as systemRoleAssignments.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<SystemRoleAssignments> GetSystemRoleAssignments([Service] IAtlasDataRepository context)
    {
        return context.Read<SystemRoleAssignments>();
    }

    /// <summary>
    /// Exposed as teams.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Teams> GetTeams([Service] IAtlasDataRepository context)
    {
        return context.Read<Teams>();
    }

    /// <summary>
    /// Exposed as tools.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Tools> GetTools([Service] IAtlasDataRepository context)
    {
        return context.Read<Tools>();
    }

    /// <summary>
    /// Exposed as webHooks.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<WebHooks> GetWebHooks([Service] IAtlasDataRepository context)
    {
        return context.Read<WebHooks>();
    }

    /// <summary>
    /// Exposed as implementingRoles.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ImplementingRoles> GetImplementingRoles([Service] IAtlasDataRepository context)
    {
        return context.Read<ImplementingRoles>();
    }

    /// <summary>
    /// Exposed as functionalRoles, over FunctionalRole items.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<FunctionalRole> GetFunctionalRoles([Service] IAtlasDataRepository context)
    {
        return context.Read<FunctionalRole>();
    }

    /// <summary>
    /// Exposed as delegates.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Delegates> GetDelegates([Service] IAtlasDataRepository context)
    {
        return context.Read<Delegates>();
    }

    /// <summary>
    /// Exposed as systemRoleExternalAssignments.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<SystemRoleExternalAssignments> GetSystemRoleExternalAssignments([Service] IAtlasDataRepository context)
    {
        return context.Read<SystemRoleExternalAssignments>();
    }

    /// <summary>
    /// Exposed as cryptography, singular as the method name is.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Cryptography> GetCryptography([Service] IAtlasDataRepository context)
    {
        return context.Read<Cryptography>();
    }

    /// <summary>
    /// Exposed as aiAuditHistory, singular, returning a page of AiAuditHistory items.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<AiAuditHistory> GetAiAuditHistory([Service] IAtlasDataRepository context)
    {
        return context.Read<AiAuditHistory>();
    }

    /// <summary>
    /// Exposed as assessmentResults.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<AssessmentResult> GetAssessmentResults([Service] IAtlasDataRepository context)
    {
        return context.Read<AssessmentResult>();
    }

    /// <summary>
    /// The field name comes from the method name "GetBIA", not from the entity type name. Renaming
    /// the method changes the public field.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<BusinessImpactAssessments> GetBIA([Service] IAtlasDataRepository context)
    {
        // Only a signed-in identity is needed. The items are BusinessImpactAssessments regardless
        // of the short field name.
        return context.Read<BusinessImpactAssessments>();
    }

    /// <summary>
    /// Exposed as capabilityMappings.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<CapabilityMappings> GetCapabilityMappings([Service] IAtlasDataRepository context)
    {
        return context.Read<CapabilityMappings>();
    }

    /// <summary>
    /// Exposed as conmonDeliverables.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<ConmonDeliverables> GetConmonDeliverables([Service] IAtlasDataRepository context)
    {
        return context.Read<ConmonDeliverables>();
    }

    /// <summary>
    /// Exposed as costSavings.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<CostSavings> GetCostSavings([Service] IAtlasDataRepository context)
    {
        return context.Read<CostSavings>();
    }

    /// <summary>
    /// Exposed as dataCenters.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<DataCenters> GetDataCenters([Service] IAtlasDataRepository context)
    {
        return context.Read<DataCenters>();
    }

    /// <summary>
    /// Exposed as dateExtensions.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<DateExtensions> GetDateExtensions([Service] IAtlasDataRepository context)
    {
        return context.Read<DateExtensions>();
    }

    /// <summary>
    /// Exposed as fileTags.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<FileTags> GetFileTags([Service] IAtlasDataRepository context)
    {
        return context.Read<FileTags>();
    }

    /// <summary>
    /// Exposed as functionalRoleAssignments.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<FunctionalRoleAssignments> GetFunctionalRoleAssignments([Service] IAtlasDataRepository context)
    {
        return context.Read<FunctionalRoleAssignments>();
    }

    /// <summary>
    /// Exposed as milestones.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Milestones> GetMilestones([Service] IAtlasDataRepository context)
    {
        return context.Read<Milestones>();
    }

    /// <summary>
    /// Exposed as questionnaireRecurringAssignments, sign-in only like the other questionnaire
    /// fields apart from questionnaires itself.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<QuestionnaireRecurringAssignment> GetQuestionnaireRecurringAssignments([Service] IAtlasDataRepository context)
    {
        return context.Read<QuestionnaireRecurringAssignment>();
    }

    /// <summary>
    /// Exposed as riskFinancials.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<RiskFinancials> GetRiskFinancials([Service] IAtlasDataRepository context)
    {
        return context.Read<RiskFinancials>();
    }

    /// <summary>
    /// Exposed as riskMatrix, in the singular, yet it still returns a paged collection.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<RiskMatrix> GetRiskMatrix([Service] IAtlasDataRepository context)
    {
        return context.Read<RiskMatrix>();
    }

    /// <summary>
    /// Exposed as tags.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<Tags> GetTags([Service] IAtlasDataRepository context)
    {
        return context.Read<Tags>();
    }

    /// <summary>
    /// The field is tagMappings while the item type is TagsMapping. Clients use the field name.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<TagsMapping> GetTagMappings([Service] IAtlasDataRepository context)
    {
        return context.Read<TagsMapping>();
    }

    /// <summary>
    /// The field name comes from GetUCFCitationMetadata. Its casing follows HotChocolate's
    /// conversion of the capitalised UCF prefix, and renaming the method changes it.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<UcfCitationMetadata> GetUCFCitationMetadata([Service] IAtlasDataRepository context)
    {
        return context.Read<UcfCitationMetadata>();
    }

    /// <summary>
    /// Named the same way as the citation metadata field above, from its own method name.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<UcfCommonControlMetadata> GetUCFCommonControlMetadata([Service] IAtlasDataRepository context)
    {
        return context.Read<UcfCommonControlMetadata>();
    }

    /// <summary>
    /// Exposed as vulnerabilityMappings and sign-in only, while the vulnerabilities field requires
    /// one of seven roles.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<VulnerabilityMapping> GetVulnerabilityMappings([Service] IAtlasDataRepository context)
    {
        return context.Read<VulnerabilityMapping>();
    }

    /// <summary>
    /// Exposed as workflowActionAssignment, in the singular, with the same sign-in-only access as
    /// the other workflow fields.
    /// </summary>
    [Authorize]
    [UseOffsetPaging(IncludeTotalCount = true)]
    [UseProjection]
    [UseFiltering]
    [UseSorting]
    public IQueryable<WorkflowActionAssignment> GetWorkflowActionAssignment([Service] IAtlasDataRepository context)
    {
        return context.Read<WorkflowActionAssignment>();
    }
}
