/*
 * Exposes tenant-scoped HTTP endpoints for cause code records: listing the children of a parent,
 * counting, creating and deleting. Each action resolves the caller's tenant from the authenticated
 * user name through the user service. It then filters or stamps rows in the EF Core context with
 * that tenant id, so a caller only sees, counts or removes their own tenant's records. Reads use
 * no-tracking queries, and writes are saved at once.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using System.Threading.Tasks;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;
using Atlas.Application.Models;
using System.Collections.Generic;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level attribute requires an authenticated user, and each action narrows access by
    /// role; ReadOnly may call the two reads but not Create or Delete.
    /// </summary>
    [Authorize]
    [Route("/api/causecodes")]
    public class CauseCodesController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;

        public CauseCodesController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
        }
        // GET: api/CauseCodes/getAllByParent/5
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, ReadOnly")]
        [Route("/api/causecodes/getAllByParent/{intID}")]
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public async Task<ActionResult<List<CauseCodeViewModel>>> GetAllByParent(int intID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Returns only the direct children of the given parent within the caller's tenant,
            // ordered by code; for intID 5 it returns rows whose ParentCauseId is 5, not their
            // descendants.
            var data = await context.CauseCodes.AsNoTracking().Where(x => x.TenantsId == tenantId && x.ParentCauseId == intID).OrderBy(x => x.CauseCode).ToListAsync();

            // Both branches answer 200, so an unknown parent or a parent without children yields
            // an empty list rather than NotFound.
            if (data.Count > 0)
            {
                var mapped = mapper.Map<List<CauseCodeViewModel>>(data);
                return Ok(mapped);
            }
            else
            {
                return Ok(new List<CauseCodeViewModel>());
            }
        }

        // GET api/CauseCodes/getCount
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, ReadOnly")]
        [Route("/api/causecodes/getCount")]
        public async Task<int> GetCount()
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Counts every cause code of the tenant regardless of parent.
            var count = await context.CauseCodes.AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync();
            return count;
        }

        // POST api/CauseCodes
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser")]
        public async Task<IActionResult> Create([FromBody] CauseCodeCreateModel causeCode)
        {
            // Invalid bodies are rejected before any user lookup or database work.
            if (!ModelState.IsValid) { return BadRequest(ModelState); }
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var userId = await userSvc.GetUserIdByUserName(User.Identity.Name);
            // Fields are copied one by one so that the tenant and audit columns come from the
            // server, never from the request body.
            var newRecord = new CauseCodes();
            newRecord.CauseName = causeCode.CauseName;
            newRecord.CauseCode = causeCode.CauseCode;
            newRecord.CauseType = causeCode.CauseType;
            newRecord.ParentCauseName = causeCode.ParentCauseName;
            newRecord.ParentCauseCode = causeCode.ParentCauseCode;
            newRecord.ParentCauseId = causeCode.ParentCauseId;
            newRecord.TenantsId = tenantId;
            newRecord.CreatedById = userId;
            newRecord.LastUpdatedById = userId;
            newRecord.DateCreated = System.DateTime.UtcNow;
            newRecord.DateLastUpdated = System.DateTime.UtcNow;
            context.CauseCodes.Add(newRecord);
            await context.SaveChangesAsync();
            return Ok(newRecord);
        }

        // DELETE api/CauseCodes
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser")]
        public async Task<IActionResult> Delete(int ID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Filtering by tenant before id means an id belonging to another tenant gives NotFound
            // instead of deleting it.
            CauseCodes data = await context.CauseCodes.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (data == null)
            {
                return NotFound();
            }
            else
            {
                context.Remove(data);
                await context.SaveChangesAsync();
                // Echoes the removed id so the client can drop it from its list.
                return Ok(ID);
            }
        }
    }
}
