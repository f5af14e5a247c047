/*
 * Provides tenant-scoped reading, creation, update and deletion of master assessment records, plus
 * query builders for the conditions, teams and milestones attached to them. Get, the two list
 * methods and Delete all start from GetMasterAssessmentsForUser: it takes the RBAC service's
 * per-user query, restricts it to the user's tenant and loads the creator, last updater and lead
 * assessor. When that RBAC query is null, those callers return null or a failure result. Create
 * and Update take the tenant and user ids from the request context captured at construction, not
 * from a user name. Get, Create and Update write an audit entry through the history service after
 * they succeed.
 */
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;

namespace Atlas.Application.Services
{
    public class MasterAssessmentService: IMasterAssessmentService
    {
        private readonly ATLASDbContext _atlasDbContext;
        private readonly IHistoryService _historyService;
        private readonly IRbacService _rbacService;
        private readonly IUserService _userService;
        /// <summary>
        /// Read once in the constructor; Create and Update take TenantId and UserId from here for
        /// the new or changed row and for the tenant filter.
        /// </summary>
        private readonly Atlas.Application.Entities.RequestContext _requestContext;
        private readonly IAtlasDataRepository _dataRepository;

        public MasterAssessmentService(ATLASDbContext atlasDbContext, IUserService userService, IRbacService rbacService, IHistoryService historyService, RequestContextAccessor requestContextAccessor, IAtlasDataRepository atlasDataRepository)
        {
            _atlasDbContext = atlasDbContext;
            _rbacService = rbacService;
            _userService = userService;
            _historyService = historyService;
            // The context is read only here, so Create and Update use whatever the accessor held
            // when this service was constructed.
            _requestContext = requestContextAccessor.RequestContext;
            _dataRepository = atlasDataRepository;
        }

        /// <summary>
        /// Returns null in two cases: when the RBAC service yields no query for the user, and when
        /// no row with this id is visible in the user's tenant. Callers cannot tell these cases
        /// apart.
        /// </summary>
        public async Task<MasterAssessments?> Get(string userName, int id, CancellationToken cancellationToken)
        {
            var db = await GetMasterAssessmentsForUser(userName, cancellationToken);

            if (db == null)
                return null;

            // FirstOrDefault on the IQueryable runs the database query synchronously, unlike the
            // async calls elsewhere in this class.
            var masterAssessment = db.FirstOrDefault(x => x.Id == id);

            // A "View" audit entry is written only when a record was found, so lookups that fail
            // leave no history.
            if (masterAssessment != null)
                await _historyService.CreateAuditLog("masterassessments", masterAssessment.Id, "View", cancellationToken);

            return masterAssessment;
        }

        /// <summary>
        /// Returns null rather than an empty list when the RBAC query is null.
        /// </summary>
        public async Task<IEnumerable<MasterAssessments>> GetInProgress(string userName, int parentId, string parentModuleName, CancellationToken cancellationToken)
        {
            var db = await GetMasterAssessmentsForUser(userName, cancellationToken);
            if (db == null)
                return null;
            // Matches Status against the exact text "In Progress". Whether case or spacing
            // differences still match depends on the database's comparison rules.
            return await db.Where(x => x.ParentId == parentId && x.ParentModule == parentModuleName && x.Status == "In Progress").ToListAsync(cancellationToken);
        }

        public async Task<IEnumerable<MasterAssessments>> GetOrderedByPlannedFinish(string userName, int parentId, string parentModuleName, CancellationToken cancellationToken)
        {
            var db = await GetMasterAssessmentsForUser(userName, cancellationToken);
            if (db == null)
                return null;
            // OrderBy comes before Where here, but the translated query still sorts only the
            // filtered rows, by PlannedFinish ascending.
            return await db.OrderBy(t => t.PlannedFinish).Where(x => x.ParentId == parentId && x.ParentModule == parentModuleName).ToListAsync(cancellationToken);
        }

