/*
 * Serves three read-only JSON endpoints for components, each querying through
 * _rbacService.FindByUser with the signed-in user's name, so every result set starts from what
 * that service exposes for that user. One endpoint merges a component's open issues with the
 * remediation tasks attached to them. Another lists the components of the user's tenant. The last
 * pairs the control implementation rows for a control and SSP with the current year's open issues
 * on that control. Every query uses AsNoTracking, so nothing loaded here is tracked for saving.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers;

public partial class ComponentsController : Controller
{
    /// <summary>
    /// Returns one mixed list: open issues for component intId, sorted by their end value, followed
    /// by the remediation tasks whose parent is one of those issues.
    /// </summary>
    [HttpGet("/api/components/{intId}")]
    public async Task<IEnumerable<object>> GetComponentAssessments(int intId, CancellationToken cancellationToken)
    {
        //get issues
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name, cancellationToken);
        // An issue counts as open unless its Status is exactly "Closed" or "Cancelled". Each row
        // carries the type label "Issue" and a key such as "issues42" for issue Id 42.
        var issues = await _rbacService.FindByUser<issues>(User.Identity.Name, cancellationToken)
            .AsNoTracking()
            .Where(x => x.ComponentId == intId && x.Status != "Closed" && x.Status != "Cancelled")
            .Select(x => new mi<int, string, string, string, DateTime?, DateTime?, DateTime, string, string, string, string>
            (
                x.Id,
                x.Title,
                x.SeverityLevel,
                x.IssueOwner.LastName + ", " + x.IssueOwner.FirstName,
                x.DateFirstDetected,
                x.DateCreated,
                x.DueDate,
                x.Status,
                "Issue",
                "issues" + x.Id,
                x.IssueOwnerId)).OrderBy(x => x.end).ToListAsync(cancellationToken: cancellationToken);

        var remediationTasks = new List<object>();
        //get remediation taks
        var issueIds = await _rbacService.FindByUser<issues>(User.Identity.Name, cancellationToken)
            .AsNoTracking()
            .Where(x => x.ComponentId == intId && x.Status != "Closed" && x.Status != "Cancelled")
            .Select(x => x.Id).ToListAsync(cancellationToken: cancellationToken);
        // Only tasks whose parentModule is "issues" and whose parentId is in issueIds are loaded,
        // so each task belongs to an open issue of this component.
        var tasks = await _rbacService.FindByUser<tasks>(User.Identity.Name, cancellationToken)
            .AsNoTracking()
            .Where(x => issueIds.Contains((int)x.parentId) &&
                        x.parentModule == "issues").ToListAsync(cancellationToken: cancellationToken);
        foreach (var task in tasks)
        {
            if (tasks.Any())
            {
                //add all remediation tasks if any
                var ob = new mj<int, string, DateTime?, DateTime?, string, string, string, string>(task.Id,
                    task.title, task.DateCreated, task.dueDate, task.status, "Task", "tasks" + task.Id,
                    task.parentModule + task.parentId.ToString());
                // Each task row links back to its issue by the parent key parentModule + parentId,
                // for example "issues42". This matches the issue row's own key built above.
                remediationTasks.Add(ob);
            }
        }

        //return issues + remediation
        var controlsandremediationtaks = issues.Concat(remediationTasks);
        // Issues keep their sorted order first, and tasks follow in the order the task query
        // returned them.
        return controlsandremediationtaks;
    }

    /// <summary>
    /// Lists the components whose TenantsId equals the caller's tenant, sorted by Title.
    /// </summary>
    [HttpGet("/api/components/getallcomponentscontrols")]
    public async Task<IActionResult> GetAllComponentsControls(int controlId)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        var components = await _rbacService.FindByUser<Components>(User.Identity.Name)
            .AsNoTracking()
            .Where(x => x.TenantsId == tenantId)
            .OrderBy(x => x.Title)
            .Select(x => new mg<int, string, string, bool, string>
            (
                x.Id,
                x.Title,
                x.Status,
                x.CMMCExclusion,
                x.ComponentType)).ToListAsync();
        return Ok(components);
    }

    /// <summary>
    /// Returns two lists in one object: the Ids of the controlImplementation rows for intControlId
    /// within SSP intSSP, and the open issues on intControlId for the current year.
    /// </summary>
    [HttpGet("/api/components/getcomponentscontrols")]
    public async Task<IActionResult> GetComponentsControls(int intSSP, int intControlId)
    {
        // Each row's own Id is stored under the property named controlId.
        var lstComponentControlId = await _rbacService.FindByUser<controlImplementation>(User.Identity.Name)
            .AsNoTracking()
            .Where(x => x.controlId == intControlId && x.SSPId == intSSP)
            .Select(x => new cv<int?> { controlId = x.Id }).ToListAsync();

        // The year comes from the server's local clock, so at the turn of the year the set of
        // matching issues changes.
        var intYear = System.DateTime.Now.Year;
        List<ml<int, string, string, string, string, string, DateTime?, string, int, string>> lstControlComponent;
        // With no SSP (intSSP of 0 or less), the year is taken from DateCreated and only
        // components of ProductType FedrampLi are kept. For example, intSSP = 0 selects this
        // branch and intSSP = 5 selects the other.
        if (intSSP <= 0)
        {
            lstControlComponent = await _rbacService.FindByUser<issues>(User.Identity.Name)
                .AsNoTracking()
                .Where(x => x.Status != "Closed" && x.Status != "Cancelled" && x.ControlImplementationId == intControlId &&
                            x.DateCreated.Value.Year == intYear && x.Component.ProductType == ProductType.FedrampLi).OrderByDescending(x => x.DateFirstDetected)
                .Select(x => new ml<int, string, string, string, string, string, DateTime?, string, int, string>
                (
                x.ComponentId,
                x.Component.Title,
                x.Title,
                "Issue",
                "issues",
                x.SeverityLevel,
                x.DateFirstDetected,
                x.Status,
                x.Id,
                x.Component.ComponentType
                )).ToListAsync();
        }
        else
        {
            // With an SSP, the issue's own Year field must equal the current year, and there is no
            // product-type filter.
            lstControlComponent = await _rbacService.FindByUser<issues>(User.Identity.Name)
                .AsNoTracking()
                .Where(x => x.Status != "Closed" && x.Status != "Cancelled" && x.ControlImplementationId == intControlId &&
                            x.Year == intYear)
                .OrderByDescending(x => x.DateFirstDetected)
                .Select(x => new ml<int, string, string, string, string, string, DateTime?, string, int, string>
                (
                x.ComponentId,
                x.Component.Title,
                x.Title,
                "Issue",
                "issues",
                x.SeverityLevel,
                x.DateFirstDetected,
                x.Status,
                x.Id,
                x.Component.ComponentType
                )).ToListAsync();
        }

        // The anonymous object serializes with the two variable names as its property names.
        return Ok(new { lstComponentControlId, lstControlComponent });
    }
}
