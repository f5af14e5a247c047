/*
 * Reads, creates, updates and deletes control objective records through a data repository,
 * stamping tenant and user IDs from the request context captured in the constructor. Both creation
 * paths build entities through CreateControlObjectiveFrom, which validates each model before
 * anything is saved. Update and BatchUpdate load existing rows by ID before changing them. Update
 * copies fields by hand and validates them, while BatchUpdate copies fields through the mapper and
 * reports unmatched IDs in a result object. When an ID has no match, Update and Find return null,
 * Delete throws, and BatchDelete throws only if none of its IDs match.
 */
using System.Text;
using AutoMapper;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Rest;
using Atlas.Models;
using OneOf;

namespace Atlas.Application.Services;

public class ControlObjectiveService : IControlObjectiveService
{
    /// <summary>
    /// Read once from the accessor in the constructor; its TenantId and UserId fill the tenant and
    /// audit fields on every create and on Update.
    /// </summary>
    private readonly RequestContext _requestContext;
    private readonly IAtlasDataRepository _dataRepository;
    private readonly IMapper _mapper;
    private readonly ILogger<ControlObjectiveService> _logger;

    public ControlObjectiveService(
        RequestContextAccessor requestContextAccessor,
        IAtlasDataRepository dataRepository,
        IMapper mapper,
        ILogger<ControlObjectiveService> logger)
    {
        _requestContext = requestContextAccessor.RequestContext;
        _dataRepository = dataRepository;
        _mapper = mapper;
        _logger = logger;
    }

    public async Task<List<atlas.Models.ControlObjective>> GetByControl(int controlId, CancellationToken cancellationToken = default)
    {
        // Filters by the owning control and sorts by name; the token goes both to Read and to the
        // query execution.
        var result = await _dataRepository.Read<atlas.Models.ControlObjective>(null, cancellationToken)
            .Where(x => x.SecurityControlId == controlId)
            .OrderBy(s => s.Name)
            .ToListAsync(cancellationToken);

        return result;
    }

    public async Task<List<atlas.Models.ControlObjective>> GetByCatalog(int catalogId)
    {
        // Include loads the Control navigation so the catalogue filter can test it; objectives
        // without a control are dropped by the null check.
        var result = await _dataRepository.Read<atlas.Models.ControlObjective>()
            .Include(c => c.Control)
            .Where(x => x.Control != null && x.Control.CatalogueID == catalogId)
            .OrderBy(s => s.Name)
            .ToListAsync();

        return result;
    }

    public async Task<atlas.Models.ControlObjective> Create(ControlObjectiveCreationModel controlObjectiveToCreate)
    {
        ArgumentNullException.ThrowIfNull(controlObjectiveToCreate, nameof(controlObjectiveToCreate));

        var controlObjective = CreateControlObjectiveFrom(controlObjectiveToCreate);

        var result = await _dataRepository.AddOrUpdate(controlObjective);

        return result;
    }

    public async Task<List<atlas.Models.ControlObjective>> BatchCreate(List<ControlObjectiveCreationModel> models)
    {
        ArgumentNullException.ThrowIfNull(models, nameof(models));

        // An empty list throws instead of returning an empty result.
        if (models.Count == 0)
        {
            throw new ArgumentException("List of models to create is empty", nameof(models));
        }

        var createdList = new List<atlas.Models.ControlObjective>();

        // Every model is validated while its entity is built, and the single save comes after the
        // loop, so a ValidationException on any model means none of the batch is written.
        foreach (var model in models)
        {
            createdList.Add(CreateControlObjectiveFrom(model));
        }

        await _dataRepository.AddOrUpdate<atlas.Models.ControlObjective>(createdList);

        return createdList;
    }

    public async Task<atlas.Models.ControlObjective?> Update(int id, ControlObjectiveUpdateModel updatedControlObjective)
    {
        ArgumentNullException.ThrowIfNull(updatedControlObjective, nameof(updatedControlObjective));

        // Ordering by Id gives FirstOrDefaultAsync a defined row to pick.
        var controlObjective = await _dataRepository.Read<atlas.Models.ControlObjective>()
            .Where(x => x.Id == id)
            .OrderBy(x => x.Id)
            .FirstOrDefaultAsync();

        // A missing ID returns null before validation runs, so an invalid model for an unknown ID
        // yields null, not an exception.
        if (controlObjective is null)
        {
            return null;
        }

        // Validate returns an empty string when both checks pass; any other text holds one error
        // line per failed check.
        string validationResult = Validate(updatedControlObjective);
        if (validationResult != string.Empty)
        {
            throw new ValidationException(validationResult);
        }

        controlObjective.Name = updatedControlObjective.Name;
        controlObjective.Description = updatedControlObjective.Description;
        controlObjective.ObjectiveType = updatedControlObjective.ObjectiveType;
        controlObjective.OtherId = updatedControlObjective.OtherId;
        controlObjective.SecurityControlId = updatedControlObjective.SecurityControlId;
        controlObjective.ParentObjectiveId = updatedControlObjective.ParentObjectiveId;

        // Replaces the stored tenant with the current request's tenant, and stamps the update time
        // in UTC and the updating user.
        controlObjective.TenantsId = _requestContext.TenantId;
        controlObjective.DateLastUpdated = DateTime.UtcNow;
        controlObjective.LastUpdatedById = _requestContext.UserId;

        await _dataRepository.AddOrUpdate(controlObjective);

        return controlObjective;
    }