        /// <summary>
        /// Builds its own RBAC query over assessments instead of using GetMasterAssessmentsForUser.
        /// It keeps rows in the user's tenant whose MasterId equals the given id, sorted by Title,
        /// and loads the same three user navigations.
        /// </summary>
        public async Task<IEnumerable<assessments>?> GetAllAssessmentsByMasterAssessment(string userName, int masterAssessmentId, CancellationToken cancellationToken)
        {
            // The tenant is looked up by user name here, whereas Create and Update use the request
            // context's tenant.
            var tenantId = await _userService.GetUserTenantByUserName(userName, cancellationToken);

            IQueryable<assessments> db = _rbacService.FindByUser<assessments>(userName, cancellationToken);

            return await db.AsNoTracking()
                .Include(t => t.CreatedBy)
                .Include(t => t.LastUpdatedBy)
                .Include(t => t.LeadAssessor)
                .OrderBy(t => t.Title)
                .Where(x => x.TenantsId == tenantId && x.MasterId == masterAssessmentId)
                .ToListAsync(cancellationToken);
        }

        /// <summary>
        /// Copies every field from the create model, then sets the creator, last updater, both
        /// timestamps and the tenant from the request context. It saves the row, logs a "Create"
        /// audit entry and returns the stored entity.
        /// </summary>
        public async Task<MasterAssessments> Create(string userName, MasterAssessmentCreateModel masterAssessmentCreateModel, CancellationToken cancellationToken)
        {
            var tenantId = _requestContext.TenantId;
            var userId = _requestContext.UserId;

            var masterAssessment = new MasterAssessments
            {
                UUID = masterAssessmentCreateModel.UUID,
                LastUpdatedById = userId,
                LeadAssessorId = masterAssessmentCreateModel.LeadAssessorId,
                Title = masterAssessmentCreateModel.Title,
                PlannedStart = masterAssessmentCreateModel.PlannedStart,
                PlannedFinish = masterAssessmentCreateModel.PlannedFinish,
                DateAdjustedForCorrections = masterAssessmentCreateModel.DateAdjustedForCorrections,
                ActualFinish = masterAssessmentCreateModel.ActualFinish,
                Status = masterAssessmentCreateModel.Status,
                PercentComplete = masterAssessmentCreateModel.PercentComplete,
                ParentId = masterAssessmentCreateModel.ParentId,
                ParentModule = masterAssessmentCreateModel.ParentModule,
                CreatedById = userId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                TenantsId = tenantId,
                ComplianceScore = masterAssessmentCreateModel.ComplianceScore,
                Instructions = masterAssessmentCreateModel.Instructions,
                Disclosures = masterAssessmentCreateModel.Disclosures,
                LimitationsOfLiability = masterAssessmentCreateModel.LimitationsOfLiability,
                Methodology = masterAssessmentCreateModel.Methodology,
                RulesOfEngagement = masterAssessmentCreateModel.RulesOfEngagement,
                ScopeExcludes = masterAssessmentCreateModel.ScopeExcludes,
                ScopeIncludes = masterAssessmentCreateModel.ScopeIncludes,
                ActivitiesObserved = masterAssessmentCreateModel.ActivitiesObserved,
                AssessmentPlan = masterAssessmentCreateModel.AssessmentPlan,
                DocumentsReviewed = masterAssessmentCreateModel.DocumentsReviewed,
                FixedDuringAssessment = masterAssessmentCreateModel.FixedDuringAssessment,
                SummaryOfResults = masterAssessmentCreateModel.SummaryOfResults,
                AssessmentReport = masterAssessmentCreateModel.AssessmentReport,
                FedrampAssessmentType = masterAssessmentCreateModel.FedrampAssessmentType,
                FedrampSignificantChanges = masterAssessmentCreateModel.FedrampSignificantChanges,
                FedrampSubmitter = masterAssessmentCreateModel.FedrampSubmitter,
                FedrampScope = masterAssessmentCreateModel.FedrampScope,
                FedrampVulnerabilitySampling = masterAssessmentCreateModel.FedrampVulnerabilitySampling,
                FedrampTestingSampling = masterAssessmentCreateModel.FedrampTestingSampling,
                FedrampTestingNotification = masterAssessmentCreateModel.FedrampTestingNotification,
                FedrampTestingDays = masterAssessmentCreateModel.FedrampTestingDays,
                FedrampDatabaseDiscrepancies = masterAssessmentCreateModel.FedrampDatabaseDiscrepancies,
                FedrampDatabaseDiscrepanciesDescription = masterAssessmentCreateModel.FedrampDatabaseDiscrepanciesDescription,
                FedrampWebDiscrepancies = masterAssessmentCreateModel.FedrampWebDiscrepancies,
                FedrampWebDiscrepanciesDescription = masterAssessmentCreateModel.FedrampWebDiscrepanciesDescription,
                FedrampContainerDiscrepancies = masterAssessmentCreateModel.FedrampContainerDiscrepancies,
                FedrampContainerDiscrepanciesDescription = masterAssessmentCreateModel.FedrampContainerDiscrepanciesDescription,
                IsPublic = masterAssessmentCreateModel.IsPublic
            };

            // A null or empty UUID is replaced with a fresh GUID string. A non-empty UUID from the
            // model is kept as given, and this method does not check it for duplicates.
            if (string.IsNullOrEmpty(masterAssessment.UUID))
                masterAssessment.UUID = Guid.NewGuid().ToString();

            _atlasDbContext.MasterAssessments.Add(masterAssessment);
            await _atlasDbContext.SaveChangesAsync(cancellationToken);
            // The audit entry is written after the save so it carries the Id as it stands once the
            // row is stored.
            await _historyService.CreateAuditLog("masterassessments", masterAssessment.Id, "Create", cancellationToken);

            return masterAssessment;
        }

