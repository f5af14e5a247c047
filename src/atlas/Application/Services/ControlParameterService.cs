/*
 * Manages control parameters attached to a security control. It reads, creates, updates and
 * deletes them through the data repository, and uses AutoMapper to turn entities into response
 * models. Tenant and user ids come from the request context captured in the constructor. Both
 * create paths build entities through CreateControlParameterFrom. ResolveInterpolatedParameters
 * replaces placeholders in a text with the Text of matching parameters.
 */
using atlas.ViewModels;
using System.Linq.Expressions;
using AutoMapper;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using LinqKit;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace Atlas.Application.Services;

public class ControlParameterService : IControlParameterService
{
    private readonly IAtlasDataRepository _dataRepository;
    private readonly RequestContext _requestContext;
    private readonly IMapper _mapper;
    private readonly ILogger<ControlParameterService> _logger;

    public ControlParameterService(IAtlasDataRepository dataRepository, RequestContextAccessor requestContextAccessor, IMapper mapper, ILogger<ControlParameterService> logger)
    {
        _dataRepository = dataRepository;
        // The context is read once, when the service is built; Update and
        // CreateControlParameterFrom stamp its TenantId and UserId onto each saved entity.
        _requestContext = requestContextAccessor.RequestContext;
        _mapper = mapper;
        _logger = logger;
    }

    public async Task<List<ControlParameter>> GetByControl(int securityControlId)
    {
        // Returns an empty list when the control has no parameters.
        return await _dataRepository.Read<ControlParameter>().Where(x => x.SecurityControlId == securityControlId).OrderBy(s => s.ParameterId).ToListAsync();
    }

    public async Task<ControlParameterModel> Create(ControlParameterCreateModel model)
    {
        ArgumentNullException.ThrowIfNull(model, nameof(model));

        // Check for duplicate parameter
        var paramDupe = await _dataRepository.Read<ControlParameter>().Where(x => x.SecurityControlId == model.SecurityControlId && x.ParameterId == model.ParameterId).FirstOrDefaultAsync();

        // A parameter that already has the same SecurityControlId and ParameterId stops the create
        // before anything is saved.
        if (paramDupe != null)
        {
            throw new ArgumentException("Duplicate parameter detected. Unable to save.");
        }

        var saveModel = CreateControlParameterFrom(model);

        await _dataRepository.AddOrUpdate(saveModel);

        // The saved entity is what gets mapped, so a UUID generated by the builder appears in the
        // returned model.
        return _mapper.Map<ControlParameterModel>(saveModel);
    }
    /// <summary>
    /// Both a null list and an empty list throw ArgumentException. Each model becomes a new entity
    /// through the same builder as Create, with no lookup for an existing ParameterId.
    /// </summary>
    public async Task<List<ControlParameterModel>> BatchCreate(List<ControlParameterCreateModel> models)
    {
        if (models == null)
        {
            throw new ArgumentException("Model collection to batch-create is null");
        }

        if (models.Count == 0)
        {
            throw new ArgumentException("Model collection to batch-create is empty");
        }

        var saveModels = new List<ControlParameter>();

        foreach (var model in models){
            var saveModel = CreateControlParameterFrom(model);
            saveModels.Add(saveModel);
        }

        // All new entities go to the repository in one AddOrUpdate call.
        await _dataRepository.AddOrUpdate<ControlParameter>(saveModels);

        return _mapper.Map<List<ControlParameterModel>>(saveModels);
    }

    /// <summary>
    /// Overwrites every editable field with the model's values and restamps the tenant from the
    /// current request. DateCreated, CreatedById, IsPublic and UUID keep their stored values. An
    /// unknown id throws ArgumentException.
    /// </summary>
    public async Task<ControlParameterModel> Update(int id, ControlParameterCreateModel model)
    {
        ArgumentNullException.ThrowIfNull(model, nameof(model));

        var controlParameter = await _dataRepository.Read<ControlParameter>().FirstOrDefaultAsync(x => x.Id == id);

        if (controlParameter == null)
        {
            throw new ArgumentException($"Control parameter not found.");
        }

        controlParameter.Text = model.Text;
        controlParameter.DataType = model.DataType;
        controlParameter.ParameterId = model.ParameterId;
        controlParameter.Default = model.Default;
        controlParameter.DisplayName = model.DisplayName;
        controlParameter.SecurityControlId = model.SecurityControlId;
        controlParameter.Guidance = model.Guidance;
        controlParameter.Constraints = model.Constraints;
        controlParameter.OtherId = model.OtherId;
        controlParameter.TenantsId = _requestContext.TenantId;
        controlParameter.DateLastUpdated = DateTime.UtcNow;
        controlParameter.LastUpdatedById = _requestContext.UserId;

        await _dataRepository.AddOrUpdate(controlParameter);

        return _mapper.Map<ControlParameterModel>(controlParameter);
    }

