/*
 * Builds and reads wayfinders. A wayfinder is a header with ordered stages; each stage holds
 * ordered activities, and an activity may carry links and a smart-activity filter config. Each
 * header also has one instance record, which stores per-activity progress as a JSON array. Every
 * create path (uploaded file, template object, file on disk) turns its input into a
 * WayfinderHeaderCreateModel and hands it to CreateWayfinder. CreateWayfinder saves the header, a
 * parent-module mapping, the stages, the activities, the batched links and configs, and finally
 * the instance. Reads go through GetWayfindersForUser, a no-tracking query that eager-loads the
 * whole tree, and progress changes only by rewriting the instance's JSON in
 * UpdateInstanceActivity.
 */
using Asp.Versioning;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Application.Services;
using Atlas.Helpers;
using Atlas.Models;
using Atlas.Models.Contracts;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Services;
using AutoMapper;
using atlas.Helpers;
using atlas.Models;
using HtmlAgilityPack;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.FeatureManagement;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NuGet.Packaging;
using Quartz;
using Syncfusion.XlsIO;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Runtime.Serialization.Formatters;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using MediatR;


namespace Atlas.Application.Services;

public class WayfinderService : IWayfinderService
{
    private readonly IAtlasDataRepository _dataRepository;
    /// <summary>
    /// Request-scoped identity captured once in the constructor; its TenantId and UserId stamp
    /// every entity created here, and UserId is the ownership check in DeleteWayfinder.
    /// </summary>
    private readonly RequestContext _requestContext;
    private readonly IHistoryService _historyService;
    private readonly IMapper _mapper;
    /// <summary>
    /// Used only by DeleteWayfinder, which removes and saves through the context directly instead
    /// of the repository.
    /// </summary>
    private readonly ATLASDbContext _atlasDbContext;
    private readonly ILogger<WayfinderService> _logger;
    private readonly IUserService _userService;
    private readonly IWayfinderSmartActivityService _wayfinderSmartActivityService;

    public WayfinderService(ATLASDbContext atlasDbContext, IAtlasDataRepository dataRepository, RequestContextAccessor requestContextAccessor, IHistoryService historyService, IMapper mapper, ILogger<WayfinderService> logger, IUserService userService, IWayfinderSmartActivityService wayfinderSmartActivityService)
    {
        // Rejects construction when the request has no user name, so every method can rely on a
        // populated request context.
        if (string.IsNullOrEmpty(requestContextAccessor.RequestContext.UserName)) throw new ArgumentException("UserName in the request context cannot be null or empty", nameof(requestContextAccessor));
        _atlasDbContext = atlasDbContext;
        _dataRepository = dataRepository;
        _requestContext = requestContextAccessor.RequestContext;
        _historyService = historyService;
        _mapper = mapper;
        _logger = logger;
        _userService = userService;
        _wayfinderSmartActivityService = wayfinderSmartActivityService;
    }


    public async Task<WayfinderHeaderResponseModel> CreateWayfinderFromImportedFile(
        int parentId, string parentModule, IFormFile file)
    {
        // Reads the whole upload as text and deserializes it into a create model; the parent id
        // and module passed in override whatever the file holds before CreateWayfinder runs.
        await using var stream = file.OpenReadStream();
        using var reader = new StreamReader(stream);
        var json = await reader.ReadToEndAsync();
        var wayfinderToCreateResult = JsonConvert.DeserializeObject<WayfinderHeaderCreateModel>(json);
        wayfinderToCreateResult.ParentId = parentId;
        wayfinderToCreateResult.ParentModule = parentModule;
        var wayfinderHeader = await CreateWayfinder(wayfinderToCreateResult);

        return wayfinderHeader;
    }