        /// <summary>
        /// Loads a tracked row matching the id and the request context's tenant, and returns null
        /// if there is none. It then overwrites the listed fields with the model's values,
        /// including nulls. UUID, ParentId, ParentModule, CreatedById, DateCreated, TenantsId and
        /// IsPublic are not copied and keep their stored values.
        /// </summary>
        public async Task<MasterAssessments?> Update(int id, MasterAssessmentUpdateModel masterAssessmentUpdateModel, CancellationToken cancellationToken)
        {
            // No AsNoTracking here, so the context tracks the entity and the assignments below are
            // persisted by SaveChangesAsync. Unlike Get, this lookup does not go through the RBAC
            // query.
            var masterAssessment = await _atlasDbContext.MasterAssessments.Where(x => x.Id == id && x.TenantsId == _requestContext.TenantId).OrderBy(x => x.Id).FirstOrDefaultAsync(cancellationToken);

            if (masterAssessment == null)
                return null;

            // Timestamp and editor are taken from the server clock and the request context, not
            // from the model.
            masterAssessment.DateLastUpdated = DateTime.UtcNow;
            masterAssessment.LastUpdatedById = _requestContext.UserId;
            masterAssessment.LeadAssessorId = masterAssessmentUpdateModel.LeadAssessorId;
            masterAssessment.PlannedStart = masterAssessmentUpdateModel.PlannedStart;
            masterAssessment.PlannedFinish = masterAssessmentUpdateModel.PlannedFinish;
            masterAssessment.ActualFinish = masterAssessmentUpdateModel.ActualFinish;
            masterAssessment.DateAdjustedForCorrections = masterAssessmentUpdateModel.DateAdjustedForCorrections;
            masterAssessment.Status = masterAssessmentUpdateModel.Status;
            masterAssessment.Title = masterAssessmentUpdateModel.Title;

            masterAssessment.Instructions = masterAssessmentUpdateModel.Instructions;
            masterAssessment.ComplianceScore = masterAssessmentUpdateModel.ComplianceScore;
            masterAssessment.PercentComplete = masterAssessmentUpdateModel.PercentComplete;
            masterAssessment.AssessmentPlan = masterAssessmentUpdateModel.AssessmentPlan;
            masterAssessment.Methodology = masterAssessmentUpdateModel.Methodology;
            masterAssessment.RulesOfEngagement = masterAssessmentUpdateModel.RulesOfEngagement;
            masterAssessment.Disclosures = masterAssessmentUpdateModel.Disclosures;
            masterAssessment.ScopeIncludes = masterAssessmentUpdateModel.ScopeIncludes;
            masterAssessment.ScopeExcludes = masterAssessmentUpdateModel.ScopeExcludes;
            masterAssessment.LimitationsOfLiability = masterAssessmentUpdateModel.LimitationsOfLiability;
            masterAssessment.DocumentsReviewed = masterAssessmentUpdateModel.DocumentsReviewed;
            masterAssessment.ActivitiesObserved = masterAssessmentUpdateModel.ActivitiesObserved;
            masterAssessment.FixedDuringAssessment = masterAssessmentUpdateModel.FixedDuringAssessment;
            masterAssessment.SummaryOfResults = masterAssessmentUpdateModel.SummaryOfResults;
            masterAssessment.AssessmentReport = masterAssessmentUpdateModel.AssessmentReport;
            masterAssessment.FedrampAssessmentType = masterAssessmentUpdateModel.FedrampAssessmentType;
            masterAssessment.FedrampSignificantChanges = masterAssessmentUpdateModel.FedrampSignificantChanges;
            masterAssessment.FedrampSubmitter = masterAssessmentUpdateModel.FedrampSubmitter;
            masterAssessment.FedrampScope = masterAssessmentUpdateModel.FedrampScope;
            masterAssessment.FedrampVulnerabilitySampling = masterAssessmentUpdateModel.FedrampVulnerabilitySampling;
            masterAssessment.FedrampTestingSampling = masterAssessmentUpdateModel.FedrampTestingSampling;
            masterAssessment.FedrampTestingNotification = masterAssessmentUpdateModel.FedrampTestingNotification;
            masterAssessment.FedrampTestingDays = masterAssessmentUpdateModel.FedrampTestingDays;
            masterAssessment.FedrampDatabaseDiscrepancies = masterAssessmentUpdateModel.FedrampDatabaseDiscrepancies;
            masterAssessment.FedrampDatabaseDiscrepanciesDescription = masterAssessmentUpdateModel.FedrampDatabaseDiscrepanciesDescription;
            masterAssessment.FedrampWebDiscrepancies = masterAssessmentUpdateModel.FedrampWebDiscrepancies;
            masterAssessment.FedrampWebDiscrepanciesDescription = masterAssessmentUpdateModel.FedrampWebDiscrepanciesDescription;
            masterAssessment.FedrampContainerDiscrepancies = masterAssessmentUpdateModel.FedrampContainerDiscrepancies;
            masterAssessment.FedrampContainerDiscrepanciesDescription = masterAssessmentUpdateModel.FedrampContainerDiscrepanciesDescription;

            // Update marks every property as modified, so all columns are written, not just the
            // ones whose values changed.
            _atlasDbContext.MasterAssessments.Update(masterAssessment);
            await _atlasDbContext.SaveChangesAsync(cancellationToken);
            await _historyService.CreateAuditLog("masterassessments", masterAssessment.Id, "Update", cancellationToken);

            return masterAssessment;
        }

