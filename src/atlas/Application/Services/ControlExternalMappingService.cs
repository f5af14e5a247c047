/*
 * Reads, creates, updates and deletes the external mappings attached to security controls, and
 * reports per-catalog status counts for a security plan. Every query goes through the injected
 * data repository; the two reporting methods run raw SQL on the repository's DbContext. Creation
 * paths share CreateControlMappingFrom and all writes pass through Validate before anything is
 * saved. Tenant and user ids stamped on written rows come from the request context captured in the
 * constructor, so a service instance belongs to a single request.
 */
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using AutoMapper;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Microsoft.Rest;
using OneOf;
using System.Text;
using Atlas.Application.Services;
using Microsoft.Data.SqlClient;
using Atlas.ResponseModels;

namespace Atlas.Application.Services;

public partial class ControlExternalMappingService : IControlExternalMappingService
{
    private readonly RequestContext _requestContext;
    private readonly IAtlasDataRepository _dataRepository;
    private readonly IMapper _mapper;
    private readonly ILogger<ControlExternalMappingService> _logger;
    public ControlExternalMappingService(RequestContextAccessor requestContextAccessor, IAtlasDataRepository dataRepository, IMapper mapper, ILogger<ControlExternalMappingService> logger)
    {
        // The request context is read once here, so later tenant and user stamps reflect the
        // request active when the service was built.
        _requestContext = requestContextAccessor.RequestContext;
        _dataRepository = dataRepository;
        _mapper = mapper;
        _logger = logger;
    }
    public async Task<List<controlExternalMappings>> GetByControl(int controlId, CancellationToken cancellationToken = default)
    {
        var result = await _dataRepository.Read<controlExternalMappings>(null, cancellationToken)
                    .Where(x => x.ParentControlId == controlId)
                    .OrderBy(s => s.Title)
                    .ToListAsync(cancellationToken);
        return result;
    }

    /// <summary>
    /// Returns an empty list when the implementation id does not exist, because the inner query
    /// then yields no control ids.
    /// </summary>
    public async Task<List<controlExternalMappings>> GetByControlImplementation(int controlImplementationId, CancellationToken cancellationToken = default)
    {
        // The mappings of the control the implementation implements.
        var controlIds = _dataRepository.Read<controlImplementation>(null, cancellationToken)
                    .Where(x => x.Id == controlImplementationId)
                    .Select(x => (int?)x.ControlID);
        var result = await _dataRepository.Read<controlExternalMappings>(null, cancellationToken)
                    .Where(x => controlIds.Contains(x.ParentControlId))
                    .OrderBy(s => s.Title)
                    .ToListAsync(cancellationToken);
        return result;
    }

    /// <summary>
    /// Unlike the other lookups this takes no cancellation token, so the query cannot be cancelled
    /// by the caller.
    /// </summary>
    public async Task<List<controlExternalMappings>> GetByCatalog(int catalogId)
    {
        // The mappings of every control in the catalog.
        var controlIds = _dataRepository.Read<security_controls>()
                    .Where(x => x.CatalogueID == catalogId)
                    .Select(x => (int?)x.Id);
        var result = await _dataRepository.Read<controlExternalMappings>()
                    .Where(x => controlIds.Contains(x.ParentControlId))
                    .OrderBy(s => s.Title)
                    .ToListAsync();
        return result;
    }

    /// <summary>
    /// Create new control mappings
    /// </summary>
    /// <param name="controlMappingToCreate"></param>
    /// <returns>New control mapping entity</returns>
    /// <exception cref="ValidationException"></exception>
    public async Task<controlExternalMappings> Create(ControlExternalMappingCreationModel controlMappingToCreate)
    {
        ArgumentNullException.ThrowIfNull(controlMappingToCreate, nameof(controlMappingToCreate));
        // Validation happens inside CreateControlMappingFrom, so an invalid model throws
        // ValidationException before anything reaches the repository.
        var newControlMapping = CreateControlMappingFrom(controlMappingToCreate);
        return await _dataRepository.AddOrUpdate(newControlMapping);
    }

    /// <summary>
    /// Batch create multiple control mappings
    /// </summary>
    /// <param name="models">List of control mapping creation models</param>
    /// <returns>List of created control mapping entities</returns>
    public async Task<List<controlExternalMappings>> BatchCreate(List<ControlExternalMappingCreationModel> models)
    {
        ArgumentNullException.ThrowIfNull(models, nameof(models));
        if (models.Count == 0)
        {
            throw new ArgumentException("List of models to create is empty", nameof(models));
        }

        var controlMappings = new List<controlExternalMappings>();
        // Every model is validated and built before the single save below, so one invalid model
        // throws and none of the batch is saved.
        foreach (var model in models)
        {
            var newControlMapping = CreateControlMappingFrom(model);
            controlMappings.Add(newControlMapping);
        }

        await _dataRepository.AddOrUpdate<controlExternalMappings>(controlMappings);

        // The same entity instances passed to the repository are returned, so callers see whatever
        // the save wrote back onto them.
        return controlMappings;
    }