    public async Task<WayfinderHeaderResponseModel> CreateWayfinderFromTemplate(int parentId, string parentModule,
        WayfinderTemplateResponseModel file)
    {
        // Round-trips the template through JSON so properties with matching names carry over into
        // the create model, nested stages and activities included, without a hand-written mapping.
        var json = JsonConvert.SerializeObject(file);
        var wayfinderToCreateResult = JsonConvert.DeserializeObject<WayfinderHeaderCreateModel>(json);
        wayfinderToCreateResult.ParentId = parentId;
        wayfinderToCreateResult.ParentModule = parentModule;
        var wayfinderHeader = await CreateWayfinder(wayfinderToCreateResult);
            
        return wayfinderHeader;
    }

    /// <summary>
    /// Saves in a fixed order because each child needs its parent's generated Id: header first,
    /// then the mapping, then each stage, then each activity. Links and smart configs only need
    /// activity Ids, so they are gathered and saved in two batches after the loops. The instance
    /// comes last because it lists the saved activities' NUIDs.
    /// </summary>
    public async Task<WayfinderHeaderResponseModel> CreateWayfinder(WayfinderHeaderCreateModel createWayfinder)
    {
        var wayfinderHeader = CreateFromModel(createWayfinder);
        await _dataRepository.AddOrUpdate(wayfinderHeader);
        // Logged after the save because the audit entry needs the header's generated Id.
        await _historyService.CreateAuditLog("wayfinder", wayfinderHeader.Id, "Create");  // Create History Log

        // Re-reads the stored header so the mapping and the smart-config filter values use its
        // stored ParentId and ParentModule.
        var wFinder = await GetWayfinderById(wayfinderHeader.Id);

            // Create wayfinder to module mapping
            var wayfinderMapping = new WayfinderHeaderMapping
            {
                ParentId = wFinder.ParentId,
                ParentModule = wFinder.ParentModule,
                WayfinderHeaderId = wFinder.Id,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                LastUpdatedById = _requestContext.UserId,
                CreatedById = _requestContext.UserId,
                TenantsId = _requestContext.TenantId
            };
            await _dataRepository.AddOrUpdate(wayfinderMapping);

            // Collect all child entities first
            var allActivities = new List<WayfinderActivity>();
            var allLinks = new List<WayfinderActivityLink>();
            var allSmartConfigs = new List<WayfinderSmartActivityConfig>();

            if (createWayfinder.Stages.Count > 0)
            {
                foreach (var stage in createWayfinder.Stages)
                {
                    var stageModel = WayfinderStageCreate(stage, wayfinderHeader);
                    await _dataRepository.AddOrUpdate(stageModel);

                    // Activity order is renumbered from 1 within each stage in list order,
                    // overwriting the input's Order; three activities become 1, 2, 3 whatever the
                    // source said. Stages keep their supplied Order.
                    var order = 0;
                    if (stage.Activities.Count > 0)
                    {
                        foreach (var activity in stage.Activities)
                        {
                            order++;
                            activity.Order = order;

                            var wayfinderActivity = WayfinderActivityCreate(activity, stageModel);
                            // Saved one at a time because its Id is needed by the links and config
                            // built from it next.
                            await _dataRepository.AddOrUpdate(wayfinderActivity);

                            allActivities.Add(wayfinderActivity);

                            // Handle Links
                            if (activity.Links?.Count > 0)
                            {
                                foreach (var link in activity.Links)
                                {
                                    var wayfinderLink = WayfinderLinkCreate(link, wayfinderActivity);
                                    allLinks.Add(wayfinderLink);
                                }
                            }

                            // Handle SmartActivityConfig if present
                            if (activity.SmartActivityConfig != null 
                                && (activity.ActivityType == WayfinderActivityType.SmartActivity || activity.ActivityType == WayfinderActivityType.SmartUserSelection))
                            {
                                // A config is kept only for SmartActivity and SmartUserSelection
                                // activities; a config supplied on any other activity type is
                                // dropped.
                                var smartConfig = WayfinderSmartActivityConfigCreate(
                                    activity.SmartActivityConfig, wayfinderActivity, wFinder);
                                allSmartConfigs.Add(smartConfig);
                            }
                        }
                    }
                }
            }
            
            // Batch insert all child entities
            await _dataRepository.AddOrUpdate<WayfinderActivityLink>(allLinks);
            await _dataRepository.AddOrUpdate<WayfinderSmartActivityConfig>(allSmartConfigs);

            // The instance starts with one incomplete entry per activity saved above, across all
            // stages.
            var instance = await WayfinderInstanceCreate(wayfinderHeader, allActivities);

        // Everything above runs outside this try, so a failure while saving reaches the caller;
        // only the re-read and smart-activity response building fall back to the plain mapped
        // instance.
        try 
        {
            // Fetch the complete wayfinder with all related entities using the GetWayfinderById method
            // which has proper eager loading configured
            wFinder = await GetWayfinderById(wayfinderHeader.Id);

            if (wFinder == null)
            {
                _logger.LogWarning("Could not retrieve wayfinder for smart activity processing for wayfinder {WayfinderId}", wayfinderHeader.Id);
                // Falls back to the mapping without smart-activity data; that method also returns
                // null when the header or instance cannot be read.
                return await GetWayfinderInstanceById(wayfinderHeader.Id);
            }

            // Build the wayfinder response with smart activity data using the new instance-based method
            return await _wayfinderSmartActivityService.ProcessWayfinderSmartActivitiesWithInstance(wFinder, instance);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to process smart activities for wayfinder {WayfinderId}, returning unprocessed wayfinder", wayfinderHeader.Id);
            return await GetWayfinderInstanceById(wayfinderHeader.Id);
        }
    }

