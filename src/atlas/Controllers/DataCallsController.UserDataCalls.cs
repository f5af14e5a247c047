/*
 * Returns the signed-in user's tenant's open data calls that were created by the given user and
 * fall due within a window of days, soonest first. Each one is flattened into a pk tuple of UUID,
 * id, title, lead name, due date, creator name, creation date and status. The base query comes
 * from the RBAC service for the current user.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using HotChocolate;
using HotChocolate.Resolvers;
using HotChocolate.Types;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Atlas.ServiceContracts;
using atlas.Models;

namespace atlas.Controllers
{
    public partial class DataCallsController : Microsoft.AspNetCore.Mvc.Controller
    {
        [Microsoft.AspNetCore.Mvc.HttpGet]
        [Microsoft.AspNetCore.Mvc.Route("datacallsDueCount/{strUserId}/{intDays}")]
        public async Task<object> GetDataCalls(string strUserId, int intDays)
        {
            var query = _rbacService.FindByUser<atlas.Models.datacalls>(this.User.Identity.Name);
            var intTenant = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);


            // A zero or negative window falls back to 30 days, so intDays = 0 selects calls due on
            // or before today plus 30.
            if (intDays < 1)
            {
                intDays = 30;
            }

            // Only an upper bound is put on DateDue, so overdue calls are returned as well;
            // cancelled and completed calls are left out.
            return await query.Include(x => x.DataCallLead).AsNoTracking().Where(x => x.TenantsId == intTenant && x.CreatedById == strUserId).Where(x => x.Status != "Cancelled" && x.Status != "Completed").Where(d => d.DateDue <= DateTime.Today.AddDays(intDays)).OrderBy(x => x.DateDue).Select(x => new pk<string, int, string, string, DateTime?, string, DateTime?, string>(x.UUID, x.Id, x.Title, x.DataCallLead.FirstName + " " + x.DataCallLead.LastName, x.DateDue, x.CreatedBy.FirstName + " " + x.CreatedBy.LastName, x.DateCreated, x.Status)).ToListAsync();
        }

    }
}
