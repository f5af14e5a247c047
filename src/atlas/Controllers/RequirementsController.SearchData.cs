/*
 * Returns the requirements under one parent record and module, limited to the calling user's
 * tenant, as a list view. The query starts from the requirements the RBAC service exposes for the
 * user name, then is narrowed, projected, counted and loaded before each row is reshaped for the
 * response.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Atlas.ResponseModels;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers
{
    public partial class RequirementsController : Controller
    { 

        [HttpPost("search-requirements-data")]
        public async Task<ListView<object>> SearchData(SearchModel s)
        {
            IQueryable<Requirement> requirements = _rbacService.FindByUser<Requirement>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            
            // The filters compose onto the RBAC query, so the database runs them as one query.
            // Tracking is off because the rows are only read.
            requirements = requirements
                        .AsNoTracking()
                        .Where(x => x.TenantsId == tenantId && x.ParentId == s.ParentID && x.ParentModule == s.Module);

            var query = requirements.Select(x => new
            {
                x.Id,
                x.Status,
                x.DateLastAssessed,
                x.LastAssessmentResult,
                x.Title,
                x.RequirementOwner,
                x.CreatedBy,
                x.LastUpdatedBy,
                x.RequirementOwnerId,
                x.ParentId,
                x.ParentModule,
                x.Description,
                x.DateLastUpdated
            });


            ListView<object> view = new ListView<object>();
            // The count is a separate database round trip. With no paging, it matches the number
            // of items loaded below.
            view.TotalItems = await query.CountAsync();

            var queryResults = await query.ToListAsync();

            var assessmentId = queryResults.Select(x => x.Id).ToList();
            var items = new List<object>();
            foreach (var b in queryResults)
            {
                // Only seven of the projected columns reach the response, under camel-case names.
                // Owner and audit fields are loaded but dropped.
                var item = new
                {
                    id = b.Id,
                    status = b.Status,
                    dateLastAssessed = b.DateLastAssessed,
                    lastAssessmentResult = b.LastAssessmentResult,
                    description = b.Description,
                    title = b.Title,
                    dateLastUpdated = b.DateLastUpdated,
                };
                items.Add(item);
            }
            view.Items = items;


            return view;
        }
    }
}
