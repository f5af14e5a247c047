/*
 * Builds a twelve-month series of opened and closed risk counts for one calendar year, covering
 * only risks the caller can see within their tenant. Two grouped queries count risks by creation
 * month and by closing month, each keyed by a "MMM yyyy" label. A loop over the year's months then
 * looks up each label and fills in zero where no group exists.
 */
using Asp.Versioning;

using Atlas.Entities;
using Atlas.Models;
using atlas.Models;
using Atlas.ServiceContracts;
using Atlas.Utilities;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.FileProviders;
using System.Linq.Expressions;

namespace atlas.Controllers
{
    public partial class RisksController : Controller
    {
        [NonAction]
        public async Task<object> GetRiskPerMonthData(int year)
        {
            var risksQryRaw = _rbacService.FindByUser<risks>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var res = new List<object>();

            var rsk_c = risksQryRaw.AsNoTracking().Where(x => x.TenantsId == tenantId && x.DateClosed.Value.Year == year && x.DateClosed != null)
                .GroupBy(t => new { month = t.DateClosed.Value.Month, year = t.DateClosed.Value.Year })
                .Select(d => new { dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), count = d.Count() })
                .ToList();

            var rsk_o = risksQryRaw.AsNoTracking().Where(x => x.TenantsId == tenantId && x.DateCreated.Value.Year == year && x.DateCreated != null)
               .GroupBy(t => new { month = t.DateCreated.Value.Month, year = t.DateCreated.Value.Year })
               .Select(d => new { dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), count = d.Count() })
               .ToList();

            // Starts on the first day of January and steps one month at a time, so the loop runs
            // exactly twelve times.
            for (DateTime dt = new DateTime(year, 01, 01); dt <= new DateTime(year, 12, 31, 23, 59, 59); dt = dt.AddMonths(1))
            {
                // This label uses the same format as the query groups, so the lookups below can
                // match them.
                var cMo = $"{new DateTime(dt.Year, dt.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                var opened = 0;
                var closed = 0;

                // Each month has at most one group. MinBy returns null for a month with no opened
                // risks, which leaves the count at zero.
                var so = rsk_o.Where(x => x.dt == cMo).MinBy(x => x.dt);
                if (so != null)
                    opened = so.count;


                var sc = rsk_c.Where(x => x.dt == cMo).MinBy(x => x.dt);
                if (sc != null)
                    closed = sc.count;

                // Entries are added in calendar order, one per month, even for months with no
                // activity.
                res.Add(new { dt = cMo, opened = opened, closed = closed });
            }

            return (res);
        }
    }
}
