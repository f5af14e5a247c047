/*
 * Serves tenant-scoped HTTP endpoints that page, look up, create and delete links between
 * requirements and controls stored in the RequirementMappings set. Each action first gets the
 * caller's tenant id from the user service, using the authenticated user name. Create also gets
 * the caller's user id. The action then builds an Entity Framework query on the injected context.
 * Read actions run no-tracking queries and either map entities to response models through
 * AutoMapper or project rows into anonymous objects. Create and Delete change the context and save
 * at once, and the actions do not depend on one another's order.
 */
using AutoMapper;
using Azure;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using atlas.Models;
using Atlas.ServiceContracts;

namespace atlas.Controllers
{
    /// <summary>
    /// Because the whole controller requires authorization, each action can pass User.Identity.Name
    /// to the user service to find the caller's tenant.
    /// </summary>
    [Authorize]
    [Route("/api/requirementmapping")]
    public class RequirementMappingController : Controller
    {
        /// <summary>
        /// Add and Remove on this context only reach the database when SaveChangesAsync runs in the
        /// same action.
        /// </summary>
        private readonly ATLASDbContext _context;
        /// <summary>
        /// Used by Filter, Find and FindMappings to turn RequirementMappings entities into
        /// RequirementMappingResponseModel objects.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;

        public RequirementMappingController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
        {
            _context = context;
            _mapper = mapper;
            _userSvc = userSvc;
        }

        ///<summary>
        /// Method: Filter
        /// Description: Used to search for particular RequirementMapping entities, typically used for autocomplete.
        /// Parameters: int RequirementId, int ControlId, string strSearch, int intPage, int intPageSize
        /// </summary>
        [HttpGet]
        [Route("filterRequirementMappings/{intRequirement}/{intControl}/{strSearch}/{intPage}/{intPageSize}")]
        public async Task<ListView<Atlas.ResponseModels.RequirementMappingResponseModel>> Filter(int intRequirement, int intControl, string strSearch, int intPage, int intPageSize)
        {
            // The search term arrives as a route segment, so it is URL-decoded first; for example,
            // "access%20control" becomes "access control".
            strSearch = WebUtility.UrlDecode(strSearch);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var query = _context.RequirementMappings.AsNoTracking()
                .Include(t => t.Requirement)
                .Include(t => t.Control)
                .Where(x => x.TenantsId == tenantId);
            // A value of zero works as a wildcard for both requirement and control, so a request
            // to /0/0/undefined/1/25 filters by tenant only.
            if (intRequirement != 0)
                query = query.Where(t => t.RequirementId == intRequirement);
            if (intControl != 0)
                query = query.Where(t => t.ControlId == intControl);
            // The literal "undefined" turns off text search. Any other term matches as a substring
            // of the requirement's Id or Title, the mapping Id, the control's Id or its ControlId.
            if (strSearch != "undefined")
                query = query.Where(t =>
                    t.Requirement.Id.ToString().Contains(strSearch) ||
                    t.Requirement.Title.Contains(strSearch) ||
                    t.Id.ToString().Contains(strSearch) ||
                    t.Control.Id.ToString().Contains(strSearch) ||
                    t.Control.ControlId.ToString().Contains(strSearch)
                );
            var result = new ListView<Atlas.ResponseModels.RequirementMappingResponseModel>();
            // The total is counted after all filters but before paging, so it gives the full
            // number of matches for the client to page through.
            result.TotalItems = await query.CountAsync();
            // A page size of zero or less falls back to 25, and a page number of zero or less
            // falls back to 1. For example, page 3 with size 25 skips 50 rows and takes the next
            // 25.
            if (intPageSize <= 0)
                intPageSize = 25;
            if (intPage <= 0)
                intPage = 1;

            var RequirementMappings = await query
                .Skip((intPage - 1) * intPageSize).Take(intPageSize)
                .ToListAsync();

            // Mapping runs in memory on the single loaded page.
            var RequirementMappingResponseModel = _mapper.Map<List<Atlas.ResponseModels.RequirementMappingResponseModel>>(RequirementMappings);
            result.Items = RequirementMappingResponseModel!;
            return result;
        }

        ///<summary>
        /// Method: Create
        /// Description: Inserts an individual RequirementMappings entity.
        /// Parameters: Atlas.Application.Models.RequirementMappingModel model
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> Create([FromBody] Atlas.Application.Models.RequirementMappingModel model)
        {
            // ModelState holds the result of model binding and data-annotation validation of the
            // posted body.
            if (ModelState.IsValid)
            {
                // A mapping with the same requirement and control pair makes the request fail with
                // 400 instead of inserting a second row.
                var existingMapping = await _context.RequirementMappings.Where(x => x.RequirementId == model.RequirementId && x.ControlId == model.ControlId).FirstOrDefaultAsync();
                if (existingMapping is not null)
                    return BadRequest("ERROR: Unable to save requirement mapping.  This mapping already exists.");

                var map = new RequirementMappings();
                map.RequirementId = model.RequirementId;
                map.ControlId = model.ControlId;
                // The tenant and audit fields come from the caller's identity, not from the posted
                // body.
                int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
                string userId = await _userSvc.GetUserIdByUserName(User.Identity.Name);
                map.TenantsId = tenantId;
                map.CreatedById = userId;
                map.LastUpdatedById = userId;
                map.DateCreated = DateTime.UtcNow;
                map.DateLastUpdated = DateTime.UtcNow;
                // A UUID supplied by the client is kept; a null or empty one is replaced with a
                // new GUID string.
                if (string.IsNullOrEmpty(model.UUID))
                    map.UUID = Guid.NewGuid().ToString();
                else
                    map.UUID = model.UUID;
                _context.RequirementMappings.Add(map);
                await _context.SaveChangesAsync();
                // The response echoes the posted model, so the database-assigned Id of the new row
                // is not included.
                return Ok(model);
            }
            else
                return BadRequest(ModelState);
        }