        /// <summary>
        /// Returns a pair of success flag and id. It gives (true, id) after deleting; (false, null)
        /// when the RBAC query is null or the record is not visible to the user; and (false, 0)
        /// when the record is visible but the user is neither its creator nor an Administrator. For
        /// example, a non-admin deleting record 7 created by someone else gets (false, 0).
        /// </summary>
        public async Task<ValueTuple<bool, int?>> Delete(ClaimsPrincipal user, int id, CancellationToken cancellationToken)
        {
            // If the principal has no identity, userName is null, and GetMasterAssessmentsForUser
            // throws ArgumentException for it.
            var userName = user.Identity?.Name;
            var userIdentity = user.Identity;
            var strUser = await _userService.GetUserIdByUserName(userName, cancellationToken);
            // Administrators may delete any master assessment visible to them, whoever created it.
            var bAdmin = _userService.IsUserInRole(userIdentity, "Administrator");

            var db = await GetMasterAssessmentsForUser(userName, cancellationToken);

            if (db == null)
                return (false, null);

            var masterAssessment = await db.Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync(cancellationToken);

            if (masterAssessment == null)
                return (false, null);

            // Ownership is decided by comparing the stored CreatedById with the id looked up for
            // the caller's user name.
            if (masterAssessment.CreatedById == strUser || bAdmin)
            {
                // Child assessments are loaded straight from the context by MasterId, without the
                // RBAC or tenant filters, so every assessment pointing at this master is removed.
                var assessmentsByMaster = await _atlasDbContext.Assessments.Where(x => x.MasterId == id).ToListAsync(cancellationToken);

                foreach (var assessment in assessmentsByMaster)
                {
                    _atlasDbContext.Remove(assessment);
                }
                // The untracked master entity is attached for removal here. Children and parent
                // are deleted in a single SaveChangesAsync call, and no audit entry is written for
                // a delete.
                _atlasDbContext.Remove(masterAssessment);
                await _atlasDbContext.SaveChangesAsync(cancellationToken);
                return new ValueTuple<bool, int?>(true, id);
            }

            return new ValueTuple<bool, int?>(false, 0);
        }

