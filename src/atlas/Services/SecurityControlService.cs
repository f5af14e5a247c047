/*
 * Reads, creates, updates and deletes security controls one at a time or in batches, and runs
 * per-family count reports over their implementations. Writes go through the data repository, then
 * add an audit entry through the history service and a time-travel snapshot holding the control
 * serialized as JSON. Batch paths do both steps in bulk through PostProcess. Batch creation saves
 * the controls first so they have Ids, then passes the child models to their own services carrying
 * those Ids. Owner and dependency checks guard the single-record and by-catalogue deletes through
 * DeleteRecords. The request context supplies the user and tenant ids stamped on records and used
 * to scope the raw SQL reports.
 */
using Atlas.Application.Entities;
using Atlas.Application.Exceptions;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Application.Services;
using atlas.Helpers;
using atlas.Models;
using atlas.ViewModels;
using Atlas.Models;
using Atlas.Models.Contracts;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Linq.Expressions;
using System.Text;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Microsoft.Data.SqlClient;
using OneOf;

namespace atlas.Services
{
    /// <summary>
    /// Every write stamps user and tenant ids taken from one request context, read once in the
    /// constructor, so an instance belongs to a single request's user.
    /// </summary>
    public class SecurityControlService : ISecurityControlService
    {
        private readonly ICciService _cciService;
        private readonly IControlObjectiveService _controlObjectiveService;
        private readonly IControlParameterService _controlParameterService;
        private readonly IControlTestPlanService _controlTestPlanService;
        private readonly IControlExternalMappingService _externalMappingService;
        private readonly IAtlasDataRepository _dataRepository;
        private readonly IHistoryService _historyService;
        private readonly IMapper _mapper;
        /// <summary>
        /// Holds the context object taken from the accessor at construction; UserId, TenantId and
        /// IsAdmin are read from it whenever a method needs them.
        /// </summary>
        private readonly RequestContext _requestContext;
        private readonly ILogger<SecurityControlService> _logger;

        public SecurityControlService(IHistoryService historyService, IAtlasDataRepository dataRepository,
            RequestContextAccessor requestContextAccessor, IMapper mapper, IControlParameterService controlParameterService,
            IControlObjectiveService controlObjectiveService, IControlTestPlanService controlTestPlanService,
            IControlExternalMappingService externalMappingService, ICciService cciService, ILogger<SecurityControlService> logger)
        {
            // Construction fails with ArgumentException when the context has no user name, so no
            // instance can be built for a context without one.
            if (string.IsNullOrEmpty(requestContextAccessor.RequestContext.UserName))
            {
                throw new ArgumentException("UserName in the request context cannot be null or empty",
                    nameof(requestContextAccessor));
            }

            _dataRepository = dataRepository;
            _historyService = historyService;
            _requestContext = requestContextAccessor.RequestContext;
            _mapper = mapper;
            _controlParameterService = controlParameterService;
            _controlObjectiveService = controlObjectiveService;
            _controlTestPlanService = controlTestPlanService;
            _externalMappingService = externalMappingService;
            _cciService = cciService;
            _logger = logger;
        }

        /// <summary>
        /// Returns null when no row has the id, and in that case writes no audit entry; a "View"
        /// audit entry is written only for a control that was found.
        /// </summary>
        public async Task<security_controls> Get(int id, bool resolveParameters)
        {
            var securityControl = await _dataRepository.Read<security_controls>()
                .Where(x => x.Id == id)
                .FirstOrDefaultAsync();

            if (securityControl is null) return null;
            if (resolveParameters)
            {
                var parameters = await _controlParameterService.GetByControl(securityControl.Id);
                // With no parameters the description is returned as stored; otherwise the returned
                // entity's Description holds the text after the parameter service resolves its
                // interpolated parameters.
                if (parameters.Count > 0)
                {
                    securityControl.Description = _controlParameterService.ResolveInterpolatedParameters(parameters, securityControl.Description);
                }
            }
            await _historyService.CreateAuditLog("security-controls", securityControl.Id, "View");

            return securityControl;
        }

        /// <summary>
        /// Unlike BatchCreate, bad input is reported through Success = false and ErrorMessage
        /// rather than an exception.
        /// </summary>
        public async Task<SecurityControlServiceResult> Create(SecurityControlCreationModel model)
        {
            var result = new SecurityControlServiceResult();
            if (model is null)
            {
                result.Success = false;
                result.ErrorMessage = "Model cannot be null.";
                return result;
            }

            var validationMessage = Validate(model);
            if (!string.IsNullOrEmpty(validationMessage))
            {
                result.Success = false;
                result.ErrorMessage = validationMessage;
                return result;
            }

            var catalogue = await _dataRepository.Read<catalogues>().FirstOrDefaultAsync(x => x.Id == model.CatalogueId);
            // The duplicate check runs only for catalogues that set RequireUniqueControlId; it
            // compares against controls already stored in the catalogue, using the exact,
            // case-sensitive match in HasDuplicateControlId.
            if (catalogue.RequireUniqueControlId) {
                // look for a duplicated control in the db and fail if found.
                bool exists = HasDuplicateControlId(model, catalogue.Id);
                if (exists)
                {
                    result.Success = false;
                    result.ErrorMessage = "Control ID already exists in the catalogue.";
                    return result;
                }

            }
            // The audit entry and the snapshot both use securityControl.Id, so they follow the
            // save; the snapshot serializes the entity as it stands after the save.
            var securityControl = CreateSecurityControlFrom(model);
            await _dataRepository.AddOrUpdate(securityControl);
            await _historyService.CreateAuditLog("security-controls", securityControl.Id, "Create");
            await CreateTimeTravelLink(securityControl);

            result.Control = securityControl;
            result.Success = true;
            return result;
        }

