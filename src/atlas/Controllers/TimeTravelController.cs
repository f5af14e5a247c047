/*
 * Serves read-only access to stored time-travel snapshots, always scoped to the caller's tenant.
 * Each action first resolves the tenant from the signed-in user name, then runs a no-tracking
 * query filtered on it. GetAllByParent lists snapshot metadata with the stored Hash and ShaHash.
 * CheckMD5 and CheckHash recompute digests over a snapshot's stored JSON through TimeTravelService
 * so they can be compared with those stored values.
 */
using atlas.Models;
using atlas.Services;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;

namespace atlas.Controllers
{

    [Authorize]
    [Route("/api/timetravel")]
    public class TimeTravelController : Controller
    {
        private readonly ATLASDbContext _context;
        private readonly IMapper _mapper;
        private readonly IUserService _userService;

        /// <summary>
        /// Constructor
        /// </summary>
        public TimeTravelController(ATLASDbContext context, IMapper mapper, IUserService userService) 
        {
            _context = context;
            _mapper = mapper;
            _userService = userService;
        }


        [HttpGet]
        [Route("/api/timetravel/getAllByParent/{parentId}/{module}")]
        public async Task<ActionResult<List<object>>> GetAllByParent(int parentId, string module)
        {
            // Every query in this controller filters on this tenant, so an id belonging to another
            // tenant behaves exactly like an id that does not exist.
            int tenantId = await _userService.GetUserTenantByUserName(User.Identity.Name);
            // Module is matched by lowering both sides, so "Projects" matches "projects". Rows
            // come newest first. The projection leaves out JSON and builds the creator as "Last,
            // First".
            var lstRecords = await _context.TimeTravel.AsNoTracking().Where(t =>
                    (t.TenantsId == tenantId) &&
                    (t.ParentId == parentId) &&
                    (t.ParentModule.ToLower() == module.ToLower()))
                .OrderByDescending(s => s.DateCreated)
                .Select(x => new { x.Id, x.DateCreated, x.CreatedById,
                    CreatedBy = x.CreatedBy.LastName + ", " + x.CreatedBy.FirstName,
                    x.Hash,
                    x.ShaHash
                }).ToListAsync();

            // Both branches return 200, so a parent with no snapshots yields an empty list rather
            // than 404.
            if (lstRecords.Count > 0) return Ok(lstRecords);
            else return Ok(new List<object>());
        }


        [HttpGet]
        [Route("/api/timetravel/find/{intId}")]
        public async Task<object> Find(int intId)
        {
            int tenantId = await _userService.GetUserTenantByUserName(User.Identity.Name);
            TimeTravel? r = await _context.TimeTravel.AsNoTracking().Where(t => t.TenantsId == tenantId && t.Id == intId).FirstOrDefaultAsync();
            // No NotFound is raised when nothing matches; whatever the mapper produces for a null
            // source is returned.
            TimeTravelViewModel? m = _mapper.Map<TimeTravelViewModel>(r);
            return m;
        }
        

        [HttpGet]
        [Route("/api/timetravel/checkMD5/{recordId}")]
        public async Task<string> CheckMD5(int recordId)
        {
            int tenantId = await _userService.GetUserTenantByUserName(User.Identity.Name);
            var c = await _context.TimeTravel.AsNoTracking().Where(x => x.TenantsId == tenantId && x.Id == recordId).FirstOrDefaultAsync();

            // A missing record, or one from another tenant, returns an empty string instead of an
            // error.
            if (c == null)
                return string.Empty;

            return TimeTravelService.CreateMd5(c.JSON);
        }


        [HttpGet]
        [Route("/api/timetravel/checkHash/{recordId}")]
        public async Task<object> CheckHash(int recordId)
        {
            int tenantId = await _userService.GetUserTenantByUserName(User.Identity.Name);
            var c = await _context.TimeTravel.AsNoTracking().Where(x => x.TenantsId == tenantId && x.Id == recordId).FirstOrDefaultAsync();
            // An unknown id returns the same shape as success, with both digests empty.
            if (c == null)
                return new {Hash = string.Empty, ShaHash = string.Empty };

            // Both digests cover the same stored JSON; if either differs from the Hash or ShaHash
            // stored on the row, the JSON no longer produces the values recorded for it.
            string Hash = TimeTravelService.CreateMd5(c.JSON);
            string ShaHash = TimeTravelService.CreateSHA256(c.JSON);

            return new
            {
                Hash,
                ShaHash
            };
        }


    }
}
