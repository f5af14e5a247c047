/*
 * Builds report lists of causal analyses visible to the signed-in user, limited to that user's
 * tenant and flattened into rows with the lead analyst's name as text. Both helpers start from the
 * records the RBAC service returns for the user name, then add filters and project to the same row
 * shape.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Controllers
{
    public partial class CausalAnalysisController : Controller
    {
       
        /// <summary>
        /// "Overdue" and "Due in 90 Days" are the only report names that add a filter and ordering.
        /// Any other string returns every tenant record, unordered.
        /// </summary>
        private async Task<object> GetCausalAnalysisForReportList(string strReport)
        {

            IQueryable<CausalAnalysis> userCausalAnalyses = _rbacService.FindByUser<CausalAnalysis>(User.Identity.Name);

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The tenant filter is applied on top of the RBAC result, so a row must pass both to
            // appear.
            IQueryable<CausalAnalysis> objCausalAnalysis = userCausalAnalyses.AsNoTracking().Include(x => x.LeadAnalyst)
                                      .Where(x => x.TenantsId == tenantId);

            if (strReport == "Overdue")
            {
                // Overdue means due before today and not marked "Completed". The oldest due date
                // comes first.
                objCausalAnalysis = objCausalAnalysis.Where(t => t.DateDue < DateTime.Today  && t.Status != "Completed")
                .OrderBy(t => t.DateDue);
            }
            else if (strReport == "Due in 90 Days")
            {
                // Both ends are exclusive and status is not checked. If today is June 1, due dates
                // June 2 through August 29 match, but items due today or on August 30 do not.
                objCausalAnalysis = objCausalAnalysis.Where(t => t.DateDue > DateTime.Today && t.DateDue < DateTime.Today.AddDays(90))
                    .OrderBy(t => t.DateDue);
            }

            // The lead analyst is shown as "LastName, FirstName".
            return await objCausalAnalysis.Select(x => new
            {
                x.Id,
                x.Title,
                LeadAnalyst = x.LeadAnalyst.LastName + ", " + x.LeadAnalyst.FirstName,
                x.Category,
                x.Status,
                x.Significance,
                x.DateDue
            }).ToListAsync();

        }

        private async Task<object> GetOrganizationAnnualReportList(int year, string dvar)
        {

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            IQueryable<CausalAnalysis> objCausalAnalysis = _rbacService.FindByUser<CausalAnalysis>(User.Identity.Name).AsNoTracking().Include(x => x.LeadAnalyst)
                                      .Where(x => x.TenantsId == tenantId)
                                      .Where(t => t.DateOpened >= DateTime.Parse(year + "-01-01 00:00:00") && t.DateOpened <= DateTime.Parse(year + "-12-31 00:00:00"));

            // An empty category means all categories. A null value would still apply the filter.
            if (dvar != "")
            {
                objCausalAnalysis = objCausalAnalysis.Where(u => u.Category == dvar);
            }

            // Returns the same row shape as the due-date report list.
            return await objCausalAnalysis
                                      .Select(x => new
                                      {
                                          x.Id,
                                          x.Title,
                                          LeadAnalyst = x.LeadAnalyst.LastName + ", " + x.LeadAnalyst.FirstName,
                                          x.Category,
                                          x.Status,
                                          x.Significance,
                                          x.DateDue
                                      }).ToListAsync();

        }
    }
}