        /// <summary>
        /// Creates multiple Security Controls in a batch. This method is designed for high-performance bulk creation.
        /// </summary>
        /// <param name="securityControlsToCreate">The list of Security Controls to create.</param>
        /// <returns>A task that represents the asynchronous batch create operation. The task result contains the list of created SecurityControl records.</returns>
        public async Task<List<security_controls>> BatchCreate(List<SecurityControlCreationModel> securityControlsToCreate)
        {
            // A null or empty list throws instead of returning a failure result, and nothing is
            // written in that case.
            ArgumentNullException.ThrowIfNull(securityControlsToCreate);
            if (securityControlsToCreate.Count == 0)
            {
                throw new ArgumentException("List of Security Controls to create is empty", nameof(securityControlsToCreate));
            }

            List<security_controls> entities;
            try
            {
                // Step 1: Validate all models and create the main security control entities.
                entities = ValidateAndCreateSecurityControls(securityControlsToCreate);

                // Step 2: Process and batch-create all related child entities.
                await ProcessRelatedEntities(entities, securityControlsToCreate);
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, "Failed to batch create Security Controls");
                throw;
            }

            // Reached only when validation, the control save and all child batches completed, so
            // audit entries and snapshots are written for a fully processed batch; exceptions are
            // logged and rethrown as they are.
            await PostProcess(entities, "Create");

            return entities;
        }

        /// <summary>
        /// Validates and creates Security Controls in a batch operation.
        /// This method performs the initial validation of security control models and creates the corresponding entities.
        /// </summary>
        /// <param name="securityControlsToCreate">List of Security Control creation models to validate and create</param>
        /// <returns>List of created Security Control entities</returns>
        private List<security_controls> ValidateAndCreateSecurityControls(List<SecurityControlCreationModel> securityControlsToCreate)
        {
            // The whole list is validated and turned into entities before anything is saved, so a
            // ValidationException from any model leaves the database untouched by this method.
            var securityControls = new List<security_controls>();
            foreach (var model in securityControlsToCreate)
            {
                var validationMessage = Validate(model);
                if (!string.IsNullOrEmpty(validationMessage))
                {
                    throw new ValidationException(validationMessage);
                }

                // The catalogue is read synchronously, once per model; when it cannot be found,
                // the uniqueness checks below are skipped for that model.
                var catalogue = _dataRepository.Read<catalogues>().FirstOrDefault(x => x.Id == model.CatalogueId);
                if (catalogue is not null && catalogue.RequireUniqueControlId)
                {
                    // Bulk duplicate control ids checks
                    var duplicateControlIds = securityControlsToCreate
                        .GroupBy(x => x.ControlId)
                        .Where(x => x.Count() > 1)
                        .Select(x => x.Key);

                    // Groups the whole input list by ControlId, so duplicates are caught within
                    // the batch before the database is consulted. Example: ControlIds "AC-1",
                    // "AC-1", "AC-2" give a group "AC-1" of count 2 and the batch throws. Models
                    // with a null ControlId fall into one group, so two of them also count as
                    // duplicates.
                    if (duplicateControlIds.Any())
                    {
                        throw new ValidationException("Duplicate Control IDs found in the model.");
                    }

                    // This checks against the database. It must be called for each control.
                    bool exists = HasDuplicateControlId(model, model.CatalogueId);
                    // Checks each model against controls already stored in its catalogue; the
                    // in-batch grouping above cannot see stored rows.
                    if (exists)
                    {
                        throw new ValidationException("Control ID already exists in the catalogue.");
                    }
                }

                var securityControl = CreateSecurityControlFrom(model);
                securityControls.Add(securityControl);
            }

            // One save for all entities, blocking on the async call with Wait; a failure inside it
            // therefore surfaces wrapped in an AggregateException, which BatchCreate logs and
            // rethrows.
            _dataRepository.AddOrUpdate<security_controls>(securityControls).Wait();
            return securityControls;
        }

        /// <summary>
        /// Processes and creates all entities related to the main Security Control entities.
        /// This method handles the creation of all associated child entities (parameters, objectives, test plans, etc.)
        /// by collecting them into a single list and then creating them in one batch operation per entity type.
        /// </summary>
        /// <param name="createdSecurityControls">List of newly created Security Control entities</param>
        /// <param name="securityControlsToCreate">Original list of Security Control models containing the related entity data</param>
        private async Task ProcessRelatedEntities(List<security_controls> createdSecurityControls, List<SecurityControlCreationModel> securityControlsToCreate)
        {
            // Child models from all controls are collected into one list per type, so each child
            // service gets a single BatchCreate call however many controls are in the batch.
            var allParameterCreateModels = new List<ControlParameterCreateModel>();
            var allObjectiveCreateModels = new List<ControlObjectiveCreationModel>();
            var allTestPlanCreateModels = new List<ControlTestPlanCreateModel>();
            var allCciCreateModels = new List<CciCreateModel>();
            var allExternalMappingModels = new List<ControlExternalMappingCreationModel>();

            foreach (var securityControl in createdSecurityControls)
            {
                // Pairs each saved entity with its source model by position, which relies on
                // ValidateAndCreateSecurityControls having produced exactly one entity per model,
                // in input order.
                var originalModel = securityControlsToCreate[createdSecurityControls.IndexOf(securityControl)];
                if (originalModel is not null)
                {
                    // A null child collection contributes nothing through the fallback to an empty
                    // sequence; every mapped child gets the new control's Id as its foreign key.
                    allParameterCreateModels.AddRange(
                        originalModel.Parameters?.Select(param => MapToParameterCreateModel(param, securityControl.Id)) ??
                        Enumerable.Empty<ControlParameterCreateModel>());

                    allObjectiveCreateModels.AddRange(
                        originalModel.Objectives?.Select(obj => MapToObjectiveCreateModel(obj, securityControl.Id)) ??
                        Enumerable.Empty<ControlObjectiveCreationModel>());

                    allTestPlanCreateModels.AddRange(
                        originalModel.Tests?.Select(testPlan => MapToTestPlanCreateModel(testPlan, securityControl.Id)) ??
                        Enumerable.Empty<ControlTestPlanCreateModel>());

                    allCciCreateModels.AddRange(
                        originalModel.Ccis?.Select(cci => MapToCciCreateModel(cci, securityControl.Id)) ??
                        Enumerable.Empty<CciCreateModel>());

                    allExternalMappingModels.AddRange(
                        originalModel.ExternalMappings?.Select(map => MapToExternalMappingCreateModel(map, securityControl.Id)) ??
                        Enumerable.Empty<ControlExternalMappingCreationModel>());
                }
            }

            // Child batches run one after another: parameters, objectives, test plans, CCIs, then
            // external mappings; a type with no models is skipped, so no empty batch call is made.
            if (allParameterCreateModels.Count != 0)
                await _controlParameterService.BatchCreate(allParameterCreateModels);

            if (allObjectiveCreateModels.Count != 0)
                await _controlObjectiveService.BatchCreate(allObjectiveCreateModels);

            if (allTestPlanCreateModels.Count != 0)
                await _controlTestPlanService.BatchCreate(allTestPlanCreateModels);

            // The CCI service is the one child service given a token, and it gets
            // CancellationToken.None, so this batch cannot be cancelled.
            if (allCciCreateModels.Count != 0)
                await _cciService.BatchCreate(allCciCreateModels, CancellationToken.None);

            if (allExternalMappingModels.Count != 0)
                await _externalMappingService.BatchCreate(allExternalMappingModels);
        }