        /// <summary>
        /// Shared entry point for the user-scoped reads. It throws ArgumentException for a null or
        /// empty user name and returns null when the RBAC service gives no query. Otherwise it
        /// returns an unexecuted query filtered to the user's tenant and loading the three user
        /// navigations.
        /// </summary>
        private async Task<IQueryable<MasterAssessments>?> GetMasterAssessmentsForUser(string userName, CancellationToken cancellationToken)
        {
            if (string.IsNullOrEmpty(userName))
            {
                throw new ArgumentException("userName");
            }

            var db = _rbacService.FindByUser<MasterAssessments>(userName, cancellationToken);

            if (db == null)
                return null;

            var tenantId = await _userService.GetUserTenantByUserName(userName, cancellationToken);

            // AsNoTracking means entities returned through this query are not tracked by the
            // context. That is why Delete's Remove attaches the entity, and why Update does its
            // own lookup instead of using this query.
            return db.AsNoTracking()
                .Include(t => t.CreatedBy)
                .Include(t => t.LastUpdatedBy)
                .Include(t => t.LeadAssessor)
                .Where(x => x.TenantsId == tenantId);
        }

        /// <summary>
        /// Returns an unexecuted query from the data repository for the given id. This method
        /// itself applies no user or tenant filter and no includes.
        /// </summary>
        public IQueryable<MasterAssessments> GetMasterAssessmentQuery(int id, CancellationToken cancellationToken)
        {
            return _dataRepository.Read<MasterAssessments>().Where(x => x.Id == id);
        }

        public IQueryable<Conditions> GetMasterAssessmentConditionsQuery(int id, CancellationToken cancellationToken)
        {
            // Conditions are linked by ParentId plus the ParentModule text "masterassessments",
            // the same string used as the audit module name; a row stored with a different module
            // string is not returned.
            var q = _dataRepository.Read<Conditions>().Where(x => x.ParentId == id && x.ParentModule == "masterassessments");

            return q;
        }

        public IQueryable<Teams> GetMasterAssessmentTeamsQuery(int id, CancellationToken cancellationToken)
        {
            // Same parent link as conditions, and it also loads each team row's Member.
            var q = _dataRepository.Read<Teams>().Include(t => t.Member).Where(x => x.ParentId == id && x.ParentModule == "masterassessments");

            return q;
        }

        public IQueryable<Milestones> GetMasterAssessmentMilestonesQuery(int id, CancellationToken cancellationToken)
        {
            // Milestones use the same ParentId and "masterassessments" link. The query is returned
            // unexecuted, so the caller decides when it runs.
            var q = _dataRepository.Read<Milestones>().Where(x => x.ParentId == id && x.ParentModule == "masterassessments");

            return q;
        }
    }
    
}
