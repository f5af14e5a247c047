/*
 * Builds two read-only project listings for the current user: a health report of overdue or
 * upcoming projects, and a period report of projects ending within a chosen range of a year. Both
 * methods start from the projects that _rbacService.FindByUser returns for the request's user
 * name, keep only that user's tenant, and load the project manager. Each filter is added to the
 * query before it runs, so the database does the filtering and ordering. Both return the same
 * anonymous row shape.
 */
using Atlas.Application.Interfaces;
using atlas.Helpers;
using atlas.Models;
using Atlas.ServiceContracts;
using HtmlAgilityPack;
using Microsoft.EntityFrameworkCore;
using System;

namespace atlas.Services;

#region ProjectSurveySingleService
public partial class ProjectService : IProjectService
{
    /// <summary>
    /// Generates projects health report.
    /// </summary>
    public async Task<object> ProjectGetHealthReport(string strReport, CancellationToken cancellationToken)
    {
        // The tenant filter is applied on top of this per-user set, so a project must pass both to
        // appear.
        var efQuery = _rbacService.FindByUser<projects>(_requestContext.UserName);
        int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);

        var query = efQuery
            .AsNoTracking()
            .Include(x => x.ProjectManager)
            .Where(x => x.TenantsId == tenantId)
            .AsQueryable();
        // Any other strReport value, including null, adds no filter and no ordering, so all of the
        // tenant's projects come back in database order.
        if (strReport == "Overdue")
        {
            query = query.Where(t => t.Phase != "Complete" && t.EndDate < DateTime.Today).OrderBy(
                    t => t.EndDate);
        }
        if (strReport == "Upcoming")
        {
            // Upcoming means an unfinished project whose end date is today or within the next 89
            // days. For example, from 1 March the cutoff is 30 May, so the range is 1 March
            // through 29 May. Past-due projects are left to the Overdue branch.
            query = query.Where(t => t.Phase != "Complete" && t.EndDate < DateTime.Today.AddDays(90)
                        && t.EndDate >= DateTime.Today).OrderBy(
                    t => t.EndDate);
        }

        // The projection runs inside the query, so only these columns are read. ProjectManager is
        // formatted as "Last, First".
        var result = await query.Select(x => new {
            Id = x.Id,
            Title = x.Title,
            ProjectManager = x.ProjectManager.LastName + ", " + x.ProjectManager.FirstName,
            Phase = x.Phase,
            EndDate = x.EndDate,
            Budget = x.Budget,
            PercentComplete = x.PercentComplete
        }).ToListAsync(cancellationToken);

        return result;
    }

    /// <summary>
    /// Generates quarterly projects report.
    /// </summary>
    public async Task<object> ProjectGetQuarterlyReport(int year, string dvar, CancellationToken cancellationToken)
    {
        DateTime quarterBeginDate;
        DateTime quarterEndDate;

        var efQuery = _rbacService.FindByUser<projects>(_requestContext.UserName);
        int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);

        var query = efQuery
                .AsNoTracking()
                .Include(x => x.ProjectManager)
                .Where(x => x.TenantsId == tenantId)
            .AsQueryable();

        // An empty dvar leaves the tenant query unfiltered and unordered. A null dvar is not equal
        // to "", so it reaches the switch and takes the default branch.
        if (dvar != "")
        {
            switch (dvar)
            {
                // The named periods are cumulative from 1 January of year, with both ends
                // inclusive.
                case "SECONDQTR":     //1-jan to 30-jun
                    quarterBeginDate = new DateTime(year, 1, 1);
                    quarterEndDate = new DateTime(year, 6, 30);
                    query = query.Where(t => t.EndDate >= quarterBeginDate && t.EndDate <= quarterEndDate).OrderBy(t => t.EndDate);
                    break;
                case "THIRDQTR":     //1-jan to 30-sep
                    quarterBeginDate = new DateTime(year, 1, 1);
                    quarterEndDate = new DateTime(year, 9, 30);
                    query = query.Where(t => t.EndDate >= quarterBeginDate && t.EndDate <= quarterEndDate).OrderBy(t => t.EndDate);
                    break;
                case "FOURTHQTR":     //1-jan to 31-dec
                    quarterBeginDate = new DateTime(year, 1, 1);
                    quarterEndDate = new DateTime(year, 12, 31);
                    query = query.Where(t => t.EndDate >= quarterBeginDate && t.EndDate <= quarterEndDate).OrderBy(t => t.EndDate);
                    break;
                // Any unmatched value lands here, including null or a first-quarter code. This
                // range spans two calendar years: 1 April of year through 31 March of year + 1.
                default:   //firstquarter   1-apr to 31-mar
                    quarterBeginDate = new DateTime(year, 4, 1);
                    quarterEndDate = new DateTime(year + 1, 3, 31);
                    query = query.Where(t => t.EndDate >= quarterBeginDate && t.EndDate <= quarterEndDate).OrderBy(t => t.EndDate);
                    break;
            }
        }

        var result = await query.Select(x => new {
            Id = x.Id,
            Title = x.Title,
            ProjectManager = x.ProjectManager.LastName + ", " + x.ProjectManager.FirstName,
            Phase = x.Phase,
            EndDate = x.EndDate,
            Budget = x.Budget,
            PercentComplete = x.PercentComplete
        }).ToListAsync(cancellationToken);

        // The result is typed as object, so callers receive the list of anonymous rows without a
        // declared type.
        return result;

    }

}
#endregion
