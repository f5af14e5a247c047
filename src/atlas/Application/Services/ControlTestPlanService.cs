/*
 * Creates, reads, updates and deletes control test plans through a generic data repository,
 * stamping tenant and user ids from the current request context on every write. Single and batch
 * creation validate each model with a shared check that Test and TestId are not blank, then build
 * entities with UTC timestamps and a new GUID when no UUID is supplied. Single updates copy fields
 * by hand, while batch updates map each model onto its stored entity and report ids that could not
 * be found in a result object. Deletes load the entities first and throw when nothing matches.
 */
using atlas.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Application.Services;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Atlas.ResponseModels;
using AutoMapper;

namespace Atlas.Application.Services;

public class ControlTestPlanService : IControlTestPlanService
{
    private readonly IAtlasDataRepository _dataRepository;
    private readonly RequestContext _requestContext;
    private readonly IMapper _mapper;
    private readonly ILogger<ControlTestPlanService> _logger;
    
    public ControlTestPlanService(IAtlasDataRepository dataRepository,
        RequestContextAccessor requestContextAccessor, IMapper mapper, ILogger<ControlTestPlanService> logger)
    {
        _dataRepository = dataRepository;
        // The request context is read once at construction, so the tenant and user ids written by
        // every method come from this single instance.
        _requestContext = requestContextAccessor.RequestContext;
        _mapper = mapper;
        _logger = logger;
    }

    public async Task<List<ControlTestPlan>> GetByControl(int securityControlId)
    {
        // Plans are ordered by TestId and then by Test; a control with no plans yields an empty
        // list.
        return await _dataRepository
            .Read<ControlTestPlan>()
            .Where(x => x.SecurityControlId == securityControlId)
            .OrderBy(s => s.TestId).ThenBy(s => s.Test)
            .ToListAsync();
    }

    public async Task<ControlTestPlan> Create(ControlTestPlanCreateModel model)
    {
        if (model == null)
        {
            throw new ArgumentNullException(nameof(model));
        }

        // Validate returns an empty string when the model is valid, otherwise all messages joined
        // by newlines, so one ValidationException carries every problem at once.
        var validationResult = Validate(model);
        if (!string.IsNullOrEmpty(validationResult))
        {
            throw new ValidationException(validationResult);
        }

        // This initializer is built inline rather than through CreateControlTestPlanFrom and does
        // not set IsPublic, so a field added to one should be checked against the other.
        var testPlan = new ControlTestPlan
        {
            Test = model.Test,
            TestId = model.TestId,
            SecurityControlId = model.SecurityControlId,
            DefaultText = model.DefaultText,
            TenantsId = _requestContext.TenantId,
            OtherId = model.OtherId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = _requestContext.UserId,
            LastUpdatedById = _requestContext.UserId,
            UUID = string.IsNullOrEmpty(model.UUID) ?  Guid.NewGuid().ToString() :model.UUID
        };
        
        return await _dataRepository.AddOrUpdate<ControlTestPlan>(testPlan);
    }

    public async Task<List<ControlTestPlan>> BatchCreate(List<ControlTestPlanCreateModel> models)
    {
        if (models == null)
        {
            throw new ArgumentException("Model collection to batch-create is null");
        }

        if (models.Count == 0)
        {
            throw new ArgumentException("Model collection to batch-create is empty");
        }

        var testPlansToCreate = new List<ControlTestPlan>();
    
        // Each model is validated before anything is saved; the first invalid model throws and,
        // since the save follows the loop, no plan from the batch is stored.
        foreach (var currentModel in models)
        {
            var validationResult = Validate(currentModel);
            if (!string.IsNullOrEmpty(validationResult))
            {
                throw new ValidationException(validationResult);
            }
            var testPlan = CreateControlTestPlanFrom(currentModel);
            testPlansToCreate.Add(testPlan);
        }
            
        // All built plans go to the repository in one call, and the same list is returned to the
        // caller.
        await _dataRepository.AddOrUpdate<ControlTestPlan>(testPlansToCreate);
        return testPlansToCreate;
    }

    public async Task<ControlTestPlan> Update(int id, ControlTestPlanUpdateModel model)
    {
        // The lookup runs before validation, so a missing id is reported as not found even when
        // the model is also invalid.
        var testPlan = await _dataRepository
            .Read<ControlTestPlan>()
            .FirstOrDefaultAsync(x => x.Id == id);
        if (testPlan == null)
        {
            throw new ArgumentException("Test plan not found");
        }
        
        var validationResult = Validate(model);
        if (!string.IsNullOrEmpty(validationResult))
        {
            throw new ValidationException(validationResult);
        }
        
        testPlan.Test = model.Test;
        testPlan.TestId = model.TestId;
        testPlan.DefaultText = model.DefaultText;
        testPlan.OtherId = model.OtherId;
        testPlan.SecurityControlId = model.SecurityControlId;
        // The tenant id is overwritten with the current request's tenant, while UUID and the
        // creation fields keep their stored values.
        testPlan.TenantsId = _requestContext.TenantId;
        testPlan.DateLastUpdated = DateTime.UtcNow;
        testPlan.LastUpdatedById = _requestContext.UserId;
        
        return await _dataRepository.AddOrUpdate<ControlTestPlan>(testPlan);
    }

