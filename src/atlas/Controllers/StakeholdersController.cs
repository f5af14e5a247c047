/*
 * Provides tenant-scoped create, read, update and delete endpoints for stakeholders attached to a
 * parent record, which is identified by an id plus a module name. Each action first resolves the
 * caller's tenant from User.Identity.Name through the user service, then filters rows by it or
 * stamps new rows with it. Create and Update save the stakeholder first and then call the history
 * service, so an audit entry is written only after a successful save. Lookups by id use the tenant
 * filter, so a row owned by another tenant behaves like a missing one.
 */
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using System.Linq.Expressions;
using atlas.ViewModels;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/stakeholders")]
    public class StakeholdersController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IHistoryService _historyService;

        public StakeholdersController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IHistoryService historyService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _historyService = historyService;
        }

        /// <summary>
        /// Counts every stakeholder in the caller's tenant, across all parents and modules.
        /// </summary>
        [HttpGet, Route("/api/stakeholders/getCount")]
        public async Task<int> GetCount()
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            int intCtr = await context.Stakeholders.AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync();

            return intCtr;
        }

        /// <summary>
        /// A row is returned only when both ParentId and ParentModule match, so parents in
        /// different modules that share a numeric id keep separate lists.
        /// </summary>
        [HttpGet, Route("/api/stakeholders/getAllByParent/{intParentID}/{strModule}")]
        public async Task<ActionResult<List<StakeholderViewModel>>> GetAllByParent(int intParentID, string strModule)
        {
            List<Stakeholders> lstItems;

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            lstItems = await context.Stakeholders.AsNoTracking().Where(t => t.ParentId == intParentID && t.ParentModule == strModule)
                .Where(t => t.TenantsId == tenantId)
                .OrderBy(t => t.Name)
                .ToListAsync();
            // Both branches return a list, so a parent with no stakeholders gets an empty array
            // rather than null or a 404.
            if (lstItems.Count > 0)
            {
                List<StakeholderViewModel> lstVms = mapper.Map<List<StakeholderViewModel>>(lstItems);
                return Ok(lstVms);
            }

            return Ok(new List<StakeholderViewModel>());
        }

        [HttpPost]
        public async Task<IActionResult> Create([FromBody] StakeholderViewModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Get the current tenant id.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            //Create a temporary entity and set the value of the fields to what is in the model
            Stakeholders s = new Stakeholders();
            // TenantsId comes from the caller's account, not from the payload, so a client cannot
            // create a stakeholder in another tenant. The payload Id is not copied, and the
            // database assigns the key.
            s.TenantsId = tenantId;
            s.Type = d.Type;
            s.Name = d.Name;
            s.Shortname = d.Shortname;
            s.Title = d.Title;
            s.Phone = d.Phone;
            s.Email = d.Email;
            s.Address = d.Address;
            s.OtherID = d.OtherID;
            s.Notes = d.Notes;
            s.ParentId = d.ParentId;
            s.ParentModule = d.ParentModule;
            context.Stakeholders.Add(s);
            await context.SaveChangesAsync();
            // The audit entry is keyed to the parent record, not to the stakeholder itself.
            await _historyService.CreateAuditLog(s.ParentModule, s.ParentId, "Stakeholder");

            // Returns the saved entity, which carries the generated Id after SaveChangesAsync.
            return Ok(s);
        }

        [HttpPut("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] StakeholderViewModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Only the body Id is checked here. The row itself is loaded below by the route ID,
            // and the two values are not compared.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            // Retrieve the existing entity from the database
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            //Retrieve the stakeholder by ID and tenant id
            var s = await context.Stakeholders.Where(x => x.Id == ID).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            // With the tenant filter, another tenant's row and a nonexistent row both end in a
            // 404.
            if (s == null)
            {
                return NotFound();
            }
            //Update the fields of the retrieved entity with the payload
            s.Type = d.Type;
            s.Name = d.Name;
            s.Shortname = d.Shortname;
            s.Title = d.Title;
            s.Phone = d.Phone;
            s.Email = d.Email;
            s.Address = d.Address;
            s.OtherID = d.OtherID;
            s.Notes = d.Notes;
            // ParentId and ParentModule are taken from the payload, so an update can move the
            // stakeholder to a different parent. The audit entry below is then recorded against
            // the new parent.
            s.ParentId = d.ParentId;
            s.ParentModule = d.ParentModule;
            // The entity is already tracked, so Update marks every column as modified and all of
            // them are written, not only the changed ones.
            context.Stakeholders.Update(s);
            await context.SaveChangesAsync();
            await _historyService.CreateAuditLog(s.ParentModule, s.ParentId, "Stakeholder");
            // Echoes the request body rather than the stored entity.
            return Ok(d);
        }

        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            // Get the current tenant id
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            //Retrieve the record
            Stakeholders? d = await context.Stakeholders.Where(x => x.Id == ID).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            // Return NotFound if the entity doesn't exist
            if (d == null)
            {
                // As in Update, a row belonging to another tenant is reported as not found.
                return NotFound();
            }

            // Delete the entity from the DbSet
            context.Stakeholders.Remove(d);

            // Save changes to the database
            await context.SaveChangesAsync();

            return Ok(ID);
        }

        /// <summary>
        /// The query is untracked because the row is only mapped to a view model and never saved.
        /// </summary>
        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            // Get the current tenant id
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            //Retrieve the record
            Stakeholders? d = await context.Stakeholders.AsNoTracking().Where(x => x.Id == intID).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync();
            if (d == null)
            {
                return NotFound();
            }
            StakeholderViewModel model = mapper.Map<StakeholderViewModel>(d);
            return Ok(model);
        }
    }
}
