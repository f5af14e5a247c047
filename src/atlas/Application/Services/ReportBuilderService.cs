using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Helpers;
using Atlas.Models;
using Atlas.Models.Contracts;
using Atlas.ResponseModels;
using Atlas.ResponseModels.Interfaces;
using Atlas.Utilities;
using atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;
using Newtonsoft.Json;
using Syncfusion.XlsIO;
using IModuleService = Atlas.Application.Interfaces.IModuleService;
using Module = Atlas.Models.Module;

namespace Atlas.Application.Services;

/// <summary>
/// Builds, stores, shares and exports user-defined reports.
/// </summary>
public class ReportBuilderService : IReportBuilderService
{
    private const string ToListAsyncMethodName = "ToListAsync";
    private const string ContainsMethodName = "Contains";
    private const string ResultPropertyName = "Result";
    private const string AssessmentPlan = "assessmentplan";
    private const string Assessment = "assessment";
    private const string Asset = "asset";
    private const string Capability = "capability";
    private const string Change = "change";
    private const string Catalogue = "catalogue";
    private const string Component = "component";
    private const string Datacall = "datacall";
    private const string Exception = "exception";
    private const string Incident = "incident";
    private const string Interconnection = "interconnection";
    private const string Issue = "issue";
    private const string MasterAssessment = "masterassessment";
    private const string Policy = "policy";
    private const string Program = "program";
    private const string Project = "project";
    private const string Questionnaire = "questionnaire";
    private const string QuestionnaireInstance = "questionnaireinstance";
    private const string Requirement = "requirement";
    private const string ControlImplementation = "controlimplementation";
    private const string SecurityPlan = "securityplan";
    private const string Threat = "threat";
    private const string Risk = "risk";
    private const string Count = "count";
    private const string Unknown = "Unknown";
    private const string HasValue = "HasValue";
    private const string FailedToBuildQueryMessage = "Failed to build query.";
    private const int MaxAggregateReportRecords = 10_000;

    private readonly IConfigService _configService;
    private readonly IAtlasDataRepository _dataRepository;
    private readonly IEmailService _emailService;
    private List<Module> _modules = [];
    private readonly IModuleService _moduleService;

    // / <summary>
    // / A list of active modules that are active in Atlas.
    // / </summary>
    private readonly string[] _activeModuleList =
    [
        "Security Plan",
        "Issue",
        "Security Control Implementation",
        "Task",
        "Evidence",
        "Asset",
        "Risk",
        "Security Control",
        "Catalogue",
        "Assessment",
        "Project",
        "Assessment Plan",
        "Capability",
        "Case",
        "Categorization Engine",
        "Change",
        "Component",
        "Causal Analysis",
        "Continuous Monitoring",
        "Data Call",
        "Exception",
        "Incident",
        "Interconnection",
        "Policy",
        "Program",
        "Questionnaires",
        "Questionnaire Response",
        "Requirement",
        "Security Profile",
        "Supply Chain",
        "Threat",
        "Threat Model"
    ];

    private readonly atlas.Models.ATLASDbContext _atlasDbContext;
    private readonly RequestContext _requestContext;
    private readonly IUserService _userService;

    public ReportBuilderService(IAtlasDataRepository dataRepository,
        RequestContextAccessor requestContextAccessor, IUserService userService, IConfigService configService,
        IEmailService emailService, atlas.Models.ATLASDbContext atlasDbContext, IModuleService moduleService)
    {
        _dataRepository = dataRepository;
        _requestContext = requestContextAccessor.RequestContext;
        _userService = userService;
        _configService = configService;
        _emailService = emailService;
        _moduleService = moduleService;
        _atlasDbContext = atlasDbContext;

        if (_modules == null)
        {
            LoadModuleDefinitions();
        }
    }

    public async Task<List<string>> GetActiveModuleList()
    {
        if (_modules == null || _modules.Count == 0)
        {
            await LoadModuleDefinitions();
        }

        var moduleNames = _modules
            .Where(m => _activeModuleList.Contains(m.RenlaRenName))
            .OrderBy(m => m.DisplayName)
            .Select(m => m.RenlaRenName)
            .ToList();
        return moduleNames;
    }

    /// <summary>
    /// Get fields dynamically from a module's report model
    /// </summary>
    /// <param name="moduleName"></param>
    /// <returns></returns>
    public List<ReportFieldNameWithTypeModel> GetFieldsForModule(string moduleName)
    {
        var reportModel = GetReportModel(moduleName);
        return reportModel != null ? GetFieldsWithTypesForModule(reportModel) : [];
    }

    public async Task<List<Module>> GetModulesWithFormFields()
    {
        var modulesWithFormFields = await _moduleService.GetModulesWithFormFields();
        return modulesWithFormFields;
    }

    /// <summary>
    /// Gets field names with data types dynamically from a module's report model
    /// </summary>
    /// <param name="reportModel">The report model instance.</param>
    /// <returns>List of tuples containing field names and their data types.</returns>
    /// <remarks>
    /// This method uses reflection to retrieve the properties of the provided <paramref name="reportModel"/> and extracts their names and data types.
    /// </remarks>
    private static List<ReportFieldNameWithTypeModel> GetFieldsWithTypesForModule(IReportResponseModel reportModel)
    {
        if (reportModel == null)
        {
            return [];
        }

        var properties = reportModel.GetType().GetProperties();
        var fields = properties.Select(p =>
        {
            var displayAttr = p.GetCustomAttribute<DisplayAttribute>();
            var displayName = displayAttr?.Name ?? p.Name;
            return new ReportFieldNameWithTypeModel
            {
                FieldName = p.Name,
                DisplayName = displayName,
                FieldType = p.PropertyType.Name == "Nullable`1"
                    ? Nullable.GetUnderlyingType(p.PropertyType)?.Name
                    : p.PropertyType.Name
            };
        }).ToList();

        return fields;
    }

    /// <summary>
    /// Imports report data from all records, applies filters, sorting, and selection, and converts the results to a CSV format.
    /// </summary>
    /// <param name="config">The configuration settings for the report, including filters, sorting, and selected fields.</param>
    /// <returns>A byte array representing the CSV data.</returns>
    /// <exception cref="ArgumentNullException">
    /// Thrown when the <paramref name="config"/> parameter is <c>null</c>.
    /// </exception>
    /// <exception cref="InvalidOperationException">
    /// Thrown when entity type for the module cannot be found, report model type cannot be found, or when data retrieval fails.
    /// </exception>
    /// <exception cref="ArgumentException">
    /// Thrown when the module name is not supported.
    /// </exception>
    /// <exception cref="NotSupportedException">
    /// Thrown when the filter operator, operand type, or module is not supported.
    /// </exception>
    public async Task<byte[]> ExportAllReportData(Application.Models.ReportBuilderConfigQueryModel config)
    {
        ArgumentNullException.ThrowIfNull(config);

        var entityType = GetEntityTypeFromModuleString(config.ModuleName);
        if (entityType == null)
        {
            throw new InvalidOperationException($"Entity type for module '{config.ModuleName}' could not be found.");
        }

        var reportModelType = GetReportModelTypeFromModuleName(config.ModuleName);
        if (reportModelType == null)
        {
            throw new InvalidOperationException($"Report model type for module '{config.ModuleName}' could not be found.");
        }

        var query = BuildQuery(config, entityType);
        if (query == null)
        {
            throw new InvalidOperationException(FailedToBuildQueryMessage);
        }

        var toListAsyncMethod = typeof(EntityFrameworkQueryableExtensions)
            .GetMethods()
            .FirstOrDefault(m => m.Name == ToListAsyncMethodName && m.IsGenericMethodDefinition && m.GetParameters().Length == 2)
            ?.MakeGenericMethod(entityType);
        if (toListAsyncMethod == null)
        {
            throw new InvalidOperationException("Could not find a suitable ToListAsync method.");
        }

        var listTask = (Task)toListAsyncMethod.Invoke(null, [query, CancellationToken.None]);
        if (listTask == null)
        {
            throw new InvalidOperationException("Failed to invoke ToListAsync method.");
        }

        await listTask.ConfigureAwait(false);
        var resultProperty = listTask.GetType().GetProperty(ResultPropertyName);
        if (resultProperty == null)
        {
            throw new InvalidOperationException("Result property not found on the task.");
        }

        // Get the list instance
        var entityList = resultProperty.GetValue(listTask) as System.Collections.IEnumerable;
        if (entityList == null)
        {
            throw new InvalidOperationException("Failed to retrieve entities from the task result.");
        }

        var reportDataList = new List<IReportResponseModel>();
        foreach (var dataModel in entityList)
        {
            var reportModel = CreateReportModelInstance(config.ModuleName, dataModel);
            if (reportModel != null)
            {
                reportDataList.Add(reportModel);
            }
            else
            {
                throw new InvalidOperationException("Failed to create report model instance.");
            }
        }

        if (reportDataList.Count == 0)
        {
            throw new InvalidOperationException("No data available to export.");
        }

        var csvData = ConvertToCsv(reportDataList, config.SelectedFields, reportModelType);
        return csvData;
    }

    public IQueryable UpdatePreview(Application.Models.ReportBuilderConfigQueryModel config)
    {
        ArgumentNullException.ThrowIfNull(config);

        var entityType = GetEntityTypeFromModuleString(config.ModuleName);
        if (entityType == null)
        {
            throw new InvalidOperationException($"Entity type for module '{config.ModuleName}' could not be found.");
        }

        var query = BuildQuery(config, entityType);
        if (query == null)
        {
            throw new InvalidOperationException(FailedToBuildQueryMessage);
        }

        var takeMethod = typeof(Queryable)
            .GetMethods()
            .FirstOrDefault(m => m.Name == "Take" && m.GetParameters().Length == 2)
            ?.MakeGenericMethod(entityType);
        if (takeMethod == null)
        {
            throw new InvalidOperationException("Could not find a suitable Take method.");
        }

        var limitedQuery = (IQueryable)takeMethod.Invoke(null, [query, 10])!;


        return limitedQuery;
    }

    public async Task<(IQueryable query, int totalCount)> BuildReportQuery(Application.Models.ReportBuilderConfigQueryModel config)
    {
        ArgumentNullException.ThrowIfNull(config);

        var entityType = GetEntityTypeFromModuleString(config.ModuleName);
        if (entityType == null)
        {
            throw new InvalidOperationException($"Entity type for module '{config.ModuleName}' could not be found.");
        }

        var query = BuildQuery(config, entityType);
        if (query == null)
        {
            throw new InvalidOperationException(FailedToBuildQueryMessage);
        }
        
        // Determine total count
        var totalCount = await ((IQueryable<IEntity>)query).CountAsync();

        // Apply pagination via dynamic Queryable methods
        int skip = (config.PageNumber - 1) * config.PageSize;
        query = query.Provider.CreateQuery(
            Expression.Call(
                typeof(Queryable),
                "Skip",
                new[] { entityType },
                query.Expression,
                Expression.Constant(skip)
            )
        );
        // Take(page size)
        query = query.Provider.CreateQuery(
            Expression.Call(
                typeof(Queryable),
                "Take",
                new[] { entityType },
                query.Expression,
                Expression.Constant(config.PageSize)
            )
        );
        
        return (query, totalCount);
    }

