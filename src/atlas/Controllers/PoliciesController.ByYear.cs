/*
 * Returns JSON counts of policies per month for one year, bucketed by the date field named in
 * dvar. The query starts from the policies the RBAC service returns for the current user's name
 * and is further restricted to that user's tenant. Each branch filters to the requested year,
 * groups by month and year, and projects a "month/year" label with a count.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers;

/// <summary>
///     Controller for managing policies and associated operations.
/// </summary>
public sealed partial class PoliciesController : Controller
{
    #region Get Policies By Year

    /// <summary>
    /// NonAction keeps MVC from routing requests to this method, so only other code can call it.
    /// </summary>
    [NonAction]
    public async Task<JsonResult> GetPoliciesByYear(int year, string dvar)
    {
        var pols = _rbacService.FindByUser<policies>(User.Identity.Name);
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        // dvar is matched by exact, case-sensitive string comparison against three field names.
        if (dvar == "ExpirationDate")
        {
            // For example, an expiry in March of the requested year lands in the group with month
            // 3 and gets the label "3/" plus the year, with no zero padding.
            var resultsByMonth = pols.AsNoTracking()
                .Where(pol => pol.TenantsId == tenantId && pol.ExpirationDate.Value.Year == year)
                .GroupBy(pol => new { month = pol.ExpirationDate.Value.Month, year = pol.ExpirationDate.Value.Year })
                .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() });
            // No ordering is applied, so the order of months in the output is not fixed by this
            // code.
            return Json(resultsByMonth);
        }

        if (dvar == "DateCreated")
        {
            var resultsByMonth = pols.AsNoTracking().Where(pol => pol.TenantsId == tenantId && pol.DateCreated.Value.Year == year)
                .GroupBy(pol => new { month = pol.DateCreated.Value.Month, year = pol.DateCreated.Value.Year })
                .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() });
            return Json(resultsByMonth);
        }

        if (dvar == "DateLastUpdated")
        {
            var resultsByMonth = pols.AsNoTracking()
                .Where(pol => pol.TenantsId == tenantId && pol.DateLastUpdated.Value.Year == year)
                .GroupBy(pol => new { month = pol.DateLastUpdated.Value.Month, year = pol.DateLastUpdated.Value.Year })
                .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() });
            return Json(resultsByMonth);
        }
        else
        {
            // Any other dvar, including null, falls back to grouping by DateCreated, the same
            // query as the DateCreated branch.
            var resultsByMonth = pols.AsNoTracking()
                .Where(pol => pol.TenantsId == tenantId && pol.DateCreated.Value.Year == year)
                .GroupBy(pol => new { month = pol.DateCreated.Value.Month, year = pol.DateCreated.Value.Year })
                .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() });
            return Json(resultsByMonth);
        }
    }
    #endregion
}
