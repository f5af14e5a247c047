/*
 * Lists one user's unfinished issues that are due within a window of days, returned as rows sorted
 * by due date. The query starts from the issues visible to the signed-in user through the RBAC
 * service, then narrows them to the current request's tenant and to issues owned by the given user
 * id.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.Models;

namespace atlas.Controllers
{
    public partial class IssuesController : Controller
    {
        /// <summary>
        /// NonAction stops MVC from routing requests here, so only other code can call it.
        /// </summary>
        [NonAction]
        public async Task<object> GetUpcomingIssues(string strUserId, int intDays)
        {
            IQueryable<issues> query = _rbacService.FindByUser<issues>(User.Identity.Name);
            int tenantId = _requestContext.TenantId;
            // A zero or negative window falls back to 30 days. With 0, issues due on or before
            // today plus 30 days are returned.
            if (intDays < 1)
            {
                intDays = 30;
            }

            // There is no lower bound on DueDate, so overdue issues are included. Closed and
            // Cancelled issues are left out.
            var upcoming = await query
                .AsNoTracking()
                .Include(x => x.IssueOwner)
                .Include(x => x.QualityAssurer)
                .Where(x => x.TenantsId == tenantId && x.IssueOwnerId == strUserId)
                .Where(x => x.Status != "Closed" && x.Status != "Cancelled")
                .Where(d => d.DueDate <= DateTime.Today.AddDays(intDays))
                .Select(x => new
                {
                    x.UUID,
                    x.Id,
                    x.Title,
                    issueOwner = x.IssueOwner.FirstName + " " + x.IssueOwner.LastName,
                    x.SeverityLevel,
                    createdBy = x.CreatedBy.FirstName + " " + x.CreatedBy.LastName,
                    x.DateCreated,
                    x.Status,
                    x.DueDate
                })
                .OrderBy(s => s.DueDate)
                .ToListAsync();

            // The result is a list of anonymous objects, typed as object, and it is empty when
            // nothing matches.
            return upcoming;
        }
    }
}
