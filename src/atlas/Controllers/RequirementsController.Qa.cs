/*
 * Builds QA dashboard data from the requirements the current user may see, limited to that user's
 * tenant. Each method gets requirements through the RBAC service and then filters them by a tenant
 * id looked up from the user name. Assessed requirements are grouped by month, year and last
 * assessment result. Those groups are then spread over a fixed twelve-month calendar, so months
 * with no assessments still appear with zero counts. GetQADashboardData adds implementation-status
 * totals to that monthly series, GetAssessmentFrequency returns only the series, and GetByMonth
 * maps assessed requirements to view models.
 */
using atlas.Models;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace atlas.Controllers;

public partial class RequirementsController
{
    #region QA Dashboard

    /// <summary>
    /// NonAction keeps MVC routing from exposing this method as an endpoint, so it is only reached
    /// by direct calls.
    /// </summary>
    [NonAction]
    public async Task<object> GetAssessmentFrequency(int year)
    {
        // This is the user's RBAC-scoped set; the tenant filter below narrows it further.
        var query = _rbacService.FindByUser<Requirement>(User.Identity.Name);

        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

        // Result by Status and Date in a month
        var results2 = query
           .AsNoTracking()
           .Where(x => x.TenantsId == tenantId && x.DateLastAssessed.Value.Year == year && x.DateLastAssessed != null)
           .GroupBy(t => new { month = t.DateLastAssessed.Value.Month, year = t.DateLastAssessed.Value.Year, status = t.LastAssessmentResult })
           .Select(d => new { dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 00, 00, 00, 000)), status = d.Key.status, count = d.Count() }).ToList();

        List<object> result3 = new List<object>();
        // The loop starts on the first of January and moves one month at a time. December 1 is the
        // last value within the bound, so it runs exactly twelve times.
        var cmpDate = new DateTime(year, 1, 1);

        while (cmpDate <= new DateTime(year, 12, 31, 23, 59, 59))
        {
            // The key uses the same "MMM yyyy" format as the grouped rows, so the string
            // comparison lines up. For example, the March pass looks for rows whose dt is "Mar"
            // followed by the year.
            var dt = string.Format("{0:MMM yyyy}", new DateTime(cmpDate.Year, cmpDate.Month, 1, 00, 00, 00, 000));
            var intFail = 0;
            var intpass = 0;
            var intPartialPass = 0;

            // The grouping key includes the status, so at most one row matches a given month and
            // status. MinBy returns that row, or null when there is none, which leaves the count
            // at zero. Results other than Fail, Pass and Partial Pass are not counted in the
            // series.
            var result2Fail = results2.Where(x => x.dt == dt && x.status == "Fail").MinBy(x => x.dt);
            if (result2Fail != null)
                intFail = result2Fail.count;

            var result2pass = results2.Where(x => x.dt == dt && x.status == "Pass").MinBy(x => x.dt);
            if (result2pass != null)
                intpass = result2pass.count;

            var result2PartialPass = results2.Where(x => x.dt == dt && x.status == "Partial Pass").MinBy(x => x.dt);
            if (result2PartialPass != null)
                intPartialPass = result2PartialPass.count;

            // Each month becomes one entry with month, pass, fail and partialPass.
            result3.Add(new
            {
                month = dt,
                pass = intpass,
                fail = intFail,
                partialPass = intPartialPass
            });

            cmpDate = cmpDate.AddMonths(1);
        }

        return result3;
    }

    [NonAction]
    public async Task<object> GetQADashboardData(int intYear)
    {
        var query = _rbacService.FindByUser<Requirement>(User.Identity.Name);

        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

        // Result by Status and Date
        var results1 = query
            .AsNoTracking()
            .Where(x => x.TenantsId == tenantId)
            .Select(x => new
            {
                x.Status,
                x.LastAssessmentResult,
                x.DateLastAssessed
            }).ToList();

        // This list is brought into memory once, so both the monthly grouping and totalAssesments
        // reuse it. Unlike results1, it is limited to intYear.
        var assessed = query
            .AsNoTracking()
            .Where(x => x.TenantsId == tenantId && x.DateLastAssessed.Value.Year == intYear && x.DateLastAssessed != null)
            .ToList();

        // Result by Status and Date in a month
        var results2 = assessed
           .GroupBy(t => new { month = t.DateLastAssessed.Value.Month, year = t.DateLastAssessed.Value.Year, status = t.LastAssessmentResult })
           .Select(d => new { dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 00, 00, 00, 000)), status = d.Key.status, count = d.Count() }).ToList();

        List<object> result3 = new List<object>();
        var cmpDate = new DateTime(intYear, 1, 1, 00, 00, 00, 000);

        // The upper bound is the first instant of the next year and is excluded, so this covers
        // the same twelve months as GetAssessmentFrequency.
        while (cmpDate < new DateTime(intYear + 1, 1, 1, 00, 00, 00, 000))
        {
            var dt = string.Format("{0:MMM yyyy}", new DateTime(cmpDate.Year, cmpDate.Month, 1, 00, 00, 00, 000));
            var intFail = 0;
            var intpass = 0;
            var intPartialPass = 0;

            var result2Fail = results2.Where(x => x.dt == dt && x.status == "Fail").MinBy(x => x.dt);
            if (result2Fail != null)
                intFail = result2Fail.count;

            var result2pass = results2.Where(x => x.dt == dt && x.status == "Pass").MinBy(x => x.dt);
            if (result2pass != null)
                intpass = result2pass.count;

            var result2PartialPass = results2.Where(x => x.dt == dt && x.status == "Partial Pass").MinBy(x => x.dt);
            if (result2PartialPass != null)
                intPartialPass = result2PartialPass.count;

            result3.Add(new
            {
                month = dt,
                pass = intpass,
                fail = intFail,
                partialPass = intPartialPass
            });

            cmpDate = cmpDate.AddMonths(1);
        }

        // The three status counts and totalImplementations come from results1, which spans all
        // years. totalImplementations also counts statuses other than the three named here,
        // whereas totalAssesments covers only intYear.
        var result = new
        {
            fullyImplemented = results1.Where(x => x.Status == "Fully Implemented").Count(),
            partiallyImplemented = results1.Where(x => x.Status == "Partially Implemented").Count(),
            notImplemented = results1.Where(x => x.Status == "Not Implemented").Count(),
            assessmentFrequency = result3,
            totalAssesments = assessed.Count(),
            totalImplementations = results1.Count(),
        };
        
        return result;
    }

    /// <summary>
    /// Obsolete makes calls to this method raise a build warning that points to GetQADashboardData.
    /// </summary>
    [Obsolete("Use GetQADashboardData instead")]
    [NonAction]
    public async Task<IEnumerable<RequirementViewModel>> GetByMonth(string strFieldName, string strValue)
    {
        // Only requirements that have an assessment date are kept.
        var query = _rbacService.FindByUser<Requirement>(User.Identity.Name)
            .AsNoTracking()
            .Where(x => x.DateLastAssessed != null);

        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        query = query.Where(x => x.TenantsId == tenantId);

        // The list is materialized here, so the view-model projection below runs in memory.
        var requirements = await query.ToListAsync();

        // Owner and Framework are read with null-conditional access, so a requirement without them
        // gets null names instead of throwing.
        var result = requirements.Select(x => new RequirementViewModel
        {
            Id = x.Id,
            TenantsId = x.TenantsId,
            RequirementName = x.Name,
            Status = x.Status,
            Reference = x.Reference,
            DueDate = x.DueDate,
            CreatedDate = x.Created,
            LastAssessmentResult = x.LastAssessmentResult,
            DateLastAssessed = x.DateLastAssessed,
            Description = x.Description,
            OwnerId = x.OwnerId,
            OwnerName = x.Owner?.Id,
            FrameworkId = x.FrameworkId,
            FrameworkName = x.Framework?.Name,
            CanPublicView = x.CanPublicView,
            ParentId = x.ParentId,
        }).ToList();

        return result;
    }

    #endregion
}
