/*
 * Stores and reads AI assessment records (three scores plus completeness and quality detail) that
 * belong to a parent item, identified by a parent id and a module name, within the current tenant.
 * Every query filters on the tenant from the injected RequestContext, so records from other
 * tenants behave as if they do not exist. Create and Update stamp the current user and UTC times
 * themselves instead of taking them from the model. Reads use no-tracking queries, and each write
 * saves immediately with its own SaveChangesAsync call.
 */
using System.Linq;
using System.Linq.Expressions;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Task = System.Threading.Tasks.Task;

namespace Atlas.Application.Services
{
    public class AiAuditHistoryService : IAiAuditHistoryService
    {
        private readonly ATLASDbContext _atlasDbContext;
        /// <summary>
        /// Supplies the tenant id, user id, user name and admin flag that drive scoping, audit
        /// stamping and the delete permission check.
        /// </summary>
        private readonly RequestContext _requestContext;
        private readonly ILogger<AiAuditHistoryService> _logger;

        public AiAuditHistoryService(
            ATLASDbContext dbContext,
            RequestContext requestContext,
            ILogger<AiAuditHistoryService> logger
        )
        {
            _atlasDbContext = dbContext;
            _requestContext = requestContext;
            _logger = logger;
        }

        // ==================== Get All (for a specific parent) ====================

        public async Task<IEnumerable<object>> GetAllByParent(int parentId, string moduleName)
        {
            // Projects to a summary shape without the detail text, newest assessment first; an
            // unknown parent or a module name that does not match yields an empty list, not null.
            var data = await _atlasDbContext
                .AiAuditHistory.AsNoTracking()
                .Include(x => x.CreatedBy)
                .Where(x => x.TenantsId == _requestContext.TenantId)
                .Where(x => x.ParentId == parentId && x.ParentModule == moduleName)
                .Select(x => new
                {
                    x.Id,
                    x.DateAssessed,
                    x.CompletenessScore,
                    x.QualityScore,
                    x.OverallScore,
                })
                .OrderByDescending(x => x.DateAssessed)
                .ToListAsync();

            return data;
        }

        // ==================== Find Single AI Audit History ====================

        public async Task<AiAuditHistory> Find(int cmId)
        {
            // Returns null when the id is missing or belongs to another tenant, so callers cannot
            // tell the two cases apart.
            var items = await _atlasDbContext
                .AiAuditHistory.AsNoTracking()
                .Include(x => x.CreatedBy)
                .Where(x => x.Id == cmId)
                .Where(x => x.TenantsId == _requestContext.TenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            return items;
        }

        // ==================== Create ====================

        public async Task<AiAuditHistory> Create(AiAuditHistoryModel cm)
        {
            // DateAssessed and AssessorId come from the server clock and the current user, not
            // from the incoming model.
            var item = new AiAuditHistory
            {
                ParentId = cm.ParentId,
                ParentModule = cm.ParentModule,
                OverallScore = cm.OverallScore,
                CompletenessScore = cm.CompletenessScore,
                QualityScore = cm.QualityScore,
                CompletenessDetail = cm.CompletenessDetail,
                QualityDetail = cm.QualityDetail,
                DateAssessed = DateTime.UtcNow,
                AssessorId = _requestContext.UserId,
            };
            // Creation and last-update fields start equal, and the tenant comes from the request
            // so a caller cannot write into another tenant.
            item.DateCreated = DateTime.UtcNow;
            item.CreatedById = _requestContext.UserId;
            item.DateLastUpdated = DateTime.UtcNow;
            item.LastUpdatedById = _requestContext.UserId;
            item.TenantsId = _requestContext.TenantId;

            _atlasDbContext.AiAuditHistory.Add(item);
            await _atlasDbContext.SaveChangesAsync();

            return item;
        }

        // ==================== Update ====================

        public async Task<AiAuditHistory> Update(int cmId, AiAuditHistoryModel cm)
        {
            var tenantId = _requestContext.TenantId;

            // Tracked on purpose, unlike the read methods, so the property changes below are
            // saved.
            var item = await _atlasDbContext
                .AiAuditHistory.Where(x => x.Id == cmId)
                .Where(x => x.TenantsId == tenantId)
                .FirstOrDefaultAsync();

            // Not found is reported as null here, whereas Delete throws for the same case.
            if (item is null)
            {
                return null;
            }

            // All model values overwrite the stored ones, including the parent link; DateCreated,
            // CreatedById and TenantsId are kept, and the assessment is re-stamped to now and to
            // the current user.
            item.ParentId = cm.ParentId;
            item.ParentModule = cm.ParentModule;
            item.DateAssessed = DateTime.UtcNow;
            item.AssessorId = _requestContext.UserId;
            item.CompletenessScore = cm.CompletenessScore;
            item.QualityScore = cm.QualityScore;
            item.OverallScore = cm.OverallScore;
            item.CompletenessDetail = cm.CompletenessDetail;
            item.QualityDetail = cm.QualityDetail;
            item.DateLastUpdated = DateTime.UtcNow;
            item.LastUpdatedById = _requestContext.UserId;

            _atlasDbContext.AiAuditHistory.Update(item);
            await _atlasDbContext.SaveChangesAsync();

            return item;
        }

        // ==================== Delete ====================

        public async Task<bool> Delete(int id, CancellationToken cancellationToken)
        {
            var userId = _requestContext.UserId;

            var item = await _atlasDbContext
                .AiAuditHistory.AsNoTracking()
                .Include(x => x.CreatedBy)
                .Where(x => x.Id == id)
                .Where(x => x.TenantsId == _requestContext.TenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync(cancellationToken);

            // A missing id and an id from another tenant both end here as a DbUpdateException
            // after a warning log.
            if (item is null)
            {
                _logger.LogWarning(
                    "AiAuditHistoryService.Delete: AI Audit History #{Id} not found",
                    id
                );
                throw new DbUpdateException("Record not found in database");
            }

            // Only the creator or an admin may delete; for example, a record created by user 7 and
            // requested by non-admin user 9 is logged and rejected with
            // UnauthorizedAccessException.
            if (item.CreatedById == userId || _requestContext.IsAdmin)
            {
                // The entity was loaded without tracking, and Remove attaches it in the Deleted
                // state so that the save issues the delete.
                _atlasDbContext.Remove(item);
                await _atlasDbContext.SaveChangesAsync(cancellationToken);

                return true;
            }

            _logger.LogWarning(
                "Unauthorized Access Attempt (Delete) on AI Audit History #{Id} by {User}",
                id,
                _requestContext.UserName
            );
            throw new UnauthorizedAccessException(
                "Unauthorized Access Attempt on Record: " + id + " by " + _requestContext.UserName
            );
        }
    }
}
