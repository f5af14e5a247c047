using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.Helpers;
using Atlas.RepositoryContracts;
using Atlas.Repositories;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Services;
using atlas.Models;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Atlas.Application.Services
{
    /// <summary>
    /// Business logic for maintaining Categorization data
    /// </summary>
    public class CategorizationService : ICategorizationService
    {
        private readonly IAtlasDataRepository _dataRepository;
        private readonly ILogger<CategorizationService> _logger;
        private readonly RequestContext _requestContext;
        private readonly IHistoryService _historyService;
        private readonly ICategorizationQuestionService _categorizationQuestionsService;
        private readonly IMapper _mapper;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataRepository"></param>
        /// <param name="requestContextAccessor"></param>
        /// <param name="logger"></param>
        /// <param name="historyService"></param>
        /// <param name="categorizationQuestionsService"></param>
        /// <param name="mapper"></param>
        public CategorizationService(IAtlasDataRepository dataRepository,
            RequestContextAccessor requestContextAccessor,
            ILogger<CategorizationService> logger,
            IHistoryService historyService,
            ICategorizationQuestionService categorizationQuestionsService,
            IMapper mapper)
        {
            _dataRepository = dataRepository;
            _requestContext = requestContextAccessor.RequestContext;
            _logger = logger;
            _historyService = historyService;
            _categorizationQuestionsService = categorizationQuestionsService;
            _mapper = mapper;
        }

        /// <summary>
        ///     Creates a new  Categorization - returns model with the Id set in it
        /// </summary>
        /// <param name="categorizationToCreate">A CategorizationCreateModel containing all properties for the new Categorization.</param>
        /// <param name="cancellationToken">cancellation token</param>
        /// <returns>
        ///     The created Categorization
        /// </returns> 
        /// <exception cref="ValidationException">This exception is thrown on all validation errors.</exception>
        public async Task<atlas.Models.Categorization> Create(CategorizationCreateModel categorizationToCreate, CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(categorizationToCreate, nameof(categorizationToCreate));

            var validate = await Validate(categorizationToCreate);
            if (validate != string.Empty)     // Throw exception - validation error
                throw new ValidationException(validate);

            var newCategorization = new atlas.Models.Categorization
            {
                TenantsId = _requestContext.TenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = _requestContext.UserId,
                LastUpdatedById = _requestContext.UserId,
                UUID = Guid.NewGuid().ToString(),
                Name = categorizationToCreate.Name,
                IsPublic = categorizationToCreate.IsPublic
            };
            await _dataRepository.AddOrUpdate(newCategorization, cancellationToken);

            // Create history record
            await _historyService.CreateAuditLog(newCategorization, IHistoryService.HistoryEventType.Create, cancellationToken);

            // reflective history
            var reflectiveHistory = new TimeTravelService(_dataRepository.GetDbContext(), _requestContext);
            // The history link is created after the audit log and needs the entity already saved,
            // so that it has its key.
            await reflectiveHistory.CreateLink<atlas.Models.Categorization>(newCategorization, cancellationToken);

            return newCategorization;
        }

        /// <summary>
        ///     Updates a Categorization for the specified categorizationToUpdate.
        /// </summary>
        /// <param name="categorizationToUpdate">A CategorizationUpdateModel containing the properties for the Categorization that is to be updated.</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <exception cref="InvalidOperationException">Thrown when the specified Id cannot be found.</exception>
        /// <exception cref="DbUpdateConcurrencyException">This exception is not handled here so that the caller can handle it.</exception>
        /// <returns>A Task containing the updated and persisted Categorization.</returns>
        public async Task<atlas.Models.Categorization> Update(CategorizationUpdateModel categorizationToUpdate, CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(categorizationToUpdate, nameof(categorizationToUpdate));

            // Fetch updatable record
            var categorizationRecord = await _dataRepository.ReadRecordForUpdate<atlas.Models.Categorization>(categorizationToUpdate.Id, cancellationToken: cancellationToken);  // tracked                
            if (categorizationRecord == null) // If not found - exception
            {
                _logger.LogWarning("CategorizationService.Update: Categorization #{ID} not found", categorizationToUpdate.Id);
                throw new InvalidOperationException($"Categorization #{categorizationToUpdate.Id} not found");
            }
            // The uniqueness check runs only when the name actually changes, ignoring case.
            // Otherwise a record would clash with its own name. A case-only rename skips the
            // check. Example: "Alpha" renamed to "ALPHA" passes without a lookup.
            var validate = await Validate(categorizationToUpdate, !categorizationRecord.Name.Equals(categorizationToUpdate.Name, StringComparison.OrdinalIgnoreCase));
            if (validate != string.Empty)     // Throw exception - validation error
                throw new ValidationException(validate);

            categorizationRecord.DateLastUpdated = DateTime.UtcNow;
            categorizationRecord.LastUpdatedById = _requestContext.UserId;
            // Only Name is updatable here. IsPublic and ownership keep their stored values.
            categorizationRecord.Name = categorizationToUpdate.Name;
            // Persist first, then write the audit entry and the history link, so both describe the
            // saved state. A failure in either of those steps comes after the save has already
            // happened.
            await _dataRepository.AddOrUpdate(categorizationRecord, cancellationToken);

            // Create history record
            await _historyService.CreateAuditLog(categorizationRecord, IHistoryService.HistoryEventType.Update, cancellationToken);

            // reflective history
            var reflectiveHistory = new TimeTravelService(_dataRepository.GetDbContext(), _requestContext);
            await reflectiveHistory.CreateLink<atlas.Models.Categorization>(categorizationRecord, cancellationToken);

            return categorizationRecord;
        }

        /// <summary>
        ///     Removes a specified Categorization from the application.
        /// </summary>
        /// <param name="id"> The id for the Categorization to be deleted.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <returns>
        ///     True when deleted, false otherwise.
        /// </returns>
        /// <exception cref="DbUpdateException">Thrown when the specified id is not found inside the repository</exception>
        public async Task<bool> Delete(int id, CancellationToken cancellationToken = default)
        {
            IQueryable<atlas.Models.Categorization> categorization = GetCategorizationForUser();
            if (categorization == null)
                return false;
            // The lookup uses the user-scoped query, so the ownership test below operates on a
            // record this request can read.
            var categorizationRecord = await categorization.Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync(cancellationToken);
            if (categorizationRecord == null) //Not Found
            {
                // Return exception to server - record not found
                _logger.LogWarning("CategorizationService.Delete: Categorization #{Id} not found", id); ;
                throw new DbUpdateException("Record not found in the database");
            }

            // Only owner or Admin can delete record
            if (categorizationRecord.CreatedById != _requestContext.UserId
                && !_requestContext.IsAdmin)
                return false;

            //Delete the Categorization from the database.
            await _dataRepository.Delete(categorizationRecord, cancellationToken);

            // Create history record
            await _historyService.CreateAuditDeleteLog<atlas.Models.Categorization>(id, cancellationToken);

            // Delete all Categorization Questions on this Categorization
            await _categorizationQuestionsService.DeleteByCategorizationId(id, cancellationToken);

            return true; // Delete successful

        }

        /// <summary>
        ///     Returns a list of Categorization
        /// </summary>
        /// <returns>
        ///     Returns an IQueryable of Categorization. Otherwise null.
        /// </returns>
        public IQueryable<atlas.Models.Categorization> GetAll(CancellationToken cancellationToken = default)
        {
            return GetCategorizationForUser();
        }

        /// <summary>
        ///     Retrieve a particular Categorization by its Id. Return null if not found
        /// </summary>
        /// <param name="id">-- id for Categorization </param>
        /// <param name="cancellationToken">cancellation token</param>
        /// <returns>The Categorization requested 
        ///     <value>default null</value>
        /// </returns>
        public async Task<atlas.Models.Categorization> GetById(int id, CancellationToken cancellationToken = default)
        {
            var query = GetCategorizationForUser();
            if (query == null)
                return null;
            // The query is tracked and includes CreatedBy and LastUpdatedBy, unlike the question
            // service's no-tracking read.
            var record = await query.Where(x => x.Id == id).FirstOrDefaultAsync(cancellationToken);
            if (record == null)
                return null;
            // A "View" audit entry is written only when a record is found. Not-found returns null
            // without auditing.
            await _historyService.CreateAuditLog("categorization", record.Id, "View", cancellationToken);
            return record;
        }

        /// <summary>
        /// Check if Categorization name is in use already
        /// </summary>
        /// <param name="categorizationName"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<bool> IsNameInUse(string categorizationName, CancellationToken cancellationToken = default)
        {
            var query = InternalDataRepository.GetAllRecords<atlas.Models.Categorization>(_dataRepository.GetDbContext(), _requestContext, true);
            // Exact equality against all records visible through GetAllRecords with the request
            // context. Case sensitivity depends on the database collation, while Update's change
            // check ignores case.
            query = query.Where(x => x.Name == categorizationName);
            return await query.AnyAsync(cancellationToken);
        }
        /// <summary>
        /// Check if the named Categorization name is in use already
        /// </summary>
        /// <param name="categorizationName"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<bool> IsNameInUse(string categorizationName, int? id, CancellationToken cancellationToken = default)
        {
            // Passing an id excludes that record, so a record may keep its own name. A null id
            // behaves the same as the single-argument overload.
            var query = InternalDataRepository.GetAllRecords<atlas.Models.Categorization>(_dataRepository.GetDbContext(), _requestContext, true);
            query = query.Where(x => x.Name == categorizationName);
            if (id != null)
                query = query.Where(x => x.Id != id);
            return await query.AnyAsync(cancellationToken);
        }

        /// <summary>
        ///     Validates a Categorization record before creating or updating it.
        /// </summary>
        /// <returns>
        /// Returns an empty string if there are no errors or "invalid" feedback otherwise.
        /// </returns>
        protected async Task<string> Validate(CategorizationBaseModel model, bool compareName = true)
        {
            ArgumentNullException.ThrowIfNull(model, nameof(model));
            var validationError = new StringBuilder();
            // Name must be non-null, because Trim runs first. Whitespace-only counts as missing.
            if (string.IsNullOrEmpty(model.Name.Trim()))
                validationError.Append("Name is required.\n");
            // When the name is empty or blank, the uniqueness lookup still runs. The duplicate
            // message has no trailing newline, unlike the required-name message.
            if (compareName && await IsNameInUse(model.Name))
                validationError.Append("This categorization engine name already exists. Categorization names must be unique.");
            return validationError.ToString();
        }

        // Get list of records
        protected IQueryable<atlas.Models.Categorization> GetCategorizationForUser()
        {
            IQueryable<atlas.Models.Categorization> categorization = _dataRepository.Read<atlas.Models.Categorization>();
            if (categorization == null)
                return null;

            // Add include statements
            return categorization.Include(t => t.CreatedBy).Include(t => t.LastUpdatedBy).AsQueryable();
        }

        /// <summary>
        ///     Returns paging records of Categorization using search model
        /// </summary>
        /// <param name="search">search model containing the criteria to search the categorizations of database</param>
        /// <param name="cancellationToken"></param>
        /// <exception cref="ValidationException">Thrown when there is an invalid field.</exception>
        /// <returns>
        ///     A PaginationResponseModel of the found Categorization.
        /// </returns>
        public async Task<PagingResponseModel<CategorizationResponseSubModel>> Filter(SearchModel search, CancellationToken cancellationToken = default)
        {
            // get query from db context
            IQueryable<atlas.Models.Categorization> baseQuery = _dataRepository.Read<atlas.Models.Categorization>();

            // default is display owned by self and public data
            baseQuery = baseQuery.BaseQuery(search, true);

            // The search runs in two phases. ExecuteParamSearch returns matching ids and the total
            // count before paging, and the entities are re-read by id below. TotalItems therefore
            // reflects all matches, not the page size.
            var (ints, totalCount) = await baseQuery.ExecuteParamSearch(search, _dataRepository, "categorization");

            // execute the data search from the database
            var systemQuery = _dataRepository.Read<atlas.Models.Categorization>().Include(t => t.CreatedBy).Where(x => ints.Contains(x.Id));

            var response = new PagingResponseModel<CategorizationResponseSubModel>();
            response.TotalItems = totalCount;

            response.Items = await systemQuery.SortAndPageQuery(search).Select(x => new CategorizationResponseSubModel
                                              {
                                                  Id = x.Id,
                                                  Name = x.Name,
                                                  CreatedBy = x.CreatedBy.LastName + ", " + x.CreatedBy.FirstName,
                                                  DateCreated = x.DateCreated,
                                                  CreatedById = x.CreatedById
                                              }).ToListAsync(cancellationToken);

            return response;
        }
    }
}
