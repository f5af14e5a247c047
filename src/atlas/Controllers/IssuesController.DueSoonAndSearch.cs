/*
 * Serves two read-only issue lookups for the signed-in user, both starting from the issues the
 * RBAC service exposes for that user name, untracked and narrowed to one tenant. The due-soon
 * query keeps the user's own open issues due by a cutoff, counts them, then returns one page
 * ordered by due date. The search query returns id, title and other identifier for issues matching
 * a text fragment.
 */
using Atlas.Models;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using Asp.Versioning;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Controllers
{
    public partial class IssuesController : Controller
    {
        [MapToApiVersion("2.0")]
        [HttpGet("my-due-soon")]
        public async Task<ActionResult<ListView<object>>> GetMyIssuesDueSoon(int intDays, int intPage, int intPageSize)
        {
            try
            {
                var query = _rbacService.FindByUser<issues>(User.Identity.Name)
                    .AsNoTracking();
                string userId = await _userSvc.GetUserIdByUserName(User.Identity.Name);
                int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
                // There is no lower bound, so overdue issues are included too; with intDays 7
                // every open issue due on or before a week from today matches.
                var dtDate = DateTime.Today.AddDays(intDays);

                query = query.Include(x => x.IssueOwner).Where(x => x.TenantsId == tenantId && x.IssueOwnerId == userId && x.DueDate <= dtDate && x.Status == "Open")
                             .AsQueryable();
                query = query.OrderBy(x => x.DueDate);

                var view = new ListView<object>();

                // Counting before Skip/Take makes TotalItems the full match count, not the page
                // size.
                view.TotalItems = await query.CountAsync();

                // Pages are 1-based: page 3 with size 20 skips 40 rows and takes 20.
                query = query.Skip((intPage - 1) * intPageSize).Take(intPageSize);

                var list = await query.Select(x => new {
                    x.Id,
                    x.OtherIdentifier,
                    x.Title,
                    IssueOwnerName = x.IssueOwner.LastName + ", " + x.IssueOwner.FirstName,
                    x.IssueOwnerId,
                    x.DueDate,
                    x.OriginalDueDate,
                    x.Status
                }).ToListAsync();
                var data = list;
                view.Items = data;
                return Ok(view);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in IssuesController.GetMyIssuesDueSoon");
                // Any failure is logged and its message sent back as a 400 response.
                return BadRequest(ex.Message);
            }
        }

        [MapToApiVersion("1.0")]
        [HttpGet("search")]
        public async Task<IEnumerable<object>> GetFindIssuesAsync(string strFind)
        {
            var query = _rbacService.FindByUser<issues>(User.Identity.Name)
                .AsNoTracking();
            // Here the tenant comes from the request context instead of a user lookup by name.
            int tenantId = _requestContext.TenantId;

            query = query.Where(
                x => x.TenantsId == tenantId
            );

            query = query.OrderBy(x => x.Title);

            // An issue matches when its id as text, its title or its other identifier contains
            // strFind; every match is returned, sorted by title.
            query = query.Where(
            x => (x.Id.ToString().Contains(strFind) == true || x.Title.Contains(strFind) == true || x.OtherIdentifier.Contains(strFind) == true)
            );

            var data = (await query.Select(x => new { x.Id, x.Title, x.OtherIdentifier }).ToListAsync());
            return data;

        }
    }
}