        /// <summary>
        /// Maps the entities to time-travel models and takes their Ids for the audit entries, so
        /// the audit entries and the snapshots cover the same set of controls; eventType is passed
        /// through as the audit event name.
        /// </summary>
        private async Task PostProcess(IReadOnlyCollection<security_controls> entities, string eventType)
        {
            var mappedControlList = _mapper.Map<List<Atlas.Application.Models.SecurityControlTimeTravelModel>>(entities);
            var mappedControlIdList = mappedControlList.Select(x => x.Id).ToList();

            await _historyService.BatchCreateAuditLogs("security-controls", mappedControlIdList, eventType);
            await BatchCreateTimeTravelLinks(mappedControlList);
        }

        /// <summary>
        /// A null or invalid model yields a failure result, but a missing control returns null, so
        /// callers must handle both outcomes.
        /// </summary>
        public async Task<SecurityControlServiceResult> Update(int id, SecurityControlUpdateModel model)
        {
            var result = new SecurityControlServiceResult();
            if (model is null)
            {
                result.Success = false;
                result.ErrorMessage = "Model cannot be null.";
                return result;
            }

            var validationMessage = Validate(model);
            if (!string.IsNullOrEmpty(validationMessage))
            {
                result.Success = false;
                result.ErrorMessage = validationMessage;
                return result;
            }

            var securityControl = await _dataRepository.Read<security_controls>()
                .Where(x => x.Id == id)
                .FirstOrDefaultAsync();
            if (securityControl is null) return null;

            // Every editable field is overwritten from the model, including IsPublic and
            // CatalogueID; CreatedById, DateCreated, TenantsId and UUID keep their stored values.
            securityControl.IsPublic = model.IsPublic;
            securityControl.ControlId = model.ControlId;
            securityControl.ControlType = model.ControlType;
            securityControl.Title = model.Title;
            securityControl.Description = model.Description;
            securityControl.References = model.References;
            securityControl.RelatedControls = model.RelatedControls;
            securityControl.SubControls = model.SubControls;
            securityControl.Enhancements = model.Enhancements;
            securityControl.Family = model.Family;
            securityControl.Mappings = model.Mappings;
            securityControl.AssessmentPlan = model.AssessmentPlan;
            securityControl.Weight = model.Weight;
            securityControl.OtherId = model.OtherId;
            securityControl.CatalogueID = model.CatalogueId;
            securityControl.PracticeLevel = model.PracticeLevel;
            securityControl.SortId = model.SortId;
            // The update time is set in UTC and the last editor comes from the request context,
            // not from the model.
            securityControl.DateLastUpdated = DateTime.UtcNow;
            securityControl.LastUpdatedById = _requestContext.UserId;
            securityControl.Criticality = model.Criticality;
            await _dataRepository.AddOrUpdate(securityControl);
            await _historyService.CreateAuditLog("security-controls", securityControl.Id, "Update");
            await CreateTimeTravelLink(securityControl);

            result.Control = securityControl;
            result.Success = true;
            return result;
        }

