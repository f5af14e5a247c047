/*
 * Serves the custom field definitions of a module to the signed-in user, scoped to the tenant that
 * the user service reports for the caller's user name. The lookup actions get the fields from
 * ICustomFieldsService, map the entities to CustomFieldsViewModel with AutoMapper and return them.
 * Filter instead queries the database context directly to build a sorted, paged ListView for
 * administrators. Each lookup action resolves the caller's tenant first. Filter does so only when
 * the caller is not a GlobalAdmin, so a GlobalAdmin may query any tenant id given in the route.
 */
using AutoMapper;
using atlas.Models;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using atlas.ViewModels;

namespace atlas.Controllers
{

    [Authorize]
    [Route("/api/customFields")]
    public class CustomFieldsController : Controller
    {
        /// <summary>
        /// Used only by Filter, which reads Users and CustomFields directly instead of going
        /// through the service.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly IUserService userSvc;
        private readonly ICustomFieldsService customFieldsService;
        /// <summary>
        /// Used only for the GlobalAdmin role check in Filter.
        /// </summary>
        private readonly UserManager<atlasUser> UM;
        private readonly IMapper mapper;

        public CustomFieldsController(UserManager<atlasUser> userManager, ATLASDbContext context, ICustomFieldsService customFieldsService, IUserService userSvc, IMapper mapper)
        {
            this.context = context;
            this.customFieldsService = customFieldsService;
            this.userSvc = userSvc;
            this.UM = userManager;
            this.mapper = mapper;
        }

        [HttpGet("module/{tenantId}/{moduleId}")]
        public async Task<ActionResult<List<CustomFieldsViewModel>>> FindByModule(int moduleId, int tenantId)
        {
            // The tenantId bound from the route is overwritten here, so the result is always for
            // the caller's own tenant, whatever value the URL carries.
            tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var customFields = await customFieldsService.GetCustomFieldsByModule(moduleId, tenantId);
            // A null list from the service becomes 404, while an empty list is still returned as
            // 200 with no items.
            if (customFields == null)
            {
                return NotFound();
            }
            var cfVM = mapper.Map<List<CustomFieldsViewModel>>(customFields);

            return Ok(cfVM);
        }

        [HttpGet("module/{moduleId}")]
        public async Task<ActionResult<List<CustomFieldsViewModel>>> FindByModule(int moduleId)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var customFields = await customFieldsService.GetCustomFieldsByModule(moduleId, tenantId);
            if (customFields == null)
            {
                return NotFound();
            }
            var cfVM = mapper.Map<List<CustomFieldsViewModel>>(customFields);

            return Ok(cfVM);
        }

        [HttpGet("moduleRequired/{moduleId}")]
        public async Task<ActionResult<List<CustomFieldsViewModel>>> FindRequiredByModule(int moduleId)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var customFields = await customFieldsService.GetCustomFieldsByModule(moduleId, tenantId);
            if (customFields == null)
            {
                return NotFound();
            }
            // The whole module list is loaded and then filtered in memory, keeping only the fields
            // whose fieldRequired is true.
            var reqCustomFields = customFields.Where(x => x.fieldRequired == true).ToList();
            var cfVM = mapper.Map<List<CustomFieldsViewModel>>(reqCustomFields);