    public async Task<IList<WayfinderHeader>> GetWayfindersByParent(int parentId, string parentModule,
        CancellationToken cancellationToken)
    {
        var query = GetWayfindersForUser();
        // Returns null when the repository gives no query; otherwise filters the eager-loaded
        // headers by both parent id and parent module.
        return query == null ? null : await query.Where(x => x.ParentId == parentId && x.ParentModule == parentModule).ToListAsync(cancellationToken);
    }

    public async Task<WayfinderHeaderResponseModel> GetWayfinderInstanceById(int wayfinderId)
    {
        // The instance is looked up by ParentHeaderId, so the same header id serves both reads.
        var wayfinder = await GetWayfinderById(wayfinderId);
        var instance = await GetInstanceById(wayfinderId);

        if (wayfinder == null || instance == null)
        {
            return null;
        }

        // Passing null for the third argument maps the header and instance without smart-activity
        // data.
        return WayfinderModelMapper.MapWayfinderHeader(wayfinder, instance, null);
    }

    public async Task<WayfinderInstanceResponseModel> UpdateInstanceActivity(int templateId, ActivityData activityData)
    {
        ArgumentNullException.ThrowIfNull(activityData);

        // templateId is the header id, since instances are matched on ParentHeaderId.
        var instanceData = await _dataRepository.Read<WayfinderHeaderInstance>()
            .FirstOrDefaultAsync(x => x.ParentHeaderId == templateId);

        if (instanceData == null)
        {
            throw new InvalidOperationException($"WayfinderInstance #{templateId} not found");
        }

        var instanceActivities = JsonConvert.DeserializeObject<List<ActivityData>>(instanceData.ActivityData)!.ToList();

        // Entries are keyed by the activity's NUID string, stored as ParentActivityId in the JSON.
        var instanceActivity =
            instanceActivities.Find(x => x.ParentActivityId == activityData.ParentActivityId);

        instanceActivity = ActivityDataUpdate(activityData, instanceActivity);

        // The found entry is the same object that was just updated, so removing and re-adding it
        // moves it to the end of the array; order in the stored JSON therefore reflects update
        // order, not activity order.
        instanceActivities.RemoveAll(x => x.ParentActivityId == activityData.ParentActivityId);
        instanceActivities.Add(instanceActivity);
        // The whole array is reserialized and written back; concurrent updates to the same
        // instance each write their full copy.
        instanceData.ActivityData = JsonConvert.SerializeObject(instanceActivities);

        await _dataRepository.AddOrUpdate(instanceData);

        // Re-reads after the save so the response reflects the stored row.
        var updatedInstance = await _dataRepository.Read<WayfinderHeaderInstance>()
            .FirstOrDefaultAsync(x => x.ParentHeaderId == templateId);
        return WayfinderInstanceResponseModel.MapFrom(updatedInstance);
    }