        /// <summary>
        /// The input is enumerated once into a list; an empty list returns a failure result without
        /// touching the database.
        /// </summary>
        public async Task<SecurityControlServiceResult> BatchUpdate(IEnumerable<SecurityControlUpdateModel> models,
            CancellationToken cancellationToken = default)
        {
            var result = new SecurityControlServiceResult();
            var updatedControls = new List<security_controls>();
            var modelList = models.ToList();
            if (modelList.Count == 0)
            {
                result.Success = false;
                result.ErrorMessage = "No models provided for update.";
                return result;
            }

            try
            {
                foreach (var model in modelList)
                {
                    var securityControl = await _dataRepository.Read<security_controls>()
                        .Where(x => x.Id == model.Id)
                        .FirstOrDefaultAsync(cancellationToken);

                    if (securityControl is not null)
                    {
                        // AutoMapper copies onto the loaded entity in place, so which fields
                        // change depends on the configured mapping from the update model to the
                        // entity.
                        _mapper.Map(model, securityControl);

                        updatedControls.Add(securityControl);
                    }
                    else
                    {
                        // Missing Ids do not stop the batch. Example: Ids 5 and 9 with only 5
                        // present save control 5, put 9 in FailedUpdates, and the result has
                        // Success = false with "Some updates failed.".
                        result.FailedUpdates.Add(model.Id);
                    }
                }

                if (updatedControls.Any())
                {
                    // All found controls are saved in one call; CreatedIds then lists the Ids of
                    // the updated controls.
                    await _dataRepository.AddOrUpdate<security_controls>(updatedControls, cancellationToken);
                    result.CreatedIds = updatedControls.Select(x => x.Id).ToList();
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and rethrown, so callers receive the exception itself
                // and no audit or snapshot work runs.
                _logger.LogError(ex, "Failed to batch update Security Controls");
                result.Success = false;
                result.ErrorMessage = "Batch update failed: " + ex.Message;
                throw;
            }

            if (!result.FailedUpdates.Any())
            {
                result.Success = true;
            }
            else
            {
                result.Success = false;
                // The ??= keeps any message already set and fills in the generic one only when
                // none exists.
                result.ErrorMessage ??= "Some updates failed.";
            }

            // Audit entries and snapshots are written only for the controls that were found and
            // saved, even when some updates failed; with none found, PostProcess gets an empty
            // list.
            await PostProcess(updatedControls, "Update");
            return result;
        }

        /// <summary>
        /// Checks the dependencies of a Security Control and deletes it with all dependent entities if no relationships are found.
        /// </summary>
        private async Task<bool> DeleteRecords(
            OneOf<security_controls, List<security_controls>> securityControlsToDelete,
            CancellationToken cancellationToken = default)
        {
            if (!securityControlsToDelete.IsT0 && !securityControlsToDelete.IsT1)
            {
                _logger.LogWarning($"No records found to delete {nameof(SecurityControlService)}.{nameof(Delete)}");
                return false;
            }

            // A single entity or a list is turned into one list, so the checks and the delete
            // below handle both cases the same way.
            var recordsToDelete = securityControlsToDelete.Match(one => new List<security_controls>(1){one}, many => many);
            var recordIds = recordsToDelete.Select(x => x.Id).ToList();

            // A non-admin must have created every record in the list. Example: three records of
            // which the user created two gives 3 != 2, and the whole delete is refused.
            if (_requestContext.IsAdmin == false && recordsToDelete.Count != recordsToDelete.Count(x => x.CreatedById == _requestContext.UserId))
            {
                throw new InvalidOperationException("Only a security control's owner or an administrator can delete");
            }

            // Required checks before deleting

            var hasImplementations = await _dataRepository.Read<controlImplementation>()
                .AnyAsync(x => recordIds.Contains(x.ControlID), cancellationToken);
            // One implementation that references any of the Ids blocks the delete of all of them;
            // requirements are checked next and only where their ControlID has a value.
            if (hasImplementations)
            {
                throw new DependentDataException("Cannot delete a security control that has been implemented. Please delete the implementation first.");
            }

            var hasRequirement = await _dataRepository.Read<Requirement>()
                .AnyAsync(x => x.ControlID != null && recordIds.Contains(x.ControlID.Value), cancellationToken);
            if (hasRequirement)
            {
                throw new DependentDataException("Cannot delete a security control that has requirements. Please delete the requirement(s) first.");
            }

            // The delete and its audit entries run inside the repository's transaction helper; the
            // method returns the flag the repository's Delete reported.
            bool deleted = false;
            await _dataRepository
                .ExecuteInTransactionAsync(async () =>
                    {
                        deleted = await _dataRepository.Delete<security_controls>(recordsToDelete, cancellationToken);
                        await _historyService.BatchCreateAuditLog(recordsToDelete, IHistoryService.HistoryEventType.Delete, cancellationToken);
                    }
                );
            return deleted;
        }

        // Fast bulk delete (deletes entities by catalogue)
        public async Task<List<int>> DeleteByCatalog(int catalogId)
        {
            // A non-positive id throws; the list read for update goes to DeleteRecords as the list
            // case, so all of the catalogue's controls pass or fail the checks together.
            if (catalogId <= 0)
            {
                throw new ArgumentNullException(nameof(catalogId), "CatalogId must be valid");
            }

            var securityControls = await _dataRepository.ReadAllRecordsForUpdate<security_controls>(x => x.CatalogueID == catalogId);
            if (securityControls is null)
            {
                return null;
            }

            bool deleted = await DeleteRecords(securityControls);
            if (deleted)
            {
                // Returns the Ids of the deleted controls, or null both when the read returned
                // null and when the delete reported false.
                return securityControls.Select(x => x.Id).ToList();
            }

            return null;
        }

        /// <summary>
        /// Deletes the entity and all entities that depend on the entity from the database
        /// </summary>
        public async Task<int> Delete(security_controls model)
        {
            // Only the Id of the passed model is used; the record is read again for update and
            // handed to DeleteRecords as the single-entity case. Returns that Id, or -1 when the
            // delete reported false.
            ArgumentNullException.ThrowIfNull(model);

            var securityControl = await _dataRepository.ReadRecordForUpdate<security_controls>(model.Id);
            bool deleted = await DeleteRecords(securityControl);
            if (deleted)
            {
                return securityControl.Id;
            }

            return -1;
        }

        public async Task<List<int>> BatchDelete(List<int?> ids)
        {
            // Ids that match no control are ignored as long as at least one matches; when none
            // match, an ArgumentException is thrown.
            var securityControlsToDelete = await _dataRepository.Read<security_controls>()
                .Where(securityControl => ids.Contains(securityControl.Id))
                .ToListAsync();

            if (securityControlsToDelete.Count == 0)
            {
                throw new ArgumentException("None of the Security Controls with the given IDs exist.");
            }

            // Delete
            await _dataRepository.Delete<security_controls>(securityControlsToDelete);
            // This path deletes directly and then runs PostProcess with "Delete", without the
            // owner and dependency checks of DeleteRecords.
            await PostProcess(securityControlsToDelete, "Delete");

            return securityControlsToDelete.Select(x => x.Id).ToList();
        }

        /// <summary>
        /// Matching ignores case: both the argument and the stored ControlId are lowercased. A null
        /// argument throws NullReferenceException at the ToLower call.
        /// </summary>
        public async Task<security_controls> FindByUniqueId(string uniqueControlId, int catalogId)
        {
            var lowerUniqueControlId = uniqueControlId.ToLower();

            var securityControl = await _dataRepository.Read<security_controls>()
                .Where(x => x.ControlId.ToLower() == lowerUniqueControlId && x.CatalogueID == catalogId)
                .FirstOrDefaultAsync();

            if (securityControl is null) return null;
            await _historyService.CreateAuditLog("security-controls", securityControl.Id, "View");

            return securityControl;
        }

        /// <summary>
        /// Returns 0 when no control in the catalogue has the exact UUID, otherwise its Id; the
        /// "View" audit entry is written only on a match.
        /// </summary>
        public async Task<int> FindByUuid(string uuid, int catalogId)
        {
            var securityControl = await _dataRepository.Read<security_controls>()
                .Where(x => x.UUID == uuid && x.CatalogueID == catalogId)
                .FirstOrDefaultAsync();

            if (securityControl is null) return 0;
            await _historyService.CreateAuditLog("security-controls", securityControl.Id, "View");

            return securityControl.Id;
        }

        public async Task DefaultSorts()
        {
            // The 3600-second timeout is set on the shared DbContext, so it also applies to later
            // commands on that context; the sort ids are then computed by the stored procedure.
            _dataRepository.GetDbContext().Database.SetCommandTimeout(3600);
            await _dataRepository.GetDbContext().Database.ExecuteSqlRawAsync("exec SecurityControlSortId");
        }

        public async Task<catalogues> GetCatalogAndSecurityControls(int catalogId)
        {
            // Returns null when the catalogue does not exist; otherwise the catalogue with its
            // SecurityControls collection loaded.
            var result = await _dataRepository.Read<catalogues>()
                .Include(x => x.SecurityControls)
                .Where(x => x.Id == catalogId)
                .FirstOrDefaultAsync();

            return result;
        }

        public async Task<List<security_controls>> GetForCatalog(int catalogId)
        {
            var securityControls = await _dataRepository.Read<security_controls>()
                .Where(x => x.CatalogueID == catalogId)
                .ToListAsync();

            return securityControls;
        }

        public async Task<List<object>> GetForCatalogWithObjectiveCounts(int catalogId)
        {
            // Results are anonymous objects typed as object, so callers can only read the fields
            // through reflection or serialization.
            var securityControls = await _dataRepository.Read<security_controls>()
                .Include(x => x.ControlObjectives) // Required for ObjectiveCount
                .Where(x => x.CatalogueID == catalogId)
                .Select(x => (object)new
                {
                    // ObjectiveCount falls back to 0 when the collection is null.
                    Id = x.Id,
                    Title = x.Title,
                    ControlId = x.ControlId,
                    CatalogueId = x.CatalogueID,
                    Weight = x.Weight,
                    SortId = x.SortId,
                    ObjectiveCount = x.ControlObjectives != null ? x.ControlObjectives.Count : 0 // Calculate count
                })
                .ToListAsync();

            return securityControls;
        }

        public async Task<List<security_controls>> GetForCatalog(string catalogUuid)
        {
            // Filters through the Catalogue navigation, so the match is on the catalogue's UUID
            // rather than its numeric id.
            var controls = await _dataRepository.Read<security_controls>()
                .Include(x => x.Catalogue)
                .Where(x => x.Catalogue.UUID == catalogUuid)
                .ToListAsync();
            return controls;
        }

        /// <summary>
        /// Returns the query unexecuted, so callers can add filters, includes or projections before
        /// it runs.
        /// </summary>
        public IQueryable<security_controls> Graph()
        {
            return _dataRepository.Read<security_controls>();
        }

        public async Task<ListView<SecurityControlResponseModel>> Filter(SearchModel search)
        {
            IQueryable<security_controls> q = _dataRepository.Read<security_controls>();
            q = QueryHelper.SecurityControlBaseQuery(q, search);
            // First phase: the base query plus parameter search yields the matching Ids and the
            // total count before paging.
            var (ids, count) = await QueryHelper.ExecuteParamSearch(q, search, _dataRepository, "security-controls");
            // Second phase: re-queries by those Ids, so sorting and paging apply only to matched
            // rows; TotalItems stays the full match count, not the page size.
            var filtered = _dataRepository.Read<security_controls>()
                .Where(control => ids.Contains(control.Id));
            var list = new ListView<SecurityControlResponseModel> {TotalItems = count};
            list.Items = await QueryHelper.SortAndPageQuery(filtered, search)
                .Select(x => new SecurityControlResponseModel
                {
                    Id = x.Id,
                    Title = x.Title,
                    ControlId = x.ControlId,
                    Family = x.Family,
                    SortId = x.SortId
                })
                .ToListAsync();

            return list;
        }

        public async Task<List<security_controls>> GetMappingControlsForCatalog(int catalogId)
        {
            // The ControlType comparison is exact, so only controls whose type equals "Mapping"
            // are returned.
            var securityControls = await _dataRepository.Read<security_controls>()
                .Where(x => x.CatalogueID == catalogId && x.ControlType == "Mapping")
                .ToListAsync();

            return securityControls;
        }

        public async Task<List<security_controls>> FilterByCatalogId(int catalogId)
        {
            var securityControls = await _dataRepository.Read<security_controls>()
                .Where(x => x.CatalogueID == catalogId)
                .ToListAsync();

            return securityControls;
        }

        public async Task<List<security_controls>> FilterByCatalogAndFamily(int catalogId, string family)
        {
            // Family must match exactly; FilterByCatalogId above returns the same rows as
            // GetForCatalog(int).
            var securityControls = await _dataRepository.Read<security_controls>()
                .Where(x => x.CatalogueID == catalogId && x.Family == family)
                .ToListAsync();

            return securityControls;
        }

        public async Task<List<ControlObjective>> GetObjectivesForCatalog(int catalogId)
        {
            // Inner joins from the one catalogue to its controls to their objectives; a missing
            // catalogue, or controls with no objectives, simply contribute no rows.
            return await _dataRepository.Read<catalogues>()
                    .Where(cat => cat.Id == catalogId)
                    .Join(_dataRepository.Read<security_controls>(), cat => cat.Id, sc => sc.CatalogueID, (cat, sc) => new { cat, sc })
                    .Join(
                        _dataRepository.Read<ControlObjective>(),
                        cs => cs.sc.Id,
                        obj => obj.SecurityControlId,
                        (cs, obj) => obj)
                    .ToListAsync();
        }

        public async Task<List<ControlTestPlan>> GetTestPlansForCatalog(int catalogId)
        {
            return await _dataRepository.Read<catalogues>()
                    .Where(cat => cat.Id == catalogId)
                    .Join(_dataRepository.Read<security_controls>(), cat => cat.Id, sc => sc.CatalogueID, (cat, sc) => new { cat, sc })
                    .Join(
                        _dataRepository.Read<ControlTestPlan>(),
                        cs => cs.sc.Id,
                        obj => obj.SecurityControlId,
                        (cs, obj) => obj)
                    .ToListAsync();
        }

        public async Task<List<CCI>> GetCCIsForCatalog(int catalogId)
        {
            // Same join shape as the objective and test plan queries, ending at CCIs linked by
            // SecurityControlId.
            return await _dataRepository.Read<catalogues>()
                    .Where(cat => cat.Id == catalogId)
                    .Join(_dataRepository.Read<security_controls>(), cat => cat.Id, sc => sc.CatalogueID, (cat, sc) => new { cat, sc })
                    .Join(
                        _dataRepository.Read<CCI>(),
                        cs => cs.sc.Id,
                        cci => cci.SecurityControlId,
                        (cs, cci) => cci)
                    .ToListAsync();
        }
        public async Task<List<ControlParameter>> GetParametersForCatalog(int catalogId)
        {
            return await _dataRepository.Read<catalogues>()
                    .Where(cat => cat.Id == catalogId)
                    .Join(_dataRepository.Read<security_controls>(), cat => cat.Id, sc => sc.CatalogueID, (cat, sc) => new { cat, sc })
                    .Join(
                        _dataRepository.Read<ControlParameter>(),
                        cs => cs.sc.Id,
                        cp => cp.SecurityControlId,
                        (cs, cp) => cp)
                    .ToListAsync();
        }

        public async Task<List<ImplementationOption>> GetImplementationOptionsForCatalog(int catalogId)
        {
            // Joins from the options side; SecurityControlId is nullable, so the control Id is
            // cast to int? and options with no control drop out. Results are ordered by Name.
            return await _dataRepository.Read<ImplementationOption>()
                .Join(_dataRepository.Read<security_controls>(), pm => pm.SecurityControlId, sc => (int?)sc.Id, (pm, sc) => new { pm, sc })
                .Join(
                    _dataRepository.Read<catalogues>(),
                    pmsc => pmsc.sc.CatalogueID,
                    cat => cat.Id,
                    (pmsc, cat) => new { pm = pmsc.pm, sc = pmsc.sc, cat = cat})
                .Where(pmsccat => pmsccat.cat.Id == catalogId)
                .Select(pmsccat => pmsccat.pm)
                .OrderBy(pm => pm.Name)
                .ToListAsync();
        }

        /// <summary>
        /// Collects every failure instead of stopping at the first, each message ending in "\n"; an
        /// empty string means valid. Example: CatalogueId 0 and a blank Description give "Catalogue
        /// ID is required.\nDescription is required.\n".
        /// </summary>
        public string Validate(SecurityControlBaseModel securityControl)
        {
            ArgumentNullException.ThrowIfNull(securityControl);
            var sb = new StringBuilder();

            if (securityControl.CatalogueId <= 0)
                sb.Append("Catalogue ID is required.\n");
            // A whitespace-only Title counts as missing; the 450-character limit is checked on the
            // untrimmed Title, and only when it is present.
            if (string.IsNullOrEmpty(securityControl.Title?.Trim()))
                sb.Append("Title is required.\n");
            else
                if (securityControl.Title?.Length > 450)
                    sb.Append("Title cannot be more than 450 characters.\n");
            if (string.IsNullOrEmpty(securityControl.Description?.Trim()))
                sb.Append("Description is required.\n");
            // ControlId and Family are optional here: only their length is limited, and
            // Description has no length limit.
            if (securityControl.ControlId?.Length > 450)
                sb.Append("Control ID cannot be more than 450 characters.\n");
            if (securityControl.Family?.Length > 450)
                sb.Append("Family cannot be more than 450 characters.\n");

            return sb.ToString();
        }

        private bool HasDuplicateControlId(SecurityControlCreationModel control, int catalogId)
        {
            // Loads every control of the catalogue into memory and compares ControlId exactly, so
            // "ac-1" and "AC-1" do not clash, and a null ControlId matches a stored null.
            List<security_controls> controls = _dataRepository.Read<security_controls>()
                .Where(x => x.CatalogueID == catalogId)
                .ToList();
            if (controls.Count == 0) return false;
            return controls.Any(sc => sc.ControlId == control.ControlId);
        }

        private ControlParameterCreateModel MapToParameterCreateModel(ControlParameterCreateModel param, int securityControlId)
        {
            // Each mapper creates a new instance of the same model type from the input and then
            // sets the owning control's Id, so the input objects keep their own values.
            var parameterModel = _mapper.Map<ControlParameterCreateModel>(param);
            parameterModel.SecurityControlId = securityControlId;
            return parameterModel;
        }

        private ControlObjectiveCreationModel MapToObjectiveCreateModel(ControlObjectiveCreationModel objective, int securityControlId)
        {
            var objectiveModel = _mapper.Map<ControlObjectiveCreationModel>(objective);
            objectiveModel.SecurityControlId = securityControlId;
            return objectiveModel;
        }

        private ControlTestPlanCreateModel MapToTestPlanCreateModel(ControlTestPlanCreateModel testPlan, int securityControlId)
        {
            var testPlanModel = _mapper.Map<ControlTestPlanCreateModel>(testPlan);
            testPlanModel.SecurityControlId = securityControlId;
            return testPlanModel;
        }

        private CciCreateModel MapToCciCreateModel(CciCreateModel cci, int securityControlId)
        {
            var cciModel = _mapper.Map<CciCreateModel>(cci);
            cciModel.SecurityControlId = securityControlId;
            return cciModel;
        }

        private ControlExternalMappingCreationModel MapToExternalMappingCreateModel(ControlExternalMappingCreationModel map, int securityControlId)
        {
            var mapModel = _mapper.Map<ControlExternalMappingCreationModel>(map);
            // External mappings link to their control through ParentControlId, unlike the other
            // child models, which use SecurityControlId.
            mapModel.ParentControlId = securityControlId;
            return mapModel;
        }

        private security_controls CreateSecurityControlFrom(SecurityControlCreationModel securityControl)
        {
            // SortId falls back to ControlId when empty. Example: ControlId "AC-2" with no SortId
            // stores SortId "AC-2".
            string sortId = securityControl.SortId;
            if (string.IsNullOrEmpty(sortId))
            {
                sortId = securityControl.ControlId;
            }
            // IsPublic is always true on creation whatever the model says; ControlType defaults to
            // "Stand-Alone" when null; tenant and user ids come from the request context.
            var securityControlEntity = new security_controls
            {
                IsPublic = true,
                ControlId = securityControl.ControlId,
                ControlType = securityControl.ControlType ?? "Stand-Alone",
                Title = securityControl.Title,
                Description = securityControl.Description,
                References = securityControl.References,
                RelatedControls = securityControl.RelatedControls,
                SubControls = securityControl.SubControls,
                Enhancements = securityControl.Enhancements,
                Family = securityControl.Family,
                Mappings = securityControl.Mappings,
                AssessmentPlan = securityControl.AssessmentPlan,
                Weight = securityControl.Weight,
                OtherId = securityControl.OtherId,
                CatalogueID = securityControl.CatalogueId,
                PracticeLevel = securityControl.PracticeLevel,
                SortId = sortId,
                TenantsId = _requestContext.TenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = _requestContext.UserId,
                LastUpdatedById = _requestContext.UserId,
                Criticality = securityControl.Criticality,
                UUID = string.IsNullOrEmpty(securityControl.UUID) ? Guid.NewGuid().ToString() : securityControl.UUID,
            };
            // UUID keeps a supplied value or gets a new GUID string. The created and updated times
            // come from two separate UtcNow reads, so they can differ slightly.
            return securityControlEntity;
        }

        private async Task CreateTimeTravelLink(IEntity securityControl)
        {
            // A TimeTravelService is built per call on the repository's DbContext; reference loops
            // are ignored during serialization so cyclic navigation properties do not throw.
            var ttService = new TimeTravelService(_dataRepository.GetDbContext(), null);
            var jsonSettings = new JsonSerializerSettings {ReferenceLoopHandling = ReferenceLoopHandling.Ignore};
            var json = JsonConvert.SerializeObject(securityControl, jsonSettings);
            await ttService.CreateLinkAsync(_requestContext.UserId, securityControl.Id, "security-controls", json, _requestContext.TenantId);
        }

        private async Task BatchCreateTimeTravelLinks(IEnumerable<Atlas.Application.Models.SecurityControlTimeTravelModel> securityControls)
        {
            // Builds the snapshot rows directly from the mapped models, all sharing one timestamp
            // and the current user and tenant, each hashed with MD5 over its JSON.
            var ttService = new TimeTravelService(_dataRepository.GetDbContext(), null);
            var jsonSettings = new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore };
            var now = DateTime.UtcNow;
            var userId = _requestContext.UserId;
            var tenantId = _requestContext.TenantId;

            var timeTravelEntries = securityControls.Select(control =>
            {
                var json = JsonConvert.SerializeObject(control, jsonSettings);
                return new TimeTravel
                {
                    ParentId = control.Id,
                    ParentModule = "security-controls",
                    CreatedById = userId,
                    JSON = json,
                    DateCreated = now,
                    TenantsId = tenantId,
                    Hash = TimeTravelService.CreateMd5(json),
                };
            }).ToList();

            await ttService.BatchCreate(timeTravelEntries, _requestContext.TenantId);
        }

