/*
 * Serves two issue dashboard summaries. The first takes the issues the RBAC service returns for
 * the current user, narrows them to the request's tenant and one creation year, and counts them by
 * month and severity in the database. It then walks all twelve months in memory, so months with no
 * issues still appear with zero counts. The second takes the issues under a parent record, drops
 * closed, cancelled and backlog issues, flags each by due date and completion, and counts the
 * flags into one response model.
 */
using Asp.Versioning;
using atlas.Models;
using Atlas.Application.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Atlas.ResponseModels;

namespace atlas.Controllers
{
    public partial class IssuesController : Controller
    {
        /// <summary>
        /// Returns twelve entries, one for each month of the given year, each with a "MMM yyyy"
        /// label such as "Mar 2024" and four severity counts.
        /// </summary>
        [HttpGet("issue-count-summary")]
        public async Task<object> GetIssueCountSummary(int year)
        {
            var query = _rbacService.FindByUser<issues>(User.Identity!.Name!).AsNoTracking()
                .Where(
                    x => x.TenantsId == _requestContext.TenantId && x.DateCreated!.Value.Year == year
                );

            // Each group is one (month, severity) pair, so each row's count is the number of
            // issues with that severity created in that month.
            var issueCounts = await query.GroupBy(t => new
            {
                month = t.DateCreated!.Value.Month,
                year = t.DateCreated!.Value.Year,
                severity = t.SeverityLevel
            })
                .Select(d => new
                {
                    dt = String.Format(
                        "{0:MMM yyyy}",
                        new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)),
                    d.Key.severity,
                    count = d.Count()
                })
                .ToListAsync();

            var result = new List<object>();
            var startDate = new DateTime(year, 1, 1);
            var endDate = new DateTime(year, 12, 31, 23, 59, 59);

            // Starts on 1 January and steps one month at a time; 1 December is the last start date
            // within the bound, so the loop runs exactly twelve times.
            for (var date = startDate; date <= endDate; date = date.AddMonths(1))
            {
                // Uses the same format as the query's labels, so the string comparisons below
                // match the grouped rows.
                var dt = String.Format(
                    "{0:MMM yyyy}",
                    new DateTime(date.Year, date.Month, 1, 0, 0, 0, 0));

                int high = 0, medium = 0, low = 0, critical = 0;

                // Severities are matched by exact string, and rows with any other severity are
                // left out of every count. There is at most one row for each month and severity,
                // so MinBy just returns that row, or null when none exists.
                var issueHigh = issueCounts.Where(x => x.dt == dt && x.severity == "I - High - Significant Deficiency").MinBy(x => x.dt);
                if (issueHigh != null)
                {
                    high = issueHigh.count;
                }
                var issueMedium = issueCounts.Where(x => x.dt == dt && x.severity == "II - Moderate - Reportable Condition").MinBy(x => x.dt);
                if (issueMedium != null)
                {
                    medium = issueMedium.count;
                }
                var issueLow = issueCounts.Where(x => x.dt == dt && x.severity == "III - Low - Other Weakness").MinBy(x => x.dt);
                if (issueLow != null)
                {
                    low = issueLow.count;
                }
                // The count for "IV - Not Assigned" is stored in the field named critical.
                var issueCritical = issueCounts.Where(x => x.dt == dt && x.severity == "IV - Not Assigned").MinBy(x => x.dt);
                if (issueCritical != null)
                {
                    critical = issueCritical.count;
                }

                result.Add(new {
                    dt,
                    high,
                    medium,
                    low,
                    critical
                });
            }

            return result;
        }

        [HttpPost("issue-due-date-summary")]
        public async Task<ActionResult<GanttChartResponseModel>> IssueCountSummary(int parentId, string parentModule, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var issues = _issueService.GetAllIssuesQuery(parentId, parentModule);

                issues = issues.Where(t =>
                    t.Status != "Closed" &&
                    t.Status != "Cancelled" &&
                    t.Status != "Backlog");

                // An open issue due yesterday counts as overdue, and one due in ten days counts as
                // due soon. Any issue with a DateCompleted counts only as completed.
                var response = await issues.Select(t => new
                {
                    IsOverdue = t.DateCompleted == null && t.DueDate < DateTime.UtcNow,
                    IsDueWithin30Days = t.DateCompleted == null &&
                                        t.DueDate >= DateTime.UtcNow &&
                                        t.DueDate <= DateTime.UtcNow.AddDays(30),
                    IsDueAfter30Days = t.DateCompleted == null && t.DueDate >= DateTime.UtcNow.AddDays(30),
                    IsCompleted = t.DateCompleted != null
                })
                    .ToListAsync(cancellationToken);

                // Grouping on a constant puts every row in one group. When no issues remain after
                // filtering there is no group, so FirstOrDefault yields null and Ok returns an
                // empty body.
                var summary = response
                    .GroupBy(x => 1) // Single group for the entire list
                    .Select(g => new GanttChartResponseModel
                    {
                        TotalRecords = g.Count(),
                        OverdueCount = g.Count(x => x.IsOverdue),
                        DueSoonCount = g.Count(x => x.IsDueWithin30Days),
                        DueLaterCount = g.Count(x => x.IsDueAfter30Days),
                        CompletedCount = g.Count(x => x.IsCompleted)
                    })
                    .FirstOrDefault();

                return Ok(summary);
            }
            catch (Exception ex)
            {

                // If the query or counting throws, the error is logged and its message is returned
                // as a 400 response.
                _logger.LogError(ex, "Error in IssuesController.IssueCountSummary");
                return BadRequest(ex.Message);
            }

        }
    }
}