    public async Task<WayfinderHeader> GetWayfinderById(int id)
    {
        var wayfinderHeaders = GetWayfindersForUser();
        // Any runs a separate query before the lookup; with no headers at all it returns null
        // without the second query.
        if (!wayfinderHeaders.Any()) return null;
        var wayfinder = await wayfinderHeaders.Where(x => x.Id == id).FirstOrDefaultAsync();
        return wayfinder;
    }

    private IQueryable<WayfinderHeader> GetWayfindersForUser()
    {
        // all users can GET all wayfinders
        var data = _dataRepository.Read<WayfinderHeader>();
        if (data == null) return null;

        // No tracking, so returned headers are detached snapshots. Stages and Activities are
        // included twice because each ThenInclude chain loads one branch, links in one and smart
        // configs in the other.
        var wayfinderHeaders = data
            .AsNoTracking()
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.Stages)
            .ThenInclude(x => x.Activities)
            .ThenInclude(x => x.Links)
            .Include(x => x.Stages)
            .ThenInclude(x => x.Activities)
            .ThenInclude(x => x.SmartActivityConfig)
            .AsQueryable();
            return wayfinderHeaders;
    }

    private WayfinderHeader CreateFromModel(WayfinderHeaderBaseModel wayfinderToCreate)
    {
        var tenantId = _requestContext.TenantId;
        var userId = _requestContext.UserId;

        // Every new header is typed Seeded and gets two independent fresh GUID strings, UUID and
        // NUID.
        return new WayfinderHeader
        {
            TenantsId = tenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = userId,
            LastUpdatedById = userId,
            UUID = Guid.NewGuid().ToString(),
            ParentId = wayfinderToCreate.ParentId,
            ParentModule = wayfinderToCreate.ParentModule,
            Description = wayfinderToCreate.Description,
            DisplayTitle = wayfinderToCreate.DisplayTitle,
            NUID = Guid.NewGuid().ToString(),
            Type = WayfinderType.Seeded,
            Version = wayfinderToCreate.Version
        };
    }

    private WayfinderStage WayfinderStageCreate(WayfinderStageBaseModel wayfinderStageToCreate, IEntity parentHeader)
    {
        var tenantId = _requestContext.TenantId;
        var userId = _requestContext.UserId;
        
        // Order is taken as given from the input model, unlike activities, which are renumbered by
        // the caller.
        return new WayfinderStage
        {
            TenantsId = tenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = userId,
            LastUpdatedById = userId,
            Description = wayfinderStageToCreate.Description,
            DisplayTitle = wayfinderStageToCreate.DisplayTitle,
            ParentHeaderId = parentHeader.Id,
            Order = wayfinderStageToCreate.Order,
        };
    }

    private WayfinderActivity WayfinderActivityCreate(WayfinderActivityBaseModel wayfinderActivityToCreate, IEntity parentStage)
    {
        var tenantId = _requestContext.TenantId;
        var userId = _requestContext.UserId;

        // Status always starts as Seeded; the NUID made here is the key the instance's
        // ActivityData uses to refer to this activity.
        return new WayfinderActivity
        {
            Description = wayfinderActivityToCreate.Description,
            DisplayTitle = wayfinderActivityToCreate.DisplayTitle,
            ParentStageId = parentStage.Id,
            Order = wayfinderActivityToCreate.Order,
            ActivityType = wayfinderActivityToCreate.ActivityType,
            Status = WayfinderActivityStatus.Seeded,
            IsReadOnly = wayfinderActivityToCreate.IsReadOnly,
            NUID = Guid.NewGuid().ToString(),
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = userId,
            LastUpdatedById = userId,
            TenantsId = tenantId
        };
    }

    private WayfinderActivityLink WayfinderLinkCreate(WayfinderActivityLinkBaseModel wayfinderLinkToCreate, IEntity parentActivity)
    {
        var tenantId = _requestContext.TenantId;
        var userId = _requestContext.UserId;

        // Ids of the link input are not used; only content and Order are copied and the parent
        // activity Id is set from the saved activity.
        return new WayfinderActivityLink
        {
            ParentActivityId = parentActivity.Id,
            URL = wayfinderLinkToCreate.URL,
            Description = wayfinderLinkToCreate.Description,
            DisplayTitle = wayfinderLinkToCreate.DisplayTitle,
            Order = wayfinderLinkToCreate.Order,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = userId,
            LastUpdatedById = userId,
            TenantsId = tenantId
        };
    }

    private WayfinderSmartActivityConfig? WayfinderSmartActivityConfigCreate(
        WayfinderSmartActivityConfigBaseModel? smartActivityConfigToCreate, 
        IEntity parentActivity,
        WayfinderHeader wayfinderHeader)
    {
        var tenantId = _requestContext.TenantId;
        var userId = _requestContext.UserId;

        if (smartActivityConfigToCreate == null)
            return null;


        // Any filter field named Id or ParentId gets the header's ParentId as its value; with
        // ParentId 42 both become "42". FilterFields is changed in place, so the caller's model
        // also sees the new values.
        if (smartActivityConfigToCreate.FilterFields.Any())
        {
            // We need to get the ParentId and Id field from the wayfinderHeader. ParentId is the same as the 
            // module Id, so we just update that, re-create the bag and voila!
            smartActivityConfigToCreate.FilterFields.ForEach(filterField =>
            {
                if (filterField.Field == "Id" || filterField.Field == "ParentId")
                {
                    filterField.Value = wayfinderHeader.ParentId.ToString();
                }
            });

        }

        // Mapping builds the entity from the config model after the filter values are rewritten,
        // so the stored filter carries the parent id.
        var entity = WayfinderModelMapper.MapToEntity(smartActivityConfigToCreate);

        // Audit and tenant fields are set after mapping so they always come from the current
        // request, not the input.
        entity.ParentActivityId = parentActivity.Id;
        entity.DateCreated = DateTime.UtcNow;
        entity.DateLastUpdated = DateTime.UtcNow;
        entity.CreatedById = userId;
        entity.LastUpdatedById = userId;
        entity.TenantsId = tenantId;


        return entity;
    }

    private async Task<WayfinderHeaderInstance> WayfinderInstanceCreate(IEntity wayfinderHeader, IEnumerable<WayfinderActivity> activities)
    {
        var tenantId = _requestContext.TenantId;
        // Each entry starts incomplete with DateStarted at DateTime.MinValue, the same value
        // ActivityDataUpdate uses for not complete. The projection is lazy and is enumerated once,
        // by the serializer.
        var activityData = activities.Select(x => new ActivityData
        {
            ParentActivityId = x.NUID,
            IsComplete = false,
            DateStarted = DateTime.MinValue,
        });

        var instanceData = new WayfinderHeaderInstance
        {
            ParentHeaderId = wayfinderHeader.Id,
            ActivityData = JsonConvert.SerializeObject(activityData),
            TenantsId = tenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = _requestContext.UserId,
            LastUpdatedById = _requestContext.UserId
        };

        await _dataRepository.AddOrUpdate(instanceData);
        return instanceData;
    }


    public async Task<JArray> GetWayfinderHeaderOptionsAsync()
    {
        // Holds the options
        var wayfinderHeaders = new JArray
        {
            // Include base wayfinders by default
new JObject
            {
                { "name", "SOC 2" },
                { "path", "soc2.json" }
            },
            // Include base wayfinders by default
new JObject
            {
                { "name", "NIST RMF (800-37 Rev. 2)" },
                { "path", "nist-800-37-rev-2.json" }
            }
        };

        // Define JSON file path
        var filePath = Path.Combine("atlas-files", "wayfinders.json");

        // Attempt to read from file
        if (File.Exists(filePath))
        {
            var fileContents = await File.ReadAllTextAsync(filePath);
            var fileData = JObject.Parse(fileContents);
            // Entries from the file's Wayfinders array are appended after the built-in two, so
            // built-ins always come first in the result.
            var wayfinders = (JArray)fileData["Wayfinders"];
            wayfinderHeaders.AddRange(wayfinders);
        }

        return wayfinderHeaders;
    }

    /// <summary>
    /// Returns candidate locations only and does not check which exist; the first points at the
    /// seeded models folder, the second at atlas-files.
    /// </summary>
    public List<string> GetPossibleWayfinderPathsForFile(string filePath)
    {
        if (string.IsNullOrEmpty(filePath))
            throw new ArgumentException("Cannot get possible Wayfinder paths for null or empty file path.");

        // Ordered by likelihood. Seeded first then atlas-files.
        return new List<string>()
        {
            Path.Combine("Wayfinder", "Models", filePath),
            Path.Combine("atlas-files", filePath)
        };
    }

    public async Task<WayfinderHeaderResponseModel> CreateWayfinderFromPathAsync(string path, int parentId,
        string parentModule)
    {
        // Path is read as given; unlike the file upload path, a null deserialization result is
        // turned into an explicit exception below.
        var json = await File.ReadAllTextAsync(path);
        var wayfinderToCreateResult = JsonConvert.DeserializeObject<WayfinderHeaderCreateModel>(json);

        if (wayfinderToCreateResult == null)
        {
            throw new InvalidOperationException("Failed to deserialize the JSON content.");
        }
            
        wayfinderToCreateResult.ParentId = parentId;
        wayfinderToCreateResult.ParentModule = parentModule;
        var wayfinderHeader = await CreateWayfinder(wayfinderToCreateResult);

        return wayfinderHeader;
    }

    public async Task<WayfinderHeaderInstance> GetInstanceById(int id)
    {
        // Tracked read with no includes; only the first instance for the header id is returned.
        var instances = _dataRepository.Read<WayfinderHeaderInstance>();
        var instance = await instances
            .Where(x => x.ParentHeaderId == id)
            .FirstOrDefaultAsync();
        if (instance == null) return null;
        return instance;
    }

    /// <summary>
    /// Returns the stored entry with completion copied from the update. DateStarted becomes the
    /// current UTC time when marked complete and resets to MinValue when cleared, so any
    /// DateStarted sent in the update is ignored.
    /// </summary>
    private static ActivityData ActivityDataUpdate(ActivityData updatedActivityData, ActivityData activityData)
    {
        activityData.IsComplete = updatedActivityData.IsComplete;
        activityData.DateStarted = updatedActivityData.IsComplete ? DateTime.UtcNow : DateTime.MinValue;
        return activityData;
    }

    public async Task<bool> DeleteWayfinder(ClaimsPrincipal user, int id, CancellationToken cancellationToken)
    {
        // The role check uses the passed principal, while ownership below compares against the
        // request context's UserId.
        var isAdmin = _userService.IsUserInRole(user.Identity!, "Administrator");
        var userId = _requestContext.UserId;

        var wayfinder = await GetWayfinderById(id);
        if (wayfinder == null)
        {
            _logger.LogWarning("WayfinderService.Delete: Wayfinder #{Id} not found", id);
            // An unknown id throws, whereas a header the caller may not delete returns false
            // below.
            throw new DbUpdateException($"Wayfinder ID ${id} not found");
        }

        // Only the creator or an Administrator may delete; anyone else gets false and nothing is
        // changed.
        if (wayfinder.CreatedById != userId && !isAdmin) return false;

        // The header was read with no tracking, so Remove attaches the detached graph and marks it
        // deleted; SaveChangesAsync then issues the delete with the caller's cancellation token.
        _atlasDbContext.Remove(wayfinder);
        await _atlasDbContext.SaveChangesAsync(cancellationToken);
        return true;
    }
}
