/*
 * Returns one page of the caller's risks whose reassessment is due within the next intDays days,
 * limited to the caller's tenant and to the risks the RBAC service returns for that user name. A
 * risk's due date is its assessment completion date plus ReassessmentFrequency times 31 days. One
 * query builds the page and a second query with the same filter counts every match, so the client
 * can work out how many pages there are.
 */
using atlas.Models;
using atlas.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.Authorization;
using Microsoft.AspNetCore.Authorization;
using atlas.Attributes;
using Microsoft.FeatureManagement;
using Microsoft.FeatureManagement.Mvc;
using Atlas.Middleware;
using io = System.IO;
using Label = Atlas.Models.Label;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/risks")]
    public partial class RisksController : Controller
    {
        /// <summary>
        /// Retrieves a paginated list of risk assessments that are due soon.
        /// </summary>
        /// <param name="intDays">The number of days in the future to consider for due dates.</param>
        /// <param name="intPage">The current page number for pagination.</param>
        /// <param name="intPageSize">The number of items to display per page.</param>
        /// <returns>An ActionResult containing a paginated list of upcoming risk assessments.</returns>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
        [HttpGet]
        [Route("getMyRiskAssessmentsDueSoon/{intDays}/{intPage}/{intPageSize}")]
        public async Task<ActionResult<ListView<dynamic>>> GetMyRiskAssessmentsDueSoon(int intDays, int intPage, int intPageSize)
        {
            // The tenant is looked up from the signed-in user name and used in both filters below,
            // so rows from other tenants are excluded even if the RBAC query returns them.
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Example: completed 1 March with frequency 3 gives 93 days, due 2 June; with intDays
            // 30 it is listed only if 2 June is after today and before today plus 30 days, both
            // bounds exclusive. Pages start at 1: intPage 2 with intPageSize 10 skips 10 rows and
            // takes 10, newest completion first. Count uses the same filter without paging, so it
            // is the total, not the page size.
            return Ok(new ListView<dynamic>
            {
                List = await _rbacService
                             .FindByUser<risks>(User.Identity.Name)
                             .AsNoTracking()
                             .Where(x => x.TenantsId == tenantId && x.DateAssessmentCompleted != null && x.DateAssessmentCompleted.Value.Date.AddDays(x.ReassessmentFrequency * 31) > DateTime.Now.Date && x.DateAssessmentCompleted.Value.Date.AddDays(x.ReassessmentFrequency * 31) < DateTime.Now.Date.AddDays(intDays))
                             .OrderByDescending(x => x.DateAssessmentCompleted)
                             .Select(x => new
                             {
                                 x.Id,
                                 x.RiskName,
                                 x.RiskStatement,
                                 x.RiskType,
                                 x.DateAssessmentCompleted,
                                 Status = x.DateAssessmentCompleted != null && x.DateAssessmentCompleted.Value.Date.AddDays(x.ReassessmentFrequency * 31) < DateTime.Now ? "Due" : "Upcoming"
                             })
                             .Skip((intPage - 1) * intPageSize)
                             .Take(intPageSize)
                             .ToListAsync(),
                Count = await _rbacService
                                .FindByUser<risks>(User.Identity.Name)
                                .AsNoTracking()
                                .Where(x => x.TenantsId == tenantId && x.DateAssessmentCompleted != null && x.DateAssessmentCompleted.Value.Date.AddDays(x.ReassessmentFrequency * 31) > DateTime.Now.Date && x.DateAssessmentCompleted.Value.Date.AddDays(x.ReassessmentFrequency * 31) < DateTime.Now.Date.AddDays(intDays))
                                .OrderByDescending(x => x.DateAssessmentCompleted)
                                .CountAsync()
            });
        }
    }
}
