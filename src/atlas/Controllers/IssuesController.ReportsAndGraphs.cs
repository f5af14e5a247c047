/*
 * Serves read-only issue data: lookups by external identifiers, a CSV export, and the numbers
 * behind charts and dashboards. Every action except FindByIntegrationFindingId, which delegates to
 * _issueService, starts from the issues query that _rbacService.FindByUser returns for the
 * signed-in user's name and only narrows it with further filters. Some actions add a tenant filter
 * taken from _requestContext or from _userSvc. The graph actions turn a calendar year into a
 * window from its first to its last second, group the matching rows by month and one other field,
 * and return anonymous rows. The two dashboard actions group by a property the caller names,
 * through System.Linq.Dynamic.Core, after checking that name; every action requires one of the
 * same ten roles.
 */
using Asp.Versioning;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Entities;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Dynamic;
using System.Linq.Dynamic.Core;
using System.Text;
using System.Text.RegularExpressions;
using static Atlas.Application.Services.CatalogUpdateService;

namespace atlas.Controllers;

public partial class IssuesController : Controller
{
    /// <summary>
    /// Returns the one issue whose DefenderId equals the route id within the caller's tenant,
    /// mapped to IssueResponseModel. Unlike the two lookups below, the tenant comes from _userSvc
    /// by user name rather than from _requestContext. FirstOrDefaultAsync yields at most one issue
    /// even when several share the id.
    /// </summary>
    [HttpGet("findByVulnerability/{id}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]

    public async Task<IActionResult> FindByVulnerabilityId(string id)
    {
        var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);

        // Get the user's tenant id.
        int iTenantId = await _userSvc.GetUserTenantByUserName(base.User.Identity!.Name!, CancellationToken.None);

        // The Includes load the owner, creator, last editor, facility and org, so those
        // navigations are populated when the entity is mapped; AsNoTracking fits this read-only
        // path.
        issues? lstissues = await iQueriableResult.AsNoTracking().Include(x => x.IssueOwner).Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Facility).Include(x => x.Org).Where(x => x.DefenderId == id && x.TenantsId == iTenantId).FirstOrDefaultAsync();

        // No match returns NotFound, as the other id lookups do.
        if (lstissues == null)
            return NotFound();

        var result = _mapper.Map<IssueResponseModel>(lstissues);

        return Ok(result);

    }

    /// <summary>
    /// Returns every issue in the request's tenant whose DefenderAlertId equals the route id, as a
    /// list. No match gives 404 rather than an empty 200.
    /// </summary>
    [HttpGet("findByDefender365AlertId/{id}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]

    public async Task<IActionResult> FindByDefender365AlertId(string id)
    {
        var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);

        var iTenantId = _requestContext.TenantId;

        var lstissues = await iQueriableResult.AsNoTracking().Include(x => x.IssueOwner).Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Facility).Include(x => x.Org).Where(x => x.DefenderAlertId == id && x.TenantsId == iTenantId).ToListAsync();

        if (lstissues.Count == 0)
            return NotFound();

        var result = _mapper.Map<List<IssueResponseModel>>(lstissues);

        return Ok(result);

    }

    /// <summary>
    /// Same shape as the alert lookup above, matched on DefenderCloudId; an empty result also gives
    /// 404.
    /// </summary>
    [HttpGet("findByDefenderCloudId/{id}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]

    public async Task<IActionResult> FindByDefenderCloudId(string id)
    {
        var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);

        var iTenantId = _requestContext.TenantId;

        var lstissues = await iQueriableResult.AsNoTracking().Include(x => x.IssueOwner).Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Facility).Include(x => x.Org).Where(x => x.DefenderCloudId == id && x.TenantsId == iTenantId).ToListAsync();

        if (lstissues.Count == 0)
            return NotFound();

        var result = _mapper.Map<List<IssueResponseModel>>(lstissues);

        return Ok(result);

    }

