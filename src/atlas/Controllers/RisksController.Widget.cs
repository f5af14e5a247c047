/*
 * Returns dashboard rows for risks the signed-in user can see within their tenant, each with the
 * owner shown as "LastName, FirstName". The report name "Open High Risk" narrows the rows to open
 * High or Very High risks, oldest first.
 */
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

using System.Linq;
using System.Threading.Tasks;

namespace atlas.Controllers
{
    public partial class RisksController : Controller
    {
        /// <summary>
        /// Dashboard risk widget
        /// </summary>
 
        [HttpGet("{strReport}/widget")]
        public async Task<object> RiskWidget(string strReport)
        {
            var riskQuery = _rbacService.FindByUser<risks>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var query = riskQuery.AsNoTracking().Include(x => x.RiskOwner)
                .Where(x => x.TenantsId == tenantId).AsQueryable();

            // Only this exact, case-sensitive name filters the rows; any other value returns every
            // tenant risk, unordered.
            if (strReport == "Open High Risk")
                query = query.Where(t => (t.ResidualRisk == "High" || t.ResidualRisk == "Very High") && (t.Status == "Open")).OrderBy(t => t.DateCreated);

            // The query runs against the database here, not when it is built above.
            var records = await query.Select(x => new { x.Id, x.RiskStatement, RiskOwner = x.RiskOwner.LastName + ", " + x.RiskOwner.FirstName, x.Status, x.ResidualRisk, x.RiskStrategy }).ToListAsync();

            return records;

        }
    }
}