        public async Task<ActionResult<List<ControlFamilyAssessmentCountResponseModel>>> ControlAssessmentResultsByFamilyAndCatalog(int intCatalog)
        {
            // Inner join, so families with no live implementation in the catalogue and tenant do
            // not appear. COUNT over CASE counts only matching rows. Example: results Pass, Pass,
            // Fail, NULL give PassCount 2, FailCount 1, PartialCount 0, NACount 1. Values outside
            // these four cases are counted in no column.
            const string sql = @"
                SELECT
                    sc.Family,
                    COUNT(CASE WHEN ci.[LastAssessmentResult] = 'Pass' THEN 1 END) AS PassCount,
                    COUNT(CASE WHEN ci.[LastAssessmentResult] = 'Partial Pass' THEN 1 END) AS PartialCount,
                    COUNT(CASE WHEN ci.[LastAssessmentResult] = 'Fail' THEN 1 END) AS FailCount,
                    COUNT(CASE WHEN ci.[LastAssessmentResult] = '' OR ci.[LastAssessmentResult] IS NULL THEN 1 END) AS NACount
                FROM ControlImplementation ci
                JOIN SecurityControls sc 
                    ON ci.ControlID = sc.Id
                WHERE sc.CatalogueID = @CatalogId AND sc.TenantsId = @TenantId AND sc.IsDeleted = 0 AND ci.IsDeleted = 0
                GROUP BY sc.Family
                ORDER BY sc.Family;
              ";

            // Catalogue and tenant go in as SqlParameters rather than being joined into the text;
            // the tenant comes from the request context, not from the caller.
            var values = new[]
            {
                new SqlParameter("@CatalogId", intCatalog),
                new SqlParameter("@TenantId", _requestContext.TenantId)
            };

            // Rows are mapped by column name onto the response model, and the list converts
            // implicitly to the ActionResult return type.
            var result = await _dataRepository.GetDbContext().Database
                .SqlQueryRaw<ControlFamilyAssessmentCountResponseModel>(sql, values)
                .ToListAsync();

            return result;
        }

