/*
 * Serves supply chain data in three forms: open issues for a Gantt chart, titles of the supply
 * chains the user may see, and contract figures for one year. The two supply chain queries start
 * from the set the role-based service allows for the current user name. They then keep only rows
 * in the tenant looked up for that same user.
 */
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Atlas.Application.Interfaces;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using LinqKit;

namespace atlas.Controllers
{
    public partial class SupplyChainController : Controller
    {
        //Show Active Issues
        [HttpGet("issues")]
        [HttpGet("ganttChart/{intId}")]
        public async Task<ActionResult<IEnumerable<object>>> GanttChart([FromServices] IIssueService issueService, int intId, CancellationToken cancellationToken)
        {
            try
            {
                var issues = issueService.GetAllIssuesQuery(intId, "supplychain");
                // A null query gives an empty list instead of an error.
                if (issues == null)
                    return Ok(Enumerable.Empty<object>());

                // Drops four statuses so only active issues remain. Sorting by due date puts the
                // nearest deadlines first, and at most 1000 rows come back. idField joins the
                // prefix and the id, so id 42 gives "issues42".
                var result = await issues
                    .Where(x => x.Status != "Closed" && x.Status != "Cancelled" && x.Status != "Backlog" && x.Status != "Draft")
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
                    .ToListAsync(cancellationToken);

                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in SupplyChainController.GanttChart");
                // Any failure is logged and sent back as a 400 with the exception message. This
                // includes a cancelled request, because OperationCanceledException derives from
                // Exception.
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Returns the id and title of each visible supply chain in the user's tenant, sorted by
        /// title.
        /// </summary>
        private async Task<IEnumerable<object>> GetSupplyChains()
        {
            var supplyChains = _rbacService.FindByUser<atlas.Models.SupplyChain>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var tenantSupplyChains = supplyChains.AsNoTracking()
                                                 .Where(x => x.TenantsId == tenantId);

            var result = await (from c in tenantSupplyChains
                                where c.TenantsId == tenantId
                                let foo = new { c.Id, c.Title }
                                orderby c.Title
                                select foo)
                               .ToListAsync();

            return result;
        }

        [HttpGet("MaxDate")]
        public async Task<object> MaxDate(int year)
        {
            var supplyChains = _rbacService.FindByUser<atlas.Models.SupplyChain>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // A chain matches only if its start year or end year equals the requested year. So a
            // chain running from year Y-1 to Y+1 is not returned for Y.
            var result = supplyChains
                                     .AsNoTracking()
                                     .Where(x => x.TenantsId == tenantId &&
                                           (x.StartDate!.Value.Year == year ||
                                           x.EndDate!.Value.Year == year))
                                     .Select(x => new
                                     {
                                         contractValue = x.ContractValue,
                                         name = x.Title,
                                         fundedAmount = x.FundedAmount
                                     })
                                     .ToList();

            return result;
        }
    }
}
