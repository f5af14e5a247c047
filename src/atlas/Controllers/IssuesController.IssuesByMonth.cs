/*
 * Returns the current user's issues for the request's tenant, filtered by due date against a month
 * string. The database query applies the tenant filter and, for "EQUALS", a month match; the same
 * filter then runs again in memory.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Asp.Versioning;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers
{
    public partial class IssuesController : Controller
    {
        private async Task<object> GetIssuesByMonth(string strMonth, string strCategory, string chartType, string temporal)
        {
            var queryable = _rbacService.FindByUser<issues>(User.Identity!.Name!);
            var tenantId = _requestContext.TenantId;
            // Pie charts ignore the given month and use the current UTC month and year, for
            // example "3 2025".
            if (chartType == "pie")
                strMonth = DateTime.UtcNow.Month.ToString() + " " + DateTime.UtcNow.Year.ToString();

            // Any temporal value other than "EQUALS" loads every visible tenant issue; the date
            // cut-off is applied only afterwards.
            var result = await queryable
                .AsNoTracking()
                .Where(t => t.TenantsId == tenantId && (temporal != "EQUALS" || (t.DueDate.Month == DateTime.Parse(strMonth).Month && t.DueDate.Year == DateTime.Parse(strMonth).Year)))
                .Select(x => new
                {
                    x.Title,
                    x.Id,
                    Owner = x.IssueOwner.LastName + ", " + x.IssueOwner.FirstName,
                    OwnerAvatar = x.IssueOwner.Avatar,
                    x.Status,
                    x.DueDate
                }).ToListAsync();

            // "EQUALS" keeps due dates in the parsed month and year; any other value keeps due
            // dates strictly before the parsed date.
            var iss = temporal == "EQUALS" ? result.Where(x => x.DueDate.Month == DateTime.Parse(strMonth).Month && x.DueDate.Year == DateTime.Parse(strMonth).Year).ToList() : result.Where(x => x.DueDate < DateTime.Parse(strMonth)).ToList();
            return iss;
        }
    }
}
