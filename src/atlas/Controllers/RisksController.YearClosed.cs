/*
 * Counts risks per month within one year for the signed-in user's tenant, bucketed by a date
 * column the caller names. The user's visible risks come from the RBAC service and the tenant from
 * the user service. One grouped, untracked query is then built and returned unexecuted, for the
 * framework to run when it serializes the result.
 */
using System.Linq.Expressions;
using atlas.Controllers;
using Atlas.ServiceContracts;
using Atlas.Utilities;
using LinqKit;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers;


public partial class RisksController : Controller
{
    #region Class Level Properties

    #endregion

    #region Class Level Public/Protected Methods

    [HttpGet("yearclosed")]
    public async Task<object> GetYearClosed(string dvar, int year)
    {
        // Both lookups use the authenticated user name, so the query is narrowed first by the RBAC
        // result and then again by tenant id.
        var risks = _rbacService.FindByUser<atlas.Models.risks>(User.Identity.Name);
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        if (dvar == "DateClosed")
        {
            // Only months with at least one matching risk appear in the result, and each label is
            // the month then the year joined by a slash, with no zero padding.
            var yearClosed = risks.AsNoTracking().Where(rs=>rs.TenantsId==(int?)tenantId && rs.DateClosed.Value.Year == year).GroupBy(rs=>new { month=rs.DateClosed.Value.Month,year=rs.DateClosed.Value.Year })
                .Select(d=>new {dt= $"{d.Key.month}/{d.Key.year}",count=d.Count()});
            return yearClosed;
        }
        if (dvar == "DateCreated")
        { 
            var yearCreated = risks.AsNoTracking()
                .Where(rs=>rs.TenantsId==(int?)tenantId && rs.DateCreated.Value.Year == year)
                .GroupBy(rs=>new { month=rs.DateCreated.Value.Month,year=rs.DateCreated.Value.Year })
                .Select(d=>new {dt= $"{d.Key.month}/{d.Key.year}",count=d.Count()});
            return yearCreated;
        }
        if (dvar == "DateLastUpdated")
        { 
            var yearLastUpdated = risks.AsNoTracking()
                .Where(rs=>rs.TenantsId==(int?)tenantId && rs.DateLastUpdated.Value.Year == year)
                .GroupBy(rs => new { month = rs.DateLastUpdated.Value.Month, year = rs.DateLastUpdated.Value.Year })
                .Select(d => new { dt = $"{d.Key.month}/{d.Key.year}", count = d.Count()});
            return yearLastUpdated;
        }

        // Any other dvar value, including null, falls back to grouping by DateCreated, the same as
        // the DateCreated branch.
        var yearInitial = risks.AsNoTracking()
            .Where(rs=>rs.TenantsId==(int?)tenantId && rs.DateCreated.Value.Year == year)
            .GroupBy(rs=>new { month=rs.DateCreated.Value.Month,year=rs.DateCreated.Value.Year })
            .Select(d=>new {dt= $"{d.Key.month}/{d.Key.year}",count=d.Count()});
        return yearInitial;
    }

    #endregion
}