        public async Task<ActionResult<List<ControlFamilyCountResponseModel>>> ControlStatusByFamilyAndCatalog(int intCatalog)
        {
            // Counts implementations per family by Status. NACount here means "Not Applicable",
            // whereas in the assessment report it means a blank result; statuses not listed are
            // counted in no column.
            const string sql = @"
                SELECT
                    sc.Family,
                    COUNT(CASE WHEN ci.[Status] = 'Fully Implemented' THEN 1 END) AS FullyCount,
                    COUNT(CASE WHEN ci.[Status] = 'Partially Implemented' THEN 1 END) AS PartialCount,
                    COUNT(CASE WHEN ci.[Status] = 'Not Implemented' THEN 1 END) AS NotCount,
                    COUNT(CASE WHEN ci.[Status] = 'Not Applicable' THEN 1 END) AS NACount,
                    COUNT(CASE WHEN ci.[Status] = 'In Remediation' THEN 1 END) AS RemediationCount,
                    COUNT(CASE WHEN ci.[Status] = 'Inherited' THEN 1 END) AS InheritedCount,
                    COUNT(CASE WHEN ci.[Status] = 'Planned' THEN 1 END) AS PlannedCount,
                    COUNT(CASE WHEN ci.[Status] = 'Archived' THEN 1 END) AS ArchivedCount,
                    COUNT(CASE WHEN ci.[Status] = 'Risk Accepted' THEN 1 END) AS RiskAcceptedCount
                FROM ControlImplementation ci
                JOIN SecurityControls sc 
                    ON ci.ControlID = sc.Id
                WHERE sc.CatalogueID = @CatalogId AND sc.TenantsId = @TenantId AND sc.IsDeleted = 0 AND ci.IsDeleted = 0
                GROUP BY sc.Family
                ORDER BY sc.Family;
              ";

            var values = new[]
            {
        new SqlParameter("@CatalogId", intCatalog),
        new SqlParameter("@TenantId", _requestContext.TenantId)
    };

            var result = await _dataRepository.GetDbContext().Database
                .SqlQueryRaw<ControlFamilyCountResponseModel>(sql, values)
                .ToListAsync();

            return result;

        }