    /// <summary>
    /// Updates a specific control mapping
    /// </summary>
    /// <param name="id">The id of the Control mapping</param>
    /// <returns>Control mapping entity</returns>
    /// <exception cref="ValidationException"></exception>
    public async Task<controlExternalMappings> Update(int id, ControlExternalMappingUpdateModel updatedControlMapping)
    {
        ArgumentNullException.ThrowIfNull(updatedControlMapping, nameof(updatedControlMapping));
        var controlMapping = await _dataRepository.Read<controlExternalMappings>()
            .Where(x => x.Id == id)
            .OrderBy(x => x.Id)
            .FirstOrDefaultAsync();

        // A missing id returns null rather than throwing, and it is checked before validation, so
        // an invalid model for a missing id still yields null.
        if (controlMapping == null)
        {
            return null!;
        }

        var validationResult = Validate(updatedControlMapping);
        if (validationResult != string.Empty)
        {
            throw new ValidationException(validationResult);
        }

        controlMapping.ControlId = updatedControlMapping.ControlId;
        controlMapping.Title = updatedControlMapping.Title;
        controlMapping.Catalog = updatedControlMapping.Catalog;
        controlMapping.MappingType = updatedControlMapping.MappingType;
        controlMapping.Notes = updatedControlMapping.Notes;
        controlMapping.ParentControlId = updatedControlMapping.ParentControlId;
        // The tenant is overwritten with the caller's tenant on every update; UUID, IsPublic,
        // DateCreated and CreatedById keep their stored values.
        controlMapping.TenantsId = _requestContext.TenantId;
        controlMapping.DateLastUpdated = DateTime.UtcNow;
        controlMapping.LastUpdatedById = _requestContext.UserId;
        await _dataRepository.AddOrUpdate(controlMapping);

        return controlMapping;
    }

    /// <summary>
    /// Batch update multiple control mappings
    /// </summary>
    /// <param name="models">Collection of control mapping update models</param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Service result with created/updated control mapping entities</returns>
    public async Task<ControlExternalMappingServiceResult> BatchUpdate(IEnumerable<ControlExternalMappingUpdateModel> models, CancellationToken cancellationToken)
    {
        var result = new ControlExternalMappingServiceResult();
        var createdControlMappings = new List<controlExternalMappings>();

        // Materialised once so the count check and the loop enumerate the same items; a null
        // sequence throws here, outside the try block, so it is not turned into an error result.
        var modelsList = models.ToList();
        if (modelsList.Count == 0)
        {
            result.Success = false;
            result.ErrorMessage = "No models provided for update.";
            return result;
        }

        try
        {
            // Separate models into updates
            foreach (var model in modelsList)
            {
                // One database read per model, so a batch of N models costs N lookups before the
                // single save.
                var controlMapping = await _dataRepository.Read<controlExternalMappings>(null, cancellationToken)
                    .FirstOrDefaultAsync(x => x.Id == model.Id, cancellationToken);

                // A model fails if its id matches no row or Validate returns any text; failures
                // are recorded and the loop continues, so valid models are still saved. Example:
                // ids 3, 7, 9 where 7 is missing gives FailedUpdates [7], rows 3 and 9 saved,
                // Success false.
                if (controlMapping != null && Validate(model) == string.Empty)
                {
                    // Update existing control mapping
                    _mapper.Map(model, controlMapping);
                    controlMapping.DateLastUpdated = DateTime.UtcNow;
                    controlMapping.LastUpdatedById = _requestContext.UserId;
                    createdControlMappings.Add(controlMapping);
                }
                else
                {
                    result.FailedUpdates.Add(model.Id);
                }
            }

            // Batch update existing control mappings
            if (createdControlMappings.Count > 0)
            {
                await _dataRepository.AddOrUpdate<controlExternalMappings>(createdControlMappings, cancellationToken);
                // Despite the name, CreatedIds holds the ids of the rows that were updated.
                result.CreatedIds = createdControlMappings.Select(x => x.Id).ToList();
            }
        }
        catch (Exception ex)
        {
            // Any exception from reads, mapping or the save ends the whole call with Success
            // false; FailedUpdates may already hold ids recorded before the failure.
            _logger.LogError(ex, "Failed to batch update external mappings");
            result.Success = false;
            result.ErrorMessage = $"Batch update failed: {ex.Message}";
            return result;
        }

        // Determine success based on whether there were any failures
        if (result.FailedUpdates.Count == 0)
        {
            result.Success = true;
        }
        else
        {
            result.Success = false;
            // The fallback message is applied only when no message has been set.
            result.ErrorMessage ??= "Some updates failed.";
        }

        return result;
    }

