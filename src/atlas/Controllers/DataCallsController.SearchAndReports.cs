/*
 * Runs two read-only, untracked queries over the data calls the current user may see, each limited
 * to that user's tenant. Search joins those data calls to custom field rows and keeps the ones
 * whose named field holds the given value. GetDataCallReports applies a named report filter and
 * projects a flat summary row per data call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;

namespace atlas.Controllers
{

    public partial class DataCallsController : Controller
    {
        /// <summary>
        /// Field name and value must match exactly, only custom field rows with module id 6 count,
        /// and matches come back ordered by title.
        /// </summary>
        private async Task<IEnumerable<DataCallViewModel>> Search(string strFieldName, string strValue)
        {
            IQueryable<datacalls> datacallQuery = _rbacService.FindByUser<datacalls>(User.Identity.Name);

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var result = await datacallQuery.AsNoTracking()
                .Join(
                    _context.CustomFieldsData,
                    dc => dc.Id,
                    cfd => cfd.parentId,
                    (dc, cfd) => new { dc, cfd }
                )
                .Where(x =>
                    x.cfd.TenantsId == tenantId &&
                    x.cfd.fieldName == strFieldName &&
                    x.cfd.fieldValue == strValue &&
                    x.cfd.moduleId == 6
                )
                .Select(x => x.dc)
            .OrderBy(d => d.Title)
            .ToListAsync();

            // No match yields null rather than an empty list, so callers must check for null.
            if (result.Count > 0)
            {
                var resultVm = _mapper.Map<List<DataCallViewModel>>(result);

                return resultVm;
            }

            return null;
        }

        [NonAction]
        public async Task<object> GetDataCallReports(string strReport)
        {
            IQueryable<datacalls> datacallQuery = _rbacService.FindByUser<datacalls>(User.Identity.Name).AsNoTracking().Include(x => x.DataCallLead);

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var query = datacallQuery.Where(x => x.TenantsId == tenantId).AsQueryable();

            // Any other report name skips both filters, returning every tenant data call with no
            // ordering.
            if (strReport == "Overdue")
            {
                query = query.Where(t => t.Status != "Completed" && t.DateDue < DateTime.Today).OrderBy(t => t.DateDue);
            }
            else if (strReport == "Due in 90 Days")
            {
                // Both bounds are strict: a call due tomorrow qualifies, one due today or exactly
                // 90 days out does not.
                query = query.Where(t => t.DateDue > DateTime.Today && t.DateDue < DateTime.Today.AddDays(90)).OrderBy(t => t.DateDue);
            }

            var reportData = await query.Select(x => new
            {
                x.Id,
                x.Title,
                DataCallLead = x.DataCallLead.LastName + ", " + x.DataCallLead.FirstName,
                x.DateDue,
                x.Status
            }).ToListAsync();

            return reportData;
        }
    }
}