    /// <summary>
    /// Looks up each model's Id one at a time. Ids that are found are mapped onto their entity, and
    /// missing ids go to FailedUpdates. All found entities are saved together even when some ids
    /// fail. Example: ids 1, 2 and 99 with 99 missing saves 1 and 2, sets CreatedIds to [1, 2] and
    /// FailedUpdates to [99], and returns Success false with "Some updates failed."
    /// </summary>
    public async Task<ControlParameterServiceResult> BatchUpdate(IEnumerable<ControlParameterUpdateModel> models, CancellationToken cancellationToken)
    {
        var result = new ControlParameterServiceResult();

        List<ControlParameter> saveUpdates = [];
        // The sequence is enumerated once into a list, so the count check and the loop see the
        // same items.
        var modelList = models.ToList();
        
        // Check if there are any models provided for update
        if (modelList.Count == 0)
        {
            // An empty input returns a failure result instead of throwing.
            result.Success = false;
            result.ErrorMessage = "No models provided for update.";
            return result;
        }

        try
        {
            foreach (var model in modelList)
            {
                var controlParameter = await _dataRepository.Read<ControlParameter>().FirstOrDefaultAsync(cp => cp.Id == model.Id, cancellationToken);

                if (controlParameter != null)
                {
                    _mapper.Map(model, controlParameter);
                    saveUpdates.Add(controlParameter);
                }
                else
                {
                    result.FailedUpdates.Add(model.Id);
                }
            }

            // Save changes only if there are updates
            if (saveUpdates.Count != 0)
            {
                await _dataRepository.AddOrUpdate<ControlParameter>(saveUpdates, cancellationToken);
                // CreatedIds receives the ids of the entities that were updated.
                result.CreatedIds = saveUpdates.Select(x => x.Id).ToList();
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to batch update Parameters");

            result.Success = false;
            result.ErrorMessage = $"Batch update failed: {ex.Message}";

            // The exception is rethrown after logging, so the result filled in above never reaches
            // the caller.
            throw;
        } 
        
        if(result.FailedUpdates.Count == 0)
        {
            result.Success = true;
        }
        else
        {
            result.Success = false;
            // The ??= keeps any message already set; on this path none has been, so the generic
            // text is used.
            result.ErrorMessage ??= "Some updates failed.";
        }

        return result;
    }

    /// <summary>
    /// Returns the same id it was given once the entity is deleted; an unknown id throws
    /// ArgumentException.
    /// </summary>
    public async Task<int> Delete(int id)
    {
        var gcParameter = await _dataRepository.Read<ControlParameter>().FirstOrDefaultAsync(x => x.Id == id);

        if (gcParameter == null)
        {
            throw new ArgumentException($"Control parameter ID {id} not found.");
        }

        await _dataRepository.Delete(gcParameter);

        return id;
    }

    public async Task<List<int>> BatchDelete(List<int?> ids)
    {
        // Ids with no matching row are skipped without error. Example: [1, 5, null] where only 1
        // exists deletes 1 and returns [1].
        var controlParameters = await _dataRepository.Read<ControlParameter>().Where(controlParameter => ids.Contains(controlParameter.Id)).ToListAsync();

        // Throws only when not a single id matched.
        if (controlParameters.Count == 0)
        {
            throw new ArgumentException($"None of the Control Parameters with the given IDs exist.");
        }

        await _dataRepository.Delete<ControlParameter>(controlParameters);

        //deleted IDs
        return controlParameters.Select(x => x.Id).ToList();
    }


    /// <summary>
    /// Returns null for an unknown id instead of throwing, unlike Update and Delete.
    /// </summary>
    public async Task<ControlParameterModel> Find(int id)
    {
        var controlParameter = await _dataRepository.Read<ControlParameter>().FirstOrDefaultAsync(x => x.Id == id);

        return (controlParameter == null) ? null : _mapper.Map<ControlParameterModel>(controlParameter);
    }

    /// <summary>
    /// New entities are always public, and creator and updater are both set to the current user.
    /// DateCreated and DateLastUpdated come from separate UtcNow calls. A null or empty UUID from
    /// the model is replaced by a new GUID string.
    /// </summary>
    private ControlParameter CreateControlParameterFrom(ControlParameterCreateModel model)
    {
        return new ControlParameter()
        {
            IsPublic = true,
            Text = model.Text,
            DataType = model.DataType,
            ParameterId = model.ParameterId,
            Default = model.Default,
            DisplayName = model.DisplayName,
            SecurityControlId = model.SecurityControlId,
            Guidance = model.Guidance,
            Constraints = model.Constraints,
            OtherId = model.OtherId,
            TenantsId = _requestContext.TenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = _requestContext.UserId,
            LastUpdatedById = _requestContext.UserId,
            UUID = string.IsNullOrEmpty(model.UUID) ? Guid.NewGuid().ToString() : model.UUID
        };
    }

    /**
Replaces occurrences of text in the input string based on the values of text we fetched from our parameters db for a given control

Parameter IDs are enclosed within double curly braces like this {{insert: param, {ParameterId}}}
    */
    public string ResolveInterpolatedParameters(List<ControlParameter> controlParameters, string interpolatedString)
    {
        // When two parameters share a ParameterId, including ids that differ only by case, the
        // first one is used, because keys compare ignoring case. Placeholder lookups below also
        // ignore case.
        var parameterDictionary = controlParameters
            .GroupBy(param => param.ParameterId, StringComparer.OrdinalIgnoreCase)
            .ToDictionary(
                group => group.Key,
                group => group.First().Text,
                StringComparer.OrdinalIgnoreCase);

        // The capture takes everything after "param," up to the first closing brace, so an id
        // cannot contain "}". Matching that runs longer than four seconds throws
        // RegexMatchTimeoutException.
        var regex = new System.Text.RegularExpressions.Regex(@"\{\{\s*insert:\s*param,\s*([^}]+)\s*\}\}", System.Text.RegularExpressions.RegexOptions.None, TimeSpan.FromSeconds(4));

        // Replace matches

        var processedText = regex.Replace(interpolatedString, match =>
        {
            // Trim strips the whitespace the capture keeps before the closing braces. Example:
            // "Set {{ insert: param, ac-1_prm_1 }} days", with a parameter "AC-1_PRM_1" whose Text
            // is "30", becomes "Set 30 days".
            var paramName = match.Groups[1].Value.Trim();
            return parameterDictionary.TryGetValue(paramName, out var value) ? value : match.Value; // Keep original if not found
        });

        return processedText;
    }
}