        public async Task<ActionResult<List<ControlDrilldownCountResponseModel>>> ControlDrilldownByFamilyAndCatalog(int intCatalog, string strFamily)
        {

            // Per-control breakdown within one family, using the same Status buckets. Ordering is
            // by SortId as text, so "AC-10" sorts before "AC-2".
            const string sql = @"
                SELECT
                    sc.ControlId,
                    sc.Title,
                    sc.SortId,
                    sc.Id,
                    COUNT(CASE WHEN ci.[Status] = 'Fully Implemented' THEN 1 END) AS FullyCount,
                    COUNT(CASE WHEN ci.[Status] = 'Partially Implemented' THEN 1 END) AS PartialCount,
                    COUNT(CASE WHEN ci.[Status] = 'Not Implemented' THEN 1 END) AS NotCount,
                    COUNT(CASE WHEN ci.[Status] = 'Not Applicable' THEN 1 END) AS NACount,
                    COUNT(CASE WHEN ci.[Status] = 'In Remediation' THEN 1 END) AS RemediationCount,
                    COUNT(CASE WHEN ci.[Status] = 'Inherited' THEN 1 END) AS InheritedCount,
                    COUNT(CASE WHEN ci.[Status] = 'Planned' THEN 1 END) AS PlannedCount,
                    COUNT(CASE WHEN ci.[Status] = 'Archived' THEN 1 END) AS ArchivedCount,
                    COUNT(CASE WHEN ci.[Status] = 'Risk Accepted' THEN 1 END) AS RiskAcceptedCount
                FROM ControlImplementation ci
                JOIN SecurityControls sc 
                    ON ci.ControlID = sc.Id
                WHERE sc.CatalogueID = @CatalogId AND sc.TenantsId = @TenantId AND sc.Family = @Family AND ci.IsDeleted = 0 AND sc.IsDeleted = 0    
                GROUP BY sc.ControlId, sc.Title, sc.SortId, sc.Id
                ORDER BY sc.SortId, sc.ControlId;
              ";

            var values = new[]
            {
                 new SqlParameter("@CatalogId", intCatalog),
                 new SqlParameter("@Family", strFamily),
                 new SqlParameter("@TenantId", _requestContext.TenantId)
            };

            var result = await _dataRepository.GetDbContext().Database
                .SqlQueryRaw<ControlDrilldownCountResponseModel>(sql, values)
                .ToListAsync();

            return result;

        }