        ///<summary>
        /// Method: Delete
        /// Description: Remove a RequirementMappings entity.
        /// Parameters: int Id that corresponds to the RequirementMappings entity
        /// </summary>
        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            // Filtering on tenant as well as Id means an Id that belongs to another tenant gives a
            // 404, the same as an Id that does not exist.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var RequirementMapping = await _context.RequirementMappings
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();
            if (RequirementMapping is null)
                return NotFound();

            _context.RequirementMappings.Remove(RequirementMapping);
            await _context.SaveChangesAsync();
            // On success the deleted Id is returned to the caller.
            return Ok(ID);
        }

        ///<summary>
        /// Method: Find
        /// Description: Retrieves a specific RequirementMappings entity.
        /// Parameters: int Id that corresponds to the RequirementMappings entity
        /// </summary>
        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Loads the creating and last-updating user navigations along with the mapping,
            // limited to the caller's tenant.
            var RequirementMapping = await _context.RequirementMappings
                .AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.Id == intID)
                .Where(d => d.TenantsId == tenantId)
                .FirstOrDefaultAsync();
            if (RequirementMapping is null)
                return NotFound();
            var requirementMappingResponseModel = _mapper.Map<Atlas.ResponseModels.RequirementMappingResponseModel>(RequirementMapping);
            return Ok(requirementMappingResponseModel);
        }

        ///<summary>
        /// Method: FindMappings
        /// Description: Used to get the mappings of a requirement.
        /// Parameters: int RequirementId
        /// </summary>
        [HttpGet("/api/requirementmapping/findMappings/{intID}")]
        public async Task<IEnumerable<Atlas.ResponseModels.RequirementMappingResponseModel>> FindMappings(int intID)
        {
            // Returns every mapping of the given requirement within the caller's tenant. When
            // there are none, it returns null instead of an empty list.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var RequirementMapping = await _context.RequirementMappings
                .AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.RequirementId == intID)
                .Where(d => d.TenantsId == tenantId)
                .ToListAsync();
            if (RequirementMapping.Count > 0)
            {
                var requirementMappingResponseModel = _mapper.Map<List<Atlas.ResponseModels.RequirementMappingResponseModel>>(RequirementMapping);
                return requirementMappingResponseModel;
            }
            else
                return null!;
        }

        ///<summary>
        /// Method: GetMappingsAsControls
        /// Description: Used to get the mappings as controls of a requirement.
        /// Parameters: int RequirementId
        /// </summary>
        [HttpGet("/api/requirementmapping/getMappingsAsControls/{intID}")]
        public async Task<object> GetMappingsAsControls(int intID)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Because the query ends in a Select projection, only the Control columns named there
            // appear in the output. Rows are ordered by the control's primary key.
            var results = await _context.RequirementMappings.AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(d => d.Control)
                .Where(d => d.RequirementId == intID)
                .Where(d => d.TenantsId == tenantId)
                .OrderBy(d => d.Control.Id)
                .Select(d => new
                {
                    id1 = (int)(d.Control!.ControId_SortOrder_Int ?? 0),
                    id2 = 0,
                    id3 = (string)d.Control!.ControlId_98,
                    title = d.Control!.VersionV1,
                    graytitle = d.Control!.Domain,
                    description = d.Control!.Title
                })
                .ToListAsync();
            return results;

        }


        ///<summary>
        /// Method: getMappingsAsRequirements
        /// Description: Used to get the mappings as requirements of a control.
        /// Parameters: int intID
        /// </summary>
        [HttpGet("/api/requirementmapping/getMappingsAsRequirements/{intID}")]
        public async Task<object> getMappingsAsRequirements(int intID)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Mirrors GetMappingsAsControls from the control side. It lists the requirements
            // mapped to one control in the caller's tenant, ordered by requirement Id, with the
            // title, guidance and notes placed in the num, graytitle and gray fields.
            var results = await _context.RequirementMappings.AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(d => d.Requirement)
                .Where(d => d.ControlId == intID)
                .Where(d => d.TenantsId == tenantId)
                .OrderBy(d => d.Requirement.Id)
                .Select(d => new
                {
                    id = d.Requirement.Id,
                    reqId = d.Requirement.ReqId,
                    num = d.Requirement.Title,
                    graytitle = d.Requirement.ImplementationGuidance,
                    gray = d.Requirement.Notes,
                })
                .ToListAsync();
            return results;

        }
    }
}
