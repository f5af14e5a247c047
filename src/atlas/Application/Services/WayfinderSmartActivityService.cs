/*
 * Evaluates the smart activities of a wayfinder and records on its instance whether each one is
 * complete. Callers either name a parent record, which loads the first matching header and its
 * instance, or pass a header and instance directly. Each stage and activity is walked, and
 * completion flags are written into the instance's JSON activity data before it is stamped and
 * saved through the repository. Data-validation activities build a query for the module's entity
 * type by reflection over generic helpers, materialize it with EF Core and check that every
 * selected field is filled on every row. Required-attachment activities check that linked files
 * carry every required tag, and any evaluation error counts as incomplete.
 */
using System.Collections;
using System.Linq.Expressions;
using System.Reflection;
using atlas.Helpers;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.Models.Contracts;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using files = atlas.Models.files;

namespace Atlas.Application.Services;

public class WayfinderSmartActivityService : IWayfinderSmartActivityService
{
    /// <summary>
    /// Name of the EF Core extension looked up by reflection in MaterializeQueryAsync, since the
    /// element type is only known at run time.
    /// </summary>
    private const string ToListAsyncMethodName = "ToListAsync";
    /// <summary>
    /// Property read from the completed ToListAsync task, because the task's generic argument is
    /// not known statically.
    /// </summary>
    private const string ResultPropertyName = "Result";
    private const string FailedToBuildQueryMessage = "Failed to build query.";
    /// <summary>
    /// Threshold for treating a double as zero: an absolute value of 1e-10 or less counts as
    /// unfilled, and 2e-10 counts as filled.
    /// </summary>
    private const double Epsilon = 1e-10;
    private readonly IAtlasDataRepository _dataRepository;
    /// <summary>
    /// Supplies UserId, which is stamped as LastUpdatedById and substituted into filters whose
    /// value is "current_user".
    /// </summary>
    private readonly RequestContext _requestContext;
    /// <summary>
    /// Supplies the form builder field type catalogue and the form fields of a module, both used
    /// when judging whether fields are filled.
    /// </summary>
    private readonly IModuleService _moduleService;
    private readonly ILogger<WayfinderSmartActivityService> _logger;

    public WayfinderSmartActivityService(IAtlasDataRepository dataRepository,
        RequestContext requestContext,
        IModuleService moduleService,
        ILogger<WayfinderSmartActivityService> logger)
    {
        _dataRepository = dataRepository;
        _requestContext = requestContext;
        _moduleService = moduleService;
        _logger = logger;
    }

    /// <summary>
    /// Loads headers with the given parent id and module, processes only the first, and throws
    /// InvalidOperationException when there is no header or no instance for it. The cancellation
    /// token reaches only the header query; later queries run without it.
    /// </summary>
    public async Task<WayfinderHeaderResponseModel> ProcessWayfinderSmartActivities(int parentId,
        string parentModule, CancellationToken cancellationToken)
    {
        var wayfinders = await GetWayfindersByParent(parentId, parentModule, cancellationToken);
        if (wayfinders == null || !wayfinders.Any())
        {
            throw new InvalidOperationException("No wayfinders found for the given parent");
        }

        // No ordering is applied, so when several headers share a parent, the one processed is
        // whichever the database returns first.
        var wayfinder = wayfinders[0];
        var wayfinderInstance = await GetWayfinderInstanceById(wayfinder.Id);
        if (wayfinderInstance == null)
        {
            throw new InvalidOperationException("Wayfinder instance not found");
        }

        // Evaluation must run before saving, because it rewrites ActivityData on the instance and
        // that new JSON is what AddOrUpdate persists.
        await ProcessSmartActivitiesInWayfinder(wayfinder, wayfinderInstance);
        wayfinderInstance.DateLastUpdated = DateTime.UtcNow;
        wayfinderInstance.LastUpdatedById = _requestContext.UserId;
        await _dataRepository.AddOrUpdate(wayfinderInstance);
        return CreateWayfinderHeaderResponseModel(wayfinder, wayfinderInstance);
    }

    /// <summary>
    /// Same steps as ProcessWayfinderSmartActivities, but the caller supplies both objects. Stages
    /// and their Activities must already be populated, because the walk reads them directly; an
    /// activity whose SmartActivityConfig is not loaded is skipped.
    /// </summary>
    public async Task<WayfinderHeaderResponseModel> ProcessWayfinderSmartActivitiesWithInstance(WayfinderHeader wayfinder,
        WayfinderHeaderInstance wayfinderInstance)
    {
        if (wayfinder == null)
        {
            throw new ArgumentNullException(nameof(wayfinder));
        }

        if (wayfinderInstance == null)
        {
            throw new ArgumentNullException(nameof(wayfinderInstance));
        }

        await ProcessSmartActivitiesInWayfinder(wayfinder, wayfinderInstance);
        wayfinderInstance.DateLastUpdated = DateTime.UtcNow;
        wayfinderInstance.LastUpdatedById = _requestContext.UserId;
        await _dataRepository.AddOrUpdate(wayfinderInstance);
        return CreateWayfinderHeaderResponseModel(wayfinder, wayfinderInstance);
    }

