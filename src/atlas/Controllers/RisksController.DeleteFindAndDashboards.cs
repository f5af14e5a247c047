/*
 * Deletes a risk and its child records, and serves read-only risk lookups and dashboard figures
 * for the signed-in user's tenant. Delete loads the risk straight from the context. It applies an
 * RBAC update check only to non-public risks, and then allows only the creator or an Administrator
 * to delete. Every read endpoint instead starts from the RBAC service's per-user risk query and
 * adds a tenant filter on top. The grouping dashboards take a property path from the route. They
 * check it against the risks type before passing it to Dynamic LINQ.
 */
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Helpers;
using atlas.Models;
using AutoMapper;
using System.Linq.Dynamic.Core;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Data;
using Microsoft.Extensions.Logging;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// This module is used for keeping a records of organizational risks.
    /// </summary>
    public partial class RisksController : Controller
    {
        #region Delete

        /// <summary>
        /// To delete specific Risk
        /// </summary>
        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser")]
        public async Task<IActionResult> Delete(int id)
        {
            // Get Tenant Information
            int Tenant = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Get user
            string strUserEmail = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            // Lets an Administrator pass the creator check further down, even when someone else
            // created the risk.
            bool bAdmin = _userSvc.IsUserInRole(User.Identity, "Administrator");


            //Get risk by id  
            var data = await _context.Risks
                .Where(x => x.Id == id)
                .Where(x => x.TenantsId == Tenant)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            // Gives the same NotFound for an id that does not exist and for an id that belongs to
            // another tenant.
            if (data == null)
                return NotFound();

            // RBAC Check 
            if (!data.IsPublic)
            {
                // Public risks skip this RBAC update check entirely and go straight to the
                // creator-or-admin test.
                if (!await _rbacService.CanUpdate<risks>(id, this.User.Identity!.Name!))
                {
                    _logger.LogWarning($"Unauthorized Access Attempt on Risk #{data.Id} by {User.Identity.Name}");
                    return Forbid();
                }
            }

            // Passing RBAC is not enough to delete. The stored CreatedById must equal the id
            // returned by GetUserIdByUserName, or the user must be an Administrator.
            if (data.CreatedById == strUserEmail || bAdmin)
            {
                //Cleanup for Maintenace
                var maintenance = new Maintenance(_context);
                // Runs the maintenance cleanup for this risk id under the risks module name before
                // any child rows are gathered.
                maintenance.CleanupSubsystems(id, RisksModuleName);

                // Check of has children
                var mitigations = await _context.Mitigations.Where(x => x.RiskId == id).ToListAsync();
                // Each child set is loaded with its own query so RemoveRange has tracked entities
                // to mark. These are the seven tables keyed by RiskId: mitigations, financials,
                // issue, incident and threat mappings, trends and business impact assessments.
                var financials = await _context.RiskFinancials.Where(x => x.RiskId == id).ToListAsync();
                var issues = await _context.RiskIssueMappings.Where(x => x.RiskId == id).ToListAsync();
                var incidents = await _context.RiskIncidentMappings.Where(x => x.RiskId == id).ToListAsync();
                var threats = await _context.RiskThreatMappings.Where(x => x.RiskId == id).ToListAsync();
                var trends = await _context.RiskTrends.Where(x => x.RiskId == id).ToListAsync();
                var impacts = await _context.BusinessImpactAssessments.Where(x => x.RiskId == id).ToListAsync();

                // Delete the child records
                _context.RemoveRange(mitigations);
                // RemoveRange and Remove only mark entities as deleted. Nothing reaches the
                // database until SaveChangesAsync.
                _context.RemoveRange(financials);
                _context.RemoveRange(issues);
                _context.RemoveRange(incidents);
                _context.RemoveRange(threats);
                _context.RemoveRange(trends);
                _context.RemoveRange(impacts);

                // Now delete the risk
                _context.Risks.Remove(data);

                // One SaveChangesAsync sends the child deletions and the risk deletion as a single
                // unit of work.
                await _context.SaveChangesAsync();
                // On success the response body is the deleted risk's id.
                return Ok(id);
            }
            else
            {
                // Used when the user is neither the creator nor an Administrator, even if the RBAC
                // check passed.
                return Forbid();
            }
        }
        #endregion

        #region Find

        /// <summary>
        /// To find specific Risk
        /// </summary>
        [HttpGet("{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RiskUser, IncidentUser, IssueUser, ReadOnly")]
        public async Task<IActionResult> Find(int intId)
        {
            // The query comes from the RBAC service for this user name. The tenant filter and the
            // id filter below narrow it further.
            var data = _rbacService.FindByUser<risks>(User.Identity!.Name);
            // Get user access tenant
            var tenant = await _userSvc.GetUserTenantByUserName(User.Identity!.Name);

            // RBAC  Only role has user
            var risk = await data.AsNoTracking().
                Include(x => x.LastUpdatedBy).
                Include(x => x.CreatedBy).
                Include(x => x.RiskOwner).
                Include(x => x.Org).
                Include(x => x.Facility).
                Where(d => d.Id == intId && d.TenantsId == tenant).
                FirstOrDefaultAsync();

            // Null here covers an unknown id, a risk in another tenant, or one the RBAC query
            // excludes. All three give NotFound.
            if (risk == null)
                return NotFound();

            var result = _mapper.Map<RiskViewModel>(risk);
            // An audit entry with the action "View" is written only after a risk has been found
            // and mapped.
            await _historyService.CreateAuditLog(RisksModuleName, risk.Id, "View");
            return Ok(result);
        }

        /// <summary>
        /// To get specific Risk without logging the access
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<RiskViewModel> Get(int intId)
        {
            // Runs the same query as Find but writes no audit entry. NonAction keeps it off the
            // routing table, so only code in the controller can call it.
            var data = _rbacService.FindByUser<risks>(User.Identity!.Name);
            // Get user access tenant
            var tenant = await _userSvc.GetUserTenantByUserName(User.Identity!.Name);

            // RBAC  Only role has user
            var risk = await data.AsNoTracking().
                Include(x => x.LastUpdatedBy).
                Include(x => x.CreatedBy).
                Include(x => x.RiskOwner).
                Include(x => x.Org).
                Include(x => x.Facility).
                Where(d => d.Id == intId && d.TenantsId == tenant).
                FirstOrDefaultAsync();

            // Returns null rather than an HTTP result, so callers must check for null themselves.
            if (risk == null)
                return null;

            var result = _mapper.Map<RiskViewModel>(risk);
            return result;
        }
        #endregion

        #region Dashboard Widget

        /// <summary>
        /// To count risks grouped by the given field
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RiskUser, IncidentUser, IssueUser, ReadOnly")]
        [Route("dashboard/{strGroupBy}")]
        public async Task<object> Dashboard(string strGroupBy)
        {
            // The widget counts only risks the RBAC query lets this user see within their tenant.
            var data = _rbacService.FindByUser<risks>(User.Identity!.Name);
            // Get user access tenant
            var tenant = await _userSvc.GetUserTenantByUserName(User.Identity!.Name);

            // RBAC  Only role has user
            var r = data.AsNoTracking().
                Include(x => x.RiskOwner).
                Where(x => x.TenantsId == tenant).
                AsQueryable();

            // strGroupBy is text from the route and ends up in a Dynamic LINQ expression. It must
            // name a property path on risks, or the request gets BadRequest before the query runs.
            if (!IsPropertyPath(typeof(risks), strGroupBy))
                return BadRequest();

            // Produces one Name/Count row per group, sorted by Name and cut to 10 rows. The cut is
            // alphabetical, not by size. For example, grouping by Status with 4 Closed and 7 Open
            // gives [{Name: Closed, Count: 4}, {Name: Open, Count: 7}].
            var result = await r.GroupBy(strGroupBy).
                Select("new(Key AS Name, COUNT() AS Count)").
                OrderBy("Name").
                Take(10).
                ToDynamicListAsync();
            return result;
        }

        /// <summary>
        /// Returns two counts for one calendar year. ResolvedRisk counts risks with Status "Closed"
        /// whose DateClosed falls in that year. NewRisk counts risks created that year, except
        /// those in Draft or Cancelled status.
        /// </summary>
        [HttpGet("mainDashboard/{intYear}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RiskUser, IncidentUser, IssueUser, ReadOnly")]
        public async Task<object> MainDashboard(int intYear)
        {
            // Both counts below reuse this one RBAC query and add their own filters to it.
            var data = _rbacService.FindByUser<risks>(User.Identity!.Name);
            // Get user access tenant
            var tenant = await _userSvc.GetUserTenantByUserName(User.Identity!.Name);

            // RBAC  Only role has user
            var resolvedRisk = data.AsNoTracking().
                Where(x => x.TenantsId == tenant && x.DateClosed.Value.Year == intYear && x.Status == "Closed").
                Count();

            // RBAC  Only role has user
            var newRisk = data.AsNoTracking().
                Where(x => x.TenantsId == tenant && x.DateCreated.Value.Year == intYear && x.Status != "Draft" && x.Status != "Cancelled").
                Count();
            // The anonymous object is serialized with the properties ResolvedRisk and NewRisk.
            var result = new {
                ResolvedRisk = resolvedRisk,
                NewRisk = newRisk,
            };

            return result;
        }

        /// <summary>
        /// To count risks of a parent record grouped by the given field
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RiskUser, IncidentUser, IssueUser, ReadOnly")]
        [Route("dashboardByParent/{strGroupBy}/{intId}/{strModule}")]
        public async Task<object> DashboardByParent(string strGroupBy, int intId, string strModule)
        {
            // Works like Dashboard, but data is narrowed to risks whose ParentId and ParentModule
            // both match the route values.
            var data = _rbacService.FindByUser<risks>(User.Identity!.Name);
            // Get user access tenant
            var tenant = await _userSvc.GetUserTenantByUserName(User.Identity!.Name);

            // RBAC  Only role has user
            data = data.AsNoTracking().
           Include(x => x.RiskOwner).
           Include(x => x.Facility).
           Include(x => x.Org).
           Where(x => x.TenantsId == tenant && x.ParentId == intId && x.ParentModule == strModule).
           AsQueryable();

            // The same property-path check as Dashboard guards the Dynamic LINQ GroupBy against
            // arbitrary route text.
            if (!IsPropertyPath(typeof(risks), strGroupBy))
                return BadRequest();

            // Uses the same projection and first-10-by-name cut as Dashboard, applied only to the
            // parent's risks.
            var result = await data.GroupBy(strGroupBy).
                Select("new(Key AS Name, COUNT() AS Count)").
                OrderBy("Name").
                Take(10).
                ToDynamicListAsync();
            return result;
        }
        #endregion

        #region recieved Risks Widget

        /// <summary>
        /// total loss of open risk
        /// </summary>
        /// <returns>The sum of future costs of open risks</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RiskUser, IncidentUser, IssueUser, ReadOnly")]
        [Route("calculateTotalLoss")]
        public async Task<decimal> CalculateTotalLoss()
        {
            // The total counts only risks the RBAC query returns for this user within their
            // tenant.
            var data = _rbacService.FindByUser<risks>(User.Identity!.Name);
            // Get user access tenant
            var tenant = await _userSvc.GetUserTenantByUserName(User.Identity!.Name);

            // RBAC  Only role has user
            var sumFinancialLoss = await data.AsNoTracking().
                Where(x => x.TenantsId == tenant && x.Status == "Open").
                SumAsync(x => x.FutureCosts);
            // This is the sum of FutureCosts over risks whose Status is exactly "Open". Risks in
            // any other status add nothing.
            return sumFinancialLoss;
        }
        #endregion

        #region Risk Closeout

        /// <summary>
        /// To find specific Risks based on its status
        /// </summary>
        [HttpGet("/api/risks/getRiskByStatus/{status}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
        public async Task<IEnumerable<RiskViewModel>> GetRiskByStatus(string status)
        {
            // Status comes from the route and is compared for exact equality with the stored
            // Status.
            var data = _rbacService.FindByUser<risks>(User.Identity!.Name);
            // Get user access tenant
            var tenant = await _userSvc.GetUserTenantByUserName(User.Identity!.Name);

            // RBAC  Only role has user
            var rickList = await data.AsNoTracking().
                Where(x => x.TenantsId == tenant && x.Status == status).
                ToListAsync();

            // An empty match returns null instead of an empty list, so callers must allow for
            // null.
            if (rickList.Count > 0)
            {
                var result = _mapper.Map<List<RiskViewModel>>(rickList);
                return result;
            }
            return null;
        }
        #endregion

        #region Highest Risk To Dashboard

        /// <summary>
        /// find the top risks
        /// </summary>
        /// <param name="intTake"></param>
        /// <returns>The open risks with the highest residual score</returns>
        [HttpGet("/api/risks/highestRiskList/{intTake}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
        public async Task<IEnumerable<RiskViewModel>> HighestRiskList(int intTake)
        {
            // Takes only open risks, ordered by ResidualRiskScore from highest down, and keeps the
            // first intTake. For example, scores 9, 4, 7, 2 with intTake 3 give 9, 7, 4.
            var data = _rbacService.FindByUser<risks>(User.Identity!.Name);
            // Get user access tenant
            var tenant = await _userSvc.GetUserTenantByUserName(User.Identity!.Name);

            // RBAC  Only role has user
            var rickList = await data.AsNoTracking().
                Where(x => x.TenantsId == tenant && x.Status == "Open").
                OrderByDescending(x => x.ResidualRiskScore).
                Take(intTake).
                ToListAsync();

            // As in GetRiskByStatus, no matching risks gives null rather than an empty collection.
            if (rickList.Count > 0)
            {
                var result = _mapper.Map<List<RiskViewModel>>(rickList);
                return result;
            }
            return null;
        }
        #endregion
    }
}
