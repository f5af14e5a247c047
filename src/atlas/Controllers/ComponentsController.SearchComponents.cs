/*
 * Runs a POST search over the components the caller may see, kept to the caller's tenant and to
 * components whose security plan expires today or later. The query then passes through the
 * helper's base, filter, then sort-and-page steps. Matches are projected to a small anonymous
 * shape and returned with a total count.
 */
using atlas.Helpers;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement;
using System.Linq;

namespace atlas.Controllers
{
    public partial class ComponentsController : Controller
    {
        [HttpPost(Name = "SearchComponents")]

        public async Task<ListView<dynamic>> SearchComponents([FromBody] SearchModel s)
        {
            var source = _rbacService.FindByUser<Components>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Tracking is off because entities are only projected and returned, never saved.
            source = source.AsNoTracking()
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.ComponentOwner)
                .Where(x => x.TenantsId == tenantId //Used for SaaS multi-tenant
                    && x.SecurityPlans.ExpirationDate >= DateTime.Today);


            source = QueryHelper.BaseQueryWithParent(source, s, true);
            source = QueryHelper.FilterQuery(source, s);

            var view = new ListView<dynamic>();
            // Counted after filtering but before paging, so TotalItems is the full match count
            // rather than the page size.
            view.TotalItems = await source.CountAsync<Components>();
            source = QueryHelper.SortAndPageQuery(source, s);
            var data2 = source
            .Select(x => new
            {
                Id = x.Id,
                Title = x.Title,
                ComponentOwner = x.ComponentOwner.LastName + ", " + x.ComponentOwner.FirstName,
                ComponentOwnerId = x.ComponentOwnerId,
                ComponentType = x.ComponentType,
                Status = x.Status,

            });
            var data = await data2.ToListAsync();

            view.Items = data;

            return view;
        }
    }
}
