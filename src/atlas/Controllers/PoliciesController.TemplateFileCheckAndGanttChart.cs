/*
 * Serves two read-only GET endpoints about one policy, each first resolving the caller's tenant
 * and the policies the RBAC service lets that user see. The first reports whether the policy's
 * template file record exists within the same tenant. The second lists up to 1000 active issues
 * attached to the policy, shaped for a Gantt chart. When the policy is not visible, they answer
 * false or an empty list rather than a not-found status, and any exception is logged and turned
 * into a 400.
 */
using Atlas.Application.Interfaces;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace atlas.Controllers
{
    public sealed partial class PoliciesController : Controller
    {
    [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]
    [HttpGet("/api/policies/checkPolicyTemplateFileExists/{intId}")]
    public async Task<ActionResult<bool>> CheckPolicyTemplateFileExists([FromServices] IFileStorageService fileStorageService, int intId, CancellationToken cancellationToken = default)
    {
        try
        {
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name, cancellationToken);

            var query = _rbacService.FindByUser<atlas.Models.policies>(User.Identity.Name, cancellationToken);

            // Both the id and the tenant must match, so a policy the RBAC query exposes from
            // another tenant still reads as absent.
            var policy = await query
                .AsNoTracking()
                .Include(x => x.PolicyParameters)
                .Where(x => x.Id == intId && x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync(cancellationToken);

            // A hidden or missing policy yields the same false as a missing file, so callers
            // cannot tell the two cases apart.
            if (policy == null)
            {
                return Ok(false);
            }

            // The file must also belong to the caller's tenant; a template id pointing at another
            // tenant's file counts as not found.
            files checkFileExists = await _context.Files
                .AsNoTracking()
                .Where(x => x.Id == policy.PolicyTemplateId && x.TenantsId == tenantId)
                .FirstOrDefaultAsync(cancellationToken);

            if (checkFileExists != null)
            {
                return Ok(true);
            }
            else
            {
                return Ok(false);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in PoliciesController.CheckPolicyTemplateFileExists");
            // Only a general message is returned to the caller as the 400 body.
            return BadRequest("An error occurred while checking the policy template file."); // 400
        }
    }

    #region Gantt Chart

    [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]
    [HttpGet("/api/policies/ganttChart/{intId}")]
    public async Task<ActionResult<IEnumerable<object>>> GanttChart([FromServices] IIssueService issueService, int intId, CancellationToken cancellationToken = default)
    {
            try
            {
                var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name, cancellationToken);

                var policyQuery = _rbacService.FindByUser<atlas.Models.policies>(User.Identity.Name, cancellationToken);

                // Only existence is checked here, because the issue query below is keyed by intId
                // alone; this gate is what ties it to the caller's tenant and RBAC view.
                var policyVisible = await policyQuery
                    .AsNoTracking()
                    .AnyAsync(x => x.Id == intId && x.TenantsId == tenantId, cancellationToken);

                if (!policyVisible)
                {
                    return Ok(Enumerable.Empty<object>());
                }

                // Check to see if issues of this type exist, if so, include those
                var query = issueService.GetAllIssuesQuery(intId, "policies");
                if (query == null)
                {
                    // A null query from the issue service is treated like no issues rather than an
                    // error.
                    return Ok(Enumerable.Empty<object>());
                }

                // Issues that are Closed, Cancelled, Backlog or Draft are dropped, and the rest
                // are sorted by due date and capped at 1000. For issue 42 owned by Ann Lee, owner
                // becomes "Lee, Ann" and idField becomes "issues42".
                var result = await (query.Where(x => x.Status != "Closed" && x.Status != "Cancelled" && x.Status != "Backlog" && x.Status != "Draft")
                    .Select(x => new
                    {
                        id = x.Id,
                        title = x.Title,
                        start = x.DateCreated,
                        end = x.DueDate,
                        status = x.Status,
                        severity = x.SeverityLevel,
                        owner = x.IssueOwner.LastName + ", " + x.IssueOwner.FirstName,
                        module = "Issue",
                        idField = "issues" + x.Id
                    })
                        .OrderBy(x => x.end)
                            .Take(1000)
                            .ToListAsync(cancellationToken));

                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in PoliciesController.GanttChart");
                // Unlike the template check, this error response carries the exception's own
                // message as its body.
                return BadRequest(ex.Message); // 400
            }
    }

    #endregion
    }
}
