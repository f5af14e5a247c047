/*
 * Serves saved report queries over HTTP, scoped to the caller's tenant. On each request, the
 * tenant and the caller's user id are resolved from the signed-in name through the user service.
 * Listings return the queries the caller created plus those whose Scope is "Public", ordered by
 * ViewName. Creation stamps ownership and timestamps on the server, and deletion removes parameter
 * rows together with their query.
 */
using atlas.Models;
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
    [Route("/api/queries")]
    public class QueriesController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;

        public QueriesController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
        }

        [HttpGet("/api/queries/getReportsByUser")]
        public async Task<IEnumerable<QueryViewModel>> GetReportsByUser()
        {
            // The tenant and user id come from the authenticated name, not from the request, so
            // only rows of the caller's tenant are reachable.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            // A row matches when its Scope is exactly "Public" or the caller created it, and
            // CreatedBy is loaded with each row.
            var query = context.Queries
                .AsNoTracking()
                .Include(x => x.CreatedBy)
                .Where(x => x.TenantsId == tenantId && (x.CreatedById == strUser || x.Scope == "Public"))
                .OrderBy(s => s.ViewName);
            var queryResults = await query.ToListAsync<Query>();
            var models = mapper.Map<List<QueryViewModel>>(query);
            return models;
        }

        [HttpGet("/api/queries/getReportsByModule/{strModule}")]
        public async Task<IEnumerable<QueryViewModel>> GetReportsByModule(string strModule)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            // This uses the same filter as GetReportsByUser plus an exact Module match, so an
            // unknown module gives an empty list.
            var query = context.Queries
                .AsNoTracking()
                .Include(x => x.CreatedBy)
                .Where(x => x.TenantsId == tenantId && x.Module == strModule && (x.CreatedById == strUser || x.Scope == "Public"))
                .OrderBy(s => s.ViewName);
            var queryResults = await query.ToListAsync<Query>();
            var models = mapper.Map<List<QueryViewModel>>(query);
            return models;
        }

        [HttpPost]
        public async Task<IActionResult> Create([FromBody] Query d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            // Server values overwrite any dates, creator, updater or tenant sent in the body, and
            // both timestamps start equal in UTC.
            d.DateCreated = DateTime.UtcNow; d.DateLastUpdated = DateTime.UtcNow;
            d.CreatedById = strUser; d.LastUpdatedById = strUser;
            d.TenantsId = tenantId;
            context.Queries.Add(d);
            await context.SaveChangesAsync();
            return Ok(d);
        }

        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Only the tenant is checked here, not the creator or scope, and Parameters are loaded
            // with the row.
            var m = await context.Queries
                                    .AsNoTracking()
                                    .Include(x => x.Parameters)
                                    .Where(d => d.Id == intID && d.TenantsId == tenantId)
                                    .OrderBy(x => x.Id)
                                    .FirstOrDefaultAsync();
            // A missing id and an id from another tenant both give 404.
            if (m == null)
            {
                return NotFound();
            }
            return Ok(m);
        }

        [HttpDelete("{intID}")]
        public async Task<IActionResult> Delete(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            // Deletion follows the listing rule, so the caller can remove their own queries and
            // any Public query of the tenant.
            var m = await context.Queries.Include(q => q.Parameters).Where(p => p.Id == intID && p.TenantsId == tenantId && (p.CreatedById == strUser || p.Scope == "Public")).OrderBy(q => q.Id).FirstOrDefaultAsync();
            if (m == null)
            {
                return NotFound();
            }
            // Parameters and their parent are marked together, so the single SaveChangesAsync
            // deletes them at once.
            var mParams = await context.QueryParameters.Where(p => p.ParentQueryId == m.Id).ToListAsync();
            context.RemoveRange(mParams);
            context.Remove(m);
            await context.SaveChangesAsync();
            return Ok(m);
        }
    }
}
