using atlas.Models;
using Atlas.ResponseModels;
using AutoMapper;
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
    /// <summary>
    /// Controller for managing Software Bill of Materials (SBOM) records.
    /// </summary>
    [Authorize]
    [Route("/api/sbom")]
    public class SBOMController : Controller
    {
        private readonly ATLASDbContext context;                // Database context for SBOM operations
        private readonly IMapper mapper;                        // AutoMapper instance for object mapping
        private readonly Atlas.ServiceContracts.IUserService userSvc; // User service for multi-tenancy and user info

        /// <summary>
        /// Constructor for SBOMController.
        /// </summary>
        /// <param name="context">Database context</param>
        /// <param name="mapper">AutoMapper instance</param>
        /// <param name="userSvc">User service instance</param>
        public SBOMController(ATLASDbContext context, IMapper mapper, Atlas.ServiceContracts.IUserService userSvc)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
        }

        /// <summary>
        /// Gets all SBOMs for a given parent ID and module.
        /// </summary>
        /// <param name="intID">Parent ID</param>
        /// <param name="strModule">Parent module</param>
        /// <returns>List of SBOMs for the specified parent</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/sbom/getAllByParent/{intID}/{strModule}")]
        public async Task<ActionResult<List<object>>> GetAllByParent(int intID, string strModule)
        {
            // Get tenant ID for current user
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // Query SBOMs for the specified parent and module, newest first
            var sboms = await context.SBOM.AsNoTracking()
                .Include(x => x.CreatedBy)
                .Where(x => x.TenantsId == tenantId && x.ParentId == intID && x.ParentModule == strModule)
                .Select(x => new
                {
                    x.Id,
                    x.TenantsId,
                    x.ParentId,
                    x.ParentModule,
                    x.Name,
                    x.Tool,
                    x.SbomStandard,
                    x.DateCreated
                })
                .OrderByDescending(x => x.DateCreated)
                .ToListAsync();

            // Return list of SBOM objects (or empty list if none found)
            return (sboms.Count > 0 ? Ok(sboms) : Ok(new List<object>()))!;
        }

        /// <summary>
        /// Gets the total count of SBOMs for the current tenant.
        /// </summary>
        /// <returns>Count of SBOMs</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/sbom/getCount")]
        public async Task<int> GetCount()
        {
            // Get tenant ID for current user
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // Count SBOMs for tenant
            var count = await context.SBOM.AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .CountAsync();

            return count;
        }

        /// <summary>
        /// Filters and paginates SBOMs for a given parent ID and module.
        /// </summary>
        /// <param name="intID">Parent ID</param>
        /// <param name="strModule">Parent module</param>
        /// <param name="intPage">Page number</param>
        /// <param name="intPageSize">Page size</param>
        /// <returns>Paginated list of SBOMs</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("filterSBOMs/{intID}/{strModule}/{intPage}/{intPageSize}")]
        public async Task<ListView<object>> Filter(int intID, string strModule, int intPage, int intPageSize)
        {
            // Get tenant ID for current user
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // Build query for SBOMs by tenant, parent ID, and module
            var query = context.SBOM.AsNoTracking().Where(x => x.TenantsId == tenantId && x.ParentId == intID && x.ParentModule == strModule);

            var returnView = new ListView<object>();
            // Projected to the same columns as GetAllByParent so both endpoints return rows of one
            // shape. Results and StandardVersion are not in the projection.
            var selectquery = query.Select(x => new {
                x.Id,
                x.TenantsId,
                x.ParentId,
                x.ParentModule,
                x.Name,
                x.Tool,
                x.SbomStandard,
                x.DateCreated
            });
            // The total is counted before paging and over the full filtered set, so TotalItems
            // stays the same on every page. With 60 matches and a page size of 25, TotalItems is
            // 60 and page 3 holds 10 items.
            returnView.TotalItems = await selectquery.CountAsync();

            // Ensure valid page size and page number
            if (intPageSize <= 0)
            {
                // A zero or negative page size falls back to 25 rather than returning nothing.
                // Without this guard, Take would get a value below 1.
                intPageSize = 25;
            }
            if (intPage <= 0)
            {
                // Page numbers are 1-based. A zero or negative page becomes 1 so the Skip count is
                // never negative. Page 1 skips 0 rows, and page 3 with size 25 skips 50 rows.
                intPage = 1;
            }

            // Fetch paginated results
            var results = await selectquery
                .OrderByDescending(x => x.DateCreated)
                .ThenBy(x => x.Id)
                .Skip((intPage - 1) * intPageSize)
                .Take(intPageSize)
                .ToListAsync();
            // Rows are ordered newest first, with Id breaking ties, before Skip and Take so each
            // row lands on exactly one page.
            returnView.Items = results;

            return returnView;
        }

        /// <summary>
        /// Creates a new SBOM record.
        /// </summary>
        /// <param name="d">SBOM create model</param>
        /// <returns>Created SBOM or error</returns>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser")]
        public async Task<IActionResult> Create([FromBody] SBOMCreateModel d)
        {
            // Validate model state
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validate required fields
            string validationMessage = Validation(d);
            // Validation returns an empty string when every required field is present. Any other
            // value is the joined error text, with one line per missing field.
            if (validationMessage == "")
            {
                // Get user and tenant info
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

                // Tenant and user are resolved from the signed-in name, not from the request body.
                // A caller cannot choose another tenant or creator.
                string strUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!);

                // Create new SBOM object
                var sbom = new SoftwareBillOfMaterials();
                sbom.ParentId = d.ParentId;
                sbom.ParentModule = d.ParentModule;
                sbom.Name = d.Name;
                sbom.SbomStandard = d.SbomStandard;
                sbom.Tool = d.Tool;
                sbom.StandardVersion = d.StandardVersion;
                // Timestamps are stored in UTC.
                sbom.DateCreated = DateTime.UtcNow;
                sbom.CreatedById = strUser;
                sbom.Results = d.Results;
                // TenantsId is set from the caller's tenant after the body fields are copied.
                // Every read, update and delete filters on this value.
                sbom.TenantsId = tenantId;



                // Generate UUID based on the provided UUID or create a new one
                if (string.IsNullOrEmpty(d.UUID))
                {
                    // With no UUID supplied, a new GUID in its default string form is used.
                    // Otherwise the caller's value is stored exactly as given, and this method
                    // does not check it for format or uniqueness. FindByGUID returns only the
                    // first match within the tenant.
                    sbom.UUID = Guid.NewGuid().ToString();
                }
                else
                {
                    sbom.UUID = d.UUID;
                }
                // Add and save SBOM to database
                context.SBOM.Add(sbom);
                await context.SaveChangesAsync();

                // The response is the saved entity, so Id has been filled in by SaveChangesAsync.
                return Ok(sbom);
            }

            // Return validation errors
            return StatusCode(400, new { errorcode = 400, validationMessage });
        }

        /// <summary>
        /// Validates the SBOM create model.
        /// </summary>
        /// <param name="sbom">SBOM create model</param>
        /// <returns>Validation error message</returns>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validation(SBOMCreateModel sbom)
        {
            // Each message ends in a newline, so several missing fields come back as a multi-line
            // string. For example, leaving out Name and Tool gives two lines.
            string strError = "";

            // Name is required
            if (string.IsNullOrEmpty(sbom.Name))
            {
                strError += "Name is required. \n";
            }

            // SBOM Standard is required
            if (string.IsNullOrEmpty(sbom.SbomStandard))
            {
                strError += "SBOM Standard is required. \n";
            }

            // Tool is required
            if (string.IsNullOrEmpty(sbom.Tool))
            {
                strError += "SBOM Tool is required. \n";
            }

            // Standard Version is required
            if (string.IsNullOrEmpty(sbom.StandardVersion))
            {
                strError += "Standard Version is required. \n";
            }

            // Results are required
            if(string.IsNullOrEmpty(sbom.Results))
            {
                strError += "Results are required. \n";
            }

            // Null and empty strings both count as missing. A value made only of spaces passes.
            return strError;
        }

        /// <summary>
        /// Finds an SBOM by ID for the current tenant.
        /// </summary>
        /// <param name="intID">SBOM ID</param>
        /// <returns>SBOM details or not found</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/sbom/find/{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            // Get tenant ID for current user
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // Query SBOM by ID and tenant
            var item = await context.SBOM.AsNoTracking()
                        .Include(x => x.CreatedBy)
                        .Where(x => x.Id == intID)
                        .Where(x => x.TenantsId == tenantId)
                        .OrderBy(x => x.Id)
                        .FirstOrDefaultAsync();

            // A record in another tenant gives the same 404 as a missing id.
            if (item == null)
            {
                return NotFound();
            }

            // Map to view model
            var dataforviewing = mapper.Map<SBOMViewModel>(item);

            return Ok(dataforviewing);
        }

        /// <summary>
        /// Finds an SBOM by GUID for the current tenant.
        /// </summary>
        /// <param name="strGUID">SBOM GUID</param>
        /// <returns>SBOM details or not found</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser, ReadOnly")]
        [Route("/api/sbom/findByGUID/{strGUID}")]
        public async Task<IActionResult> FindByGUID(string strGUID)
        {
            // Get tenant ID for current user
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // Query SBOM by GUID and tenant
            var item = await context.SBOM.AsNoTracking()
                        .Include(x => x.CreatedBy)
                        .Where(x => x.UUID == strGUID)
                        .Where(x => x.TenantsId == tenantId)
                        .FirstOrDefaultAsync();

            // The lookup is an exact string comparison, and a UUID from another tenant gives the
            // same 404 as an unknown one.
            if (item == null)
            {
                return NotFound();
            }

            // Map to view model
            var dataforviewing = mapper.Map<SBOMViewModel>(item);

            return Ok(dataforviewing);
        }

        /// <summary>
        /// Deletes an SBOM by ID for the current tenant.
        /// </summary>
        /// <param name="ID">SBOM ID</param>
        /// <returns>ID of deleted SBOM or not found</returns>
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser")]
        public async Task<IActionResult> Delete(int ID)
        {
            // Get tenant ID for current user
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // This query is tracked, without AsNoTracking, because Remove needs the tracked
            // entity.
            var item = await context.SBOM.Where(x => x.TenantsId == tenantId)
                        .Where(x => x.Id == ID)
                        .OrderBy(x => x.Id)
                        .FirstOrDefaultAsync();

            if (item == null)
            {
                return NotFound();
            }
            // Only the SBOM row is removed here. What happens to related rows depends on the
            // model's delete configuration.
            context.Remove(item);
            await context.SaveChangesAsync();

            // The response echoes the requested id, not the whole deleted entity.
            return Ok(ID);
        }

        /// <summary>
        /// Updates an existing SBOM record.
        /// </summary>
        /// <param name="id">SBOM ID</param>
        /// <param name="sbomModel">SBOM update model</param>
        /// <returns>Updated SBOM or error</returns>
        [HttpPut("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, Maintainer, SecurityPlanUser, AssetUser")]
        public async Task<ActionResult<SoftwareBillOfMaterialsResponseModel>> Update(int id, [FromBody] SBOMUpdateModel sbomModel)
        {
            // Validate model state
            if (!ModelState.IsValid)
            {
                // The create endpoint answers a failed business check with a body holding
                // errorcode and validationMessage. This endpoint has only the model-state check,
                // and it returns the ModelState dictionary.
                return BadRequest(ModelState);
            }

            try
            {
                // Get tenant and user info
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
                // The user id is recorded as LastUpdatedById. CreatedById and DateCreated are left
                // as they were.
                string strUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!);

                // Find existing SBOM
                var existingSbom = await context.SBOM
                                            .FirstOrDefaultAsync(s => s.Id == id && s.TenantsId == tenantId);

                // The tenant filter in the query makes records from other tenants report as not
                // found.
                if (existingSbom == null)
                {
                    return NotFound();
                }

                // Update fields
                existingSbom.Id = id;
                // ParentId and ParentModule are always overwritten, even when the body leaves them
                // out, so an update can move the record to another parent.
                existingSbom.ParentId = sbomModel.ParentId;
                existingSbom.ParentModule = sbomModel.ParentModule;
                // For these string fields, a null in the body keeps the stored value. An empty
                // string does replace it, and the create-time required checks are not run here.
                existingSbom.Name = sbomModel.Name ?? existingSbom.Name;
                existingSbom.SbomStandard = sbomModel.SbomStandard ?? existingSbom.SbomStandard;
                existingSbom.Tool = sbomModel.Tool ?? existingSbom.Tool;
                existingSbom.Results = sbomModel.Results ?? existingSbom.Results;
                existingSbom.StandardVersion = sbomModel.StandardVersion ?? existingSbom.StandardVersion;
                existingSbom.LastUpdatedById = strUser;
                // DateLastUpdated is stored in UTC, the same as DateCreated.
                existingSbom.DateLastUpdated = DateTime.UtcNow;

                // Save changes to database
                await context.SaveChangesAsync();

                // Map to response model
                var responseModel = mapper.Map<SoftwareBillOfMaterialsResponseModel>(existingSbom);

                // existingSbom is tracked, so the mapped response reflects the values just saved.
                return Ok(responseModel);
            }
            catch (Exception ex)
            {
                // Any exception in the lookup, save or mapping becomes a 400 whose body is the
                // exception message.
                return BadRequest(ex.Message);
            }
        }
    }
}
