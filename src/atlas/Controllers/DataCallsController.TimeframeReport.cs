/*
 * Counts the signed-in user's data calls per calendar month over a date range, using a route
 * segment to choose which date field to bucket by. The data calls returned by the role-based
 * service for the user are filtered to the user's tenant and to the chosen field's range. They are
 * then grouped by month and year and projected into a label and a count. Any field name that is
 * not recognised falls back to the creation date.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace atlas.Controllers
{
    public partial class DataCallsController : Controller
    {
        /// <summary>
        /// All three segments are required, and dvar is matched case-sensitively against exact
        /// field names.
        /// </summary>
        [Route("timeframe/{dtStart}/{dtEnd}/{dvar}")]
        public async Task<object> ReportNumDataCalledTimeFrameByDateDue(DateTime dtStart, DateTime dtEnd, string dvar)
        {
            // Nothing is executed here; the tenant and range filters below are composed on top of
            // this query.
            var datacalls = _rbacService.FindByUser<datacalls>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            if (dvar == "DateDue")
            {
                // The range is inclusive at both ends. A dtEnd with no time part excludes rows
                // later on that same day. No ordering is applied, so the order of months in the
                // result depends on the database.
                return datacalls.AsNoTracking()
                .Where(dc => dc.TenantsId == tenantId
                && dc.DateDue >= dtStart 
                && dc.DateDue <= dtEnd)
                    .GroupBy(dc => new { month = dc.DateDue.Month, year=dc.DateDue.Year } )
                    .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count()  });
            }
            
            if (dvar == "DateRequested")
            {
                return datacalls.AsNoTracking()
                .Where(dc => dc.TenantsId == tenantId
                && dc.DateRequested >= dtStart
                && dc.DateRequested <= dtEnd)
                    .GroupBy(dc => new { month = dc.DateRequested.Month, year=dc.DateRequested.Year } )
                    .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count()  });
            }
            
            if (dvar == "DateCreated")
            {
                // Range comparisons on a null DateCreated are false, so those rows drop out before
                // the grouping reads .Value.
                return datacalls.AsNoTracking()
                        .Where(dc => dc.TenantsId == tenantId
                                     && dc.DateCreated >= dtStart 
                                     && dc.DateCreated <= dtEnd)
                        .GroupBy(dc => new { month = dc.DateCreated.Value.Month, year=dc.DateCreated.Value.Year } )
                        .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count()  });
            }
            
            if (dvar == "DateLastUpdated")
            {
                return datacalls.AsNoTracking()
                        .Where(dc => dc.TenantsId == tenantId
                                     && dc.DateLastUpdated >= dtStart 
                                     && dc.DateLastUpdated <= dtEnd)
                        .GroupBy(dc => new { month = dc.DateLastUpdated.Value.Month, year=dc.DateLastUpdated.Value.Year } )
                        .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count()  });
            }

            if (dvar == "DateCompleted")
            {
                return datacalls.AsNoTracking()
                        .Where(dc => dc.TenantsId == tenantId
                                     && dc.DateCompleted >= dtStart 
                                     && dc.DateCompleted <= dtEnd)
                        .GroupBy(dc => new { month = dc.DateCompleted.Value.Month, year=dc.DateCompleted.Value.Year } )
                        .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count()  });
            }

            // The fallback repeats the DateCreated query, so an unknown dvar still returns results
            // instead of an error.
            return datacalls.AsNoTracking()
                .Where(dc => dc.TenantsId == tenantId
                             && dc.DateCreated >= dtStart 
                             && dc.DateCreated <= dtEnd)
                .GroupBy(dc => new { month = dc.DateCreated.Value.Month, year=dc.DateCreated.Value.Year } )
                .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count()  });
        }
    }
}
