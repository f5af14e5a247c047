/*
 * Serves tenant-scoped HTTP endpoints for relationship records, each linking a base item in one
 * module to a related item, using an Entity Framework context. Each action first resolves the
 * caller's tenant from the authenticated user name through the user service, then limits every
 * query or lookup to rows with that TenantsId. Reads use no-tracking queries and map entities to
 * RelationshipViewModel through AutoMapper. Writes build or load a tracked entity, stamp the
 * acting user and UTC timestamps, then save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using AutoMapper;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Atlas.Application.Models;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Requires an authenticated caller for every action, because each one uses User.Identity.Name
    /// to look up the tenant and, for writes, the user id.
    /// </summary>
    [Authorize]
    [Route("/api/relationships")]
    public class RelationshipsController : Controller
    {
        /// <summary>
        /// The context is queried and saved directly by each action; the mapper turns entities into
        /// view models.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
       
        public RelationshipsController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
        }

        [HttpGet]
        [Route("filterRelationshipByParent/{intID}/{strModule}/{strSearch}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
        public async Task<ListView<RelationshipViewModel>> FilterByParent(
            int intID,
            string strModule,
            string strSearch,
            string strSortBy,
            string strDirection,
            int intPage,
            int intPageSize
        )
        {
            // Route segments are URL-decoded again so encoded characters in the search text and
            // module name match stored values; strSortBy is compared as received.
            strSearch = WebUtility.UrlDecode(strSearch);
            strModule = WebUtility.UrlDecode(strModule);
            strDirection = WebUtility.UrlDecode(strDirection);

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // CreatedBy is loaded along with each row so it is available when the rows are mapped.
            var query = context.Relationships.AsNoTracking().Include(t => t.CreatedBy).Where(x=>x.TenantsId == tenantId);

            query = query.Where(t =>
                (t.BaseId == intID && t.BaseModule == strModule)
            );

            // The literal "undefined" is treated as "no search term". Otherwise a row matches if
            // the text appears in any of the three title or description fields.
            if (strSearch != "undefined")
            {
                query = query.Where(t =>
                    t.BaseTitle.Contains(strSearch) == true ||
                    t.RelatedTitle.Contains(strSearch) == true ||
                    t.Description.Contains(strSearch) == true
                );
            }
            
            ListView<RelationshipViewModel> result = new ListView<RelationshipViewModel>();

            // The count is taken before ordering and paging, so TotalItems covers every filtered
            // match, not just the returned page.
            result.TotalItems = await query.CountAsync();

            IOrderedQueryable<Relationships> ordered;

            // Any direction other than exactly "Ascending" sorts descending. Unknown sort keys
            // fall back to Id, and "title" sorts by RelatedTitle rather than BaseTitle.
            if (strDirection == "Ascending")
            {
                if (strSortBy == "id") { ordered = query.OrderBy(t => t.Id); }
                else if (strSortBy == "baseModule") { ordered = query.OrderBy(t => t.BaseModule); }
                else if (strSortBy == "dateCreated") { ordered = query.OrderBy(t => t.DateCreated); }
                else if (strSortBy == "title") { ordered = query.OrderBy(t => t.RelatedTitle); }
                else { ordered = query.OrderBy(t => t.Id); }
            }
            else
            {
                if (strSortBy == "id") { ordered = query.OrderByDescending(t => t.Id); }
                else if (strSortBy == "baseModule") { ordered = query.OrderByDescending(t => t.BaseModule); }
                else if (strSortBy == "dateCreated") { ordered = query.OrderByDescending(t => t.DateCreated); }
                else if (strSortBy == "title") { ordered = query.OrderByDescending(t => t.RelatedTitle); }
                else { ordered = query.OrderByDescending(t => t.Id); }
            }
            
            // Non-positive paging values fall back to page 1 of size 25. For example, page 3 with
            // size 25 skips 50 rows and takes the next 25. This adjustment does not affect
            // TotalItems.
            if (intPageSize <= 0) { intPageSize = 25; }
            if (intPage <= 0) { intPage = 1; }

            var records = await ordered
                .Skip((intPage - 1) * intPageSize)
                .Take(intPageSize)
                .ToListAsync();

            var response = mapper.Map<List<RelationshipViewModel>>(records);

            result.Items = response;
            
            return result;
        }


        /// <summary>
        /// Posted to the controller's base route; returns the saved record mapped to a view model.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult<RelationshipViewModel>> Create(
            [FromBody] RelationshipsCreateModel d
        )
        {
            if (!ModelState.IsValid) { return BadRequest(ModelState); }

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The user id is resolved once and used as both creator and last updater of the new
            // row.
            var _userId = await userSvc.GetUserIdByUserName(User.Identity.Name);  

           
            Relationships newRecord = new Relationships();

            
            newRecord.BaseModule = d.BaseModule;
            newRecord.BaseId = d.BaseId;
            newRecord.RelatedModule = d.RelatedModule;
            newRecord.RelatedId = d.RelatedId;
            newRecord.RelatedTitle = d.RelatedTitle;
            newRecord.RelationshipType = d.RelationshipType;
            newRecord.Description = d.Description;
            newRecord.BaseTitle = d.BaseTitle;
            // The tenant always comes from the caller, never from the request body.
            newRecord.TenantsId = tenantId;

            newRecord.LastUpdatedById = _userId;
            newRecord.CreatedById = _userId;
            newRecord.DateCreated = DateTime.UtcNow;
            newRecord.DateLastUpdated = DateTime.UtcNow;
            
            // A UUID supplied by the client is kept as is; otherwise a new GUID string is
            // generated.
            if (string.IsNullOrEmpty(d.UUID)) { newRecord.UUID = Guid.NewGuid().ToString(); }
            else { newRecord.UUID = d.UUID; }

            context.Relationships.Add(newRecord);

            await context.SaveChangesAsync();


            // Mapped after SaveChangesAsync so the response reflects the record as stored.
            var _relationshipViewModel = mapper.Map<RelationshipViewModel>(newRecord);
            

            return Ok(_relationshipViewModel);
        }


        [HttpPut]
        [Route("{ID}")]
        public async Task<IActionResult> Update(
            int ID,
            [FromBody] RelationshipViewModel d
        )
        {
            // The body's Id must be positive, but the record to change is located by the route ID
            // within the caller's tenant; a missing or other-tenant row gives 404.
            if(ModelState.IsValid == false){ return BadRequest(ModelState); }
            if(d.Id <= 0){ return BadRequest("Invalid ID provided for updating the record."); }
            
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            var record = await context.Relationships.Where(x=>x.Id == ID).Where(x=>x.TenantsId == tenantId).OrderBy(x=>x.Id).FirstOrDefaultAsync();
            if (record == null) return NotFound();
            record.TenantsId = tenantId;
            
             // Only the audit fields, type, description and the two titles change; modules, linked
             // ids and UUID keep their stored values.
             record.DateLastUpdated = DateTime.UtcNow;
            record.LastUpdatedById = await userSvc.GetUserIdByUserName(User.Identity.Name);
            record.RelationshipType = d.RelationshipType;
            record.Description = d.Description;
            record.BaseTitle = d.BaseTitle;
            record.RelatedTitle = d.RelatedTitle;
            
            // The entity is already tracked from the lookup; Update marks all of its properties as
            // modified before saving.
            context.Relationships.Update(record);
            await context.SaveChangesAsync();
            
            // The response echoes the submitted body rather than the reloaded record.
            return Ok(d);
        }





        [HttpDelete]
        [Route("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Only a row in the caller's tenant can be found, so an id from another tenant returns
            // 404. On success the deleted id is returned.
            var record = await context.Relationships.Where(x=>x.TenantsId == tenantId).Where(x=>x.Id == ID).OrderBy(x=>x.Id).FirstOrDefaultAsync();
            if (record == null) return NotFound();
            
            context.Relationships.Remove(record);
            await context.SaveChangesAsync();

            return Ok(ID);
        }



        [HttpGet]
        [Route("{intID}")]
        public async Task<ActionResult<RelationshipViewModel>> Find(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Both user navigations are loaded so the mapped view carries creator and last-updater
            // data.
            var record = await context.Relationships.AsNoTracking()
                .Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy)
                .Where(d => d.Id == intID)
                .Where(d => d.TenantsId == tenantId)
                .FirstOrDefaultAsync();
          
            if (record == null) { return NotFound(); }

            var _recordView = mapper.Map<RelationshipViewModel>(record);

            return Ok(_recordView);
        }






        [HttpGet]
        [Route("getByBaseAndRelatedID/{baseID}/{relatedID}")]
        public async Task<IActionResult> GetByBaseAndRelatedID(int baseID, int relatedID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Matching rows are grouped by BaseModule and counted, returning at most ten groups
            // ordered from fewest to most. For example, three Risk rows and one Issue row yield
            // Issue 1, then Risk 3.
            var list = await context.Relationships.AsNoTracking()
                .Where(t => t.TenantsId == tenantId)
                .Where(t => t.BaseId == baseID && t.RelatedId == relatedID)
                .GroupBy(t => new { t.BaseModule })
                .Select(t => new { t.Key.BaseModule, Total = t.Count() }).OrderBy(t => t.Total)
                .Take(10)
                .ToListAsync();

            return Ok(list);
        }


        [HttpGet]
        [Route("getListByBaseID/{baseId}")]
        public async Task<ActionResult<List<RelationshipViewModel>>> GetListByBaseId(int baseId)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Matches on BaseId alone, in any module, ordered by RelatedId.
            var records = await context.Relationships.AsNoTracking()
                .Where(x => x.BaseId == baseId && x.TenantsId == tenantId)
                .OrderBy(x => x.RelatedId)
                .ToListAsync();

            var recordViews = mapper.Map<List<RelationshipViewModel>>(records);

            return Ok(recordViews);
        }


        

        [HttpGet]
        [Route("getListByID/{strModule}/{intId}")]
        public async Task<ActionResult<List<RelationshipViewModel>>> GetListByID(string strModule, int intId)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Finds rows where the item appears on either side, base or related, for the given
            // module. The results are ordered by BaseTitle and carry CreatedBy for mapping.
            var records = await context.Relationships.Include(t=>t.CreatedBy).AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .Where(x => (x.RelatedId == intId && x.RelatedModule == strModule) || (x.BaseId == intId && x.BaseModule == strModule))
                .OrderBy(x => x.BaseTitle)
                .ToListAsync();

            var recordViews = mapper.Map<List<RelationshipViewModel>>(records);

            return Ok(recordViews);
        }


    }
}
