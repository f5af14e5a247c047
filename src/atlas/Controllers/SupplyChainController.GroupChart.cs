/*
 * Serves a GET endpoint that counts, month by month within one year, the supply chain records the
 * signed-in user can see in their tenant. The records come from the RBAC service, are filtered by
 * the tenant ID looked up from the user name, and are grouped by the month and year of the date
 * field named in dvar. Each group becomes a "month/year" label with its count.
 */
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace atlas.Controllers;

public partial class SupplyChainController : Controller
{

    [HttpGet("Chart")]
    public async Task<IActionResult> GroupChart(string range, DateTime? startDate, DateTime? endDate, int year, string dvar, string gvar)
    {
        // The starting set is what the RBAC service returns for this user name. Each branch below
        // also restricts it to the user's tenant.
        var asset = _rbacService.FindByUser<SupplyChain>(User.Identity.Name);
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        // dvar picks the date field to bucket by. The values EndDate, StartDate, DateCreated and
        // DateLastUpdated are matched exactly, with case mattering.
        if (dvar == "EndDate")
        {
            // Example: for year Y, two records ending in March and one in July give dt "3/Y" with
            // Count 2 and dt "7/Y" with Count 1. Months are not zero-padded, and months with no
            // records are absent.
            var stats = asset
                .AsNoTracking()
               .Where(sb => sb.TenantsId == tenantId && sb.EndDate.Value.Year == year)
             .GroupBy(sb => new { month = sb.EndDate.Value!.Month, year = sb.EndDate.Value!.Year })
             .Select(d => new { dt = String.Format("{0}/{1}", d.Key.month, d.Key.year), Count = d.Count() });
            // AsNoTracking keeps the read-only query free of change tracking. The query runs when
            // the response serializer enumerates it.
            return Ok(stats);
        }
        else if (dvar == "StartDate")
        {
            var stats = asset
                .AsNoTracking()
               .Where(sb => sb.TenantsId == tenantId && sb.StartDate!.Value.Year == year)
             .GroupBy(sb => new { month = sb.StartDate.Value!.Month, year = sb.StartDate.Value!.Year })
             .Select(d => new { dt = String.Format("{0}/{1}", d.Key.month, d.Key.year), Count = d.Count() });
            return Ok(stats);
        }
        else if (dvar == "DateCreated")
        {
            var stats = asset
                .AsNoTracking()
                .Where(sb => sb.TenantsId == tenantId && sb.DateCreated.Value.Year == year)
                .GroupBy(sb => new { month = sb.DateCreated.Value!.Month, year = sb.DateCreated.Value!.Year })
                .Select(d => new { dt = String.Format("{0}/{1}", d.Key.month, d.Key.year), Count = d.Count() });
            return Ok(stats);
        }
        else if (dvar == "DateLastUpdated")
        {
            var stats = asset
                .AsNoTracking()
                .Where(sb => sb.TenantsId == tenantId && sb.DateLastUpdated.Value.Year == year)
                .GroupBy(sb => new { month = sb.DateLastUpdated.Value!.Month, year = sb.DateLastUpdated.Value!.Year })
                .Select(d => new { dt = String.Format("{0}/{1}", d.Key.month, d.Key.year), Count = d.Count() });
            return Ok(stats);
        }
        else
        {
            // Any other or missing dvar falls back to grouping by DateCreated, the same as the
            // DateCreated branch.
            var stats = asset
                .AsNoTracking()
               .Where(sb => sb.TenantsId == tenantId && sb.DateCreated.Value.Year == year)
             .GroupBy(sb => new { month = sb.DateCreated.Value!.Month, year = sb.DateCreated.Value!.Year })
             .Select(d => new { dt = String.Format("{0}/{1}", d.Key.month, d.Key.year), Count = d.Count() });
            return Ok(stats);
        }
    }
}
