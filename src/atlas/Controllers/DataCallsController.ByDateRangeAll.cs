/*
 * Returns the signed-in user's data calls, within their tenant, that have a due, completed or
 * requested date inside the requested range, as view models. The query starts from the user-scoped
 * set, is narrowed by the tenant looked up for the same user name, and is sorted by due date
 * before mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Atlas.ServiceContracts;
using atlas.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public partial class DataCallsController : Controller
    {
        /// <summary>
        /// Filters Data Calls by tenant and date range, evaluating Due Date, Completed Date, and Requested Date.
        /// </summary>
        [HttpGet]
        [Authorize(Roles="Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
        [Route("getByDateRangeAll/{dtStart}/{dtEnd}")]
        public async Task<IEnumerable<DataCallViewModel>> GetByDateRangeAll(DateTime dtStart, DateTime dtEnd)
        {
            var db = _rbacService.FindByUser<datacalls>(User.Identity.Name);
            // The tenant is awaited before the query runs because the tenant filter below compares
            // against it.
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Both range bounds are inclusive, and a call matches if any one of its three dates
            // falls inside, so a call due after the range but requested within it is still
            // returned.
            var list = await db
                .AsNoTracking()
                .Include(x => x.Org)
                .Include(x => x.DataCallLead)
                .Where(x => x.TenantsId == tenantId)
                .Where(t =>
                    (t.DateDue >= dtStart && t.DateDue <= dtEnd) ||
                    (t.DateCompleted >= dtStart && t.DateCompleted <= dtEnd) ||
                    (t.DateRequested >= dtStart && t.DateRequested <= dtEnd))
                .OrderBy(t => t.DateDue)
                .ToListAsync();

            // Map to model
            var models = _mapper.Map<List<DataCallViewModel>>(list);
            // An empty list is returned when nothing matches.
            return models;
        }
    }
}
