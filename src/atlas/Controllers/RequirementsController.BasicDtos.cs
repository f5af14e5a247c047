/*
 * Serves read-only, tenant-scoped lists of requirements for the requirements API, plus a per-month
 * count of assessments. Every action follows the same path: it starts from the query
 * `_rbacService.FindByUser` gives for the signed-in user name, looks up that user's tenant, and
 * narrows the query to that tenant. It then filters by parent link, sorts, and projects to
 * anonymous objects before one `ToListAsync` runs it. Each action depends on `_rbacService` and
 * `_userSvc` being set elsewhere in the partial class.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using MediatR;

using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers
{
    public partial class RequirementsController : Controller
    {
        [HttpGet("GetAllRequirementBasicDTO")]
        public async Task<IActionResult> GetAllRequirementBasicDTO()
        {
            // The query stays deferred here and is only sent to the database by the `ToListAsync`
            // call below, after the tenant id is known.
            var query = _rbacService.FindByUser<Requirement>(User.Identity.Name);

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The results are only read and returned, so the context does not need to track the
            // entities.
            query = query.AsNoTracking();
            // Only top-level requirements are kept: both `ParentId` and `ParentModule` must be
            // null. A requirement with `ParentId` 5 and module "policies" is left out.
            var requirements = await query
                       .Where(e => e.ParentId == null && e.ParentModule == null && e.TenantsId == tenantId)
                       .OrderBy(e => e.Title)
                       .Select(x => new
            {
                x.Id,
                x.Title,
                x.Status,
                x.LastAssessmentResult,
                x.DateLastAssessed
            }).ToListAsync();

            return Ok(requirements);
        }

        /// <summary>
        /// A row matches only when its parent id and its module string both equal the arguments,
        /// within the caller's tenant.
        /// </summary>
        [HttpGet("GetRequirementMitigationsBasicDTO")]
        public async Task<IActionResult> GetRequirementMitigationsBasicDTO(int intParent, string strModule)
        {
            var query = _rbacService.FindByUser<Requirement>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            query = query.AsNoTracking();
            var requirements = await query
                .Where(e => e.ParentId == intParent && e.ParentModule == strModule && e.TenantsId == tenantId)
                .OrderBy(e => e.Title)
                .Select(x => new
                {
                    x.Id,
                    x.Title,
                    x.Status,
                    x.LastAssessmentResult,
                    x.DateLastAssessed
                }).ToListAsync();

            return Ok(requirements);
        }

        /// <summary>
        /// The route string, not the method name, gives this overload its URL, so it does not clash
        /// with the other `GetAllRequirementBasicDTO` overloads.
        /// </summary>
        [HttpGet("GetRequirementCatalogMappingsBasicDTO")]
        public async Task<IActionResult> GetAllRequirementBasicDTO(int intParentId, string strModule)
        {

            var query = _rbacService.FindByUser<Requirement>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            query = query.AsNoTracking();

            var requirements = await query
                       .Where(e => e.ParentId == intParentId && e.ParentModule == strModule && e.TenantsId == tenantId)
                       .OrderBy(e => e.Title)
                       .Select(x => new
                       {
                            x.Id,
                            x.Title,
                            x.Status,
                            x.LastAssessmentResult,
                            x.DateLastAssessed
                       }).ToListAsync();

            return Ok(requirements);
        }

        [HttpGet("GetAllRequirementPoliciesBasicDTO")]
        public async Task<IActionResult> GetAllRequirementBasicDTO(int intPolicy)
        {
            var query = _rbacService.FindByUser<Requirement>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            query = query.AsNoTracking();
            // The module is fixed to "policies", so only the policy id varies. Sorting and most
            // projected fields come from the linked `Control`.
            var requirements = await query
                      .Where(x =>
                         x.ParentId == intPolicy
                      && x.ParentModule == "policies"
                      && x.TenantsId == tenantId)
                      .OrderBy(x => x.Control.Title)
                       .Select(x => new
                       {
                           x.Id,
                           SCId = x.Control.Id,
                           SCWeight = x.Control.Weight,
                           ControlId = x.Control.ControlId,
                           Family = x.Control.Family,
                           Title = x.Control.Title,
                           Owner = x.RequirementOwner.LastName + ", "
                               + x.RequirementOwner.FirstName,
                           OwnerId = x.RequirementOwnerId,
                           x.Status
                       }).ToListAsync();
            return Ok(requirements);
        }

        
      
        /// <summary>
        /// `NonAction` keeps this method from being exposed as an endpoint. It returns a
        /// `Dictionary&lt;int,int&gt;` typed as `object`, so callers must cast it.
        /// </summary>
        [NonAction]
        public async Task<object> GetRequirementsByYear(int year)
        {
            var query = _rbacService.FindByUser<Requirement>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            query = query.AsNoTracking();
            
            // Rows with no assessment date are dropped, and the rest are grouped by month number
            // (1–12). Months with no assessments have no key: two March and one July assessment
            // give {3: 2, 7: 1}.
            var countsByMonth = await query
           .Where(e => e.DateLastAssessed != null
                && e.DateLastAssessed.Value.Year == year
                && e.TenantsId == tenantId)
           .GroupBy(e => e.DateLastAssessed.Value.Month)
           .ToDictionaryAsync(g => g.Key, g => g.Count());
            return countsByMonth;
        }
    }
}
