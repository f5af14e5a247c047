/*
 * Creates, updates, deletes and reads Wayfinder templates, stamping new ones with the request's
 * tenant and user. Create and update both validate the incoming model and resolve the owner
 * through the user service. They then rebuild the stage tree of stages, activities, links and
 * smart configs with fresh zero-based orders and serialize it as JSON into the Stages column.
 * Finally they save through the repository and read the record back as a mapped response.
 * Templates flagged read-only can be neither edited nor deleted. The search methods return
 * composable IQueryable results that run only when enumerated.
 */
using atlas.Helpers;
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Atlas.Application.Services;

/// <summary>
/// WayfinderTemplateService class that implements IWayfinderTemplateService and provides methods for CRUD operations
/// </summary>
public class WayfinderTemplateService : IWayfinderTemplateService
{
    private readonly RepositoryContracts.IAtlasDataRepository _dataRepository;
    private readonly IMapper _mapper;
    private readonly ILogger<WayfinderTemplateService> _logger;
    private readonly IUserService _userService;
    /// <summary>
    /// The context is captured once in the constructor, so every call uses the identity of the
    /// request this instance was built for.
    /// </summary>
    private readonly Entities.RequestContext _requestContext;

    /// <summary>
    /// WayfinderTemplateService constructor
    /// </summary>
    /// <param name="dataRepository"></param>
    /// <param name="mapper"></param>
    /// <param name="requestContextAccessor"></param>
    /// <param name="logger"></param>
    /// <param name="userService"></param>
    public WayfinderTemplateService(RepositoryContracts.IAtlasDataRepository dataRepository, IMapper mapper, RequestContextAccessor requestContextAccessor, ILogger<WayfinderTemplateService> logger, IUserService userService)
    {
        _dataRepository = dataRepository;
        _mapper = mapper;
        _logger = logger;
        _userService = userService;
        _requestContext = requestContextAccessor.RequestContext;
    }

    /// <summary>
    /// Creates a new Wayfinder Template
    /// </summary>
    /// <param name="template">The new Wayfinder Template</param>
    /// <returns>Response Object containing the new Wayfinder Template</returns>
    public async Task<WayfinderTemplateResponseModel> CreateWayfinderTemplate(WayfinderTemplateCreateModel template)
    {
        // Validation runs before any lookup, so an invalid model throws before the user service or
        // repository is touched; all messages arrive joined in one exception text.
        var validationError = ValidateWayfinderTemplate(template);
        if (!string.IsNullOrEmpty(validationError))
        {
            throw new ValidationException(validationError);
        }
        //Validate Owner
        var tenantId = _requestContext.TenantId;
        var currentUserId = _requestContext.UserId;
        // If this lookup returns null, the owner falls back to the current user below instead of
        // failing.
        var owner = await _userService.GetUserById(template.OwnerId);

        // Both timestamps and both user stamps start out equal, and Stages is stored as a JSON
        // string of the rebuilt tree rather than as related rows.
        var newModel = new WayfinderTemplate()
        {
            TenantsId = tenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = currentUserId,
            LastUpdatedById = currentUserId,
            DisplayTitle = template.DisplayTitle,
            OwnerId = owner == null ? currentUserId : owner.Id,
            Description = template.Description,
            Module = template.Module,
            Status = template.Status,
            Stages = JsonConvert.SerializeObject(CreateStages(template.Stages)),
            IsReadOnly = false
        };

        // The response is fetched again by newModel.Id after the save rather than mapped from
        // newModel itself, so it reflects the stored record.
        await _dataRepository.AddOrUpdate(newModel);

        return await GetWayfinderTemplateById(newModel.Id);
    }

