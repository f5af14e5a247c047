using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Atlas.Repositories;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Atlas.Application.Services
{
    /// <summary>
    /// Business logic for maintaining Categorization Question data
    /// </summary>
    public class CategorizationQuestionService : ICategorizationQuestionService
    {
        private readonly IAtlasDataRepository _dataRepository;
        private readonly ILogger<CategorizationQuestionService> _logger;
        private readonly RequestContext _requestContext;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataRepository"></param>
        /// <param name="logger"></param>
        /// <param name="requestContextAccessor"></param>
        public CategorizationQuestionService(IAtlasDataRepository dataRepository,
            ILogger<CategorizationQuestionService> logger,
            RequestContextAccessor requestContextAccessor) 
        {
            _dataRepository = dataRepository;
            _logger = logger;
            _requestContext = requestContextAccessor.RequestContext;
        }

        /// <summary>
        ///     Returns a list of Categorization Questions
        /// </summary>
        /// <returns>
        ///     Returns an IQueryable of Categorization Questions. Otherwise null.
        /// </returns>
        public IQueryable<CategorizationQuestions> GetCategorizationQuestions()
        {
            return GetCategorizationQuestionsForUser();
        }

        /// <summary>
        ///     Retrieve the Categorization Questions of a particular Categorization. Return null if no records are available
        /// </summary>
        /// <param name="categorizationId">-- id for Categorization </param>
        /// <param name="cancellationToken">cancellation token</param>
        /// <returns>The Categorization Questions requested 
        ///     <value>default null</value>
        /// </returns>
        public IQueryable<CategorizationQuestions> GetByCategorizationId(int categorizationId, CancellationToken cancellationToken = default)
        {
            var query = GetCategorizationQuestionsForUser();
            // A null base query stays null, and the filter is applied only when a query exists.
            return query?.Where(x => x.CategorizationId == categorizationId);
        }

        /// <summary>
        /// Check if categorization question name is in use already
        /// </summary>
        /// <param name="questionName">Question text</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>True: Name is in use, False: Name is not in use</returns>
        public async Task<bool> IsNameInUse(string questionName, CancellationToken cancellationToken = default)
        {
            // Uses the shared GetAllRecords helper with the request context, not the user-scoped
            // query. The match is exact equality, so case and whitespace behaviour follow the
            // database comparison.
            var query = InternalDataRepository.GetAllRecords<CategorizationQuestions>(_dataRepository.GetDbContext(), _requestContext, true);
            query = query.Where(x => x.Question == questionName);
            return await query.AnyAsync(cancellationToken);
        }

        /// <summary>
        ///     Creates a new Categorization Question - returns model with the Id set in it
        /// </summary>
        /// <param name="categorizationQuestion">A CategorizationQuestionCreateModel containing all properties for the new Categorization Question.</param>
        /// <param name="cancellationToken">cancellation token</param>
        /// <returns>
        ///     The created Categorization Question
        /// </returns> 
        /// <exception cref="ValidationException">This exception is thrown on all validation errors.</exception>
        public async Task<CategorizationQuestions> Create(CategorizationQuestionCreateModel categorizationQuestion, CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(categorizationQuestion, nameof(categorizationQuestion));

            // Validation runs only after the null check, because Validate dereferences the model
            // directly. Any non-empty message aborts the create before anything is written.
            var validate = Validate(categorizationQuestion);
            if (validate != string.Empty)     // Throw exception - validation error
                throw new ValidationException(validate);

            // Tenant, creator and timestamps come from the request context rather than the model,
            // so callers cannot set them. Questions are always created public, whatever the model
            // carries.
            var newCategorizationQuestion = new CategorizationQuestions
            {
                TenantsId = _requestContext.TenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = _requestContext.UserId,
                LastUpdatedById = _requestContext.UserId,
                UUID = Guid.NewGuid().ToString(),
                Question = categorizationQuestion.Question,
                CategorizationId = categorizationQuestion.CategorizationId,
                ProfileId = categorizationQuestion.ProfileId,
                IsPublic = true,
            };
            // The returned entity is the same instance passed to the repository, so any key
            // assigned on save shows up in the returned object.
            await _dataRepository.AddOrUpdate(newCategorizationQuestion, cancellationToken);
            return newCategorizationQuestion;
        }

        /// <summary>
        ///     Updates a Categorization Question for the specified updateModel.
        /// </summary>
        /// <param name="updateModel">A CategorizationQuestionUpdateModel containing the properties for the Categorization Question that is to be updated.</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <exception cref="InvalidOperationException">Thrown when the specified Id cannot be found.</exception>
        /// <exception cref="DbUpdateConcurrencyException">This exception is not handled here so that the caller can handle it.</exception>
        /// <returns>A Task containing the updated and persisted Categorization Question.</returns>
        public async Task<CategorizationQuestions> Update(CategorizationQuestionUpdateModel updateModel, CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(updateModel, nameof(updateModel));

            // Fetch updatable record
            var newRecord = await _dataRepository.ReadRecordForUpdate<CategorizationQuestions>(updateModel.Id, cancellationToken: cancellationToken);  // tracked                
            // The record is looked up before validation, so a missing id gives
            // InvalidOperationException even when the model is also invalid.
            if (newRecord == null) // If not found - exception
            {
                _logger.LogWarning("CategorizationService.Update: Categorization: {modelId} not found", updateModel.Id);
                throw new InvalidOperationException($"CategorizationQuestion: {updateModel.Id} not found");
            }

            var validate = Validate(updateModel);
            if (validate != string.Empty)     // Throw exception - validation error
                throw new ValidationException(validate);

            // Only Question and ProfileId are copied from the model. CategorizationId, tenant and
            // creator stay as stored, so a question cannot be moved to another Categorization
            // through this method, although Validate still requires a positive CategorizationId.
            newRecord.DateLastUpdated = DateTime.UtcNow;
            newRecord.LastUpdatedById = _requestContext.UserId;
            newRecord.Question = updateModel.Question;
            newRecord.ProfileId = updateModel.ProfileId;
            // The record was read for update and is tracked, so a concurrent change surfaces here
            // as DbUpdateConcurrencyException for the caller to handle.
            await _dataRepository.AddOrUpdate(newRecord, cancellationToken);

            return newRecord;
        }

        /// <summary>
        ///     Delete Categorization Question by Categorization Id
        /// </summary>
        /// <param name="categorizationId">Delete all Categorization questions for a specific Categorization</param>
        /// <param name="cancellationToken"></param>
        /// <returns>True: Delete successful, False: failed to delete</returns>
        public async Task<bool> DeleteByCategorizationId(int categorizationId, CancellationToken cancellationToken = default)
        {
            // This reads through the repository directly rather than through the user-scoped query
            // with its includes. It deletes every question of the Categorization, one repository
            // call per row.
            IQueryable<CategorizationQuestions> categorizationQuestions = _dataRepository.Read<CategorizationQuestions>();
            if (categorizationQuestions == null)
                return false;
            // The rows are materialized first so that deleting inside the loop does not run
            // against an open query. When there are no matches the loop is skipped and true is
            // still returned.
            var cQuestion = await categorizationQuestions.Where(x => x.CategorizationId == categorizationId).ToListAsync(cancellationToken);
            foreach (var question in cQuestion)
            {
                await _dataRepository.Delete(question, cancellationToken);
            }

            return true;
        }

        /// <summary>
        ///     Removes a specified CategorizationQuestion from the application.  If not found, throw exception
        /// </summary>
        /// <param name="id"> The id for the CategorizationQuestion to be deleted.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <returns>
        ///     True when deleted, false when no records are available.
        /// </returns>
        /// <exception cref="DbUpdateException">Thrown when the specified id is not found inside the repository</exception>
        public async Task<bool> Delete(int id, CancellationToken cancellationToken = default)
        {
            var categorizationQuestions = _dataRepository.Read<CategorizationQuestions>();
            if (categorizationQuestions == null)
                return false;
            // Ordering by Id before FirstOrDefault gives a deterministic pick. Id is expected to
            // match at most one row.
            var categorizationQuestion = await categorizationQuestions.Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync(cancellationToken);
            if (categorizationQuestion == null) //Not Found
            {
                // Return exception to server - record not found
                _logger.LogWarning("CategorizationQuestionService.Delete: Categorization #{Id} not found", id); ;
                // A missing id throws instead of returning false. False is returned only when the
                // repository yields no query at all.
                throw new DbUpdateException("Record not found in the database");
            }
            //Delete the Categorization Question from the database.
            await _dataRepository.Delete(categorizationQuestion, cancellationToken);
            return true; // Delete successful
        }

        // Get list of records
        protected IQueryable<CategorizationQuestions> GetCategorizationQuestionsForUser()
        {
            // Results are read-only (no tracking) and only for display. Updates must go through
            // ReadRecordForUpdate to get a tracked entity.
            IQueryable<CategorizationQuestions> categorizationQuestions = _dataRepository.Read<CategorizationQuestions>().AsNoTracking();
            if (categorizationQuestions == null)
                return null;

            // Add include statements
            return categorizationQuestions.Include(t => t.CreatedBy).Include(t => t.LastUpdatedBy).AsQueryable();
        }

        /// <summary>
        ///     Validates a Categorization Question record before creating or updating it.
        /// </summary>
        /// <returns>
        /// Returns an empty string if there are no errors or "invalid" feedback otherwise.
        /// </returns>
        protected string Validate(CategorizationQuestionBaseModel ct)
        {
            StringBuilder sb = new StringBuilder();
            // A null, empty or whitespace-only Question counts as missing. All failures are
            // collected, so one call can report several messages, each ending in a newline.
            if (string.IsNullOrWhiteSpace(ct.Question))
                sb.Append("Question is required.\n");
            // Ids of zero or below are rejected as links. Only the sign is checked here, not that
            // the Profile or Categorization actually exists.
            if (ct.ProfileId <= 0)
                sb.Append("Must link to a valid Profile.\n");
            if (ct.CategorizationId <= 0)
                sb.Append("Must link to a valid Categorization Engine.\n");

            return sb.ToString();
        }
    }
}