    public async Task<int> Delete(int id)
    {
        var controlMapping = await _dataRepository.Read<controlExternalMappings>()
            .Where(x => x.Id == id)
            .FirstOrDefaultAsync();

        if (controlMapping == null)
        {
            // Unlike Update and Find, a missing id here throws instead of returning null.
            throw new ArgumentException("Control external mappings not found");
        }
        await _dataRepository.Delete(controlMapping);

        // The id passed in is returned; it equals the deleted row's id because the lookup matched
        // on it.
        return id;
    }

    /// <summary>
    /// Batch delete multiple control mappings by their IDs
    /// </summary>
    /// <param name="ids">List of control mapping IDs to delete</param>
    /// <returns>List of IDs that were successfully deleted</returns>
    public async Task<List<int>> BatchDelete(List<int?> ids)
    {
        // The id list becomes an IN filter in the query; ids that match no row are skipped without
        // error.
        var controlMappings = await _dataRepository.Read<controlExternalMappings>()
            .Where(controlMapping => ids.Contains(controlMapping.Id))
            .ToListAsync();

        // The call fails only when no id matched; a partly matching list deletes what exists, and
        // callers compare the returned ids with their input to spot the rest.
        if (controlMappings.Count == 0)
        {
            throw new InvalidOperationException("None of the control external pappings with the given IDs exist.");
        }

        // Delete the found control mappings
        await _dataRepository.Delete<controlExternalMappings>(controlMappings);

        // Return the successfully deleted IDs
        return controlMappings.Select(x => x.Id).ToList();
    }

    /// <summary>
    /// Returns null when no mapping has this id.
    /// </summary>
    public async Task<controlExternalMappings> Find(int id)
    {
        var controlMapping = await _dataRepository.Read<controlExternalMappings>()
            .Where(x => x.Id == id)
            .FirstOrDefaultAsync();
        return controlMapping;
    }

    private controlExternalMappings CreateControlMappingFrom(ControlExternalMappingCreationModel model)
    {
        var validationResult = Validate(model);
        if (validationResult != string.Empty)
        {
            throw new ValidationException(validationResult);
        }
        // New mappings are always public, and DateCreated and DateLastUpdated each read the clock
        // separately, so they can differ slightly.
        var newControlMapping = new controlExternalMappings
        {
            IsPublic = true,
            ControlId = model.ControlId,
            Title = model.Title,
            Catalog = model.Catalog,
            MappingType = model.MappingType,
            Notes = model.Notes,
            ParentControlId = model.ParentControlId,
            TenantsId = _requestContext.TenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = _requestContext.UserId,
            LastUpdatedById = _requestContext.UserId,
            UUID = string.IsNullOrEmpty(model.UUID) ? Guid.NewGuid().ToString() : model.UUID
        };
        return newControlMapping;
    }
    /// <summary>
    /// Validates a control mapping model to ensure all required fields are present and valid.
    /// </summary>
    /// <param name="model"></param>
    /// <returns>Any validation errors, if valid, then returns an empty string. </returns>
    private static string Validate(ControlExternalMappingBaseModel model)
    {
        // A null model throws rather than producing a message, so callers only ever receive text
        // for a non-null model.
        if (model == null)
        {
            throw new ArgumentNullException(nameof(model), "Control external mapping model cannot be null.");
        }

        // Each failed rule adds its own line, so several problems are reported together; an empty
        // result means valid. Example: Title "  " and ParentControlId 0 give two lines, title
        // required and parent id greater than 0. MappingType and Notes are not checked.
        var sb = new StringBuilder();
        if (string.IsNullOrWhiteSpace(model.ControlId?.Trim()))
        {
            sb.AppendLine($"Control ID is required.");
        }
        if (string.IsNullOrWhiteSpace(model.Title?.Trim()))
        {
            sb.AppendLine($"Title is required.");
        }
        if (string.IsNullOrWhiteSpace(model.Catalog?.Trim()))
        {
            sb.AppendLine($"Catalog is required.");
        }
        if (model.ParentControlId <= 0)
        {
            sb.AppendLine($"Parent Control ID must be greater than 0.");
        }
        return sb.ToString();
    }

