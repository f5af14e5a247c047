/*
 * Returns one page of change records requested within an inclusive date range for the signed-in
 * user's tenant, plus the total match count. The query from the RBAC service for the user is
 * narrowed by tenant and date, passed through the shared QueryHelper filters with the search
 * model, counted, then sorted, paged and projected to a small anonymous shape.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.Helpers;
using AutoMapper;
using LinqKit;
using Atlas.ResponseModels;
using MediatR;
using Atlas.ServiceContracts;

namespace atlas.Controllers
{
    public partial class ChangesController : Controller
    {
        private async Task<object> GetPeriodSearch(DateTime dtStart, DateTime dtEnd, SearchModel s)
        {
            var query = _rbacService.FindByUser<Changes>(User.Identity.Name);

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Both date bounds are inclusive, and rows are fetched untracked because they are only
            // read.
            var baseQuery = query
                .AsNoTracking()
                .Include(x => x.ChangeOwner)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.TenantsId == tenantId && x.DateRequested >= dtStart 
                    && x.DateRequested <= dtEnd).AsQueryable();

            baseQuery = QueryHelper.BaseQueryWithParent(baseQuery, s, true);
            baseQuery = QueryHelper.FilterQuery(baseQuery, s);
            // Add Pagination

            var retVal = new ListView<object>();
            // Counting happens before sorting and paging, so TotalItems covers all pages, not just
            // this one.
            retVal.TotalItems = await baseQuery.CountAsync();

            baseQuery = QueryHelper.SortAndPageQuery(baseQuery, s);

            // Project
            var details = from x in baseQuery
                          select new
                          {
                              // The owner is shown as "LastName, FirstName", so Smith and Ann give
                              // "Smith, Ann".
                              x.Id,
                              x.Title,
                              x.Status,
                              ChangeOwner = x.ChangeOwner.LastName + ", " + x.ChangeOwner.FirstName,
                              OwnerAvatar = x.ChangeOwner.Avatar,
                              x.DateRequested,
                              x.DateChangeApproved,
                              x.ChangeType
                          };

            retVal.Items = await details.ToListAsync();
            return retVal;
        }
    }
}