        public async Task<ActionResult<List<ControlDrilldownAssessmentCountResponseModel>>> ControlDrilldownByFamilyAssessmentAndCatalog(int intCatalog, string strFamily)
        {

            // Per-control breakdown of assessment results within one family; a blank or NULL
            // result goes to NACount, and controls with no live implementation are left out by the
            // inner join.
            const string sql = @"
                SELECT
                    sc.ControlId,
                    sc.Title,
                    sc.SortId,
                    sc.Id,
                    COUNT(CASE WHEN ci.[LastAssessmentResult] = 'Pass' THEN 1 END) AS PassCount,
                    COUNT(CASE WHEN ci.[LastAssessmentResult] = 'Partial Pass' THEN 1 END) AS PartialCount,
                    COUNT(CASE WHEN ci.[LastAssessmentResult] = 'Fail' THEN 1 END) AS FailCount,
                    COUNT(CASE WHEN ci.[LastAssessmentResult] = '' OR ci.[LastAssessmentResult] IS NULL THEN 1 END) AS NACount
                FROM ControlImplementation ci
                JOIN SecurityControls sc 
                    ON ci.ControlID = sc.Id
                WHERE sc.CatalogueID = @CatalogId AND sc.TenantsId = @TenantId AND sc.Family = @Family AND sc.IsDeleted = 0 AND ci.IsDeleted = 0
                GROUP BY sc.ControlId, sc.Title, sc.SortId, sc.Id
                ORDER BY sc.SortId, sc.ControlId;
              ";

            var values = new[]
            {
                 new SqlParameter("@CatalogId", intCatalog),
                 new SqlParameter("@Family", strFamily),
                 new SqlParameter("@TenantId", _requestContext.TenantId)
            };

            var result = await _dataRepository.GetDbContext().Database
                .SqlQueryRaw<ControlDrilldownAssessmentCountResponseModel>(sql, values)
                .ToListAsync();

            return result;

        }

    }
}