    /// <summary>
    /// Aggregates report data for every record, applies filters, sorting, and selection.
    /// </summary>
    /// <param name="config">The report builder configuration.</param>
    /// <returns>List of dictionaries representing the report data.</returns>
    /// <exception cref="ArgumentNullException">
    /// Thrown when the <paramref name="config"/> parameter is <c>null</c>.
    /// </exception>
    /// <exception cref="InvalidOperationException">
    /// Thrown when the entity type for the module cannot be found, or when data retrieval fails.
    /// </exception>
    /// <exception cref="ArgumentException">
    /// Thrown when the module name is not supported.
    /// </exception>
    /// <exception cref="NotSupportedException">
    /// Thrown when the filter operator, operand type, or module is not supported.
    /// </exception>
    public async Task<List<Dictionary<string, object>>> AggregateReport(Application.Models.ReportBuilderConfigQueryModel config)
    {
        ArgumentNullException.ThrowIfNull(config);

        var entityType = GetEntityTypeFromModuleString(config.ModuleName);
        if (entityType == null)
        {
            throw new InvalidOperationException($"Entity type for module '{config.ModuleName}' could not be found.");
        }

        var unboundedQuery = BuildQuery(config, entityType);
        if (unboundedQuery == null)
        {
            throw new InvalidOperationException(FailedToBuildQueryMessage);
        }

        var query = unboundedQuery.Provider.CreateQuery(
            Expression.Call(
                typeof(Queryable),
                "Take",
                [entityType],
                unboundedQuery.Expression,
                Expression.Constant(MaxAggregateReportRecords)
            )
        );

        var result = await ApplySelectionToEntityList(query, config.SelectedFields, config.ModuleName,
            config.GroupingFields);
        return result;
    }

    public async Task<ReportBuilderConfigResponseModel> Create(ReportBuilderConfigCreateModel model)
    {
        ArgumentNullException.ThrowIfNull(model);

        if (!await IsReportTitleUnique(model.Title))
        {
            throw new InvalidOperationException("Report title must be unique.");
        }

        // Create a new ReportConfig object
        var newConfig = new ReportBuilderConfigs
        {
            Title = model.Title,
            ChartType = model.ChartType,
            ModuleName = model.ModuleName,
            SelectedFields = JsonConvert.SerializeObject(model.SelectedFields),
            FilterFields = JsonConvert.SerializeObject(model.FilterFields),
            FilterLogic = model.FilterLogic ?? null,
            SortingFields = JsonConvert.SerializeObject(model.SortingFields),
            GroupingFields = JsonConvert.SerializeObject(model.GroupingFields),
            CreatedById = _requestContext.UserId,
            DateCreated = DateTime.UtcNow,
            LastUpdatedById = _requestContext.UserId,
            DateLastUpdated = DateTime.UtcNow,
            TenantsId = _requestContext.TenantId
        };

        // Add the config to the database context
        await _dataRepository.AddOrUpdate(newConfig);

        return ReportingModelMapper.MapToResponseModel(newConfig);
    }

    public async Task<List<ReportSummaryResponseModel>> GetReportList()
    {
        // If the module list is not loaded, load it
        if (_modules == null || _modules.Count == 0)
        {
            await LoadModuleDefinitions();
        }
        
        var query = _dataRepository.Read<ReportBuilderConfigs>().Include(r => r.CreatedBy)
            .Select(r => new
            {
                r.Id,
                r.Title,
                ModuleName = r.ModuleName.ToString(),
                CreatedByUserName = r.CreatedBy.FullName,
                r.ChartType,
                r.DateCreated
            });

        var templates = await query.ToListAsync();
        var mappedReports = templates.Select(report =>
        {
            return new ReportSummaryResponseModel
            {
                Id = report.Id,
                Title = report.Title,
                ModuleName = _modules.FirstOrDefault(m => 
                    m.DisplayName.Equals(report.ModuleName, StringComparison.OrdinalIgnoreCase) || 
                    m.DisplayPluralizedName.Contains(report.ModuleName, StringComparison.OrdinalIgnoreCase))?.DisplayName ??
                             report.ModuleName, // Return original module name if no match found,
                CreatedByUserName = report.CreatedByUserName,
                ChartType = report.ChartType.ToString(),
                DateCreated = report.DateCreated
            };
        }).ToList();

        return mappedReports;
    }

    public async Task<ReportBuilderConfigResponseModel> Update(ReportBuilderConfigUpdateModel model)
    {
        ArgumentNullException.ThrowIfNull(model);

        var existingConfig = await _dataRepository.Read<ReportBuilderConfigs>()
            .FirstOrDefaultAsync(report => report.Id == model.Id);

        if (existingConfig == null)
        {
            throw new InvalidOperationException("Report config not found");
        }

        if (existingConfig.Title != model.Title)
        {
            if (!await IsReportTitleUnique(model.Title))
            {
                throw new InvalidOperationException("Report title must be unique.");
            }
        }

        existingConfig.Title = model.Title;
        existingConfig.ChartType = model.ChartType;
        existingConfig.ModuleName = model.ModuleName;
        existingConfig.SelectedFields = JsonConvert.SerializeObject(model.SelectedFields);
        existingConfig.FilterFields = JsonConvert.SerializeObject(model.FilterFields);
        existingConfig.FilterLogic = model.FilterLogic ?? null;
        existingConfig.SortingFields = JsonConvert.SerializeObject(model.SortingFields);
        existingConfig.GroupingFields = JsonConvert.SerializeObject(model.GroupingFields);
        existingConfig.LastUpdatedById = _requestContext.UserId;
        existingConfig.DateLastUpdated = DateTime.UtcNow;

        await _dataRepository.AddOrUpdate(existingConfig);

        return ReportingModelMapper.MapToResponseModel(existingConfig);
    }

    public async Task<bool> Delete(int id)
    {
        // Find the config by ID
        var reportConfig = await this._dataRepository
            .Read<ReportBuilderConfigs>()
            .FirstOrDefaultAsync(report => report.Id == id);

        if (reportConfig == null)
        {
            throw new InvalidOperationException("Report config not found");
        }


        //Delete all report subscriptions associated with the report
        var reportSubscriptions = await _dataRepository
            .Read<ReportSubscription>()
            .Where(x => x.ReportBuilderConfigId == id)
            .ToListAsync();

        foreach (var reportSubscription in reportSubscriptions)
        {
            await DeleteReportSubscription(reportSubscription.Id);
        }

        await this._dataRepository.Delete(reportConfig);

        return true;
    }

    /// <summary>
    /// Shares a report with a user by email.
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    /// <exception cref="InvalidOperationException"></exception>
    public async Task<bool> ShareReportWithUser(ReportShareWithUserModel model)
    {
        //Load user from server
        var userToEmail = await _userService.GetUserById(model.UserId);

        if (userToEmail is null)
        {
            throw new InvalidOperationException("User not found");
        }

        var report = await GetReportByIdAsync(model.ReportId);
        var fromUser = await _userService.GetUserById(_requestContext.UserId);

        // Pass the required parameters to BuildReportLink
        var reportLink = await BuildReportLink(model.ReportId);
        var emailBody = BuildEmailBody(fromUser.FullName, report.Title, reportLink);
        var email = CreateEmail(userToEmail.Email, report.Title, emailBody);
        // Send email using service
        var response = await _emailService.Send(email, userToEmail.UserName);

        return response is not null;
    }

    /// <summary>
    /// Shares a report with a group by email.
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    /// <exception cref="InvalidOperationException"></exception>
    public async Task<bool> ShareReportWithGroup(ReportShareWithGroupModel model)
    {
        //Load users from server
        var usersToEmail = await _dataRepository.Read<userGroups>()
            .Include(g => g.User)
            .Where(x => x.GroupsId == int.Parse(model.GroupId))
            .Select(u => u.User)
            .ToListAsync();

        if (usersToEmail.Count == 0)
        {
            throw new InvalidOperationException("No users found in group");
        }

        var report = await GetReportByIdAsync(model.ReportId);
        var fromUser = await _userService.GetUserById(_requestContext.UserId);
        var reportLink = await BuildReportLink(model.ReportId);
        var emailBody = BuildEmailBody(fromUser.FullName, report.Title, reportLink);

        foreach (var user in usersToEmail)
        {
            var email = CreateEmail(user.Email, report.Title, emailBody);
            await _emailService.Send(email, user.UserName);
        }

        return true;
    }

    /// <summary>
    /// Retrieves a report by its ID asynchronously.
    /// </summary>
    /// <param name="reportId">The ID of the report to retrieve.</param>
    /// <returns>The report configuration associated with the given ID.</returns>
    /// <exception cref="InvalidOperationException">Thrown when the report with the specified ID is not found.</exception>
    private async Task<ReportBuilderConfigs> GetReportByIdAsync(string reportId)
    {
        var report = await _dataRepository.Read<ReportBuilderConfigs>()
            .FirstOrDefaultAsync(report => report.Id == Int32.Parse(reportId));

        if (report == null)
        {
            throw new InvalidOperationException("Report not found");
        }

        return report;
    }

    /// <summary>
    /// Builds a link to a report using the provided domain and report ID.
    /// </summary>
    /// <param name="reportId">The ID of the report to create the link for.</param>
    /// <returns>A formatted link to the report.</returns>
    private async Task<string> BuildReportLink(string reportId)
    {
        var config = await _configService.Find();
        var reportLink = config.Domain.EndsWith('/')
            ? $"{config.Domain}reports/report-builder/report-view/{reportId}"
            : $"{config.Domain}/reports/report-builder/report-view/{reportId}";
        return reportLink;
    }

    /// <summary>
    /// Builds the email body containing report details.
    /// </summary>
    /// <param name="fromUserName">The user who shared the report.</param>
    /// <param name="reportTitle">Title of the report.</param>
    /// <param name="reportLink">Link to access the report.</param>
    /// <returns>Formatted email body string.</returns>
    private static string BuildEmailBody(string fromUserName, string reportTitle, string reportLink)
    {
        return $"A report has been shared with you by {fromUserName}.<br><br>" +
               $"Report Title: {System.Net.WebUtility.HtmlEncode(reportTitle)}<br>" +
               $"Report Link: {reportLink} <br><br>";
    }