    public async Task<ControlTestPlanServiceResult> BatchUpdate(IEnumerable<ControlTestPlanUpdateModel> models, CancellationToken cancellationToken)
    {
        var result = new ControlTestPlanServiceResult();
        var testPlansToCreate = new List<ControlTestPlan>();
        // The input is materialized once so that counting and iterating do not enumerate it twice;
        // an empty input returns a failed result instead of throwing.
        var updateModels = models.ToList();

        if (updateModels.Count == 0)
        {
            result.Success = false;
            result.ErrorMessage = "No models provided for update.";
            return result;
        }

        try
        {
            foreach (var model in updateModels)
            {
                // One query per model, each honoring the cancellation token.
                var testPlan = await _dataRepository.Read<ControlTestPlan>()
                    .FirstOrDefaultAsync(x => x.Id == model.Id, cancellationToken);

                if (testPlan != null)
                {
                    // The mapper copies the model onto the loaded entity; which fields change
                    // depends on the mapping configuration, since no timestamps or user ids are
                    // set here.
                    _mapper.Map(model, testPlan);
                    testPlansToCreate.Add(testPlan);
                }
                else
                {
                    // Unknown ids are recorded and the loop moves on, so the remaining models are
                    // still saved.
                    result.FailedUpdates.Add(model.Id);
                }
            }

            if (testPlansToCreate.Count > 0)
            {
                await _dataRepository.AddOrUpdate<ControlTestPlan>(testPlansToCreate, cancellationToken);
                // Despite its name, CreatedIds holds the ids of the updated plans.
                result.CreatedIds = testPlansToCreate.Select(testPlan => testPlan.Id).ToList();
            }
        }
        catch (Exception ex)
        {
            // The exception is logged and rethrown, so the caller gets the exception, not this
            // result.
            _logger.LogError(ex, "Failed to batch update Parameters");
            result.Success = false;
            result.ErrorMessage = $"Batch update failed: {ex.Message}";
            throw;
        }

        // For example, three models with one unknown id save two plans, list that id in
        // FailedUpdates, set Success to false and set the message to "Some updates failed.".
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
        var entity = await _dataRepository.Read<ControlTestPlan>().FirstOrDefaultAsync(x => x.Id == id);
        if (entity == null)
        {
            throw new ArgumentException("Test Plan not found");
        }
        
        await _dataRepository.Delete<ControlTestPlan>(entity);
        return id;
    }

    public async Task<List<int>> BatchDelete(List<int?> ids)
    {
        // Null entries and ids with no stored plan match nothing; given 4, 9 and null where only 4
        // exists, plan 4 is deleted and the list holding 4 is returned.
        var entities = await _dataRepository.Read<ControlTestPlan>()
            .Where(controlTestPlan => ids.Contains(controlTestPlan.Id))
            .ToListAsync();

        // The method throws only when no id matches at all.
        if (entities.Count == 0)
        {
            throw new ArgumentException("None of the Control Test Plans with the given IDs exist.");
        }

        await _dataRepository.Delete<ControlTestPlan>(entities);
        
        return entities.Select(controlTestPlan => controlTestPlan.Id).ToList();
    }

    /// <summary>
    /// Returns null for an unknown id, unlike Update and Delete, which throw.
    /// </summary>
    public async Task<ControlTestPlan> Find(int id)
    {
        return await _dataRepository
            .Read<ControlTestPlan>()
            .FirstOrDefaultAsync(x => x.Id == id);
    }

    /// <summary>
    /// A null model throws rather than returning a message; a Test or TestId that is empty or only
    /// whitespace adds its own message line.
    /// </summary>
    private static string Validate(ControlTestPlanBaseModel ctrl)
    {

        if (ctrl == null)
        {
            throw new ArgumentNullException(nameof(ctrl), "Control test plan model cannot be null.");
        }
        
        var validationMessage = new StringBuilder();

        if (string.IsNullOrWhiteSpace(ctrl.Test?.Trim()))
        {
            validationMessage.AppendLine("Test is required.");
        }

        if (string.IsNullOrWhiteSpace(ctrl.TestId?.Trim()))
        {
            validationMessage.AppendLine("Test ID is required.");
        }

        return validationMessage.ToString();
    }
    
    /// <summary>
    /// Used by BatchCreate; unlike Create, it marks the new plan as public.
    /// </summary>
    private ControlTestPlan CreateControlTestPlanFrom(ControlTestPlanCreateModel testPlan)
    {
        var controlTestPlan = new ControlTestPlan
        {
            IsPublic = true, 
            Test = testPlan.Test,
            TestId = testPlan.TestId,
            DefaultText = testPlan.DefaultText,
            OtherId = testPlan.OtherId,
            SecurityControlId = testPlan.SecurityControlId,
            TenantsId = _requestContext.TenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = _requestContext.UserId,
            LastUpdatedById = _requestContext.UserId,
            UUID = string.IsNullOrEmpty(testPlan.UUID) ? Guid.NewGuid().ToString() : testPlan.UUID
        };

        return controlTestPlan;
    }
}