    /// <summary>
    /// Activity data is deserialized once, each stage updates those entries in place, and the list
    /// is then serialized back. Empty or unparsable JSON becomes an empty list, so no flags change
    /// and ActivityData is rewritten as "[]".
    /// </summary>
    private async Task ProcessSmartActivitiesInWayfinder(WayfinderHeader wayfinder,
        WayfinderHeaderInstance wayfinderInstance)
    {
        // The field type catalogue is fetched once per run and passed down, because only custom
        // fields need it to learn their data type.
        var formBuilderFields = await _moduleService.GetFormBuilderFieldTypes();
        var instanceActivityData = DeserializeActivityData(wayfinderInstance.ActivityData);
        foreach (var stage in wayfinder.Stages)
        {
            await ProcessStageActivities(stage, instanceActivityData, formBuilderFields);
        }

        wayfinderInstance.ActivityData = JsonConvert.SerializeObject(instanceActivityData);
    }

    /// <summary>
    /// Only activities with a SmartActivityConfig are evaluated. The result goes to the first
    /// activity data entry whose ParentActivityId equals the activity's NUID, and when there is no
    /// such entry the result is dropped without creating one.
    /// </summary>
    private async Task ProcessStageActivities(WayfinderStage stage,
        List<ActivityData> instanceActivityData, List<FieldTypes> formBuilderFields)
    {
        foreach (var activity in stage.Activities)
        {
            if (activity.SmartActivityConfig == null)
            {
                continue;
            }

            var isComplete = await EvaluateSmartActivityCompletion(activity.SmartActivityConfig, formBuilderFields,
                activity.ActivityType);
            var activityData = instanceActivityData.FirstOrDefault(x => x.ParentActivityId == activity.NUID);
            if (activityData != null)
            {
                activityData.IsComplete = isComplete;
            }
        }
    }