    /// <summary>
    /// Creates an email object with the specified parameters.
    /// </summary>
    /// <param name="toEmail">The recipient's email address.</param>
    /// <param name="reportTitle">The title of the report being shared.</param>
    /// <param name="emailBody">The body content of the email.</param>
    /// <returns>An email object ready to be sent.</returns>
    private atlas.Models.Email CreateEmail(string toEmail, string reportTitle, string emailBody)
    {
        var subject = "Report Shared: " + reportTitle;
        return new atlas.Models.Email()
        {
            CreatedById = _requestContext.UserId,
            DateCreated = DateTime.UtcNow,
            LastUpdatedById = _requestContext.UserId,
            IsPublic = true,
            From = "noreply@mailer.example",
            To = toEmail,
            CC = null,
            Subject = subject,
            Body = emailBody,
            DateSent = DateTime.UtcNow,
            EmailSenderId = _requestContext.UserId,
            TenantsId = _requestContext.TenantId,
            DateLastUpdated = DateTime.UtcNow
        };
    }

    public async Task<ReportBuilderConfigResponseModel> GetReportBuilderConfig(int id)
    {
        var reportConfig = await _dataRepository.Read<ReportBuilderConfigs>()
            .FirstOrDefaultAsync(report => report.Id == id);

        return ReportingModelMapper.MapToResponseModel(reportConfig);
    }

    /// <summary>
    /// Gets a list of data that is equivalent to the REST API result. Grouping can be done
    /// </summary>
    /// <param name="sourceQuery">The source IQueryable.</param>
    /// <param name="selectedFields">The list of fields to select.</param>
    /// <param name="moduleName"></param>
    /// <param name="groupingFields"></param>
    /// <returns>A list of dictionaries where each dictionary represents a row with selected fields.</returns>
    public async Task<List<Dictionary<string, object>>> ApplySelectionToEntityList(IQueryable sourceQuery,
        List<string> selectedFields, string moduleName, List<ReportGroupingTypeModel> groupingFields = null)
    {
        var result = new List<Dictionary<string, object>>();

        //Add group by and aggregate fields to the selected fields
        if (groupingFields != null)
        {
            foreach (var groupField in groupingFields.Where(groupField =>
                         !string.IsNullOrEmpty(groupField.AggregateBy) &&
                         !selectedFields.Contains(groupField.AggregateBy))) selectedFields.Add(groupField.AggregateBy);
        }

        // Use MethodInfo to find the correct generic method `ToListAsync`
        var toListAsyncMethod = typeof(EntityFrameworkQueryableExtensions)
            .GetMethods()
            .First(m => m.Name == ToListAsyncMethodName && m.IsGenericMethodDefinition && m.GetParameters().Length == 2)
            .MakeGenericMethod(sourceQuery.ElementType);

        // Invoke the method with the sourceQuery as an argument
        var listTask = (Task)toListAsyncMethod.Invoke(null, [sourceQuery, CancellationToken.None])!;

        // Await the task and retrieve the result
        await listTask.ConfigureAwait(false); // Ensure async completion

        // Use reflection to extract the Result property
        var resultProperty = listTask.GetType().GetProperty(ResultPropertyName);
        var entityList = (System.Collections.IEnumerable)resultProperty?.GetValue(listTask);

        if (entityList == null)
        {
            throw new InvalidOperationException("Failed to retrieve entities from the task result.");
        }

        //Selects the fields from the entity list for each row
        foreach (var dataModel in entityList)
        {
            var reportModel = CreateReportModelInstance(moduleName, dataModel);
            var row = new Dictionary<string, object>();
            foreach (var field in selectedFields)
            {
                var value = reportModel.GetType().GetProperty(field)?.GetValue(reportModel);
                row[field] = value;
            }

            result.Add(row);
        }

        // If grouping fields are provided, group the results and aggregate the data
        if (groupingFields != null && groupingFields.Count != 0)
        {
            result = ApplyGroupingWithAggregation(result, groupingFields);
        }

        return result;
    }

    #region Creating Report

    /// <summary>
    /// Groups the rows by the first grouping field and aggregates each group.
    /// </summary>
    /// <param name="data">The rows to group.</param>
    /// <param name="groupingFields">The grouping and aggregation settings.</param>
    /// <returns>One aggregated row per group.</returns>
    private static List<Dictionary<string, object>> ApplyGroupingWithAggregation(List<Dictionary<string, object>> data,
        List<ReportGroupingTypeModel> groupingFields)
    {
        if (groupingFields == null || groupingFields.Count == 0)
        {
            return data;
        }

        var groupByKey = groupingFields[0].GroupBy;
        var aggregateBy = groupingFields[0].AggregateBy;
        var aggregator = groupingFields[0].Aggregator?.ToLowerInvariant() ?? Count;

        var groupedData = data
            .GroupBy(row =>
            {
                if (row.TryGetValue(groupByKey, out var value) && value != null)
                {
                    var key = GetEntityName(value);
                    return !string.IsNullOrEmpty(key) ? key : Unknown;
                }
                return Unknown;
            })
            .Select(group =>
            {
                var aggregatedRow = new Dictionary<string, object>
                {
                    [groupByKey] = group.Key
                };

                // If no aggregation field is provided, return the count
                if (string.IsNullOrEmpty(aggregateBy) || aggregateBy == groupByKey)
                {
                    aggregatedRow[Count] = group.Count();
                }
                else
                {
                    if (aggregator == Count)
                    {
                        var subGroupResults = group
                            .GroupBy(row =>
                            {
                                if (!row.TryGetValue(aggregateBy, out var value) || value == null)
                                {
                                    return Unknown;
                                }

                                var key = GetEntityName(value);
                                return string.IsNullOrEmpty(key) ? Unknown : key;
                            })
                            .ToDictionary(
                                subGroup => $"{aggregateBy}_{subGroup.Key}_{aggregator}",
                                subGroup => subGroup.Count()
                            );

                        foreach (var kv in subGroupResults)
                        {
                            aggregatedRow[kv.Key] = kv.Value;
                        }
                    }
                    else
                    {
                        var aggregatedValue = PerformAggregation(group, aggregateBy, aggregator);
                        aggregatedRow[$"{aggregateBy}_{aggregator}"] = aggregatedValue;
                    }
                }

                return aggregatedRow;
            })
            .ToList();

        // If its a count we need to ensure that all columns exist on every row
        if (aggregator != Count || string.IsNullOrEmpty(aggregateBy) || aggregateBy == groupByKey)
            return groupedData;

        var allColumns = groupedData
                .SelectMany(dict => dict.Keys)
                .Where(k => k.Contains("_" + aggregator))
                .Distinct()
                .ToList();

        foreach (var row in groupedData)
        {
            var missingKeys = allColumns.Where(key => !row.ContainsKey(key)).ToList();
            foreach (var key in missingKeys)
            {
                row[key] = 0; // or string.Empty if appropriate
            }
        }

        return groupedData;
    }

    /// <summary>
    /// Get's an entity's name... Allows for future extension
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private static string GetEntityName(object value)
    {
        if (value == null)
            return null;

        if (value.GetType().IsPrimitive || value is string)
            return value.ToString();

        var entityType = value.GetType();
        // Check for known naming properties
        var possibleNameProperties = new[] { "Name", "Title", "SystemName" };

        foreach (var propName in possibleNameProperties)
        {
            var prop = entityType.GetProperty(propName);
            if (prop != null)
            {
                var propValue = prop.GetValue(value);
                if (propValue != null)
                {
                    var result = propValue.ToString();
                    if (!string.IsNullOrEmpty(result))
                        return result;
                }
            }
        }

        return value.ToString(); // Fallback to ToString()
    }

    /// <summary>
    /// Performs the specified aggregation operation (e.g. "sum", "average", "min", "max") on the value in
    /// the specified key across all dictionaries in the group.
    /// </summary>
    /// <param name="group">The group of dictionaries.</param>
    /// <param name="aggregateBy">The key to aggregate.</param>
    /// <param name="aggregator">The aggregation operation to perform;
    /// supported values (case-insensitive) include:
    /// "count", "sum", "average", "min", "max".</param>
    /// <returns>The result of the aggregation performed.</returns>
    private static object PerformAggregation(IEnumerable<Dictionary<string, object>> group, string aggregateBy,
        string aggregator)
    {
        return aggregator switch
        {
            Count => group.Count(),
            "sum" => group.Sum(row => SafeConvertToDecimal(row.GetValueOrDefault(aggregateBy))),
            "average" => group.Average(row => SafeConvertToDecimal(row.GetValueOrDefault(aggregateBy))),
            "min" => group.Min(row => SafeConvertToDecimal(row.GetValueOrDefault(aggregateBy))),
            "max" => group.Max(row => SafeConvertToDecimal(row.GetValueOrDefault(aggregateBy))),
            _ => group.Count()
        };
    }

    /// <summary>
    /// Safely converts the provided value to a decimal.  
    /// If the conversion fails, returns decimal.Zero.
    /// </summary>
    /// <param name="value">The value to convert.</param>
    /// <returns>The decimal value of the value, or decimal.Zero if conversion fails.</returns>
    private static decimal SafeConvertToDecimal(object value)
    {
        return decimal.TryParse(value?.ToString(), out var result) ? result : decimal.Zero;
    }

    /// <summary>
    /// Loads module definitions and their fields. These come from the module service
    /// </summary>
    private async Task LoadModuleDefinitions()
    {
        try
        {
            _modules = await _moduleService.GetModulesWithFormFields();
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error loading module definitions: " + ex.Message);
            throw; // Re-throw the exception to be handled by the caller
        }
    }

