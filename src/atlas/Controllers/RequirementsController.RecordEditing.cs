/*
 * Handles the editing side of requirement records for the signed-in user's tenant: update, delete,
 * single-record reads, a report query and batch creation. Each action first resolves the caller's
 * tenant from the user service and scopes its query to that tenant. Update and Delete also resolve
 * the caller's user id. Both load the record through the EF context, check RBAC only for
 * non-public records, and then write. The read actions go through the RBAC service's per-user
 * query instead. Update relies on Validate for field rules and on Get for a post-save snapshot,
 * which it serializes to JSON for the time travel service, so the save has to happen before Get
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using atlas.Models;
using atlas.Services;
using Atlas.ServiceContracts;
using AutoMapper;
using Newtonsoft.Json;
using Atlas.ResponseModels;
using Atlas.Application.Models;
using System.Web;
using Atlas.Helpers;
using System.Numerics;
using HtmlAgilityPack;
using atlas.Helpers;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public partial class RequirementsController : Controller
    {
        /// <summary>
        /// Changes a requirement's editable fields and returns the mapped entity. It answers 400 on
        /// model or validation errors, 404 when the route id is not in the caller's tenant, and 403
        /// when RBAC denies a non-public record.
        /// </summary>
        [HttpPut("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser")]
        public async Task<IActionResult> Update(int id, [FromBody] RequirementUpdateModel d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            var strUser = await _userSvc.GetUserIdByUserName(this.User.Identity.Name);

            // Filtering by tenant as well as id means an id belonging to another tenant gets the
            // same 404 as one that does not exist.
            var t = await _context.Requirements
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == id)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (t == null)
            {
                return NotFound();
            }

            // Public records skip the RBAC check, so any caller in the same tenant who holds one
            // of the listed roles may change them.
            if (!t.IsPublic)
            {
                var canUpdate = await _rbacService.CanUpdate<Requirement>(id, this.User.Identity.Name);
                if(!canUpdate)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Requirement #" + t.Id + " by " + this.User.Identity.Name);
                    return Forbid();
                }
            }
            // Validate runs before the body id check, but its result is only acted on afterwards;
            // an empty string means every rule passed.
            var strValidateResults = Validate(d);
            // The body id only has to be positive; the record changed and the snapshot below are
            // the one from the route id.
            if (d.Id <= 0)
            {
                return BadRequest($"Invalid ID provided for updating the record.");
            }

            if (strValidateResults == string.Empty)
            {
                // Assigning the tenant rewrites the value the query already matched, so the record
                // never moves between tenants. ParentId, ParentModule, ControlID and UUID are not
                // copied, so an update cannot change them even though Validate checks the parent
                // fields.
                t.TenantsId = tenantId;
                t.DateLastUpdated = DateTime.UtcNow;
                t.LastUpdatedById = strUser;
                t.Title = d.Title;
                t.Description = d.Description;
                t.Implementation = d.Implementation;
                t.Status = d.Status;
                t.AssessmentPlan = d.AssessmentPlan;
                t.DateLastAssessed = d.DateLastAssessed;
                t.LastAssessmentResult = d.LastAssessmentResult;
                t.RequirementOwnerId = d.RequirementOwnerId;
                _context.Requirements.Update(t);
                // The save comes first so the Get call below reads the updated row rather than the
                // old one.
                await _context.SaveChangesAsync();

                await _historyService.CreateAuditLog("requirements", t.Id, "Update");

                // Time Travel Implementation
                var req = await Get(t.Id);
                var dataPoints = req;
                var tts = new TimeTravelService(_context);
                await tts.CreateLinkAsync(strUser, t.Id, "requirements", JsonConvert.SerializeObject(dataPoints), tenantId);

                // The response maps the tracked entity that was just saved, not the snapshot.
                return Ok(_mapper.Map<RequirementViewModel>(t));
            }
            return BadRequest(strValidateResults);
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(RequirementBaseModel r)
        {
            var strResults = string.Empty;
            strResults += _validatorService.ValidateParent(r.ParentId, r.ParentModule);
            if (string.IsNullOrEmpty(r.ParentModule.Trim()) || r.ParentId <= 0)
                strResults += "Requirement must have a parent ID and parent Module.\n";
            if (string.IsNullOrEmpty(r.Title.Trim()))
                strResults += "Title is required.\n";
            if (string.IsNullOrEmpty(r.RequirementOwnerId.Trim()))
                strResults += "Requirement Owner is required.\n";
            // Implementation text is required only for these two exact status strings; any other
            // status, including a different casing, leaves it optional.
            if(r.Status == "Fully Implemented" || r.Status == "Partially Implemented" )
            {
                if (string.IsNullOrEmpty(r.Implementation.Trim()))
                    strResults += "Implementation is required.";
            }
            return strResults;
        }

        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser")]
        public async Task<IActionResult> Delete(int id)
        {
            var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            var strUser = await _userSvc.GetUserIdByUserName(this.User.Identity.Name);
            var bAdmin = _userSvc.IsUserInRole(this.User.Identity, "Administrator");

            var t = await _context.Requirements
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == id)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (t == null)
            {
                return NotFound();
            }

            if(!t.IsPublic)
            {
                var canUpdate = await _rbacService.CanUpdate<Requirement>(id, this.User.Identity.Name);
                if(!canUpdate)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Requirement #" + t.Id + " by " + this.User.Identity.Name);
                    return Forbid();
                }
            }

            // Passing RBAC is not enough here: a user with update rights who neither created the
            // record nor is an Administrator still gets 403.
            if (t.CreatedById == strUser || bAdmin)
            {

                // Cleanup related items that should be deleted.
                Maintenance clean = new Maintenance(_context);
                // The Maintenance cleanup receives the id and the "requirements" module name
                // before the dependent rows below are queried.
                var intResult = clean.CleanupSubsystems(id, "requirements");

                // The removals below are only marked on the context. Nothing is deleted until the
                // single SaveChangesAsync, so they commit together with the requirement itself.
                var assessments = await _context.Assessments.Where(x => x.RequirementId == id).ToListAsync();
                foreach (var a in assessments)
                {
                    _context.Remove(a);
                }

                var issues = await _context.Issues.Where(x => x.RequirementId == id).ToListAsync();
                foreach (var i in issues)
                {
                    _context.Remove(i);
                }

                var risks = await _context.Risks.Where(x => x.RequirementId == id).ToListAsync();
                foreach (var r in risks)
                {
                    _context.Remove(r);
                }

                // Control tests link to the requirement through ParentRequirementId. Each test's
                // results are marked for removal before the test itself, so no result is left
                // pointing at a removed test.
                var tests = await _context.ControlTests.Where(x => x.ParentRequirementId == t.Id).ToListAsync();
                foreach (var test in tests)
                {
                    var results = await _context.ControlTestResults.Where(x => x.ParentTestId == test.Id).ToListAsync();
                    foreach (var result in results)
                    {
                        _context.Remove(result);
                    }
                    _context.Remove(test);
                }


                _context.Remove(t);
                await _context.SaveChangesAsync();
                return Ok(id);
            }
            else
            {
                return Forbid();
            }
        }

        [HttpGet("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser, ReadOnly")]
        public async Task<IActionResult> Find(int id)
        {
            var db = _rbacService.FindByUser<Requirement>(this.User.Identity.Name);
            Requirement record;
            var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            record = await db
               .AsNoTracking()
               .Include(x => x.CreatedBy)
               .Include(x => x.LastUpdatedBy)
               .Include(x => x.Control)
               .Include(x => x.CreatedBy)
               .Where(d => d.Id == id && d.TenantsId == tenantId)
               .FirstOrDefaultAsync();

            if (record == null)
            {
                return NotFound();
            }
            var result = _mapper.Map<RequirementViewModel>(record);

            await _historyService.CreateAuditLog("requirements", record.Id, "View");

            return Ok(result);
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<RequirementViewModel> Get(int intId)
        {
            var db = _rbacService.FindByUser<Requirement>(this.User.Identity.Name);
            Requirement record;
            var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            record = await db
               .AsNoTracking()
               .Include(x => x.CreatedBy)
               .Include(x => x.LastUpdatedBy)
               .Where(d => d.Id == intId && d.TenantsId == tenantId)
               .FirstOrDefaultAsync();

            if (record == null)
            {
                return null;
            }
            var result = _mapper.Map<RequirementViewModel>(record);
            return result;
        }

        [HttpGet]
        [Route("report/{strReport}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser, ReadOnly")]
        public async Task<List<RequirementViewModel>> Report(string strReport)
        {
            var db = _rbacService.FindByUser<Requirement>(this.User.Identity.Name);
            IQueryable<Requirement> records, data;
            List<Requirement> results;
            var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);

            data = db.AsNoTracking()
                .Include(x => x.RequirementOwner)
                .Where(x => x.TenantsId == tenantId)
                .AsQueryable();

            if(strReport == "Requirements List")
            {
                data = data.Where(t => t.Status != "Not Applicable").OrderBy(t => t.DateCreated).Take(25);
            }

            records = data;
            results = await records.ToListAsync();
            return _mapper.Map<List<RequirementViewModel>>(results);
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser")]
        [Route("/api/requirements/batchCreate")]
        public async Task<IActionResult> BatchCreate([FromBody] RequirementCreateModel[] d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            var tenantId = await _userSvc.GetUserTenantByUserName(this.User.Identity.Name);

            foreach (RequirementCreateModel t in d)
            {
                Requirement n = new Requirement();
                n.Title = t.Title;
                n.Description = t.Description;
                n.Implementation = t.Implementation;
                n.Status = t.Status;
                n.AssessmentPlan = t.AssessmentPlan;
                n.DateLastAssessed = t.DateLastAssessed;
                n.LastAssessmentResult = t.LastAssessmentResult;
                n.RequirementOwnerId = t.RequirementOwnerId;
                n.ControlID = t.ControlID;
                n.ParentRequirementId = t.ParentRequirementId;
                n.ParentId = t.ParentId;
                n.ParentModule = t.ParentModule;
                n.TenantsId = tenantId;
                n.DateCreated = DateTime.UtcNow;
                n.DateLastUpdated = DateTime.UtcNow;
                // Titles longer than 450 characters are cut to the first 445 characters plus
                // "...". A 600-character title is therefore stored as 448 characters, while a
                // title of exactly 450 is kept as is.
                if (t.Title.Length > 450)
                {
                    n.Title = t.Title.Substring(0, 445) + "...";
                }
                // A caller-supplied UUID is stored unchanged; a null or empty one is replaced with
                // a new GUID string.
                if(string.IsNullOrEmpty(t.UUID))
                {
                    n.UUID = Guid.NewGuid().ToString();
                }
                else
                {
                    n.UUID = t.UUID;
                }                
                
                
                _context.Requirements.Add(n);
            }

            await _context.SaveChangesAsync();
            return Ok(d);
        }
    }
}