    /// <summary>
    /// Dispatches on activity type, and any type other than the two smart types yields false. Both
    /// awaits sit inside the try, so every exception from query building, reflection or parsing
    /// ends here. InvalidOperationException is logged as a warning and any other exception as an
    /// error, and both make the activity incomplete.
    /// </summary>
    private async Task<bool> EvaluateSmartActivityCompletion(
        WayfinderSmartActivityConfig config,
        List<FieldTypes> formBuilderFields,
        WayfinderActivityType activityType)
    {
        try
        {
            if (config == null)
            {
                return false;
            }

            return activityType switch
            {
                WayfinderActivityType.DataValidationSmartActivity =>
                    await EvaluateDataValidationActivity(config, formBuilderFields),
                WayfinderActivityType.RequiredAttachmentSmartActivity =>
                    await EvaluateRequiredAttachmentActivity(config),
                _ => false
            };
        }
        catch (InvalidOperationException ex)
        {
            _logger.LogWarning(ex, "Business logic error in WayfinderSmartActivityService.EvaluateSmartActivityCompletion for module {ModuleName}", 
                config?.ModuleName ?? "unknown");
            return false;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in WayfinderSmartActivityService.EvaluateSmartActivityCompletion for module {ModuleName}", 
                config?.ModuleName ?? "unknown");
            return false;
        }
    }

    /// <summary>
    /// Returns false when no query is built or when none of the selected field ids resolve to form
    /// fields; otherwise every row of the query must fill every resolved field.
    /// </summary>
    private async Task<bool> EvaluateDataValidationActivity(WayfinderSmartActivityConfig config,
        List<FieldTypes> formBuilderFields)
    {
        var query = await BuildSmartActivityQuery(config);
        if (query == null)
        {
            return false;
        }

        var selectedFields = await GetSelectedFieldsForConfig(config);
        if (selectedFields == null || !selectedFields.Any())
        {
            return false;
        }

        return await ApplySelectionToEntityList(query, selectedFields, config.ModuleName, formBuilderFields);
    }

    /// <summary>
    /// Here SelectedFields holds required tag ids. No ids means nothing is required, so the
    /// activity is complete. The record is taken from the filter whose Field is "Id" in any case.
    /// Example: SelectedFields "[3,7]" with filter {Field "id", Value "42"} checks record 42 of
    /// config.ModuleName for tags 3 and 7. Missing filters, no Id filter or a non-numeric value
    /// give false.
    /// </summary>
    private async Task<bool> EvaluateRequiredAttachmentActivity(WayfinderSmartActivityConfig config)
    {
        if (string.IsNullOrEmpty(config.SelectedFields))
        {
            return true;
        }

        var requiredTagIds = JsonConvert.DeserializeObject<List<int>>(config.SelectedFields);
        if (requiredTagIds == null || !requiredTagIds.Any())
        {
            return true;
        }

        var filters =
            JsonConvert.DeserializeObject<List<WayfinderSmartActivityConfigFilterModel>>(config.FilterFields ?? "[]");
        if (filters == null || !filters.Any())
        {
            return false;
        }

        var idFilter = filters.FirstOrDefault(f => f.Field.Equals("Id", StringComparison.OrdinalIgnoreCase));
        if (idFilter == null || !int.TryParse(idFilter.Value, out var parentId))
        {
            return false;
        }

        var allTagsAssociated = await AreAllRequiredTagsAssociated(parentId, config.ModuleName, requiredTagIds);
        return allTagsAssociated;
    }

    /// <summary>
    /// Collects files attached to the record directly, plus files attached to evidence records
    /// mapped to it. Evidence files are found by joining EvidenceMapping.EvidenceID to
    /// files.ParentId with ParentModule "evidence". A record with no files is incomplete.
    /// </summary>
    private async Task<bool> AreAllRequiredTagsAssociated(int parentId, string parentModule, List<int> requiredTagIds)
    {
        var directFiles = _dataRepository.Read<files>()
            .Where(f => f.ParentId == parentId && f.ParentModule == parentModule)
            .Select(x => x.Id);

        var evidenceFiles = _dataRepository.Read<EvidenceMapping>()
            .Where(em => em.MappedID == parentId && em.MappingType == parentModule)
            .Join(_dataRepository.Read<files>(), 
                em => em.EvidenceID, 
                f => f.ParentId, 
                (em, f) => f)
            .Where(f => f.ParentModule =="evidence")
            .Select(f => f.Id);

        // Union removes duplicates, so a file reached both directly and through evidence is listed
        // once; both sources run as a single query.
        var allRelevantFileIds = await directFiles.Union(evidenceFiles).ToListAsync();

        if (!allRelevantFileIds.Any())
        {
            return false;
        }

        // Counts how many distinct required tags appear on any of the collected files. Example:
        // required [3,7] with files tagged 3, 7 and 9 keeps 3 and 7, giving 2 == 2 and true. With
        // only tag 3 present, 1 != 2 gives false.
        var associatedTagIds = await _dataRepository.Read<TagsMapping>()
            .Where(tm => allRelevantFileIds.Contains(tm.ParentId) && 
                         tm.ParentModule == "Files" && 
                         requiredTagIds.Contains(tm.TagId))
            .Select(tm => tm.TagId)
            .Distinct()
            .CountAsync();

        var allRequiredTagsAssociated = associatedTagIds == requiredTagIds.Count;
        return allRequiredTagsAssociated;
    }


    /// <summary>
    /// Turns the JSON id list into the module's FormField objects, keeping the id order. Ids with
    /// no matching field are dropped, and a repeated id yields the field twice. Every empty case
    /// returns an empty list rather than null.
    /// </summary>
    private async Task<List<FormField>?> GetSelectedFieldsForConfig(WayfinderSmartActivityConfig config)
    {
        if (string.IsNullOrEmpty(config.SelectedFields))
        {
            return new List<FormField>();
        }

        var selectedFieldIds = JsonConvert.DeserializeObject<List<int>>(config.SelectedFields);
        if (selectedFieldIds == null || !selectedFieldIds.Any())
        {
            return new List<FormField>();
        }

        var formFields = await _moduleService.GetFormFieldsByModuleName(config.ModuleName);
        if (formFields == null || !formFields.Any())
        {
            return new List<FormField>();
        }

        return selectedFieldIds
            .Select(id => formFields.FirstOrDefault(f =>  f.Id == id))
            .Where(field => field != null)
            .ToList();
    }

    /// <summary>
    /// Empty, "null" or malformed JSON all yield an empty list, so callers never handle null or a
    /// JsonException.
    /// </summary>
    private static List<ActivityData> DeserializeActivityData(string activityDataJson)
    {
        if (string.IsNullOrEmpty(activityDataJson))
        {
            return new List<ActivityData>();
        }

        try
        {
            return JsonConvert.DeserializeObject<List<ActivityData>>(activityDataJson) ?? new List<ActivityData>();
        }
        catch (JsonException)
        {
            return new List<ActivityData>();
        }
    }

    /// <summary>
    /// Returns an empty list when there is no base query, which makes
    /// ProcessWayfinderSmartActivities throw its "No wayfinders found" error.
    /// </summary>
    private async Task<IList<WayfinderHeader>> GetWayfindersByParent(int parentId, string parentModule,
        CancellationToken cancellationToken)
    {
        var query = GetWayfindersForUser();
        if (query == null)
        {
            return new List<WayfinderHeader>();
        }

        var wayfinders = await query
            .Where(x => x.ParentId == parentId && x.ParentModule == parentModule).ToListAsync(cancellationToken);

        return wayfinders;
    }

    /// <summary>
    /// Reads headers without change tracking and eagerly loads LastUpdatedBy plus two paths under
    /// Stages: Activities with Links, and Activities with SmartActivityConfig. Include(Stages)
    /// repeats because each ThenInclude chain describes one path, and the evaluation walk relies on
    /// both paths being loaded.
    /// </summary>
    private IQueryable<WayfinderHeader>? GetWayfindersForUser()
    {
        var baseQuery = _dataRepository.Read<WayfinderHeader>();
        if (baseQuery == null)
        {
            return null;
        }

        return baseQuery.AsNoTracking()
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.Stages)
            .ThenInclude(x => x.Activities)
            .ThenInclude(x => x.Links)
            .Include(x => x.Stages)
            .ThenInclude(x => x.Activities)
            .ThenInclude(x => x.SmartActivityConfig)
            .AsQueryable();
    }

    /// <summary>
    /// Looks the instance up by ParentHeaderId, meaning the header's id and not the instance's own,
    /// and returns the first match or null.
    /// </summary>
    private async Task<WayfinderHeaderInstance?> GetWayfinderInstanceById(int id)
    {
        var dbQuery = _dataRepository.Read<WayfinderHeaderInstance>();
        return await dbQuery.Where(x => x.ParentHeaderId == id).FirstOrDefaultAsync();
    }

    /// <summary>
    /// BuildQuery&lt;T&gt; is generic with class and IEntity constraints, so it is closed over the
    /// entity type resolved from the module name and invoked by reflection. Renaming BuildQuery
    /// breaks the string lookup. An unknown module throws InvalidOperationException.
    /// </summary>
    public async Task<IQueryable> BuildSmartActivityQuery(WayfinderSmartActivityConfig config)
    {
        ArgumentNullException.ThrowIfNull(config, nameof(config));

        var entityType = ModuleDefinition.GetEntityTypeFromModuleString(config.ModuleName)
                         ?? throw new InvalidOperationException(
                             $"Entity type for module '{config.ModuleName}' could not be found.");

        var method = typeof(WayfinderSmartActivityService)
            .GetMethod(name: "BuildQuery", BindingFlags.NonPublic | BindingFlags.Instance)
            ?.MakeGenericMethod(entityType);

        if (method == null)
        {
            throw new InvalidOperationException("Failed to find BuildQuery method.");
        }

        // The cast is valid because BuildQuery<T> returns exactly Task<IQueryable>, whatever T is.
        var result = await (Task<IQueryable>)method.Invoke(this, new object[] { config, entityType })!;

        return result ?? throw new InvalidOperationException(FailedToBuildQueryMessage);
    }

    /// <summary>
    /// Loads every row of the query into memory and returns false at the first row missing a
    /// selected field. An empty selection or a query with no rows counts as complete; for example,
    /// an Id filter that matches nothing gives true.
    /// </summary>
    public async Task<bool> ApplySelectionToEntityList(IQueryable sourceQuery, List<FormField> selectedFields,
        string moduleName, List<FieldTypes> formBuilderFields)
    {
        if (selectedFields == null || !selectedFields.Any())
        {
            return true;
        }

        var result = await MaterializeQueryAsync(sourceQuery);
        if (result == null)
        {
            return true;
        }

        foreach (var entity in result)
        {
            if (!AreAllFieldsFilled(entity, selectedFields, formBuilderFields))
                return false;
        }

        return true;
    }

    /// <summary>
    /// Picks the generic two-parameter ToListAsync, closes it over the query's ElementType, awaits
    /// it as a plain Task and reads Result by reflection. The query must come from an EF Core
    /// provider that supports async enumeration, otherwise ToListAsync throws.
    /// </summary>
    private async Task<IEnumerable> MaterializeQueryAsync(IQueryable sourceQuery)
    {
        var materializeMethod = typeof(EntityFrameworkQueryableExtensions)
            .GetMethods()
            .First(m => m.Name == ToListAsyncMethodName && m.IsGenericMethodDefinition && m.GetParameters().Length == 2)
            .MakeGenericMethod(sourceQuery.ElementType);

        var listTask = (Task)materializeMethod.Invoke(null, [sourceQuery, CancellationToken.None])!;
        await listTask.ConfigureAwait(false);

        var resultProperty = listTask.GetType().GetProperty(ResultPropertyName);
        var result = resultProperty?.GetValue(listTask) as IEnumerable;
        return result ?? Enumerable.Empty<object>();
    }

    /// <summary>
    /// Stops at the first unfilled field, so the order of selectedFields only changes how much work
    /// is done, never the result.
    /// </summary>
    private bool AreAllFieldsFilled(object entity, List<FormField> selectedFields, List<FieldTypes> formBuilderFields)
    {
        foreach (var field in selectedFields)
        {
            if (!IsFieldFilledInEntity(entity, field, formBuilderFields))
                return false;
        }

        return true;
    }

    private bool IsFieldFilledInEntity(object entity, FormField field, List<FieldTypes> formBuilderFields)
    {
        var entityType = entity.GetType();
        // The property whose name matches RenlaRenId, ignoring case, is used. With no such
        // property the field is treated as a custom form field, and a non-custom field without a
        // property is never filled.
        var property = entityType.GetProperties()
            .FirstOrDefault(p => string.Equals(p.Name, field.RenlaRenId, StringComparison.OrdinalIgnoreCase));
        if (property == null)
        {
            return IsCustomFieldFilled(field, formBuilderFields);
        }

        // The value is judged by the property's CLR type name, such as "String" or "Int32". For an
        // int? property the name is "Nullable`1", which has no handler. A stored 5 then boxes as
        // Int32 and is compared with a default Int32 of 0, so it counts as filled, while a stored
        // 0 does not.
        var value = property.GetValue(entity);
        return IsFieldFilled(property.PropertyType.Name, value);
    }

    /// <summary>
    /// Keys are lower-case type names, covering both CLR names (int32, int64, single, boolean) and
    /// C# aliases, because callers pass either PropertyType.Name or a form builder DataType.
    /// Numbers are filled when non-zero, and decimals and floats when above a tiny threshold. A
    /// bool is filled only when true, so false reads as unfilled. Each cast assumes the boxed value
    /// matches the key, and a mismatch throws InvalidCastException.
    /// </summary>
    private static readonly Dictionary<string, Func<object, bool>> FieldFilledHandlers = new()
    {
        { "string", value => !string.IsNullOrEmpty((string)value) },
        { "int32", value => (int)value != 0 },
        { "int", value => (int)value != 0 },
        { "int64", value => (long)value != 0 },
        { "long", value => (long)value != 0 },
        { "decimal", value => Math.Abs((decimal)value) > 0.0000000001m },
        { "double", value => Math.Abs((double)value) > Epsilon },
        { "float", value => Math.Abs((float)value) > 1e-10f },
        { "single", value => Math.Abs((float)value) > 1e-10f },
        { "boolean", value => (bool)value },
        { "bool", value => (bool)value },
        { "datetime", value => (DateTime)value != default },
        { "guid", value => (Guid)value != Guid.Empty },
    };

    /// <summary>
    /// Reached when the entity has no property for the field. A non-custom field is then unfilled.
    /// A custom field is judged from its own first FormFieldValue, not from the entity, so it gets
    /// the same answer for every row. Its data type comes from the catalogue entry with the same
    /// FieldType, and a missing entry or data type gives false.
    /// </summary>
    private bool IsCustomFieldFilled(FormField field, List<FieldTypes> formBuilderFields)
    {
        if (!field.IsCustom)
        {
            return false;
        }

        var formFieldValue = field.FormFieldValues?.FirstOrDefault()?.Data;
        var formBuilderField = formBuilderFields.FirstOrDefault(f => f.FieldType == field.FieldType);
        if (formBuilderField?.DataType == null)
        {
            return false;
        }

        return IsCustomFieldFilled(formBuilderField.DataType, formFieldValue);
    }

    /// <summary>
    /// Invoked only through reflection by name. The steps are: fetch the module's form fields, read
    /// the base query, apply FilterFields when present, then add includes when SelectedFields is
    /// present. Filters come before includes so that the includes wrap the filtered query.
    /// </summary>
    private async Task<IQueryable> BuildQuery<T>(WayfinderSmartActivityConfig config, Type entityType)
        where T : class, IEntity
    {
        var formFields = await _moduleService.GetFormFieldsByModuleName(config.ModuleName);

        var query = GetModuleDataQueryForType<T>();

        if (query == null)
        {
            throw new InvalidOperationException("GetModuleDataQuery returned null.");
        }

        if (!string.IsNullOrEmpty(config.FilterFields))
        {
            query = ApplyFiltersToQuery(query, config.FilterFields, entityType);
        }

        if (!string.IsNullOrEmpty(config.SelectedFields))
        {
            query = ApplyIncludesToQuery(query, config, formFields, entityType);
        }

        return query;
    }

    private IQueryable GetModuleDataQueryForType<T>() where T : class, IEntity
    {
        return GetModuleDataQuery<T>();
    }
    
    /// <summary>
    /// Parses the filter JSON, replaces "current_user" values, then calls ApplyFilters&lt;T&gt; by
    /// reflection because the element type is only known at run time. Null or empty filter JSON
    /// leaves the query unchanged.
    /// </summary>
    private IQueryable ApplyFiltersToQuery(IQueryable query, string filterFieldsJson, Type entityType)
    {
        var filterFields = JsonConvert.DeserializeObject<List<WayfinderSmartActivityConfigFilterModel>>(filterFieldsJson);

        if (filterFields == null || !filterFields.Any())
        {
            return query;
        }

        filterFields = HandleCurrentUser(filterFields);
        
        var applyFiltersMethod = typeof(WayfinderSmartActivityService)
            .GetMethod("ApplyFilters", BindingFlags.NonPublic | BindingFlags.Instance)
            ?.MakeGenericMethod(entityType);

        if (applyFiltersMethod == null)
        {
            throw new InvalidOperationException("Failed to find ApplyFilters method.");
        }

        // filterLogic is passed as null, so CombineFilterExpressions joins all conditions with
        // AND.
        if (applyFiltersMethod.Invoke(this, new object[] { query, filterFields, null! }) is not IQueryable filteredQuery)
        {
            throw new InvalidOperationException("ApplyFilters returned null.");
        }

        return filteredQuery;
    }
    
    /// <summary>
    /// Maps the config to its response model, whose SelectedFields list GetIncludesForEntity counts
    /// and walks, then calls that static generic method by reflection on the entity type.
    /// </summary>
    private IQueryable ApplyIncludesToQuery(IQueryable query, WayfinderSmartActivityConfig config,
        List<FormField> formFields, Type entityType)
    {
        var selectedFieldIds = JsonConvert.DeserializeObject<List<int>>(config.SelectedFields);

        if (selectedFieldIds == null || !selectedFieldIds.Any())
        {
            return query;
        }

        var responseConfig = WayfinderModelMapper.MapToResponseModel(config);

        var getIncludesMethod = typeof(WayfinderSmartActivityService)
            .GetMethod("GetIncludesForEntity", BindingFlags.NonPublic | BindingFlags.Static)
            ?.MakeGenericMethod(entityType);

        if (getIncludesMethod == null)
        {
            throw new InvalidOperationException("Failed to find GetIncludesForEntity method.");
        }

        if (getIncludesMethod.Invoke(null, new object[]
            {
                responseConfig,
                formFields,
                query
            }) is not IQueryable queryWithIncludes)
        {
            throw new InvalidOperationException("GetIncludesForEntity returned null.");
        }

        return queryWithIncludes;
    }

    private IQueryable<T> GetModuleDataQuery<T>() where T : class, IEntity
    {
        return _dataRepository.Read<T>();
    }

    /// <summary>
    /// Builds one condition per filter on a parameter named x, joins them and adds a single Where.
    /// Unsupported field types or bad numbers throw while building, so a bad filter fails the
    /// activity rather than being ignored.
    /// </summary>
    private IQueryable<T> ApplyFilters<T>(IQueryable<T> query, List<WayfinderSmartActivityConfigFilterModel> filterFields, string filterLogic)
        where T : class, IEntity
    {
        if (filterFields == null || !filterFields.Any())
        {
            return query;
        }

        var parameter = Expression.Parameter(typeof(T), name: "x");
        var filterExpressions = BuildFilterExpressions(parameter, filterFields);
        var combinedExpression = CombineFilterExpressions(filterExpressions, filterLogic);

        if (combinedExpression == null)
        {
            return query;
        }

        var lambda = Expression.Lambda<Func<T, bool>>(combinedExpression, parameter);
        query = query.Where(lambda);

        return query;
    }

    /// <summary>
    /// Filters whose Value is exactly "current_user" (case-sensitive) get the request's UserId. The
    /// filter objects are changed in place, so the returned list is the same instance that was
    /// passed in.
    /// </summary>
    private List<WayfinderSmartActivityConfigFilterModel> HandleCurrentUser(List<WayfinderSmartActivityConfigFilterModel> filterFields)
    {
        var currentUserFilters = filterFields.Where(x => x.Value == "current_user")
            .ToList();

        if (currentUserFilters.Count == 0)
        {
            return filterFields;
        }

        foreach (var currentUserFilter in currentUserFilters)
        {
            currentUserFilter.Value = _requestContext.UserId;
        }

        return filterFields;
    }

    /// <summary>
    /// Keyed by filter Id, so when two filters share an Id the later one replaces the earlier and
    /// only one condition remains.
    /// </summary>
    private Dictionary<int, Expression> BuildFilterExpressions(
        ParameterExpression parameter,
        List<WayfinderSmartActivityConfigFilterModel> filterFields)
    {
        var filterExpressions = new Dictionary<int, Expression>();

        foreach (var filter in filterFields)
        {
            var filterExpression = BuildFilterExpression(parameter, filter);
            if (filterExpression != null)
            {
                filterExpressions[filter.Id] = filterExpression;
            }
        }

        return filterExpressions;
    }

    /// <summary>
    /// A Nullable member is unwrapped before the type switch, by checking its type name. String,
    /// int and atlasUser members are supported, and any other type throws NotSupportedException.
    /// For int? the original member type is passed on, so the constant can match it.
    /// </summary>
    private Expression BuildFilterExpression(ParameterExpression parameter,
        WayfinderSmartActivityConfigFilterModel filter)
    {
        var property = QueryHelper.StoredMember(parameter, filter.Field);
        var propertyType = property.Type.ToString().Contains("Nullable`1")
            ? Nullable.GetUnderlyingType(property.Type)
            : property.Type;

        switch (propertyType)
        {
            case var t when t == typeof(string):
                return BuildEqualsFilterExpression(parameter, filter, typeof(string));
            case var t when t == typeof(int) || t == typeof(int?):
                return BuildEqualsFilterExpression(parameter, filter, property.Type);
            
            case var t when t == typeof(atlasUser):
                return BuildUserEqualsFilterExpression(parameter, filter);
        }

        throw new NotSupportedException($"Field type '{propertyType}' is not supported.");
    }

    /// <summary>
    /// Example: Field "StatusId" of type int? with Value "3" yields x.StatusId == (int?)3, where
    /// the constant is typed to the member so that Equal has matching operands. A non-numeric Value
    /// throws InvalidOperationException. Any non-int type is compared with Value as a string.
    /// </summary>
    private static Expression BuildEqualsFilterExpression(ParameterExpression parameter,
        WayfinderSmartActivityConfigFilterModel filter, Type fieldType)
    {
        var property = QueryHelper.StoredMember(parameter, filter.Field);

        if (fieldType == typeof(int) || fieldType == typeof(int?))
        {
            if (!int.TryParse(filter.Value, out var intValue))
            {
                throw new InvalidOperationException($"Invalid numeric value '{filter.Value}' for field '{filter.Field}'.");
            }

            var intConstant = Expression.Constant(intValue, fieldType);
            return Expression.Equal(property, intConstant);
        }

        var constant = Expression.Constant(filter.Value, typeof(string));
        return Expression.Equal(property, constant);
    }
    
    /// <summary>
    /// Compares the member named Field plus "Id" with the string Value. For example, Field "Owner"
    /// yields x.OwnerId == Value, which only builds when OwnerId is a string.
    /// </summary>
    private static Expression BuildUserEqualsFilterExpression(ParameterExpression parameter, WayfinderSmartActivityConfigFilterModel filter)
    {
        var userIdProperty = filter.Field +"Id";
        var property = QueryHelper.StoredMember(parameter, userIdProperty);
        var constant = Expression.Constant(filter.Value, typeof(string));
        return Expression.Equal(property, constant);
    }


    /// <summary>
    /// Both branches AND every condition, so three filters give (a &amp;&amp; b) &amp;&amp; c. No
    /// conditions yields null, and the query is then left unfiltered.
    /// </summary>
    private static Expression? CombineFilterExpressions(Dictionary<int, Expression>? filterExpressions,
        string filterLogic)
    {
        if (filterExpressions == null || filterExpressions.Count == 0)
        {
            return null;
        }

        if (string.IsNullOrWhiteSpace(filterLogic))
        {
            return filterExpressions.Values.Aggregate((current, next) => Expression.AndAlso(current, next));
        }

        return filterExpressions.Values.Aggregate((current, next) => Expression.AndAlso(current, next));
    }

    /// <summary>
    /// Maps each selected id to its form field's RenlaRenId with First, which throws when an id has
    /// no field. Each name is then matched to a property with exact case. Only properties whose
    /// type implements IEntity or is atlasUser get an Include; scalar fields are skipped.
    /// </summary>
    private static IQueryable<T> GetIncludesForEntity<T>(WayfinderSmartActivityConfigResponseModel config,
        List<FormField> formFields, IQueryable<T> query)
    {
        var entityType = typeof(T);
        var selectedFieldNames = new List<string>();

        if (config.SelectedFields.Count > 0)
        {
            foreach (var selectedField in config.SelectedFields)
            {
                var field = formFields.First(x => x.Id == selectedField);
                var renlarenId = field.RenlaRenId;
                selectedFieldNames.Add(renlarenId);
            }
        }

        foreach (var fieldName in selectedFieldNames)
        {
            var property = entityType.GetProperty(fieldName);
            if (property == null)
            {
                continue;
            }

            var propertyType = property.PropertyType;
            if (!typeof(IEntity).IsAssignableFrom(propertyType) && !typeof(atlasUser).IsAssignableFrom(propertyType))
            {
                continue;
            }

            // Expression.Lambda infers Func<T, TProperty> from the body, giving e => e.Property.
            // That matches the two generic arguments the Include method is closed over below.
            var parameter = Expression.Parameter(entityType, name: "e");
            var propertyAccess = Expression.Property(parameter, property.Name);
            var lambda = Expression.Lambda(propertyAccess, parameter);

            var includeMethod = typeof(EntityFrameworkQueryableExtensions)
                .GetMethods()
                .FirstOrDefault(m => m.Name == "Include" && m.GetParameters().Length == 2);

            if (includeMethod != null)
            {
                var genericMethod = includeMethod.MakeGenericMethod(entityType, propertyType);
                query = (IQueryable<T>)genericMethod.Invoke(null, new object[] { query, lambda })!;
            }
            else
            {
                throw new InvalidOperationException("Include method not found.");
            }
        }

        return query;
    }

    /// <summary>
    /// Null is always unfilled. The type name is lower-cased to match the handler keys. A type with
    /// no handler counts as filled when the value differs from a default instance of its runtime
    /// type.
    /// </summary>
    private static bool IsFieldFilled(string typeName, object? value)
    {
        if (value == null)
        {
            return false;
        }

        typeName = typeName.ToLower();
        if (FieldFilledHandlers.TryGetValue(typeName, out var handler))
        {
            return handler(value);
        }

        return !value.Equals(Activator.CreateInstance(value.GetType()));
    }

    /// <summary>
    /// String data is parsed according to the data type, with the current culture for numbers and
    /// dates. For "int", "12" is filled, while "0" and "abc" are not. An unknown data type only
    /// needs a non-empty string. Non-string values go through IsFieldFilled, and any exception,
    /// such as a cast mismatch, counts as unfilled.
    /// </summary>
    private static bool IsCustomFieldFilled(string dataType, object? value)
    {
        try
        {
            if (value == null)
            {
                return false;
            }

            if (value is string stringValue)
            {
                return dataType.ToLower() switch
                {
                    "string" => !string.IsNullOrEmpty(stringValue),
                    "int" => int.TryParse(stringValue, out var intResult) && intResult != 0,
                    "int32" => int.TryParse(stringValue, out var int32Result) && int32Result != 0,
                    "int64" => long.TryParse(stringValue, out var int64Result) && int64Result != 0,
                    "long" => long.TryParse(stringValue, out var longResult) && longResult != 0,
                    "decimal" => decimal.TryParse(stringValue, out var decimalResult) && Math.Abs(decimalResult) > 0.0000000001m,
                    "double" => double.TryParse(stringValue, out var doubleResult) &&
                                Math.Abs(doubleResult) > Epsilon,
                    "float" => float.TryParse(stringValue, out var floatResult) && Math.Abs(floatResult) > 1e-10f,
                    "single" => float.TryParse(stringValue, out var singleResult) && Math.Abs(singleResult) > 1e-10f,
                    "boolean" => bool.TryParse(stringValue, out var boolResult) && boolResult,
                    "bool" => bool.TryParse(stringValue, out var boolResult2) && boolResult2,
                    "datetime" => DateTime.TryParse(stringValue, out var dateTimeResult) && dateTimeResult != default,
                    "guid" => Guid.TryParse(stringValue, out var guidResult) && guidResult != Guid.Empty,
                    _ => !string.IsNullOrEmpty(stringValue)
                };
            }

            return IsFieldFilled(dataType, value);
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Combines the header and its updated instance into the response model through the mapper.
    /// </summary>
    private WayfinderHeaderResponseModel CreateWayfinderHeaderResponseModel(WayfinderHeader wayfinder,
        WayfinderHeaderInstance wayfinderInstance)
    {
        return WayfinderModelMapper.MapWayfinderHeader(wayfinder, wayfinderInstance);
    }
}