    /// <summary>
    /// Creates an instance of the report model for the given module name.
    /// </summary>
    /// <param name="moduleName">The name of the module.</param>
    /// <param name="dataModel">The data model to populate the report model with.</param>
    /// <returns>The report model instance.</returns>
    private static IReportResponseModel CreateReportModelInstance(string moduleName, object dataModel)
    {
        var reportModelType = GetReportModelTypeFromModuleName(moduleName);

        // Check if the report model type has a MapFrom method specific to this data model type
        var mapFromMethod = reportModelType.GetMethod("MapFrom", BindingFlags.Public | BindingFlags.Static);

        IReportResponseModel reportModel;

        if (mapFromMethod != null)
        {
            // Invoke the MapFrom method if it exists
            //we don't need this for child properties.
            reportModel = (IReportResponseModel)mapFromMethod.Invoke(null, [dataModel]);
        }
        else
        {
            // Fall back to generic mapping if no MapFrom is available
            reportModel = (IReportResponseModel)Activator.CreateInstance(reportModelType);

            if (reportModel == null)
            {
                throw new InvalidOperationException($"Could not create an instance of {reportModelType.Name}");
            }

            // Perform manual property mapping
            var dataModelProperties = dataModel.GetType()
                .GetProperties(BindingFlags.Public | BindingFlags.Instance);

            var reportModelProperties = reportModelType.GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (var reportProp in reportModelProperties)
            {
                var dataProp = dataModelProperties.FirstOrDefault(p => p.Name == reportProp.Name);
                if (dataProp is { CanRead: true } && reportProp.CanWrite)
                {
                    var value = dataProp.GetValue(dataModel);
                    if (value != null)
                    {
                        // Handle mapping for specific types, particularly for nested complex models
                        switch (value)
                        {
                            case atlasUser user when reportProp.PropertyType == typeof(PersonReportModel):
                                value = PersonReportModel.MapFrom(user);
                                break;
                            case facilities facility when reportProp.PropertyType == typeof(FacilitiesReportModel):
                                value = FacilitiesReportModel.MapFrom(facility);
                                break;
                            case Organization org when reportProp.PropertyType == typeof(OrganizationReportModel):
                                value = OrganizationReportModel.MapFrom(org);
                                break;
                            case IEntity entity:
                            {
                                var targetType = reportProp.PropertyType;
                        
                                // Check for a MapFrom method for the nested model
                                var nestedMapFromMethod = targetType.GetMethod("MapFrom", BindingFlags.Public | BindingFlags.Static);
                                if (nestedMapFromMethod != null)
                                {
                                    // Use MapFrom if available
                                    value = nestedMapFromMethod.Invoke(null, [entity]);
                                }
                                else if (targetType.IsGenericType && targetType.GetGenericTypeDefinition() == typeof(List<>))
                                {
                                    // Handle List<T> where T is a report model
                                    var itemType = targetType.GetGenericArguments()[0];
                                    var listType = typeof(List<>).MakeGenericType(itemType);
                                    var mappedList = (System.Collections.IList)Activator.CreateInstance(listType);
                                    if (value is System.Collections.IEnumerable sourceList)
                                    {
                                        foreach (var source in sourceList)
                                        {
                                            // Assuming MapFrom was not found we need to manully map the properties by name
                                            // This assumes the source and target have the same property names and types.
                                            var target = Activator.CreateInstance(itemType);
                                            MapProperties(source, target);
                                            mappedList!.Add(target);
                                        }
                                    }
                                    value = mappedList;
                                }
                                else
                                {
                                    // Fallback to manually creating and mapping this specific type was not found in the report model itself
                                    var nestedInstance = Activator.CreateInstance(targetType);
                                    if (nestedInstance != null)
                                    {
                                        MapProperties(entity, nestedInstance);
                                        value = nestedInstance;
                                    }
                                    
                                }
                                break; 
                            }
                       
                        }

                        // Set mapped value
                        reportProp.SetValue(reportModel, value);
                    }
                }
            }
        }

        return reportModel;
    }

    /// <summary>
    /// Helper method to map properties from one object to another when the target is the report model.
    /// This is used when the report model does not have a MapFrom method for the source type.
    /// </summary>
    /// <param name="source"></param>
    /// <param name="target"></param>
    private static void MapProperties(object source, object target)
    {
        var sourceProps = source.GetType().GetProperties();
        var targetProps = target.GetType().GetProperties();

        foreach (var targetProp in targetProps)
        {
            var sourceProp = sourceProps.FirstOrDefault(p => p.Name == targetProp.Name);
            if (sourceProp != null && targetProp.CanWrite && sourceProp.CanRead)
            {
                var sourceValue = sourceProp.GetValue(source);
                if (sourceValue != null)
                {
                    // Assuming we don't go deeper than one level this works.
                    // It has to exist on the report model to grab it otherwise it will be null.
                    if (sourceValue is IEntity or IEnumerable<IEntity>)
                    {
                        // Skip nested objects and collections 
                        // We have a whole other area to handle this with the getReportModel search.
                        continue;
                    }
                    // Otherwise, map the property directly. 
                    targetProp.SetValue(target, sourceValue);
                }
            }
        }

    }

    /// <summary>
    /// Builds the query for the given entity type and applies filters, sorting and includes from the configuration.
    /// </summary>
    /// <param name="config">The report configuration.</param>
    /// <param name="entityType">The entity type of the module.</param>
    /// <returns>The built query.</returns>
    private IQueryable BuildQuery(Application.Models.ReportBuilderConfigQueryModel config, Type entityType)
    {
        var getModuleDataQueryMethod = typeof(ReportBuilderService)
            .GetMethod(nameof(GetModuleDataQuery), BindingFlags.Instance | BindingFlags.NonPublic)
            ?.MakeGenericMethod(entityType);
        if (getModuleDataQueryMethod == null)
        {
            throw new InvalidOperationException("Failed to find GetModuleDataQuery method.");
        }

        var query = (IQueryable)getModuleDataQueryMethod.Invoke(this, null);
        if (query == null)
        {
            throw new InvalidOperationException("GetModuleDataQuery returned null.");
        }

        if (config.FilterFields != null && config.FilterFields.Count > 0)
        {
            config.FilterFields = HandleCurrentUser(config.FilterFields);
            var applyFiltersMethod = typeof(ReportBuilderService)
                .GetMethod(nameof(ApplyFilters), BindingFlags.Instance | BindingFlags.NonPublic)
                ?.MakeGenericMethod(entityType);
            if (applyFiltersMethod == null)
            {
                throw new InvalidOperationException("Failed to find ApplyFilters method.");
            }

            query = (IQueryable)applyFiltersMethod.Invoke(this, [query, config.FilterFields, config.FilterLogic]);
            if (query == null)
            {
                throw new InvalidOperationException("ApplyFilters returned null.");
            }
        }

        if ((config.SortingFields != null && config.SortingFields.Count > 0) || config.SortBy != null)
        {
            var applySortingMethod = typeof(ReportBuilderService)
                .GetMethod(nameof(ApplySorting), BindingFlags.Static | BindingFlags.NonPublic)
                ?.MakeGenericMethod(entityType);
            if (applySortingMethod == null)
            {
                throw new InvalidOperationException("Failed to find ApplySorting method.");
            }

            if (config.SortBy != null)
            {
                var sortModel = new ReportSortModel
                {
                    Id = 1,
                    FieldName = config.SortBy.FieldName,
                    Direction = config.SortBy.Direction
                };
                var sortFields = new List<ReportSortModel> { sortModel };
                query = (IQueryable)applySortingMethod.Invoke(null, [query, sortFields]);
            }
            else if (config.SortingFields != null && config.SortingFields.Count > 0)
            {
                query = (IQueryable)applySortingMethod.Invoke(null, [query, config.SortingFields]);
            }

            if (query == null)
            {
                throw new InvalidOperationException("ApplySorting returned null.");
            }
        }

        if (config.SelectedFields == null || config.SelectedFields.Count <= 0)
        {
            return query;
        }

        var getIncludesMethod = typeof(ReportBuilderService)
            .GetMethod(nameof(GetIncludesForReport), BindingFlags.Static | BindingFlags.NonPublic)
            ?.MakeGenericMethod(entityType);
        if (getIncludesMethod == null)
        {
            throw new InvalidOperationException("Failed to find GetIncludesForReport method.");
        }

        query = (IQueryable)getIncludesMethod.Invoke(null, [config, query]);
        if (query == null)
        {
            throw new InvalidOperationException("GetIncludesForReport returned null.");
        }

        return query;
    }

    /// <summary>
    /// Creates an empty report model instance for the given module name.
    /// </summary>
    /// <param name="moduleName">The name of the module.</param>
    /// <returns>The report model instance.</returns>
    private static IReportResponseModel GetReportModel(string moduleName)
    {
        var reportModelType = GetReportModelTypeFromModuleName(moduleName);
        var reportModel = Activator.CreateInstance(reportModelType) as IReportResponseModel;
        return reportModel;
    }

    /// <summary>
    /// Adds includes for the navigation properties used by the grouping and selected fields.
    /// </summary>
    /// <typeparam name="T">The type of entity.</typeparam>
    /// <param name="config">The report configuration.</param>
    /// <param name="query">The query to extend.</param>
    /// <returns>The query with the needed includes.</returns>
    private static IQueryable<T> GetIncludesForReport<T>(Application.Models.ReportBuilderConfigQueryModel config, IQueryable<T> query)
    {
        var entityType = typeof(T);
        var fieldNames = new List<string>();

        if (config.GroupingFields.Count > 0)
        {
            foreach (var groupingField in config.GroupingFields)
            {
                if (groupingField.GroupBy != null)
                {
                    fieldNames.Add(groupingField.GroupBy);
                }

                if (groupingField.AggregateBy != null)
                {
                    fieldNames.Add(groupingField.AggregateBy);
                }
            }
        }

        if (config.SelectedFields.Count > 0)
        {
            fieldNames.AddRange(config.SelectedFields);
        }

        foreach (var fieldName in fieldNames)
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

            var parameter = Expression.Parameter(entityType, "e");
            var propertyAccess = Expression.Property(parameter, property);
            var lambda = Expression.Lambda(propertyAccess, parameter);

            var includeMethod = typeof(EntityFrameworkQueryableExtensions)
                .GetMethods()
                .FirstOrDefault(m => m.Name == "Include" && m.GetParameters().Length == 2);
            if (includeMethod == null)
            {
                throw new InvalidOperationException("Include method not found.");
            }

            var includeGeneric = includeMethod.MakeGenericMethod(entityType, propertyType);
            query = (IQueryable<T>)includeGeneric.Invoke(null, [query, lambda]);
        }

