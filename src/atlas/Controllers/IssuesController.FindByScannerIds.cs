/*
 * Adds read-only lookup endpoints to IssuesController that find issues by an identifier from an
 * outside source: Dependabot, Prisma, Wiz, Wiz CI/CD scans, SonarQube and Defender 365. Every
 * action follows the same pipeline. It starts from the issues queryable that
 * _rbacService.FindByUser returns for the signed-in user's name, loads five related entities, and
 * filters by the route value and by the current request's tenant. It then runs the query and
 * answers 404 when nothing matches, or 200 with the matches mapped to IssueResponseModel through
 * _mapper. Each lookup returns a list, since the query does not assume an identifier is unique.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers
{
    public partial class IssuesController : Controller
    {
        /// <summary>
        /// Returns all issues whose DependabotId equals the route value. Zero matches give 404, and
        /// three matching issues give a 200 body holding three mapped models.
        /// </summary>
        [HttpGet("findByDependabotId/{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        public async Task<IActionResult> FindByDependabotId(string id)
        {
            // The query is built lazily and only runs at ToListAsync. AsNoTracking keeps the
            // context from tracking the loaded issues, which suits a read that never saves. The
            // Include calls bring IssueOwner, LastUpdatedBy, CreatedBy, Facility and Org back with
            // each issue, so they are present when it is mapped. The Where calls combine with AND,
            // so an issue with the right DependabotId but another tenant's TenantsId is excluded.
            var query = _rbacService.FindByUser<atlas.Models.issues>(User.Identity.Name)
                .AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.DependabotId == id)
                .Where(x => x.TenantsId == _requestContext.TenantId);

            // ToListAsync yields an empty list, not null, when no row matches, which is why the
            // next check tests Count.
            var models = await query.ToListAsync();

            if (models.Count == 0)
                return NotFound();

            // Mapping runs on the loaded list after the database call, so it sees the entities
            // with their included relations already filled in.
            var responseModels =
                    _mapper.Map<List<IssueResponseModel>>(models);

            return Ok(responseModels);
        }

        /// <summary>
        /// Same pipeline as FindByDependabotId, with the match made on PrismaId.
        /// </summary>
        [HttpGet("findByPrismaId/{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        public async Task<IActionResult> FindByPrismaId(string id)
        {
            var query = _rbacService.FindByUser<atlas.Models.issues>(User.Identity.Name)
                .AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.PrismaId == id)
                .Where(x => x.TenantsId == _requestContext.TenantId);

            var models = await query.ToListAsync();

            if (models.Count == 0)
                return NotFound();

            var responseModels =
                    _mapper.Map<List<IssueResponseModel>>(models);

            return Ok(responseModels);
        }

        /// <summary>
        /// Same pipeline, matching WizId against the route value.
        /// </summary>
        [HttpGet("findByWizId/{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        public async Task<IActionResult> FindByWizId(string id)
        {
            var query = _rbacService.FindByUser<atlas.Models.issues>(User.Identity.Name)
                .AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.WizId == id)
                .Where(x => x.TenantsId == _requestContext.TenantId);

            var models = await query.ToListAsync();

            if (models.Count == 0)
                return NotFound();

            var responseModels =
                    _mapper.Map<List<IssueResponseModel>>(models);

            return Ok(responseModels);
        }

        /// <summary>
        /// Matches WizCicdScanId. Its role list is narrower than the Dependabot, Prisma, Wiz and
        /// Defender lookups. SecurityPlanUser, SupplyChainUser, PolicyUser and ProjectUser are not
        /// listed, so authorization refuses those users before the action runs.
        /// </summary>
        [HttpGet("findByWizCicdScanId/{wizCicdScanId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, ReadOnly")]
        public async Task<IActionResult> findByWizCicdScanId(string wizCicdScanId)
        {
            var query = _rbacService.FindByUser<atlas.Models.issues>(User.Identity.Name)
                .AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.WizCicdScanId == wizCicdScanId)
                .Where(x => x.TenantsId == _requestContext.TenantId);

            var models = await query.ToListAsync();

            if (models.Count == 0)
                return NotFound();

            var responseModels =
                    _mapper.Map<List<IssueResponseModel>>(models);

            return Ok(responseModels);
        }

        /// <summary>
        /// Returns every issue with the given WizCicdScanVuln whatever its Status.
        /// getActiveByWizCicdScanVuln is the variant that leaves out closed and cancelled ones.
        /// </summary>
        [HttpGet("getAllByWizCicdScanVuln/{wizCicdScanVuln}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, ReadOnly")]
        public async Task<IActionResult> getAllByWizCicdScanVuln(string wizCicdScanVuln)
        {
            var query = _rbacService.FindByUser<atlas.Models.issues>(User.Identity.Name)
                .AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.WizCicdScanVuln == wizCicdScanVuln)
                .Where(x => x.TenantsId == _requestContext.TenantId);

            var models = await query.ToListAsync();

            if (models.Count == 0)
                return NotFound();

            var responseModels =
                    _mapper.Map<List<IssueResponseModel>>(models);

            return Ok(responseModels);
        }

        [HttpGet("getActiveByWizCicdScanVuln/{wizCicdScanVuln}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, ReadOnly")]
        public async Task<IActionResult> getActiveByWizCicdScanVuln(string wizCicdScanVuln)
        {
            // Adds a Status filter on top of the vulnerability match. An issue with Status
            // "Closed" or "Cancelled" is dropped, and any other status value counts as active. If
            // all matches are closed or cancelled, the result is 404 rather than an empty list.
            var query = _rbacService.FindByUser<atlas.Models.issues>(User.Identity.Name)
                .AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.WizCicdScanVuln == wizCicdScanVuln)
                .Where(x => x.Status != "Closed" && x.Status != "Cancelled")
                .Where(x => x.TenantsId == _requestContext.TenantId);

            var models = await query.ToListAsync();

            // The empty check follows the status filter, so "nothing active" and "nothing at all"
            // both give 404 here.
            if (models.Count == 0) return NotFound();

            var responseModels = _mapper.Map<List<IssueResponseModel>>(models);

            return Ok(responseModels);
        }

        [HttpGet("findBySonarQubeIssueId/{projectId}/{issueId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, ReadOnly")]
        public async Task<IActionResult> findBySonarQubeIssueId(string projectId, string issueId)
        {
            // Both SonarQube route values must match. An issue with the right SonarQubeIssueId
            // under another SonarQubeProjectId is not returned, and the tenant filter applies as
            // in the other lookups.
            var query = _rbacService.FindByUser<atlas.Models.issues>(User.Identity.Name)
                .AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.SonarQubeProjectId == projectId)
                .Where(x => x.SonarQubeIssueId == issueId)
                .Where(x => x.TenantsId == _requestContext.TenantId);

            var models = await query.ToListAsync();

            if (models.Count == 0)
                return NotFound();

            var responseModels =
                    _mapper.Map<List<IssueResponseModel>>(models);

            return Ok(responseModels);
        }

        /// <summary>
        /// The route and action name say Defender365, but the filter below compares the route value
        /// with the DefenderId column.
        /// </summary>
        [HttpGet("findByDefender365Id/{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
        public async Task<IActionResult> FindByDefender365Id(string id)
        {
            var query = _rbacService.FindByUser<atlas.Models.issues>(User.Identity.Name)
                .AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.DefenderId == id)
                .Where(x => x.TenantsId == _requestContext.TenantId);

            var models = await query.ToListAsync();

            // Reached when no issue in the current tenant, among those the queryable yields for
            // this user, has that DefenderId.
            if (models.Count == 0)
                return NotFound();

            var responseModels =
                    _mapper.Map<List<IssueResponseModel>>(models);

            return Ok(responseModels);
        }
    }
}