    /// <summary>
    /// Updates a new Wayfinder Template
    /// </summary>
    /// <param name="templateToUpdate">The update Wayfinder Template</param>
    /// <returns>Response Object containing the updated Wayfinder Template</returns>
    public async Task<WayfinderTemplateResponseModel> UpdateWayfinderTemplate(WayfinderTemplateUpdateModel templateToUpdate)
    {
        // The record is loaded for update; a missing or read-only record is rejected before any
        // validation runs.
        var existingWayfinderTemplate = await _dataRepository
            .ReadRecordForUpdate<WayfinderTemplate>(templateToUpdate.Id);

        if (existingWayfinderTemplate is null)
        {
            _logger.LogWarning("WayfinderTemplateService.UpdateWayfinderTemplate: Wayfinder Template #{ID} not found", templateToUpdate.Id);
            throw new InvalidOperationException($"Wayfinder Template #{templateToUpdate.Id} not found");
        }

        // This check comes before validation, so a read-only template is refused even when the
        // submitted model is also invalid.
        if (existingWayfinderTemplate.IsReadOnly)
        {
            _logger.LogWarning("WayfinderTemplateService.UpdateWayfinderTemplate: Wayfinder Template #{Id} is a RenlaRen default, and cannot be edited.", templateToUpdate.Id);
            throw new InvalidOperationException($"Wayfinder Template #{templateToUpdate.Id} is a RenlaRen default, and cannot be edited");
        }

        // Validate model
        var strError = ValidateWayfinderTemplate(templateToUpdate);

        //Validate Owner
        var owner = await _userService.GetUserById(templateToUpdate.OwnerId);

        // Unlike create, the owner lookup has already run by the time a validation error is thrown
        // here.
        if (!String.IsNullOrEmpty(strError))
        {
            throw new ValidationException(strError);
        }

        //Update Model
        existingWayfinderTemplate.DateLastUpdated = DateTime.UtcNow;
        // DateCreated, CreatedById, TenantsId and IsReadOnly are left untouched; only the editable
        // fields and the last-updated stamps change.
        existingWayfinderTemplate.LastUpdatedById = _requestContext.UserId;
        existingWayfinderTemplate.DisplayTitle = templateToUpdate.DisplayTitle;
        existingWayfinderTemplate.OwnerId = owner == null ? _requestContext.UserId : owner.Id;
        existingWayfinderTemplate.Module = templateToUpdate.Module;
        existingWayfinderTemplate.Description = templateToUpdate.Description;
        existingWayfinderTemplate.Status = templateToUpdate.Status;
        // The whole stage tree is replaced, so every activity gets a new NUID on each update and
        // earlier NUIDs are not kept.
        existingWayfinderTemplate.Stages = JsonConvert.SerializeObject(CreateStages(templateToUpdate.Stages));
        await _dataRepository.AddOrUpdate(existingWayfinderTemplate);

        return await GetWayfinderTemplateById(existingWayfinderTemplate.Id);
    }

    /// <summary>
    /// Deletes a Wayfinder Template
    /// </summary>
    /// <param name="id"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<bool> Delete(int id, CancellationToken cancellationToken = default)
    {
        // A missing id and a read-only template both yield false rather than an exception, and a
        // distinct warning is logged for each case.
        var responseModel = await _dataRepository
            .Read<WayfinderTemplate>()
            .Where(x => x.Id == id)
            .FirstOrDefaultAsync(cancellationToken);

        if (responseModel != null)
        {
            if (!responseModel.IsReadOnly)
            {
                // The result is whatever the repository's Delete reports.
                return await _dataRepository.Delete(responseModel, cancellationToken);
            }
            _logger.LogWarning("WayfinderTemplateService.Delete: Wayfinder Template #{Id} is a RenlaRen default, and cannot be deleted.", id);
            return false;
        }
        _logger.LogWarning("WayfinderTemplateService.Delete: Wayfinder Template #{Id} not found", id);
        return false;
    }

    #region Object Initialization
    /// <summary>
    /// Initializes new list of WayfinderStage with order set from model
    /// </summary>
    /// <param name="stages"></param>
    /// <returns>The initialized model</returns>
    private List<WayfinderStage> CreateStages(List<WayfinderStageCreateModel> stages)
    {
        // Stages are sorted by their requested Order and renumbered from zero, so Orders 3, 7, 7
        // become 0, 1, 2; ties keep their input order because OrderBy is stable. The lambda also
        // writes the new index back onto the incoming create model. Stages is not null here
        // because validation rejects a null list first.
        var wayfinderStages = stages.OrderBy(stage => stage.Order)
            .Select((stage, index) =>
            {
                stage.Order = index;
                return new WayfinderStage()
                {
                    Description = stage.Description,
                    DisplayTitle = stage.DisplayTitle,
                    Order = stage.Order,
                    Activities = CreateActivities(stage.Activities)
                };
            })
            .ToList();
        return wayfinderStages;
    }

    /// <summary>
    /// Initializes new list of WayfinderActivity with order set from model
    /// </summary>
    /// <param name="activities"></param>
    /// <returns>The initialized model</returns>
    private List<WayfinderActivity> CreateActivities(List<WayfinderActivityCreateModel> activities)
    {
        // Activities are renumbered the same way, but the index goes only to the new entity and
        // the input model keeps its original Order. Each activity gets a newly generated GUID
        // string as its NUID.
        var wayfinderActivities = activities.OrderBy(activity => activity.Order)

            .Select((activity, index) =>
          new WayfinderActivity
          {
              Description = activity.Description,
              DisplayTitle = activity.DisplayTitle,
              Order = index,
              IsReadOnly = activity.IsReadOnly,
              NUID = Guid.NewGuid().ToString(),
              ActivityType = activity.ActivityType,
              Links = CreateLinks(activity.Links),
              SmartActivityConfig = CreateSmartActivityConfig(activity.SmartActivityConfig)
          })
          .ToList();
        return wayfinderActivities;
    }

    /// <summary>
    /// Initalizes a List of WayfnderActivityLinks with order set from model
    /// </summary>
    /// <param name="links"></param>
    /// <returns>The initialized model</returns>
    private List<WayfinderActivityLink> CreateLinks(List<WayfinderActivityLinkCreateModel> links) =>
        links?.OrderBy(link => link.Order)
            .Select((link, index) =>
                new WayfinderActivityLink
                {
                    URL = link.URL,
                    Description = link.Description,
                    DisplayTitle = link.DisplayTitle,
                    Order = index,
                })
            .ToList()
        ?? new List<WayfinderActivityLink>();