        return query;
    }

    /// <summary>
    /// Writes the report rows into a worksheet and saves it as comma separated values.
    /// </summary>
    /// <param name="data">The report rows.</param>
    /// <param name="columnNames">The selected field names.</param>
    /// <param name="reportModelType">The report model type of the rows.</param>
    /// <returns>The CSV content.</returns>
    private static byte[] ConvertToCsv(List<IReportResponseModel> data, List<string> columnNames, Type reportModelType)
    {
        using var excelEngine = new ExcelEngine();
        var application = excelEngine.Excel;
        application.DefaultVersion = ExcelVersion.Excel2016;
        var workbook = application.Workbooks.Create(1);
        var worksheet = workbook.Worksheets[0];
        var properties = reportModelType.GetProperties();

        // Header row
        for (var i = 0; i < columnNames.Count; i++)
        {
            var columnName = columnNames[i];
            var property = properties.FirstOrDefault(p =>
                p.Name == columnName || p.GetCustomAttribute<DisplayAttribute>()?.Name == columnName);
            var header = property?.GetCustomAttribute<DisplayAttribute>()?.Name ?? property?.Name ?? columnName;
            worksheet.Range[1, i + 1].Text = header;
        }

        // Data rows
        for (var rowIndex = 0; rowIndex < data.Count; rowIndex++)
        {
            var reportModel = data[rowIndex];
            for (var colIndex = 0; colIndex < columnNames.Count; colIndex++)
            {
                var columnName = columnNames[colIndex];
                var property = properties.FirstOrDefault(p =>
                    p.Name == columnName || p.GetCustomAttribute<DisplayAttribute>()?.Name == columnName);
                if (property == null)
                {
                    continue;
                }

                string cellText;
                if (property.PropertyType == typeof(atlasUser))
                {
                    var user = property.GetValue(reportModel) as atlasUser;
                    cellText = user?.FullName ?? user?.Id;
                }
                else if (property.PropertyType == typeof(PersonReportModel))
                {
                    var person = property.GetValue(reportModel) as PersonReportModel;
                    cellText = person?.Name ?? person?.Id;
                }
                else
                {
                    cellText = property.GetValue(reportModel)?.ToString();
                }

                worksheet.Range[rowIndex + 2, colIndex + 1].Text = cellText ?? string.Empty;
            }
        }

        using var stream = new MemoryStream();
        workbook.SaveAs(stream, ",");
        return stream.ToArray();
    }


    /// <summary>
    /// Gets the report model type based on the module name.
    /// </summary>
    /// <param name="moduleName">The name of the module.</param>
    /// <returns>The report model type.</returns>
    private static Type GetReportModelTypeFromModuleName(string moduleName)
    {
        var validModuleName = ModuleStringToValidName(moduleName);

        return validModuleName switch
        {
            AssessmentPlan or "assessmentplans" => typeof(AssessmentPlanReportModel),
            Assessment or "assessments" => typeof(AssessmentReportModel),
            Asset or "assets" => typeof(AssetReportModel),
            "case" or "cases" => typeof(CaseReportModel),
            Capability or "capabilities" => typeof(CapabilitiesReportModel),
            Change or "changes" => typeof(ChangeReportModel),
            Catalogue or "catalogues" or "catalog" => typeof(CataloguesReportModel),
            "categorization" => typeof(CategorizationReportModel),
            "causalanalysis" => typeof(CausalAnalysisReportModel),
            Component or "components" => typeof(ComponentsReportModel),
            "control" or "controls" => typeof(SecurityControlReportModel),
            Datacall or "datacalls" => typeof(DataCallReportModel),
            Exception or "exceptions" => typeof(ExceptionReportModel),
            "evidence" => typeof(EvidenceReportModel),
            Incident or "incidents" => typeof(IncidentReportModel),
            Interconnection or "interconnects" => typeof(InterconnectionReportModel),
            Issue or "issues" => typeof(IssueReportModel),
            MasterAssessment or "masterassessments" or "Continuous Monitoring" => typeof(MasterAssessmentsReportModel),
            Policy or "policies" => typeof(PolicyReportModel),
            "profiles" or "securityprofile" => typeof(SecurityProfileReportModel),
            Program or "programs" => typeof(ProgramReportModel),
            Project or "projects" => typeof(ProjectReportModel),
            Questionnaire or "questionnaires" => typeof(QuestionnaireReportModel),
            "questionnaireinstances" => typeof(QuestionnaireInstanceReportModel),
            Requirement or "requirements" => typeof(RequirementReportModel),
            Risk or "risks" => typeof(RiskReportModel),
            ControlImplementation or "security-controls" => typeof(ControlImplementationReportModel),
            SecurityPlan or "securityplans" => typeof(SecurityPlanReportModel),
            "supplychain" => typeof(SupplyChainReportModel),
            "task" or "tasks" => typeof(TaskReportModel),
            Threat or "threats" => typeof(ThreatReportModel),
            "threatmodel" or "threat-models" => typeof(ThreatModelReportModel),
            _ => throw new ArgumentException($"Unknown module name: {moduleName}")
        };
    }

    /// <summary>
    /// Applies sorting to the query based on the provided sorting criteria.
    /// </summary>
    /// <typeparam name="T">The type of entity.</typeparam>
    /// <param name="query">The initial query.</param>
    /// <param name="sortFields">The sorting criteria.</param>
    /// <returns>The sorted query.</returns>
    private static IQueryable<T> ApplySorting<T>(IQueryable<T> query, List<ReportSortModel> sortFields)
    {
        if (sortFields == null || sortFields.Count == 0)
        {
            return query;
        }

        var entityType = typeof(T);
        var parameter = Expression.Parameter(entityType, "x");
        var isFirst = true;

        foreach (var sortField in sortFields.OrderBy(sf => sf.Id))
        {
            var property = entityType.GetProperty(sortField.FieldName);
            if (property == null)
            {
                throw new NotSupportedException($"Property '{sortField.FieldName}' not found on type '{entityType.Name}'");
            }

            var propertyAccess = Expression.Property(parameter, property);
            var lambda = Expression.Lambda(typeof(Func<,>).MakeGenericType(entityType, propertyAccess.Type), propertyAccess, parameter);

            // Determine the method to use based on sorting direction and order
            string methodName;
            if (isFirst)
            {
                methodName = sortField.Direction.Equals("Ascending", StringComparison.OrdinalIgnoreCase) ? "OrderBy" : "OrderByDescending";
                isFirst = false;
            }
            else
            {
                methodName = sortField.Direction.Equals("Ascending", StringComparison.OrdinalIgnoreCase) ? "ThenBy" : "ThenByDescending";
            }

            // Use reflection to get the appropriate LINQ method
            var orderByMethod = typeof(Queryable).GetMethods()
                .First(m => m.Name == methodName && m.GetParameters().Length == 2);

            var orderByGeneric = orderByMethod.MakeGenericMethod(entityType, propertyAccess.Type);

            var resultExpression = Expression.Call(orderByGeneric, query.Expression, lambda);

            query = query.Provider.CreateQuery<T>(resultExpression);
        }

        return query;
    }

    /// <summary>
    /// Applies filters to the query based on the provided filter fields and filter logic.
    /// </summary>
    /// <typeparam name="T">The type of entity.</typeparam>
    /// <param name="query">The initial query.</param>
    /// <param name="filterFields">The filter fields and criteria.</param>
    /// <param name="filterLogic">The logical expression for combining filters.</param>
    /// <returns>The filtered query.</returns>
    /// <exception cref="InvalidOperationException">
    /// Thrown when a filter operator or value is invalid.
    /// </exception>
    /// <exception cref="NotSupportedException">
    /// Thrown when the filter operator or operand type is not supported.
    /// </exception>
    private IQueryable<T> ApplyFilters<T>(IQueryable<T> query, List<ReportFilterModel> filterFields, string filterLogic)
    {
        if (filterFields == null || filterFields.Count == 0)
        {
            return query;
        }

        var parameter = Expression.Parameter(typeof(T), "x");
        var filterExpressions = BuildFilterExpressions(parameter, filterFields);
        var combinedFilter = CombineFilterExpressions(filterExpressions, filterLogic);

        if (combinedFilter == null)
        {
            return query;
        }

        var lambda = Expression.Lambda<Func<T, bool>>(combinedFilter, parameter);
        query = query.Where(lambda);

        return query;
    }

    /// <summary>
    /// Builds filter expressions based on the provided filter fields.
    /// </summary>
    /// <param name="parameter">The parameter expression for the entity.</param>
    /// <param name="filterFields">The filter fields and criteria.</param>
    /// <returns>A dictionary of filter expressions keyed by filter ID.</returns>
    private Dictionary<int, Expression> BuildFilterExpressions(ParameterExpression parameter, List<ReportFilterModel> filterFields)
    {
        var filterExpressions = new Dictionary<int, Expression>();

        foreach (var filterField in filterFields)
        {
            var filterExpression = BuildFilterExpression(parameter, filterField);
            if (filterExpression != null)
            {
                filterExpressions[filterField.Id] = filterExpression;
            }
        }

        return filterExpressions;
    }

    /// <summary>
    /// Builds the expression for a single filter field.
    /// </summary>
    /// <param name="parameter">The parameter expression for the entity.</param>
    /// <param name="filter">The filter field and criteria.</param>
    /// <returns>The corresponding filter expression.</returns>
    /// <exception cref="InvalidOperationException">
    /// Thrown when the filter operator is <c>null</c> or empty.
    /// </exception>
    /// <exception cref="NotSupportedException">
    /// Thrown when the field type or operator is not supported.
    /// </exception>
    private Expression BuildFilterExpression(ParameterExpression parameter, ReportFilterModel filter)
    {
        var memberExpression = atlas.Helpers.QueryHelper.StoredMember(parameter, filter.Field);

        // Get the type of the field
        Type fieldType;
        if (memberExpression.Type.ToString().Contains("Nullable`1"))
        {
            fieldType = Nullable.GetUnderlyingType(memberExpression.Type);
        }
        else
        {
            fieldType = memberExpression.Type;
        }

        Expression filterExpression;


        if (fieldType != null)
        {
            if (fieldType == typeof(string))
            {
                filterExpression = BuildTextFilterExpression(parameter, filter);
            }
            else if (fieldType == typeof(List<string>))
            {
                filterExpression = BuildListFilterExpression(parameter, filter);
            }
            else if (fieldType == typeof(DateTime) || fieldType == typeof(DateTime?))
            {
                filterExpression = BuildDateFilterExpression(parameter, filter);
            }
            else if (fieldType == typeof(int) || fieldType == typeof(decimal))
            {
                filterExpression = BuildNumericFilterExpression(parameter, filter, fieldType);
            }
            else if (fieldType == typeof(int?))
            {
                filterExpression = BuildNumericFilterExpression(parameter, filter, fieldType);
            }
            else if (fieldType == typeof(atlasUser))
            {
                filterExpression = BuildUserFilterExpression(parameter, filter);
            }
            else if (fieldType == typeof(bool))
            {
                filterExpression = BuildBooleanFilterExpression(parameter, filter);
            }
            else if (fieldType == typeof(facilities))
            {
                filterExpression = NullableEntityFilterExpression(parameter, filter);
            }
            else if (fieldType == typeof(Organization))
            {
                filterExpression = NullableEntityFilterExpression(parameter, filter);
            }
            else
            {
                throw new NotSupportedException($"Field type '{fieldType}' is not supported.");
            }
        }
        else
        {
            throw new NotSupportedException($"Field type '{fieldType}' is not supported.");
        }

        return filterExpression;
    }

    /// <summary>
    /// Combines individual filter expressions into a single expression based on the provided logic.
    /// </summary>
    /// <param name="filterExpressions">A dictionary of filter expressions.</param>
    /// <param name="filterLogic">The logical expression for combining filters.</param>
    /// <returns>The combined filter expression.</returns>
    private static Expression CombineFilterExpressions(Dictionary<int, Expression> filterExpressions, string filterLogic)
    {
        if (filterExpressions == null || filterExpressions.Count == 0)
        {
            return null;
        }

        // Old Logic, just returns all filters it wants AND logic for all
        if (string.IsNullOrWhiteSpace(filterLogic))
        {
            return filterExpressions.Values.Aggregate(Expression.AndAlso);
        }
        // New filter logic takes in a string that is used to build the expression tree by ID's.

        // Tokenize the filter logic
        var tokens = Tokenize(filterLogic);
        // Parse the tokens into an expression tree
        var expressionTree = new Parser(tokens);
        // Build the expression tree
        var rootNode = expressionTree.Parse();
        // Build the expression tree
        return BuildExpressionTree(rootNode, filterExpressions);
    }

    /// <summary>
    /// Builds a single Expression from the parsed expression tree.
    /// </summary>
    /// <param name="node"></param>
    /// <param name="filterExpressions"></param>
    /// <returns></returns>
    /// <exception cref="NotSupportedException"></exception>
    private static Expression BuildExpressionTree(IFilterNode node,
        Dictionary<int, Expression> filterExpressions)
    {
        switch (node)
        {
            case FilterLeafNode leaf:
                if (!filterExpressions.TryGetValue(leaf.FilterId, out var expression))
                {
                    throw new NotSupportedException($"Filter with ID {leaf.FilterId} not found.");
                }

                return expression;

            case FilterOperatorNode operatorNode:
                var left = BuildExpressionTree(operatorNode.Left, filterExpressions);
                var right = BuildExpressionTree(operatorNode.Right, filterExpressions);

                return operatorNode.Operator switch
                {
                    "AND" => Expression.AndAlso(left, right),
                    "OR" => Expression.OrElse(left, right),
                    _ => throw new NotSupportedException($"Unknown operator {operatorNode.Operator}")
                };
        }

        throw new NotSupportedException("Invalid node in expression tree.");
    }

    /// <summary>
    /// Builds a filter expression for a text field based on the provided example code.
    /// </summary>
    /// <param name="parameter">The parameter expression for the entity.</param>
    /// <param name="filter">The filter field and criteria.</param>
    /// <returns>The corresponding filter expression.</returns>
    /// <exception cref="InvalidOperationException">
    /// Thrown when the filter operator is <c>null</c> or empty.
    /// </exception>
    /// <exception cref="NotSupportedException">
    /// Thrown when the operator is not supported for text fields.
    /// </exception>
    private static Expression BuildTextFilterExpression(ParameterExpression parameter, ReportFilterModel filter)
    {
        var memberExpression = atlas.Helpers.QueryHelper.StoredMember(parameter, filter.Field);
        var valueConstant = Expression.Constant(filter.Value, typeof(string));

        if (string.IsNullOrWhiteSpace(filter.Operator))
        {
            throw new InvalidOperationException($"Filter operator cannot be null or empty for text fields. Field: {filter.Field}");
        }

        switch (filter.Operator)
        {
            case ContainsMethodName:
            {
                var containsMethod = typeof(string).GetMethod(ContainsMethodName, [typeof(string)]);
                if (containsMethod == null)
                {
                    throw new InvalidOperationException($"The '{ContainsMethodName}' method was not found on string type.");
                }

                return Expression.Call(memberExpression, containsMethod, valueConstant);
            }
            case "Equals":
                return Expression.Equal(memberExpression, valueConstant);

            case "Does Not Contain":
            {
                var containsMethod = typeof(string).GetMethod(ContainsMethodName, [typeof(string)]);
                if (containsMethod == null)
                {
                    throw new InvalidOperationException($"The '{ContainsMethodName}' method was not found on string type.");
                }

                var containsCall = Expression.Call(memberExpression, containsMethod, valueConstant);
                return Expression.Not(containsCall);
            }
            case "Does Not Equal":
                return Expression.NotEqual(memberExpression, valueConstant);

            default:
                throw new NotSupportedException($"Operator '{filter.Operator}' is not supported for text fields.");
        }
    }

    /// <summary>
    /// Builds a filter expression for a list field based on the provided example code.
    /// </summary>
    /// <param name="parameter">The parameter expression for the entity.</param>
    /// <param name="filter">The filter field and criteria.</param>
    /// <returns>The corresponding filter expression.</returns>
    /// <exception cref="InvalidOperationException">
    /// Thrown when the filter operator is <c>null</c> or empty.
    /// </exception>
    /// <exception cref="NotSupportedException">
    /// Thrown when the operator is not supported for list fields.
    /// </exception>
    private static Expression BuildListFilterExpression(ParameterExpression parameter, ReportFilterModel filter)
    {
        var memberExpression = atlas.Helpers.QueryHelper.StoredMember(parameter, filter.Field);
        var valuesList = filter.Value.Split(',').ToList();
        var elementType = typeof(string);
        var genericListType = typeof(List<>).MakeGenericType(elementType);
        var valuesListConstant = Expression.Constant(valuesList, genericListType);
        var valueParameter = Expression.Parameter(elementType, "v");

        if (string.IsNullOrWhiteSpace(filter.Operator))
        {
            throw new InvalidOperationException($"Filter operator cannot be null or empty for list fields. Field: {filter.Field}");
        }

        Expression filterExpression;

        switch (filter.Operator)
        {
            case "Contains":
            {
                filterExpression = Expression.Call(
                    typeof(Enumerable),
                    "Any",
                    [elementType],
                    valuesListConstant,
                    Expression.Lambda(
                        Expression.Call(memberExpression, ContainsMethodName, null, valueParameter),
                        valueParameter
                    )
                );
                break;
            }
            case "Does Not Contain":
            {
                var containsUsingAny = Expression.Call(
                    typeof(Enumerable),
                    "Any",
                    [elementType],
                    valuesListConstant,
                    Expression.Lambda(
                        Expression.Call(memberExpression, ContainsMethodName, null, valueParameter),
                        valueParameter
                    )
                );
                filterExpression = Expression.Not(containsUsingAny);
                break;
            }
            case "Equals":
            {
                filterExpression = Expression.Call(
                    typeof(Enumerable),
                    "Any",
                    [elementType],
                    valuesListConstant,
                    Expression.Lambda(
                        Expression.Equal(memberExpression, valueParameter),
                        valueParameter
                    )
                );
                break;
            }
            case "Does Not Equal":
            {
                var equalsUsingAny = Expression.Call(
                    typeof(Enumerable),
                    "Any",
                    [elementType],
                    valuesListConstant,
                    Expression.Lambda(
                        Expression.Equal(memberExpression, valueParameter),
                        valueParameter
                    )
                );
                filterExpression = Expression.Not(equalsUsingAny);
                break;
            }
            case "All":
                filterExpression = Expression.Call(
                    typeof(Enumerable),
                    "All",
                    [elementType],
                    valuesListConstant,
                    Expression.Lambda(
                        Expression.Call(memberExpression, ContainsMethodName, null, valueParameter),
                        valueParameter
                    )
                );
                break;
            default:
                throw new NotSupportedException($"Operator '{filter.Operator}' is not supported for list fields.");
        }

        return filterExpression;
    }

    /// <summary>
    /// Builds a filter expression for a date field based on the provided example code.
    /// </summary>
    /// <param name="parameter">The parameter expression for the entity.</param>
    /// <param name="filter">The filter field and criteria.</param>
    /// <returns>The corresponding filter expression.</returns>
    /// <exception cref="NotSupportedException">
    /// Thrown when the operator is not supported for date fields.
    /// </exception>
    private static Expression BuildDateFilterExpression(ParameterExpression parameter, ReportFilterModel filter)
    {
        var memberExpression = atlas.Helpers.QueryHelper.StoredMember(parameter, filter.Field);
        var isNullable = memberExpression.Type == typeof(DateTime?);

        Expression filterExpression;

        switch (filter.Operator)
        {
            case "Date After":
            {
                var date = DateTime.Parse(filter.Value, CultureInfo.InvariantCulture).Date;
                var constant = Expression.Constant(date, typeof(DateTime));
                var dateMember = isNullable
                    ? Expression.Property(Expression.Property(memberExpression, "Value"), "Date")
                    : Expression.Property(memberExpression, "Date");

                filterExpression = isNullable
                    ? Expression.AndAlso(
                        Expression.Property(memberExpression, HasValue),
                        Expression.GreaterThan(dateMember, constant)
                    )
                    : Expression.GreaterThan(dateMember, constant);
                break;
            }
            case "Date Before":
            {
                var date = DateTime.Parse(filter.Value, CultureInfo.InvariantCulture).Date;
                var constant = Expression.Constant(date, typeof(DateTime));
                var dateMember = isNullable
                    ? Expression.Property(Expression.Property(memberExpression, "Value"), "Date")
                    : Expression.Property(memberExpression, "Date");

                filterExpression = isNullable
                    ? Expression.AndAlso(
                        Expression.Property(memberExpression, HasValue),
                        Expression.LessThan(dateMember, constant)
                    )
                    : Expression.LessThan(dateMember, constant);
                break;
            }
            case "Date Equals":
            {
                var date = DateTime.Parse(filter.Value, CultureInfo.InvariantCulture).Date;
                var constant = Expression.Constant(date, typeof(DateTime));
                var dateMember = isNullable
                    ? Expression.Property(Expression.Property(memberExpression, "Value"), "Date")
                    : Expression.Property(memberExpression, "Date");

                filterExpression = isNullable
                    ? Expression.AndAlso(
                        Expression.Property(memberExpression, HasValue),
                        Expression.Equal(dateMember, constant)
                    )
                    : Expression.Equal(dateMember, constant);
                break;
            }
            case "Within The Last":
            {
                if (!int.TryParse(filter.Value, out var days))
                {
                    throw new ArgumentException("WithinTheLast operator requires a valid integer value for days.");
                }

                var currentDate = DateTime.UtcNow.Date;
                var constant = Expression.Constant(currentDate, typeof(DateTime));

                var dateMember = isNullable
                    ? Expression.Property(Expression.Property(memberExpression, "Value"), "Date")
                    : Expression.Property(memberExpression, "Date");

                var lessThanCurrent = Expression.LessThan(dateMember, constant);
                var greaterThanDaysAgo = Expression.GreaterThanOrEqual(dateMember,
                    Expression.Constant(DateTime.UtcNow.Date.AddDays(-days), typeof(DateTime)));

                var rangeExpression = Expression.AndAlso(lessThanCurrent, greaterThanDaysAgo);

                filterExpression = isNullable
                    ? Expression.AndAlso(Expression.Property(memberExpression, HasValue), rangeExpression)
                    : rangeExpression;
                break;
            }
            case "Within The Next":
            {
                if (!int.TryParse(filter.Value, out var days))
                {
                    throw new ArgumentException("WithinTheNext operator requires a valid integer value for days.");
                }

                var currentDate = DateTime.UtcNow.Date;
                var constant = Expression.Constant(currentDate, typeof(DateTime));

                var futureDate = DateTime.UtcNow.Date.AddDays(days);
                var constantFuture = Expression.Constant(futureDate, typeof(DateTime));

                var dateMember = isNullable
                    ? Expression.Property(Expression.Property(memberExpression, "Value"), "Date")
                    : Expression.Property(memberExpression, "Date");

                var greaterThanOrEqualCurrent = Expression.GreaterThanOrEqual(dateMember, constant);
                var lessThanOrEqualFuture = Expression.LessThanOrEqual(dateMember, constantFuture);

                var rangeExpression = Expression.AndAlso(greaterThanOrEqualCurrent, lessThanOrEqualFuture);

                filterExpression = isNullable
                    ? Expression.AndAlso(Expression.Property(memberExpression, HasValue), rangeExpression)
                    : rangeExpression;
                break;
            }
            default:
                throw new NotSupportedException($"Operator '{filter.Operator}' is not supported for date fields.");
        }

        return filterExpression;
    }

    /// <summary>
    /// Builds a filter expression for a numeric field (int or decimal) based on the provided example code.
    /// </summary>
    /// <param name="parameter">The parameter expression for the entity.</param>
    /// <param name="filter">The filter field and criteria.</param>
    /// <param name="fieldType">The type of the numeric field.</param>
    /// <returns>The corresponding filter expression.</returns>
    /// <exception cref="InvalidOperationException">
    /// Thrown when the filter value is <c>null</c> or empty.
    /// </exception>
    /// <exception cref="NotSupportedException">
    /// Thrown when the operator or numeric type is not supported.
    /// </exception>
    private static Expression BuildNumericFilterExpression(
        ParameterExpression parameter,
        ReportFilterModel filter,
        Type fieldType)
    {
        var memberExpression = atlas.Helpers.QueryHelper.StoredMember(parameter, filter.Field);

        if (string.IsNullOrWhiteSpace(filter.Value))
        {
            throw new InvalidOperationException($"Filter value cannot be null or empty for numeric fields. Field: {filter.Field}");
        }

        var singleValue = filter.Operator is "Between" or ContainsMethodName
            ? filter.Value.Split(',')[0].Trim()
            : filter.Value;

        object parsedValue;
        ConstantExpression constantExpression;
        try
        {
            fieldType = Nullable.GetUnderlyingType(fieldType) ?? fieldType;

            //Handle Int or Decimal
            if (fieldType == typeof(int))
            {
                parsedValue = int.Parse(singleValue);
            }
            else if (fieldType == typeof(decimal))
            {
                parsedValue = decimal.Parse(singleValue);
            }
            else
            {
                throw new NotSupportedException($"Numeric type '{fieldType.Name}' is not supported.");
            }
        }
        catch (FormatException)
        {
            throw new InvalidOperationException(
                $"Invalid numeric value '{filter.Value}' for field '{filter.Field}'.");
        }


        constantExpression = Expression.Constant(parsedValue, fieldType);

        Expression typedMemberExpression = memberExpression;
        if (memberExpression.Type != constantExpression.Type)
        {
            typedMemberExpression = Expression.Convert(memberExpression, constantExpression.Type);
        }

        Expression filterExpression;

        switch (filter.Operator)
        {
            case "Greater Than":
                filterExpression = Expression.GreaterThan(typedMemberExpression, constantExpression);
                break;
            case "Less Than":
                filterExpression = Expression.LessThan(typedMemberExpression, constantExpression);
                break;
            case "Equals":
                filterExpression = Expression.Equal(typedMemberExpression, constantExpression);
                break;
            case "Does Not Equal":
                filterExpression = Expression.NotEqual(typedMemberExpression, constantExpression);
                break;
            case "Between":
            {
                var values = filter.Value.Split(',').Select(s => s.Trim()).ToList();
                if (values.Count != 2)
                {
                    throw new InvalidOperationException($"Between operator requires two numeric values separated by a comma. Given {filter.Value}.");
                }
                object lowerBound;
                object upperBound;
                try
                {
                    switch (fieldType)
                    {
                        case Type t when t == typeof(int):
                            lowerBound = int.Parse(values[0]);
                            upperBound = int.Parse(values[1]);
                            break;
                        case Type t when t == typeof(decimal):
                            lowerBound = decimal.Parse(values[0]);
                            upperBound = decimal.Parse(values[1]);
                            break;
                        default:
                            throw new NotSupportedException($"Numeric type '{fieldType.Name}' is not supported.");
                    }
                }
                catch (FormatException)
                {
                    throw new InvalidOperationException(
                        $"Invalid numeric values '{filter.Value}' for 'Between' operator on field '{filter.Field}'.");
                }

                var lowerBoundConstant = Expression.Constant(lowerBound, fieldType);
                var upperBoundConstant = Expression.Constant(upperBound, fieldType);

                var greaterThanOrEqual =
                    Expression.GreaterThanOrEqual(typedMemberExpression, lowerBoundConstant);
                var lessThanOrEqual = Expression.LessThanOrEqual(typedMemberExpression, upperBoundConstant);

                filterExpression = Expression.AndAlso(greaterThanOrEqual, lessThanOrEqual);
                break;
            }
            case ContainsMethodName:
            {
                var valuesList = filter.Value.Split(',').Select(s => s.Trim()).ToList();
                List<object> convertedValues;

                try
                {
                    convertedValues = fieldType switch
                    {
                        Type t when t == typeof(int) => valuesList.Select(int.Parse).Cast<object>().ToList(),
                        Type t when t == typeof(decimal) => valuesList.Select(decimal.Parse).Cast<object>().ToList(),
                        _ => throw new NotSupportedException($"Numeric type '{fieldType.Name}' is not supported.")
                    };
                }
                catch (FormatException)
                {
                    throw new InvalidOperationException(
                        $"Invalid numeric values '{filter.Value}' for '{ContainsMethodName}' operator on field '{filter.Field}'.");
                }

                var typedValues = Array.CreateInstance(fieldType, convertedValues.Count);
                for (var index = 0; index < convertedValues.Count; index++)
                {
                    typedValues.SetValue(convertedValues[index], index);
                }

                var valuesListConstant = Expression.Constant(typedValues);
                filterExpression = Expression.Call(
                    typeof(Enumerable),
                    ContainsMethodName,
                    [fieldType],
                    valuesListConstant,
                    typedMemberExpression
                );
                break;
            }
            default:
                throw new NotSupportedException($"Operator '{filter.Operator}' is not supported for numeric fields.");
        }

        return filterExpression;
    }

    /// <summary>
    /// Builds a filter expression for a boolean field based on the provided example code.
    /// </summary>
    /// <param name="parameter">The parameter expression for the entity.</param>
    /// <param name="filter">The filter field and criteria.</param>
    /// <returns>The corresponding filter expression.</returns>
    /// <exception cref="NotSupportedException">
    /// Thrown when the operator is not supported for boolean fields.
    /// </exception>
    private static Expression BuildBooleanFilterExpression(ParameterExpression parameter, ReportFilterModel filter)
    {
        var memberExpression = atlas.Helpers.QueryHelper.StoredMember(parameter, filter.Field);
        // Convert the string value to a boolean (assuming filter.Value is "True" or "False")
        var boolValue = bool.Parse(filter.Value);
        var valueConstant = Expression.Constant(boolValue, typeof(bool));

        Expression filterExpression;

        switch (filter.Operator)
        {
            case "Equals":
                filterExpression = Expression.Equal(memberExpression, valueConstant);
                break;
            case "Does Not Equal":
                filterExpression = Expression.NotEqual(memberExpression, valueConstant);
                break;
            default:
                throw new NotSupportedException(
                    $"Operator '{filter.Operator}' is not supported for boolean fields.");
        }

        return filterExpression;
    }

    /// <summary>
    /// Builds a filter expression for a user field based on the provided example code.
    /// </summary>
    /// <param name="parameter">The parameter expression for the entity.</param>
    /// <param name="filter">The filter field and criteria.</param>
    /// <returns>The corresponding filter expression.</returns>
    /// <exception cref="NotSupportedException">
    /// Thrown when the operator is not supported for user fields.
    /// </exception>
    private static Expression BuildUserFilterExpression(ParameterExpression parameter, ReportFilterModel filter)
    {
        var memberExpression = atlas.Helpers.QueryHelper.StoredMember(parameter, filter.Field + "Id");

        var valueConstant = Expression.Constant(filter.Value, typeof(string));

        Expression filterExpression;

        switch (filter.Operator)
        {
            case "Equals":
                filterExpression = Expression.Equal(memberExpression, valueConstant);
                break;
            case "Does Not Equal":
                filterExpression = Expression.NotEqual(memberExpression, valueConstant);
                break;
            default:
                throw new NotSupportedException($"Operator '{filter.Operator}' is not supported for user fields.");
        }

        return filterExpression;
    }

    private Expression NullableEntityFilterExpression(ParameterExpression parameter, ReportFilterModel filter)
    {
        if (filter.Field == "Org" && filter.Value == "My Organization")
        {
            var memberExpression = Expression.Property(parameter, "OrgId");
            var userOrgId = _atlasDbContext.AtlasUser
                .Where(u => u.Id == _requestContext.UserId)
                .Select(u => u.OrgId)
                .FirstOrDefault();
            var valueConstant = Expression.Constant(userOrgId, typeof(int?));
            return filter.Operator switch
            {
                "Equals" => Expression.Equal(memberExpression, valueConstant),
                "Does Not Equal" => Expression.NotEqual(memberExpression, valueConstant),
                _ => throw new NotSupportedException($"Operator '{filter.Operator}' is not supported for selected fields.")
            };
        }
        
        var idMemberExpression = atlas.Helpers.QueryHelper.StoredMember(parameter, filter.Field + "Id");

        if (!int.TryParse(filter.Value, out var idValue))
        {
            throw new InvalidOperationException($"Invalid ID value '{filter.Value}'. Expected an integer.");
        }

        var idValueConstant = Expression.Constant(idValue, typeof(int?));

        Expression filterExpression;

        switch (filter.Operator)
        {
            case "Equals":
                filterExpression = Expression.Equal(idMemberExpression, idValueConstant);
                break;
            case "Does Not Equal":
                filterExpression = Expression.NotEqual(idMemberExpression, idValueConstant);
                break;
            default:
                throw new NotSupportedException($"Operator '{filter.Operator}' is not supported for selected fields.");
        }

        return filterExpression;
    }

    /// <summary>
    /// Get the correct entity type from the string received. Hardcoded for now; could be changed later to a db call
    /// </summary>
    /// <param name="moduleName"></param>
    /// <returns></returns>
    private static Type GetEntityTypeFromModuleString(string moduleName)
    {
        var validModuleName = ModuleStringToValidName(moduleName);
        return validModuleName switch
        {
            SecurityPlan or "securityplans" => typeof(security_plans),
            Issue or "issues" => typeof(issues),
            ControlImplementation or "controlimplementations" or "security-controls" => typeof(controlImplementation),
            "task" or "tasks" => typeof(tasks),
            "evidence" => typeof(Evidence),
            Asset or "assets" => typeof(assets),
            Risk or "risks" => typeof(risks),
            "controls" or "securitycontrols" or "securitycontrol" => typeof(security_controls),
            Catalogue or "catalog" or "catalogues" or "catalogs" => typeof(catalogues),
            Assessment or "assessments" => typeof(assessments),
            Project or "projects" => typeof(projects),
            AssessmentPlan or "assessmentplans" => typeof(AssessmentPlan),
            Capability or "capabilities" => typeof(Capabilities),
            "case" or "cases" => typeof(Cases),
            MasterAssessment or "masterassessments" => typeof(MasterAssessments),
            "categorization" or "categorizations" => typeof(Categorization),
            "causalanalysis" or "causalanalyses" => typeof(CausalAnalysis),
            Change or "changes" => typeof(Changes),
            Component or "components" => typeof(Components),
            Datacall or "datacalls" => typeof(datacalls),
            Exception or "exceptions" => typeof(exceptions),
            Incident or "incidents" => typeof(incidents),
            Interconnection or "interconnects" => typeof(Interconnections),
            Policy or "policies" => typeof(policies),
            Program or "programs" => typeof(Programs),
            Questionnaire or "questionnaires" => typeof(Questionnaires),
            QuestionnaireInstance or "questionnaireinstances" => typeof(QuestionnaireInstances),
            Requirement or "requirements" => typeof(Requirement),
            "profiles" or "profile" => typeof(profiles),
            "supplychain" => typeof(SupplyChain),
            Threat or "threats" => typeof(threats),
            "threatmodel" or "threat-models" => typeof(ThreatModel),
            _ => throw new NotSupportedException("Module " + moduleName + " is not supported."),
        };
    }

    /// <summary>
    /// Takes the string that is received and converts it to the valid name for getting its report model
    /// </summary>
    /// <param name="moduleName"></param>
    /// <returns></returns>
    /// <exception cref="NotSupportedException"></exception>
    private static string ModuleStringToValidName(string moduleName)
    {
        return moduleName.ToLower().Replace(" ", "") switch
        {
            SecurityPlan or "securityplans" => "securityplans",
            Issue or "issues" => "issues",
            ControlImplementation or "controlimplementations" or "securitycontrolimplementation" or "securitycontrolimplementations" => "security-controls",
            "task" or "tasks" => "tasks",
            "evidence" => "evidence",
            Asset or "assets" => "assets",
            Risk or "risks" => "risks",
            "controls" or "securitycontrols" or "securitycontrol" => "controls",
            Catalogue or "catalog" or "catalogues" or "catalogs" => "catalogues",
            Assessment or "assessments" => "assessments",
            Project or "projects" => "projects",
            AssessmentPlan or "assessmentplans" => "assessmentplans",
            Capability or "capabilities" => "capabilities",
            "case" or "cases" => "cases",
            MasterAssessment or "continuousmonitoring" or "masterassessments" => "masterassessments",
            "categorization" or "categorizations" or "categorizationengine" => "categorization",
            "causalanalysis" or "causalanalyses" => "causalanalysis",
            Change or "changes" => "changes",
            Component or "components" => "components",
            Datacall or "datacalls" => "datacalls",
            Exception or "exceptions" => "exceptions",
            Incident or "incidents" => "incidents",
            Interconnection or "interconnections" => "interconnects",
            Policy or "policies" => "policies",
            Program or "programs" => "programs",
            Questionnaire or "questionnaires" => "questionnaires",
            QuestionnaireInstance or "questionnaireresponse" or "questionnaireinstances" or "questionnaireresponses" =>
                "questionnaireinstances",
            Requirement or "requirements" => "requirements",
            "profiles" or "securityprofiles" or "securityprofile" or "profile" => "profiles",
            "supplychain" => "supplychain",
            "threatmodel" or "threatmodels" or "threat-models" => "threatmodel",
            Threat or "threats" => "threats",
            _ => throw new NotSupportedException("Module " + moduleName + " is not supported."),
        };
    }

    /// <summary>
    /// Gets the queryable data
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    private IQueryable<T> GetModuleDataQuery<T>() where T : class, IEntity
    {
        return this._dataRepository.Read<T>();
    }

    /// <summary>
    /// Handle the current user if it is sent
    /// </summary>
    /// <param name="filterFields"></param>
    /// <returns></returns>
    private List<ReportFilterModel> HandleCurrentUser(List<ReportFilterModel> filterFields)
    {
        var filtersWithCurrentUser = filterFields.Where(x => x.Value == "current_user").ToList();
        if (filtersWithCurrentUser.Count == 0)
        {
            return filterFields;
        }

        foreach (var filter in filtersWithCurrentUser)
        {
            filter.Value = _requestContext.UserId;
        }

        return filterFields;
    }

    /// <summary>
    /// Tokenizes the filter logic string into tokens.
    /// </summary>
    /// <param name="filterLogic">The filter logic string.</param>
    /// <returns>A list of tokens representing the filter logic.</returns>
    private static List<Token> Tokenize(string filterLogic)
    {
        var tokens = new List<Token>();
        var i = 0;

        while (i < filterLogic.Length)
        {
            if (char.IsWhiteSpace(filterLogic[i]))
            {
                i++;
                continue;
            }

            if (char.IsDigit(filterLogic[i]))
            {
                var numberBuilder = new StringBuilder();
                while (i < filterLogic.Length && char.IsDigit(filterLogic[i]))
                {
                    numberBuilder.Append(filterLogic[i]);
                    i++;
                }

                tokens.Add(new Token { Type = TokenType.Number, Value = numberBuilder.ToString() });
                continue;
            }

            if (filterLogic[i..].StartsWith("AND", StringComparison.OrdinalIgnoreCase))
            {
                tokens.Add(new Token { Type = TokenType.And, Value = "AND" });
                i += 3;
                continue;
            }

            if (filterLogic[i..].StartsWith("OR", StringComparison.OrdinalIgnoreCase))
            {
                tokens.Add(new Token { Type = TokenType.Or, Value = "OR" });
                i += 2;
                continue;
            }

            if (filterLogic[i] == '(')
            {
                tokens.Add(new Token { Type = TokenType.LeftParen, Value = "(" });
                i++;
                continue;
            }

            if (filterLogic[i] == ')')
            {
                tokens.Add(new Token { Type = TokenType.RightParen, Value = ")" });
                i++;
                continue;
            }

            throw new NotSupportedException($"Invalid character '{filterLogic[i]}' in filter logic.");
        }

        return tokens;
    }

    #endregion

    #region Subscriptions

    public async Task<ReportSubscriptionResponseModel> CreateReportSubscription(ReportSubscriptionCreateModel model)
    {
        var subscription = new ReportSubscription
        {
            UUID = Guid.NewGuid().ToString(),
            StartDate = model.StartDate,
            Email = model.Email,
            Recurrence = model.Recurrence,
            LastSent = null,
            ReportBuilderConfigId = model.ReportBuilderConfigId,
            TenantsId = _requestContext.TenantId,
            CreatedById = _requestContext.UserId,
            DateCreated = DateTime.UtcNow,
            LastUpdatedById = _requestContext.UserId,
            DateLastUpdated = DateTime.UtcNow,
        };

        _atlasDbContext.ReportSubscriptions.Add(subscription);
        await _atlasDbContext.SaveChangesAsync();
        return new ReportSubscriptionResponseModel().MapFrom(subscription);
    }

    public async Task<int> DeleteReportSubscription(int id)
    {
        var subscription = await _atlasDbContext.ReportSubscriptions
            .FirstOrDefaultAsync(x => x.Id == id);

        if (subscription == null)
        {
            throw new InvalidOperationException("Report subscription not found.");
        }

        _atlasDbContext.ReportSubscriptions.Remove(subscription);
        await _atlasDbContext.SaveChangesAsync();
        return id;
    }

    public async Task<List<ReportSubscriptionResponseModel>> GetReportSubscriptions(
        int reportConfigModelId)
    {
        var subscriptions = await _atlasDbContext.ReportSubscriptions
            .AsNoTracking()
            .Where(x => x.ReportBuilderConfigId == reportConfigModelId)
            .ToListAsync();

        return subscriptions.Select(x => new ReportSubscriptionResponseModel().MapFrom(x)).ToList();
    }

    #endregion

    public async Task<bool> IsReportTitleUnique(string reportTitle)
    {
        var existingConfigsTitles = await _dataRepository.Read<ReportBuilderConfigs>()
            .Select(x => x.Title)
            .ToListAsync();

        return existingConfigsTitles.All(x => !string.Equals(x, reportTitle, StringComparison.CurrentCultureIgnoreCase));
    }

    private enum TokenType
    {
        Number,
        And,
        Or,
        LeftParen,
        RightParen
    }

    #region Tokenizer

    private sealed class Token
    {
        public TokenType Type { get; init; }
        public string Value { get; init; }
    }

    #endregion

    #region Expression Tree Nodes

    // Base interface for our expression tree
    private interface IFilterNode
    {
    }

    // Represents a filter token (e.g. "1")
    private sealed class FilterLeafNode : IFilterNode
    {
        public int FilterId { get; init; }
    }

    // Represents an operator node (e.g. "AND", "OR")
    private sealed class FilterOperatorNode : IFilterNode
    {
        public string Operator { get; init; }
        public IFilterNode Left { get; init; }
        public IFilterNode Right { get; init; }
    }

    #endregion

    #region Parser

    private sealed class Parser(List<Token> tokens)
    {
        private int _position;

        public IFilterNode Parse()
        {
            return ParseExpression();
        }

        /// <summary>
        /// Parses the OR expression.
        /// </summary>
        private IFilterNode ParseExpression()
        {
            var node = ParseTerm();
            while (Match(TokenType.Or))
            {
                var right = ParseTerm();
                node = new FilterOperatorNode { Operator = "OR", Left = node, Right = right };
            }

            return node;
        }

        /// <summary>
        /// Parses the AND expression.
        /// </summary>
        /// <returns></returns>
        private IFilterNode ParseTerm()
        {
            var node = ParseFactor();

            while (Match(TokenType.And))
            {
                var right = ParseFactor();
                node = new FilterOperatorNode { Operator = "AND", Left = node, Right = right };
            }

            return node;
        }

        /// <summary>
        /// Parses the factors.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="NotSupportedException"></exception>
        private IFilterNode ParseFactor()
        {
            if (Match(TokenType.LeftParen))
            {
                var expression = ParseExpression();
                Consume(TokenType.RightParen);
                return expression;
            }

            if (Match(TokenType.Number, out var numberToken))
            {
                return new FilterLeafNode { FilterId = int.Parse(numberToken.Value) };
            }

            throw new NotSupportedException("Invalid expression.");
        }

        /// <summary>
        /// Matches + advances the token.
        /// </summary>
        private bool Match(TokenType type)
        {
            if (_position >= tokens.Count || tokens[_position].Type != type)
            {
                return false;
            }

            _position++;
            return true;
        }

        /// <summary>
        /// Matches + advances the token + returns the token.
        /// </summary>
        private bool Match(TokenType type, out Token token)
        {
            if (_position < tokens.Count && tokens[_position].Type == type)
            {
                token = tokens[_position];
                _position++;
                return true;
            }

            token = null;
            return false;
        }

        private void Consume(TokenType type)
        {
            if (!Match(type))
            {
                throw new NotSupportedException($"Expected token {type}");
            }
        }
    }

    #endregion
}
