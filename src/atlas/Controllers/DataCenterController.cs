/*
 * Exposes create, read, update and delete endpoints for data center records that hang off a parent
 * record, identified by a parent id plus a module name. Every action first gets the caller's
 * tenant from the user service and filters by it, so another tenant's records come back as not
 * found. Create and Update share Validate, which returns an empty string on success or
 * newline-separated messages otherwise. Reads map entities to DataCenterViewModel through
 * AutoMapper, while writes return the entity or the request body.
 */
using AutoMapper;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace atlas.Controllers
{
    [Microsoft.AspNetCore.Authorization.Authorize]
    [Microsoft.AspNetCore.Mvc.Route("/api/dataCenters")]
    public class DataCenterController : Microsoft.AspNetCore.Mvc.Controller
    {
        /// <summary>
        /// Shared by all actions. Reads use AsNoTracking, while Update and Delete load tracked
        /// entities so that their changes and removals are saved.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IValidatorService _validatorService;

        public DataCenterController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IValidatorService validatorService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            this._validatorService = validatorService;
        }

        /// <summary>
        /// Lists the tenant's data centers for one parent, ordered by facility name, which is why
        /// Facility is included. An empty result still returns 200 with an empty list rather than
        /// NotFound.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Microsoft.AspNetCore.Mvc.Route("/api/dataCenters/getAllByParent/{intID}/{strModule}")]
        public async Task<ActionResult<List<DataCenterViewModel>>> GetAllByParent(int intID, string strModule)
        {
            var intTenant = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var dataCenters = await context.DataCenters
                .AsNoTracking()
                .Include(x => x.Facility)
                .Where(x => x.TenantsId == intTenant)
                .Where(x => x.ParentId == intID && x.ParentModule == strModule)
                .OrderBy(s => s.Facility.Name)
                .ToListAsync();
            if (dataCenters.Count > 0)
            {
                var data = mapper.Map<List<DataCenterViewModel>>(dataCenters);
                return Ok(data);
            }

            return Ok(new List<DataCenterViewModel>());
        }

        [Microsoft.AspNetCore.Mvc.HttpPost]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Create([Microsoft.AspNetCore.Mvc.FromBody] DataCenterCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Runs after the model-binding check. Any non-empty message rejects the request, with
            // the messages as the 400 body.
            var validation = Validate(d);

            if (validation == string.Empty)
            {
                var intTenant = await userSvc.GetUserTenantByUserName(this.User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(this.User.Identity.Name);

                // The server sets the UUID, the timestamps, the creator and the tenant. The client
                // supplies only IsPublic, the facility and the parent fields.
                var rec = new DataCenters
                {
                    IsPublic = d.IsPublic,
                    UUID = System.Guid.NewGuid().ToString(),
                    FacilityId = d.FacilityId,
                    ParentId = d.ParentId,
                    ParentModule = d.ParentModule,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    TenantsId = intTenant
                };

                context.DataCenters.Add(rec);
                await context.SaveChangesAsync();

                return Ok(rec);
            }

            return BadRequest(validation);
        }

        [Microsoft.AspNetCore.Mvc.HttpPut]
        [Microsoft.AspNetCore.Mvc.Route("{ID}")]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Update(int ID, [Microsoft.AspNetCore.Mvc.FromBody] DataCenterCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var validation = Validate(d);
            // The id in the body must be positive, but the record that gets updated is the one
            // named by the route ID. The two values are not compared.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            if (validation == string.Empty)
            {
                var intTenant = await userSvc.GetUserTenantByUserName(this.User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(this.User.Identity.Name);

                // The lookup is limited to the caller's tenant, so an ID belonging to another
                // tenant yields NotFound.
                var dataCenters = await context.DataCenters
                                       .Where(x => x.TenantsId == intTenant)
                                       .Where(x => x.Id == ID)
                                       .OrderBy(x => x.Id)
                                       .FirstOrDefaultAsync();

                if (dataCenters == null)
                {
                    return NotFound();
                }

                // Only these fields are overwritten. The UUID, creation data and tenant keep the
                // values stored at creation.
                dataCenters.IsPublic = d.IsPublic;
                dataCenters.FacilityId = d.FacilityId;
                dataCenters.ParentId = d.ParentId;
                dataCenters.ParentModule = d.ParentModule;
                dataCenters.DateLastUpdated = DateTime.UtcNow;
                dataCenters.LastUpdatedById = strUser;

                context.DataCenters.Update(dataCenters);
                await context.SaveChangesAsync();

                // Responds with the request body rather than the updated entity.
                return Ok(d);
            }

            return BadRequest(validation);
        }


        /// <summary>
        /// Builds error text by appending one line per failed rule. For example, FacilityId 0 gives
        /// "Facility is required.\n", while FacilityId 5 gives an empty string, which the callers
        /// treat as valid. NonAction and ApiExplorerSettings keep this method out of routing and
        /// the API description.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(DataCenterCreateModel r)
        {
            var message = string.Empty;

            if (r.FacilityId <= 0)
            {
                message += "Facility is required.\n";
            }
            return message;
        }

        /// <summary>
        /// Removes one tenant-owned record by id and echoes the id back. Unknown ids and ids from
        /// other tenants give 404.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.HttpDelete]
        [Microsoft.AspNetCore.Mvc.Route("{ID}")]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Delete(int ID)
        {
            var intTenant = await userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            var data = await context.DataCenters
                .Where(x => x.TenantsId == intTenant)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (data == null)
            {
                return NotFound();
            }

            context.Remove(data);
            await context.SaveChangesAsync();

            return Ok(ID);
        }

        /// <summary>
        /// No role list is set here, so the class-level Authorize lets any authenticated user call
        /// this. The audit users and the facility are loaded so the view model can be filled from
        /// them.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.HttpGet]
        [Microsoft.AspNetCore.Mvc.Route("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            var intTenant = await userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            var dataCenter = await context.DataCenters.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Facility).Where(d => d.Id == intID && d.TenantsId == intTenant).FirstOrDefaultAsync();

            if (dataCenter == null)
            {
                return NotFound();
            }

            var data = mapper.Map<DataCenterViewModel>(dataCenter);
            return Ok(data);
        }
    }
}
