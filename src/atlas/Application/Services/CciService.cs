using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using OneOf;
using System.Linq.Expressions;

namespace Atlas.Application.Services
{
    /// <summary>
    /// CCI service for supporting operations with CCI objects (atlas.Models.CCI)
    /// </summary>
    public class CciService : ICciService
    {
        private readonly IAtlasDataRepository _dataRepository;
        private readonly RequestContext _requestContext;
        private readonly IMapper _mapper;
        private readonly ILogger<CciService> _logger;

        /// <summary>
        /// CciService constructor
        /// </summary>
        public CciService(
            IAtlasDataRepository dataRepository,
            RequestContextAccessor requestContextAccessor,
            IMapper mapper,
            ILogger<CciService> logger)
        {
            // The request context is checked once, when the object is built, so an anonymous
            // request fails before any method runs. TenantId and UserId are read from this same
            // context later.
            if (string.IsNullOrEmpty(requestContextAccessor.RequestContext.UserName))
            {
                throw new ArgumentException($"{nameof(requestContextAccessor.RequestContext.UserName)} in the request context cannot be null or empty", nameof(requestContextAccessor));
            }

            _dataRepository = dataRepository;
            _requestContext = requestContextAccessor.RequestContext;
            _mapper = mapper;
            _logger = logger;
        }

        /// <summary>
        /// Gets a list of CCI objects by the provided security control identifier (foreign key Ids)
        /// </summary>
        public async Task<List<atlas.Models.CCI>> GetListByControlId(int controlId, CancellationToken cancellationToken)
        {
            // The result can be empty. It contains every CCI whose SecurityControlId matches, with
            // no tenant filter applied in this method.
            var cciList = await _dataRepository.Read<atlas.Models.CCI>(cancellationToken: cancellationToken).Where(x => x.SecurityControlId == controlId).ToListAsync(cancellationToken: cancellationToken);
            return cciList;
        }

        /// <summary>
        /// Creates a new CCI entity based on a model object
        /// Returns the created CCI
        /// </summary>
        /// <param name="cciToCreate">The create request containing the data for the CCI to be created</param>
        public async Task<atlas.Models.CCI> Create(Models.CciCreateModel cciToCreate, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(cciToCreate, nameof(cciToCreate));

            var cci = CreateCciInstance(cciToCreate);

            // add CCI
            await _dataRepository.AddOrUpdate(cci, cancellationToken);

            return cci;
        }

        /// <summary>
        /// Performs a batch-save operation for multiple create requests
        /// Returns created CCI objects
        /// </summary>
        /// <param name="models">CciCreateModel collection with the data for the CCIs to be created</param>
        public async Task<List<atlas.Models.CCI>> BatchCreate(List<Models.CciCreateModel> models, CancellationToken cancellationToke)
        {
            // A null or empty batch throws instead of returning an empty list, so a caller must
            // check for empty input before calling.
            if (models == null)
            {
                throw new ArgumentException("Model collection to batch-create is null");
            }

            if (models.Count == 0)
            {
                throw new ArgumentException("Model collection to batch-create is empty");
            }

            List<atlas.Models.CCI> createdList = new();

            foreach (var model in models)
            {
                var newCci = CreateCciInstance(model);
                createdList.Add(newCci);
            }

            // add CCIs
            await _dataRepository.AddOrUpdate<atlas.Models.CCI>(createdList, cancellationToke);

            // The caller gets a mapped list, not the tracked entities that were saved. Ids are
            // copied only if AddOrUpdate has filled them in by then.
            var returnedList = _mapper.Map<List<atlas.Models.CCI>>(createdList);

            return returnedList;
        }

        /// <summary>
        /// Updates the provided CCI
        /// Returns the updated CCI
        /// </summary>
        /// <param name="id">Id of CCI to update</param>
        /// <param name="cciToUpdate">Model containing the update data</param>
        public async Task<atlas.Models.CCI> Update(int id, Models.CciUpdateModel cciToUpdate, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(cciToUpdate, nameof(cciToUpdate));

            var userId = _requestContext.UserId;

            var cci = await _dataRepository.Read<atlas.Models.CCI>(cancellationToken: cancellationToken)
                .FirstOrDefaultAsync(x => x.Id == id, cancellationToken: cancellationToken);

            if (cci == null)
            {
                // A missing id gives null rather than throwing. Delete handles the same case by
                // throwing.
                return null;
            }

            cci.Name = cciToUpdate.Name;
            cci.Description = cciToUpdate.Description;
            cci.ControlType = cciToUpdate.ControlType;
            cci.PublishDate = cciToUpdate.PublishDate;
            // Assigning SecurityControlId can move the CCI to a different control. Lists from
            // GetListByControlId for the old control will then no longer include it.
            cci.SecurityControlId = cciToUpdate.SecurityControlId;
            cci.DateLastUpdated = DateTime.UtcNow;
            cci.LastUpdatedById = userId;

            // update the CCI
            await _dataRepository.AddOrUpdate(cci, cancellationToken);

            return cci;
        }

