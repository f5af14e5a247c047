/*
 * Returns a security plan's issues whose status is not Closed, Cancelled or Backlog, limited to
 * those the current user's access rules allow and to the user's tenant. Results are flattened into
 * anonymous records ordered by due date.
 */
using System.Linq;
using AutoMapper;
using HotChocolate.Execution;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.EntityFrameworkCore;
using Microsoft.Net.Http.Headers;
using Newtonsoft.Json;
using MassTransit;
using MediatR;
using atlas.Models;

namespace atlas.Services
{
    public sealed partial class SecurityPlanService
    {
        public async Task<IEnumerable<object>> GetSimpleIssuesByScpId(int intId, CancellationToken cancellationToken = default)
        {
            IQueryable<issues> issues = _rbacService.FindByUser<issues>(_httpContextAccessor.HttpContext.User.Identity?.Name, cancellationToken);
            int tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext.User.Identity?.Name, cancellationToken);
            // Tenant filtering is applied on top of the access-filtered query, and the records are
            // read without change tracking. Owner reads "Last, First", and module joins "issues"
            // with the id, so issue 42 yields "issues42".
            var issuesTest = await issues.AsNoTracking()
                    .Where(x => x.SecurityPlanId == intId
                            && x.Status != "Closed" && x.Status != "Cancelled" && x.Status != "Backlog" && x.TenantsId == tenantId)
                    .Select(x => new
                    {
                        id = x.Id,
                        title = x.Title,
                        start = x.DateCreated,
                        end = x.DueDate,
                        status = x.Status,
                        severity = x.SeverityLevel,
                        owner = x.IssueOwner.LastName + ", " + x.IssueOwner.FirstName,
                        idField = "Issue",
                        module = "issues" + x.Id
                    }).OrderBy(x => x.end).ToListAsync(cancellationToken);
            // The records are anonymous, so callers can handle them only as object, for example by
            // serializing them.
            return issuesTest;
        }
    }
}
