/*
 * Serves a tenant-scoped REST API for the links between capabilities and programs. Each action
 * resolves the caller's tenant id from the signed-in user name through the user service and adds
 * it as a query filter. Reads use no-tracking EF Core queries and either map entities to response
 * models with AutoMapper or project them to anonymous rows. Create checks that both linked records
 * exist in the tenant and that the pair is not already mapped before saving with audit fields.
 * Delete removes one mapping only when it belongs to the caller's tenant.
 */
using atlas.Models;
using AutoMapper;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action reads User.Identity.Name to find the tenant, so it depends on this attribute
    /// keeping out unauthenticated requests.
    /// </summary>
    [Authorize]
    [Route("/api/capabilitymapping")]
    public class CapabilityMappingController : Controller
    {
        private readonly ATLASDbContext _context;
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;

        public CapabilityMappingController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
        {
            _context = context;
            _mapper = mapper;
            _userSvc = userSvc;
        }

        /// <summary>
        /// All five values are path segments. A value of 0 turns off the capability or program
        /// filter, and the literal "undefined" turns off the text search.
        /// </summary>
        [HttpGet]
        [Route("filterCapabilityMappings/{intCapability}/{intProgram}/{strSearch}/{intPage}/{intPageSize}")]
        public async Task<ListView<CapabilityMappingResponseModel>> Filter(int intCapability, int intProgram, string strSearch, int intPage, int intPageSize)
        {
            // The search text arrives URL-encoded inside the path, so "%20" must become a space
            // before it is used in the Contains matches below.
            strSearch = WebUtility.UrlDecode(strSearch);
            List<atlas.Models.CapabilityMappings> list;
            List<CapabilityMappingResponseModel> response;

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The tenant filter comes first and is always applied, so the optional filters below
            // only narrow the caller's own rows.
            IQueryable<atlas.Models.CapabilityMappings> query = _context.CapabilityMappings.AsNoTracking()
                .Include(t => t.Capability)
                .Include(t => t.Program)
                .Where(x => x.TenantsId == tenantId);

            if (intCapability != 0)
            {
                query = query.Where(t => t.CapabilityId == intCapability);
            }

            if (intProgram != 0)
            {
                query = query.Where(t => t.ProgramId == intProgram);
            }

            if (strSearch != "undefined")
            {
                // This is a substring match on ids rendered as text and on titles, so a search for
                // "12" also matches ids such as 112 or 412.
                query = query.Where(t => t.Capability.Id.ToString().Contains(strSearch) ||
                                         t.Capability.Title.Contains(strSearch) ||
                                         t.Id.ToString().Contains(strSearch) ||
                                         t.Program.Id.ToString().Contains(strSearch) ||
                                         t.Program.Title.ToString().Contains(strSearch));
            }

            ListView<CapabilityMappingResponseModel> result = new ListView<CapabilityMappingResponseModel>();
            // The count is taken before paging, so TotalItems reports every filtered row while
            // Items holds one page.
            result.TotalItems = await query.CountAsync();

            // Non-positive paging values fall back to page 1 with 25 rows instead of producing a
            // negative Skip.
            if (intPageSize <= 0) { intPageSize = 25; }
            if (intPage <= 0) { intPage = 1; }

            // For example, page 3 with size 25 skips 50 rows and takes the next 25. A page past
            // the end yields an empty Items list, while TotalItems is still set.
            list = await query.Skip((intPage - 1) * intPageSize).Take(intPageSize).ToListAsync();
            response = _mapper.Map<List<CapabilityMappingResponseModel>>(list);
            result.Items = response;

            return result;
        }

        [HttpPost]
        public async Task<IActionResult> Create([FromBody] CapabilityMappingCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Both ends of the link must exist in the caller's tenant. Otherwise the request is
            // rejected before anything is written.
            bool capabilityExists = await _context.Capabilities.AsNoTracking().AnyAsync(c => c.Id == d.CapabilityId && c.TenantsId == tenantId);
            bool programExists = await _context.Programs.AsNoTracking().AnyAsync(p => p.Id == d.ProgramId && p.TenantsId == tenantId);

            if (!capabilityExists || !programExists)
            {
                return BadRequest("ERROR: Unable to save capability mapping.  The capability or program was not found.");
            }

            // The duplicate check matches on the capability and program pair alone.
            atlas.Models.CapabilityMappings check = await _context.CapabilityMappings.Where(x => x.CapabilityId == d.CapabilityId && x.ProgramId == d.ProgramId).FirstOrDefaultAsync();

            if (check != null)
            {
                return BadRequest("ERROR: Unable to save capability mapping.  This mapping already exists.");
            }
            else
            {
                atlas.Models.CapabilityMappings map = new atlas.Models.CapabilityMappings();
                map.CapabilityId = d.CapabilityId;
                map.ProgramId = d.ProgramId;

                //capture user id and time stamp
                var user = await _userSvc.GetUserIdByUserName(User.Identity.Name);
                map.TenantsId = tenantId;
                map.CreatedById = user;
                map.LastUpdatedById = user;
                map.DateCreated = DateTime.UtcNow;
                map.DateLastUpdated = DateTime.UtcNow;

                // A UUID supplied by the client is kept as given. A null or empty one is replaced
                // with a new GUID string.
                if (string.IsNullOrEmpty(d.UUID))
                { 
                    map.UUID = Guid.NewGuid().ToString();
                }
                else
                {
                    map.UUID = d.UUID;
                }

                _context.CapabilityMappings.Add(map);
                await _context.SaveChangesAsync();

                // This returns the request model rather than the saved entity, so the new row's
                // generated Id and any server-made UUID are not sent back.
                return Ok(d);
            }
        }

        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // This query is tracked, unlike the reads, so the entity it returns can be passed to
            // Remove and deleted by SaveChanges.
            atlas.Models.CapabilityMappings map = await _context.CapabilityMappings
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            // A mapping that exists under another tenant also gets NotFound, so callers cannot
            // tell it apart from a missing id.
            if (map == null)
            {
                return NotFound();
            }

            _context.Remove(map);
            await _context.SaveChangesAsync();
            return Ok(ID);
        }

        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The audit user records are loaded so the mapper can fill the created-by and
            // updated-by details. Capability and program are not included here, unlike in Filter.
            atlas.Models.CapabilityMappings map = await _context.CapabilityMappings
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .AsNoTracking()
                .Where(d => d.Id == intID)
                .Where(d => d.TenantsId == tenantId)
                .FirstOrDefaultAsync();

            if (map == null)
            {
                return NotFound();
            }
            else
            {
                CapabilityMappingResponseModel result = _mapper.Map<CapabilityMappingResponseModel>(map);
                return Ok(result);
            }
        }

        /// <summary>
        /// Lists every mapping for one capability id within the tenant, ordered by the capability
        /// title.
        /// </summary>
        [HttpGet("/api/capabilitymapping/findMappings/{intID}")]
        public async Task<IEnumerable<CapabilityMappingResponseModel>> FindMappings(int intID)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            List<atlas.Models.CapabilityMappings> mappings = await _context.CapabilityMappings
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .AsNoTracking()
                .Where(d => d.CapabilityId == intID)
                .Where(d => d.TenantsId == tenantId)
                .OrderBy(s => s.Capability.Title)
                .ToListAsync();

            // When there are no matches this returns null rather than an empty list, so callers
            // must handle a missing body.
            if (mappings.Count > 0)
            {
                List<CapabilityMappingResponseModel> response = _mapper.Map<List<CapabilityMappingResponseModel>>(mappings);
                return response;
            }
            return null;
        }

        /// <summary>
        /// Given a program id, this returns the capabilities linked to it as flat rows ordered by
        /// title. The tenant filter is applied to the joined capability.
        /// </summary>
        [HttpGet("/api/capabilitymapping/getMappingsAsCapabilities/{intID}")]
        public async Task<object> getMappingsAsCapabilities(int intID)
        {
            // Get the tenant ID of the current user
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Execute the LINQ query with an inner join
            var mappings = await _context.CapabilityMappings
                .AsNoTracking()
                .Join(
                    _context.Capabilities.AsNoTracking(),
                    am => am.CapabilityId,
                    a => a.Id,
                    (am, a) => new { am, a }
                )
                .Where(am => am.am.ProgramId == intID && am.a.TenantsId == tenantId)
                .OrderBy(am => am.a.Title)
                .Select(am => new 
                {
                    MappingId = am.am.Id,
                    CapabilityId = am.a.Id,
                    Title = am.a.Title,
                    Status = am.a.Status,
                    Owner = am.a.Owner.LastName + ", " + am.a.Owner.FirstName,
                    OwnerId = am.a.OwnerId,
                    CapabilityType = am.a.CapabilityType
                })
                .ToListAsync();

            // Return the result
            return mappings;
        }

        /// <summary>
        /// This is the reverse of getMappingsAsCapabilities: given a capability id, it lists the
        /// linked programs, filtered on the program's tenant. There is no OrderBy, so the row order
        /// is whatever the database returns.
        /// </summary>
        [HttpGet("/api/capabilitymapping/getMappingsAsPrograms/{intID}")]
        public async Task<object> getMappingsAsPrograms(int intID)
        {
            // Get the tenant ID of the current user
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Execute the LINQ query with an inner join
            var mappings = await _context.CapabilityMappings
                .AsNoTracking()
                .Join(
                    _context.Programs.AsNoTracking(),
                    am => am.ProgramId,
                    a => a.Id,
                    (am, a) => new { am, a }
                )
                .Where(am => am.am.CapabilityId == intID && am.a.TenantsId == tenantId)
                .Select(am => new
                {
                    MappingId = am.am.Id,
                    ProgramId = am.a.Id,
                    Title = am.a.Title,
                    ProgramManager = am.a.ProgramManager.LastName + ", " + am.a.ProgramManager.FirstName,
                    ProgramManagerId = am.a.ProgramManagerId,
                    Status = am.a.Status,
                    CapabilityId = am.am.CapabilityId
                })
                .ToListAsync();

            // Return the result
            return mappings;
        }
    }
}