    /// <summary>
    /// Exports every issue in the starting query, ordered by Id, as CSV text with one header row
    /// and one row per issue.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
    [Route("report/{strReport}")]
    public async Task<object> Report(string strReport)
    {
        try
        {
            var iQueriableResult = _rbacService.FindByUser<issues>(base.User.Identity!.Name!);

            // AsSplitQuery makes EF send a separate SQL query for each included collection
            // (Activities, Vulnerabilities), so issue rows are not multiplied by the cross product
            // of the two collections.
            var lstResults = await iQueriableResult
                .AsSplitQuery()
            .Include(i => i.CreatedBy)
            .Include(i => i.IssueOwner)
            .Include(i => i.LastUpdatedBy)
            .Include(i => i.Facility)
            .Include(i => i.Org)
            .Include(i => i.Activities)
            .Include(i => i.Vulnerabilities)
            .OrderBy(o => o.Id).ToListAsync();
             

            //Build a csv report
            StringBuilder sbReport = new StringBuilder();
            // The header order must match the value order in the row template below, so a new
            // column has to be added at the same position in both.
            sbReport.AppendLine("Id,Title,CreatedById,LastUpdatedById,CreatedDate,LastUpdatedDate,Otp,Division,LocationId,Likelihood,Priority,Severity,System,Domain,IssueOwnerId,ReportedBy,Oracle,ProductionApplication,Fisma,Cost,AcceptedRisk,Description,Phone,DateIdentified,DueDate,Status,POApprovalStatus,DefenderAlertId");
            foreach (var x in lstResults)
            {
                // Text fields pass through Escape, while Id, Cost and the dates are written raw.
                // CreatedDate is required: a null makes .Value throw, and the catch turns that
                // into 400. Created and modified times are converted from UTC to the zone id US
                // Eastern Standard Time and printed with the short 'g' pattern. A null
                // ModifiedDate or DueDate yields an empty cell. If the host does not know the zone
                // id, FindSystemTimeZoneById throws and the same catch applies.
                sbReport.AppendLine($"{x.Id},{Escape(x.Title)},{Escape(x.CreatedBy?.FullName)},{Escape(x.LastUpdatedBy?.FullName)},{TimeZoneInfo.ConvertTimeFromUtc(x.CreatedDate!.Value, TimeZoneInfo.FindSystemTimeZoneById("US Eastern Standard Time")).ToString("g")},{(x.ModifiedDate == null ? "" : TimeZoneInfo.ConvertTimeFromUtc(x.ModifiedDate!.Value, TimeZoneInfo.FindSystemTimeZoneById("US Eastern Standard Time")).ToString("g"))},{Escape(x.Otp)},{Escape(x.Orgers?.OrgName)},{Escape(x.Facility?.FacilityName)},{Escape(x.LikelihoodLevel)},{Escape(x.PriorityLevel)},{Escape(x.SeverityLevel)},{Escape(x.Tool)},{Escape(x.Category)},{Escape(x.IssueOwner?.FullName)},{Escape(x.ReportedBy)},{Escape(x.OracleDependency)},{Escape(x.ProductionEnvironment)},{Escape(x.Fisma)},{x.Cost},{Escape(x.AcceptedRisk)},{Escape(x.Description)},{Escape(x.PhoneNumber)},{x.DateIdentified?.ToString("d")},{(x.DueDate == null ? "" : x.DueDate!.Value.ToString("d"))},{Escape(x.Status)},{Escape(x.PoapprovalStatus)},{Escape(x.DefenderAlertId)}");
            }

            // The body is the same UTF-8 CSV text whichever format is asked for; only the file
            // name and content type follow strReport, compared after ToLower. For example, 'CSV'
            // gives Issues.csv with text/csv, while 'xlsx' or any other value gives Issues.xlsx
            // with application/ms-excel.
            return new StreamScore(Encoding.UTF8.GetBytes(sbReport.ToString()), (strReport.ToLower() == "csv" ? "Issues.csv" : "Issues.xlsx"), (strReport.ToLower() == "csv" ? "text/csv" : "application/ms-excel"));
        }
        catch (Exception ex)
        {
            // Any failure while querying or formatting is returned as 400 with the exception
            // message.
            return BadRequest(ex.Message);
        }
    }

