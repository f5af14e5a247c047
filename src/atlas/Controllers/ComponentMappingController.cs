/*
 * ASP.NET Core API controller that links components to security plans, scoped to the caller's
 * tenant. Each action first looks up the tenant id for the signed-in user name through the user
 * service. It then limits its Entity Framework query to that tenant and maps the entities to view
 * models with AutoMapper. Filter returns a searchable, paged list. Create checks both ends of a
 * link before inserting it, and Delete removes one link. Two join queries return the other side of
 * a component's or plan's links as flat anonymous rows.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.Application.Models;
using Atlas.ServiceContracts;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated user, because each one reads User.Identity.Name to find
    /// the tenant.
    /// </summary>
    [Authorize]
    [Route("/api/componentmapping")]
    public class ComponentMappingController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;

        public ComponentMappingController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
        }


        /// <summary>
        /// A value of 0 for intComponent or intSP turns that filter off. The literal text
        /// "undefined" in strSearch turns off the text search.
        /// </summary>
        [HttpGet]
        [Route("filterComponentMappings/{intComponent}/{intSP}/{strSearch}/{intPage}/{intPageSize}")]
        public async Task<ListView<ComponentMappingViewModel>> Filter(int intComponent, int intSP, string strSearch, int intPage, int intPageSize)
        {
            // The search text arrives as a path segment, so it is URL-decoded first; with
            // WebUtility.UrlDecode, "a%20b" and "a+b" both become "a b".
            strSearch = WebUtility.UrlDecode(strSearch);
            var tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The Includes load Component and SecurityPlan so that the search clause and the
            // mapper can read their fields, and AsNoTracking is used because nothing is saved.
            IQueryable<ComponentMappings> query = context.ComponentMappings.AsNoTracking().Include(t => t.Component).Include(t => t.SecurityPlan).Where(x => x.TenantsId == tenantId);

            if (intComponent != 0)
            {
                query = query.Where(t => t.ComponentId == intComponent);
            }

            if (intSP != 0)
            {
                query = query.Where(t => t.SecurityPlanId == intSP);
            }

            if (strSearch != "undefined")
            {
                // Any single match is enough, by substring: the term "12" matches a mapping with
                // Id 112, a component with Id 12, or a title that contains "12".
                query = query.Where(t => t.Component.Id.ToString().Contains(strSearch) == true ||
                                         t.Component.Title.Contains(strSearch) == true ||
                                         t.Id.ToString().Contains(strSearch) == true ||
                                         t.SecurityPlan.Id.ToString().Contains(strSearch) == true ||
                                         t.SecurityPlan.SystemName.ToString().Contains(strSearch) == true);
            }

            ListView<ComponentMappingViewModel> result = new ListView<ComponentMappingViewModel>();

            // The count is taken before Skip/Take, so TotalItems covers every match and not just
            // the current page.
            result.TotalItems = await query.CountAsync();

            // Page size and page number are fixed after counting, and this does not change the
            // count.
            if (intPageSize <= 0)
            {
                intPageSize = 25;
            }

            if (intPage <= 0)
            {
                intPage = 1;
            }

            // For example, page 3 with the default size of 25 skips 50 rows and takes the next 25.
            List<ComponentMappings> resData = await query.Skip((intPage - 1) * intPageSize).Take(intPageSize).ToListAsync();

            var viewData = mapper.Map<List<ComponentMappingViewModel>>(resData);

            result.Items = viewData;

            return result;
        }

        [HttpPost]
        public async Task<ActionResult<ComponentMappingViewModel>> Create([FromBody] ComponentMappingCreateModel d)
        {
            // The model is checked before any database call, so invalid input never reaches the
            // tenant lookup.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Both the component and the security plan must exist and belong to the caller's
            // tenant; if either fails, the request gets a 400 before any write.
            bool componentExists = await context.Components.AsNoTracking().AnyAsync(x => x.Id == d.ComponentId && x.TenantsId == tenantId);
            bool securityPlanExists = await context.SecurityPlans.AsNoTracking().AnyAsync(x => x.Id == d.SecurityPlanId && x.TenantsId == tenantId);
            if (!componentExists || !securityPlanExists)
            {
                return BadRequest("ERROR: Unable to save component mapping.  The component or security plan was not found.");
            }

            // A component and plan pair may be linked only once, and a repeat request gets a 400
            // with a message.
            ComponentMappings existingData = await context.ComponentMappings.Where(x => x.ComponentId == d.ComponentId && x.SecurityPlanId == d.SecurityPlanId).FirstOrDefaultAsync();
            if (existingData != null)
            {
                return BadRequest("ERROR: Unable to save component mapping.  This mapping already exists.");
            }

            var userId = await this.userSvc.GetUserIdByUserName(User.Identity.Name);

            ComponentMappings newRecord = new ComponentMappings();

            newRecord.ComponentId = d.ComponentId;
            newRecord.SecurityPlanId = d.SecurityPlanId;
            newRecord.TenantsId = tenantId;

            // The creating user is also stored as the last updater, and both timestamps use UTC.
            newRecord.CreatedById = userId;
            newRecord.LastUpdatedById = userId;
            newRecord.DateCreated = DateTime.UtcNow;
            newRecord.DateLastUpdated = DateTime.UtcNow;
            // Each new link gets a random GUID string as its UUID, separate from the database Id.
            newRecord.UUID = Guid.NewGuid().ToString();

            context.ComponentMappings.Add(newRecord);
            await context.SaveChangesAsync();

            // The mapping runs after SaveChangesAsync, so the returned view model reflects the
            // saved record.
            var viewData = mapper.Map<ComponentMappingViewModel>(newRecord);

            return Ok(viewData);
        }

        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            var tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The tenant filter means a link that belongs to another tenant gives a 404, the same
            // as an Id that does not exist.
            ComponentMappings componentMapping = await context.ComponentMappings.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (componentMapping == null)
            {
                return NotFound();
            }

            // This query did not use AsNoTracking, so the loaded entity is tracked and Remove can
            // mark it for deletion. On success the response body is the deleted Id.
            context.Remove(componentMapping);
            await context.SaveChangesAsync();
            return Ok(ID);
        }

        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            var tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);
            // LastUpdatedBy and CreatedBy are loaded so that the view model can show the audit
            // users. The result is a 404 when there is no link with this Id in the tenant.
            ComponentMappings componentMappings = await context.ComponentMappings.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Where(d => d.Id == intID).Where(d => d.TenantsId == tenantId).FirstOrDefaultAsync();

            if (componentMappings == null)
            {
                return NotFound();
            }

            var viewData = mapper.Map<ComponentMappingViewModel>(componentMappings);

            return Ok(viewData);
        }

        [HttpGet]
        [Route("/api/componentmapping/findMappings/{intID}")]
        public async Task<IEnumerable<ComponentMappingViewModel>> FindMappings(int intID)
        {
            var tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Lists every link for one component in the caller's tenant, with the audit users
            // loaded.
            List<ComponentMappings> compMapping = await context.ComponentMappings.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Where(d => d.ComponentId == intID).Where(d => d.TenantsId == tenantId).OrderBy(s => s.Component.Title).ToListAsync();

            // When no links are found, the method returns null and not an empty list.
            if (compMapping.Count > 0)
            {
                List<atlas.ViewModels.ComponentMappingViewModel> viewModel = mapper.Map<List<ComponentMappingViewModel>>(compMapping);
                return viewModel;
            }
            return null;
        }

        [HttpGet]
        [Route("/api/componentmapping/getMappingsAsComponents/{intID}")]
        public async Task<object> getMappingsAsComponents(int intID)
        {
            var tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Inner join from link to component, limited to the links of security plan intID whose
            // component belongs to the tenant, and sorted by component title. Each row carries the
            // MappingId that Delete needs.
            var result = await context.ComponentMappings.AsNoTracking()
                .Join(context.Components.AsNoTracking(),
                    am => am.ComponentId,
                    a => a.Id,
                    (am, a) => new { am, a })
                .Where(x => x.am.SecurityPlanId == intID && x.a.TenantsId == tenantId)
                .OrderBy(x => x.a.Title)
                .Select(x => new
                {
                    MappingId = x.am.Id,
                    ComponentId = x.a.Id,
                    Title = x.a.Title,
                    Status = x.a.Status,
                    ComponentType = x.a.ComponentType
                })
                .ToListAsync();
            return result;
        }

        [HttpGet]
        [Route("/api/componentmapping/getMappingsAsSecurityPlans/{intID}")]
        public async Task<object> getMappingsAsSecurityPlans(int intID)
        {
            var tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The mirror of the previous query: it joins links to security plans for component
            // intID and keeps the plans in the caller's tenant. The rows are returned in whatever
            // order the database gives, because there is no OrderBy.
            var result = await context.ComponentMappings.AsNoTracking()
                .Join(context.SecurityPlans.AsNoTracking(),
                    am => am.SecurityPlanId,
                    a => a.Id,
                    (am, a) => new { am, a })
                .Where(x => x.am.ComponentId == intID && x.a.TenantsId == tenantId)
                .Select(x => new
                {
                    MappingId = x.am.Id,
                    SecurityPlanId = x.a.Id,
                    SystemName = x.a.SystemName,
                    Status = x.a.Status,
                    SystemType = x.a.SystemType,
                    OverallCategorization = x.a.OverallCategorization,
                    ComponentId = x.am.ComponentId
                })
                .ToListAsync();
            return result;
        }
    }
}