        /// <summary>
        /// Performs a batch-save operation for multiple update requests
        /// </summary>
        public async Task<CciServiceResult> BatchUpdate(IEnumerable<Models.CciUpdateModel> models, CancellationToken cancellationToken)
        {
            // Partial success is allowed: ids that are not found go into FailedUpdates while the
            // ids that are found are still saved. Success is true only when every id was found.
            var result = new CciServiceResult();
            var updatedCcis = new List<atlas.Models.CCI>();
            var modelsList = models.ToList(); // Avoid multiple enumeration

            if (modelsList.Count == 0)
            {
                result.Success = false;
                result.ErrorMessage = "No models provided for update.";
                return result;
            }

            try
            {
                // Update existing CCIs
                foreach (var model in modelsList)
                {
                    // This runs one database query per model, so a batch of n models costs n reads
                    // before the single save.
                    var cci = await _dataRepository.Read<atlas.Models.CCI>(cancellationToken: cancellationToken)
                        .FirstOrDefaultAsync(x => x.Id == model.Id, cancellationToken: cancellationToken);

                    if (cci != null)
                    {
                        // Unlike Update, the fields here come from the mapper configuration.
                        // DateLastUpdated and LastUpdatedById are not set in this method.
                        _mapper.Map(model, cci);
                        updatedCcis.Add(cci);
                    }
                    else
                    {
                        // A model whose id matches no CCI is recorded here and skipped. Because
                        // the loop goes on, one missing id does not stop the other updates.
                        result.FailedUpdates.Add(model.Id);
                    }
                }

                // Save only if there are valid updates
                if (updatedCcis.Count > 0)
                {
                    await _dataRepository.AddOrUpdate<atlas.Models.CCI>(updatedCcis, cancellationToken);
                    result.CreatedIds = updatedCcis.Select(c => c.Id).ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to batch update CCIs");
                result.Success = false;
                result.ErrorMessage = $"Batch update failed: {ex.Message}";
                // The exception is rethrown, so callers never receive this result object. The
                // Success and ErrorMessage values set above are not returned. The error is logged
                // here before it propagates.
                throw;
            }

            // An empty FailedUpdates list means success. The ErrorMessage check below keeps any
            // message that is already set.
            result.Success = result.FailedUpdates.Count == 0;
            if (!result.Success && result.ErrorMessage == null)
            {
                result.ErrorMessage = "Some updates failed.";
            }

            return result;
        }

        /// <summary>
        /// Deletes the CCI with the provided id
        /// Returns the id of the CCI deleted
        /// </summary>
        /// <param name="id">Id of CCI to be deleted</param>
        public async Task<int> Delete(int id, CancellationToken cancellationToken)
        {
            // Id is filtered to one value, so the OrderBy does not change which row is returned.
            var cci = await _dataRepository.Read<atlas.Models.CCI>(cancellationToken: cancellationToken)
                .Where(x => x.Id == id)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync(cancellationToken: cancellationToken);

            if (cci == null)
            {
                throw new ArgumentException($"CCI with the given ID {id} does not exist");
            }

            await _dataRepository.Delete(cci, cancellationToken);

            return id;
        }

        /// <summary>
        /// Performs a batch-delete operation for multiple ids
        /// </summary>
        /// <param name="ids">List of ids</param>
        public async Task<List<int>> BatchDelete(List<int?> ids, CancellationToken cancellationToken)
        {

            // Any null entries in ids never match an int Id. Ids that are not found are skipped
            // without an error, and the method throws only when none of them match.
            var items = await _dataRepository.Read<atlas.Models.CCI>(cancellationToken: cancellationToken)
                .Where(cci => ids.Contains(cci.Id))
                .ToListAsync(cancellationToken: cancellationToken);

            if (items.Count == 0)
            {
                throw new ArgumentException("None of the CCIs with the given IDs exist.");
            }

            // delete CCIs
            await _dataRepository.Delete<atlas.Models.CCI>(items, cancellationToken);

            // The list returned holds only the ids that were actually deleted, so it can be
            // shorter than the input list.
            var jointIds = items.Select(x => x.Id).ToList();

            return jointIds;
        }

        /// <summary>
        /// Gets a CCI by its identifier
        /// </summary>
        /// <param name="id">CCI identifier</param> 
        public async Task<atlas.Models.CCI> Get(int id, CancellationToken cancellationToken)
        {
            var cci = await _dataRepository.Read<atlas.Models.CCI>(cancellationToken: cancellationToken)
                .FirstOrDefaultAsync(x => x.Id == id, cancellationToken: cancellationToken);

            return cci;
        }

        /// <summary>
        /// Every new CCI is created public and stamped with the tenant of the current request. Its
        /// creator and last updater are both set to the current user.
        /// </summary>
        private atlas.Models.CCI CreateCciInstance(Models.CciCreateModel cciToCreate)
        {
            var tenantId = _requestContext.TenantId;
            var userId = _requestContext.UserId;

            var cci = new atlas.Models.CCI
            {
                IsPublic = true,
                Name = cciToCreate.Name,
                Description = cciToCreate.Description,
                ControlType = cciToCreate.ControlType,
                PublishDate = cciToCreate.PublishDate,
                SecurityControlId = cciToCreate.SecurityControlId,
                TenantsId = tenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = userId,
                LastUpdatedById = userId,
                UUID = string.IsNullOrEmpty(cciToCreate.UUID) ? Guid.NewGuid().ToString() : cciToCreate.UUID
            };

            return cci;
        }
    }
}
