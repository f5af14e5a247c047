/*
 * Two endpoints that read risks through the RBAC service's per-user query and narrow them to the
 * caller's tenant and to risks with status "Open". The first pages the caller's own risks whose
 * next assessment is due soon. The second counts open risks grouped by residual risk.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace atlas.Controllers;

public partial class RisksController : Controller
{
    [HttpGet("getMyRiskAssessmentsDueSoon")]
    public async Task<ActionResult<ListView<object>>> GetMyRiskAssessmentsDueSoon(
        int intDays
        , int intPage, int intPageSize)
    {
        try
        {
            var queryMyRisks = _rbacService.FindByUser<atlas.Models.risks>(User.Identity.Name);

            string? userId = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            
            // Risks are due soon when their next assessment date is on or before this cutoff, or
            // when they have no date. Overdue ones are included. For example, an intDays of 7
            // keeps every date up to a week from today.
            DateTime dtDate = DateTime.Today.AddDays(intDays);
            var allRisks = queryMyRisks
                .AsNoTracking()
                .Include(x=>x.RiskOwner)
                .Where(x => x.TenantsId == tenantId
                            && x.RiskOwnerId == userId
                            && (x.NextAssessmentDueDate <= dtDate || x.NextAssessmentDueDate == null)
                            && x.Status == "Open")
                .AsQueryable()
                .OrderBy(x => x.NextAssessmentDueDate);

            // The total and the page are two separate database queries over the same filter. Pages
            // start at 1: page 2 with size 10 skips 10 rows and takes 10.
            return Ok(
                new ListView<object>
                {
                    TotalItems = await allRisks.CountAsync(),
                    Items = await allRisks.Select(x => new
                        {
                            x.Id, x.RiskStatement, RiskOwner = x.RiskOwner.LastName + ", " + x.RiskOwner.FirstName,
                            x.RiskOwnerId, x.NextAssessmentDueDate, x.ResidualRisk,x.TargetRiskScore,x.Status
                        })
                        .Skip((intPage - 1) * intPageSize).Take(intPageSize).ToListAsync()
                });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in RiskController.GetMyRiskAssessmentsDueSoon");
            // Any failure is logged and returned as a 400 response carrying the exception message.
            return BadRequest(ex.Message);
        }
    }
    
    [HttpGet("GetRiskWorkload")]
    public async Task<object?> GetRiskWorkload()
    {
        var queryMyRisks = _rbacService.FindByUser<atlas.Models.risks>(User.Identity.Name);

        int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        
        // The result has one entry per distinct residual risk value. There is no owner filter and
        // no paging.
        return await queryMyRisks
            .AsNoTracking()
            .Where(x =>  x.TenantsId == tenantId && x.Status == "Open" )
            .GroupBy(x => x.ResidualRisk)
            .Select(g => new { ResidualRisk = g.Key, Count = g.Count() })
            .ToListAsync();
    }
}