    public async Task<ControlObjectiveServiceResult> BatchUpdate(IEnumerable<ControlObjectiveUpdateModel> models, CancellationToken cancellationToken)
    {
        var result = new ControlObjectiveServiceResult();

        // Materialised once so the count check and the loop do not enumerate the input twice.
        var modelList = models.ToList();

        if (modelList.Count == 0)
        {
            result.Success = false;
            result.ErrorMessage = "No models provided for update.";
            return result;
        }

        var validationResult = new List<atlas.Models.ControlObjective>();

        try
        {
            foreach (var model in modelList)
            {
                // Runs one query per model, so N models cost N reads before the single save; IDs
                // with no match go to FailedUpdates while the rest are still saved.
                var existing = await _dataRepository.Read<atlas.Models.ControlObjective>(null, cancellationToken)
                    .FirstOrDefaultAsync(x => x.Id == model.Id, cancellationToken);

                if (existing != null)
                {
                    // The mapper copies the model's values onto the loaded entity in place; its
                    // configuration decides which fields change.
                    _mapper.Map(model, existing);
                    validationResult.Add(existing);
                }
                else
                {
                    result.FailedUpdates.Add(model.Id);
                }
            }

            if (validationResult.Count > 0)
            {
                _ = await _dataRepository.AddOrUpdate<atlas.Models.ControlObjective>(validationResult, cancellationToken);
                // Holds the IDs of the entities that were passed to the save.
                result.CreatedIds = validationResult.Select(x => x.Id).ToList();
            }
        }
        catch (Exception ex)
        {
            // Logs the error and marks the result as failed, then rethrows so the caller sees the
            // original exception.
            _logger.LogError(ex, "Failed to batch update Objectives");
            result.Success = false;
            result.ErrorMessage = $"Batch update failed: {ex.Message}";
            throw;
        }

        // Example: with three models where one ID is missing, two entities are saved,
        // FailedUpdates holds one ID, Success is false, and the message becomes "Some updates
        // failed." because ??= fills it only when no message is set.
        if (result.FailedUpdates.Count == 0)
        {
            result.Success = true;
        }
        else
        {
            result.Success = false;
            result.ErrorMessage ??= "Some updates failed.";
        }

        return result;
    }

    public async Task<int> Delete(int id)
    {
        var controlObjective = await _dataRepository.Read<atlas.Models.ControlObjective>()
            .Where(x => x.Id == id)
            .FirstOrDefaultAsync();

        // Unlike Find, a missing ID throws ArgumentException.
        if (controlObjective is null)
        {
            throw new ArgumentException("Control objective not found");
        }

        await _dataRepository.Delete(controlObjective);

        return id;
    }

    public async Task<List<int>> BatchDelete(List<int?> ids)
    {
        // Contains becomes a set-membership filter, so IDs with no record simply match nothing.
        // For example, ids [1, 2, 99] with only 1 and 2 stored deletes both and returns [1, 2].
        var objectives = await _dataRepository.Read<atlas.Models.ControlObjective>()
            .Where(controlObjective => ids.Contains(controlObjective.Id))
            .ToListAsync();

        // Throws only when every ID misses; a partial match deletes what it finds without error.
        if (objectives.Count == 0)
        {
            throw new ArgumentException("None of the Control Objectives with the given IDs exist.");
        }

        await _dataRepository.Delete<atlas.Models.ControlObjective>(objectives);

        return objectives.Select(x => x.Id).ToList();
    }

    public async Task<atlas.Models.ControlObjective?> Find(int id)
    {
        var controlObjective = await _dataRepository.Read<atlas.Models.ControlObjective>()
            .Where(x => x.Id == id)
            .FirstOrDefaultAsync();

        return controlObjective;
    }

    #region Private Methods

    /// <summary>
    /// Throws ValidationException before building anything. Every new objective is public, and a
    /// null or empty UUID gets a fresh GUID string, while a given UUID is kept as is.
    /// </summary>
    private atlas.Models.ControlObjective CreateControlObjectiveFrom(ControlObjectiveCreationModel model)
    {
        string validationResult = Validate(model);
        if (validationResult != string.Empty)
        {
            throw new ValidationException(validationResult);
        }

        var controlObjective = new atlas.Models.ControlObjective
        {
            IsPublic = true,
            Name = model.Name,
            Description = model.Description,
            ObjectiveType = model.ObjectiveType,
            OtherId = model.OtherId,
            SecurityControlId = model.SecurityControlId,
            ParentObjectiveId = model.ParentObjectiveId,
            TenantsId = _requestContext.TenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = _requestContext.UserId,
            LastUpdatedById = _requestContext.UserId,
            UUID = string.IsNullOrEmpty(model.UUID) ? Guid.NewGuid().ToString() : model.UUID
        };

        return controlObjective;
    }

    /// <summary>
    /// A null model throws instead of being reported as a message. A name of "   " trims to empty
    /// and fails. When both fields fail, the result is two lines, each ending in a newline.
    /// </summary>
    private static string Validate(ControlObjectiveBaseModel model)
    {
        if (model == null)
        {
            throw new ArgumentNullException(nameof(model), "Control objective model cannot be null.");
        }

        var errorMsg = new StringBuilder();

        if (string.IsNullOrWhiteSpace(model.Name?.Trim()))
        {
            errorMsg.AppendLine("Objective name is required.");
        }

        if (string.IsNullOrWhiteSpace(model.Description?.Trim()))
        {
            errorMsg.AppendLine("Objective description is required.");
        }

        return errorMsg.ToString();
    }

    #endregion
}