    /// <summary>
    /// Lists scheduled issues (Schedule == true) whose ScheduledCompletionDate lies between dtStart
    /// and dtEnd inclusive and whose Division equals dvar exactly. The route dates are used as
    /// bound, so a dtEnd with no time part stops at midnight at the start of that day.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
    [Route("schedule/{dtStart}/{dtEnd}/{dvar}")]
    public async Task<object> Schedule(DateTime dtStart, DateTime dtEnd, string dvar)
    {

        var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);

            // For a projecting query, EF Core ignores the Include; the reference to Orgers.OrgName
            // in Select is what brings the org into the SQL.
            var items = await iQueriableResult.AsNoTracking().Include(l=>l.Orgers)
            .Where(x => x.Schedule == true && x.ScheduledCompletionDate >= dtStart && x.ScheduledCompletionDate <= dtEnd && x.Division == dvar)
                .Select(t => new
                {
                    t.Id
                    , t.Description
                    , ScheduledStartDate = t.ScheduledStartDate.ToString()
                    , ScheduledCompletionDate = t.ScheduledCompletionDate.ToString()
                    , Division = t.Orgers.OrgName
                }).ToListAsync();

        return (items);
    }

    /// <summary>
    /// Picks issues by DateIdentified within the year but counts them by due-date month and status.
    /// For example, an issue identified 2023-11-20 and due 2024-01-15 is counted for year 2023
    /// under Month 1. Issues without a DueDate are skipped, and a month with no issues is absent
    /// from the result rather than zero.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
    [Route("graphDueDate/{year}")]
    public async Task<object> GraphDueDate(int year)
    {
        var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);

        // A year outside 1 to 9999 makes the DateTime constructor throw before any query runs, and
        // no catch surrounds it here.
        DateTime dtStart = new DateTime(year, 1, 1, 0, 0, 0);
        DateTime dtEnd = new DateTime(year, 12, 31, 23, 59, 59);

        var result = await iQueriableResult.AsNoTracking().Where(x => x.DueDate != null && x.DateIdentified >= dtStart && x.DateIdentified <= dtEnd)
            .GroupBy(x => new { k = x.DueDate!.Value.Date.Month, status = x.Status })
            .Select(g => new
            {
                Month = g.Key.k
                , Status = g.Key.status
                , Count = g.Count()
            }).ToListAsync();

        return result;
    }

    /// <summary>
    /// Counts issues per DateIdentified month and status for the year. When the optional status
    /// segment is given, only issues whose Status equals it are kept; when it is null or empty,
    /// every status is counted.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
    [Route("graphDateIdentified/{year}/{status?}")]
    public async Task<object> GraphDateIdentified(int year, string? status)
    {
        var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);

        // Set all dates start to start of day and dates expiry to end of day.
        DateTime dtStart = new DateTime(year, 1, 1, 0, 0, 0);
        DateTime dtEnd = new DateTime(year, 12, 31, 23, 59, 59);

        if (String.IsNullOrEmpty(status))
        {
            var result = await iQueriableResult.AsNoTracking().Where(x => x.DateIdentified >= dtStart && x.DateIdentified <= dtEnd)
                .GroupBy(x => new { k = x.DateIdentified!.Value.Date.Month, status = x.Status })
                .Select(g => new
                {
                    Month = g.Key.k
                    , Status = g.Key.status
                    , Count = g.Count()
                }).ToListAsync();
            return result;
        }
        else
        {
            // The grouping still keys on status, so this branch returns at most twelve rows, all
            // carrying the requested status.
            var result = await iQueriableResult.AsNoTracking().Where(x => x.DateIdentified >= dtStart && x.DateIdentified <= dtEnd && x.Status == status)
                .GroupBy(x => new { k = x.DateIdentified!.Value.Date.Month, status = x.Status })
                .Select(g => new
                {
                    Month = g.Key.k
                    , Status = g.Key.status
                    , Count = g.Count()
                }).ToListAsync();
            return result;
        }
    }

    /// <summary>
    /// Counts issues identified in the year whose severity is high or critical in any letter case,
    /// per month and severity. The group key is the stored SeverityLevel, so 'High' and 'high' in
    /// the same month come back as two rows.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
    [Route("graphSeverityLevelByDateIdentified/{year}")]
    public async Task<object> GraphSeverityLevelByDateIdentified(int year)
    {
        var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);
        // Set all dates start to start of day and dates expiry to end of day.
        DateTime dtStart = new DateTime(year, 1, 1, 0, 0, 0);
        DateTime dtEnd = new DateTime(year, 12, 31, 23, 59, 59);

        var result = await iQueriableResult.AsNoTracking().Where(x => x.DateIdentified >= dtStart && x.DateIdentified <= dtEnd && (x.SeverityLevel.ToLower() == "high" || x.SeverityLevel.ToLower() == "critical"))
            .GroupBy(x => new { k = x.DateIdentified!.Value.Date.Month, sl = x.SeverityLevel })
            .Select(g => new
            {
                Month = g.Key.k
                , SeverityLevel = g.Key.sl
                , Count = g.Count()
            }).ToListAsync();

        return result;
    }

    /// <summary>
    /// Sums Cost per DateIdentified month for the year, across every status; a month with no issues
    /// has no row.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
    [Route("graphCostByDateIdentified/{year}")]
    public async Task<object> GraphCostByDateIdentified(int year)
    {
        var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);

        // Set all dates start to start of day and dates expiry to end of day.
        DateTime dtStart = new DateTime(year, 1, 1, 0, 0, 0);
        DateTime dtEnd = new DateTime(year, 12, 31, 23, 59, 59);

        var result = await iQueriableResult.AsNoTracking().Where(x => x.DateIdentified >= dtStart && x.DateIdentified <= dtEnd)
            .GroupBy(x => new { k = x.DateIdentified!.Value.Date.Month })
            .Select(g => new
            {
                Month = g.Key.k
                , Cost = g.Sum(x => x.Cost)
            }).ToListAsync();

        return result;
    }

    /// <summary>
    /// Counts issues per month and facility name for the year and skips issues without a
    /// FacilityId. Because the key is the name, not the id, two facilities with the same
    /// FacilityName fall into one group.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
    [Route("graphFacilityByDateIdentified/{year}")]
    public async Task<object> GraphFacilityByDateIdentified(int year)
    {
        var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);
        // Set all dates start to start of day and dates expiry to end of day.
        DateTime dtStart = new DateTime(year, 1, 1, 0, 0, 0);
        DateTime dtEnd = new DateTime(year, 12, 31, 23, 59, 59);

        var result = await iQueriableResult.AsNoTracking().Include(e => e.Facility).Where(x => x.FacilityId != null && x.DateIdentified >= dtStart && x.DateIdentified <= dtEnd)
            .GroupBy(x => new { k = x.DateIdentified!.Value.Date.Month, x.Facility!.FacilityName })
            .Select(g => new
            {
                Month = g.Key.k
                , FacilityName = g.Key.FacilityName
                , Count = g.Count()
            }).ToListAsync();

        return result;
    }

    /// <summary>
    /// Counts issues per SeverityLevel and Status over a date range given as two route dates.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
    [Route("getSeverityLevelByStatus/{dtStart}/{dtEnd}")]
    public async Task<object> GetSeverityLevelByStatus(DateTime dtStart, DateTime dtEnd)
    {
        var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);

        // Set all dates start to start of day and dates expiry to end of day.
        dtStart = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 0, 0, 0);
        dtEnd = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 23, 59, 59);

        // Only the selected columns are fetched, sorted by SeverityLevel in the database. The
        // grouping below then runs in memory with LINQ to Objects, which keeps groups in
        // first-seen order, so the result rows follow that severity order. Key comparison there is
        // exact, so 'Closed' and 'closed' count separately.
        var lstItems = await iQueriableResult.AsNoTracking().Include(i => i.IssueOwner).Where(p => p.DateIdentified >= dtStart && p.DateIdentified <= dtEnd)
            .Select(x => new { x.Id, x.Description, x.SeverityLevel, x.DateIdentified, x.IssueOwner!.FullName, x.Status }).OrderBy(o => o.SeverityLevel).ToListAsync();

        // We need the following results to build the final graphs:
        // Level [low, medium, high, critical], Status [Closed, Opened]

        var result = lstItems.GroupBy(x => new { k = x.SeverityLevel, status = x.Status})
            .Select(g => new {
                Level = g.Key.k
                , Status = g.Key.status
                , Count = g.Count() }).ToList();

        return result;
    }

    /// <summary>
    /// Runs the same query as GraphDueDate: issues are picked by DateIdentified in the year and
    /// counted by due-date month and status.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
    [Route("graphDueDateByStatus/{year}")]
    public async Task<object> GraphDueDateByStatus(int year)
    {
        var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);

        DateTime dtStart = new DateTime(year, 1, 1, 0, 0, 0);
        DateTime dtEnd = new DateTime(year, 12, 31, 23, 59, 59);

        var result = await iQueriableResult.AsNoTracking().Where(x => x.DueDate != null && x.DateIdentified >= dtStart && x.DateIdentified <= dtEnd)
            .GroupBy(x => new { k = x.DueDate!.Value.Date.Month, status = x.Status })
            .Select(g => new
            {
                Month = g.Key.k
                , Status = g.Key.status
                , Count = g.Count()
            }).ToListAsync();

        return result;
    }

    /// <summary>
    /// Returns up to ten groups of the tenant's issues, keyed by a property path the caller names,
    /// as Name and Count pairs ordered by Name.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
    [Route("dashboard/{strGroupBy}")]
    public async Task<object> Dashboard(string strGroupBy)
    {
        // strGroupBy is spliced into a Dynamic LINQ expression. The pattern accepts only
        // dot-separated identifiers such as 'Status' or 'IssueOwner.FullName', and IsPropertyPath
        // must also accept the path against the issues type. Anything else, such as 'Status)' or
        // 'a b', returns 400 before any query is built.
        if (!Regex.IsMatch(strGroupBy, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$") || !IsPropertyPath(typeof(issues), strGroupBy))
            return BadRequest();

        var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);

        var iTenantId = _requestContext.TenantId;

        IQueryable<issues> iQuery = iQueriableResult.AsNoTracking().Include(i => i.IssueOwner).Include(i => i.QualityAssurer).Where(x => x.TenantsId == iTenantId).AsQueryable();

        // Each group is projected to its Key as Name and its row count. Because the ordering comes
        // before Take(10), the ten lowest keys are kept, not the ten largest groups: with 15
        // distinct statuses, only the first ten by Name come back.
        var lsResult = await iQuery.GroupBy(strGroupBy)
                                    .Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();

        return lsResult;

    }

    /// <summary>
    /// Lists the issues on one exact day, for a chart click. temporal picks the date field
    /// ('dateidentified' or 'schedule'), and the 'column' and 'pie' chart types return the same
    /// projection. Any other temporal or chartType returns null.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
    [Route("drilldown/{strMonth}/{temporal}/{strCategory}/{chartType}")]
    public async Task<object> Drilldown(string strMonth, string temporal, string strCategory, string chartType)
    {
        try
        {
            var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);

            if (temporal == "dateidentified")
            {
                switch (chartType)
                {
                    case "column":
                        // strMonth is parsed with DateTime.Parse under the current culture and
                        // compared on year, month and day, so it selects a single day:
                        // '2024-03-05' matches only issues dated March 5, 2024. An empty
                        // strCategory keeps every severity; otherwise SeverityLevel must equal it
                        // exactly.
                        var resultColumn = await iQueriableResult.AsNoTracking()
                            .Where(x => x.DateIdentified!.Value.Year == DateTime.Parse(strMonth).Year && x.DateIdentified!.Value.Month == DateTime.Parse(strMonth).Month && x.DateIdentified!.Value.Day == DateTime.Parse(strMonth).Day && (string.IsNullOrEmpty(strCategory) || x.SeverityLevel == strCategory))
                            .Select(x => new { x.Id, x.Description, x.Otp, x.Orgers!.OrgName, x.Status, x.IssueOwner!.FullName, x.DateIdentified, x.DueDate }).ToListAsync();

                        return resultColumn;
                    case "pie":
                        var resultPie = await iQueriableResult.AsNoTracking()
                            .Where(x => x.DateIdentified!.Value.Year == DateTime.Parse(strMonth).Year && x.DateIdentified!.Value.Month == DateTime.Parse(strMonth).Month && x.DateIdentified!.Value.Day == DateTime.Parse(strMonth).Day && (string.IsNullOrEmpty(strCategory) || x.SeverityLevel == strCategory))
                            .Select(x => new { x.Id, x.Description, x.Otp, x.Orgers!.OrgName!, x.Status, x.IssueOwner!.FullName, x.DateIdentified, x.DueDate }).ToListAsync();

                        return resultPie;

                    default:
                        break;
                }
            }

            // Same shape as the branch above, matched on ScheduledCompletionDate; the projection
            // still returns DateIdentified and DueDate rather than the scheduled date.
            if (temporal == "schedule")
            {
                switch (chartType)
                {
                    case "column":
                        var resultColumn = await iQueriableResult.AsNoTracking()
                            .Where(x => x.ScheduledCompletionDate!.Value.Year == DateTime.Parse(strMonth).Year && x.ScheduledCompletionDate!.Value.Month == DateTime.Parse(strMonth).Month && x.ScheduledCompletionDate!.Value.Day == DateTime.Parse(strMonth).Day && (string.IsNullOrEmpty(strCategory) || x.SeverityLevel == strCategory))
                            .Select(x => new { x.Id, x.Description, x.Otp, x.Orgers!.OrgName, x.Status, x.IssueOwner!.FullName, x.DateIdentified, x.DueDate }).ToListAsync();

                        return resultColumn;
                    case "pie":
                        var resultPie = await iQueriableResult.AsNoTracking()
                            .Where(x => x.ScheduledCompletionDate!.Value.Year == DateTime.Parse(strMonth).Year && x.ScheduledCompletionDate!.Value.Month == DateTime.Parse(strMonth).Month && x.ScheduledCompletionDate!.Value.Day == DateTime.Parse(strMonth).Day && (string.IsNullOrEmpty(strCategory) || x.SeverityLevel == strCategory))
                            .Select(x => new { x.Id, x.Description, x.Otp, x.Orgers!.OrgName!, x.Status, x.IssueOwner!.FullName, x.DateIdentified, x.DueDate }).ToListAsync();

                        return resultPie;

                    default:
                        break;
                }
            }

            // Reached when temporal matches neither branch or chartType has no matching case.
            return null!;
        }
        catch {
            // Any exception, including a strMonth that DateTime.Parse cannot read, is caught and
            // answered with null instead of an error status.
            return null!;
        }
    }

    /// <summary>
    /// Returns four counts over the issues whose ScheduledCompletionDate falls in the year, as an
    /// ExpandoObject with the properties Total, Opened, Closed and HighCritical.
    /// </summary>
    [HttpGet("mainDashboard/{intYear}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
    public async Task<object> MainDashboard(int intYear)
    {
        var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);

        // Set all dates start to start of day and dates expiry to end of day.
        DateTime dtStart = new DateTime(intYear, 1, 1, 0, 0, 0);
        DateTime dtEnd = new DateTime(intYear, 12, 31, 23, 59, 59);

        // Only Status and SeverityLevel are fetched; the four counts are then taken in memory from
        // this one result set.
        var lstIssues = await iQueriableResult.AsNoTracking().Where(x => x.ScheduledCompletionDate >= dtStart && x.ScheduledCompletionDate <= dtEnd)
            .Select(g => new { g.Status, g.SeverityLevel }).ToListAsync();

        dynamic results = new ExpandoObject();

        results.Total = lstIssues.Count;
        // Status matches are exact and case-sensitive, so Total can exceed Opened plus Closed: 10
        // rows with 4 Opened, 3 Closed and 3 of other statuses give Total 10, Opened 4 and Closed
        // 3.
        results.Opened = lstIssues.Count(x => x.Status == "Opened");
        results.Closed = lstIssues.Count(x => x.Status == "Closed");
        // Counts only Opened issues whose severity is high or critical in any letter case.
        results.HighCritical = lstIssues.Count(x => x.Status == "Opened" && (x.SeverityLevel!.ToLower() == "high" || x.SeverityLevel!.ToLower() == "critical"));

        return results;

    }

    /// <summary>
    /// Counts issues per ScheduledCompletionDate month and Status over the same yearly window that
    /// MainDashboard uses.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
    [Route("mainDashboardChart/{year}")]
    public async Task<object> MainDashboardChart(int year)
    {
        var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);

        // Set all dates start to start of day and dates expiry to end of day.
        DateTime dtStart = new DateTime(year, 1, 1, 0, 0, 0);
        DateTime dtEnd = new DateTime(year, 12, 31, 23, 59, 59);

        var result = await iQueriableResult.AsNoTracking().Where(x => x.ScheduledCompletionDate >= dtStart && x.ScheduledCompletionDate <= dtEnd)
            .GroupBy(x => new { k = x.ScheduledCompletionDate!.Value.Month, x.Status })
            .Select(g => new
            {
                Month = g.Key.k
                , Status = g.Key.Status
                , Count = g.Count()
            }).ToListAsync();

        return result;
    }

    /// <summary>
    /// Same as Dashboard, but narrowed to issues whose ParentId equals intId and whose ParentModule
    /// equals strModule exactly.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
    [Route("dashboardByParent/{strGroupBy}/{intId}/{strModule}")]
    public async Task<object> DashboardByParent(string strGroupBy, int intId, string strModule)
    {
        // Same identifier pattern and IsPropertyPath check as Dashboard; both must pass before
        // strGroupBy reaches Dynamic LINQ.
        if (!Regex.IsMatch(strGroupBy, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$") || !IsPropertyPath(typeof(issues), strGroupBy))
            return BadRequest();

        var iQueriableResult = _rbacService.FindByUser<issues>(User.Identity!.Name!);

        var iTenantId = _requestContext.TenantId;

        IQueryable<issues> iQuery = iQueriableResult.AsNoTracking().Include(i => i.IssueOwner).Include(i => i.QualityAssurer).Include(i => i.Facility).Include(i => i.Org).Where(x => x.TenantsId == iTenantId && x.ParentId == intId && x.ParentModule == strModule).AsQueryable();

        var lsResult = await iQuery.GroupBy(strGroupBy)
                                    .Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();

        return lsResult;

    }

    /// <summary>
    /// Hands the lookup to _issueService.FindByIntegrationFindingId rather than to the user-scoped
    /// query used elsewhere in this class. status is passed through as given, and an omitted status
    /// query value arrives as 'all'.
    /// </summary>
    [HttpGet("findByIntegrationFindingId/{id}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IssueUser, IssueScreener, ReadOnly")]
    public async Task<ActionResult<List<IssueResponseModel>>> FindByIntegrationFindingId(
        string id,
        [FromQuery] string? status = "all")
    {
        // Binding errors return 400 with the ModelState details before the service is called.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            var issues = await _issueService.FindByIntegrationFindingId(id, status);
            var result = _mapper.Map<List<IssueResponseModel>>(issues);

            return Ok(result);
        }
        catch (Exception ex)
        {
            // A failure is logged with its exception and returned as 400 with the exception
            // message.
            _logger.LogError(ex, "Error in IssuesController.FindByIntegrationFindingId");
            return BadRequest(ex.Message);
        }
    }
}
