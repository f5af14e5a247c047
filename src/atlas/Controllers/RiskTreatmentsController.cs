/*
 * Serves a tenant-scoped REST API over risk treatment records: listing by parent risk, counting,
 * grouped dashboard counts, create, update, delete, lookup by id or UUID, and a merged schedule of
 * open work for one risk. Each action first resolves the caller's tenant from the signed-in user
 * name through userSvc and filters or stamps records with it. Reads use untracked queries and
 * AutoMapper to turn entities into view models. Writes copy fields from the request model onto an
 * entity by hand and persist with SaveChangesAsync.
 */
using System.Threading.Tasks;
using AutoMapper;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Linq;
using System.Linq.Dynamic.Core;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Caching.Memory;
using Newtonsoft.Json.Linq;
using Microsoft.Extensions.Hosting;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level attribute requires an authenticated caller, and each action then narrows the
    /// allowed roles; ReadOnly appears only on the GET actions.
    /// </summary>
    [Authorize]
    [Route("/api/riskTreatments")]
    public class RiskTreatmentsController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        /// <summary>
        /// Turns the identity's user name into a tenant id and a user id.
        /// </summary>
        private readonly IUserService userSvc;
        /// <summary>
        /// Used only by GetScheduleByRisk, to get the risks query that is filtered for the calling
        /// user.
        /// </summary>
        private readonly IRbacService _rbacService;

        public RiskTreatmentsController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IRbacService rbacService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _rbacService = rbacService;
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        [Route("/api/riskTreatments/getAllByParent/{intID}")]
        public async Task<ActionResult<List<atlas.ViewModels.RiskTreatmentViewModel>>> GetAllByParent(int intID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Matches both the tenant and the parent risk, sorted by Title descending.
            var list = await context.RiskTreatments.AsNoTracking().Where(x => x.TenantsId == tenantId && x.RiskId == intID).OrderByDescending(x => x.Title).ToListAsync();
            List<atlas.Models.RiskTreatments> riskTreatments = list as List<atlas.Models.RiskTreatments>;
            // An empty result skips mapping, and the caller still gets 200 with an empty list.
            if(riskTreatments.Count > 0)
            {
                List<atlas.ViewModels.RiskTreatmentViewModel> lst = mapper.Map<List<atlas.ViewModels.RiskTreatmentViewModel>>(riskTreatments);
                return Ok(lst);
            }
            
            return Ok(new List<atlas.ViewModels.RiskTreatmentViewModel>());
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        [Route("/api/riskTreatments/getCount")]
        public async Task<int> GetCount()
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Counts every treatment in the tenant, whatever risk it belongs to.
            return await context.RiskTreatments.AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync();
        }

        [HttpGet("dashboardByParent/{strGroupBy}/{intId}")]
        [ResponseCache(NoStore = true, Location = ResponseCacheLocation.None, Duration = 0)]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        public async Task<object> DashboardByColumn(string strGroupBy, int intId)
        {
            // The group-by text is later parsed by Dynamic LINQ, so it is limited to identifiers
            // joined by dots, such as "Status" or "Risk.Title". A null value, spaces, parentheses
            // or operators give an empty list instead of a query.
            if (strGroupBy == null || !Regex.IsMatch(strGroupBy, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$"))
                return new List<object>();

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var dbTemp = context.RiskTreatments.AsNoTracking().Where(x => x.TenantsId == tenantId && x.RiskId == intId);
            var db = dbTemp.AsQueryable();
            // A second check passes the entity type and path to QueryHelper.IsPropertyPath, and a
            // false result also gives an empty list.
            if (!atlas.Helpers.QueryHelper.IsPropertyPath(db.ElementType, strGroupBy))
                return new List<object>();

            // Groups by the path and returns Name/Count pairs sorted by Name. For example,
            // grouping by "Status" with three Planned rows and one Closed row gives Closed with 1,
            // then Planned with 3.
            return await db.GroupBy(strGroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").ToDynamicListAsync();
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser")]
        public async Task<IActionResult> Create([FromBody] RiskTreatmentCreateModel d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
        
            // Tenant and author come from the signed-in identity, never from the body, so a
            // request cannot create rows in another tenant.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            RiskTreatments m;
            {
                m = new atlas.Models.RiskTreatments();
                m.Title = d.Title;
                m.TreatmentOwnerId = d.TreatmentOwnerId;
                m.Description = d.Description;
                m.Status = d.Status;
                m.ControlType = d.ControlType;
                m.TreatmentStrategy = d.TreatmentStrategy;
                m.MitigationEffectiveness = d.MitigationEffectiveness;
                m.CostsToImplement = d.CostsToImplement;
                m.PlannedImplementationDate = d.PlannedImplementationDate;
                m.StatusUpdate = d.StatusUpdate;
                m.PercentMitigation = d.PercentMitigation;
                m.ProjectId = d.ProjectId;
                m.ControlId = d.ControlId;
                m.RiskId = d.RiskId;
                m.CreatedById = strUser;
                m.LastUpdatedById = strUser;
                m.TenantsId = tenantId;
                // A client-supplied UUID is kept as given, and a fresh GUID string is made only
                // when it is null or empty. Nothing here checks that a supplied UUID is unique.
                if(string.IsNullOrEmpty(d.UUID))
                {
                    m.UUID = Guid.NewGuid().ToString();
                }
                else
                {
                    m.UUID = d.UUID;
                }
                // DateCreated and DateLastUpdated read the clock separately, so they can differ by
                // a tiny amount.
                m.DateCreated = DateTime.UtcNow;
                m.DateLastUpdated = DateTime.UtcNow;
            }

            context.RiskTreatments.Add(m);
            await context.SaveChangesAsync();
            // The response echoes the request model, not the saved entity, so the
            // database-assigned Id and any generated UUID are not in it.
            return Ok(d);
        }

        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] RiskTreatmentCreateModel d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // Only the body's Id is checked for being positive, while the record itself is looked
            // up by the route ID.
            if (d.Id <= 0)
                return BadRequest("Invalid ID provided for updating the record.");
			
            atlas.Models.RiskTreatments m;
            {
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                // The query is tracked because the entity is changed and saved below. Filtering by
                // tenant means a record from another tenant yields NotFound.
                var val = await context.RiskTreatments.Where(x => x.Id == ID).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
                m = val;
                if (m == null)
                    return NotFound();

                m.Title = d.Title;
                m.TreatmentOwnerId = d.TreatmentOwnerId;
                m.Description = d.Description;
                m.Status = d.Status;
                m.ControlType = d.ControlType;
                m.TreatmentStrategy = d.TreatmentStrategy;
                m.MitigationEffectiveness = d.MitigationEffectiveness;
                m.CostsToImplement = d.CostsToImplement;
                m.PlannedImplementationDate = d.PlannedImplementationDate;
                m.StatusUpdate = d.StatusUpdate;
                m.PercentMitigation = d.PercentMitigation;
                m.ProjectId = d.ProjectId;
                m.ControlId = d.ControlId;
                m.RiskId = d.RiskId;
                // CreatedById, DateCreated and UUID are left untouched, so they keep their values
                // from creation.
                m.LastUpdatedById = strUser;
                m.DateLastUpdated = DateTime.UtcNow;
                m.TenantsId = tenantId;
            }

            // Update marks every property as modified, so the save writes all columns and not only
            // the changed ones.
            context.RiskTreatments.Update(m);
            await context.SaveChangesAsync();
            return Ok(d);
        }

        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser")]
        public async Task<IActionResult> Delete(int ID)
        {
            atlas.Models.RiskTreatments m;
            {
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                // A record from another tenant is not found, so it returns 404 and is not deleted.
                var item = await context.RiskTreatments.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
                m = item;
                if (m == null)
                    return NotFound();
            }
            context.Remove(m);
            await context.SaveChangesAsync();
            // On success, the body holds only the deleted id.
            return Ok(ID);
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        [Route("/api/riskTreatments/find/{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            atlas.Models.RiskTreatments m;
            {
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                // The lookup is untracked because it is read-only, and the tenant filter makes
                // other tenants' ids return NotFound.
                var item = await context.RiskTreatments.AsNoTracking().Where(x => x.Id == intID).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
                m = item;
                if (m == null)
                    return NotFound();
            }
            var item1 = mapper.Map<atlas.ViewModels.RiskTreatmentViewModel>(m);
            return Ok(item1);
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        [Route("/api/riskTreatments/findByGUID/{strGUID}")]
        public async Task<IActionResult> FindByGUID(string strGUID)
        {
            atlas.Models.RiskTreatments m;
            {
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                // There is no ordering here, so if two rows in a tenant share a UUID, the database
                // decides which one is returned.
                var item = await context.RiskTreatments.AsNoTracking().Where(x => x.UUID == strGUID).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync();
                m = item;
                if (m == null)
                    return NotFound();
            }
            var item1 = mapper.Map<atlas.ViewModels.RiskTreatmentViewModel>(m);
            return Ok(item1);
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        [Route("/api/riskTreatments/getScheduleByRisk/{intRisk}")]
        public async Task<IActionResult> GetScheduleByRisk(int intRisk)
        {
            // The risk must be visible to the user through the RBAC-filtered query, not just
            // present in the tenant.
            var db = _rbacService.FindByUser<risks>(User.Identity.Name);

            atlas.Models.risks aRisk;
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            {
                // SingleOrDefaultAsync throws if more than one visible risk has this id. A missing
                // or hidden risk returns Ok with a null value rather than NotFound.
                var item = await db.AsNoTracking().SingleOrDefaultAsync(x => x.Id == intRisk);
                aRisk = item;
                if (aRisk == null)
                    return Ok(null);
            }

            // Only treatments still in progress count, meaning those with status Planned or In
            // Remediation, and each becomes a schedule row labelled "Risk Treatment".
            var treatmentsList = await context.RiskTreatments.AsNoTracking()
                .Where(x => x.RiskId == intRisk && x.TenantsId == tenantId && (x.Status == "Planned" || x.Status == "In Remediation"))
                .Select(x => new RiskSchedule
                {
                    Title = x.Title,
                    DueDate = x.PlannedImplementationDate,
                    DataType = "Risk Treatment"
                })
                .ToListAsync();

            // Tasks are linked to the risk by ParentId together with ParentModule "risks", and
            // only tasks with status Open are included.
            var actionsList = await context.Tasks.AsNoTracking()
                .Where(x => x.ParentId == intRisk && x.ParentModule == "risks" && x.status == "Open" && x.TenantsId == tenantId)
                .Select(x => new RiskSchedule
                {
                    Title = x.title,
                    DueDate = x.dueDate,
                    DataType = "Task"
                })
                .ToListAsync();

            // Issues are included unless their status is Closed, Cancelled or Draft, so any other
            // status counts as open.
            var issuesList = await context.Issues.AsNoTracking().Where(x => x.ParentId == intRisk && x.ParentModule == "risks" && x.Status != "Closed" && x.Status != "Cancelled" && x.Status != "Draft" && x.TenantsId == tenantId)
                .Select(x => new RiskSchedule
                {
                    Title = x.Title,
                    DueDate = x.DueDate,
                    DataType = "Issue"
                }).ToListAsync();

            // The three lists are merged in memory and sorted by DueDate ascending. LINQ's OrderBy
            // is stable, so rows with equal dates stay in the order treatments, then tasks, then
            // issues.
            var lstData = treatmentsList.Concat(actionsList).Concat(issuesList).OrderBy(x => x.DueDate).ToList();

            return Ok(lstData);
        }
    }
}