    /// <summary>
    /// Gets the total counts for a specific external catalog considering the implementation's status
    /// </summary>
    /// <param name="id">The ID of the security plan</param>
    /// <returns>List of ExternalMappingResponseModel with the total count per status</returns>
    public async Task<List<ExternalMappingResponseModel>> GetMappingCountsByStatus(int id)
    {
        // Setting query data parameters
        int tenantId = _requestContext.TenantId;
        // Values are passed as SQL parameters rather than spliced into the text; the tenant filter
        // limits results to the caller's tenant.
        var queryParameters = new[]
        {
                                new SqlParameter("@Id", id),
                        new SqlParameter("@TenantId", tenantId)
        };

        // One row per catalog. Each CASE without ELSE yields NULL for other statuses and COUNT
        // skips NULLs, so every column counts only its status, while Total counts all joined rows,
        // including statuses not listed. A mapping is counted once per implementation of its
        // control in the plan: two mappings on a control with one Planned implementation give
        // Total 2 and Planned 2.
        var sql = @"
                        SELECT CEM.Catalog, COUNT(*) AS Total, 
                        COUNT(CASE WHEN CI.Status = 'Fully Implemented' THEN 1 END) AS FullyImplemented,
                        COUNT(CASE WHEN CI.Status = 'Partially Implemented' THEN 1 END) AS PartiallyImplemented,
                        COUNT(CASE WHEN CI.Status = 'Not Implemented' THEN 1 END) AS NotImplemented,
                        COUNT(CASE WHEN CI.Status = 'Not Applicable' THEN 1 END) AS NotApplicable,
                        COUNT(CASE WHEN CI.Status = 'Planned' THEN 1 END) AS Planned,
                        COUNT(CASE WHEN CI.Status = 'In Remediation' THEN 1 END) AS InRemediation,
                        COUNT(CASE WHEN CI.Status = 'Inherited' THEN 1 END) AS Inherited,
                        COUNT(CASE WHEN CI.Status = 'Archived' THEN 1 END) AS Archived,
                        COUNT(CASE WHEN CI.Status = 'Risk Accepted' THEN 1 END) AS RiskAccepted 
                        FROM ControlExternalMappings CEM
                        JOIN SecurityControls SC ON SC.Id = CEM.ParentControlId
                        JOIN ControlImplementation CI ON CI.ControlID = SC.Id
                        WHERE CI.ParentId = @Id AND CI.ParentModule = 'securityplans' AND CI.TenantsId = @TenantId
                        GROUP BY CEM.Catalog;
              ";

        var dbContext = _dataRepository.GetDbContext();

        // The selected column names must match the properties of ExternalMappingResponseModel for
        // the rows to map onto it.
        var results = await dbContext.Database
            .SqlQueryRaw<ExternalMappingResponseModel>(sql, queryParameters)
            .ToListAsync();
        return results;
    }

    /// <summary>
    /// Gets the externally mapped controls of a security plan whose implementation is still open
    /// </summary>
    /// <param name="id">The ID of the security plan</param>
    /// <returns>List of ExternalMappingImpactModel with the mapping count per control implementation</returns>
    public async Task<List<ExternalMappingImpactModel>> GetImpactAcrossExternalMappings(int id)
    {
        // Setting query data parameters
        int tenantId = _requestContext.TenantId;
        var queryParameters = new[]
        {
                                new SqlParameter("@Id", id),
                        new SqlParameter("@TenantId", tenantId)
        };

        // Rows are grouped per control implementation, so Total is the number of external mappings
        // on that control; implementations that are fully implemented, not applicable, inherited
        // or archived are left out.
        var sql = @"
                        SELECT SC.ControlId, CI.Id, SC.Title, CI.Status, COUNT(*) AS Total
                        FROM SecurityControls SC
                        JOIN ControlExternalMappings CEM ON CEM.ParentControlId = SC.Id
                        JOIN ControlImplementation CI ON CI.ControlID = SC.Id
                        WHERE CI.ParentId = @Id AND CI.ParentModule = 'securityplans' AND CI.TenantsId = @TenantId AND Status != 'Fully Implemented' AND Status != 'Not Applicable' AND Status != 'Inherited' AND Status != 'Archived'
                        GROUP BY SC.ControlId, CI.Id, SC.Title, CI.[Status];
              ";

        var dbContext = _dataRepository.GetDbContext();

        // As above, the column aliases must match ExternalMappingImpactModel's properties for
        // SqlQueryRaw to fill them.
        var results = await dbContext.Database
            .SqlQueryRaw<ExternalMappingImpactModel>(sql, queryParameters)
            .ToListAsync();
        return results;
    }
}