    /// <summary>
    /// Initializes a new WayfinderSmartActivityConfig from model
    /// </summary>
    /// <param name="smartActivityConfig"></param>
    /// <returns></returns>
    private WayfinderSmartActivityConfig? CreateSmartActivityConfig(WayfinderSmartActivityConfigCreateModel? smartActivityConfig)
    {
        //return early if config is null
        if (smartActivityConfig == null)
        {
            return null;
        }
        // MapToEntity does the field copying; this wrapper only guards against null, so an
        // activity without a smart config stores null.
        return smartActivityConfig.MapToEntity();
    }

    #endregion

    /// <summary>
    /// Get Wayfinder Template by Id
    /// </summary>
    /// <param name="wayfinderTemplateId"></param>
    /// <returns> Wayfinder Template </returns>
    public async Task<WayfinderTemplateResponseModel> GetWayfinderTemplateById(int wayfinderTemplateId)
    {
        // Returns null when no template has this id; otherwise AutoMapper builds the response from
        // the entity.
        var returnValue = await _dataRepository.Read<WayfinderTemplate>()
            .Where(w => w.Id == wayfinderTemplateId)
            .FirstOrDefaultAsync();
        if (returnValue == null)
            return null;
        return _mapper.Map<WayfinderTemplateResponseModel>(returnValue);
    }

    /// <summary>
    /// Gets the Wayfinder Templates based on a search model
    /// </summary>
    /// <param name="searchOpt"></param>
    /// <returns> Wayfinder Template </returns>
    public IQueryable<WayfinderTemplate> GetWayfinderTemplatesBySearch(SearchModel searchOpt)
    {
        // The base search shaping and then the filters from searchOpt are layered onto the user
        // query in that order, and nothing runs against the database until the result is
        // enumerated.
        var returnValue = GetWayfinderTemplatesForUser();
        if (returnValue == null)
            return null;
        returnValue = returnValue.WayfinderTemplateModelBaseQuery(searchOpt);
        returnValue = returnValue.FilterQuery(searchOpt);
        return returnValue;
    }

    /// <summary>
    /// Gets Wayfinder Templates for user
    /// </summary>
    /// <returns>Wayfinder Templates List</returns>
    public IQueryable<WayfinderTemplate> GetWayfinderTemplatesForUser()
    {
        // The query is built without change tracking and eager-loads the last updater, creator and
        // owner user records.
        var wayfinderTemplateList = _dataRepository.Read<WayfinderTemplate>();
        if (wayfinderTemplateList == null)
            return null;
        var result = wayfinderTemplateList
            .AsNoTracking()
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Include(x => x.Owner)
            .AsQueryable();
        return result;
    }


    #region validation

    private string ValidateWayfinderTemplate(WayfinderTemplateBaseModel wayfinderTemplate)
    {
        // A HashSet keeps each message only once, so ten untitled stages produce a single
        // stage-title message. An empty set joins to an empty string, which both callers treat as
        // valid.
        var errors = new HashSet<string>();

        if (string.IsNullOrEmpty(wayfinderTemplate.Module))
        {
            errors.Add("You must select a module for the Wayfinder Template.");
        }

        if (string.IsNullOrEmpty(wayfinderTemplate.Status))
        {
            errors.Add("You must select a status for the Wayfinder Template.");
        }

        if (string.IsNullOrEmpty(wayfinderTemplate.DisplayTitle))
        {
            errors.Add("You must select a title for the Wayfinder Template.");
        }

        if (string.IsNullOrEmpty(wayfinderTemplate.OwnerId))
        {
            errors.Add("You must select an owner for the Wayfinder Template.");
        }

        // A null or empty list fails here, and the loop below is guarded separately so that a null
        // list does not throw.
        if (wayfinderTemplate.Stages == null || !wayfinderTemplate.Stages.Any())
        {
            errors.Add("You must have at least one Stage in the Wayfinder Template.");
        }

        if (wayfinderTemplate.Stages != null)
        {
            foreach (var stage in wayfinderTemplate.Stages)
            {
                ValidateStage(stage, errors);

                foreach (var activity in stage.Activities)
                {
                    ValidateActivity(activity, errors);
                }
            }
        }
        return string.Join(" ", errors);
    }

    private static void ValidateStage(WayfinderStageCreateModel stage, HashSet<string> errors)
    {
        if (string.IsNullOrEmpty(stage.DisplayTitle))
        {
            errors.Add("You must select a title for each Wayfinder Stage.");
        }
    }

    private static void ValidateActivity(WayfinderActivityCreateModel activity, HashSet<string> errors)
    {
        if (string.IsNullOrEmpty(activity.DisplayTitle))
        {
            errors.Add("You must select a title for each Wayfinder Activity.");
        }

        // Enum.IsDefined rejects any ActivityType value that no declared WayfinderActivityType
        // member has.
        if (!Enum.IsDefined(typeof(WayfinderActivityType), activity.ActivityType))
        {
            errors.Add("You must select a type for each Wayfinder Activity.");
        }
    }

    #endregion
}