            return Ok(cfVM);
        }

        [HttpGet("{customFieldId}")]
        public async Task<ActionResult<CustomFieldsViewModel>> Find(int customFieldId)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var customField = await customFieldsService.GetCustomField(customFieldId);
            // A field that belongs to another tenant gets the same 404 as a missing one, so an id
            // alone reveals nothing across tenants.
            if (customField == null || customField.TenantsId != tenantId)
            {
                return NotFound();
            }

            var cfVM = mapper.Map<CustomFieldsViewModel>(customField);

            return Ok(cfVM);
        }

        [Authorize(Roles = "Administrator")]
        [HttpGet("{tenantId}/{moduleId}/{strSort}/{strDirection}/{intPage}/{intPageSize}")]
        public async Task<IActionResult> Filter(int tenantId, int moduleId, string strSort, string strDirection, int intPage, int intPageSize)
        {
            atlasUser user = await context.Users.Where(r => r.UserName == User.Identity.Name).FirstOrDefaultAsync();

            // A GlobalAdmin keeps the tenantId from the route, while any other Administrator is
            // forced back to their own tenant.
            bool isAdmin = await UM.IsInRoleAsync(user, "GlobalAdmin");
            if (!isAdmin)
            {
                 tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            }
            
            ListView<CustomFieldsViewModel> result = new()
            {

            };

            try
            {

                // The rows are only read and mapped, so they are loaded without change tracking.
                var query = context.CustomFields.AsNoTracking().Where(x => x.moduleId == moduleId).Where(x => x.TenantsId == tenantId);

                // TotalItems counts all matching rows before paging, so the client can work out
                // the number of pages.
                result.TotalItems = await query.CountAsync();

                IOrderedQueryable<customFields> orderedQuery;
                // Only the exact, case-sensitive string "Ascending" sorts ascending, and any other
                // direction value sorts descending.
                if (strDirection.Equals("Ascending"))
                {
                    if (strSort == "fieldName")
                    {
                        orderedQuery = query.OrderBy(x => x.fieldName);
                    }
                    else if (strSort == "fieldDataType")
                    {
                        orderedQuery = query.OrderBy(x => x.fieldDataType);
                    }
                    else if (strSort == "fieldRequired")
                    {
                        orderedQuery = query.OrderBy(x => x.fieldRequired);
                    }
                    else if (strSort == "disabled")
                    {
                        orderedQuery = query.OrderBy(x => x.disabled);
                    }

                    else if (strSort == "order")
                    {
                        orderedQuery = query.OrderBy(t => t.order);
                    }
                    else
                    {
                        // An unknown or empty sort key falls back to ordering by Id, which keeps
                        // page boundaries stable.
                        orderedQuery = query.OrderBy(t => t.Id);
                    }
                }
                else
                {
                    if (strSort == "fieldName")
                    {
                        orderedQuery = query.OrderByDescending(x => x.fieldName);
                    }
                    else if (strSort == "fieldDataType")
                    {
                        orderedQuery = query.OrderByDescending(x => x.fieldDataType);
                    }
                    else if (strSort == "fieldRequired")
                    {
                        orderedQuery = query.OrderByDescending(x => x.fieldRequired);
                    }
                    else if (strSort == "disabled")
                    {
                        orderedQuery = query.OrderByDescending(x => x.disabled);
                    }
                    else if (strSort == "order")
                    {
                        orderedQuery = query.OrderByDescending(t => t.order);
                    }
                    else
                    {
                        orderedQuery = query.OrderByDescending(t => t.Id);
                    }
                }

                // Out-of-range paging is clamped: a page size of 0 or less becomes 25 and a page
                // of 0 or less becomes 1, so Skip never gets a negative count.
                if (intPageSize <= 0)
                {
                    intPageSize = 25;
                }

                if (intPage <= 0)
                {
                    intPage = 1;
                }

                // Example: page 3 with size 25 skips (3 - 1) * 25 = 50 rows and takes the next 25,
                // which are rows 51 to 75 in sort order.
                var pagedCustomFields = await orderedQuery
                    .Skip((intPage - 1) * intPageSize)
                    .Take(intPageSize)
                    .ToListAsync();

                var items = mapper.Map<List<CustomFieldsViewModel>>(pagedCustomFields);
                result.Items = items;

                return Ok(result);
            }
            catch (Exception ex)
            {
                // Any failure during the query or the mapping returns a generic 500 body instead
                // of the exception details.
                return StatusCode(500, new { Code = 500, Message = "A problem has occurred. Please check the server log for details." });
            }
        }
    }
}
