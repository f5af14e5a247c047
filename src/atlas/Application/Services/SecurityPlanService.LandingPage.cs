/*
 * Builds the landing-page summary for security plans: open and closed counts for issues due in the
 * current UTC month, and monthly pass, fail and partial-pass counts of control assessments for the
 * requested year. The database queries are run first, then the results are grouped and reshaped in
 * memory into an anonymous object that callers read dynamically.
 */
using System.Linq.Expressions;
using System.Security.Claims;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using AutoMapper;
using Atlas.Application.Interfaces;
using atlas.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using atlas.ViewModels;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using LinqKit;

namespace Atlas.Application.Services;

public sealed partial class SecurityPlanService : ISecurityPlanService
{
    /// <summary>
    /// The year argument only filters assessment dates; the issue counts always use the current UTC
    /// month and year.
    /// </summary>
    public async Task<dynamic> GetModelForLandingPageAsync(int year, CancellationToken cancellationToken = default)
    {
        // pull all issues for current month
        var issueList = (await _atlasDataRepository.Read<issues>(cancellationToken: cancellationToken)
            .Where(x =>
                x.DueDate.Month == DateTime.UtcNow.Month
                && x.DueDate.Year == DateTime.UtcNow.Year
                && x.ParentModule == "securityplans")
            .Select(x => new
            {
                x.Status
            })
            .ToListAsync(cancellationToken: cancellationToken));

        var controlImplementations = _atlasDataRepository.Read<controlImplementation>(cancellationToken: cancellationToken);
        var securityPlans = _atlasDataRepository.Read<security_plans>(cancellationToken: cancellationToken);

        // Only three control fields are read from the database. The null check, the year filter
        // and the grouping all run in memory after ToListAsync. The group key is a month plus its
        // result, so there is at most one row per month and result.
        var data = (await controlImplementations.Join(
                inner: securityPlans,
                outerKeySelector: ctrl => ctrl.ParentId,
                innerKeySelector: ssp => ssp.Id,
                resultSelector: (ctrl, ssp) => new
                {
                    ctrl, ssp
                })
            .Where(h => h.ctrl.ParentModule == "securityplans")
            .Select(h => new
            {
                h.ctrl.LastAssessmentResult,
                h.ctrl.Status,
                h.ctrl.DateLastAssessed
            })
            .ToListAsync(cancellationToken: cancellationToken))
            .Where(x => x.DateLastAssessed != null)
            .Where(c => c.DateLastAssessed!.Value.Year == year)
            .GroupBy(t => new
            {
                month = t.DateLastAssessed!.Value.Month,
                year = t.DateLastAssessed!.Value.Year,
                status = t.LastAssessmentResult
            })
            .Select(d => new
            {
                dt = string.Format(format: "{0:MMM yyyy}",
                    arg0: new DateTime(year: d.Key.year, month: d.Key.month, day: 1, hour: 0, minute: 0, second: 0, millisecond: 0)),
                status = d.Key.status!,
                count = d.Count()
            })
            .ToList();

        var assessmentGroupData = new List<object>();

        // The upper bound is inclusive, so the loop makes 13 entries: January through December of
        // the given year, then January of the next year.
        for (var dt = new DateTime(year: year, month: 1, day: 1, hour: 0, minute: 0, second: 0, millisecond: 0);
             dt <= new DateTime(year: year + 1, month: 1, day: 1, hour: 0, minute: 0, second: 0, millisecond: 0);
             dt = dt.AddMonths(1))
        {
            var formattedDate = string.Format(format: "{0:MMM yyyy}",
                arg0: new DateTime(year: dt.Year, month: dt.Month, day: 1, hour: 0, minute: 0, second: 0, millisecond: 0));
            var fail = 0;
            var pass = 0;
            var partialPass = 0;

            // Because of that grouping, each lookup finds one row or none. MinBy returns that row,
            // or null, which leaves the count at zero. Results other than these three strings are
            // not counted.
            var r = data.Where(x => x.dt == formattedDate && x.status == "Fail").MinBy(x => x.dt);
            if (r != null) fail = r.count;
            var p = data.Where(x => x.dt == formattedDate && x.status == "Pass").MinBy(x => x.dt);
            if (p != null) pass = p.count;
            var pp = data.Where(x => x.dt == formattedDate && x.status == "Partial Pass").MinBy(x => x.dt);
            if (pp != null) partialPass = pp.count;

            assessmentGroupData.Add(new { dt = formattedDate, p = pass, f = fail, pp = partialPass });
        }

        // Open counts every issue whose status is neither ClosedStatus nor CancelledStatus, so
        // cancelled issues appear in neither count.
        return new
        {
            open = issueList.Count(x => x.Status != ClosedStatus && x.Status != CancelledStatus),
            closed = issueList.Count(x => x.Status == ClosedStatus),
            assessmentGroupData
        };
    }
}
